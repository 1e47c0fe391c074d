/*
 * Holds one time-slip record plus the lookup, contact and mail-template text that goes with it.
 * Four setters have side effects. Setting TimeSlipType fills TimeSlipTypeName from an enum name.
 * Setting TimeSlipDuration, TimeSlipTimeSlipStartTime or TimeSlipTimeSlipEndTime fills the
 * matching Cal string through a CommonFunctionFrameDAL that each object creates for itself.
 * Because the derived strings have public setters too, whichever of a pair is assigned last wins,
 * so the order in which callers assign properties matters. TimeSlipPicklistDTO is a small struct
 * summarising one slip.
 */
using System;
using Jallario.DevadminDAL.DTO.Enum;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.CustomCode.Validation;
using Evrenia.FrameworkDAL.DALUtilities;

namespace Evrenia.PayrollDAL.DTO.TimeSlip
{

    /// <summary>
    /// EntityLogFields names TimeSlipId through nameof, so renaming the property keeps this
    /// argument checked by the compiler.
    /// </summary>
    [GenericValidation]
    [EntityLogFields(nameof(TimeSlipId))]
    public class TimeSlipDTO
    {
        /// <summary>
        /// Created by the field initializer, which runs before any constructor body and before
        /// object-initializer assignments. The time setters below can therefore call it as soon as
        /// the object exists, and each TimeSlipDTO allocates its own instance.
        /// </summary>
        private ICommonFunctionFrameDAL CommonFunctionDAL = new CommonFunctionFrameDAL();

        private int timeslipid;
        public int TimeSlipId
        {
            get { return timeslipid; }
            set { timeslipid = value; }
        }

        private string mailid;
        public string MailId
        {
            get { return mailid; }
            set
            {
                mailid = value;
            }
        }

        /// <summary>
        /// Starts at 0 here, whereas TLeaveDTO starts its BizTransactionTypeId at -1.
        /// </summary>
        private int biztransactiontypeid;
        public int BizTransactionTypeId
        {
            get { return biztransactiontypeid; }
            set { biztransactiontypeid = value; }
        }

        private string biztransactiontypecode;
        public string BizTransactionTypeCode
        {
            get { return biztransactiontypecode; }
            set { biztransactiontypecode = value; }
        }

        private string biztransactiontypename;
        public string BizTransactionTypeName
        {
            get { return biztransactiontypename; }
            set { biztransactiontypename = value; }
        }

        private int organizationunitid;
        public int OrganizationUnitId
        {
            get { return organizationunitid; }
            set { organizationunitid = value; }
        }

        private string organizationunitcode;
        public string OrganizationUnitCode
        {
            get { return organizationunitcode; }
            set { organizationunitcode = value; }
        }

        private string organizationunitname;
        public string OrganizationUnitName
        {
            get { return organizationunitname; }
            set { organizationunitname = value; }
        }

        private int periodid;
        public int PeriodId
        {
            get { return periodid; }
            set
            {
                periodid = value;
            }
        }

        private string periodcode;
        public string PeriodCode
        {
            get { return periodcode; }
            set
            {
                periodcode = value;
            }
        }

        private string periodname;
        public string PeriodName
        {
            get { return periodname; }
            set { periodname = value; }
        }

        /// <summary>
        /// PeriodFromDate and PeriodToDate are stored independently. Their order relative to each
        /// other is left to the caller, and both read as DateTime.MinValue until set.
        /// </summary>
        private DateTime periodfromdate;
        public DateTime PeriodFromDate
        {
            get { return periodfromdate; }
            set { periodfromdate = value; }
        }

        private DateTime periodtodate;
        public DateTime PeriodToDate
        {
            get { return periodtodate; }
            set { periodtodate = value; }
        }

        private string timeslipnumber;
        public string TimeSlipNumber
        {
            get { return timeslipnumber; }
            set { timeslipnumber = value; }
        }

        private DateTime timeslipdate;
        public DateTime TimeSlipDate
        {
            get { return timeslipdate; }
            set { timeslipdate = value; }
        }

