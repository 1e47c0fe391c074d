/*
 * Carries one employee row with the same identity, department, designation and address fields as
 * the staff-details row, plus actual date of birth and father's name. Properties only read and
 * write their backing fields, with no validation or conversion. The class derives from
 * ReportPaginationDTO, so each row also brings that base type's members.
 */
using System;
using Evrenia.DevadminDAL.DTO.Base;

namespace Evrenia.PayrollDAL.DTO.Employee
{
    public class EmployeeAppointmentWorkDetailsDTO : ReportPaginationDTO
    {
        int employeeid;
        string employeecode;
        string employeename;
        string departmentname;
        string designationname;
        /// <summary>
        /// Both dates are non-nullable DateTime, so an instance filled without them reports
        /// DateTime.MinValue; any age or service-length figure taken from such a row starts from
        /// that value.
        /// </summary>
        DateTime actualdateofbirth;
        DateTime dateofjoining;
        string fathername;
        /// <summary>
        /// The address is kept as four separate lines with no joining or trimming, and any line
        /// left unset stays null.
        /// </summary>
        string empaddressline1;
        string empaddressline2;
        string empaddressline3;
        string empaddressline4;

        public int EmployeeId { get => employeeid; set => employeeid = value; }
        public string EmployeeCode { get => employeecode; set => employeecode = value; }
        public string EmployeeName { get => employeename; set => employeename = value; }
        public string DepartmentName { get => departmentname; set => departmentname = value; }
        public string DesignationName { get => designationname; set => designationname = value; }
        public DateTime ActualDateOfBirth { get => actualdateofbirth; set => actualdateofbirth = value; }
        public DateTime DateOfJoining { get => dateofjoining; set => dateofjoining = value; }
        public string FatherName { get => fathername; set => fathername = value; }
        public string EmpAddressLine1 { get => empaddressline1; set => empaddressline1 = value; }
        public string EmpAddressLine2 { get => empaddressline2; set => empaddressline2 = value; }
        public string EmpAddressLine3 { get => empaddressline3; set => empaddressline3 = value; }
        public string EmpAddressLine4 { get => empaddressline4; set => empaddressline4 = value; }

        public EmployeeAppointmentWorkDetailsDTO()
        {

        }
    }
}
