/*
 * Carries one monthly attendance record as a plain bag of fields. It holds organisation unit, pay
 * period and employee identity, day and hour totals, work type, transaction, timesheet, billing
 * and wage-rule references, audit stamps and per-month event counters. Every property reads and
 * writes its own private field with no validation, derivation or cross-field check. Any agreement
 * between present, leave, absent and paid figures must therefore be kept by the code that fills
 * the object. No member calls another, so properties may be set in any order. Several reference
 * ids start at -1, and the counters and some hour totals use byte or short, which limits their
 * ranges.
 */
using System;
using System.Collections.Generic;
using Evrenia.PayrollDAL.Poco;

namespace Evrenia.PayrollDAL.DTO.MonthlyAttendance
{
    /// <summary>
    /// DTO's are light weight classes containing only the basic data, which acts as a payload when the objects are transfered
    /// across the layers, tiers or different components of our application
    /// DTO's are data structures meant to carry just the data.
    /// Don’t put business logic in a DTO at all, just use get; set; for the properties. 
    /// </summary>
    public class MonthlyAttendanceDTO
    {
        #region Class Members

        /// <summary>
        /// [NonSerialized] only affects serializers that work on fields. Serializers that read
        /// public properties still see this value through MonthlyAttendanceId.
        /// </summary>
        [NonSerialized]
        private int monthlyattendanceid;

        /// <summary>
        /// Starts null, not as an empty list, so readers must check before enumerating. The
        /// property setter stores the caller's list reference as is, so later changes to that list
        /// show through this DTO.
        /// </summary>
        [NonSerialized]
        private IList<TMonthlyAttendanceAddon> tmonthlyattendanceaddon;

        [NonSerialized]
        private int ouid;

        [NonSerialized]
        private string oucode;

        [NonSerialized]
        private string ouname;

        [NonSerialized]
        private int payperiodid;

        [NonSerialized]
        private string payperiodcode;

        [NonSerialized]
        private int employeeid;

        [NonSerialized]
        private string employeecode;

        [NonSerialized]
        private string employeename;

        /// <summary>
        /// Day totals are doubles, so half days such as 0.5 fit. Nothing here ties present, worked,
        /// weekly-off, holiday, leave and paid days to one another.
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
        /// Hour totals are doubles and accept fractions such as 7.5. No field is computed from
        /// another; worked, shortage, extra and OT hours are all stored as given.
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
        /// Backs MonthlyAttendancePaidHours; the field lacks the monthlyattendance prefix the other
        /// totals carry.
        /// </summary>
        [NonSerialized]
        private double paidhours;

        /// <summary>
        /// Starts at -1, so a fresh DTO reports WorkTypeId as -1 until assigned; a test against 0
        /// will not spot an id that was never set.
        /// </summary>
        [NonSerialized]
        private int worktypeid = -1;

        [NonSerialized]
        private double monthlyattendanceabsent;

        [NonSerialized]
        private double monthlyattendancecompwork;

        [NonSerialized]
        private double monthlyattendancecompoff;

        /// <summary>
        /// Leave hours kept as a double, independent of the short monthlyattendancetotalleavehours
        /// further down; setting one leaves the other unchanged.
        /// </summary>
        [NonSerialized]
        private double monthlyattendanceleavehours;

        [NonSerialized]
        private string worktypecode;

        [NonSerialized]
        private string worktypename;

        [NonSerialized]
        private int payconfigurationid;

        /// <summary>
        /// Like worktypeid, MMDetailId and WorkSubTypeId read -1 on a new instance.
        /// </summary>
        [NonSerialized]
        private int mmdetailid = -1;

        [NonSerialized]
        private int worksubtypeid = -1;

        [NonSerialized]
        private string worksubtypecode;

        [NonSerialized]
        private string worksubtypename;

        [NonSerialized]
        private int monthlyattendancecreatedbyid;

        /// <summary>
        /// Unassigned DateTime fields hold DateTime.MinValue, not null, because DateTime is a value
        /// type.
        /// </summary>
        [NonSerialized]
        private DateTime monthlyattendancecreatedon;

