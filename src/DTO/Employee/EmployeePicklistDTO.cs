/*
 * Carries a flattened view of one employee, including identity, contact, department, designation,
 * branch, location, reporting line and out-of-office details, as pass-through properties over
 * private fields. A new instance starts with a reporting-to id of -1, an empty reporting-to code
 * and name, an out-of-office flag of "No" and empty out-of-office dates. Every other string starts
 * as null and every other number as 0.
 */
namespace Evrenia.PayrollDAL.DTO.Employee
{
    public class EmployeePicklistDTO
    {
        private int id;

        private string code;

        private string name;

        private string primaryemailid;

        private string primarymobile;

        private string defaultimage;

        private string departmentname;

        private string designationname;

        private string ourbranchname;

        /// <summary>
        /// The ids are held in one string rather than a collection; this class neither splits it
        /// nor checks its format.
        /// </summary>
        private string productpricecategoryids;

        private string aadhaarnumber;

        /// <summary>
        /// The parent and reporting-to fields are separate sets with no link between them here;
        /// setting one does not update the other.
        /// </summary>
        private int parentemployeeid;

        private string parentemployeecode;

        private string parentemployeename;

        private int employeelevel;

        private string bloodgroup;

        private int departmentid;

        /// <summary>
        /// EmployeeStatus is a byte and EmployeeNewStatus a string; the class keeps both
        /// independently and derives neither from the other.
        /// </summary>
        private byte employeestatus;

        private string employeenewstatus;

        private string thumbnail;

        /// <summary>
        /// Starts at -1 rather than the int default 0 used by the other id fields, so a new
        /// instance differs from one whose id was set to 0.
        /// </summary>
        private int reportingtoemployeeid = -1;

        private string reportingtoemployeecode = "";

        private string reportingtoemployeename = "";

        private string employeeaddresscity;

        private int locationid;

        private string locationcode;

        private string locationame;

        /// <summary>
        /// The flag is a string initialised to "No", not a bool, so any text may be assigned; the
        /// two dates are also strings, start empty, and are not parsed or compared here.
        /// </summary>
        private string isoutofoffice = "No";

        private string outofofficefromdate = "";

        private string outofofficetodate = "";


        public int Id { get => id; set => id = value; }
        public string Code { get => code; set => code = value; }
        public string Name { get => name; set => name = value; }
        public string PrimaryEMailId { get => primaryemailid; set => primaryemailid = value; }
        public string PrimaryMobile { get => primarymobile; set => primarymobile = value; }
        public string DefaultImage { get => defaultimage; set => defaultimage = value; }
        public string DepartmentName { get => departmentname; set => departmentname = value; }
        public string DesignationName { get => designationname; set => designationname = value; }
        /// <summary>
        /// The property names differ from their backing fields here and for LocationName, so
        /// anything reading properties sees BranchName and LocationName.
        /// </summary>
        public string BranchName { get => ourbranchname; set => ourbranchname = value; }
        public string ProductPriceCategoryIds { get => productpricecategoryids; set => productpricecategoryids = value; }
        public string AadhaarNumber { get => aadhaarnumber; set => aadhaarnumber = value; }
        public int ParentEmployeeId { get => parentemployeeid; set => parentemployeeid = value; }
        public string ParentEmployeeCode { get => parentemployeecode; set => parentemployeecode = value; }
        public string ParentEmployeeName { get => parentemployeename; set => parentemployeename = value; }
        public int EmployeeLevel { get => employeelevel; set => employeelevel = value; }
        public string BloodGroup { get => bloodgroup; set => bloodgroup = value; }
        public int DepartmentId { get => departmentid; set => departmentid = value; }
        public byte EmployeeStatus { get => employeestatus; set => employeestatus = value; }
        public string EmployeeNewStatus { get => employeenewstatus; set => employeenewstatus = value; }
        public string ThumbNail { get => thumbnail; set => thumbnail = value; }
        public int ReportingToEmployeeId { get => reportingtoemployeeid; set => reportingtoemployeeid = value; }
        public string ReportingToEmployeeCode { get => reportingtoemployeecode; set => reportingtoemployeecode = value; }
        public string ReportingToEmployeeName { get => reportingtoemployeename; set => reportingtoemployeename = value; }
        public string EmployeeAddressCity { get => employeeaddresscity; set => employeeaddresscity = value; }
        public int LocationId { get => locationid; set => locationid = value; }
        public string LocationCode { get => locationcode; set => locationcode = value; }
        public string LocationName { get => locationame; set => locationame = value; }
        public string IsOutOfOffice { get => isoutofoffice; set => isoutofoffice = value; }
        public string OutOfOfficeFromDate { get => outofofficefromdate; set => outofofficefromdate = value; }
        public string OutOfOfficeToDate { get => outofofficetodate; set => outofofficetodate = value; }
    }
}
