/*
 * Holds one row of an employee report. The row mixes the employee and party with branch, work type
 * and sub type, a monthly attendance record with its day counts and dates, wage group dates and
 * rate, service rule, posting and category values. Every property reads and writes one private
 * field, with no checks or derived values. Several fields start with set initial values rather
 * than C# defaults, so a newly built instance is not all zeros and nulls. The class derives from
 * ReportPaginationDTO.
 */
using Evrenia.DevadminDAL.DTO.Base;
using System;

namespace Evrenia.PayrollDAL.DTO.Employee
{
    public class LocationWiseEmployeeListReportDTO : ReportPaginationDTO
    {
        /// <summary>
        /// worktypeid, worksubtypeid, mmdetailid, postingpositionid and wageruleversionid start at
        /// -1, while every other int id here, such as ouid and employeeid, starts at 0. Code that
        /// tests these five against 0 sees a new instance as non-zero until a value is assigned.
        /// </summary>
        private int worktypeid = -1;
        private int worksubtypeid = -1;
        private string worksubtypecode;
        private string worksubtypename;
        private int monthlyattendanceid;
        private int ouid;
        private int mmdetailid = -1;
        private int payperiodid;        
        /// <summary>
        /// monthlyattendancemonthlyattendancenumber starts as a single space, not null.
        /// string.IsNullOrEmpty returns false for it and string.IsNullOrWhiteSpace returns true, so
        /// a check that tests only for null or empty treats a new instance as having a number.
        /// </summary>
        private string monthlyattendancemonthlyattendancenumber = " ";
        /// <summary>
        /// monthlyattendancestatus is a byte starting at 1, so it can hold only 0 to 255; the class
        /// gives the value 1 no meaning of its own.
        /// </summary>
        private byte monthlyattendancestatus = 1;
        /// <summary>
        /// The attendance day counts are double, so half days such as 0.5 fit. They are stored
        /// separately and never summed: present days of 20.5 and a weekly off of 4 produce no total
        /// here, and nothing compares them with the attendance dates.
        /// </summary>
        private double monthlyattendancepresentdays;
        private double monthlyattendanceworkeddays;
        private double monthlyattendanceweeklyoff;
        private double monthlyattendanceholidays;
        private double monthlyattendanceotdays;
        private int postingpositionid = -1;
        private int wageruleversionid = -1;
        /// <summary>
        /// wagegroupeffectivefrom and wagegroupeffectiveto have no initializer and read as
        /// DateTime.MinValue until set; no order between them is kept.
        /// </summary>
        private DateTime wagegroupeffectivefrom;
        private DateTime wagegroupeffectiveto;
        /// <summary>
        /// wagerate is decimal, unlike the double day counts, so a rate such as 512.75 is held
        /// exactly; no amount is computed from it and the days.
        /// </summary>
        private decimal wagerate;
        private string worktypecode;
        private string worktypename;
        private int employeeid;
        private string employeecode;
        private string employeename;
        private string partyname;
        private int partyid;
        private string partycode;
        private int partybranchid;
        private string partybranchcode;
        private string partybranchname;
        private DateTime monthlyattendanceattendancefromdate;
        private DateTime monthlyattendanceattendancetodate;        
        private string servicerulecode;
        private string servicerulename;       
        private DateTime postingdate;
        private string postingnumber;
        private string categorycode;
        private string categoryname;
        private string subcategorycode;
        private string subcategoryname;

