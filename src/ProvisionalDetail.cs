/*
 * Holds one provisional record for a person: contact and location fields; a payment with its mode,
 * number, date, bank and amount; creation and deposit details; and reference book and receipt
 * numbers.
 */
using System;

namespace Appdata
{
    public class ProvisionalDetail
    {
        public int ID { get; set; }
        public string CrsCode { get; set; }
        public string Name { get; set; }
        public string MobileNo { get; set; }
        public string State { get; set; }
        public string City { get; set; }
        public string Stream { get; set; }
        public string Email { get; set; }
        public string PMRNo { get; set; }
        public string PayMode { get; set; }
        public string PayModeNo { get; set; }
        public Nullable<System.DateTime> PayModeDate { get; set; }
        public string BankName { get; set; }
        /// <summary>
        /// Amount is a nullable decimal, so a missing amount stays null instead of becoming 0.
        /// </summary>
        public Nullable<decimal> Amount { get; set; }
        public string PSID { get; set; }
        public string USID { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public string CreatedBy { get; set; }
        public Nullable<System.DateTime> DepositedDate { get; set; }
        public string Address { get; set; }
        public Nullable<bool> FOC { get; set; }
        public string RegNo { get; set; }
        public string DepositeNo { get; set; }
        public string AttachmentName { get; set; }
        /// <summary>
        /// The deposit slip content is kept as a string alongside AttachmentName.
        /// </summary>
        public string DepositSlipBase64 { get; set; }
        public string RefBookNo { get; set; }
        public string RefReceiptNo { get; set; }
    }
}
