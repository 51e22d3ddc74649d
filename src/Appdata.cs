/*
 * Plain data classes describing a center, a user, a payment mode and a one-field result, each a
 * set of get/set properties with no logic of its own. A center holds collections of
 * tbl_UserDetails and UserCenter objects, while a user points back to one tbl_CenterDetails and
 * one AppDetail. The only behaviour is the center constructor, which starts both collections
 * empty.
 */
namespace Appdata
{
    using System;
    using System.Collections.Generic;

    public class tbl_CenterDetails
    {
        /// <summary>
        /// Both collections start as empty HashSets, so a new center can take Add calls at once
        /// without a null check. The setters can still replace either one with null or another
        /// collection.
        /// </summary>
        public tbl_CenterDetails()
        {
            this.tbl_UserDetails = new HashSet<tbl_UserDetails>();
            this.UserCenters = new HashSet<UserCenter>();
        }

        public string CenterID { get; set; }
        public string CenterName { get; set; }
        public string DivisionName { get; set; }
        public string CenterLocation { get; set; }
        /// <summary>
        /// Being a byte, CenterType holds 0 to 255, and it defaults to 0 when unset.
        /// </summary>
        public byte CenterType { get; set; }
        public string CenterCode { get; set; }
        /// <summary>
        /// The four commission dates are nullable, with null meaning no date is stored. The class
        /// does not tie any start date to its end date, so any ordering must be checked where
        /// values are set.
        /// </summary>
        public Nullable<System.DateTime> CommStartDt { get; set; }
        public Nullable<System.DateTime> CommEndDt { get; set; }
        public Nullable<System.DateTime> CommNextStartDt { get; set; }
        public Nullable<System.DateTime> CommNextEndDt { get; set; }
        public string EmailID { get; set; }
        public byte AFlag { get; set; }
        public string CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<byte> StreamFlag { get; set; }
        public string DirectorName { get; set; }
        public string Individual_Firm_Name { get; set; }
        public string KeyName { get; set; }
        public string InchargeName { get; set; }
        public string InchargeSignImgName { get; set; }
        public string CenterAddress { get; set; }
        public Nullable<long> LastStdKeyID { get; set; }
        public Nullable<byte> IsActive { get; set; }
        public string OfficeEmailID { get; set; }
        public string OfficeEmailPassword { get; set; }
        public string Acc_CenterCode { get; set; }
        public Nullable<bool> IsAuto { get; set; }
        public string BankName { get; set; }
        public string CreditCardBank { get; set; }
        public string BankNameMed { get; set; }
        public string ServiceTaxNo { get; set; }
        public string CINNO { get; set; }
        public Nullable<int> R_ID { get; set; }
        public string Pincode { get; set; }
        public string Logo { get; set; }
        /// <summary>
        /// Both collection properties are virtual, so a derived type can override them.
        /// </summary>
        public virtual ICollection<tbl_UserDetails> tbl_UserDetails { get; set; }
        public virtual ICollection<UserCenter> UserCenters { get; set; }
    }
}

namespace Appdata
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// With no constructor, AppDetail and tbl_CenterDetails stay null until assigned, and code
    /// using them on a new instance must handle null.
    /// </summary>
    public class tbl_UserDetails
    {
        public string UserID { get; set; }
        public string UserName { get; set; }
        public string Designation { get; set; }
        public string Pwd { get; set; }
        public string UserType { get; set; }
        public byte RoleID { get; set; }
        public bool IsActive { get; set; }
        public string LRecptID { get; set; }
        public string MacAddress { get; set; }
        public byte Aflag { get; set; }
        /// <summary>
        /// CenterID is a string, the same type as tbl_CenterDetails.CenterID.
        /// </summary>
        public string CenterID { get; set; }
        /// <summary>
        /// CenterStax and TDSPer are nullable decimals, so an absent value (null) stays distinct
        /// from 0.
        /// </summary>
        public Nullable<decimal> CenterStax { get; set; }
        public Nullable<decimal> TDSPer { get; set; }
        public string FUserID { get; set; }
        public string HDiskNo { get; set; }
        public string AppID { get; set; }
        public string CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public string MasterPagePath { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
        public string AgentSip { get; set; }
        public string Authkey { get; set; }

        public virtual AppDetail AppDetail { get; set; }
        public virtual tbl_CenterDetails tbl_CenterDetails { get; set; }
    }
}

namespace Appdata
{
    /// <summary>
    /// It pairs an int PayModeId with its string PayModeType, and the string is null until
    /// assigned.
    /// </summary>
    public class tbl_PayModeTypes
    {
        public int PayModeId { get; set; }
        public string PayModeType { get; set; }
    }
}

namespace Appdata
{
    using System;

    /// <summary>
    /// Its only member is PmrNo, a string that is null until set.
    /// </summary>
    public class SaveProvisionalDetail_Result
    {
        public string PmrNo { get; set; }
    }
}
