using System;

namespace Appdata
{
    /// <summary>
    /// Gives a role the menu set of that name.
    /// </summary>
    public class MenusSetRole
    {
        public byte RoleID { get; set; }
        public string MenuSetName { get; set; }
        public Nullable<bool> IsActive { get; set; }
    }
}
