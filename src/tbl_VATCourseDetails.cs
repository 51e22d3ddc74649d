namespace Appdata
{
    /// <summary>
    /// Tax ids of one instalment of a course; they take the place of the course's own StaxID and
    /// DVATID for that instalment.
    /// </summary>
    public class tbl_VATCourseDetails
    {
        public string CrsCode { get; set; }
        public int InstNo { get; set; }
        public string DVATID { get; set; }
        public string StaxID { get; set; }
    }
}
