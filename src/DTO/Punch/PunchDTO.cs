/*
 * Defines two data carriers for attendance punches. PunchDTO holds a single punch: who punched and
 * when, status and verification bytes, optional biometric bytes, geographic, site and device
 * details, a reason, notification contacts and a list of AlfrescoUpdateDTO records. PunchReportDTO
 * is a much wider flat row for punch reports, mixing raw times, pre-formatted time strings, shift,
 * leave, site address and contact columns. Neither class computes anything: every property just
 * reads or writes its field. Any pairing between a value and its text form must therefore be kept
 * by the code that fills them.
 */
using System;
using System.Collections.Generic;

using Evrenia.FrameworkDAL.DTO.Alfresco;

namespace Evrenia.PayrollDAL.DTO.Punch
{
    public class PunchDTO
    {
        /// <summary>
        /// Stored as text, separately from the numeric PunchPunchTime; the class never derives one
        /// from the other.
        /// </summary>
        int punchid;
        String punchcalintime;

        int employeeid;
        String employeecode;
        String employeename;
        /// <summary>
        /// Attendance date and punch date are separate values, and neither setter touches the
        /// other, so the two can hold different days.
        /// </summary>
        DateTime punchattendancedate;
        DateTime punchpunchdate;
        /// <summary>
        /// A short, so assigned values must fit in 16 bits (-32768 to 32767). No clock conversion
        /// happens in this class, and PunchPunchTimeInAMPM is a separate string that is not kept in
        /// step.
        /// </summary>
        short punchpunchtime;
        byte punchpunchstatus;
        /// <summary>
        /// Null unless assigned. The array reference is stored and returned as is, so changing the
        /// array after setting it changes what this object holds.
        /// </summary>
        byte[] punchbiometric;
        byte punchverificationstatus;

        /// <summary>
        /// The only string field given an initial value, so a new instance returns an empty string
        /// here instead of null.
        /// </summary>
        String punchgeocode = "";
        String punchpunchtimeinampm;
        String attendancedatestring;
        String punchdatestring;
        String statusstring;
        String mobilenumber;
        String mailids;

        /// <summary>
        /// PunchPunchType, PunchSiteType and PunchRecordType all start at 0, which is also the byte
        /// default, so these initialisers change nothing at construction.
        /// </summary>
        byte punchpunchtype = 0;
        String punchadditionalinformation;
        byte punchsitetype = 0;
        /// <summary>
        /// Site, device and reason ids all start at -1 instead of 0, so a freshly built punch
        /// reports -1 for each until a real id is set.
        /// </summary>
        int punchsiteid = -1;
        String punchsitename;
        String punchgeolocation;

        int deviceid = -1;
        String devicecode;
        String devicename;

        /// <summary>
        /// Each instance gets its own empty list, so Add works without setup; the virtual setter
        /// can still replace it, including with null.
        /// </summary>
        private List<AlfrescoUpdateDTO> alfrescoarray = new List<AlfrescoUpdateDTO>();

        String ouname;

        /// <summary>
        /// Kept beside PunchPunchTime as its own short. Setting one leaves the other unchanged, so
        /// both must be assigned wherever both are needed.
        /// </summary>
        short punchoriginalpunchtime;

        int punchreasonid = -1;
        String punchreasoncode;
        String punchreasonname;
        byte punchrecordtype = 0;
        /// <summary>
        /// A double, while PunchReportDTO carries GeoDistance as a decimal, so copying between the
        /// two needs an explicit cast.
        /// </summary>
        double punchgeodistance=0;
        /// <summary>
        /// A plain int rather than a bool; it starts at 0 and accepts any int value.
        /// </summary>
        int geofencing = 0;
        /// <summary>
        /// Starts at 1, unlike the other flag-like fields here, so a new punch reports 1 unless a
        /// caller sets it otherwise.
        /// </summary>
        int isworkflowapprovalrequired = 1;
        String functionreportingtomailid;
        String functionreportingtomobilenumber;
        String adminreportingtomailid;
        String adminreportingtomobilenumber;

