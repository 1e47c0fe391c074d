/*
 * Holds one employee's row for a paginated attendance comparison report, inheriting from
 * ReportPaginationDTO. Besides employee and department identity, it keeps two parallel sets of
 * hour and day figures, one unprefixed and one prefixed M. Every one of these figures has a
 * matching string property prefixed Call. All properties are plain field accessors, so the numbers
 * and their Call strings are set separately and never kept in step by this class.
 */
namespace Evrenia.PayrollDAL.DTO.DailyAttendance
{
    using Evrenia.DevadminDAL.DTO.Base;
    public class DailyVSMonthlyComparisonDTO : ReportPaginationDTO
    {
        private int employeeid;
        private string employeecode;
        private string employeename;
        private string departmentcode;
        private string departmentname;
        /// <summary>
        /// The unprefixed hour figures are int while their M-prefixed counterparts are decimal, so
        /// only the M-prefixed set can hold fractions. Copying 7.5 into WorkedHours needs an
        /// explicit cast, which drops the fraction and stores 7.
        /// </summary>
        private int workedhours;
        private int othours;
        private int personal;
        private int official;
        private decimal mworkedhours;
        private decimal mpersonal;
        private decimal mofficial;
        private decimal mothours;
        /// <summary>
        /// Each Call string is independent of the number it pairs with. Assigning MWorkedHours does
        /// not refresh CallMWorkedHours, so code that changes a figure and shows its string must
        /// set both. A new instance has every Call string null.
        /// </summary>
        private string callworkedhours;
        private string callothours;
        private string callpersonal;
        private string callofficial;
        private string callmworkedhours;
        private string callmpersonal;
        private string callmofficial;
        private string callmothours;
        /// <summary>
        /// WorkedDays and LeaveDays are decimal while the other unprefixed day counts are int, so
        /// half days fit only in these two. For example, 0.5 can be stored in LeaveDays but not in
        /// AbsentDays without losing the fraction.
        /// </summary>
        private decimal workeddays;
        private decimal leavedays;
        private int compoff;
        private int compwork;
        private int absentdays;
        private int holidays;
        /// <summary>
        /// The unprefixed day set has Woff and Others, while the M-prefixed set names its week
        /// figure MWeekOff and has nothing matching Others. The two sets therefore have nine and
        /// eight members and do not line up one to one.
        /// </summary>
        private int woff;
        private int others;
        private int presentdays;
        private string callworkeddays;
        private string callleavedays;
        private string callcompoff;
        private string callcompwork;
        private string callabsentdays;
        private string callholidays;
        private string callwoff;
        private string callothers;
        private string callpresentdays;
        /// <summary>
        /// Every M-prefixed day figure is decimal, so unlike most of their unprefixed counterparts
        /// they accept fractional days.
        /// </summary>
        private decimal mabsent;
        private decimal mholidays;
        private decimal mleavedays;
        private decimal mweekoff;
        private decimal mcompoff;
        private decimal mcompwork;
        private decimal mworkeddays;
        private decimal mpresentdays;
        private string callmabsent;
        private string callmholidays;
        private string callmleavedays;
        private string callmweekoff;
        private string callmcompoff;
        private string callmcompwork;
        private string callmworkeddays;
        private string callmpresentdays;
        public decimal MAbsent { get => this.mabsent; set => this.mabsent = value; }
        public decimal MHolidays { get => this.mholidays; set => this.mholidays = value; }
        public decimal MLeaveDays { get => this.mleavedays; set => this.mleavedays = value; }
        public decimal MWeekOff { get => this.mweekoff; set => this.mweekoff = value; }
        public decimal MCompOff { get => this.mcompoff; set => this.mcompoff = value; }
        public decimal MCompWork { get => this.mcompwork; set => this.mcompwork = value; }
        public decimal MWorkedDays { get => this.mworkeddays; set => this.mworkeddays = value; }
        public decimal MPresentDays { get => this.mpresentdays; set => this.mpresentdays = value; }
        public string CallMAbsent { get => this.callmabsent; set => this.callmabsent = value; }
        public string CallMHolidays { get => this.callmholidays; set => this.callmholidays = value; }
        public string CallMLeaveDays { get => this.callmleavedays; set => this.callmleavedays = value; }
        public string CallMWeekOff { get => this.callmweekoff; set => this.callmweekoff = value; }
        public string CallMCompOff { get => this.callmcompoff; set => this.callmcompoff = value; }
        public string CallMCompWork { get => this.callmcompwork; set => this.callmcompwork = value; }
        public string CallMWorkedDays { get => this.callmworkeddays; set => this.callmworkeddays = value; }
        public string CallMPresentDays { get => this.callmpresentdays; set => this.callmpresentdays = value; }
        public decimal WorkedDays { get => this.workeddays; set => this.workeddays = value; }
        public decimal LeaveDays { get => this.leavedays; set => this.leavedays = value; }
        public int CompOff { get => this.compoff; set => this.compoff = value; }
        public int CompWork { get => this.compwork; set => this.compwork = value; }
        public int AbsentDays { get => this.absentdays; set => this.absentdays = value; }
        public int Holidays { get => this.holidays; set => this.holidays = value; }
        public int Woff { get => this.woff; set => this.woff = value; }
        public int Others { get => this.others; set => this.others = value; }
        public int PresentDays { get => this.presentdays; set => this.presentdays = value; }
        public string CallWorkedDays { get => this.callworkeddays; set => this.callworkeddays = value; }
        public string CallLeaveDays { get => this.callleavedays; set => this.callleavedays = value; }
        public string CallCompOff { get => this.callcompoff; set => this.callcompoff = value; }
        public string CallCompWork { get => this.callcompwork; set => this.callcompwork = value; }
        public string CallAbsentDays { get => this.callabsentdays; set => this.callabsentdays = value; }
        public string CallHolidays { get => this.callholidays; set => this.callholidays = value; }
        public string CallWoff { get => this.callwoff; set => this.callwoff = value; }
        public string CallOthers { get => this.callothers; set => this.callothers = value; }
        public string CallPresentDays { get => this.callpresentdays; set => this.callpresentdays = value; }
        public string CallWorkedHours { get => this.callworkedhours; set => this.callworkedhours = value; }
        public string CallOtHours { get => this.callothours; set => this.callothours = value; }
        public string CallPersonal { get => this.callpersonal; set => this.callpersonal = value; }
        public string CallOfficial { get => this.callofficial; set => this.callofficial = value; }
        public string CallMWorkedHours { get => this.callmworkedhours; set => this.callmworkedhours = value; }
        public string CallMPersonal { get => this.callmpersonal; set => this.callmpersonal = value; }
        public string CallMOfficial { get => this.callmofficial; set => this.callmofficial = value; }
        public string CallMOTHours { get => this.callmothours; set => this.callmothours = value; }
        /// <summary>
        /// EmployeeId is the only number in the class without a Call string beside it.
        /// </summary>
        public int EmployeeId { get => this.employeeid; set => this.employeeid = value; }
        public string EmployeeCode { get => this.employeecode; set => this.employeecode = value; }
        public string EmployeeName { get => this.employeename; set => this.employeename = value; }
        public string DepartmentCode { get => this.departmentcode; set => this.departmentcode = value; }
        public string DepartmentName { get => this.departmentname; set => this.departmentname = value; }
        public decimal MWorkedHours { get => this.mworkedhours; set => this.mworkedhours = value; }
        public int WorkedHours { get => this.workedhours; set => this.workedhours = value; }
        public int OtHours { get => this.othours; set => this.othours = value; }
        public int Personal { get => this.personal; set => this.personal = value; }
        public int Official { get => this.official; set => this.official = value; }
        public decimal MPersonal { get => this.mpersonal; set => this.mpersonal = value; }
        public decimal MOfficial { get => this.mofficial; set => this.mofficial = value; }
        public decimal MOTHours { get => this.mothours; set => this.mothours = value; }
    }
}
