/*
 * Holds one student's full record: personal and guardian details, address and contacts, course
 * placement, instalment counts, fee, concession and lump-sum amounts, and centre and school names.
 */
using System;

namespace Appdata
{
    public class StudentDetail
    {
        public string StdKey { get; set; }
        public string StudentName { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        /// <summary>
        /// DOB and RegDate are non-nullable, so an unset value reads as DateTime.MinValue rather
        /// than null.
        /// </summary>
        public System.DateTime DOB { get; set; }
        public string Gender { get; set; }
        public string GOccupation { get; set; }
        public string GuardianName { get; set; }
        public string MotherName { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string PinCode { get; set; }
        public string PhoneNo { get; set; }
        public string MobileNo { get; set; }
        public string RegNo { get; set; }
        public string CourseName { get; set; }
        public string RollNo { get; set; }
        public string Sction { get; set; }
        /// <summary>
        /// Both instalment counts are bytes, which limits each to the range 0 through 255.
        /// </summary>
        public byte NoofInst { get; set; }
        public byte NoInstPaid { get; set; }
        public int LRTStatus { get; set; }
        /// <summary>
        /// Fee figures use decimal, which avoids binary floating-point rounding on money values.
        /// </summary>
        public decimal TotalFeeWStax { get; set; }
        public System.DateTime RegDate { get; set; }
        public string Remarks { get; set; }
        public decimal RecievedFeeWithStax { get; set; }
        public decimal ConcessionProvided { get; set; }
        public decimal TotConcAmount { get; set; }
        public decimal TotLumpsumAmount { get; set; }
        public decimal TotActualCrsFee { get; set; }
        public decimal LumpsumProvided { get; set; }
        public string Email { get; set; }
        public decimal RecievableFeeWithStax { get; set; }
        public string USID { get; set; }
        /// <summary>
        /// Nullable here, unlike the plain byte Aflag on tbl_Stax, so a missing value can be
        /// represented.
        /// </summary>
        public Nullable<byte> Aflag { get; set; }
        public string CenterName { get; set; }
        public string FormEntryStdKey { get; set; }
        public string psEmpId { get; set; }
        public string SchoolName { get; set; }
    }
}
