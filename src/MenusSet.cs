using System;

namespace Appdata
{
    /// <summary>
    /// One menu of a named menu set, in the order the set shows it.
    /// </summary>
    public class MenusSet
    {
        public string MenuSetName { get; set; }
        public int MenuId { get; set; }
        public Nullable<int> MenusOrder { get; set; }
        public Nullable<bool> MenuSetIsActive { get; set; }
    }
}
