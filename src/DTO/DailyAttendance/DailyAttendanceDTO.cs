/*
 * Defines two classes that only hold values. DailyAttendanceDTO keeps ids, codes, names, time
 * values, flags and audit values, and DailyAttendanceFilterDTO keeps id, date, flag and sort
 * values. Neither class has logic: each property reads or overwrites one backing field. Any link
 * between fields, such as a numeric time and its text twin, must be kept by the code that fills
 * them. Many int fields start at -1, several strings start at "" or "00:00", and the rest take the
 * language defaults, so a new object is not all zeros. No order of calls is required.
 */
using System;
using System.Data.Common;
using Evrenia.DevadminDAL.DTO.Base;
using System.Collections.Generic;


namespace Evrenia.PayrollDAL.DTO.DailyAttendance
{
    /// <summary>
    ///  Business entity object for DailyAttendance maper to table DailyAttendance
    /// </summary>
    public class DailyAttendanceDTO
    {
        /// <summary>
        /// No initializer, so a new object reports 0 here, unlike most id fields below that start
        /// at -1. For example, new DailyAttendanceDTO() gives DailyAttendanceId 0 but ShiftId -1,
        /// so a check against -1 does not match a fresh object's id.
        /// </summary>
        private int dailyattendanceid;
        /// <summary>
        /// A DateTime field with no initializer holds default(DateTime), which is
        /// DateTime.MinValue, until set. The string field below is not derived from it, so setting
        /// one leaves the other unchanged.
        /// </summary>
        private DateTime dailyattendanceattendancedate;
        /// <summary>
        /// Starts as an empty string, not null, so its Length can be read on a fresh object without
        /// a null check. Nothing in the class fills it from the attendance date.
        /// </summary>
        private string dailyattendanceattendancedatestringformat = "";
        /// <summary>
        /// Starts at -1, so a new object can be told apart from one given id 0. The same -1 start
        /// is used for shift, leave, department, reason, ou and the other fields marked "= -1"
        /// below.
        /// </summary>
        private int worktypeid = -1;
        private int employeeid;
        /// <summary>
        /// Code and name strings without an initializer start as null, so readers of EmployeeCode,
        /// LocationName and similar values must allow for null on an object the caller has not
        /// filled.
        /// </summary>
        private string employeecode;
        private string employeename;
        private string locationname;
        private int shiftid = -1;
        private string worktypecode;
        private string worktypename;
        private string shiftcode;
        private string shiftdescription;
        /// <summary>
        /// A byte, so the day type holds 0 to 255 only. A wider value must be cast by the caller,
        /// and an unchecked cast keeps the low byte, so 300 becomes 44.
        /// </summary>
        private byte dailyattendancedaytype;
        private int leaveid = -1;
        private string leavecode;
        private string leavename;
        /// <summary>
        /// The numeric in-time is a short (range -32768 to 32767), stored apart from the text value
        /// DailyAttendanceCalInTime. Setting one never updates the other, so a caller that changes
        /// a time must set both if both are read later.
        /// </summary>
        private short dailyattendanceintime;
        /// <summary>
        /// The Cal text fields start as the string "00:00" rather than null or empty, so a fresh
        /// object reads as zero time. Their setters store any string as given, with no check of the
        /// hh:mm shape.
        /// </summary>
        private string dailyattendancecalintime = "00:00";
        private string dailyattendancecalouttime = "00:00";
        private string dailyattendancecalearlyin = "00:00";
        private string dailyattendancecalearlyout = "00:00";
        private string dailyattendancecalothours = "00:00";
        private string dailyattendancecalworkedhours = "00:00";
        private string dailyattendancecallatein = "00:00";
        private string dailyattendancecallateout = "00:00";
        private string dailyattendancecalbushours = "00:00";
        private string dailyattendancecalperhours = "00:00";
        private string dailyattendancecalshiftmins = "00:00";
        private string dailyattendancecalshorthours = "00:00";
        private string dailyattendancecalextrahours = "00:00";
        /// <summary>
        /// The out time and the counts below are shorts. A value over 32767 cannot be stored, and
        /// an unchecked cast from int wraps, so 40000 becomes -25536.
        /// </summary>
        private short dailyattendanceouttime;
        private short dailyattendanceworkedhours;
        private short dailyattendanceearlyin;
        private short dailyattendanceearlyout;
        private short dailyattendanceshorthours;
        private short dailyattendanceextrahours;
        private short dailyattendanceothours;
        /// <summary>
        /// The only double among the time fields, so it can hold fractions such as 1.5, while the
        /// short fields beside it hold whole numbers.
        /// </summary>
        private double dailyattendanceotfactorhours;
        private string dailyattendanceremarks;
        private short dailyattendanceshiftmins;
        private short dailyattendancebushours;
        private short dailyattendanceperhours;
        private int departmentid = -1;
        private string departmentcode;
        private string departmentname;
        private string dailyattendancelocation;
        private int mmdetailid = -1;
        private short dailyattendancelatein;
        private short dailyattendancelateout;
        private int worksubtypeid = -1;
        private string worksubtypecode;
        private string worksubtypename;
        /// <summary>
        /// The three IsManual values are bytes, not bools, so each can hold any number from 0 to
        /// 255. Nothing here limits them to 0 and 1.
        /// </summary>
        private byte dailyattendanceismanualintime;
        private byte dailyattendanceismanualouttime;
        private byte dailyattendanceismanualdaytype;
        private int reasonid = -1;
        private string reasoncode;
        private string reasonname;
        /// <summary>
        /// Status, version and the created/modified values below are plain storage. Nothing in the
        /// class bumps the version or stamps the modified date and user, so they keep whatever the
        /// caller last set.
        /// </summary>
        private byte dailyattendancestatus;
        private short dailyattendanceversion;
        private int dailyattendancecreatedbyid;
        private DateTime dailyattendancecreatedon;
        private int dailyattendancemodifiedbyid;
        private DateTime dailyattendancemodifiedon;
        /// <summary>
        /// Kept apart from DailyAttendanceDayType; the class never copies the current day type into
        /// this field.
        /// </summary>
        private byte dailyattendancepreviousdaytype;
        private short dailyattendancepihours;
        private int ouid = -1;
        /// <summary>
        /// Set to false explicitly, which is also the bool default, so a new object reports
        /// BulkImport false.
        /// </summary>
        private bool bulkimport = false;
        /// <summary>
        /// The from and to dates are independent DateTime values that start at default(DateTime).
        /// No check keeps the from date at or before the to date.
        /// </summary>
        private DateTime dailyattendancefromdate;
        private DateTime dailyattendancetodate;
        /// <summary>
        /// Work done and supervisor start as empty strings, not null, unlike the remarks field
        /// above, which starts as null.
        /// </summary>
        private string dailyattendanceworkdone = "";
        private string dailyattendancesupervisor = "";
        private int postingpositionid = -1;
        private int timesheetid = -1;
        private string timesheetnumber = "";
        private int previousshiftid = -1;
        /// <summary>
        /// The first-half and second-half leave ids start at -1 like LeaveId, and their codes and
        /// names start as null. The three leave ids are stored apart, and nothing keeps them
        /// consistent with each other.
        /// </summary>
        private int firsthalfleaveid = -1;
        private string firsthalfleavecode;
        private string firsthalfleavename;
        private int secondhalfleaveid = -1;
        private string secondhalfleavecode;
        private string secondhalfleavename;
        /// <summary>
        /// An int that starts at 1, not 0, so an object built without setting it reports 1. Code
        /// that wants another value has to assign it.
        /// </summary>
        private int isrequestfromdailyreportscreen = 1;
        /// <summary>
        /// The text day type starts as an empty string and is not derived from the byte
        /// DailyAttendanceDayType.
        /// </summary>
        private string textdaytype = "";
        private int wageruleversionid = -1;
        /// <summary>
        /// Explicitly 0, the same as the short default. It is kept apart from
        /// DailyAttendanceWorkedHours and is not summed from any other field here.
        /// </summary>
        private short dailyattendancetotalworkedhours = 0;
        /// <summary>
        /// The error log id starts at -1 and its code and name start as empty strings, so an unset
        /// error log reads as -1 with blank text rather than null.
        /// </summary>
        private int errorlogid = -1;
        private string errorlogcode = "";
        private string errorlogname = "";
        /// <summary>
        /// Null until assigned, so DailyAttendanceErrorLogDTOs returns null on a fresh object, and
        /// callers must check before adding to it or iterating it.
        /// </summary>
        private List<DailyAttendanceErrorLogDTO> dailyattendanceerrorlogdtos;
        /// <summary>
        /// The color, designation and planned-shift values have no initializer and start at 0,
        /// unlike ShiftId at -1. So new DailyAttendanceDTO() reports PlannedShiftId 0 and ShiftId
        /// -1, and the two cannot be tested for "unset" in the same way.
        /// </summary>
        private int colorid;
        private int designationid;
        private string designationcode;
        private string designationname;
        private string adjustmentnumber;
        /// <summary>
        /// Break time is an int, not a short like the other time values, so it is not bound to
        /// 32767.
        /// </summary>
        private int breaktime;
        private int plannedshiftid;
        private string plannedshiftcode;
        private string plannedshiftdescription;
        #region Public Properties

