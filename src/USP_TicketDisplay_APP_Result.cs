/*
 * Holds one ticket row for display, with its app, center, status and color, title, file, creator,
 * role and approver.
 */
using System;

namespace Appdata
{
    /// <summary>
    /// Result class for USP_TicketDisplay_APP stored procedure
    /// </summary>
    public class USP_TicketDisplay_APP_Result
    {
        public int TicketId { get; set; }
        public string AppName { get; set; }
        public string CenterName { get; set; }
        public int StatusId { get; set; }
        public string StatusValue { get; set; }
        public string Color { get; set; }
        public string Title { get; set; }
        public string FileLocation { get; set; }
        public string CenterId { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedDate { get; set; }
        /// <summary>
        /// commentCount is nullable, so a missing count stays null, while TicketId and StatusId
        /// default to 0 when not set.
        /// </summary>
        public int? commentCount { get; set; }
        public string RoleName { get; set; }
        public string Approver { get; set; }
    }
}
