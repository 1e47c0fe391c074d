/*
 * Describes one employee row with department and designation names, confirmation date, and
 * father's and spouse's names. The properties store and return values unchanged, and the class
 * derives from ReportPaginationDTO.
 */
using System;
using Evrenia.DevadminDAL.DTO.Base;

namespace Evrenia.PayrollDAL.DTO.Employee
{
    public class EmployeeInductionProgramDetailsDTO : ReportPaginationDTO
    {
        int employeeid;
        string employeecode;
        string employeename;
        string departmentname;
        DateTime dateofconfirmation;
        string designationname;
        /// <summary>
        /// The names are independent strings; SpouseName stays null unless something assigns it.
        /// </summary>
        string fathername;
        string spousename;

        public int EmployeeId { get => employeeid; set => employeeid = value; }
        public string EmployeeCode { get => employeecode; set => employeecode = value; }
        public string EmployeeName { get => employeename; set => employeename = value; }
        public string DepartmentName { get => departmentname; set => departmentname = value; }
        public DateTime DateOfConfirmation { get => dateofconfirmation; set => dateofconfirmation = value; }
        public string DesignationName { get => designationname; set => designationname = value; }
        public string FatherName { get => fathername; set => fathername = value; }
        public string SpouseName { get => spousename; set => spousename = value; }

        public EmployeeInductionProgramDetailsDTO()
        {

        }
    }
}
