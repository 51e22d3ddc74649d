/*
 * Holds one ticket row with its app, center and creator; category, severity, status and the
 * reference ticket id are nullable, while the creation date and read flag always have values.
 */
using System;

namespace Appdata
{
    public class GetCircularByTicketId_APP_Result
    {
        public int TicketId { get; set; }

        public string AppId { get; set; }

        public Nullable<int> CategoryId { get; set; }

        public Nullable<int> SeverityId { get; set; }

        public Nullable<int> StatusId { get; set; }

        public string Title { get; set; }

        public string Descriptions { get; set; }

        public string FileLocation { get; set; }

        public Nullable<int> RefTicketId { get; set; }

        public string CenterId { get; set; }

        public string CreatedBy { get; set; }

        public System.DateTime CreatedDate { get; set; }

        public bool IsRead { get; set; }
    }
}
