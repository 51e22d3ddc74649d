/*
 * Plain data holders for combo-box entries, course fees, deposits, daily totals, notifications,
 * and ticket, circular, menu, status, center and app lists. None has logic, so each property keeps
 * its type default (null, zero or false) until set.
 */
using System;

namespace Appdata.Model
{
    /// <summary>
    /// Internal and empty, so it is visible only inside this assembly and carries no data.
    /// </summary>
    class ViewModel
    {
    }
    public class ComboBoxViewModel
    {
        public string Value { set; get; }
        public string Text { set; get; }
    }

    public class CrsMasterViewModel
    {
        public string CrsCode { set; get; }

        public Int32 StreamID { set; get; }

        public string CourseName { set; get; }

        public Decimal TotCrsFee { set; get; }

        /// <summary>
        /// A byte, so the instalment count is limited to 0 through 255; CrsFeeDetailsViewModel
        /// holds the same kind of count as an int.
        /// </summary>
        public byte TotalInstNo { set; get; }
    }

    public class ProvisionalDetailsViewModel
    {
        public int ID { set; get; }
        public string CourseId { set; get; }
        public string CourseName { set; get; }
        public string Stream { set; get; }
        /// <summary>
        /// Nullable, so a row with no amount holds null rather than zero.
        /// </summary>
        public decimal? Amount { set; get; }
        public string Name { set; get; }
        public string Mobile { set; get; }
        public string PSID { set; get; }
        public string USID { set; get; }
        public DateTime? CreatedDate { set; get; }
        public DateTime? DepositedDate { set; get; }
    }

    public class DepositViewModel
    {
        public int ID { set; get; }
        public decimal? Amount { set; get; }
        public string Name { set; get; }
        public string Mobile { set; get; }
        public DateTime? CreatedDate { set; get; }
        public string PMRNo { set; get; }
        public string RegNo { set; get; }
    }

    public class DepositEvalViewModel
    {
        /// <summary>
        /// Every field here, including the id, date and amount, is a string, so any parsing or
        /// formatting happens outside this class.
        /// </summary>
        public string ID { set; get; }
        public string DepositNo { set; get; }
        public string DepositedDate { set; get; }
        public string TotalAmount { set; get; }
        public string NoOfReceipts { set; get; }
        public string CreatedBy { set; get; }
        public string AttachmentName { set; get; }
    }

    /// <summary>
    /// Has no access modifier, so it is internal, unlike most of its neighbours.
    /// </summary>
    class TaxPerInstallmentViewModel
    {
        public decimal? StaxPer { set; get; }
        public decimal? DvatPer { set; get; }
    }

    public class CrsFeeDetailViewModel
    {
        public Decimal Total { set; get; }
    }

    public class CrsFeeDetailsViewModel
    {
        /// <summary>
        /// Status and Message sit beside the course fields, so one instance carries both an outcome
        /// and the fee details.
        /// </summary>
        public bool Status { set; get; }
        public string Message { set; get; }
        public string CrsCode { set; get; }
        public string CourseName { set; get; }
        public int TotalInstNo { set; get; }
        public decimal TotalAmt { set; get; }
    }

    public class StreamViewModel
    {
        public int ID { set; get; }
        public string Stream { set; get; }
    }

    public class PayModeTypesViewModel
    {
        public int PayModeId { set; get; }
        public string PayModeType { set; get; }
    }

    public class SummaryOfTodayViewModel
    {
        public decimal ReceiptsAmount { set; get; }
        public decimal InHandAmount { set; get; }
        public decimal DepositedAmount { set; get; }
    }

    public class NotificationViewModel
    {
        public long NotificationId { set; get; }
        public string NotificationTitle { set; get; }
        public string NotificationBody { set; get; }
        public DateTime NotificationDate { set; get; }
        /// <summary>
        /// A byte, so status codes range from 0 to 255.
        /// </summary>
        public byte NotificationStatus { set; get; }
    }

    public class TicketDisplayViewmodel
    {
        /// <summary>
        /// The ticket id is held both as this string and as the int TicketId; nothing here links
        /// them, so whoever fills the object must keep them in step.
        /// </summary>
        public string TicketIdEncrypted { get; set; }
        public int TicketId { get; set; }
        public string AppName { get; set; }
        public string CenterName { get; set; }
        public string StatusId { get; set; }
        public string StatusValue { get; set; }
        public string Color { get; set; }
        public string Title { get; set; }
        public string FileLocation { get; set; }
        public string CenterId { get; set; }
        public string CreatedBy { get; set; }
        /// <summary>
        /// Dates and the comment count are text here, unlike the DateTime CreatedDate on
        /// GetCircularByTicketId_APP_Result.
        /// </summary>
        public string CreatedDate { get; set; }
        public string commentCount { get; set; }
        public string RoleName { get; set; }
    }
    public class CircularViewmodel
    {
        public int TicketId { get; set; }
        public string Title { get; set; }
        public string FileLocation { get; set; }
        public string CreatedDate { get; set; }
        public string Description { get; set; }
    }
    public class AppMenusViewModel
    {
        public string MenuName { get; set; }
        public string MenuCodeName { get; set; }
        /// <summary>
        /// A plain int with no sorting applied here; ordering is left to whoever reads the list.
        /// </summary>
        public int MenuOrder { get; set; }
    }
    public class TicketStatusViewModel
    {
        public int StatusId { get; set; }
        public string StatusValue { get; set; }
        public int StatusOrder { get; set; }
    }
    public class UserCentersViewModel
    {
        public string CenterId { get; set; }
        public string CenterName { get; set; }
    }
    public class TickectAppDetails
    {
        public string AppId { get; set; }
        public string AppName { get; set; }
    }

}
