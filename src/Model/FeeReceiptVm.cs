/*
 * Carries the text for one fee receipt: header, footer, student identifiers, contact details,
 * centre, amount, date, status and creator.
 */
namespace Appdata.Model
{
    public class FeeReceiptVm
    {
        public string Header { get; set; }
        public string Footer { get; set; }
        public string PmrNo { get; set; }
        public string RegNo { get; set; }
        public string Name { get; set; }
        public string Mobile { get; set; }
        public string Center { get; set; }
        /// <summary>
        /// The amount is stored as text next to its spelled-out form, and nothing here keeps the
        /// two consistent.
        /// </summary>
        public string Amount { get; set; }
        public string AmountInWord { get; set; }
        public string Date { get; set; }
        public string status { get; set; }
        public string CreatedByEmail { get; set; }
    }
}
