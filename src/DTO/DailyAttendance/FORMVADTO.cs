/*
 * Holds one employee's entry for a single Date, pairing day type and previous day type with
 * calendar, particulars and leave type, as plain get/set wrappers over private fields. It extends
 * ReportPaginationDTO, so instances also carry that base type's members.
 */
using Evrenia.DevadminDAL.DTO.Base;
using System;

namespace Evrenia.PayrollDAL.DTO.DailyAttendance
{
    public class FORMVADTO : ReportPaginationDTO
    {
        private int employeeid;
        public int EmployeeId { get { return employeeid; } set { employeeid = value; } }

        private string employeecode;
        public string EmployeeCode { get { return employeecode; } set { employeecode = value; } }

        private string employeename;
        public string EmployeeName { get { return employeename; } set { employeename = value; } }

        private string fathername;
        public string FatherName { get { return fathername; } set { fathername = value; } }

        /// <summary>
        /// DayType and PreviousDayType are bare ints with no enum or range check, and neither is
        /// derived from the other.
        /// </summary>
        private int daytype;
        public int DayType { get { return daytype; } set { daytype = value; } }

        private int previousdaytype;
        public int PreviousDayType { get { return previousdaytype; } set { previousdaytype = value; } }

        private string calendarcode;
        public string CalendarCode { get { return calendarcode; } set { calendarcode = value; } }

        private string calendarname;
        public string CalendarName { get { return calendarname; } set { calendarname = value; } }

        private string particulars;
        public string Particulars { get { return particulars; } set { particulars = value; } }

        /// <summary>
        /// Date is a non-nullable DateTime, so an unset row reads as DateTime.MinValue.
        /// </summary>
        private DateTime date;
        public DateTime Date { get { return date; } set { date = value; } }

        private string employeeleavetype;
        public string EmployeeLeaveType { get { return employeeleavetype; } set { employeeleavetype = value; } }
    }
}
