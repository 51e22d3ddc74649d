/*
 * Describes one ticket entry: its app, approver, centre, creator, file location, status, title and
 * comment count.
 */
using System;

namespace Appdata.Model
{
    public class TicketsList
    {
        public string AppName { get; set; }
        public string Approver { get; set; }
        public string CenterId { get; set; }
        public string CenterName { get; set; }
        public string Color { get; set; }
        public string CreatedBy { get; set; }
        /// <summary>
        /// Nullable, so a ticket may carry no creation date, and callers must check HasValue before
        /// using it.
        /// </summary>
        public DateTime? CreatedDate { get; set; }
        public string FileLocation { get; set; }
        public int StatusId { get; set; }
        public string StatusValue { get; set; }
        public int TicketId { get; set; }
        public string Title { get; set; }
        /// <summary>
        /// Nullable, so a missing count stays distinct from zero.
        /// </summary>
        public int? CommentCount { get; set; }
    }

}
