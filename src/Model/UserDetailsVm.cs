/*
 * Holds a user's names, ID, numeric role and centre assignments.
 */
namespace Appdata.Model
{
    public class UserDetailsVm
    {
        public string Name { get; set; }
        public string UserName { get; set; }
        public string UserID { get; set; }
        public int RoleID { get; set; }
        /// <summary>
        /// Several centre IDs are carried in one string, while DefCenterId holds a single value.
        /// </summary>
        public string CentersIds { get; set; }
        public string DefCenterId { get; set; }
    }
}
