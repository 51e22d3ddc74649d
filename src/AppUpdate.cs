/*
 * Holds one app release record: its name, path, version and an optional date, keyed by ID.
 */
using System;

namespace Appdata
{
    public class AppUpdate
    {
        public int ID { get; set; }
        public string AppName { get; set; }
        public string AppPath { get; set; }
        public string AppVersion { get; set; }
        public Nullable<System.DateTime> AppDate { get; set; }
    }
}