        [NonSerialized]
        private int monthlyattendancemodifiedbyid;

        [NonSerialized]
        private DateTime monthlyattendancemodifiedon;

        /// <summary>
        /// BIZTransactionTypeId also starts at -1 rather than 0.
        /// </summary>
        [NonSerialized]
        private int biztransactiontypeid = -1;

        [NonSerialized]
        private string biztransactiontypecode;

        [NonSerialized]
        private string biztransactiontypename;

        /// <summary>
        /// Starts as a single space, so string.IsNullOrEmpty reports false on a fresh instance
        /// while string.IsNullOrWhiteSpace reports true.
        /// </summary>
        [NonSerialized]
        private string monthlyattendancemonthlyattendancenumber = " ";

        /// <summary>
        /// Status starts at 1 and, as a byte, can only hold 0 to 255.
        /// </summary>
        [NonSerialized]
        private byte monthlyattendancestatus = 1;

        /// <summary>
        /// TimeSheetId starts at -1; timesheetdate below stays DateTime.MinValue until set.
        /// </summary>
        [NonSerialized]
        private int timesheetid = -1;

        [NonSerialized]
        private DateTime timesheetdate;

        /// <summary>
        /// Starts non-null, so TimeSheetRemarks can be read on a fresh instance without a null
        /// check.
        /// </summary>
        [NonSerialized]
        private string timesheetremarks = "";

        /// <summary>
        /// BillDocumentId starts at -1 while billdocumentnumber stays null; each is set separately.
        /// </summary>
        [NonSerialized]
        private int billdocumentid = -1;

        [NonSerialized]
        private string billdocumentnumber;

        /// <summary>
        /// PostingPositionId also starts at -1.
        /// </summary>
        [NonSerialized]
        private int postingpositionid = -1;

        /// <summary>
        /// From and to dates are stored separately, and nothing checks that the from date falls on
        /// or before the to date.
        /// </summary>
        [NonSerialized]
        private DateTime monthlyattendanceattendancefromdate;

        [NonSerialized]
        private DateTime monthlyattendanceattendancetodate;

        /// <summary>
        /// Starts at 1; as a byte it ranges 0 to 255.
        /// </summary>
        [NonSerialized]
        private byte monthlyattendanceattendancepostedfromtype = 1;

        [NonSerialized]
        private string partyname;

        /// <summary>
        /// Integer status starting at 0, kept apart from temptimesheetstringstatus; writing one
        /// does not update the other.
        /// </summary>
        [NonSerialized]
        private int temptimesheetstatus;

        /// <summary>
        /// WageRuleVersionId starts at -1 and is independent of wageruleid at the end of the field
        /// list.
        /// </summary>
        [NonSerialized]
        private int wageruleversionid = -1;

        /// <summary>
        /// Effective-from and effective-to dates default to DateTime.MinValue, and their order is
        /// not checked.
        /// </summary>
        [NonSerialized]
        private DateTime wagegroupeffectivefrom;

        [NonSerialized]
        private DateTime wagegroupeffectiveto;

        [NonSerialized]
        private double monthlyattendanceotdays;

        /// <summary>
        /// String addon value, separate from the typed tmonthlyattendanceaddon list; neither is
        /// derived from the other.
        /// </summary>
        [NonSerialized]
        private string feaddon;

        [NonSerialized]
        private string temptimesheetstringstatus;

        /// <summary>
        /// The wage rate is decimal while hours and days are double, so combining them needs an
        /// explicit cast. For example, wagerate * (decimal)8.5 works, and (decimal)double.NaN
        /// throws OverflowException.
        /// </summary>
        [NonSerialized]
        private decimal wagerate;

        /// <summary>
        /// These byte counters, down to monthlyattendancenumberofadjustment, carry no
        /// [NonSerialized], so field-based serializers include them. Each holds 0 to 255, and in an
        /// unchecked context (byte)300 becomes 44.
        /// </summary>
        private byte monthlyattendancenumberoflatein;

