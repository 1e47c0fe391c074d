/*
 * Carries one flat report row of attendance, shift, leave, employee and organisation values. Each
 * value sits in a private field behind a public property whose getter and setter only read and
 * write that field. No member computes, validates or converts anything, so every value is exactly
 * what the filling code assigned, and related members never update each other. Unassigned fields
 * keep the language defaults: 0 for numbers, null for strings, DateTime.MinValue for dates. The
 * one exception is the village id, which starts at -1. Deriving from ReportPaginationDTO means an
 * instance also carries whatever that base type declares.
 */
using System;
using Evrenia.DevadminDAL.DTO.Base;

namespace Evrenia.PayrollDAL.DTO.DailyAttendance
{
    /// <summary>
    /// Every setter is independent of every other, so object initializers or property-by-name
    /// mappers can fill any subset of members in any order, and nothing needs to run first.
    /// </summary>
    public class DailyAttendanceReportDTO : ReportPaginationDTO
    {
        /// <summary>
        /// An unassigned id reads 0, the int default, so a row whose id was never set looks the
        /// same as one explicitly given id 0.
        /// </summary>
        private int dailyattendanceid;
        /// <summary>
        /// Left unassigned, this holds DateTime.MinValue rather than null, because DateTime is a
        /// value type. Code that formats or compares the date must treat that value as "not set".
        /// </summary>
        private DateTime dailyattendanceattendancedate;

        /// <summary>
        /// These int shift bounds and the string ShiftCalStartTime and ShiftCalEndTime fields are
        /// stored separately. Assigning one form leaves the other unchanged, so a caller that needs
        /// both must set both.
        /// </summary>
        private int shiftstarttime;
        private int shiftendtime;

        private string previousshiftcode;
        private string previousshiftdescription;

        private string villagecode;
        private string villagename;

        private int employeeid;
        private string employeecode;
        private string employeename;
        /// <summary>
        /// Kept apart from employeename. Setting EmployeeName does not fill Name or the reverse, so
        /// a report reading Name gets null unless the filler assigned it directly.
        /// </summary>
        private string name;
        /// <summary>
        /// The text form and the int form of the employee's sex are separate fields, and no code
        /// here maps one to the other.
        /// </summary>
        private string sexname;
        private int employeesex;
        private int sortorder;

        private int worktypeid;
        private string worktypecode;
        private string worktypename;

        private int employeetypeid;
        private string employeetypecode;
        private string employeetypename;

        private int salarygradeid;
        private string salarygradecode;
        private string salarygradename;

        private int shiftid;
        private string shiftcode;
        private string shiftdescription;

        /// <summary>
        /// Day type is held in several unrelated members: previousdaytype and
        /// dailyattendancedaytype as ints, and daytype, textdaytype and dailyattendancetextdaytype
        /// as strings. Each is written only through its own property.
        /// </summary>
        private int previousdaytype;
        private int dailyattendancedaytype;

        private int leaveid;
        private string leavecode;
        private string leavename;

        /// <summary>
        /// These int times have string counterparts, dailyattendancecalintime and
        /// dailyattendancecalouttime. The class never converts between them, so the two forms can
        /// disagree if only one is updated.
        /// </summary>
        private int dailyattendanceintime;
        private int dailyattendanceouttime;

        /// <summary>
        /// A second in/out pair, stored apart from dailyattendanceintime and
        /// dailyattendanceouttime. A value written to one pair is not seen through the other.
        /// </summary>
        private int dailyattendanceintimeforduration;
        private int dailyattendanceouttimeforduration;

        /// <summary>
        /// The per-row worked value and totalworkedhrs are independent ints. TotalWorkedHrs is not
        /// a sum the class keeps; it holds whatever was assigned.
        /// </summary>
        private int dailyattendanceworkedhours;
        private int totalworkedhrs;

        private int dailyattendanceearlyin;
        private int dailyattendanceearlyout;

        private int dailyattendanceshorthours;
        private int dailyattendanceextrahours;

