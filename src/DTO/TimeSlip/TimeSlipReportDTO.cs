/*
 * Holds one row of a time slip report. It carries the slip's id, number and dates, and the
 * employee with administrative and functional reporting-to contacts. It also holds the approver,
 * department, shift, business transaction type and organisation unit. Times and durations appear
 * in both raw and text form. Every member is a plain get/set with no conversion between forms, so
 * start times, durations, permission counts and status each need their raw and text fields filled
 * separately by the caller.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.TimeSlip
{
    public class TimeSlipReportDTO
    {
       /// <summary>
       /// Stays 0 until set, like every int field here.
       /// </summary>
       private int timeslipid ;
        public int TimeSlipId
        {
            get { return timeslipid; }
            set { timeslipid = value; }
        }
       private string timeslipnumber ;
        public string TimeSlipNumber
        {
            get { return timeslipnumber; }
            set { timeslipnumber = value; }
        }
       /// <summary>
       /// The slip date and the attendance date further down are separate, and no check ties one to
       /// the other.
       /// </summary>
       private DateTime timeslipdate;
        public DateTime TimeSlipDate
        {
            get { return timeslipdate; }
            set { timeslipdate = value; }
        }
       private int employeeid ;
        public int EmployeeId
        {
            get { return employeeid; }
            set { employeeid = value; }
        }
       private string employeecode ;
        public string EmployeeCode
        {
            get { return employeecode; }
            set { employeecode = value; }
        }
       private string employeename ;
        public string EmployeeName
        {
            get { return employeename; }
            set { employeename = value; }
        }
       /// <summary>
       /// The administrative and functional reporting-to contacts each have their own code and
       /// name, and none of these is looked up here.
       /// </summary>
       private string adminreportingtocode ;
        public string AdminReportingtoCode
        {
            get { return adminreportingtocode; }
            set { adminreportingtocode = value; }
        }
       private string adminreportingtoname ;
        public string AdminReportingtoName
        {
            get { return adminreportingtoname; }
            set { adminreportingtoname = value; }
        }
       private string fnreportingtocode ;
        public string FnReportingtoCode
        {
            get { return fnreportingtocode; }
            set { fnreportingtocode = value; }
        }
       private string fnreportingtoname ;
        public string FnReportingtoName
        {
            get { return fnreportingtoname; }
            set { fnreportingtoname = value; }
        }
       /// <summary>
       /// Status is an int here, while the TDS records use a byte; StatusText is filled separately
       /// and never derived from this value.
       /// </summary>
       private int status ;
        public int Status
        {
            get { return status; }
            set { status = value; }
        }
       /// <summary>
       /// The approver id, code and name are independent fields.
       /// </summary>
       private int approvedbyid ;
        public int ApprovedById
        {
            get { return approvedbyid; }
            set { approvedbyid = value; }
        }
       private string approvedbycode ;
        public string ApprovedByCode
        {
            get { return approvedbycode; }
            set { approvedbycode = value; }
        }
       private string approvedbyname ;
        public string ApprovedByName
        {
            get { return approvedbyname; }
            set { approvedbyname = value; }
        }
       private int departmentid ;
        public int DepartmentId
        {
            get { return departmentid; }
            set { departmentid = value; }
        }
       private string departmentcode ;
        public string DepartmentCode
        {
            get { return departmentcode; }
            set { departmentcode = value; }
        }
       private string departmentname ;
        public string DepartmentName
        {
            get { return departmentname; }
            set { departmentname = value; }
        }
       private DateTime timeslipattendancedate;
        public DateTime TimeSlipAttendanceDate
        {
            get { return timeslipattendancedate; }
            set { timeslipattendancedate = value; }
        }
       private int shiftid ;
        public int ShiftId
        {
            get { return shiftid; }
            set { shiftid = value; }
        }
       private string shiftcode ;
        public string ShiftCode
        {
            get { return shiftcode; }
            set { shiftcode = value; }
        }
       private string shiftdescription ;
        public string ShiftDescription
        {
            get { return shiftdescription; }
            set { shiftdescription = value; }
        }
       /// <summary>
       /// A byte code, accepted from 0 to 255, with no meaning given in this class.
       /// </summary>
       private byte timesliptype ;
        public byte TimeSlipType
        {
            get { return timesliptype; }
            set { timesliptype = value; }
        }
       /// <summary>
       /// A short, so its value range is -32768 to 32767; TimeSlipCalDuration and
       /// TimeSlipDurationHour are not computed from it.
       /// </summary>
       private short timeslipduration ;
        public short TimeSlipDuration
        {
            get { return timeslipduration; }
            set { timeslipduration = value; }
        }
       private string timeslipreason ;
        public string TimeSlipReason
        {
            get { return timeslipreason; }
            set { timeslipreason = value; }
        }
       private string timeslipondutylocation ;
        public string TimeSlipOnDutyLocation
        {
            get { return timeslipondutylocation; }
            set { timeslipondutylocation = value; }
        }
       /// <summary>
       /// The raw end and start times are shorts stored as given; nothing checks that the start
       /// comes before the end or works out a duration from them.
       /// </summary>
       private short timesliptimeslipendtime ;
        public short TimeSlipTimeSlipEndTime
        {
            get { return timesliptimeslipendtime; }
            set { timesliptimeslipendtime = value; }
        }
       private short timesliptimeslipstarttime ;
        public short TimeSlipTimeSlipStartTime
        {
            get { return timesliptimeslipstarttime; }
            set { timesliptimeslipstarttime = value; }
        }
       /// <summary>
       /// The text forms of the times are plain strings, kept apart from the short values above.
       /// </summary>
       private string timesliptimeslipcalendtime ;
        public string TimeSlipTimeSlipCalEndTime
        {
            get { return timesliptimeslipcalendtime; }
            set { timesliptimeslipcalendtime = value; }
        }
       private string timesliptimeslipcalstarttime ;
        public string TimeSlipTimeSlipCalStartTime
        {
            get { return timesliptimeslipcalstarttime; }
            set { timesliptimeslipcalstarttime = value; }
        }
       private string timeslipcalduration ;
        public string TimeSlipCalDuration
        {
            get { return timeslipcalduration; }
            set { timeslipcalduration = value; }
        }
       /// <summary>
       /// A double number of hours set by the caller, not converted from TimeSlipDuration.
       /// </summary>
       private double timeslipdurationhour ;
        public double TimeSlipDurationHour
        {
            get { return timeslipdurationhour; }
            set { timeslipdurationhour = value; }
        }
       private int biztransactiontypeid ;
        public int BIZTransactionTypeId
        {
            get { return biztransactiontypeid; }
            set { biztransactiontypeid = value; }
        }
       private string biztransactiontypecode ;
        public string BIZTransactionTypeCode
        {
            get { return biztransactiontypecode; }
            set { biztransactiontypecode = value; }
        }
       private string biztransactiontypename ;
        public string BIZTransactionTypeName
        {
            get { return biztransactiontypename; }
            set { biztransactiontypename = value; }
        }
      /// <summary>
      /// A count of permissions, kept apart from the TotalPermission text below.
      /// </summary>
      private int totalnumberofpermission  ;
        public int TotalNumberofPermission
        {
            get { return totalnumberofpermission; }
            set { totalnumberofpermission = value; }
        }
       /// <summary>
       /// A string total that is not built from TotalNumberofPermission.
       /// </summary>
       private string totalpermssion ;
        public string TotalPermission
        {
            get { return totalpermssion; }
            set { totalpermssion = value; }
        }
       private string oucode;
        public string OUCode
        {
            get { return oucode; }
            set { oucode = value; }
        }
       private string ouname;
        public string OUName
        {
            get { return ouname; }
            set { ouname = value; }
        }
       /// <summary>
       /// Text for the status, set on its own apart from the int Status.
       /// </summary>
       private string statustext;
        public string StatusText
        {
            get { return statustext; }
            set { statustext = value; }
        }

        /// <summary>
        /// These auto-properties have no initialiser, so they read as null until set.
        /// </summary>
        public string PersonalDuration { get; set; }
        public string OfficialDuration { get; set; }
    }
}
