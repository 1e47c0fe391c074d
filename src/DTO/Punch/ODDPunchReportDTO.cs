/*
 * Carries one row of a paged report listing an employee with department, designation, work type,
 * salary grade, batch and employee type, plus a date and remarks. Every property is a direct
 * get/set of its field, and paging members come from ReportPaginationDTO.
 */
using System;
using Evrenia.DevadminDAL.DTO.Base;

namespace Evrenia.PayrollDAL.DTO.Punch
{
    public class ODDPunchReportDTO : ReportPaginationDTO
    {
        private int employeeid;
        private string employeecode;
        private string employeename;
        private string departmentcode;
        private string departmentname;
        private string designationcode;
        private string designationname;
        private string worktypecode;
        private string worktypename;
        private string salarygradecode;
        private string salarygradename;
        /// <summary>
        /// Batch and BatchCode are both free text and are set independently; nothing ties one to
        /// the other.
        /// </summary>
        private string batch;
        private string batchcode;
        private string employeetypecode;
        private string employeetypename;
        /// <summary>
        /// There is no time handling here, and a row whose date was never set reports
        /// DateTime.MinValue, which any code rendering the report has to allow for.
        /// </summary>
        private DateTime date;
        private string remarks;
        public string Batch { get { return batch; } set { batch = value; } }
        public string BatchCode { get { return batchcode; } set { batchcode = value; } }
        public string EmployeeTypeCode { get { return employeetypecode; } set { employeetypecode = value; } }
        public string EmployeeTypeName { get { return employeetypename; } set { employeetypename = value; } }
        public string DesignationCode { get { return designationcode; } set { designationcode = value; } }
        public string DesignationName { get { return designationname; } set { designationname = value; } }

        /// <summary>
        /// EmployeeId is the only numeric key in the row; every other descriptive column is a
        /// string that stays null when not populated.
        /// </summary>
        public int EmployeeId { get { return employeeid; } set { employeeid = value; } }
        public string EmployeeCode { get { return employeecode; } set { employeecode = value; } }
        public string EmployeeName { get { return employeename; } set { employeename = value; } }

        public string WorkTypeCode { get { return worktypecode; } set { worktypecode = value; } }
        public string WorkTypeName { get { return worktypename; } set { worktypename = value; } }

        public string DepartmentCode { get { return departmentcode; } set { departmentcode = value; } }
        public string DepartmentName { get { return departmentname; } set { departmentname = value; } }

        public string SalaryGradeCode { get { return salarygradecode; } set { salarygradecode = value; } }
        public string SalaryGradeName { get { return salarygradename; } set { salarygradename = value; } }

        public DateTime Date { get { return date; } set { date = value; } }
        public string Remarks { get { return remarks; } set { remarks = value; } }
    }
}
