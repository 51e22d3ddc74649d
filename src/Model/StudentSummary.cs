/*
 * Flat summary of one student's registration, contact, course, stream and fee details, with every
 * value carried as a string.
 */
namespace Appdata.Model
{
    public class StudentSummary
    {
        public string StudentName { get; set; }
        public string RegNo { get; set; }
        public string USID { get; set; }
        public string PSID { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Mobile { get; set; }
        public string Email { get; set; }
        public string RegDate { get; set; }
        public string CourseName { get; set; }
        /// <summary>
        /// These fee totals are strings, unlike the decimal fee fields on StudentDetail, so any
        /// arithmetic needs parsing first.
        /// </summary>
        public string TotalFeeWStax { get; set; }
        public string StreamName { get; set; }
        public string StreamId { get; set; }
        public string RecievableFeesWithStax { get; set; }
        public string LRTStaus { get; set; }
    }
}
