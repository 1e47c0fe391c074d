/*
 * Declares DailyAttendanceSummaryDTO and LateComingSummaryReportDTO, which hold employee,
 * department, designation, shift, count and related values in fields behind plain get/set
 * properties. Both inherit from ReportPaginationDTO, so every object also carries whatever that
 * base type declares. No code here reads one field to compute another, so counts such as present
 * and absent days are stored exactly as given. Fields start at the language defaults, except
 * DesignationId in the summary class, which starts at -1.
 */
using System;
using Evrenia.DevadminDAL.DTO.Base;

namespace Evrenia.PayrollDAL.DTO.DailyAttendance
{
    /// <summary>
    /// Summary screen DTO is used to query from the database
    /// </summary>
    public class DailyAttendanceSummaryDTO : ReportPaginationDTO
    {
        /// <summary>
        /// Employee id and the other ints here have no initializer, so a new summary object reports
        /// 0 for them.
        /// </summary>
        private int employeeid;
        private string employeecode;
        private string employeename;
        private string sexname;
        private int employeesex;
        private int sortorder;
        /// <summary>
        /// The only field in this class that starts at -1. new DailyAttendanceSummaryDTO() reports
        /// DesignationId -1 but DepartmentId and ShiftId 0, so a test for -1 fits only this id.
        /// </summary>
        private int designationid = -1;
        private string designationcode;
        private string designationname;
        private int dayssincelastpresent;
        private int worktypeid;
        private string worktypecode;
        private string worktypename;
        private int departmentid;
        private string departmentcode;
        private string departmentname;
        /// <summary>
        /// Days, present days, absent days and the other counts are stored as given. Nothing checks
        /// that present plus absent equals the number of days, so 30 days with 20 present and 15
        /// absent is accepted.
        /// </summary>
        private int noofdays;
        private int presentdays;
        private int absentdays;
        private int totalemployee;
        private int longabsent;
        private int filterabsentdays;
        private int reporttype;
        private string segmentcode;
        private string segmentname;
        private int shiftid;
        private string shiftcode;
        private string shiftname;
        /// <summary>
        /// The three strength counts are separate ints; none is derived from another here.
        /// </summary>
        private int strength;
        private int attendancestrength;
        private int shiftstrength;
        private int employeetypeid;
        private string employeetypecode;
        private string employeetypename;
        /// <summary>
        /// A DateTime with no initializer, so LastDate is default(DateTime), which is
        /// DateTime.MinValue, until set. Remarks below start as null.
        /// </summary>
        private DateTime lastdate;
        private string remarks;
        #region Public Properties
        public int FilterAbsentDays
        {
            // Each property in this class returns its stored value, and its setter overwrites it
            // without validation.
            get { return this.filterabsentdays; }
            set { this.filterabsentdays = value; }
        }
        public int ReportType
        {
            get { return this.reporttype; }
            set { this.reporttype = value; }
        }
        public string SegmentCode
        {
            get { return this.segmentcode; }
            set { this.segmentcode = value; }
        }
        public string SegmentName
        {
            get { return this.segmentname; }
            set { this.segmentname = value; }
        }
        public int ShiftId
        {
            get { return this.shiftid; }
            set { this.shiftid = value; }
        }
        public string ShiftCode
        {
            get { return this.shiftcode; }
            set { this.shiftcode = value; }
        }
        public string ShiftName
        {
            get { return this.shiftname; }
            set { this.shiftname = value; }
        }
        public int Strength
        {
            get { return this.strength; }
            set { this.strength = value; }
        }
        public int AttendanceStrength
        {
            get { return this.attendancestrength; }
            set { this.attendancestrength = value; }
        }
        public int ShiftStrength
        {
            get { return this.shiftstrength; }
            set { this.shiftstrength = value; }
        }
        public int EmployeeTypeId
        {
            get { return this.employeetypeid; }
            set { this.employeetypeid = value; }
        }
        public string EmployeeTypeCode
        {
            get { return this.employeetypecode; }
            set { this.employeetypecode = value; }
        }
        public string EmployeeTypeName
        {
            get { return this.employeetypename; }
            set { this.employeetypename = value; }
        }
        public DateTime LastDate
        {
            get { return this.lastdate; }
            set { this.lastdate = value; }
        }
        public string Remarks
        {
            get { return this.remarks; }
            set { this.remarks = value; }
        }
        public int DesignationId
        {
            get { return this.designationid; }
            set { this.designationid = value; }
        }

        public string DesignationCode
        {
            get { return this.designationcode; }
            set { this.designationcode = value; }
        }

        public string DesignationName
        {
            get { return this.designationname; }
            set { this.designationname = value; }
        }