        /// <summary>
        /// WorkSubTypeId returns -1 until it is assigned, and after that exactly the value last
        /// assigned, including 0 or -1.
        /// </summary>
        public int WorkSubTypeId
        {
            get { return worksubtypeid; }
            set { worksubtypeid = value; }
        }
        public string WorkSubTypeCode
        {
            get { return worksubtypecode; }
            set { worksubtypecode = value; }
        }
        public string WorkSubTypeName
        {
            get { return worksubtypename; }
            set { worksubtypename = value; }
        }       
        public double MonthlyAttendanceOTDays
        {
            get { return monthlyattendanceotdays; }
            set { monthlyattendanceotdays = value; }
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
        public int OUId
        {
            get { return ouid; }
            set { ouid = value; }
        }
        public int PayPeriodId
        {
            get { return payperiodid; }
            set { payperiodid = value; }
        }
        public int MMDetailId
        {
            get { return mmdetailid; }
            set { mmdetailid = value; }
        }
        /// <summary>
        /// MonthlyAttendanceMonthlyAttendanceNumber returns the single-space initial value until
        /// assigned; the setter stores whatever it is given, so assigning null stores null.
        /// </summary>
        public string MonthlyAttendanceMonthlyAttendanceNumber
        {
            get { return monthlyattendancemonthlyattendancenumber; }
            set { monthlyattendancemonthlyattendancenumber = value; }
        }
        /// <summary>
        /// MonthlyAttendanceStatus is typed byte, so a caller holding an int must cast it, and a
        /// value above 255 does not fit.
        /// </summary>
        public byte MonthlyAttendanceStatus
        {
            get { return monthlyattendancestatus; }
            set { monthlyattendancestatus = value; }
        }
        public int PostingPositionId
        {
            get { return postingpositionid; }
            set { postingpositionid = value; }
        }
        public int WageRuleVersionId
        {
            get { return wageruleversionid; }
            set { wageruleversionid = value; }
        }
        public int MonthlyAttendanceId
        {
            get { return monthlyattendanceid; }
            set { monthlyattendanceid = value; }
        }
        public DateTime WageGroupEffectiveFrom
        {
            get { return wagegroupeffectivefrom; }
            set { wagegroupeffectivefrom = value; }
        }
        public DateTime WageGroupEffectiveTo
        {
            get { return wagegroupeffectiveto; }
            set { wagegroupeffectiveto = value; }
        }
        public decimal WageRate
        {
            get { return wagerate; }
            set { wagerate = value; }
        }
        /// <summary>
        /// WorkTypeId returns -1 until set, while WorkTypeCode and WorkTypeName return null; the
        /// three are set separately and never checked against each other.
        /// </summary>
        public int WorkTypeId
        {
            get { return worktypeid; }
            set { worktypeid = value; }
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
        public string PartyName
        {
            get { return partyname; }
            set { partyname = value; }
        }
        public int PartyId
        {
            get { return partyid; }
            set { partyid = value; }
        }
        public string PartyCode
        {
            get { return partycode; }
            set { partycode = value; }
        }
        public int PartyBranchId
        {
            get { return partybranchid; }
            set { partybranchid = value; }
        }
        public string PartyBranchCode
        {
            get { return partybranchcode; }
            set { partybranchcode = value; }
        }
        public string PartyBranchName
        {
            get { return partybranchname; }
            set { partybranchname = value; }
        }

        public DateTime MonthlyAttendanceAttendanceFromDate
        {
            get { return monthlyattendanceattendancefromdate; }
            set { monthlyattendanceattendancefromdate = value; }
        }
        public DateTime MonthlyAttendanceAttendanceToDate
        {
            get { return monthlyattendanceattendancetodate; }
            set { monthlyattendanceattendancetodate = value; }
        }
        public string ServiceRuleCode
        {
            get { return servicerulecode; }
            set { servicerulecode = value; }
        }
        public string ServiceRuleName
        {
            get { return servicerulename; }
            set { servicerulename = value; }
        }

        public DateTime PostingDate
        {
            get { return postingdate; }
            set { postingdate = value; }
        }
        public string PostingNumber
        {
            get { return postingnumber; }
            set { postingnumber = value; }
        }


        /// <summary>
        /// Category and sub category are each a code and name pair with no id in this class, and
        /// nothing ties a sub category to its category.
        /// </summary>
        public string CategoryCode
        {
            get { return categorycode; }
            set { categorycode = value; }
        }
        public string CategoryName
        {
            get { return categoryname; }
            set { categoryname = value; }
        }
        public string SubCategoryCode
        {
            get { return subcategorycode; }
            set { subcategorycode = value; }
        }
        public string SubCategoryName
        {
            get { return subcategoryname; }
            set { subcategoryname = value; }
        }
    }
}
