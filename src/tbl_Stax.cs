using System;

namespace Appdata
{
    /// <summary>
    /// Holds one tax rate record: its component rates and their total, the date range it covers, a
    /// current flag, and who created it and when.
    /// </summary>
    public class tbl_Stax
    {
        public byte ID { get; set; }
        public string STaxID { get; set; }
        public decimal Servicetax { get; set; }
        public decimal SheCess { get; set; }
        public decimal EdCess { get; set; }
        /// <summary>
        /// The total is stored as its own value, and nothing here derives it from the component
        /// rates.
        /// </summary>
        public decimal TotalServiceTax { get; set; }
        public System.DateTime FromDate { get; set; }
        public System.DateTime ToDate { get; set; }
        public byte Aflag { get; set; }
        public System.DateTime DateCreated { get; set; }
        public string CreatedBy { get; set; }
        /// <summary>
        /// Nullable bool, so a record can have neither true nor false for IsCurrent.
        /// </summary>
        public Nullable<bool> IsCurrent { get; set; }
    }
}