        /// <summary>
        /// Get/Set the DailyAttendanceId 
        /// </summary>
        public int DailyAttendanceId
        {
            // Each property in this region returns its value as stored. Its setter overwrites that
            // value with no validation, no range check and no effect on any other field.
            get { return this.dailyattendanceid; }
            set { this.dailyattendanceid = value; }
        }

        /// <summary>
        /// Get/Set the DailyAttendanceAttendanceDate 
        /// </summary>
        public DateTime DailyAttendanceAttendanceDate
        {
            get { return this.dailyattendanceattendancedate; }
            set { this.dailyattendanceattendancedate = value; }
        }

        /// <summary>
        /// Get/Set the DailyAttendanceAttendanceDateStringFormat
        /// </summary>
        public string DailyAttendanceAttendanceDateStringFormat
        {
            // Returns the text exactly as last set. It starts as an empty string and this class
            // never produces it from DailyAttendanceAttendanceDate.
            get { return this.dailyattendanceattendancedatestringformat; }
            set { this.dailyattendanceattendancedatestringformat = value; }
        }

        /// <summary>
        /// Get/Set the WorkTypeId 
        /// </summary>
        public int WorkTypeId
        {
            get { return this.worktypeid; }
            set { this.worktypeid = value; }
        }

        /// <summary>
        /// Get/Set the EmployeeId 
        /// </summary>
        public int EmployeeId
        {
            get { return this.employeeid; }
            set { this.employeeid = value; }
        }

