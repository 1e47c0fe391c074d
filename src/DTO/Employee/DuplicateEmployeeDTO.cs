/*
 * Holds the identifying data of one employee record: code, name, date of birth, parents' names and
 * several identity and fund numbers. It has plain read-write properties and no matching logic of
 * its own.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.Employee
{
    public class DuplicateEmployeeDTO
    {
        private int employeeid;
        private string employeecode;
        private string employeename;
        private DateTime dateofbirth;
        private string fathername;
        private string mothername;
        private string aadharnumber;
        private string pfnumber;
        private string esinumber;
        private string pfuannumber;
        public int EmployeeId { get => employeeid; set => employeeid = value; }
        public string EmployeeCode { get => employeecode; set => employeecode = value; }
        public string EmployeeName { get => employeename; set => employeename = value; }
        public DateTime DateOfBirth { get => dateofbirth; set => dateofbirth = value; }
        public string FatherName { get => fathername; set => fathername = value; }
        public string MotherName { get => mothername; set => mothername = value; }
        /// <summary>
        /// The public property is spelled AdharNumber while its field is aadharnumber. Code that
        /// binds by property name must use AdharNumber.
        /// </summary>
        public string AdharNumber { get => aadharnumber; set => aadharnumber = value; }
        public string PFNumber { get => pfnumber; set => pfnumber = value; }
        public string ESINumber { get => esinumber; set => esinumber = value; }
        public string PFUANNumber { get => pfuannumber; set => pfuannumber = value; }
        public DuplicateEmployeeDTO()
        { }
    }
}