        private byte monthlyattendancenumberofearlyout;

        private byte monthlyattendancenumberofearlyin;

        private byte monthlyattendancenumberoflateout;

        private byte monthlyattendancenumberofpermission;

        private byte monthlyattendancenumberofworkedholiday;

        private byte monthlyattendancenumberofworkedweeklyoff;

        /// <summary>
        /// A double among the byte counters, with no link to monthlyattendancepresentdays; both are
        /// stored as given.
        /// </summary>
        private double monthlyattendanceactualpresentdays;

        private byte monthlyattendancenumberofshort;

        private byte monthlyattendancenumberofextra;

        private byte monthlyattendancenumberofot;

        private byte monthlyattendancenumberofbusinesspermission;

        private byte monthlyattendancenumberofpersonalpermission;

        private byte monthlyattendancenumberofpi;

        private byte monthlyattendancenumberofadjustment;

        /// <summary>
        /// Short hour totals hold whole numbers from -32768 to 32767. Converting 7.5 hours with
        /// (short) truncates it to 7, unlike the double hour fields above.
        /// </summary>
        [NonSerialized]
        private short monthlyattendanceholidayworkinghours;

        [NonSerialized]
        private short monthlyattendanceweeklyoffworkinghours;

        [NonSerialized]
        private short monthlyattendancetotalleavehours;

        /// <summary>
        /// WageRuleId starts at -1, like the other reference ids.
        /// </summary>
        [NonSerialized]
        private int wageruleid = -1;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes new instance for MonthlyAttendanceDTO class.
        /// </summary>
        public MonthlyAttendanceDTO()
        {
        }

        #endregion

        #region Properties
        /// <summary>
        /// Every property below is a straight get and set on its field. Negative, NaN or
        /// out-of-order values pass through unchanged.
        /// </summary>
        public int MonthlyAttendanceId
        {
            get { return monthlyattendanceid; }
            set { monthlyattendanceid = value; }
        }

        public int OUId
        {
            get { return ouid; }
            set { ouid = value; }
        }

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

        public int PayPeriodId
        {
            get { return payperiodid; }
            set { payperiodid = value; }
        }

