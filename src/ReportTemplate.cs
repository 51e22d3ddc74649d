/*
 * Describes a stored report template: its ID, name, message text, creation and modification dates,
 * revision number and type.
 */
using System;

namespace Appdata
{
    public class ReportTemplate
    {
        public int TemplateId { get; set; }
        public string TemplateName { get; set; }
        /// <summary>
        /// The dates, revision and type ID are nullable, so each may be absent.
        /// </summary>
        public Nullable<System.DateTime> CreationDate { get; set; }
        public string Message { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
        public Nullable<int> RevisionNo { get; set; }
        public Nullable<int> templateTypeId { get; set; }
    }
}
