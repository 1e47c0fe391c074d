using System;
using System.Collections.Generic;

namespace Evrenia.PayrollDAL.DTO.VALMEVIORelated
{
    /// <summary>
    /// Employee punch data download
    /// </summary>
    public class DownloadPunchDTO
    {
        /// <summary>
        /// Employee Data
        /// </summary>
        private List<EmployeeDataDTO> employeedata;

        /// <summary>
        /// Employee Data
        /// </summary>
        public List<EmployeeDataDTO> EmployeeData
        {
            // The list is not initialised, so a new instance returns null until one is assigned;
            // callers must check before iterating.
            get { return employeedata; }
            set { employeedata = value; }
        }
    }

    /// <summary>
    /// Employee Attendance Data
    /// </summary>
    public class EmployeeDataDTO
    {
        /// <summary>
        /// Employee Enrollment ID
        /// </summary>
        private string enrollnumber;

        /// <summary>
        /// Employee Punch Date
        /// </summary>
        private string punchdate;

        /// <summary>
        /// Employee Punch In Time
        /// </summary>
        private string punchintime;

        /// <summary>
        /// Employee Punch Out Time
        /// </summary>
        private string punchouttime;

        /// <summary>
        /// WorkHrs
        /// </summary>
        private string workhrs;

        /// <summary>
        /// Attendance Status
        /// </summary>
        private string status;

        /// <summary>
        /// Attendance Over Time
        /// </summary>
        private string ot;

        /// <summary>
        /// Punch Time
        /// </summary>
        private string punchtime;

        /// <summary>
        /// Device ID
        /// </summary>
        private string deviceid;

        /// <summary>
        /// EnrollNumber
        /// </summary>
        public string EnrollNumber
        {
            // Every field of this type is a string, so dates, times, work hours and overtime need
            // parsing before any arithmetic.
            get { return enrollnumber; }
            set { enrollnumber = value; }
        }



        /// <summary>
        /// PunchDate
        /// </summary>
        public string PunchDate
        {
            // Dates and times are kept as raw text; this type neither checks their format nor
            // converts them.
            get { return punchdate; }
            set { punchdate = value; }
        }

        /// <summary>
        /// PunchInTime
        /// </summary>
        public string PunchInTime
        {
            get { return punchintime; }
            set { punchintime = value; }
        }

        /// <summary>
        /// PunchOutTime
        /// </summary>
        public string PunchOutTime
        {
            get { return punchouttime; }
            set { punchouttime = value; }
        }

        /// <summary>
        /// WorkHrs
        /// </summary>
        public string WorkHrs
        {
            // Work hours are stored as text as received and are not calculated from the punch-in
            // and punch-out times.
            get { return workhrs; }
            set { workhrs = value; }
        }

        /// <summary>
        ///  Status
        /// </summary>
        public string Status
        {
            get { return status; }
            set { status = value; }
        }

        /// <summary>
        /// OT
        /// </summary>
        public string OT
        {
            get { return ot; }
            set { ot = value; }
        }

        /// <summary>
        ///  Punch Time
        /// </summary>
        public string PunchTime
        {
            // This single punch time is separate from the in and out times, and any of them may be
            // null.
            get { return punchtime; }
            set { punchtime = value; }
        }

        /// <summary>
        /// DeviceID
        /// </summary>
        public string DeviceId
        {
            get { return deviceid; }
            set { deviceid = value; }
        }
    }

    /// <summary>
    /// New Vendor DTO
    /// </summary>
    public class EmployeeNewVendorDataDTO
    {
        /// <summary>
        /// Employee Code
        /// </summary>
        private string employeecode;

        /// <summary>
        /// Attendance Date
        /// </summary>
        private string attendancedate;

        /// <summary>
        /// Punch Date
        /// </summary>
        private string punchdate;

        /// <summary>
        /// Punch Time
        /// </summary>
        private int punchtime;

        /// <summary>
        /// Device Code
        /// </summary>
        private string devicecode;

        /// <summary>
        /// EmployeeCode
        /// </summary>
        public string EMPLOYEECODE
        {
            // The property names here are all upper case, unlike the other types in this file, so
            // anything that maps them by name must use this exact spelling.
            get { return employeecode; }
            set { employeecode = value; }
        }

        /// <summary>
        /// Attendancedate
        /// </summary>
        public string ATTENDANCEDATE
        {
            get { return attendancedate; }
            set { attendancedate = value; }
        }

        /// <summary>
        /// PunchDate
        /// </summary>
        public string PUNCHDATE
        {
            get { return punchdate; }
            set { punchdate = value; }
        }

        /// <summary>
        /// PunchTime
        /// </summary>
        public int PUNCHTIME
        {
            // Punch time is an int, while the dates beside it are strings, so the time has a
            // numeric encoding and not a text one.
            get { return punchtime; }
            set { punchtime = value; }
        }

