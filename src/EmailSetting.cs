namespace Appdata
{
    /// <summary>
    /// Mail server settings of one application, looked up by AppId.
    /// </summary>
    public class EmailSetting
    {
        public int AppId { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string Host { get; set; }
    }
}
