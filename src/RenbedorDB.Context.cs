namespace Appdata
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    
    
    /// <summary>
    /// Result class for the procedure USP_DisplayCircularDetails_APP
    /// </summary>
    public class USP_DisplayCircularDetails_APP_Result
    {
        #region Primitive Properties
    
        /// <summary>
        /// Row shape returned by USP_DisplayCircularDetails_APP; property names must keep matching
        /// the procedure's result columns, or the value for that column will not be filled.
        /// </summary>
        public int TicketId
        {
            get;
            set;
        }
        
        public string CenterName
        {
            get;
            set;
        }
        
        public string Color
        {
            get;
            set;
        }
        
        public string Title
        {
            get;
            set;
        }
        
        public string FileLocation
        {
            get;
            set;
        }
        
        /// <summary>
        /// Held as a string, not a number, matching the procedure's column.
        /// </summary>
        public string CenterId
        {
            get;
            set;
        }
        
        public string CreatedBy
        {
            get;
            set;
        }
        
        /// <summary>
        /// Nullable, so a row with no creation date comes back as null rather than failing.
        /// </summary>
        public Nullable<System.DateTime> CreatedDate
        {
            get;
            set;
        }
        
        public bool IsRead
        {
            get;
            set;
        }
        
        public int ticketStatus
        {
            get;
            set;
        }

        #endregion

    }
}
