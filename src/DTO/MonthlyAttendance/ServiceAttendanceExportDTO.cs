/*
 * One export row tying an employee to a customer, site, order and work type for a pay period,
 * using auto-properties. OrderDate, FromDate and ToDate are strings, so any date formatting
 * happens before assignment. WageRate and the day counts are decimals that are stored as given,
 * with no pay computed here.
 */
namespace Evrenia.PayrollDAL.DTO.MonthlyAttendance
{
    public class ServiceAttendanceExportDTO
    {
        public int MonthlyAttendanceId { get; set; }
        public string PayperiodCode { get; set; }
        public string CustomerCode { get; set; }
        public string CustomerName { get; set; }
        public string SiteCode { get; set; }
        public string SiteName { get; set; }
        public string OrderNumber { get; set; }
        public string OrderDate { get; set; }
        public string WorktypeCode { get; set; }
        public string WorktypeName { get; set; }
        public decimal WageRate { get; set; }
        public string Employeecode { get; set; }
        public string EmployeeName { get; set; }
        public string FromDate { get; set; }
        public string ToDate { get; set; }
        public decimal PresentDays { get; set; }
        public decimal WeeklyoffDays { get; set; }
        public decimal Holidays { get; set; }
        public decimal Otdays { get; set; }
    }
}
