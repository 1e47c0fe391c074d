/*
 * Holds one employee's data for reports as a flat set of read-write properties, each backed by its
 * own private field with no checks or side effects, so every value reads back exactly as it was
 * last assigned. Text fields start as null, and the department, designation and reporting-to
 * objects also stay null until a caller fills them, so code that reads through them must test for
 * null first. Every property is virtual, so a derived type can replace any accessor.
 */
using Evrenia.DevadminDAL.DTO.Base;

namespace Evrenia.PayrollDAL.Poco.Reporting
{
    public class EmployeeReport
    {
        private int id;

        public virtual int Id
        {
            get { return id; }
            set { id = value; }
        }



        private string code;

        public virtual string Code
        {
            get { return code; }
            set { code = value; }
        }



        private string name;

        public virtual string Name
        {
            get { return name; }
            set { name = value; }
        }



        private string fathername;

        public virtual string FatherName
        {
            get { return fathername; }
            set { fathername = value; }
        }



        private string mothername;

        public virtual string MotherName
        {
            get { return mothername; }
            set { mothername = value; }
        }



        private string spousename;

        public virtual string SpouseName
        {
            get { return spousename; }
            set { spousename = value; }
        }



        private Evrenia.AdminDAL.Poco.Reporting.DepartmentReport department;

        public virtual Evrenia.AdminDAL.Poco.Reporting.DepartmentReport Department
        {
            get { return department; }
            set { department = value; }
        }


        private Evrenia.FrameworkDAL.Poco.Reporting.GcmReport designation;

        public virtual Evrenia.FrameworkDAL.Poco.Reporting.GcmReport Designation
        {
            get { return designation; }
            set { designation = value; }
        }



        private string primaryemailid;

        public virtual string PrimaryEMailId
        {
            get { return primaryemailid; }
            set { primaryemailid = value; }
        }



        private string primarymobile;

        public virtual string PrimaryMobile
        {
            get { return primarymobile; }
            set { primarymobile = value; }
        }



        /// <summary>
        /// Two separate reporting-to links are kept: AdminReportingTo holds a UserReport and
        /// EmployeeReportingTo holds an EmployeeReportingTo. Neither setter touches the other, so
        /// callers that fill one must also fill the other themselves if both should agree.
        /// </summary>
        private Evrenia.FrameworkDAL.Poco.Reporting.UserReport adminreportingto;

        public virtual Evrenia.FrameworkDAL.Poco.Reporting.UserReport AdminReportingTo
        {
            get { return adminreportingto; }
            set { adminreportingto = value; }
        }


        private Evrenia.PayrollDAL.Poco.Reporting.EmployeeReportingTo employeereportingto;

        public virtual Evrenia.PayrollDAL.Poco.Reporting.EmployeeReportingTo EmployeeReportingTo
        {
            get { return employeereportingto; }
            set { employeereportingto = value; }
        }
    }
}
