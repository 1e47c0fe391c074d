/*
 * Holds one employee row with identity, department and designation names, joining date and four
 * address lines. Each property is a plain get/set over its own private field with no checks. It
 * derives from ReportPaginationDTO, so the row also carries that base type's members.
 */
using System;
using Evrenia.DevadminDAL.DTO.Base;

namespace Evrenia.PayrollDAL.DTO.Employee
{
    public class EmployeeAppointmentStaffDetailsDTO : ReportPaginationDTO
    {
        int employeeid;
        string employeecode;
        string employeename;
        string departmentname;
        string designationname;
        /// <summary>
        /// DateTime is a value type, so a joining date that is never set reads as DateTime.MinValue
        /// rather than null, and a consumer cannot tell it apart from a real value.
        /// </summary>
        DateTime dateofjoining;
        string empaddressline1;
        string empaddressline2;
        string empaddressline3;
        string empaddressline4;

        public int EmployeeId { get => employeeid; set => employeeid = value; }
        public string EmployeeCode { get => employeecode; set => employeecode = value; }
        public string EmployeeName { get => employeename; set => employeename = value; }
        public string DepartmentName { get => departmentname; set => departmentname = value; }
        public string DesignationName { get => designationname; set => designationname = value; }
        public DateTime DateOfJoining { get => dateofjoining; set => dateofjoining = value; }
        public string EmpAddressLine1 { get => empaddressline1; set => empaddressline1 = value; }
        public string EmpAddressLine2 { get => empaddressline2; set => empaddressline2 = value; }
        public string EmpAddressLine3 { get => empaddressline3; set => empaddressline3 = value; }
        public string EmpAddressLine4 { get => empaddressline4; set => empaddressline4 = value; }

        public EmployeeAppointmentStaffDetailsDTO()
        {

        }
    }
}