        /// <summary>
        /// DeviceCode
        /// </summary>
        public string DEVICECODE
        {
            get { return devicecode; }
            set { devicecode = value; }
        }
    }

    /// <summary>
    /// Getinoutpunches DTO
    /// </summary>
    public class GetInOutPunches
    {
        /// <summary>
        /// Enroll ID
        /// </summary>
        private string enrollid = "";
         
        /// <summary>
        /// From Date
        /// </summary>
        private string fromdate;

        /// <summary>
        /// To Date
        /// </summary>
        private string todate = "";

        /// <summary>
        /// EnrollID
        /// </summary>
        public string EnrollID
        {
            // The enroll id and to-date start as empty strings, but the from-date starts null, so
            // the three are not uniform when left unset.
            get { return enrollid; }
            set { enrollid = value; }
        }

        /// <summary>
        /// FromDate
        /// </summary>
        public string FromDate
        {
            // The from-date has no default and stays null unless a caller sets it.
            get { return fromdate; }
            set { fromdate = value; }
        }

        /// <summary>
        /// ToDate
        /// </summary>
        public string Todate
        {
            // The property is spelled Todate, with a lower-case d, so anything that binds by name
            // must use this exact spelling.
            get { return todate; }
            set { todate = value; }
        }
    }

    /// <summary>
    /// GetRawPunches DTO
    /// </summary>
    public class GetRawPunches
    {
        /// <summary>
        /// Enroll ID
        /// </summary>
        private string enrollid = "";

        /// <summary>
        /// From Date
        /// </summary>
        private string fromdate;

        /// <summary>
        /// To Date
        /// </summary>
        private string todate = "";

        /// <summary>
        /// EnrollID
        /// </summary>
        public string EnrollID
        {
            // The same defaults apply here: enroll id and to-date start empty, while from-date
            // starts null.
            get { return enrollid; }
            set { enrollid = value; }
        }

        /// <summary>
        /// FromDate
        /// </summary>
        public string FromDate
        {
            get { return fromdate; }
            set { fromdate = value; }
        }

        /// <summary>
        /// ToDate
        /// </summary>
        public string Todate
        {
            // The spelling Todate matches GetInOutPunches, so both request types share the same
            // property name.
            get { return todate; }
            set { todate = value; }
        }
    }

    /// <summary>
    /// Employee Master Data set from external HRMS
    /// </summary>
    public class SetEmployeeMasterData
    {
        /// <summary>
        /// Employee Code
        /// </summary>
        private string employeecode;

        /// <summary>
        /// Employee Name
        /// </summary>
        private string employeename;

        /// <summary>
        /// Date of Joining
        /// </summary>
        private string dateofjoining;

        /// <summary>
        /// Date of Birth
        /// </summary>
        private string dateofbirth;

        /// <summary>
        /// Employee Type as per Company
        /// </summary>
        private int employeetype;

        /// <summary>
        /// Company code
        /// </summary>
        private string companycode;

        /// <summary>
        /// Branch Code
        /// </summary>
        private string branchcode = "";

        /// <summary>
        /// Department Code
        /// </summary>
        private string departmentcode = "";

        /// <summary>
        /// Designation Code
        /// </summary>
        private string designationcode = "";

        /// <summary>
        /// Shift Code
        /// </summary>
        private string shiftcode = "";

        /// <summary>
        /// Employee Category
        /// </summary>
        private string employeecategory;

        /// <summary>
        /// Enrollment ID
        /// </summary>
        private int enrollmentid;

        /// <summary>
        /// Employee Status
        /// </summary>
        private int employeestatus;

        /// <summary>
        /// Manager ID
        /// </summary>
        private string managerid = "";

        /// <summary>
        /// Address
        /// </summary>
        private string address = "";

        /// <summary>
        /// Gender
        /// </summary>
        private string gender = "";

        /// <summary>
        /// PhoneNo
        /// </summary>
        private long phoneno = 0;

        /// <summary>
        /// Email ID
        /// </summary>
        private string emailid = "";

        /// <summary>
        /// Passport No
        /// </summary>
        private string passportno = "";

        /// <summary>
        /// Passport Expiry Date
        /// </summary>
        private string passportexpirydate = "";

        /// <summary>
        /// Emirates No
        /// </summary>
        private string emiratesno = "";

        /// <summary>
        /// Nationality
        /// </summary>
        private string nationality = "";

        /// <summary>
        /// Emergency Contact No
        /// </summary>
        private long emergencycontactno = 0;

        /// <summary>
        /// Visa Expiry Date
        /// </summary>
        private string visaexpirydate = "";

        /// <summary>
        /// Termination Date
        /// </summary>
        private string terminationdate = "";

        /// <summary>
        /// Autoshift Eligible
        /// </summary>
        private int isautoshifteligible = 0;