        private int dailyattendanceothours;
        /// <summary>
        /// Decimal, unlike the int dailyattendanceothours beside it, so this field can hold
        /// fractional amounts. The class does not derive it from the int value.
        /// </summary>
        private decimal dailyattendanceotfactorhours;

        private string dailyattendanceremarks;
        private int dailyattendanceshiftmins;
        private int dailyattendancebushours;
        private int dailyattendanceperhours;

        private int dailyattendancelatein;
        private int dailyattendancelateout;

        private int departmentid;
        private string departmentcode;
        private string departmentname;

        private int designationid;
        private string designationcode;
        private string designationname;

        /// <summary>
        /// These "cal" strings mirror the int fields above in name only. Each is a separate string
        /// with a null default, and nothing here formats an int into it.
        /// </summary>
        private string dailyattendancecalintime;
        private string dailyattendancecalouttime;

        private string dailyattendancecalearlyin;
        private string dailyattendancecalearlyout;

        private string dailyattendancecalothours;
        private string dailyattendancecalworkedhours;

        private string dailyattendancecallatein;
        private string dailyattendancecallateout;
        private string dailyattendancecalbushours;
        private string dailyattendancecalperhours;
        private string dailyattendancecalshiftmins;

        private string dailyattendancecalshorthours;
        private string dailyattendancecalextrahours;

        private string dailyattendancelocation;

        private string shiftcalstarttime;
        private string shiftcalendtime;

        private string daytype;

        /// <summary>
        /// An int distinct from every other duration field. It is read and written only through
        /// TotalMinutes.
        /// </summary>
        private int totalminutes;

        private string dailyattendancecaltotalworkedhrs;

        private string geocode;

        /// <summary>
        /// Four leave balances as decimals, so half values such as 0.5 fit. BalanceLeave is not
        /// computed from the others: with Opening 2, AllotedLeave 10 and TakenLeave 3, BalanceLeave
        /// still reads 0 until something assigns it.
        /// </summary>
        private decimal takenleave;
        private decimal opening;
        private decimal allotedleave;
        private decimal balanceleave;

        /// <summary>
        /// Decimal, and separate from the int dailyattendancelatein. LateInTime reads this field,
        /// while DailyAttendanceLateIn reads the other, so the two properties are not
        /// interchangeable.
        /// </summary>
        private decimal latein;
        private int nooftimes;

        private string day;

        private string dailyattendancetextdaytype;

        private string devicename;

        private decimal time;

        /// <summary>
        /// Stored as a short, so the range is -32768 to 32767. An int value needs an explicit cast,
        /// and in an unchecked context an out-of-range cast wraps: (short)40000 becomes -25536.
        /// </summary>
        private short breaktime;

        private int departmentheadid;
        private string headdepartmentcode;
        private string headdepartmentname;
        private string headmailid;
        private string oucode;
        private string ouname;

        private string calltime;
        private string remarks;

        private string batch;

        private string dailyattendancecallduration;
        private int shifthrs;
        /// <summary>
        /// Day counts are decimals here, while attendancetime, absentattendancetime and
        /// annualleavetime below are ints. Each count and its time companion are set separately.
        /// </summary>
        private decimal attendancedays;
        private decimal unplannedabsent;
        private decimal annualleave;
        private int attendancetime;
        private int absentattendancetime;
        private int annualleavetime;
        private int totalhrs;
        /// <summary>
        /// This othours and dailyattendanceothours are two separate ints. OTHours and
        /// DailyAttendanceOtHours therefore read different storage.
        /// </summary>
        private int othours;
        private int totalattendancehours;
        /// <summary>
        /// The DateTime doj and the string stringdoj are independent, so StringDOJ is not a
        /// formatted copy of DOJ. stringdob has no DateTime counterpart in this class.
        /// </summary>
        private DateTime doj;
        private string stringdoj;
        private string stringdob;
        private string fathername;
        private string textdaytype;


        private int shiftgracebasedlateintime;
        private int shiftgracebasedshortmin;
        private string graceminname;
        private string costcentercode;
        private string costcentername;