        public int PunchId { get { return punchid; } set { punchid = value; } }
        public int EmployeeId { get { return employeeid; } set { employeeid = value; } }
        public String EmployeeCode { get { return employeecode; } set { employeecode = value; } }
        public String EmployeeName { get { return employeename; } set { employeename = value; } }
        public DateTime PunchAttendanceDate { get { return punchattendancedate; } set { punchattendancedate = value; } }
        public DateTime PunchPunchDate { get { return punchpunchdate; } set { punchpunchdate = value; } }
        public short PunchPunchTime { get { return punchpunchtime; } set { punchpunchtime = value; } }
        /// <summary>
        /// Status and verification are bytes with no named constants here, so any value from 0 to
        /// 255 is accepted.
        /// </summary>
        public byte PunchPunchStatus { get { return punchpunchstatus; } set { punchpunchstatus = value; } }
        public String PunchCalInTime { get { return punchcalintime; } set { punchcalintime = value; } }
        public byte[] PunchBiometric{get { return punchbiometric; } set { punchbiometric = value; } }
        public byte PunchVerificationStatus { get { return punchverificationstatus; } set { punchverificationstatus = value; } }
        public String PunchGeoCode { get { return punchgeocode; } set { punchgeocode = value; } }
        public String PunchPunchTimeInAMPM { get { return punchpunchtimeinampm; } set { punchpunchtimeinampm = value; } }
        public String AttendanceDateString { get { return attendancedatestring; } set { attendancedatestring = value; } }
        public String PunchDateString { get { return punchdatestring; } set { punchdatestring = value; } }
        public String StatusString { get { return statusstring; } set { statusstring = value; } }
        
        /// <summary>
        /// The punching employee's contact fields, and those for the two reporting lines below, are
        /// plain strings with no format check; null means the value was never set.
        /// </summary>
        public String MobileNumber { get { return mobilenumber; } set { mobilenumber = value; } }
        public String MailIds { get { return mailids; } set { mailids = value; } }

        public byte PunchPunchType { get { return punchpunchtype; } set { punchpunchtype = value; } }
        public String PunchAdditionalInformation { get { return punchadditionalinformation; } set { punchadditionalinformation = value; } }

        public byte PunchSiteType { get { return punchsitetype; } set { punchsitetype = value; } }
        public int PunchSiteId { get { return punchsiteid; } set { punchsiteid = value; } }
        public String PunchSiteName { get { return punchsitename; } set { punchsitename = value; } }
        public String PunchGeolocation { get { return punchgeolocation; } set { punchgeolocation = value; } }

        public int DeviceId { get { return deviceid; } set { deviceid = value; } }
        public String DeviceCode { get { return devicecode; } set { devicecode = value; } }
        public String DeviceName { get { return devicename; } set { devicename = value; } }

        /// <summary>
        /// Virtual, so a derived type can change how the attachment list is exposed or stored.
        /// </summary>
        public virtual List<AlfrescoUpdateDTO> AlfrescoArray { get { return alfrescoarray; } set { alfrescoarray = value; } }

        public String OuName { get { return ouname; } set { ouname = value; } }
        public short PunchOriginalPunchTime { get { return punchoriginalpunchtime; } set { punchoriginalpunchtime = value; } }

        public int PunchReasonId { get { return punchreasonid; } set { punchreasonid = value; } }
        public String PunchReasonCode { get { return punchreasoncode; } set { punchreasoncode = value; } }
        public String PunchReasonName { get { return punchreasonname; } set { punchreasonname = value; } }
        public byte PunchRecordType { get { return punchrecordtype; } set { punchrecordtype = value; } }

        public double PunchGeoDistance { get { return punchgeodistance; } set { punchgeodistance = value; } }

        public int GeoFencing { get { return geofencing; } set { geofencing = value; } }

        public int IsWorkflowApprovalRequired { get { return isworkflowapprovalrequired; } set { isworkflowapprovalrequired = value; } }
        public String FunctionReportingToMailId { get { return functionreportingtomailid; } set { functionreportingtomailid = value; } }
        public String FunctionReportingToMobileNumber { get { return functionreportingtomobilenumber; } set { functionreportingtomobilenumber = value; } }
        public String AdminReportingToMailId { get { return adminreportingtomailid; } set { adminreportingtomailid = value; } }
        public String AdminReportingToMobileNumber { get { return adminreportingtomobilenumber; } set { adminreportingtomobilenumber = value; } }
        
    }