        /// <summary>
        /// Get/Set the EmployeeCode 
        /// </summary>
        public string EmployeeCode
        {
            get { return this.employeecode; }
            set { this.employeecode = value; }
        }

        /// <summary>
        /// Get/Set the EmployeeName 
        /// </summary>
        public string EmployeeName
        {
            get { return this.employeename; }
            set { this.employeename = value; }
        }

        /// <summary>
        /// Get/Set the LocationName 
        /// </summary>
        public string LocationName
        {
            get { return this.locationname; }
            set { this.locationname = value; }
        }

        /// <summary>
        /// Get/Set the ShiftId 
        /// </summary>
        public int ShiftId
        {
            // Returns -1 on an object whose shift was never set, because the field starts at -1.
            get { return this.shiftid; }
            set { this.shiftid = value; }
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
        /// <summary>
        /// Get/Set the ShiftCode 
        /// </summary>
        public string ShiftCode
        {
            get { return this.shiftcode; }
            set { this.shiftcode = value; }
        }

        /// <summary>
        /// Get/Set the ShiftDescription 
        /// </summary>
        public string ShiftDescription
        {
            get { return this.shiftdescription; }
            set { this.shiftdescription = value; }
        }

        /// <summary>
        /// Get/Set the DailyAttendanceDayType 
        /// </summary>
        public byte DailyAttendanceDayType
        {
            // Any byte value is returned as stored; no mapping to TextDayType happens here.
            get { return this.dailyattendancedaytype; }
            set { this.dailyattendancedaytype = value; }
        }

        /// <summary>
        /// Get/Set the LeaveId 
        /// </summary>
        public int LeaveId
        {
            get { return this.leaveid; }
            set { this.leaveid = value; }
        }

        /// <summary>
        /// Get/Set the LeaveCode 
        /// </summary>
        public string LeaveCode
        {
            get { return this.leavecode; }
            set { this.leavecode = value; }
        }

        /// <summary>
        /// Get/Set the LeaveName 
        /// </summary>
        public string LeaveName
        {
            get { return this.leavename; }
            set { this.leavename = value; }
        }

        /// <summary>
        /// Get/Set the DailyAttendanceInTime 
        /// </summary>
        public short DailyAttendanceInTime
        {
            // Reads and writes the numeric in-time only; DailyAttendanceCalInTime is not touched.
            get { return this.dailyattendanceintime; }
            set { this.dailyattendanceintime = value; }
        }

        /// <summary>
        /// Get/Set the DailyAttendanceCalInTime 
        /// </summary>
        public string DailyAttendanceCalInTime
        {
            // Returns "00:00" until set. Assigning null stores null, so the "00:00" default is
            // then lost.
            get { return this.dailyattendancecalintime; }
            set { this.dailyattendancecalintime = value; }
        }

        /// <summary>
        /// Get/Set the DailyAttendanceCalOutTime 
        /// </summary>
        public string DailyAttendanceCalOutTime
        {
            get { return this.dailyattendancecalouttime; }
            set { this.dailyattendancecalouttime = value; }
        }

        /// <summary>
        /// Get/Set the DailyAttendanceCalEarlyIn 
        /// </summary>
        public string DailyAttendanceCalEarlyIn
        {
            get { return this.dailyattendancecalearlyin; }
            set { this.dailyattendancecalearlyin = value; }
        }

        /// <summary>
        /// Get/Set the DailyAttendanceCalEarlyOut 
        /// </summary>
        public string DailyAttendanceCalEarlyOut
        {
            get { return this.dailyattendancecalearlyout; }
            set { this.dailyattendancecalearlyout = value; }
        }

        /// <summary>
        /// Get/Set the DailyAttendanceCalOtHours 
        /// </summary>
        public string DailyAttendanceCalOtHours
        {
            get { return this.dailyattendancecalothours; }
            set { this.dailyattendancecalothours = value; }
        }

        /// <summary>
        /// Get/Set the DailyAttendanceCalWorkedHours 
        /// </summary>
        public string DailyAttendanceCalWorkedHours
        {
            get { return this.dailyattendancecalworkedhours; }
            set { this.dailyattendancecalworkedhours = value; }
        }

        /// <summary>
        /// Get/Set the DailyAttendanceCalLateIn 
        /// </summary>
        public string DailyAttendanceCalLateIn
        {
            get { return this.dailyattendancecallatein; }
            set { this.dailyattendancecallatein = value; }
        }

        /// <summary>
        /// Get/Set the DailyAttendanceCalLateOut 
        /// </summary>
        public string DailyAttendanceCalLateOut
        {
            get { return this.dailyattendancecallateout; }
            set { this.dailyattendancecallateout = value; }
        }

        /// <summary>
        /// Get/Set the DailyAttendanceCalBusHours 
        /// </summary>
        public string DailyAttendanceCalBusHours
        {
            get { return this.dailyattendancecalbushours; }
            set { this.dailyattendancecalbushours = value; }
        }

        /// <summary>
        /// Get/Set the DailyAttendanceCalPerHours 
        /// </summary>
        public string DailyAttendanceCalPerHours
        {
            get { return this.dailyattendancecalperhours; }
            set { this.dailyattendancecalperhours = value; }
        }

        /// <summary>
        /// Get/Set the DailyAttendanceCalShiftMins 
        /// </summary>
        public string DailyAttendanceCalShiftMins
        {
            get { return this.dailyattendancecalshiftmins; }
            set { this.dailyattendancecalshiftmins = value; }
        }

        /// <summary>
        /// Get/Set the DailyAttendanceCalShortHours 
        /// </summary>
        public string DailyAttendanceCalShortHours
        {
            get { return this.dailyattendancecalshorthours; }
            set { this.dailyattendancecalshorthours = value; }
        }

        /// <summary>
        /// Get/Set the DailyAttendanceCalExtraHours 
        /// </summary>
        public string DailyAttendanceCalExtraHours
        {
            get { return this.dailyattendancecalextrahours; }
            set { this.dailyattendancecalextrahours = value; }
        }

        /// <summary>
        /// Get/Set the DailyAttendanceOutTime 
        /// </summary>
        public short DailyAttendanceOutTime
        {
            get { return this.dailyattendanceouttime; }
            set { this.dailyattendanceouttime = value; }
        }

        /// <summary>
        /// Get/Set the DailyAttendanceWorkedHours 
        /// </summary>
        public short DailyAttendanceWorkedHours
        {
            // Worked hours are held as a short. DailyAttendanceCalWorkedHours and
            // DailyAttendanceTotalWorkedHours are separate values that this setter does not
            // change.
            get { return this.dailyattendanceworkedhours; }
            set { this.dailyattendanceworkedhours = value; }
        }

        /// <summary>
        /// Get/Set the DailyAttendanceEarlyIn 
        /// </summary>
        public short DailyAttendanceEarlyIn
        {
            get { return this.dailyattendanceearlyin; }
            set { this.dailyattendanceearlyin = value; }
        }

        /// <summary>
        /// Get/Set the DailyAttendanceEarlyOut 
        /// </summary>
        public short DailyAttendanceEarlyOut
        {
            get { return this.dailyattendanceearlyout; }
            set { this.dailyattendanceearlyout = value; }
        }

        /// <summary>
        /// Get/Set the DailyAttendanceLateIn 
        /// </summary>
        public short DailyAttendanceLateIn
        {
            get { return this.dailyattendancelatein; }
            set { this.dailyattendancelatein = value; }
        }

        /// <summary>
        /// Get/Set the DailyAttendanceLateOut 
        /// </summary>
        public short DailyAttendanceLateOut
        {
            get { return this.dailyattendancelateout; }
            set { this.dailyattendancelateout = value; }
        }

        /// <summary>
        /// Get/Set the DailyAttendanceShortHours 
        /// </summary>
        public short DailyAttendanceShortHours
        {
            get { return this.dailyattendanceshorthours; }
            set { this.dailyattendanceshorthours = value; }
        }

        /// <summary>
        /// Get/Set the DailyAttendanceExtraHours 
        /// </summary>
        public short DailyAttendanceExtraHours
        {
            get { return this.dailyattendanceextrahours; }
            set { this.dailyattendanceextrahours = value; }
        }

        /// <summary>
        /// Get/Set the DailyAttendanceOtHours 
        /// </summary>
        public short DailyAttendanceOtHours
        {
            get { return this.dailyattendanceothours; }
            set { this.dailyattendanceothours = value; }
        }

        /// <summary>
        /// Get/Set the DailyAttendanceOtFactorHours 
        /// </summary>
        public double DailyAttendanceOtFactorHours
        {
            // Stores any double as given, including negative values or NaN.
            get { return this.dailyattendanceotfactorhours; }
            set { this.dailyattendanceotfactorhours = value; }
        }

        /// <summary>
        /// Get/Set the DailyAttendanceRemarks 
        /// </summary>
        public string DailyAttendanceRemarks
        {
            get { return this.dailyattendanceremarks; }
            set { this.dailyattendanceremarks = value; }
        }

        /// <summary>
        /// Get/Set the DailyAttendanceShiftMins 
        /// </summary>
        public short DailyAttendanceShiftMins
        {
            get { return this.dailyattendanceshiftmins; }
            set { this.dailyattendanceshiftmins = value; }
        }

        /// <summary>
        /// Get/Set the DailyAttendanceBusHours 
        /// </summary>
        public short DailyAttendanceBusHours
        {
            get { return this.dailyattendancebushours; }
            set { this.dailyattendancebushours = value; }
        }

        /// <summary>
        /// Get/Set the DailyAttendancePerHours 
        /// </summary>
        public short DailyAttendancePerHours
        {
            get { return this.dailyattendanceperhours; }
            set { this.dailyattendanceperhours = value; }
        }

        /// <summary>
        /// Get/Set the DepartmentId 
        /// </summary>
        public int DepartmentId
        {
            get { return this.departmentid; }
            set { this.departmentid = value; }
        }


        /// <summary>
        /// Get/Set the DepartmentCode 
        /// </summary>
        public string DepartmentCode
        {
            get { return this.departmentcode; }
            set { this.departmentcode = value; }
        }

        /// <summary>
        /// Get/Set the DepartmentName 
        /// </summary>
        public string DepartmentName
        {
            get { return this.departmentname; }
            set { this.departmentname = value; }
        }

        /// <summary>
        /// Get/Set the DailyAttendanceLocation 
        /// </summary>
        public string DailyAttendanceLocation
        {
            get { return this.dailyattendancelocation; }
            set { this.dailyattendancelocation = value; }
        }

        /// <summary>
        /// Get/Set the MMDetailId 
        /// </summary>
        public int MMDetailId
        {
            get { return this.mmdetailid; }
            set { this.mmdetailid = value; }
        }

        /// <summary>
        /// Get/Set the WorkSubTypeId 
        /// </summary>
        public int WorkSubTypeId
        {
            get { return this.worksubtypeid; }
            set { this.worksubtypeid = value; }
        }

        /// <summary>
        /// Get/Set the WorkSubTypeCode 
        /// </summary>
        public string WorkSubTypeCode
        {
            get { return this.worksubtypecode; }
            set { this.worksubtypecode = value; }
        }

        /// <summary>
        /// Get/Set the WorkSubTypeName 
        /// </summary>
        public string WorkSubTypeName
        {
            get { return this.worksubtypename; }
            set { this.worksubtypename = value; }
        }

        /// <summary>
        /// Get/Set the DailyAttendanceIsManualInTime 
        /// </summary>
        public byte DailyAttendanceIsManualInTime
        {
            // Stores the byte unchanged; the class does not set it when DailyAttendanceInTime
            // changes.
            get { return this.dailyattendanceismanualintime; }
            set { this.dailyattendanceismanualintime = value; }
        }

        /// <summary>
        /// Get/Set the DailyAttendanceIsManualOutTime 
        /// </summary>
        public byte DailyAttendanceIsManualOutTime
        {
            get { return this.dailyattendanceismanualouttime; }
            set { this.dailyattendanceismanualouttime = value; }
        }

        /// <summary>
        /// Get/Set the DailyAttendanceIsManualDayType 
        /// </summary>
        public byte DailyAttendanceIsManualDayType
        {
            get { return this.dailyattendanceismanualdaytype; }
            set { this.dailyattendanceismanualdaytype = value; }
        }

        /// <summary>
        /// Get/Set the ReasonId 
        /// </summary>
        public int ReasonId
        {
            get { return this.reasonid; }
            set { this.reasonid = value; }
        }

        /// <summary>
        /// Get/Set the ReasonCode 
        /// </summary>
        public string ReasonCode
        {
            get { return this.reasoncode; }
            set { this.reasoncode = value; }
        }

        /// <summary>
        /// Get/Set the ReasonName 
        /// </summary>
        public string ReasonName
        {
            get { return this.reasonname; }
            set { this.reasonname = value; }
        }

        /// <summary>
        /// Get/Set the DailyAttendancePreviousDayType 
        /// </summary>
        public byte DailyAttendancePreviousDayType
        {
            get { return this.dailyattendancepreviousdaytype; }
            set { this.dailyattendancepreviousdaytype = value; }
        }

        /// <summary>
        /// Get/Set the DailyAttendancePiHours 
        /// </summary>
        public short DailyAttendancePiHours
        {
            get { return this.dailyattendancepihours; }
            set { this.dailyattendancepihours = value; }
        }

        /// <summary>
        /// Get/Set the DailyAttendanceFromDate 
        /// </summary>
        public DateTime DailyAttendanceFromDate
        {
            get { return this.dailyattendancefromdate; }
            set { this.dailyattendancefromdate = value; }
        }

        /// <summary>
        /// Get/Set the DailyAttendanceToDate 
        /// </summary>
        public DateTime DailyAttendanceToDate
        {
            get { return this.dailyattendancetodate; }
            set { this.dailyattendancetodate = value; }
        }

        /// <summary>
        /// Get/Set the DailyAttendanceStatus 
        /// </summary>
        public byte DailyAttendanceStatus
        {
            get { return this.dailyattendancestatus; }
            set { this.dailyattendancestatus = value; }
        }

        /// <summary>
        /// Get/Set the DailyAttendanceVersion 
        /// </summary>
        public short DailyAttendanceVersion
        {
            // The setter stores the number it is given; nothing here increments the version.
            get { return this.dailyattendanceversion; }
            set { this.dailyattendanceversion = value; }
        }

        /// <summary>
        /// Get/Set the DailyAttendanceCreatedById 
        /// </summary>
        public int DailyAttendanceCreatedById
        {
            get { return this.dailyattendancecreatedbyid; }
            set { this.dailyattendancecreatedbyid = value; }
        }

        /// <summary>
        /// Get/Set the DailyAttendanceCreatedOn 
        /// </summary>
        public DateTime DailyAttendanceCreatedOn
        {
            get { return this.dailyattendancecreatedon; }
            set { this.dailyattendancecreatedon = value; }
        }

        /// <summary>
        /// Get/Set the DailyAttendanceModifiedById 
        /// </summary>
        public int DailyAttendanceModifiedById
        {
            get { return this.dailyattendancemodifiedbyid; }
            set { this.dailyattendancemodifiedbyid = value; }
        }

        /// <summary>
        /// Get/Set the DailyAttendanceModifiedOn 
        /// </summary>
        public DateTime DailyAttendanceModifiedOn
        {
            // Holds the value the caller sets; no clock is read here.
            get { return this.dailyattendancemodifiedon; }
            set { this.dailyattendancemodifiedon = value; }
        }

        /// <summary>
        /// Get/Set the OuId 
        /// </summary>
        public int OuId
        {
            get { return this.ouid; }
            set { this.ouid = value; }
        }

        /// <summary>
        /// Get/Set the BulkImport 
        /// </summary>
        public bool BulkImport
        {
            get { return this.bulkimport; }
            set { this.bulkimport = value; }
        }

        /// <summary>
        /// Get/Set the DailyAttendanceWorkDone 
        /// </summary>
        public string DailyAttendanceWorkDone
        {
            get { return this.dailyattendanceworkdone; }
            set { this.dailyattendanceworkdone = value; }
        }

        /// <summary>
        /// Get/Set the DailyAttendanceSupervisor 
        /// </summary>
        public string DailyAttendanceSupervisor
        {
            get { return this.dailyattendancesupervisor; }
            set { this.dailyattendancesupervisor = value; }
        }

        /// <summary>
        /// Get/Set the PostingPositionId 
        /// </summary>
        public int PostingPositionId
        {
            get { return this.postingpositionid; }
            set { this.postingpositionid = value; }
        }

        /// <summary>
        /// Get/Set the TimeSheetId 
        /// </summary>
        public virtual int TimeSheetId
        {
            // Virtual, like TIMESHEETNUMBER and PreviousShiftId below, so a derived class can
            // override it. Calls made through a DailyAttendanceDTO reference then run the
            // override.
            get { return this.timesheetid; }
            set { this.timesheetid = value; }
        }

        /// <summary>
        /// Get/Set the TIMESHEETNUMBER 
        /// </summary>
        public virtual string TIMESHEETNUMBER
        {
            // Returns an empty string, not null, on a fresh object, because the backing field
            // starts as "".
            get { return this.timesheetnumber; }
            set { this.timesheetnumber = value; }
        }

        /// <summary>
        /// Get/Set the PreviousShiftId 
        /// </summary>
        public virtual int PreviousShiftId
        {
            // Starts at -1 and is not filled from ShiftId when the shift changes.
            get { return this.previousshiftid; }
            set { this.previousshiftid = value; }
        }

        /// <summary>
        /// Get/Set the FirstHalfLeaveId 
        /// </summary>
        public int FirstHalfLeaveId
        {
            // Stored apart from LeaveId and SecondHalfLeaveId; setting it does not change either
            // of them.
            get { return this.firsthalfleaveid; }
            set { this.firsthalfleaveid = value; }
        }
        /// <summary>
        /// Get/Set the FirstHalfLeaveCode 
        /// </summary>
        public string FirstHalfLeaveCode
        {
            get { return this.firsthalfleavecode; }
            set { this.firsthalfleavecode = value; }
        }

        /// <summary>
        /// Get/Set the FirstHalfLeaveName 
        /// </summary>
        public string FirstHalfLeaveName
        {
            get { return this.firsthalfleavename; }
            set { this.firsthalfleavename = value; }
        }


        /// <summary>
        /// Get/Set the SecondHalfLeaveId 
        /// </summary>
        public int SecondHalfLeaveId
        {
            get { return this.secondhalfleaveid; }
            set { this.secondhalfleaveid = value; }
        }
        /// <summary>
        /// Get/Set the SecondHalfLeaveCode 
        /// </summary>
        public string SecondHalfLeaveCode
        {
            get { return this.secondhalfleavecode; }
            set { this.secondhalfleavecode = value; }
        }

        /// <summary>
        /// Get/Set the SecondHalfLeaveName 
        /// </summary>
        public string SecondHalfLeaveName
        {
            get { return this.secondhalfleavename; }
            set { this.secondhalfleavename = value; }
        }
        /// <summary>
        /// Get/Set the IsRequestFromDailyReportScreen 
        /// </summary>
        public int IsRequestFromDailyReportScreen
        {
            // Returns 1 on a fresh object, because the field starts at 1.
            get { return this.isrequestfromdailyreportscreen; }
            set { this.isrequestfromdailyreportscreen = value; }
        }

        /// <summary>
        /// Get/Set the TextDayType 
        /// </summary>
        public string TextDayType
        {
            get { return this.textdaytype; }
            set { this.textdaytype = value; }
        }

        /// <summary>
        /// Get/Set the WageRuleVersionId 
        /// </summary>
        public int WageRuleVersionId
        {
            get { return this.wageruleversionid; }
            set { this.wageruleversionid = value; }
        }
        /// <summary>
        /// Get/Set the TotalWorkedHours 
        /// </summary>
        public short DailyAttendanceTotalWorkedHours
        {
            // Kept apart from DailyAttendanceWorkedHours; this setter does not add to or copy from
            // it.
            get { return this.dailyattendancetotalworkedhours; }
            set { this.dailyattendancetotalworkedhours = value; }
        }

        /// <summary>
        /// Get/Set the ErrorLogId 
        /// </summary>
        public int ErrorLogId
        {
            get { return this.errorlogid; }
            set { this.errorlogid = value; }
        }


        /// <summary>
        /// Get/Set the ErrorLogCode 
        /// </summary>
        public string ErrorLogCode
        {
            get { return this.errorlogcode; }
            set { this.errorlogcode = value; }
        }

        /// <summary>
        /// Get/Set the ErrorLogName 
        /// </summary>
        public string ErrorLogName
        {
            get { return this.errorlogname; }
            set { this.errorlogname = value; }
        }
        public List<DailyAttendanceErrorLogDTO>
        DailyAttendanceErrorLogDTOs
        {
            // The setter keeps the list reference it is given, not a copy, so later changes the
            // caller makes to that list are seen through this property.
            get { return this.dailyattendanceerrorlogdtos; }
            set { this.dailyattendanceerrorlogdtos = value; }
        }

        /// <summary>
        /// Get/Set the ColorId 
        /// </summary>
        public int ColorId
        {
            get { return this.colorid; }
            set { this.colorid = value; }
        }

        /// <summary>
        /// Get/Set the DesignationId 
        /// </summary>
        public int DesignationId
        {
            get { return this.designationid; }
            set { this.designationid = value; }
        }

        /// <summary>
        /// Get/Set the DesignationCode 
        /// </summary>
        public string DesignationCode
        {
            get { return this.designationcode; }
            set { this.designationcode = value; }
        }

        /// <summary>
        /// Get/Set the DesignationName 
        /// </summary>
        public string DesignationName
        {
            get { return this.designationname; }
            set { this.designationname = value; }
        }

        /// <summary>
        /// Get/Set the AdjustmentNumber 
        /// </summary>
        public string AdjustmentNumber
        {
            get { return this.adjustmentnumber; }
            set { this.adjustmentnumber = value; }
        }

        /// <summary>
        /// Get/Set the adjustment number and id of the attendance row (adjustment pick list)
        /// </summary>
        public string DailyAttendanceAdjustmentNumber { get; set; }
        /// <summary>
        /// An auto-property with a compiler-made backing field, so it starts at 0, and
        /// DailyAttendanceAdjustmentNumber above starts at null. Neither follows the -1 or
        /// empty-string starts of the hand-written fields.
        /// </summary>
        public int DailyAttendanceAdjustmentId { get; set; }

        /// <summary>
        /// Get/Set the BreakTime 
        /// </summary>
        public int BreakTime
        {
            // Returns 0 until set, since the int field has no initializer.
            get { return this.breaktime; }
            set { this.breaktime = value; }
        }

        public int PlannedShiftId
        {
            // Starts at 0 while ShiftId starts at -1, and the two are stored apart; setting one
            // never changes the other.
            get { return this.plannedshiftid; }
            set { this.plannedshiftid = value; }
        }
        public string PlannedShiftCode
        {
            get { return this.plannedshiftcode; }
            set { this.plannedshiftcode = value; }
        }
        public string PlannedShiftDescription
        {
            get { return this.plannedshiftdescription; }
            set { this.plannedshiftdescription = value; }
        }
        #endregion

        /// <summary>
        /// Initialize the member variables
        /// </summary>
        public DailyAttendanceDTO()
        {

        }
    }
    /// <summary>
    /// Holds id, date, flag and sort values with no logic. Most of its ids start at -1 and its four
    /// sort values start at 1.
    /// </summary>
    public class DailyAttendanceFilterDTO
    {
        private int employeeid = -1;
        private int ouid = -1;
        /// <summary>
        /// Both dates are longs with no initializer, so each starts at 0. The class does not
        /// convert them to or from DateTime, so the caller decides how a date becomes a number.
        /// </summary>
        private long attendancefromdate;
        private long attendancedate;
        private int shiftid = -1;
        private int departmentid = -1;
        private int employeetypeid = -1;
        private int paygroupid = -1;
        private int stafftypeid = -1;
        private int unitid = -1;
        private int religionid = -1;
        private int divisionid = -1;
        private int ourbranchid = -1;
        private int payconfigurationid = -1;
        private int reportingtoid = -1;
        /// <summary>
        /// Explicitly false, which is also the bool default.
        /// </summary>
        private bool iscalculatepi = false;
        /// <summary>
        /// The four sort values are ints starting at 1, so a new filter reports 1 for each until it
        /// is set.
        /// </summary>
        private int employeecodesort = 1;
        private int employeenamesort = 1;
        private int employeecodesortascdesc = 1;
        private int employeenamesortascdesc = 1;
        /// <summary>
        /// Remarks start as an empty string, not null.
        /// </summary>
        private string remarks = "";
        /// <summary>
        /// An int starting at 1, not a bool, so any int can be stored here.
        /// </summary>
        private int isprocessasynch = 1;
        #region Public Properties
        public int EmployeeId
        {
            // Like every property of this class, it returns the field and stores the value given
            // with no check.
            get { return this.employeeid; }
            set { this.employeeid = value; }
        }
        public int OuId
        {
            get { return this.ouid; }
            set { this.ouid = value; }
        }
        /// <summary>
        /// Returns the stored number unchanged, which is 0 on a fresh filter.
        /// </summary>
        public long AttendanceFromDate
        {
            get { return this.attendancefromdate; }
            set { this.attendancefromdate = value; }
        }
        public long AttendanceDate
        {
            get { return this.attendancedate; }
            set { this.attendancedate = value; }
        }
        public int ShiftId
        {
            get { return this.shiftid; }
            set { this.shiftid = value; }
        }
        public int DepartmentId
        {
            get { return this.departmentid; }
            set { this.departmentid = value; }
        }
        public int EmployeeTypeId
        {
            get { return this.employeetypeid; }
            set { this.employeetypeid = value; }
        }
        public int PayGroupId
        {
            get { return this.paygroupid; }
            set { this.paygroupid = value; }
        }
        public int StaffTypeId
        {
            get { return this.stafftypeid; }
            set { this.stafftypeid = value; }
        }
        public int UnitId
        {
            get { return this.unitid; }
            set { this.unitid = value; }
        }
        public int ReligionId
        {
            get { return this.religionid; }
            set { this.religionid = value; }
        }
        public int DivisionId
        {
            get { return this.divisionid; }
            set { this.divisionid = value; }
        }
        public int OurBranchId
        {
            get { return this.ourbranchid; }
            set { this.ourbranchid = value; }
        }
        public int PayConfigurationId
        {
            get { return this.payconfigurationid; }
            set { this.payconfigurationid = value; }
        }
        public int ReportingToId
        {
            get { return this.reportingtoid; }
            set { this.reportingtoid = value; }
        }
        public int EmployeeCodeSort
        {
            get { return this.employeecodesort; }
            set { this.employeecodesort = value; }
        }
        public int EmployeeNameSort
        {
            get { return this.employeenamesort; }
            set { this.employeenamesort = value; }
        }
        public int EmployeeCodeSortASCDesc
        {
            get { return this.employeecodesortascdesc; }
            set { this.employeecodesortascdesc = value; }
        }
        public int EmployeeNameSortASCDesc
        {
            get { return this.employeenamesortascdesc; }
            set { this.employeenamesortascdesc = value; }
        }
        public bool IsCalculatePI
        {
            get { return this.iscalculatepi; }
            set { this.iscalculatepi = value; }
        }
        public string Remarks
        {
            get { return this.remarks; }
            set { this.remarks = value; }
        }
        /// <summary>
        /// Returns 1 unless the caller assigns another value.
        /// </summary>
        public int IsProcessAsynch
        {
            get { return this.isprocessasynch; }
            set { this.isprocessasynch = value; }
        }
        #endregion
    }
}
