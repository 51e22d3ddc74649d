/*
 * Holds one notification with a long id, a title, a body, a required date and a byte-sized status
 * code.
 */
using System;

namespace Appdata
{
    public class EvtelioBillingAppNotification
    {
        public long NotificationId { get; set; }
        public string NotificationTitle { get; set; }
        public string NotificationBody { get; set; }
        public System.DateTime NotificationDate { get; set; }
        public byte NotificationStatus { get; set; }
    }
}
