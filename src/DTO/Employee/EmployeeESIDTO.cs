/*
 * Holds one employee's ESI record as a mutable bag of values. Each public property reads and
 * writes its own private field directly, with no validation, conversion or change tracking, so
 * whatever a caller assigns comes back unchanged.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.Employee
{
    public class EmployeeESIDTO
    {
        private int employeeid;

        private string employeeesinumber;

        /// <summary>
        /// If never assigned this stays DateTime.MinValue, the struct default, so a missing join
        /// date looks like that value rather than null.
        /// </summary>
        private DateTime employeeesijoindate;

        private double employeeemployeeesipercentage;

        /// <summary>
        /// This and the other byte fields accept any value from 0 to 255; nothing in this class
        /// limits them to particular codes.
        /// </summary>
        private byte employeeistdsapplicable;

        private byte employeeesistatus;

        private byte employeeisesiapplicable;

        private string employeeesidispensary;

        private byte employeeisesihourlycontribution;

        public int EmployeeId { get => employeeid; set => employeeid = value; }
        public string EmployeeESINumber { get => employeeesinumber; set => employeeesinumber = value; }
        public DateTime EmployeeESIJoinDate { get => employeeesijoindate; set => employeeesijoindate = value; }
        public double EmployeeEmployeeESIPercentage { get => employeeemployeeesipercentage; set => employeeemployeeesipercentage = value; }
        public byte EmployeeIsTDSApplicable { get => employeeistdsapplicable; set => employeeistdsapplicable = value; }
        public byte EmployeeESIStatus { get => employeeesistatus; set => employeeesistatus = value; }
        public byte EmployeeIsESIApplicable { get => employeeisesiapplicable; set => employeeisesiapplicable = value; }
        public string EmployeeESIDispensary { get => employeeesidispensary; set => employeeesidispensary = value; }
        public byte EmployeeIsESIHourlyContribution { get => employeeisesihourlycontribution; set => employeeisesihourlycontribution = value; }
    }
}
