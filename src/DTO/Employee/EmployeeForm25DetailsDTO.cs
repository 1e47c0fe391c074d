/*
 * Holds one row with an employee's identity, department name, confirmation date and a single
 * nominee's name and relation. Each value is a plain accessor over its own field, on top of
 * ReportPaginationDTO.
 */
using System;
using Evrenia.DevadminDAL.DTO.Base;

namespace Evrenia.PayrollDAL.DTO.Employee
{
    public class EmployeeForm25DetailsDTO : ReportPaginationDTO
    {
        int employeeid;
        string employeecode;
        string employeename;
        string departmentname;
        /// <summary>
        /// An unset confirmation date reads as DateTime.MinValue, not null.
        /// </summary>
        DateTime dateofconfirmation;
        string nomineename;
        string nrelation;

        public int EmployeeId { get => employeeid; set => employeeid = value; }
        public string EmployeeCode { get => employeecode; set => employeecode = value; }
        public string EmployeeName { get => employeename; set => employeename = value; }
        public string DepartmentName { get => departmentname; set => departmentname = value; }
        public DateTime DateOfConfirmation { get => dateofconfirmation; set => dateofconfirmation = value; }
        public string NomineeName { get => nomineename; set => nomineename = value; }
        public string NRelation { get => nrelation; set => nrelation = value; }

        public EmployeeForm25DetailsDTO()
        {

        }
    }
}
