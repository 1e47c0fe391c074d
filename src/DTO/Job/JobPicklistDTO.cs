/*
 * A value-type picklist entry for a job: its id, number, title and description, its department,
 * and the employee it reports to, each given as an id, a code and a name. Because it is a struct,
 * it is copied on assignment, so changing a copy taken from a list leaves the stored entry
 * unchanged.
 */
namespace Evrenia.PayrollDAL.DTO.Job
{
    public struct JobPicklistDTO
    {
        #region Variables
        private int jobid;
        private string jobnumber;
        private string jobtitle;
        private string jobdescription;
        /// <summary>
        /// The department and reporting employee ids have no initializer, so in a default value
        /// they are 0, not -1.
        /// </summary>
        private int departmentid;
        private string departmentcode;
        private string departmentname;
        private int reportingtoemployeeid;
        private string reportingtoemployeecode;
        private string reportingtoemployeename;
        #endregion
        #region Properties

        public int JobId { get { return jobid; } set { jobid = value; } }
        public string JobNumber { get { return jobnumber; } set { jobnumber = value; } }
        public string JobTitle { get { return jobtitle; } set { jobtitle = value; } }
        public string JobDescription { get { return jobdescription; } set { jobdescription = value; } }
        public int DepartmentId { get { return departmentid; } set { departmentid = value; } }
        public string DepartmentCode { get { return departmentcode; } set { departmentcode = value; } }
        public string DepartmentName { get { return departmentname; } set { departmentname = value; } }
        public int ReportingToEmployeeId { get { return reportingtoemployeeid; } set { reportingtoemployeeid = value; } }
        public string ReportingToEmployeeCode { get { return reportingtoemployeecode; } set { reportingtoemployeecode = value; } }
        public string ReportingToEmployeeName { get { return reportingtoemployeename; } set { reportingtoemployeename = value; } }
        #endregion
    }
}
