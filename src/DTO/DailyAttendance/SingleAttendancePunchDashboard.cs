/*
 * Gathers three dashboard lists, UnInformedLeave, SinglePunchArray and NotEnoughMinutesDashboard,
 * into one object, and also carries a single attendance row of its own with shift and department
 * fields. The lists have no initializer, so each is null until a caller assigns it, and code that
 * enumerates them must check for null first. Every property is a plain get/set over a private
 * field with no logic.
 */
using System;
using System.Collections.Generic;

namespace Evrenia.PayrollDAL.DTO.DailyAttendance
{
    public class SingleAttendancePunchDashboard
    {
        /// <summary>
        /// The lists are typed as IList, so callers may assign any implementation, including
        /// arrays, which throw NotSupportedException on Add.
        /// </summary>
        private IList<UnInformedLeaveDashboardDTO> uninfrmedleave;
        public IList<UnInformedLeaveDashboardDTO> UnInformedLeave { get { return uninfrmedleave; } set { uninfrmedleave=value; } }
        private IList<SinglePunchArrayDashboardDTO> singlepuncharray;
        public IList<SinglePunchArrayDashboardDTO> SinglePunchArray { get { return singlepuncharray; } set { singlepuncharray = value; } }
        private IList<NotEnoughMinutesDashboardDTO> notenoughminutesdashboard;
        public IList<NotEnoughMinutesDashboardDTO> NotEnoughMinutesDashboard { get { return notenoughminutesdashboard; } set { notenoughminutesdashboard = value; } }
        /// <summary>
        /// Num is declared above its backing field num; C# allows members in any order, so this
        /// compiles and behaves like the other properties.
        /// </summary>
        public int Num { get { return num; } set { num = value; } }
        private int singlepunchtype;
        private string employeecode;
        private string employeename;
        private int employeeid;
        /// <summary>
        /// Dates, times and hours are strings here as in the row DTOs, so their format is whatever
        /// the filler wrote.
        /// </summary>
        private string attendancedate;
        private string intime;
        private string outtime;
        private string wohrs;
        private string type;
        private int reporttype;
        private string mailid;
        private string mobilenumber;
        private string actualshift;
        private string plannedshift;
        private string departmentcode;
        private string departmentname;
        private int num;
        public string EmployeeName { get { return employeename; } set { employeename = value; } }
        public string EmployeeCode { get { return employeecode; } set { employeecode = value; } }
        public string AttendanceDate { get { return attendancedate; } set { attendancedate = value; } }
        public string InTime { get { return intime; } set { intime = value; } }
        public int EmployeeId { get { return employeeid; } set { employeeid = value; } }
        public string Type { get { return type; } set { type = value; } }
        public int ReportType { get { return reporttype; } set { reporttype = value; } }
        public string OutTime { get { return outtime; } set { outtime = value; } }
        public string WOHrs { get { return wohrs; } set { wohrs = value; } }
        public string MailId { get { return mailid; } set { mailid = value; } }
        public string MobileNumber { get { return mobilenumber; } set { mobilenumber = value; } }
        /// <summary>
        /// PlannedShift and ActualShift are independent strings; nothing compares them.
        /// </summary>
        public string PlannedShift { get { return plannedshift; } set { plannedshift = value; } }
        public string ActualShift { get { return actualshift; } set { actualshift = value; } }
        public string DepartmentCode { get { return departmentcode; } set { departmentcode = value; } }
        public string DepartmentName { get { return departmentname; } set { departmentname = value; } }
    }
}
