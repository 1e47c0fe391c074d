/*
 * Carries one employee's ESI number, end date and leaving reason, each property passing straight
 * through to its backing field with no checks.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.Employee
{
    public class EmployeeESILeavingDTO
    {
        private int employeeid;

        private string employeeesinumber;

        /// <summary>
        /// Remains DateTime.MinValue until a value is assigned.
        /// </summary>
        private DateTime employeeesienddate;

        private string employeereasonforesileaving;

        public int EmployeeId { get => employeeid; set => employeeid = value; }
        public string EmployeeESINumber { get => employeeesinumber; set => employeeesinumber = value; }
        public DateTime EmployeeESIEndDate { get => employeeesienddate; set => employeeesienddate = value; }
        public string EmployeeReasonForESILeaving { get => employeereasonforesileaving; set => employeereasonforesileaving = value; }

    }
}