        private string reportemployeecode;
        private string reportemployeename;
        private string employeemobile;

        private string segmentcode;
        private string segmentname;

        /// <summary>
        /// The address parts are separate fields with no combined form. A caller building a full
        /// address must join the lines itself and handle any of them being null.
        /// </summary>
        private int empaddressid;
        private string empaddressline1;
        private string empaddressline2;
        private string empaddressline3;
        private string empaddressline4;
        private int empcityid;
        private string empcityname;
        private string empzipcode;

        private int unitid;
        private string unitcode;
        private string unitname;

        private string temporarycardno;
        private string postingnumber;

        private string postingpartybranchcode;
        private string postingpartybranchname;

        private int mmdetailid;

        private string payconfigcode;
        private string payconfigname;

        private string leavetype;

        /// <summary>
        /// OUCode and OUName map to the lower-case fields oucode and ouname. As with every property
        /// here, the getter returns the stored reference unchanged.
        /// </summary>
        public string OUCode
        {
            get { return oucode; }
            set { oucode = value; }
        }

        public string OUName
        {
            get { return ouname; }
            set { ouname = value; }
        }

        public string DeviceName
        {
            get { return devicename; }
            set { devicename = value; }
        }

        public decimal Time
        {
            get { return time; }
            set { time = value; }
        }

        public string DailyAttendanceTextDayType
        {
            get { return dailyattendancetextdaytype; }
            set { dailyattendancetextdaytype = value; }
        }

        public string CallTime
        {
            get { return calltime; }
            set { calltime = value; }
        }

        /// <summary>
        /// Exposed as LateInTime over the decimal field latein. This is distinct from the
        /// int-valued DailyAttendanceLateIn further down.
        /// </summary>
        public decimal LateInTime
        {
            get { return latein; }
            set { latein = value; }
        }

        public int NoofTimes
        {
            get { return nooftimes; }
            set { nooftimes = value; }
        }

        public string Day
        {
            get { return day; }
            set { day = value; }
        }

        public int TotalMinutes
        {
            get { return totalminutes; }
            set { totalminutes = value; }
        }

        public decimal TakenLeave
        {
            get { return takenleave; }
            set { takenleave = value; }
        }

        public decimal Opening
        {
            get { return opening; }
            set { opening = value; }
        }

        public decimal AllotedLeave
        {
            get { return allotedleave; }
            set { allotedleave = value; }
        }

        /// <summary>
        /// Returns the stored balance only. It is not recalculated from Opening, AllotedLeave or
        /// TakenLeave.
        /// </summary>
        public decimal BalanceLeave
        {
            get { return balanceleave; }
            set { balanceleave = value; }
        }

        public string GeoCode
        {
            get { return geocode; }
            set { geocode = value; }
        }

        public string Remarks
        {
            get { return remarks; }
            set { remarks = value; }
        }

        public string Batch
        {
            get { return batch; }
            set { batch = value; }
        }

        public int DailyAttendanceId
        {
            get { return dailyattendanceid; }
            set { dailyattendanceid = value; }
        }

        public DateTime DailyAttendanceAttendanceDate
        {
            get { return dailyattendanceattendancedate; }
            set { dailyattendanceattendancedate = value; }
        }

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

        public int EmployeeTypeId
        {
            get { return employeetypeid; }
            set { employeetypeid = value; }
        }

        public string EmployeeTypeCode
        {
            get { return employeetypecode; }
            set { employeetypecode = value; }
        }

        public string EmployeeTypeName
        {
            get { return employeetypename; }
            set { employeetypename = value; }
        }

        public int SalaryGradeId
        {
            get { return salarygradeid; }
            set { salarygradeid = value; }
        }

        public string SalaryGradeCode
        {
            get { return salarygradecode; }
            set { salarygradecode = value; }
        }

