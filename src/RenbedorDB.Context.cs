/*
 * Maps the entity classes onto an existing SQLite database through Entity Framework 6 and runs
 * hand-written SQL whose rows come back as result classes. OnModelCreating supplies the keys and
 * the three optional user and centre links. Every query method funnels through Procedure, which
 * passes its arguments as positional {n} parameters. The date-range methods turn toDate into an
 * exclusive upper bound one day later. AppDbConfiguration registers the SQLite provider so the
 * context can open its connection.
 */
namespace Appdata
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Common;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Data.Entity.ModelConfiguration.Conventions;
    using System.Data.SQLite;
    using System.Data.SQLite.EF6;
    
    
    /// <summary>
    /// Result class for the procedure USP_DisplayCircularDetails_APP
    /// </summary>
    public class USP_DisplayCircularDetails_APP_Result
    {
        #region Primitive Properties
    
        public int TicketId
        {
            get;
            set;
        }
        
        /// <summary>
        /// Filled through a LEFT JOIN on tbl_CenterDetails, so it is null when the ticket's
        /// CenterId matches no centre row.
        /// </summary>
        public string CenterName
        {
            get;
            set;
        }
        
        /// <summary>
        /// Comes from a LEFT JOIN on Status, so it is null when the ticket's StatusId has no Status
        /// row.
        /// </summary>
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
        
        /// <summary>
        /// The query aliases t.StatusId to this exact name, because store-query results are matched
        /// to properties by column name.
        /// </summary>
        public int ticketStatus
        {
            get;
            set;
        }

        #endregion

    }

    /// <summary>
    /// The database context. It takes the connection string named AppEntities from the caller's
    /// config file; the tables are named as their entity classes (schema.sql).
    /// </summary>
    public partial class AppEntities : DbContext
    {
        static AppEntities()
        {
            // A null initializer stops EF from creating or checking the database, so the tables
            // must already exist with the columns these classes and queries expect.
            Database.SetInitializer<AppEntities>(null);
        }

        /// <summary>
        /// With the "name=" form, EF reports an error if the config has no such connection string,
        /// instead of treating the text as a database name.
        /// </summary>
        public AppEntities()
            : base("name=AppEntities")
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // The SQL below names singular tables such as ProvisionalDetail and AppDetail, so the
            // DbSets must map to those names rather than pluralised ones.
            modelBuilder.Conventions.Remove<PluralizingTableNameConvention>();
            // None of these key names fits EF's Id or type-name-plus-Id convention, so without
            // HasKey, model building would fail for these types.
            modelBuilder.Entity<ReportTemplate>().HasKey(x => x.TemplateId);
            modelBuilder.Entity<EmailSetting>().HasKey(x => x.AppId);
            modelBuilder.Entity<SMSSetup>().HasKey(x => x.SrNo);
            modelBuilder.Entity<tbl_UserDetails>().HasKey(x => x.UserID);
            modelBuilder.Entity<tbl_CrsMaster>().HasKey(x => x.CrsCode);
            modelBuilder.Entity<StudentDetail>().HasKey(x => x.StdKey);
            modelBuilder.Entity<tbl_CenterDetails>().HasKey(x => x.CenterID);
            // The composite key's column order follows the anonymous type, so a Find on this set
            // takes CrsCode first and then InstNo.
            modelBuilder.Entity<tbl_VATCourseDetails>().HasKey(x => new { x.CrsCode, x.InstNo });
            modelBuilder.Entity<CourseAcctType>().HasKey(x => x.CrsAcctTypeId);
            modelBuilder.Entity<tbl_PayModeTypes>().HasKey(x => x.PayModeId);
            modelBuilder.Entity<EvtelioBillingAppNotification>().HasKey(x => x.NotificationId);
            modelBuilder.Entity<MenusSetRole>().HasKey(x => new { x.RoleID, x.MenuSetName });
            modelBuilder.Entity<MenusSet>().HasKey(x => new { x.MenuSetName, x.MenuId });
            modelBuilder.Entity<UserCenter>().HasKey(x => x.SrNo);
            modelBuilder.Entity<AppDetail>().HasKey(x => x.AppId);
            modelBuilder.Entity<SearchOption>().HasKey(x => x.SoId);
            // HasOptional lets a user row have a null AppID or CenterID. Each link is navigable
            // both ways, through the user's AppDetail or tbl_CenterDetails property and their
            // tbl_UserDetails collections.
            modelBuilder.Entity<tbl_UserDetails>().HasOptional(x => x.AppDetail).WithMany(x => x.tbl_UserDetails).HasForeignKey(x => x.AppID);
            modelBuilder.Entity<tbl_UserDetails>().HasOptional(x => x.tbl_CenterDetails).WithMany(x => x.tbl_UserDetails).HasForeignKey(x => x.CenterID);
            modelBuilder.Entity<UserCenter>().HasOptional(x => x.tbl_CenterDetails).WithMany(x => x.UserCenters).HasForeignKey(x => x.CenterId);
        }

        /// <summary>
        /// Types that get no key above, such as tbl_Stream, Status or AppUpdate, must get one from
        /// EF's naming convention.
        /// </summary>
        public virtual DbSet<ReportTemplate> ReportTemplates { get; set; }
        public virtual DbSet<EmailSetting> EmailSettings { get; set; }
        public virtual DbSet<SMSSetup> SMSSetups { get; set; }
        public virtual DbSet<tbl_UserDetails> tbl_UserDetails { get; set; }
        public virtual DbSet<tbl_CrsMaster> tbl_CrsMaster { get; set; }
        public virtual DbSet<tbl_Stream> tbl_Stream { get; set; }
        public virtual DbSet<StudentDetail> StudentDetails { get; set; }
        public virtual DbSet<tbl_CenterDetails> tbl_CenterDetails { get; set; }
        public virtual DbSet<ProvisionalDetail> ProvisionalDetails { get; set; }
        public virtual DbSet<tbl_VATCourseDetails> tbl_VATCourseDetails { get; set; }
        public virtual DbSet<tbl_Stax> tbl_Stax { get; set; }
        public virtual DbSet<CourseAcctType> CourseAcctTypes { get; set; }
        public virtual DbSet<tbl_PayModeTypes> tbl_PayModeTypes { get; set; }
        public virtual DbSet<EvtelioBillingAppNotification> EvtelioBillingAppNotifications { get; set; }
        public virtual DbSet<MenusSetRole> MenusSetRoles { get; set; }
        public virtual DbSet<MenusSet> MenusSets { get; set; }
        public virtual DbSet<Menu> Menus { get; set; }
        public virtual DbSet<Status> Status { get; set; }
        public virtual DbSet<UserCenter> UserCenters { get; set; }
        public virtual DbSet<AppDetail> AppDetails { get; set; }
        public virtual DbSet<SearchOption> SearchOptions { get; set; }
        public virtual DbSet<AppUpdate> AppUpdates { get; set; }

        /// <summary>
        /// The values become command parameters for {0}, {1} and so on, so they are never spliced
        /// into the SQL text. The command runs at once, and each row is materialised into T by
        /// matching column names to properties. The returned ObjectResult can be enumerated only
        /// once.
        /// </summary>
        ObjectResult<T> Procedure<T>(string sql, params object[] values)
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteStoreQuery<T>(sql, values);
        }

        /// <summary>
        /// Saves one receipt and gives it a PMR number of its own, which it returns.
        /// </summary>
        public virtual ObjectResult<SaveProvisionalDetail_Result> SaveProvisionalDetail(string crsCode, string name, string mobileNo,
            string state, string city, string stream, string email, string payMode, string payModeNo, Nullable<DateTime> payModeDate,
            string bankName, Nullable<decimal> amount, string pSID, string uSID, Nullable<DateTime> createdDate, string createdBy,
            Nullable<DateTime> depositedDate, string address, Nullable<bool> fOC, string refBookNo, string refReceiptNo, ObjectParameter message)
        {
            // Three statements run in one command. The insert is followed by an update that
            // formats the new row id, so ID 42 gives PMR00000042, and a select returns that
            // number. last_insert_rowid is per connection, so both later statements see this
            // insert's ID.
            var result = Procedure<SaveProvisionalDetail_Result>(
                "INSERT INTO ProvisionalDetail (CrsCode, Name, MobileNo, State, City, Stream, Email, PayMode, PayModeNo, PayModeDate, BankName, "
                + "Amount, PSID, USID, CreatedDate, CreatedBy, DepositedDate, Address, FOC, RefBookNo, RefReceiptNo) VALUES ({0}, {1}, {2}, {3}, "
                + "{4}, {5}, {6}, {7}, {8}, {9}, {10}, {11}, {12}, {13}, {14}, {15}, {16}, {17}, {18}, {19}, {20}); "
                + "UPDATE ProvisionalDetail SET PMRNo = printf('PMR%08d', ID) WHERE ID = last_insert_rowid(); "
                + "SELECT PMRNo AS PmrNo FROM ProvisionalDetail WHERE ID = last_insert_rowid();",
                crsCode, name, mobileNo, state, city, stream, email, payMode, payModeNo, payModeDate, bankName, amount, pSID, uSID,
                createdDate, createdBy, depositedDate, address, fOC, refBookNo, refReceiptNo);
            // This is reached only after the command has run, because a failing statement throws
            // out of Procedure first.
            message.Value = "success";
            return result;
        }

        /// <summary>
        /// One row a deposit number of the user's receipts deposited from fromDate to the end of toDate.
        /// </summary>
        public virtual ObjectResult<GetDepositeEval_Result> GetDepositeEval(Nullable<DateTime> fromDate, Nullable<DateTime> toDate, string userId)
        {
            // Rows are grouped per deposit number and creator. MIN(ID) keeps the lowest row id,
            // and MAX(AttachmentName) picks one non-null attachment name from the group. A toDate
            // at midnight of day D becomes midnight of D+1, so receipts from any time on D are
            // kept. A null toDate throws on .Value, and a null fromDate makes the comparison NULL,
            // which matches no rows.
            return Procedure<GetDepositeEval_Result>(
                "SELECT MIN(ID) AS ID, DepositeNo, SUM(Amount) AS Total, MAX(DepositedDate) AS DepositedDate, COUNT(*) AS NoOfReceipts, "
                + "CreatedBy, MAX(AttachmentName) AS AttachmentName FROM ProvisionalDetail WHERE CreatedBy = {0} AND DepositedDate >= {1} "
                + "AND DepositedDate < {2} GROUP BY DepositeNo, CreatedBy ORDER BY DepositeNo",
                userId, fromDate, toDate.Value.AddDays(1));
        }

        /// <summary>
        /// The ticket of that id.
        /// </summary>
        public virtual ObjectResult<GetCircularByTicketId_APP_Result> GetCircularByTicketId_APP(Nullable<long> ticketId)
        {
            // A null ticketId compares as NULL in SQL and returns no row.
            return Procedure<GetCircularByTicketId_APP_Result>(
                "SELECT TicketId, AppId, CategoryId, SeverityId, StatusId, Title, Descriptions, FileLocation, RefTicketId, CenterId, "
                + "CreatedBy, CreatedDate, IsRead FROM Ticket WHERE TicketId = {0}", ticketId);
        }

        /// <summary>
        /// The circulars, the tickets of the app, of one centre created from fromDate to the end of toDate.
        /// </summary>
        public virtual ObjectResult<USP_DisplayCircularDetails_APP_Result> USP_DisplayCircularDetails_APP(Nullable<int> appId,
            Nullable<DateTime> fromDate, Nullable<DateTime> toDate, string centerId, Nullable<byte> roleId)
        {
            // The LEFT JOINs keep tickets that have no centre or status row. The date bound works
            // as in GetDepositeEval, so a null toDate throws here as well.
            return Procedure<USP_DisplayCircularDetails_APP_Result>(
                "SELECT t.TicketId, c.CenterName, s.Color, t.Title, t.FileLocation, t.CenterId, t.CreatedBy, t.CreatedDate, t.IsRead, "
                + "t.StatusId AS ticketStatus FROM Ticket t LEFT JOIN tbl_CenterDetails c ON c.CenterID = t.CenterId "
                + "LEFT JOIN Status s ON s.StatusId = t.StatusId WHERE t.AppId = {0} AND t.CreatedDate >= {1} AND t.CreatedDate < {2} "
                + "AND t.CenterId = {3} ORDER BY t.TicketId",
                appId, fromDate, toDate.Value.AddDays(1), centerId);
        }

        /// <summary>
        /// The tickets of the app of one status and centre created from fromDate to the end of toDate.
        /// </summary>
        public virtual ObjectResult<USP_TicketDisplay_APP_Result> USP_TicketDisplay(string appId, Nullable<DateTime> fromDate,
            Nullable<DateTime> toDate, Nullable<int> status, string centerId, string userId, Nullable<byte> roleId)
        {
            // commentCount counts the tickets whose RefTicketId points at this ticket, and
            // RoleName is the creator's UserType through a LEFT JOIN on CreatedBy. A null status
            // matches no rows, because t.StatusId = NULL is never true.
            return Procedure<USP_TicketDisplay_APP_Result>(
                "SELECT t.TicketId, a.AppName, c.CenterName, t.StatusId, s.StatusValue, s.Color, t.Title, t.FileLocation, t.CenterId, "
                + "t.CreatedBy, t.CreatedDate, (SELECT COUNT(*) FROM Ticket r WHERE r.RefTicketId = t.TicketId) AS commentCount, "
                + "u.UserType AS RoleName, t.Approver FROM Ticket t LEFT JOIN AppDetail a ON a.AppId = t.AppId "
                + "LEFT JOIN tbl_CenterDetails c ON c.CenterID = t.CenterId LEFT JOIN Status s ON s.StatusId = t.StatusId "
                + "LEFT JOIN tbl_UserDetails u ON u.UserID = t.CreatedBy WHERE t.AppId = {0} AND t.CreatedDate >= {1} "
                + "AND t.CreatedDate < {2} AND t.StatusId = {3} AND t.CenterId = {4} ORDER BY t.TicketId",
                appId, fromDate, toDate.Value.AddDays(1), status, centerId);
        }
    }

    /// <summary>
    /// Registers the SQLite provider in code, under both its invariant names, so a caller's config
    /// file only needs the connection string.
    /// </summary>
    public class AppDbConfiguration : DbConfiguration
    {
        public AppDbConfiguration()
        {
            // The provider services are fetched once and registered under both invariant names. A
            // connection string naming either provider then resolves to the same SQLite factory
            // and services.
            var services = (DbProviderServices)SQLiteProviderFactory.Instance.GetService(typeof(DbProviderServices));
            SetProviderFactory("System.Data.SQLite", SQLiteFactory.Instance);
            SetProviderFactory("System.Data.SQLite.EF6", SQLiteProviderFactory.Instance);
            SetProviderServices("System.Data.SQLite", services);
            SetProviderServices("System.Data.SQLite.EF6", services);
        }
    }
}