        private int employeeid;
        public int EmployeeId
        {
            get { return employeeid; }
            set
            {
                employeeid = value;
            }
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

        private DateTime timeslipattendancedate;
        public DateTime TimeSlipAttendanceDate
        {
            get { return timeslipattendancedate; }
            set { timeslipattendancedate = value; }
        }

        private int shiftid;
        public int ShiftId
        {
            get { return shiftid; }
            set
            {
                shiftid = value;
            }
        }

        private string shiftcode;
        public string ShiftCode
        {
            get { return shiftcode; }
            set { shiftcode = value; }
        }

        private string shiftdescription;
        public string ShiftDescription
        {
            get { return shiftdescription; }
            set { shiftdescription = value; }
        }

        /// <summary>
        /// The shift times are plain shorts with no string counterpart filled in, unlike the
        /// TimeSlip start, end and duration values below.
        /// </summary>
        private short shiftstarttime;
        public short ShiftStartTime
        {
            get { return shiftstarttime; }
            set { shiftstarttime = value; }
        }

        private short shiftendtime;
        public short ShiftEndTime
        {
            get { return shiftendtime; }
            set { shiftendtime = value; }
        }

        private int approvedbyid;
        public int ApprovedById
        {
            get { return approvedbyid; }
            set
            {
                approvedbyid = value;
            }
        }

        private string approvedbycode;
        public string ApprovedByCode
        {
            get { return approvedbycode; }
            set { approvedbycode = value; }
        }

        private string approvedbyname;
        public string ApprovedByName
        {
            get { return approvedbyname; }
            set { approvedbyname = value; }
        }

        private byte timesliptype;
        public byte TimeSlipType
        {
            get { return timesliptype; }
            set
            {
                timesliptype = value;
                // Casts the stored byte to Gb4EnumDTO.TimeSlipTypeName and keeps its name. A
                // number with no matching member comes back as its digits, so 9 would give "9" if
                // no member had that value. The property is read after the field is assigned, so
                // the new value is used.
                TimeSlipTypeName = ((Gb4EnumDTO.TimeSlipTypeName)TimeSlipType).ToString();
            }
        }

        /// <summary>
        /// Publicly settable as well. Assigning it after TimeSlipType replaces the enum name, and
        /// assigning TimeSlipType afterwards replaces it again.
        /// </summary>
        private string timesliptypename;
        public string TimeSlipTypeName
        {
            get { return timesliptypename; }
            set { timesliptypename = value; }
        }

        private short timeslipduration;
        public short TimeSlipDuration
        {
            get { return timeslipduration; }
            set
            {
                timeslipduration = value;
                // Convert.ToInt32 widens the short without loss, so any value, negatives included,
                // reaches ConvertTimeToString. The returned string replaces whatever
                // TimeSlipCalDuration held.
                TimeSlipCalDuration = CommonFunctionDAL.ConvertTimeToString(Convert.ToInt32(value));
            }
        }

        private short timesliptimeslipendtime;
        public short TimeSlipTimeSlipEndTime
        {
            get { return timesliptimeslipendtime; }
            set
            {
                timesliptimeslipendtime = value;
                // Same conversion as the duration setter, writing the result into
                // TimeSlipTimeSlipCalEndTime.
                TimeSlipTimeSlipCalEndTime = CommonFunctionDAL.ConvertTimeToString(Convert.ToInt32(value));
            }
        }

        private short timesliptimeslipstarttime;
        public short TimeSlipTimeSlipStartTime
        {
            get { return timesliptimeslipstarttime; }
            set
            {
                timesliptimeslipstarttime = value;
                // Same conversion again, writing into TimeSlipTimeSlipCalStartTime; each setter
                // updates only its own Cal string.
                TimeSlipTimeSlipCalStartTime = CommonFunctionDAL.ConvertTimeToString(Convert.ToInt32(value));
            }
        }

        /// <summary>
        /// A separate stored string. Setting it does not touch TimeSlipDuration or
        /// TimeSlipCalDuration, and those setters do not write it either.
        /// </summary>
        private string timeslipdurationstring;
        public string TimeSlipDurationString
        {
            get { return timeslipdurationstring; }
            set
            {
                timeslipdurationstring = value;
            }
        }

        private string timesliptimeslipstarttimestring;
        public string TimeSlipTimeSlipStartTimeString
        {
            get { return timesliptimeslipstarttimestring; }
            set
            {
                timesliptimeslipstarttimestring = value;
            }
        }

        private string timesliptimeslipendtimestring;
        public string TimeSlipTimeSlipEndTimeString
        {
            get { return timesliptimeslipendtimestring; }
            set
            {
                timesliptimeslipendtimestring = value;
            }
        }

        /// <summary>
        /// Plain text stored as given; no setter fills it from another property.
        /// </summary>
        private string timesliptimeslippermissiontypestring;
        public string TimeSlipTimeSlipPermissionTypeString
        {
            get { return timesliptimeslippermissiontypestring; }
            set
            {
                timesliptimeslippermissiontypestring = value;
            }
        }

        private string timeslipreason;
        public string TimeSlipReason
        {
            get { return timeslipreason; }
            set { timeslipreason = value; }
        }

        private string timeslipondutylocation;
        public string TimeSlipOnDutyLocation
        {
            get { return timeslipondutylocation; }
            set { timeslipondutylocation = value; }
        }

        /// <summary>
        /// Both print strings are independent of the short times and their Cal strings, so callers
        /// fill them themselves.
        /// </summary>
        private string fromtimeforprint;
        public string FromTimeForPrint
        {
            get { return fromtimeforprint; }
            set { fromtimeforprint = value; }
        }

        private string totimeforprint;
        public string ToTimeForPrint
        {
            get { return totimeforprint; }
            set { totimeforprint = value; }
        }

        /// <summary>
        /// A byte, so 0 to 255, while TimeSlipVersion is a short capped at 32767. Neither setter
        /// validates or increments.
        /// </summary>
        private byte timeslipstatus;
        public byte TimeSlipStatus
        {
            get { return timeslipstatus; }
            set { timeslipstatus = value; }
        }

        private short timeslipversion;
        public short TimeSlipVersion
        {
            get { return timeslipversion; }
            set { timeslipversion = value; }
        }

        private int timeslipcreatedbyid;
        public int TimeSlipCreatedById
        {
            get { return timeslipcreatedbyid; }
            set { timeslipcreatedbyid = value; }
        }

        private DateTime timeslipcreatedon;
        public DateTime TimeSlipCreatedOn
        {
            get { return timeslipcreatedon; }
            set { timeslipcreatedon = value; }
        }

        private int timeslipmodifiedbyid;
        public int TimeSlipModifiedById
        {
            get { return timeslipmodifiedbyid; }
            set { timeslipmodifiedbyid = value; }
        }

        private DateTime timeslipmodifiedon;
        public DateTime TimeSlipModifiedOn
        {
            get { return timeslipmodifiedon; }
            set { timeslipmodifiedon = value; }
        }
        /// <summary>
        /// Each mail-template string here is stored as given; none is derived from the time,
        /// duration or date properties.
        /// </summary>
        private string timeslipfromtimemailtemplate;
        public string TimeSlipFromTimeMailTemplate
        {
            get { return timeslipfromtimemailtemplate; }
            set
            {
                timeslipfromtimemailtemplate = value;
            }
        }

        private string timesliptotimemailtemplate;
        public string TimeSlipToTimeMailTemplate
        {
            get { return timesliptotimemailtemplate; }
            set
            {
                timesliptotimemailtemplate = value;
            }
        }

        /// <summary>
        /// Held apart from TimeSlipCalDuration and TimeSlipDurationString; nothing in this class
        /// copies one into another.
        /// </summary>
        private string timesliptodurtionmailtemplate;
        public string TimeSlipToDurtionMailTemplate
        {
            get { return timesliptodurtionmailtemplate; }
            set
            {
                timesliptodurtionmailtemplate = value;
            }
        }

        private string timeslipattendancedateformailtemplate;
        public string TimeSlipAttendanceDateformailtemplate
        {
            get { return timeslipattendancedateformailtemplate; }
            set { timeslipattendancedateformailtemplate = value; }
        }

        private string timeslipdateformailtemplate;
        public string TimeSlipdateForMailTemplate
        {
            get { return timeslipdateformailtemplate; }
            set { timeslipdateformailtemplate = value; }
        }
        private string departmentname;
        public string DepartmentName
        {
            get { return departmentname; }
            set { departmentname = value; }
        }

        private string designationname;
        public string DesignationName
        {
            get { return designationname; }
            set { designationname = value; }
        }

        private string timeslippermissionhoursmailtemplate;
        public string TimeSlipPermissionHoursMailTemplate
        {
            get
            {
                return timeslippermissionhoursmailtemplate;
            }
            set
            {
                timeslippermissionhoursmailtemplate = value;
            }
        }

        private string employeemobilenumber;
        public string EmployeeMobileNumber
        {
            get { return employeemobilenumber; }
            set { employeemobilenumber = value; }
        }
        /// <summary>
        /// This and the following seven properties pair a mail id with a mobile number for each
        /// contact the property name gives. Each starts as null and is set independently.
        /// </summary>
        private string functionreportingtomailid;
        public string FunctionReportingToMailId
        {
            get { return functionreportingtomailid; }
            set
            {
                functionreportingtomailid = value;
            }
        }
        private string functionreportingtomobilenumber;
        public string FunctionReportingToMobileNumber
        {
            get { return functionreportingtomobilenumber; }
            set
            {
                functionreportingtomobilenumber = value;
            }
        }
        private string functionreportingtooffunctionreportingtomailid;
        public string FunctionReportingToOfFunctionReportingToMailId
        {
            get { return functionreportingtooffunctionreportingtomailid; }
            set
            {
                functionreportingtooffunctionreportingtomailid = value;
            }
        }
        private string functionreportingtooffunctionreportingtomobilenumber;
        public string FunctionReportingToOfFunctionReportingToMobileNumber
        {
            get { return functionreportingtooffunctionreportingtomobilenumber; }
            set
            {
                functionreportingtooffunctionreportingtomobilenumber = value;
            }
        }
        private string adminreportingtomailid;
        public string AdminReportingToMailId
        {
            get { return adminreportingtomailid; }
            set
            {
                adminreportingtomailid = value;
            }
        }
        private string adminreportingtomobilenumber;
        public string AdminReportingToMobileNumber
        {
            get { return adminreportingtomobilenumber; }
            set
            {
                adminreportingtomobilenumber = value;
            }
        }
        private string functionandadminreportingtomailid;
        public string FunctionAndAdminReportingToMailId
        {
            get { return functionandadminreportingtomailid; }
            set
            {
                functionandadminreportingtomailid = value;
            }
        }
        private string functionandadminreportingtomobilenumber;
        public string FunctionAndAdminReportingToMobileNumber
        {
            get { return functionandadminreportingtomobilenumber; }
            set
            {
                functionandadminreportingtomobilenumber = value;
            }
        }

        /// <summary>
        /// This and PermissionReasonId are the only int fields in this class that start at -1;
        /// every other int here starts at 0.
        /// </summary>
        private int mmdetailid = -1;
        public int MMDetailId
        {
            get { return mmdetailid; }
            set { mmdetailid = value; }
        }

        private string mmdetaildocumentnumber;
        public string MMDetailDocumentNumber
        {
            get { return mmdetaildocumentnumber; }
            set { mmdetaildocumentnumber = value; }
        }

        private int permissionreasonid = -1;
        public int PermissionReasonId
        {
            get { return permissionreasonid; }
            set { permissionreasonid = value; }
        }
        private string permissionreasoncode;
        public string PermissionReasonCode
        {
            get { return permissionreasoncode; }
            set { permissionreasoncode = value; }
        }
        private string permissionreasonname;
        public string PermissionReasonName
        {
            get { return permissionreasonname; }
            set { permissionreasonname = value; }
        }
        /// <summary>
        /// Written by the three time setters above, and also settable directly; a later assignment
        /// to the matching short property overwrites a direct value.
        /// </summary>
        public string TimeSlipTimeSlipCalStartTime { get; set; }
        public string TimeSlipTimeSlipCalEndTime { get; set; }
        public string TimeSlipCalDuration { get; set; }
        /// <summary>
        /// TempStartTime and TempEndTime are plain auto-properties that no setter in this class
        /// writes.
        /// </summary>
        public string TempStartTime { get; set; }
        public string TempEndTime { get; set; }
    }

    /// <summary>
    /// A value type, so copies taken from a list or variable are independent. Changing one leaves
    /// the original unchanged, and default gives 0, null strings and DateTime.MinValue.
    /// </summary>
    public struct TimeSlipPicklistDTO
    {
        /// <summary>
        /// Fields are declared together before the properties; each property reads and writes
        /// exactly one of them.
        /// </summary>
        private string number;
        private int id;
        private DateTime attendancedate;
        private string employeecode;
        private string employeename;
        private string permissiontype;

        public string Number
        {
            get { return number; }
            set { number = value; }
        }
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        public DateTime AttendanceDate
        {
            get { return attendancedate; }
            set { attendancedate = value; }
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
        public string PermissionType
        {
            get { return permissiontype; }
            set { permissiontype = value; }
        }
    }
}