        public string SalaryGradeName
        {
            get { return salarygradename; }
            set { salarygradename = value; }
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

        /// <summary>
        /// Reads the name field, not employeename, so Name and EmployeeName can differ or one can
        /// be null.
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string SexName
        {
            get { return sexname; }
            set { sexname = value; }
        }

        public int EmployeeSex
        {
            get { return employeesex; }
            set { employeesex = value; }
        }

        public int SortOrder
        {
            get { return sortorder; }
            set { sortorder = value; }
        }

        public int ShiftId
        {
            get { return shiftid; }
            set { shiftid = value; }
        }

        public string ShiftCode
        {
            get { return shiftcode; }
            set { shiftcode = value; }
        }

        public string ShiftDescription
        {
            get { return shiftdescription; }
            set { shiftdescription = value; }
        }

        public int PreviousDayType
        {
            get { return previousdaytype; }
            set { previousdaytype = value; }
        }

        public int DailyAttendanceDayType
        {
            get { return dailyattendancedaytype; }
            set { dailyattendancedaytype = value; }
        }

        public int LeaveId
        {
            get { return leaveid; }
            set { leaveid = value; }
        }

        public string LeaveCode
        {
            get { return leavecode; }
            set { leavecode = value; }
        }

        public string LeaveName
        {
            get { return leavename; }
            set { leavename = value; }
        }

        public int DailyAttendanceInTime
        {
            get { return dailyattendanceintime; }
            set { dailyattendanceintime = value; }
        }

        public int DailyAttendanceOutTime
        {
            get { return dailyattendanceouttime; }
            set { dailyattendanceouttime = value; }
        }

        public int DailyAttendanceInTimeForDuration
        {
            get { return dailyattendanceintimeforduration; }
            set { dailyattendanceintimeforduration = value; }
        }

        public int DailyAttendanceOutTimeForDuration
        {
            get { return dailyattendanceouttimeforduration; }
            set { dailyattendanceouttimeforduration = value; }
        }

        /// <summary>
        /// Reads dailyattendanceworkedhours, which is separate from TotalWorkedHrs and from the
        /// string DailyAttendanceCalWorkedHours.
        /// </summary>
        public int DailyAttendanceWorkedHours
        {
            get { return dailyattendanceworkedhours; }
            set { dailyattendanceworkedhours = value; }
        }

        public int TotalWorkedHrs
        {
            get { return totalworkedhrs; }
            set { totalworkedhrs = value; }
        }

        public int DailyAttendanceEarlyIn
        {
            get { return dailyattendanceearlyin; }
            set { dailyattendanceearlyin = value; }
        }

        public int DailyAttendanceEarlyOut
        {
            get { return dailyattendanceearlyout; }
            set { dailyattendanceearlyout = value; }
        }

        /// <summary>
        /// Reads the int dailyattendancelatein. LateInTime, the decimal member, holds a separate
        /// value.
        /// </summary>
        public int DailyAttendanceLateIn
        {
            get { return dailyattendancelatein; }
            set { dailyattendancelatein = value; }
        }

        public int DailyAttendanceLateOut
        {
            get { return dailyattendancelateout; }
            set { dailyattendancelateout = value; }
        }

        public int DailyAttendanceShortHours
        {
            get { return dailyattendanceshorthours; }
            set { dailyattendanceshorthours = value; }
        }

        public int DailyAttendanceExtraHours
        {
            get { return dailyattendanceextrahours; }
            set { dailyattendanceextrahours = value; }
        }

        /// <summary>
        /// Reads dailyattendanceothours. OTHours is a separate int, and
        /// DailyAttendanceOtFactorHours is a separate decimal.
        /// </summary>
        public int DailyAttendanceOtHours
        {
            get { return dailyattendanceothours; }
            set { dailyattendanceothours = value; }
        }

        public decimal DailyAttendanceOtFactorHours
        {
            get { return dailyattendanceotfactorhours; }
            set { dailyattendanceotfactorhours = value; }
        }

        public string DailyAttendanceRemarks
        {
            get { return dailyattendanceremarks; }
            set { dailyattendanceremarks = value; }
        }

        public int DailyAttendanceShiftMins
        {
            get { return dailyattendanceshiftmins; }
            set { dailyattendanceshiftmins = value; }
        }

        public int DailyAttendanceBusHours
        {
            get { return dailyattendancebushours; }
            set { dailyattendancebushours = value; }
        }

        public int DailyAttendancePerHours
        {
            get { return dailyattendanceperhours; }
            set { dailyattendanceperhours = value; }
        }

        public int DepartmentId
        {
            get { return departmentid; }
            set { departmentid = value; }
        }

        public string DepartmentCode
        {
            get { return departmentcode; }
            set { departmentcode = value; }
        }

        public string DepartmentName
        {
            get { return departmentname; }
            set { departmentname = value; }
        }

        public int DesignationId
        {
            get { return designationid; }
            set { designationid = value; }
        }

        public string DesignationCode
        {
            get { return designationcode; }
            set { designationcode = value; }
        }

        public string DesignationName
        {
            get { return designationname; }
            set { designationname = value; }
        }

        /// <summary>
        /// The only field given an initializer. It reads -1, not 0, until assigned, so code that
        /// tests for 0 to detect a missing village will not match an untouched instance.
        /// </summary>
        private int villageid = -1;
        public int VillageId
        {
            get { return villageid; }
            set { villageid = value; }
        }

        public string VillageCode
        {
            get { return villagecode; }
            set { villagecode = value; }
        }

        public string VillageName
        {
            get { return villagename; }
            set { villagename = value; }
        }

        public string DailyAttendanceLocation
        {
            get { return dailyattendancelocation; }
            set { dailyattendancelocation = value; }
        }

        /// <summary>
        /// The int shift bounds. ShiftCalStartTime and ShiftCalEndTime are their string companions
        /// and are not kept in step with them.
        /// </summary>
        public int ShiftStartTime
        {
            get { return shiftstarttime; }
            set { shiftstarttime = value; }
        }

        public int ShiftEndTime
        {
            get { return shiftendtime; }
            set { shiftendtime = value; }
        }

        /// <summary>
        /// A string day type. It is separate from the int DailyAttendanceDayType and
        /// PreviousDayType and from the string TextDayType and DailyAttendanceTextDayType.
        /// </summary>
        public string DayType
        {
            get { return daytype; }
            set { daytype = value; }
        }

        /// <summary>
        /// The string members from here down return their own fields and do no formatting. An
        /// unassigned one returns null rather than an empty string.
        /// </summary>
        public string DailyAttendanceCalInTime
        {
            get { return dailyattendancecalintime; }
            set { dailyattendancecalintime = value; }
        }

        public string DailyAttendanceCalOutTime
        {
            get { return dailyattendancecalouttime; }
            set { dailyattendancecalouttime = value; }
        }

        public string DailyAttendanceCalEarlyIn
        {
            get { return dailyattendancecalearlyin; }
            set { dailyattendancecalearlyin = value; }
        }

        public string DailyAttendanceCalEarlyOut
        {
            get { return dailyattendancecalearlyout; }
            set { dailyattendancecalearlyout = value; }
        }

        public string DailyAttendanceCalOtHours
        {
            get { return dailyattendancecalothours; }
            set { dailyattendancecalothours = value; }
        }

        public string DailyAttendanceCalWorkedHours
        {
            get { return dailyattendancecalworkedhours; }
            set { dailyattendancecalworkedhours = value; }
        }

        public string DailyAttendanceCalLateIn
        {
            get { return dailyattendancecallatein; }
            set { dailyattendancecallatein = value; }
        }

        public string DailyAttendanceCalLateOut
        {
            get { return dailyattendancecallateout; }
            set { dailyattendancecallateout = value; }
        }

        public string DailyAttendanceCalBusHours
        {
            get { return dailyattendancecalbushours; }
            set { dailyattendancecalbushours = value; }
        }

        public string DailyAttendanceCalPerHours
        {
            get { return dailyattendancecalperhours; }
            set { dailyattendancecalperhours = value; }
        }

        public string DailyAttendanceCalShiftMins
        {
            get { return dailyattendancecalshiftmins; }
            set { dailyattendancecalshiftmins = value; }
        }

        public string DailyAttendanceCalShortHours
        {
            get { return dailyattendancecalshorthours; }
            set { dailyattendancecalshorthours = value; }
        }

        public string DailyAttendanceCalExtraHours
        {
            get { return dailyattendancecalextrahours; }
            set { dailyattendancecalextrahours = value; }
        }

        public string ShiftCalStartTime
        {
            get { return shiftcalstarttime; }
            set { shiftcalstarttime = value; }
        }

        public string ShiftCalEndTime
        {
            get { return shiftcalendtime; }
            set { shiftcalendtime = value; }
        }

        public string DailyAttendanceCallDuration
        {
            get { return dailyattendancecallduration; }
            set { dailyattendancecallduration = value; }
        }

        /// <summary>
        /// A string that the class does not derive from TotalWorkedHrs. Whoever fills the row must
        /// set both if both are to be shown.
        /// </summary>
        public string DailyAttendanceCalTotalWorkedHrs
        {
            get { return dailyattendancecaltotalworkedhrs; }
            set { dailyattendancecaltotalworkedhrs = value; }
        }

        /// <summary>
        /// Exposed as short, so callers holding an int must cast before assigning. Readers get a
        /// short that widens to int without loss.
        /// </summary>
        public short BreakTime
        {
            get { return breaktime; }
            set { breaktime = value; }
        }

        public string PreviousShiftCode
        {
            get { return previousshiftcode; }
            set { previousshiftcode = value; }
        }

        public string PreviousShiftDescription
        {
            get { return previousshiftdescription; }
            set { previousshiftdescription = value; }
        }

        public int DepartmentHeadId
        {
            get { return departmentheadid; }
            set { departmentheadid = value; }
        }

        public string HeadDepartmentCode
        {
            get { return headdepartmentcode; }
            set { headdepartmentcode = value; }
        }

        public string HeadDepartmentName
        {
            get { return headdepartmentname; }
            set { headdepartmentname = value; }
        }

        public string HeadMailId
        {
            get { return headmailid; }
            set { headmailid = value; }
        }

        public string CostCenterCode
        {
            get { return costcentercode; }
            set { costcentercode = value; }
        }

        public string CostCenterName
        {
            get { return costcentername; }
            set { costcentername = value; }
        }

        public string ReportEmployeeCode
        {
            get { return reportemployeecode; }
            set { reportemployeecode = value; }
        }

        public string ReportEmployeeName
        {
            get { return reportemployeename; }
            set { reportemployeename = value; }
        }

        public string EmployeeMobile
        {
            get { return employeemobile; }
            set { employeemobile = value; }
        }

        /// <summary>
        /// One of several day-type members. TextDayType and DailyAttendanceTextDayType read
        /// different fields and can hold different text.
        /// </summary>
        public string TextDayType
        {
            get { return textdaytype; }
            set { textdaytype = value; }
        }

        public int ShiftHrs
        {
            get { return shifthrs; }
            set { shifthrs = value; }
        }

        public decimal AttendanceDays
        {
            get { return attendancedays; }
            set { attendancedays = value; }
        }

        public decimal UnplannedAbsent
        {
            get { return unplannedabsent; }
            set { unplannedabsent = value; }
        }

        public decimal AnnualLeave
        {
            get { return annualleave; }
            set { annualleave = value; }
        }

        public int AttendanceTime
        {
            get { return attendancetime; }
            set { attendancetime = value; }
        }

        public int AbsentAttendanceTime
        {
            get { return absentattendancetime; }
            set { absentattendancetime = value; }
        }

        public int AnnualLeaveTime
        {
            get { return annualleavetime; }
            set { annualleavetime = value; }
        }

        public int TotalHrs
        {
            get { return totalhrs; }
            set { totalhrs = value; }
        }

        /// <summary>
        /// Reads the othours field, not dailyattendanceothours. Setting DailyAttendanceOtHours does
        /// not change what OTHours returns.
        /// </summary>
        public int OTHours
        {
            get { return othours; }
            set { othours = value; }
        }

        public int TotalAttendanceHours
        {
            get { return totalattendancehours; }
            set { totalattendancehours = value; }
        }

        /// <summary>
        /// Returns DateTime.MinValue when unassigned. StringDOJ is held separately and is not
        /// produced from this value.
        /// </summary>
        public DateTime DOJ
        {
            get { return doj; }
            set { doj = value; }
        }

        /// <summary>
        /// A free-form string, independent of DOJ. Its text follows whatever format the filler
        /// used.
        /// </summary>
        public string StringDOJ
        {
            get { return stringdoj; }
            set { stringdoj = value; }
        }

        public string StringDOB
        {
            get { return stringdob; }
            set { stringdob = value; }
        }

        public string FatherName
        {
            get { return fathername; }
            set { fathername = value; }
        }

        /// <summary>
        /// These grace-based ints and GraceMinName are separate values. The class does not compute
        /// one from the others or from ShiftStartTime.
        /// </summary>
        public int ShiftGraceBasedLateInTime
        {
            get { return shiftgracebasedlateintime; }
            set { shiftgracebasedlateintime = value; }
        }

        public int ShiftGraceBasedShortMin
        {
            get { return shiftgracebasedshortmin; }
            set { shiftgracebasedshortmin = value; }
        }

        public string GraceMinName
        {
            get { return graceminname; }
            set { graceminname = value; }
        }

        public string SegmentCode
        {
            get { return segmentcode; }
            set { segmentcode = value; }
        }

        public string SegmentName
        {
            get { return segmentname; }
            set { segmentname = value; }
        }

        /// <summary>
        /// The address id is an int defaulting to 0. It does not link to the address line strings,
        /// which are set one by one.
        /// </summary>
        public int EmpAddressId
        {
            get { return empaddressid; }
            set { empaddressid = value; }
        }

        public string EmpAddressLine1
        {
            get { return empaddressline1; }
            set { empaddressline1 = value; }
        }

        public string EmpAddressLine2
        {
            get { return empaddressline2; }
            set { empaddressline2 = value; }
        }

        public string EmpAddressLine3
        {
            get { return empaddressline3; }
            set { empaddressline3 = value; }
        }

        public string EmpAddressLine4
        {
            get { return empaddressline4; }
            set { empaddressline4 = value; }
        }

        public int EmpCityId
        {
            get { return empcityid; }
            set { empcityid = value; }
        }

        public string EmpCityName
        {
            get { return empcityname; }
            set { empcityname = value; }
        }

        public string EmpZipCode
        {
            get { return empzipcode; }
            set { empzipcode = value; }
        }

        public int UnitId
        {
            get { return unitid; }
            set { unitid = value; }
        }

        public string UnitCode
        {
            get { return unitcode; }
            set { unitcode = value; }
        }

        public string UnitName
        {
            get { return unitname; }
            set { unitname = value; }
        }

        /// <summary>
        /// TemporaryCardNo and PostingNumber are strings, so any leading zeros or letters are kept
        /// exactly as assigned.
        /// </summary>
        public string TemporaryCardNo
        {
            get { return temporarycardno; }
            set { temporarycardno = value; }
        }

        public string PostingNumber
        {
            get { return postingnumber; }
            set { postingnumber = value; }
        }

        public string PostingPartyBranchCode
        {
            get { return postingpartybranchcode; }
            set { postingpartybranchcode = value; }
        }

        public string PostingPartyBranchName
        {
            get { return postingpartybranchname; }
            set { postingpartybranchname = value; }
        }

        public int MMDetailId
        {
            get { return mmdetailid; }
            set { mmdetailid = value; }
        }

        public string PayConfigCode
        {
            get { return payconfigcode; }
            set { payconfigcode = value; }
        }

        public string PayConfigName
        {
            get { return payconfigname; }
            set { payconfigname = value; }
        }

        /// <summary>
        /// The last plain string member. It is independent of LeaveId, LeaveCode and LeaveName, so
        /// each must be set on its own.
        /// </summary>
        public string LeaveType
        {
            get { return leavetype; }
            set { leavetype = value; }
        }
    }
}