        /// <summary>
        /// EmployeeId, EmployeeCode and EmployeeName sit in one object but are not checked against
        /// each other.
        /// </summary>
        public int EmployeeId
        {
            get { return this.employeeid; }
            set { this.employeeid = value; }

        }
        public string EmployeeCode
        {
            get { return this.employeecode; }
            set { this.employeecode = value; }

        }
        public string EmployeeName
        {
            get { return this.employeename; }
            set { this.employeename = value; }
        }
        public string SexName
        {
            get { return this.sexname; }
            set { this.sexname = value; }
        }
        public int EmployeeSex
        {
            get { return this.employeesex; }
            set { this.employeesex = value; }

        }
        public int SortOrder
        {
            get { return this.sortorder; }
            set { this.sortorder = value; }
        }
        /// <summary>
        /// An int count that starts at 0; any value, including a negative one, is stored unchanged.
        /// </summary>
        public int DaysSinceLastPresent
        {
            get { return this.dayssincelastpresent; }
            set { this.dayssincelastpresent = value; }

        }
        public int WorkTypeId
        {
            get { return this.worktypeid; }
            set { this.worktypeid = value; }
        }

        public string WorkTypeCode
        {
            get { return this.worktypecode; }
            set { this.worktypecode = value; }
        }
        public string WorkTypeName
        {
            get { return this.worktypename; }
            set { this.worktypename = value; }
        }

        public int DepartmentId
        {
            get { return this.departmentid; }
            set { this.departmentid = value; }
        }
        public string DepartmentCode
        {
            get { return this.departmentcode; }
            set { this.departmentcode = value; }
        }

        public string DepartmentName
        {
            get { return this.departmentname; }
            set { this.departmentname = value; }
        }

        public int NoofDays
        {
            get { return this.noofdays; }
            set { this.noofdays = value; }

        }
        public int PresentDays
        {
            get { return this.presentdays; }
            set { this.presentdays = value; }

        }
        public int AbsentDays
        {
            get { return this.absentdays; }
            set { this.absentdays = value; }

        }
        public int LongAbsent
        {
            get { return this.longabsent; }
            set { this.longabsent = value; }

        }
        /// <summary>
        /// Stored apart from the per-row counts and not computed from them.
        /// </summary>
        public int TotalEmployee
        {
            get { return this.totalemployee; }
            set { this.totalemployee = value; }
        }
        #endregion

        /// <summary>
        /// Initialize the member variables
        /// </summary>
        public DailyAttendanceSummaryDTO()
        {
        }
    }
    /// <summary>
    /// Summary screen DTO is used to query Late In from the database
    /// </summary>
    /// 
    public class LateComingSummaryReportDTO : ReportPaginationDTO
    {
        /// <summary>
        /// No field here has an initializer, so ids and counts start at 0 and strings start at
        /// null.
        /// </summary>
        private int employeeid;
        private string employeecode;
        private string employeename;
        private string sexname;
        private int employeesex;
        private int sortorder;
        private int departmentid;
        private string departmentcode;
        private string departmentname;
        /// <summary>
        /// Total minutes and number of times are separate ints. The class computes no average and
        /// does not check that total minutes is 0 when the count is 0.
        /// </summary>
        private int totalminutes;
        private int nooftimes;

        #region Public Properties

        /// <summary>
        /// Like every property of this class, it returns the field and stores the value given with
        /// no check.
        /// </summary>
        public int EmployeeId
        {
            get { return this.employeeid; }
            set { this.employeeid = value; }

        }

        public string EmployeeCode
        {
            get { return this.employeecode; }
            set { this.employeecode = value; }

        }

        public string EmployeeName
        {
            get { return this.employeename; }
            set { this.employeename = value; }
        }

        public string SexName
        {
            get { return this.sexname; }
            set { this.sexname = value; }
        }

        public int EmployeeSex
        {
            get { return this.employeesex; }
            set { this.employeesex = value; }

        }

        public int SortOrder
        {
            get { return this.sortorder; }
            set { this.sortorder = value; }
        }

        /// <summary>
        /// Returns the stored total as set; no summing happens in this class.
        /// </summary>
        public int TotalMinutes
        {
            get { return this.totalminutes; }
            set { this.totalminutes = value; }
        }

        public int NoofTimes
        {
            get { return this.nooftimes; }
            set { this.nooftimes = value; }
        }
        public int DepartmentId
        {
            get { return this.departmentid; }
            set { this.departmentid = value; }
        }

        public string DepartmentCode
        {
            get { return this.departmentcode; }
            set { this.departmentcode = value; }
        }

        public string DepartmentName
        {
            get { return this.departmentname; }
            set { this.departmentname = value; }
        }
        #endregion

        /// <summary>
        /// Initialize the member variables
        /// </summary>
        public LateComingSummaryReportDTO()
        {
        }
    }
}
