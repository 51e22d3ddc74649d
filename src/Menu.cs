/*
 * Holds one menu entry with an id, display and code names, and an optional creation date and
 * active flag.
 */
using System;

namespace Appdata
{
    public class Menu
    {
        public int MenuId { get; set; }
        public string MenuName { get; set; }
        public string MenuCodeName { get; set; }
        public Nullable<System.DateTime> MenuCreatedDate { get; set; }
        public Nullable<bool> MenuIsActive { get; set; }
    }
}