        public string PayPeriodCode
        {
            get { return payperiodcode; }
            set { payperiodcode = value; }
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
        /// The getter returns the same list instance the setter stored, or null if none was set.
        /// </summary>
        public IList<TMonthlyAttendanceAddon> TMonthlyAttendanceAddon
        {
            get { return tmonthlyattendanceaddon; }
            set { tmonthlyattendanceaddon = value; }
        }

        /// <summary>
        /// Reads and writes the paidhours field, not a field named after the property.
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

        public double MonthlyAttendanceOTFactorHours
        {
            get { return monthlyattendanceotfactorhours; }
            set { monthlyattendanceotfactorhours = value; }
        }

        /// <summary>
        /// Only this property, MonthlyAttendanceCompWork, MonthlyAttendanceCompOff,
        /// MonthlyAttendanceLeaveHours and MonthlyAttendanceNumberOfExtra are virtual, so a derived
        /// type can override only these five.
        /// </summary>
        public virtual double MonthlyAttendanceAbsent
        {
            get { return monthlyattendanceabsent; }
            set { monthlyattendanceabsent = value; }
        }

        public virtual double MonthlyAttendanceCompWork
        {
            get { return monthlyattendancecompwork; }
            set { monthlyattendancecompwork = value; }
        }

        public virtual double MonthlyAttendanceCompOff
        {
            get { return monthlyattendancecompoff; }
            set { monthlyattendancecompoff = value; }
        }

        public virtual double MonthlyAttendanceLeaveHours
        {
            get { return monthlyattendanceleavehours; }
            set { monthlyattendanceleavehours = value; }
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

        public int PayConfigurationId
        {
            get { return payconfigurationid; }
            set { payconfigurationid = value; }
        }

        /// <summary>
        /// Returns -1 until a caller assigns a value.
        /// </summary>
        public int MMDetailId
        {
            get { return mmdetailid; }
            set { mmdetailid = value; }
        }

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

        public int BillDocumentId
        {
            get { return billdocumentid; }
            set { billdocumentid = value; }
        }

        public string BillDocumentNumber
        {
            get { return billdocumentnumber; }
            set { billdocumentnumber = value; }
        }

        public int MonthlyAttendanceCreatedById
        {
            get { return monthlyattendancecreatedbyid; }
            set { monthlyattendancecreatedbyid = value; }
        }

        public DateTime MonthlyAttendanceCreatedOn
        {
            get { return monthlyattendancecreatedon; }
            set { monthlyattendancecreatedon = value; }
        }

        public int MonthlyAttendanceModifiedById
        {
            get { return monthlyattendancemodifiedbyid; }
            set { monthlyattendancemodifiedbyid = value; }
        }

        public DateTime MonthlyAttendanceModifiedOn
        {
            get { return monthlyattendancemodifiedon; }
            set { monthlyattendancemodifiedon = value; }
        }

        /// <summary>
        /// Pairs with MonthlyAttendanceAttendanceToDate; both return DateTime.MinValue until set.
        /// </summary>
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
        public byte MonthlyAttendanceAttendancePostedFromType
        {
            get { return monthlyattendanceattendancepostedfromtype; }
            set { monthlyattendanceattendancepostedfromtype = value; }
        }

        public int BIZTransactionTypeId
        {
            get { return biztransactiontypeid; }
            set { biztransactiontypeid = value; }
        }

        public string BIZTransactionTypeCode
        {
            get { return biztransactiontypecode; }
            set { biztransactiontypecode = value; }
        }

        public string BIZTransactionTypeName
        {
            get { return biztransactiontypename; }
            set { biztransactiontypename = value; }
        }

        /// <summary>
        /// Returns a single space on a fresh instance.
        /// </summary>
        public string MonthlyAttendanceMonthlyAttendanceNumber
        {
            get { return monthlyattendancemonthlyattendancenumber; }
            set { monthlyattendancemonthlyattendancenumber = value; }
        }

        public byte MonthlyAttendanceStatus
        {
            get { return monthlyattendancestatus; }
            set { monthlyattendancestatus = value; }
        }

        public int TimeSheetId
        {
            get { return timesheetid; }
            set { timesheetid = value; }
        }

        public DateTime TimeSheetDate
        {
            get { return timesheetdate; }
            set { timesheetdate = value; }
        }

        public string TimeSheetRemarks
        {
            get { return timesheetremarks; }
            set { timesheetremarks = value; }
        }

        public int PostingPositionId
        {
            get { return postingpositionid; }
            set { postingpositionid = value; }
        }

        public string PartyName
        {
            get { return partyname; }
            set { partyname = value; }
        }

        /// <summary>
        /// Not kept in step with TempTimeSheetStringStatus; callers that use both must set both.
        /// </summary>
        public int TempTimeSheetStatus
        {
            get { return temptimesheetstatus; }
            set { temptimesheetstatus = value; }
        }

        public int WageRuleVersionId
        {
            get { return wageruleversionid; }
            set { wageruleversionid = value; }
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

        public double MonthlyAttendanceOTDays
        {
            get { return monthlyattendanceotdays; }
            set { monthlyattendanceotdays = value; }
        }

        public string FeAddon
        {
            get { return feaddon; }
            set { feaddon = value; }
        }

        public string TempTimeSheetStringStatus
        {
            get { return temptimesheetstringstatus; }
            set { temptimesheetstringstatus = value; }
        }

        /// <summary>
        /// Decimal, unlike the double hour and day properties it may be combined with.
        /// </summary>
        public decimal WageRate
        {
            get { return wagerate; }
            set { wagerate = value; }
        }

        /// <summary>
        /// Assigning an int needs an explicit byte cast, which wraps above 255 unless run in a
        /// checked context, where it throws OverflowException.
        /// </summary>
        public byte MonthlyAttendanceNumberofLateIn
        {
            get { return monthlyattendancenumberoflatein; }
            set { monthlyattendancenumberoflatein = value; }
        }

        public byte MonthlyAttendanceNumberofEarlyOut
        {
            get { return monthlyattendancenumberofearlyout; }
            set { monthlyattendancenumberofearlyout = value; }
        }

        public byte MonthlyAttendanceNumberofEarlyIn
        {
            get { return monthlyattendancenumberofearlyin; }
            set { monthlyattendancenumberofearlyin = value; }
        }

        public byte MonthlyAttendanceNumberofLateOut
        {
            get { return monthlyattendancenumberoflateout; }
            set { monthlyattendancenumberoflateout = value; }
        }

        public byte MonthlyAttendanceNumberofPermission
        {
            get { return monthlyattendancenumberofpermission; }
            set { monthlyattendancenumberofpermission = value; }
        }

        public byte MonthlyAttendanceNumberofWorkedHoliday
        {
            get { return monthlyattendancenumberofworkedholiday; }
            set { monthlyattendancenumberofworkedholiday = value; }
        }

        public byte MonthlyAttendanceNumberofWorkedWeeklyOff
        {
            get { return monthlyattendancenumberofworkedweeklyoff; }
            set { monthlyattendancenumberofworkedweeklyoff = value; }
        }

        /// <summary>
        /// A double separate from MonthlyAttendancePresentDays; setting one does not change the
        /// other.
        /// </summary>
        public double MonthlyAttendanceActualPresentDays
        {
            get { return monthlyattendanceactualpresentdays; }
            set { monthlyattendanceactualpresentdays = value; }
        }

        public byte MonthlyAttendanceNumberOfShort
        {
            get { return monthlyattendancenumberofshort; }
            set { monthlyattendancenumberofshort = value; }
        }

        /// <summary>
        /// Virtual, unlike the other counters, so a derived type may change how it is stored or
        /// returned.
        /// </summary>
        public virtual byte MonthlyAttendanceNumberOfExtra
        {
            get { return monthlyattendancenumberofextra; }
            set { monthlyattendancenumberofextra = value; }
        }

        public byte MonthlyAttendanceNumberOfOT
        {
            get { return monthlyattendancenumberofot; }
            set { monthlyattendancenumberofot = value; }
        }

        public byte MonthlyAttendanceNumberofBusinessPermission
        {
            get { return monthlyattendancenumberofbusinesspermission; }
            set { monthlyattendancenumberofbusinesspermission = value; }
        }

        public byte MonthlyAttendanceNumberofPersonalPermission
        {
            get { return monthlyattendancenumberofpersonalpermission; }
            set { monthlyattendancenumberofpersonalpermission = value; }
        }

        public byte MonthlyAttendanceNumberofPI
        {
            get { return monthlyattendancenumberofpi; }
            set { monthlyattendancenumberofpi = value; }
        }

        public byte MonthlyAttendanceNumberOfAdjustment
        {
            get { return monthlyattendancenumberofadjustment; }
            set { monthlyattendancenumberofadjustment = value; }
        }

        /// <summary>
        /// Short, so fractional hours must be rounded or truncated by the caller before assignment.
        /// </summary>
        public short MonthlyAttendanceHolidayWorkingHours
        {
            get { return monthlyattendanceholidayworkinghours; }
            set { monthlyattendanceholidayworkinghours = value; }
        }

        public short MonthlyAttendanceWeeklyoffWorkingHours
        {
            get { return monthlyattendanceweeklyoffworkinghours; }
            set { monthlyattendanceweeklyoffworkinghours = value; }
        }

        public short MonthlyAttendanceTotalLeaveHours
        {
            get { return monthlyattendancetotalleavehours; }
            set { monthlyattendancetotalleavehours = value; }
        }

        /// <summary>
        /// Returns -1 on a fresh instance, separate from WageRuleVersionId.
        /// </summary>
        public int WageRuleId
        {
            get { return wageruleid; }
            set { wageruleid = value; }
        }

        #endregion
    }
}
