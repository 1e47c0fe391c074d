/*
 * Holds one row of an alert report. The row holds an organization unit, an employee, a designation
 * and department, attendance and punch dates and times, and a location. It also holds counts of
 * total, success and failure with a failure percent. Each property reads and writes one private
 * field with no checks or calculations, and the class derives from ReportPaginationDTO.
 */
using Evrenia.DevadminDAL.DTO.Base;
using System;

namespace Evrenia.PayrollDAL.DTO.Employee
{
    public class RandomAlertReportDTO : ReportPaginationDTO
    {
        private string oucode;
        private string organizationunitname;
        private string employeecode;
        private string employeename;
        private string gcmname;
        private string departmentname;
        private string departmentcode;
        /// <summary>
        /// attendanceDate and punchdate are separate DateTime values. punchtime and verifiedtime
        /// are ints, while callverifiedtime is a string, so the two verified times can differ in
        /// both type and value.
        /// </summary>
        private DateTime attendanceDate;
        private DateTime punchdate;
        private int punchtime;
        private string sf;
        private int verifiedtime;
        private string locationname;
        /// <summary>
        /// total, success, failure and failurepercent are all stored values. Setting Total to 20,
        /// Success to 15 and Failure to 5 leaves FailurePercent at 0 until it is assigned, and
        /// nothing checks that success plus failure equals total.
        /// </summary>
        private int total;
        private int success;
        private int failure;
        private double failurepercent;
        private string callverifiedtime;

        public string CallVerifiedTime
        {
            get { return callverifiedtime; }
            set { callverifiedtime = value; }
        }
        public string OUCode
        {
            get { return oucode; }
            set { oucode = value; }
        }
        /// <summary>
        /// OUName reads and writes organizationunitname, a field whose name differs from the
        /// property's.
        /// </summary>
        public string OUName
        {
            get { return organizationunitname; }
            set { organizationunitname = value; }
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
        /// <summary>
        /// Designation reads and writes the field gcmname.
        /// </summary>
        public string Designation
        {
            get { return gcmname; }
            set { gcmname = value; }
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
        public DateTime AttendanceDate
        {
            get { return attendanceDate; }
            set { attendanceDate = value;  }
        }
        public DateTime PunchDate
        {
            get { return punchdate; }
            set { punchdate = value; }
        }
        public int PunchTime
        {
            get { return punchtime; }
            set { punchtime = value; }
        }
        public string SF
        {
            get { return sf; }
            set { sf = value; }
        }
        public int VerifiedTime
        {
            get { return verifiedtime; }
            set { verifiedtime = value; }
        }
        public string Locationname
        {
            get { return locationname; }
            set { locationname = value; }
        }
        public int Total
        {
            get { return total; }
            set { total = value; }
        }
        public int Success
        {
            get { return success; }
            set { success = value; }
        }
        public int Failure
        {
            get { return failure; }
            set { failure = value; }
        }
        public double FailurePercent
        {
            get { return failurepercent; }
            set { failurepercent = value; }
        }

    }
}
