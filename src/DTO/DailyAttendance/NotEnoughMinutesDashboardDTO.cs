/*
 * Holds one attendance row for a dashboard list, keeping the date, in and out times and hours all
 * as strings, so no time parsing, format check or arithmetic happens here. It is the element type
 * of SingleAttendancePunchDashboard.NotEnoughMinutesDashboard.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.DailyAttendance
{
    public class NotEnoughMinutesDashboardDTO
    {
        /// <summary>
        /// Private fields are declared together above the properties; each property is a direct
        /// get/set over one of them with no checks.
        /// </summary>
        private string attendancedate;
        private string employeecode;
        private string employeename;
        private string intime;
        private string outtime;
        private string wohrs;
        private int employeeid;
        private string type;
        private int reporttype;
        private string mailid;
        private string mobilenumber;
        private int num;
        public string EmployeeName { get { return employeename; } set { employeename = value; } }
        public string EmployeeCode { get { return employeecode; } set { employeecode = value; } }
        public string AttendanceDate { get { return attendancedate; } set { attendancedate = value; } }
        public string InTime { get { return intime; } set { intime = value; } }
        public string OutTime { get { return outtime; } set { outtime = value; } }
        public string WOHrs { get { return wohrs; } set { wohrs = value; } }
        public int EmployeeId { get { return employeeid; } set { employeeid = value; } }
        public string Type{ get { return type; } set { type = value; } }
        /// <summary>
        /// ReportType and Num are bare ints with no range check.
        /// </summary>
        public int ReportType { get { return reporttype; } set { reporttype = value; } }
        public string MailId { get { return mailid; } set { mailid = value; } }
        public string MobileNumber { get { return mobilenumber; } set { mobilenumber = value; } }
        public int Num{ get { return num; } set { num = value; } }
    }
}
