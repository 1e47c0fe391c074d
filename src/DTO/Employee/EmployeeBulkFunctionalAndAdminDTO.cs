/*
 * Holds one row of an employee's reporting lines: the employee and department, a functional
 * report-to employee and an admin report-to employee, each by id, code and name, plus a serial
 * number and a VersionFrom date. All members are plain read-write properties, and only VersionFrom
 * starts with a non-default value.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.Employee
{
    public class EmployeeBulkFunctionalAndAdminDTO
    {
        /// <summary>
        /// Today's date with the time of day removed; for example 14:30 on a given day becomes
        /// midnight of that day. The value is set when each instance is created.
        /// </summary>
        private DateTime versionfrom = DateTime.SpecifyKind(DateTime.Today, DateTimeKind.Unspecified);
        /// <summary>
        /// Slno is a long, whereas CurrentAndPreviousPayDetailsDTO keeps its serial number as an
        /// int.
        /// </summary>
        private long slno;
        private int employeeid;
        private string employeecode;
        private string employeename;
        private string departmentname;
        private int functionalreporttoemployeeid;
        private string functionalreporttoemployeecode;
        private string functionalreporttoemployeename;
        private int adminreporttoid;
        private string adminreporttocode;
        private string adminreporttoname;

        public long Slno { get => slno; set => slno = value; }
        public int EmployeeId { get => employeeid; set => employeeid = value; }
        public string EmployeeCode { get => employeecode; set => employeecode = value; }
        public string EmployeeName { get => employeename; set => employeename = value; }
        public string DepartmentName { get => departmentname; set => departmentname = value; }
        public int FunctionalReportToEmployeeId { get => functionalreporttoemployeeid; set => functionalreporttoemployeeid = value; }
        public string FunctionalReportToEmployeeCode { get => functionalreporttoemployeecode; set => functionalreporttoemployeecode = value; }
        public string FunctionalReportToEmployeeName { get => functionalreporttoemployeename; set => functionalreporttoemployeename = value; }
        public int AdminReportToId { get => adminreporttoid; set => adminreporttoid = value; }
        public string AdminReportToCode { get => adminreporttocode; set => adminreporttocode = value; }
        public string AdminReportToName { get => adminreporttoname; set => adminreporttoname = value; }



        /// <summary>
        /// The field initializer uses SpecifyKind, which keeps the ticks of DateTime.Today and only
        /// replaces its Local kind with Unspecified. The date is fixed when the instance is built,
        /// so an instance created just before midnight keeps the earlier day. The setter can
        /// replace the value with any DateTime, including DateTime.MinValue.
        /// </summary>
        public DateTime VersionFrom 
        { 
            get => versionfrom; 
            set => versionfrom = value; 
        }
    }
}
