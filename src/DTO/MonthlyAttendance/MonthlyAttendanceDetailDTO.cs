/*
 * Carries the per-employee attendance figures of one monthly record: identity, the addon string,
 * day totals and hour totals. Every property name and type matches a property on
 * MonthlyAttendanceDTO, so values can be copied across by name without conversion. Properties only
 * read and write their fields, with no checks or derived values, and may be set in any order.
 * Fields left unset read as 0 for numbers and null for strings.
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
    public class MonthlyAttendanceDetailDTO
    {
        #region Class Members

        /// <summary>
        /// Every field in this class is marked [NonSerialized]; serializers that read public
        /// properties still see the values.
        /// </summary>
        [NonSerialized]
        private int monthlyattendanceid;

        [NonSerialized]
        private int employeeid;

        [NonSerialized]
        private string employeecode;

        [NonSerialized]
        private string employeename;

        /// <summary>
        /// Addon data kept as a single string, matching FeAddon on MonthlyAttendanceDTO.
        /// </summary>
        [NonSerialized]
        private string feaddon;

        /// <summary>
        /// Day totals are doubles, so fractional days such as 0.5 are allowed. Present, worked,
        /// leave and paid days are not checked against each other.
        /// </summary>
        [NonSerialized]
        private double monthlyattendancepresentdays;

        [NonSerialized]
        private double monthlyattendanceworkeddays;

        [NonSerialized]
        private double monthlyattendanceweeklyoff;

        [NonSerialized]
        private double monthlyattendanceholidays;

        [NonSerialized]
        private double monthlyattendanceleavedays;

        [NonSerialized]
        private double monthlyattendancepaiddays;

        /// <summary>
        /// Hour totals are doubles, the same type as on MonthlyAttendanceDTO, so copying between
        /// the two needs no cast.
        /// </summary>
        [NonSerialized]
        private double monthlyattendanceworkedhours;

        [NonSerialized]
        private double monthlyattendanceofficialpermissionhours;

        [NonSerialized]
        private double monthlyattendancepersonalpermissionhours;

        [NonSerialized]
        private double monthlyattendanceearlyin;

        [NonSerialized]
        private double monthlyattendanceearlyout;

        [NonSerialized]
        private double monthlyattendancelatein;

        [NonSerialized]
        private double monthlyattendancelateout;

        [NonSerialized]
        private double monthlyattendanceshortagehours;

        [NonSerialized]
        private double monthlyattendanceextrahours;

        [NonSerialized]
        private double monthlyattendanceothours;

        [NonSerialized]
        private double monthlyattendanceotfactorhours;

        /// <summary>
        /// Backs MonthlyAttendancePaidHours, despite the shorter field name.
        /// </summary>
        [NonSerialized]
        private double paidhours;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes new instance for MonthlyAttendanceDetailDTO class.
        /// </summary>
        public MonthlyAttendanceDetailDTO()
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Each property is a direct get and set with no validation, so negative or NaN values are
        /// stored as given.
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

        public double MonthlyAttendancePresentDays
        {
            get { return monthlyattendancepresentdays; }
            set { monthlyattendancepresentdays = value; }
        }

        public double MonthlyAttendanceWorkedDays
        {
            get { return monthlyattendanceworkeddays; }
            set { monthlyattendanceworkeddays = value; }
        }

        public double MonthlyAttendanceWeeklyOff
        {
            get { return monthlyattendanceweeklyoff; }
            set { monthlyattendanceweeklyoff = value; }
        }

        public double MonthlyAttendanceHolidays
        {
            get { return monthlyattendanceholidays; }
            set { monthlyattendanceholidays = value; }
        }

        public double MonthlyAttendanceLeaveDays
        {
            get { return monthlyattendanceleavedays; }
            set { monthlyattendanceleavedays = value; }
        }

        public double MonthlyAttendancePaidDays
        {
            get { return monthlyattendancepaiddays; }
            set { monthlyattendancepaiddays = value; }
        }

        public double MonthlyAttendanceWorkedHours
        {
            get { return monthlyattendanceworkedhours; }
            set { monthlyattendanceworkedhours = value; }
        }

        /// <summary>
        /// Reads and writes paidhours.
        /// </summary>
        public double MonthlyAttendancePaidHours
        {
            get { return paidhours; }
            set { paidhours = value; }
        }

        public double MonthlyAttendanceOfficialPermissionHours
        {
            get { return monthlyattendanceofficialpermissionhours; }
            set { monthlyattendanceofficialpermissionhours = value; }
        }

        public double MonthlyAttendancePersonalPermissionHours
        {
            get { return monthlyattendancepersonalpermissionhours; }
            set { monthlyattendancepersonalpermissionhours = value; }
        }

        public double MonthlyAttendanceEarlyIn
        {
            get { return monthlyattendanceearlyin; }
            set { monthlyattendanceearlyin = value; }
        }

        public double MonthlyAttendanceEarlyOut
        {
            get { return monthlyattendanceearlyout; }
            set { monthlyattendanceearlyout = value; }
        }

        public double MonthlyAttendanceLateIn
        {
            get { return monthlyattendancelatein; }
            set { monthlyattendancelatein = value; }
        }

        public double MonthlyAttendanceLateOut
        {
            get { return monthlyattendancelateout; }
            set { monthlyattendancelateout = value; }
        }

        public double MonthlyAttendanceShortageHours
        {
            get { return monthlyattendanceshortagehours; }
            set { monthlyattendanceshortagehours = value; }
        }

        public double MonthlyAttendanceExtraHours
        {
            get { return monthlyattendanceextrahours; }
            set { monthlyattendanceextrahours = value; }
        }

        public double MonthlyAttendanceOTHours
        {
            get { return monthlyattendanceothours; }
            set { monthlyattendanceothours = value; }
        }

        /// <summary>
        /// OT factor hours are stored as given and are not computed from MonthlyAttendanceOTHours.
        /// </summary>
        public double MonthlyAttendanceOTFactorHours
        {
            get { return monthlyattendanceotfactorhours; }
            set { monthlyattendanceotfactorhours = value; }
        }

        #endregion

    }
}
