/*
 * Links a user id to a center id with a creation date, plus a reference to the tbl_CenterDetails
 * record.
 */
using System;

namespace Appdata
{
    public class UserCenter
    {
        public int SrNo { get; set; }
        public string UserId { get; set; }
        public string CenterId { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }

        public virtual tbl_CenterDetails tbl_CenterDetails { get; set; }
    }
}
