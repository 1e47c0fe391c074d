/*
 * Holds one employee's row for a dashboard listing: identity, contact details, attendance text and
 * two type markers. All are get/set properties over private fields with no checks or conversion.
 */
using System;
using Evrenia.DevadminDAL.DTO.Base;
namespace Evrenia.PayrollDAL.DTO.DailyAttendance
{
    public class UnInformedLeaveDashboardDTO
    {
        /// <summary>
        /// The attendance date is kept as a string, not a DateTime, so its format is whatever the
        /// caller supplied, and no parsing or date comparison happens here.
        /// </summary>
        string attendancedate;
        string employeename;
        public string EmployeeName
        {
            set { employeename = value; }
            get { return employeename; }
        }
        string employeecode;
        public string EmployeeCode
        {
            set { employeecode = value; }
            get { return employeecode; }
        }
        public string AttendanceDate
        {
            set { attendancedate = value; }
            get { return attendancedate; }
        }
        int employeeid;
        public int EmployeeId
        {
            set { employeeid = value; }
            get { return employeeid; }
        }
        string type;
        public string Type
        {
            set { type = value; }
            get { return type; }
        }
        /// <summary>
        /// Type is text while ReportType is an int; the two are set separately and not checked
        /// against each other.
        /// </summary>
        int reporttype;
        public int ReportType
        {
            set { reporttype = value; }
            get { return reporttype; }
        }
        /// <summary>
        /// InTime, OutTime and WOHrs are also strings, so they can hold any text, and no hours
        /// arithmetic is done on them.
        /// </summary>
        string intime;
        public string InTime
        {
            set { intime = value; }
            get { return intime; }
        }
        string outtime;
        public string OutTime
        {
            set { outtime = value; }
            get { return outtime; }
        }
        string wohrs;
        public string WOHrs
        {
            set { wohrs = value; }
            get { return wohrs; }
        }
        string mailid;
        public string MailId
        {
            set { mailid = value; }
            get { return mailid; }
        }
        string mobilenumber;
        public string MobileNumber
        {
            set { mobilenumber = value; }
            get { return mobilenumber; }
        }
        int num;
        public int Num
        {
            set { num = value; }
            get { return num; }
        }
    }
}