        /// <summary>
        /// Employee Code
        /// </summary>
        public string EmployeeCode
        {
            // Code, name, dates, company and category have no initialiser and stay null until set,
            // while most optional strings default to empty.
            get { return employeecode; }
            set { employeecode = value; }
        }

        /// <summary>
        /// Employee Name
        /// </summary>
        public string EmployeeName
        {
            get { return employeename; }
            set { employeename = value; }
        }

        /// <summary>
        /// Date of Joining
        /// </summary>
        public string DateofJoining
        {
            // Dates are kept as strings; nothing here checks their format.
            get { return dateofjoining; }
            set { dateofjoining = value; }
        }

        /// <summary>
        /// Date of Birth
        /// </summary>
        public string DateofBirth
        {
            get { return dateofbirth; }
            set { dateofbirth = value; }
        }

        /// <summary>
        /// Employee Type
        /// </summary>
        public int EmployeeType
        {
            // Type, enrollment id and status default to 0 when not set, so an unset value cannot
            // be told apart from an explicit 0.
            get { return employeetype; }
            set { employeetype = value; }
        }

        /// <summary>
        /// Company Code
        /// </summary>
        public string CompanyCode
        {
            get { return companycode; }
            set { companycode = value; }
        }

        /// <summary>
        /// Branch Code
        /// </summary>
        public string BranchCode
        {
            get { return branchcode; }
            set { branchcode = value; }
        }

        /// <summary>
        /// Department Code
        /// </summary>
        public string DepartmentCode
        {
            get { return departmentcode; }
            set { departmentcode = value; }
        }

        /// <summary>
        /// Designation Code
        /// </summary>
        public string DesignationCode
        {
            get { return designationcode; }
            set { designationcode = value; }
        }

        /// <summary>
        /// Shift Code
        /// </summary>
        public string ShiftCode
        {
            get { return shiftcode; }
            set { shiftcode = value; }
        }

        /// <summary>
        /// Employee Category
        /// </summary>
        public string EmployeeCategory
        {
            get { return employeecategory; }
            set { employeecategory = value; }
        }

        /// <summary>
        /// Enrollment ID
        /// </summary>
        public int EnrollmentID
        {
            // The enrollment id is an int here, but the punch request types carry their enroll id
            // as a string, so a conversion is needed between them.
            get { return enrollmentid; }
            set { enrollmentid = value; }
        }

        /// <summary>
        /// Employee Status
        /// </summary>
        public int EmployeeStatus
        {
            get { return employeestatus; }
            set { employeestatus = value; }
        }

        /// <summary>
        /// Manager ID
        /// </summary>
        public string ManagerID
        {
            get { return managerid; }
            set { managerid = value; }
        }

        /// <summary>
        /// Address
        /// </summary>
        public string Address
        {
            get { return address; }
            set { address = value; }
        }

        /// <summary>
        /// Gender
        /// </summary>
        public string Gender
        {
            get { return gender; }
            set { gender = value; }
        }

        /// <summary>
        /// Phone No
        /// </summary>
        public long PhoneNo
        {
            // A phone number stored as a long drops any leading zeros and cannot hold a plus sign.
            get { return phoneno; }
            set { phoneno = value; }
        }

        /// <summary>
        /// Email ID
        /// </summary>
        public string EmailID
        {
            get { return emailid; }
            set { emailid = value; }
        }

        /// <summary>
        /// Passport No
        /// </summary>
        public string PassportNo
        {
            get { return passportno; }
            set { passportno = value; }
        }

        /// <summary>
        /// Passport Expiry Date
        /// </summary>
        public string PassportExpiryDate
        {
            get { return passportexpirydate; }
            set { passportexpirydate = value; }
        }

        /// <summary>
        /// Emirates No
        /// </summary>
        public string EmiratesNo
        {
            get { return emiratesno; }
            set { emiratesno = value; }
        }

        /// <summary>
        /// Nationality
        /// </summary>
        public string Nationality
        {
            get { return nationality; }
            set { nationality = value; }
        }

        /// <summary>
        /// Emergency Contact No
        /// </summary>
        public long EmergencyContactNo
        {
            // The emergency contact number is also a long defaulting to 0, so it loses leading
            // zeros in the same way.
            get { return emergencycontactno; }
            set { emergencycontactno = value; }
        }

        /// <summary>
        /// Visa Expiry Date
        /// </summary>
        public string VisaExpiryDate
        {
            get { return visaexpirydate; }
            set { visaexpirydate = value; }
        }

        /// <summary>
        /// Termination Date
        /// </summary>
        public string TerminationDate
        {
            get { return terminationdate; }
            set { terminationdate = value; }
        }

        /// <summary>
        /// Is Auto Shift Eligible
        /// </summary>
        public int IsAutoShiftEligible
        {
            // This is an int flag defaulting to 0; any integer is accepted, not just 0 and 1.
            get { return isautoshifteligible; }
            set { isautoshifteligible = value; }
        }
    }
}
