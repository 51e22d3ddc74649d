namespace Appdata
{
    using System.Data.Entity;
    
    /// <summary>
    /// Represents one search option
    /// </summary>
    public class SearchOption
    {
        /// <summary>
        /// Gets or sets the id of the search option
        /// </summary>
        public int SoId { get; set; }
    
        /// <summary>
        /// Gets or sets the  name of the search option
        /// </summary>
        public string SoName { get; set; }
    
        /// <summary>
        /// Gets or sets the search for which certain option is used
        /// </summary>
        public string SoFor { get; set; }
    
        /// <summary>
        /// Gets or sets the order id
        /// </summary>
        public int OrderId { get; set; }
    }
}
