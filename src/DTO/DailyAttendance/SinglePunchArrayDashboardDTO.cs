/*
 * Holds one attendance row for a dashboard list, with the same fields as
 * NotEnoughMinutesDashboardDTO but kept as a separate type; it is the element type of
 * SingleAttendancePunchDashboard.SinglePunchArray.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.DailyAttendance
{
    public class SinglePunchArrayDashboardDTO
    {
        /// <summary>
        /// Each property is a direct get/set over one private field; dates, times and hours are
        /// strings, so no parsing or format check happens.
        /// </summary>
        private string attendancedate;
        private string employeecode;
        private string employeename;
        private int reporttype;
        private int employeeid;
        private string type;
        private string intime;
        private string outtime;
        private string wohrs;
        private string mailid;
        private string mobilenumber;
        private int num;
        public string EmployeeName { get { return employeename; } set { employeename = value; } }
        public string EmployeeCode { get { return employeecode; } set { employeecode = value; } }
        public string AttendanceDate { get { return attendancedate; } set { attendancedate = value; } }
        public int EmployeeId { get { return employeeid; } set { employeeid = value; } }
        public string Type { get { return type; } set { type = value; } }
        /// <summary>
        /// ReportType and Num are bare ints, and Type is free text, with no validation.
        /// </summary>
        public int ReportType { get { return reporttype; } set { reporttype = value; } }
        public string InTime { get { return intime; } set { intime = value; } }
        public string OutTime { get { return outtime; } set { outtime = value; } }
        public string WOHrs { get { return wohrs; } set { wohrs = value; } }
        public string MailId { get { return mailid; } set { mailid = value; } }
        public string MobileNumber { get { return mobilenumber; } set { mobilenumber = value; } }
        public int Num { get { return num; } set { num = value; } }
    }
}
