/*
 * Carries one employee's monthly attendance figures for reporting, plus work type and pay period
 * code and name. Unlike MonthlyAttendanceDTO and MonthlyAttendanceDetailDTO, every day and hour
 * total is decimal, so values copied from those double properties need explicit conversion. Each
 * property only reads and writes its field, with no checks, and may be set in any order. Unset
 * decimals read as 0 and unset strings as null.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.MonthlyAttendance
{
    /// <summary>
    /// DTO's are light weight classes containing only the basic data, which acts as a payload when the objects are transfered
    /// across the layers, tiers or different components of our application
    /// DTO's are data structures meant to carry just the data.
    /// Don’t put business logic in a DTO at all, just use get; set; for the properties. 
    /// </summary>
    public class MonthlyAttendanceReportDetailsDTO
    {
        #region Class Members

        /// <summary>
        /// Every field here is marked [NonSerialized]; serializers that read public properties
        /// still see the values.
        /// </summary>
        [NonSerialized]
        private int monthlyattendanceid;

        [NonSerialized]
        private int employeeid;

        [NonSerialized]
        private string employeecode;

        [NonSerialized]
        private string employeename;

        [NonSerialized]
        private string feaddon;

        /// <summary>
        /// Decimal totals avoid binary rounding in report arithmetic. When filled from a double,
        /// (decimal) conversion throws OverflowException for NaN, infinity or magnitudes beyond
        /// decimal.MaxValue, and converts values such as 0.5 exactly.
        /// </summary>
        [NonSerialized]
        private decimal monthlyattendancepresentdays;

        [NonSerialized]
        private decimal monthlyattendanceworkeddays;

        [NonSerialized]
        private decimal monthlyattendanceweeklyoff;

        [NonSerialized]
        private decimal monthlyattendanceholidays;

        [NonSerialized]
        private decimal monthlyattendanceleavedays;

        [NonSerialized]
        private decimal monthlyattendancepaiddays;

        /// <summary>
        /// Hour totals follow the same decimal rule; 7.25 hours converts exactly and sums without
        /// drift.
        /// </summary>
        [NonSerialized]
        private decimal monthlyattendanceworkedhours;

        [NonSerialized]
        private decimal monthlyattendanceofficialpermissionhours;

        [NonSerialized]
        private decimal monthlyattendancepersonalpermissionhours;

        [NonSerialized]
        private decimal monthlyattendanceearlyin;

        [NonSerialized]
        private decimal monthlyattendanceearlyout;

        [NonSerialized]
        private decimal monthlyattendancelatein;

        [NonSerialized]
        private decimal monthlyattendancelateout;

        [NonSerialized]
        private decimal monthlyattendanceshortagehours;

        [NonSerialized]
        private decimal monthlyattendanceextrahours;

        [NonSerialized]
        private decimal monthlyattendanceothours;

        [NonSerialized]
        private decimal monthlyattendanceotfactorhours;

        /// <summary>
        /// Backs MonthlyAttendancePaidHours, despite the shorter field name.
        /// </summary>
        [NonSerialized]
        private decimal paidhours;

        /// <summary>
        /// Named compoff and compwork, without the MonthlyAttendance prefix that
        /// MonthlyAttendanceDTO uses for its double CompOff and CompWork properties, so a copy that
        /// matches property names will not pair them.
        /// </summary>
        [NonSerialized]
        private decimal compoff;

        [NonSerialized]
        private decimal compwork;

        /// <summary>
        /// Work type is carried only as code and name strings; no WorkTypeId is kept here.
        /// </summary>
        [NonSerialized]
        private string worktypecode;

        [NonSerialized]
        private string worktypename;

        [NonSerialized]
        private string payperiodcode;

        /// <summary>
        /// Pay period name has no counterpart on MonthlyAttendanceDTO, which carries only the code
        /// and id.
        /// </summary>
        [NonSerialized]
        private string payperiodname;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes new instance for MonthlyAttendanceReportDetailsDTO class.
        /// </summary>
        public MonthlyAttendanceReportDetailsDTO()
        {
        }

        #endregion

        #region Properties
        /// <summary>
        /// Properties are plain get and set pairs, so negative or inconsistent totals are stored
        /// unchanged.
        /// </summary>
        public int MonthlyAttendanceId
        {
            get { return monthlyattendanceid; }
            set { monthlyattendanceid = value; }
        }

        public int EmployeeId
        {
            get { return employeeid; }
            set { employeeid = value; }
        }

        public string EmployeeCode
        {
            get { return employeecode; }
            set { employeecode = value; }
        }

        public string EmployeeName
        {
            get { return employeename; }
            set { employeename = value; }
        }

        public string FeAddon
        {
            get { return feaddon; }
            set { feaddon = value; }
        }

        public decimal MonthlyAttendancePresentDays
        {
            get { return monthlyattendancepresentdays; }
            set { monthlyattendancepresentdays = value; }
        }

        public decimal MonthlyAttendanceWorkedDays
        {
            get { return monthlyattendanceworkeddays; }
            set { monthlyattendanceworkeddays = value; }
        }

        public decimal MonthlyAttendanceWeeklyOff
        {
            get { return monthlyattendanceweeklyoff; }
            set { monthlyattendanceweeklyoff = value; }
        }

        public decimal MonthlyAttendanceHolidays
        {
            get { return monthlyattendanceholidays; }
            set { monthlyattendanceholidays = value; }
        }

        public decimal MonthlyAttendanceLeaveDays
        {
            get { return monthlyattendanceleavedays; }
            set { monthlyattendanceleavedays = value; }
        }

        public decimal MonthlyAttendancePaidDays
        {
            get { return monthlyattendancepaiddays; }
            set { monthlyattendancepaiddays = value; }
        }

        public decimal MonthlyAttendanceWorkedHours
        {
            get { return monthlyattendanceworkedhours; }
            set { monthlyattendanceworkedhours = value; }
        }

        /// <summary>
        /// Reads and writes paidhours.
        /// </summary>
        public decimal MonthlyAttendancePaidHours
        {
            get { return paidhours; }
            set { paidhours = value; }
        }

        public decimal MonthlyAttendanceOfficialPermissionHours
        {
            get { return monthlyattendanceofficialpermissionhours; }
            set { monthlyattendanceofficialpermissionhours = value; }
        }

        public decimal MonthlyAttendancePersonalPermissionHours
        {
            get { return monthlyattendancepersonalpermissionhours; }
            set { monthlyattendancepersonalpermissionhours = value; }
        }

        public decimal MonthlyAttendanceEarlyIn
        {
            get { return monthlyattendanceearlyin; }
            set { monthlyattendanceearlyin = value; }
        }

        public decimal MonthlyAttendanceEarlyOut
        {
            get { return monthlyattendanceearlyout; }
            set { monthlyattendanceearlyout = value; }
        }

        public decimal MonthlyAttendanceLateIn
        {
            get { return monthlyattendancelatein; }
            set { monthlyattendancelatein = value; }
        }

        public decimal MonthlyAttendanceLateOut
        {
            get { return monthlyattendancelateout; }
            set { monthlyattendancelateout = value; }
        }

        public decimal MonthlyAttendanceShortageHours
        {
            get { return monthlyattendanceshortagehours; }
            set { monthlyattendanceshortagehours = value; }
        }

        public decimal MonthlyAttendanceExtraHours
        {
            get { return monthlyattendanceextrahours; }
            set { monthlyattendanceextrahours = value; }
        }

        public decimal MonthlyAttendanceOTHours
        {
            get { return monthlyattendanceothours; }
            set { monthlyattendanceothours = value; }
        }

        public decimal MonthlyAttendanceOTFactorHours
        {
            get { return monthlyattendanceotfactorhours; }
            set { monthlyattendanceotfactorhours = value; }
        }

        /// <summary>
        /// Decimal here, while MonthlyAttendanceDTO.MonthlyAttendanceCompOff is double; copying one
        /// to the other needs a cast.
        /// </summary>
        public decimal CompOff
        {
            get { return compoff; }
            set { compoff = value; }
        }

        /// <summary>
        /// Decimal here, while MonthlyAttendanceDTO.MonthlyAttendanceCompWork is double; copying
        /// one to the other needs a cast.
        /// </summary>
        public decimal CompWork
        {
            get { return compwork; }
            set { compwork = value; }
        }

        public string WorkTypeCode
        {
            get { return worktypecode; }
            set { worktypecode = value; }
        }

        public string WorkTypeName
        {
            get { return worktypename; }
            set { worktypename = value; }
        }

        public string PayPeriodCode
        {
            get { return payperiodcode; }
            set { payperiodcode = value; }
        }

        /// <summary>
        /// Stays null unless set, since nothing derives it from PayPeriodCode.
        /// </summary>
        public string PayPeriodName
        {
            get { return payperiodname; }
            set { payperiodname = value; }
        }

        #endregion

    }
}
