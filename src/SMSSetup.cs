/*
 * Holds one SMS gateway setting: endpoint URL, login, sender id and a nullable default flag.
 */
using System;

namespace Appdata
{
    public class SMSSetup
    {
        public int SrNo { get; set; }
        public string Url { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string SenderId { get; set; }
        public Nullable<bool> IsDefault { get; set; }
    }
}
