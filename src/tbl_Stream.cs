namespace Appdata
{
    /// <summary>
    /// Stream of a course, joined on tbl_CrsMaster.Acct_Type.
    /// </summary>
    public class tbl_Stream
    {
        public byte ID { get; set; }
        public string Stream { get; set; }
    }
}
