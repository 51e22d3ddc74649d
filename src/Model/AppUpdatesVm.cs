/*
 * Plain data holder describing one application update by name, path, version and date.
 */
namespace Appdata.Model
{
    public class AppUpdatesVm
    {
        public string AppName { get; set; }
        public string AppPath { get; set; }
        public string AppVersion { get; set; }
        public string AppDate { get; set; }
    }
}
