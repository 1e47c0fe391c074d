/*
 * Holds one row of an employee list report: identity, department, sex, three dates and service
 * length, all as plain get/set values. The dates are kept as strings and service length as two
 * ints, and nothing converts or checks either.
 */
using Evrenia.DevadminDAL.DTO.Base;

namespace Evrenia.PayrollDAL.DTO.Employee
{
    /// <summary>
    /// Derives from ReportPaginationDTO, so these rows can be used wherever that base type is
    /// expected.
    /// </summary>
    public class IncrementListDTO : ReportPaginationDTO
    {
        #region Members

        private int employeeid;
        private string employeecode;
        private string employeename;
        private int departmentid;
        private string departmentcode;
        private string departmentname;
        private string sex;
        /// <summary>
        /// These three dates are strings rather than DateTime, so their format is whatever the
        /// setter supplies, and ordering them orders text, not dates.
        /// </summary>
        private string lastrevisiondate;
        private string doj;
        private string dob;
        /// <summary>
        /// noofyears and months are separate ints. Neither is derived from doj, and months is not
        /// limited to 0 through 11 here.
        /// </summary>
        private int noofyears;
        private int months;
        #endregion

        #region Properties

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
        public int DepartmentId
        {
            get { return departmentid; }
            set { departmentid = value; }
        }
        public string DepartmentName
        {
            get { return departmentname; }
            set { departmentname = value; }
        }
        public string DepartmentCode
        {
            get { return departmentcode; }
            set { departmentcode = value; }
        }
        public string Sex
        {
            get { return sex; }
            set { sex = value; }
        }
        public string DOB
        {
            get { return dob; }
            set { dob = value; }
        }
        public string DOJ
        {
            get { return doj; }
            set { doj = value; }
        }
        public string LastRevisionDate
        {
            get { return lastrevisiondate; }
            set { lastrevisiondate = value; }
        }
        public int NoofYears
        {
            get { return noofyears; }
            set { noofyears = value; }
        }

        public int Months
        {
            get { return months; }
            set { months = value; }
        }
        #endregion
    }
}