    /// <summary>
    /// Flat report row in which every column has its own field. Several values are kept in two
    /// forms, such as WorkedHrs as an int and CallWorkedHrs as a string, or Distance as a double
    /// and GeoDistance as a decimal. No property fills or checks another, so the data source must
    /// set each form it wants shown.
    /// </summary>
    public class PunchReportDTO
    {
        int employeeid;
        String employeecode;
        String employeename;
        String sex;
        int shiftid;
        String shiftcode;
        String shiftdescription;
        String geocode;
        int departmentid;
        String departmentcode;
        String departmentname;
        int statusid;
        String statuscode;
        String statusname;
        /// <summary>
        /// Punch, original, in and out times are held as strings here, while INTime and OUTTime
        /// below are DateTime values, and the two sets are independent.
        /// </summary>
        String punchtime;
        String originalpunchtime;
        int modifieduserid;
        String modifiedusercode;
        String modifiedusername;
        /// <summary>
        /// The modification timestamp is split into a DateTime date and a string time, so a full
        /// timestamp has to be rebuilt from both.
        /// </summary>
        DateTime modifiedondate;
        String modifiedontime;
        DateTime punchdate;
        String inpunchtime;
        String outpunchtime;
        String dailyinpunchtime;
        String dailyoutpunchtime;
        String errormessage;
        /// <summary>
        /// A long, so numbering is not limited to the int range; nothing here assigns it.
        /// </summary>
        long slno;
        String type;
        /// <summary>
        /// Date, PunchDate and AttendanceDate are three separate DateTime columns, and none is
        /// derived from another.
        /// </summary>
        DateTime date;
        int punchid;
        String locationcode;
        String locationname;
        String calendarname;
        String devicecode;
        String devicename;
        String callworkedhrs;
        String callmandays;
        String locationgeocode;
        double distance;
        String reasonname;
        String recordtype;
        /// <summary>
        /// These are ints, so they hold whole numbers only; assigning from a double or decimal
        /// needs an explicit cast, which drops the fraction.
        /// </summary>
        int workedhrs;
        int mandays;
        String designation;
        String leavename;
        String leavestatus;
        /// <summary>
        /// INTime and OUTTime read as DateTime.MinValue when unset, and nothing checks that OUTTime
        /// falls after INTime.
        /// </summary>
        DateTime intime;
        DateTime outtime;
        String daytype;
        String weekofftype;
        String weeklyoff;
        String reportingtocode;
        String reportingtoname;
        int siteid;
        DateTime attendancedate;
        /// <summary>
        /// Two differently typed columns under separate names, the string DiffiencePunch and the
        /// int PunchDifference; setting one does not update the other.
        /// </summary>
        String diffiencepunch;
        int punchdifference;
        /// <summary>
        /// An int here, while PunchDTO holds PunchSiteType as a byte, so moving a value from this
        /// row into a punch needs an explicit cast.
        /// </summary>
        int sitetype;
        String unitcode;
        String unitname;
        decimal geodistance;


        /// <summary>
        /// The five address lines and the contact person columns are optional strings that read as
        /// null when the source leaves them unset.
        /// </summary>
        String address1;
        String address2;
        String address3;
        String address4;
        String address5;
        String contactpersonname;
        String contactpersonsalutation;
        String contactpersondesignation;
        String contactpersonphoneno;
        String contactpersonmobileno;
        String remarks;

