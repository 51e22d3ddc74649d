namespace Appdata
{
    /// <summary>
    /// Course account type, listed as a stream.
    /// </summary>
    public class CourseAcctType
    {
        public int CrsAcctTypeId { get; set; }
        public string CourseAcctTypeName { get; set; }
    }
}
