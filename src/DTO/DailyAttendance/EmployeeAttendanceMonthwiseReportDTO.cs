/*
 * Holds one employee's attendance summary row for a monthwise report, extending
 * ReportPaginationDTO so each row also carries that base type's members. Every property is a plain
 * get/set over a private field with no checks, so totals and monthly figures are not derived from
 * one another here.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.DailyAttendance
{
    public class EmployeeAttendanceMonthwiseReportDTO : Evrenia.DevadminDAL.DTO.Base.ReportPaginationDTO
    {
        private int employeeid;
        public int EmployeeId { get { return employeeid; } set { employeeid = value; } }

        private string employeecode;
        public string EmployeeCode { get { return employeecode; } set { employeecode = value; } }

        private string employeename;
        public string EmployeeName { get { return employeename; } set { employeename = value; } }

        private DateTime dateofjoining;
        /// <summary>
        /// DateTime is a value type, so an unassigned joining date reads as DateTime.MinValue
        /// (0001-01-01) rather than null.
        /// </summary>
        public DateTime DateofJoining { get { return dateofjoining; } set { dateofjoining = value; } }

        /// <summary>
        /// Day counts are decimal, so half days such as 0.5 can be stored; nothing here requires
        /// Presentdays, Leavedays and Absentdays to add up to any total.
        /// </summary>
        private decimal presentdays;
        public decimal Presentdays { get { return presentdays; } set { presentdays = value; } }

        private decimal leavedays;
        public decimal Leavedays { get { return leavedays; } set { leavedays = value; } }

        private decimal absentdays;
        public decimal Absentdays { get { return absentdays; } set { absentdays = value; } }
        /// <summary>
        /// Twelve month properties follow, declared Apr through Mar; each is an independent decimal
        /// with no link to the day counts above.
        /// </summary>
        private decimal apr;
        public decimal Apr { get { return apr; } set { apr = value; } }

        private decimal may;
        public decimal May { get { return may; } set { may = value; } }

        private decimal jun;
        public decimal Jun { get { return jun; } set { jun = value; } }

        private decimal jul;
        public decimal Jul { get { return jul; } set { jul = value; } }

        private decimal aug;
        public decimal Aug { get { return aug; } set { aug = value; } }

        private decimal sep;
        public decimal Sep { get { return sep; } set { sep = value; } }

        private decimal oct;
        public decimal Oct { get { return oct; } set { oct = value; } }

        private decimal nov;
        public decimal Nov { get { return nov; } set { nov = value; } }

        private decimal dec;
        public decimal Dec { get { return dec; } set { dec = value; } }

        private decimal jan;
        public decimal Jan { get { return jan; } set { jan = value; } }

        private decimal feb;
        public decimal Feb { get { return feb; } set { feb = value; } }

        private decimal mar;
        public decimal Mar { get { return mar; } set { mar = value; } }
    }
}
