namespace Appdata
{
    using System;
    
    /// <summary>
    /// Gets the evaluated deposit information
    /// </summary>
    public class GetDepositeEval_Result
    {
        /// <summary>
        /// Gets or sets the id for the deposit entity
        /// </summary>
        public Nullable<int> ID { get; set; }
    
        /// <summary>
        /// Gets or sets the deposit number
        /// </summary>
        public string DepositeNo { get; set; }
    
        /// <summary>
        /// Gets or sets total for the particular deposit
        /// </summary>
        public Nullable<decimal> Total { get; set; }
    
        /// <summary>
        /// Gets or sets deposited date of the deposit
        /// </summary>
        public Nullable<System.DateTime> DepositedDate { get; set; }
    
        /// <summary>
        /// Total no. of receipts under a particular deposit
        /// </summary>
        public Nullable<int> NoOfReceipts { get; set; }
    
        /// <summary>
        /// Id of the user created the deposit
        /// </summary>
        public string CreatedBy { get; set; }
    
        /// <summary>
        /// Gets or sets the attachment associated with the deposit
        /// </summary>
        public string AttachmentName { get; set; }
    }
}
