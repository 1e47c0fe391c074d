namespace Evrenia.PayrollDAL.DTO.Employee
{
    /// <summary>
    /// DTO for PayRoll-Employee Qualification Report
    /// </summary>
    public class EmployeeQualificationReportDTO
    {
        /// <summary>
        /// Employee Id
        /// </summary>
        int employeeid;

        /// <summary>
        /// Employee Id
        /// </summary>
        public int EmployeeId
        {
            get { return employeeid; }
            set { employeeid = value; }
        }

        /// <summary>
        /// Employee Code
        /// </summary>
        string employeecode;

        /// <summary>
        /// Employee Code
        /// </summary>
        public string EmployeeCode
        {
            get { return employeecode; }
            set { employeecode = value; }
        }

        /// <summary>
        /// Employee Name
        /// </summary>
        string employeename;

        /// <summary>
        /// Employee Name
        /// </summary>
        public string EmployeeName
        {
            get { return employeename; }
            set { employeename = value; }
        }

        /// <summary>
        /// Employee Qualification Id
        /// </summary>
        int employeequalificationid;

        /// <summary>
        /// Employee Qualification Id
        /// </summary>
        public int EmployeeQualificationId
        {
            // EmployeeQualificationId together with EmployeeQualificationSlNo identifies one
            // qualification line of the employee; the serial number is a short.
            get { return employeequalificationid; }
            set { employeequalificationid = value; }
        }

        /// <summary>
        /// Employee Qualification Sl No
        /// </summary>
        short employeequalificationslno;

        /// <summary>
        /// Employee Qualification Sl No
        /// </summary>
        public short EmployeeQualificationSlNo
        {
            get { return employeequalificationslno; }
            set { employeequalificationslno = value; }
        }

        /// <summary>
        /// Employee Qualification Course
        /// </summary>
        string employeequalificationcourse;

        /// <summary>
        /// Employee Qualification Course
        /// </summary>
        public string EmployeeQualificationCourse
        {
            get { return employeequalificationcourse; }
            set { employeequalificationcourse = value; }
        }

        /// <summary>
        /// Employee Qualification Institute
        /// </summary>
        string employeequalificationinstitute;

        /// <summary>
        /// Employee Qualification Institute
        /// </summary>
        public string EmployeeQualificationInstitute
        {
            get { return employeequalificationinstitute; }
            set { employeequalificationinstitute = value; }
        }

        /// <summary>
        /// Employee Qualification Duration
        /// </summary>
        string employeequalificationduration;

        /// <summary>
        /// Employee Qualification Duration
        /// </summary>
        public string EmployeeQualificationDuration
        {
            get { return employeequalificationduration; }
            set { employeequalificationduration = value; }
        }

        /// <summary>
        /// Employee Qualification From Year
        /// </summary>
        string employeequalificationfromyear;

        /// <summary>
        /// Employee Qualification From Year
        /// </summary>
        public string EmployeeQualificationFromYear
        {
            // The from year is a string while the to year is a decimal, so the two cannot be
            // compared directly without converting one of them.
            get { return employeequalificationfromyear; }
            set { employeequalificationfromyear = value; }
        }

        /// <summary>
        /// Employee Qualification To Year
        /// </summary>
        decimal employeequalificationtoyear;

        /// <summary>
        /// Employee Qualification To Year
        /// </summary>
        public decimal EmployeeQualificationToYear
        {
            // Being a decimal, an unset to year reads as 0 rather than null, which a report cannot
            // tell apart from a stored zero.
            get { return employeequalificationtoyear; }
            set { employeequalificationtoyear = value; }
        }

        /// <summary>
        /// Employee Qualification Grade
        /// </summary>
        string employeequalificationgrade;

        /// <summary>
        /// Employee Qualification Grade
        /// </summary>
        public string EmployeeQualificationGrade
        {
            get { return employeequalificationgrade; }
            set { employeequalificationgrade = value; }
        }

        /// <summary>
        /// Employee Qualification Remarks
        /// </summary>
        string employeequalificationremarks;

        /// <summary>
        /// Employee Qualification Remarks
        /// </summary>
        public string EmployeeQualificationRemarks
        {
            get { return employeequalificationremarks; }
            set { employeequalificationremarks = value; }
        }
    }
}
