/*
 * Records one employee's PF end date and leaving reason together with status and applicability
 * bytes, each exposed through a direct get/set pair.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.Employee
{
    public class EmployeePFLeavingDTO
    {
        private int employeeid;

        private string employeepfnumber;

        /// <summary>
        /// Remains DateTime.MinValue until a value is assigned.
        /// </summary>
        private DateTime employeepfenddate;

        private string employeereasonforpfleaving;

        /// <summary>
        /// Both byte fields store any value from 0 to 255 as given, with no mapping to named codes
        /// here.
        /// </summary>
        private byte employeeispfapplicable;

        private byte employeepfstatus;

        public int EmployeeId { get => employeeid; set => employeeid = value; }
        public string EmployeePFNumber { get => employeepfnumber; set => employeepfnumber = value; }
        public DateTime EmployeePFEndDate { get => employeepfenddate; set => employeepfenddate = value; }
        public string EmployeeReasonForPFLeaving { get => employeereasonforpfleaving; set => employeereasonforpfleaving = value; }
        public byte EmployeePFStatus { get => employeepfstatus; set => employeepfstatus = value; }
        public byte EmployeeIsPFApplicable { get => employeeispfapplicable; set => employeeispfapplicable = value; }
    }
}