        public String LocationGeoCode { get { return locationgeocode; } set { locationgeocode = value; } }
        public String ReasonName { get { return reasonname; } set { reasonname = value; } }
        public String RecordType { get { return recordtype; } set { recordtype = value; } }
        public double Distance { get { return distance; } set { distance = value; } }
        public String CallWorkedHrs { get { return callworkedhrs; } set { callworkedhrs = value; } }
        public String CallManDays { get { return callmandays; } set { callmandays = value; } }
        public long SlNo { get { return slno; } set { slno = value; } }
        public String Type { get { return type; } set { type = value; } }
        public String GeoCode { get { return geocode; } set { geocode = value; } }
        public DateTime Date { get { return date; } set { date = value; } }
        public int PunchId { get { return punchid; } set { punchid = value; } }
        public int EmployeeId { get { return employeeid; } set { employeeid = value; } }
        public String EmployeeCode { get { return employeecode; } set { employeecode = value; } }
        public String EmployeeName { get { return employeename; } set { employeename = value; } }
        public String Sex { get { return sex; } set { sex = value; } }
        public int ShiftId { get { return shiftid; } set { shiftid = value; } }
        public String ShiftCode { get { return shiftcode; } set { shiftcode = value; } }
        public String ShiftDescription { get { return shiftdescription; } set { shiftdescription = value; } }
        public int DepartmentId { get { return departmentid; } set { departmentid = value; } }
        public String DepartmentCode { get { return departmentcode; } set { departmentcode = value; } }
        public String DepartmentName { get { return departmentname; } set { departmentname = value; } }
        public int StatusId { get { return statusid; } set { statusid = value; } }
        public String StatusCode { get { return statuscode; } set { statuscode = value; } }
        public String StatusName { get { return statusname; } set { statusname = value; } }
        public String PunchTime { get { return punchtime; } set { punchtime = value; } }
        public String OriginalPunchTime { get { return originalpunchtime; } set { originalpunchtime = value; } }
        public int ModifiedUserId { get { return modifieduserid; } set { modifieduserid = value; } }
        public String ModifiedUserCode { get { return modifiedusercode; } set { modifiedusercode = value; } }
        public String ModifiedUserName { get { return modifiedusername; } set { modifiedusername = value; } }
        public DateTime ModifiedOnDate { get { return modifiedondate; } set { modifiedondate = value; } }
        public String ModifiedOnTime { get { return modifiedontime; } set { modifiedontime = value; } }
        public DateTime PunchDate { get { return punchdate; } set { punchdate = value; } }
        public String INPunchTime { get { return inpunchtime; } set { inpunchtime = value; } }
        public String OUTPunchTime { get { return outpunchtime; } set { outpunchtime = value; } }
        public String DailyINPunchTime { get { return dailyinpunchtime; } set { dailyinpunchtime = value; } }
        public String DailyOUTPunchTime { get { return dailyoutpunchtime; } set { dailyoutpunchtime = value; } }
        public String ErrorMessage { get { return errormessage; } set { errormessage = value; } }
        public String LocationCode { get { return locationcode; } set { locationcode = value; } }
        public String LocationName { get { return locationname; } set { locationname = value; } }

        public String DeviceCode { get { return devicecode; } set { devicecode = value; } }
        public String DeviceName { get { return devicename; } set { devicename = value; } }

        public String Designation { get { return designation; } set { designation = value; } }

        public String LeaveName { get { return leavename; } set { leavename = value; } }
        public String LeaveStatus { get { return leavestatus; } set { leavestatus = value; } }

        

        public int WorkedHrs { get { return workedhrs; } set { workedhrs = value; } }
        public int ManDays { get { return mandays; } set { mandays = value; } }
        public DateTime INTime { get { return intime; } set { intime = value; } }
        public DateTime OUTTime { get { return outtime; } set { outtime = value; } }

        public String DayType { get { return daytype; } set { daytype = value; } }
        public String WeekOffType { get { return weekofftype; } set { weekofftype = value; } }
        public String WeeklyOff { get { return weeklyoff; } set { weeklyoff = value; } }

        public String ReportingToCode { get { return reportingtocode; } set { reportingtocode = value; } }
        public String ReportingToName { get { return reportingtoname; } set { reportingtoname = value; } }

        public int SiteId { get { return siteid; } set { siteid = value; } }
        
        public DateTime AttendanceDate { get { return attendancedate; } set { attendancedate = value; } }

        public String DiffiencePunch { get { return diffiencepunch; } set { diffiencepunch = value; } }
        public int PunchDifference { get { return punchdifference; } set { punchdifference = value; } }

        public int SiteType { get { return sitetype; } set { sitetype = value; } }
        public String UnitCode { get { return unitcode; } set { unitcode = value; } }
        public String UnitName { get { return unitname; } set { unitname = value; } }

        public String CalendarName { get { return calendarname; } set { calendarname = value; } }

        
        public String Address1 { get { return address1; } set { address1 = value; } }
        public String Address2 { get { return address2; } set { address2 = value; } }
        public String Address3 { get { return address3; } set { address3 = value; } }
        public String Address4 { get { return address4; } set { address4 = value; } }
        public String Address5 { get { return address5; } set { address5 = value; } }
        public String ContactPersonName { get { return contactpersonname; } set { contactpersonname = value; } }
        public String ContactPersonSalutation { get { return contactpersonsalutation; } set { contactpersonsalutation = value; } }
        public String ContactPersonDesignation { get { return contactpersondesignation; } set { contactpersondesignation = value; } }
        public String ContactPersonPhoneNo { get { return contactpersonphoneno; } set { contactpersonphoneno = value; } }
        public String ContactPersonMobileNo { get { return contactpersonmobileno; } set { contactpersonmobileno = value; } }
        public String Remarks { get { return remarks; } set { remarks = value; } }
        public decimal GeoDistance { get { return geodistance; } set { geodistance = value; } }
    }
}
