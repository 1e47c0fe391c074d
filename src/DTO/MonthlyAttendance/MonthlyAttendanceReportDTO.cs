/*
 * One row of a monthly attendance report. It holds department, designation, employee, pay period,
 * work type and location text plus decimal day and hour totals. It derives from
 * ReportPaginationDTO, so each row also carries whatever members that base type declares. Nothing
 * here computes or checks values; each property stores exactly what the report query or caller
 * assigns.
 */
using Evrenia.DevadminDAL.DTO.Base;

namespace Evrenia.PayrollDAL.DTO.MonthlyAttendance
{
    /// <summary>
    /// Because of the base class, a row instance also holds the base type's members, set separately
    /// from the fields below.
    /// </summary>
    public class MonthlyAttendanceReportDTO : ReportPaginationDTO
    {
        /// <summary>
        /// MonthlyAttendanceId is the only id in the row; every other identifying value is a code
        /// or a name, so joining back to other records goes through this id or the codes.
        /// </summary>
        private int monthlyattendanceid;

        public int MonthlyAttendanceId
        {
            get { return monthlyattendanceid; }
            set { monthlyattendanceid = value; }
        }
      
        /// <summary>
        /// Department code and name are two independent strings; neither is looked up from the
        /// other.
        /// </summary>
        private string departmentcode;

        public string DepartmentCode
        {
            get { return departmentcode; }
            set { departmentcode = value; }
        }
        private string departmentname;

        public string DepartmentName
        {
            get { return departmentname; }
            set { departmentname = value; }
        }

        /// <summary>
        /// Designation is a single string with no code alongside it.
        /// </summary>
        private string designation;

        public string Designation
        {
            get { return designation; }
            set { designation = value; }
        }

        private string employeecode;

        public string EmployeeCode
        {
            get { return employeecode; }
            set { employeecode = value; }
        }

        private string employeename;

        public string EmployeeName
        {
            get { return employeename; }
            set { employeename = value; }
        }

        private string payperiodcode;

        public string PayPeriodCode
        {
            get { return payperiodcode; }
            set { payperiodcode = value; }
        }

        private string payperiodname;

        public string PayPeriodName
        {
            get { return payperiodname; }
            set { payperiodname = value; }
        }

        /// <summary>
        /// The work type appears as name and code only, unlike MonthlyAttendanceAddonDTO, which
        /// also holds a WorkTypeId.
        /// </summary>
        private string worktypename;

        public string WorkTypeName
        {
            get { return worktypename; }
            set { worktypename = value; }
        }

        private string worktypecode;

        public string WorkTypeCode
        {
            get { return worktypecode; }
            set { worktypecode = value; }
        }

        /// <summary>
        /// Day counts are decimals so fractions such as 0.5 keep their exact value in the report.
        /// </summary>
        private decimal presentdays;

        public decimal PresentDays
        {
            get { return presentdays; }
            set { presentdays = value; }
        }

        private decimal workeddays;

        public decimal WorkedDays
        {
            get { return workeddays; }
            set { workeddays = value; }
        }

        private decimal weeklyoff;

        public decimal WeeklyOff
        {
            get { return weeklyoff; }
            set { weeklyoff = value; }
        }

        /// <summary>
        /// Spelled Holidays here but HoliDays in MonthlyAttendanceAddonDTO, so name-based copying
        /// between the two leaves this at 0.
        /// </summary>
        private decimal holidays;

        public decimal Holidays
        {
            get { return holidays; }
            set { holidays = value; }
        }

        private decimal leavedays;

        public decimal LeaveDays
        {
            get { return leavedays; }
            set { leavedays = value; }
        }

        /// <summary>
        /// PaidDays is stored, not summed from the other day counts, so a report showing both
        /// trusts whatever the source supplied.
        /// </summary>
        private decimal paiddays;

        public decimal PaidDays
        {
            get { return paiddays; }
            set { paiddays = value; }
        }

        private decimal workedhours;

        public decimal WorkedHours
        {
            get { return workedhours; }
            set { workedhours = value; }
        }

        private decimal paidhours;

        public decimal PaidHours
        {
            get { return paidhours; }
            set { paidhours = value; }
        }

        private decimal officialpermissionhours;

        public decimal OfficialPermissionHours
        {
            get { return officialpermissionhours; }
            set { officialpermissionhours = value; }
        }

        private decimal personalpermissionhours;

        public decimal PersonalPermissionHours
        {
            get { return personalpermissionhours; }
            set { personalpermissionhours = value; }
        }

        /// <summary>
        /// EarlyIn, EarlyOut, LateIn and LateOut are decimals, and this class does not set their
        /// unit.
        /// </summary>
        private decimal earlyin;

        public decimal EarlyIn
        {
            get { return earlyin; }
            set { earlyin = value; }
        }

        private decimal earlyout;

        public decimal EarlyOut
        {
            get { return earlyout; }
            set { earlyout = value; }
        }

        private decimal latein;

        public decimal LateIn
        {
            get { return latein; }
            set { latein = value; }
        }

        private decimal lateout;

        public decimal LateOut
        {
            get { return lateout; }
            set { lateout = value; }
        }

        private decimal shortagehours;

        public decimal ShortageHours
        {
            get { return shortagehours; }
            set { shortagehours = value; }
        }

        private decimal extrahours;

        public decimal ExtraHours
        {
            get { return extrahours; }
            set { extrahours = value; }
        }

        /// <summary>
        /// Named OTHours here but OtHours in MonthlyAttendanceAddonDTO. A mapping that compares
        /// names case-sensitively would not pair them.
        /// </summary>
        private decimal othours;

        public decimal OTHours
        {
            get { return othours; }
            set { othours = value; }
        }

        /// <summary>
        /// Named OTFactorHours here but OtFactorsHours in MonthlyAttendanceAddonDTO, so the two
        /// differ by more than case.
        /// </summary>
        private decimal otfactorhours;

        public decimal OTFactorHours
        {
            get { return otfactorhours; }
            set { otfactorhours = value; }
        }

        private decimal absent;

        public decimal Absent
        {
            get { return absent; }
            set { absent = value; }
        }

        private decimal compwork;

        public decimal CompWork
        {
            get { return compwork; }
            set { compwork = value; }
        }

        private decimal compoff;

        public decimal CompOff
        {
            get { return compoff; }
            set { compoff = value; }
        }

        /// <summary>
        /// LeaveHours is stored apart from LeaveDays, and nothing keeps them in proportion.
        /// </summary>
        private decimal leavehours;

        public decimal LeaveHours
        {
            get { return leavehours; }
            set { leavehours = value; }
        }

        /// <summary>
        /// Location code and name appear only in this report row, not in MonthlyAttendanceAddonDTO.
        /// </summary>
        private string locationcode;

        public string LocationCode
        {
            get { return locationcode; }
            set { locationcode = value; }
        }

        private string locationname;

        public string LocationName
        {
            get { return locationname; }
            set { locationname = value; }
        }

    }

    

}
