/*
 * Holds one status value with its color, creator and creation date, plus the nullable aflag,
 * StatusOrder and Display fields.
 */
using System;

namespace Appdata
{
    public class Status
    {
        public int StatusId { get; set; }
        public string StatusValue { get; set; }
        public string Color { get; set; }
        public string CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<bool> aflag { get; set; }
        /// <summary>
        /// StatusOrder is nullable, so a status may carry no order at all.
        /// </summary>
        public Nullable<int> StatusOrder { get; set; }
        public Nullable<bool> Display { get; set; }
    }
}
