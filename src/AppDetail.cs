/*
 * Describes an app by id, name and role ids, with the tbl_UserDetails records linked to it.
 */
using System.Collections.Generic;

namespace Appdata
{
    public class AppDetail
    {
        public AppDetail()
        {
            // Starts the collection empty rather than null, so new instances can be added to at
            // once.
            this.tbl_UserDetails = new HashSet<tbl_UserDetails>();
        }

        public string AppId { get; set; }
        public string AppName { get; set; }
        public string RoleIds { get; set; }

        public virtual ICollection<tbl_UserDetails> tbl_UserDetails { get; set; }
    }
}
