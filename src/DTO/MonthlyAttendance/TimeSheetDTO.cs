/*
 * One timesheet summary row. It combines ids for the timesheet, transaction type, party, branch
 * and project with employee and pay period text, decimal day counts split by category, and the
 * attendance date range. It also keeps two status values of different integer types side by side.
 * As with the other DTOs, every member is a plain get/set; nothing computes totals or validates
 * the dates.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.MonthlyAttendance
{
    public class TimeSheetDTO
    {
        private int timesheetid;

        public int TimeSheetId
        {
            get { return timesheetid; }
            set { timesheetid = value; }
        }

        /// <summary>
        /// BIZTransactionTypeId is an int that reads 0 until set.
        /// </summary>
        private int biztransactiontypeid;

        public int BIZTransactionTypeId
        {
            get { return biztransactiontypeid; }
            set { biztransactiontypeid = value; }
        }

        /// <summary>
        /// The attendance number is held as a string, so leading zeros or mixed characters are kept
        /// as given.
        /// </summary>
        private string monthlyattendancemonthlyattendancenumber;

        public string MonthlyAttendanceMonthlyAttendanceNumber
        {
            get { return monthlyattendancemonthlyattendancenumber; }
            set { monthlyattendancemonthlyattendancenumber = value; }
        }

        private string employeecode;

        public string EmployeeCode
        {
            get { return employeecode; }
            set { employeecode = value; }
        }

        private string employeename;

        public string EmployeeName
        {
            get { return employeename; }
            set { employeename = value; }
        }
        private string payperiodcode;

        public string PayperiodCode
        {
            get { return payperiodcode; }
            set { payperiodcode = value; }
        }

        /// <summary>
        /// Site, yard, other, standby and training days are separate decimals. This class holds no
        /// total, so any sum is left to the reader of these values.
        /// </summary>
        private decimal sitedays;

        public decimal SiteDays
        {
            get { return sitedays; }
            set { sitedays = value; }
        }

        private decimal yarddays;

        public decimal YardDays
        {
            get { return yarddays; }
            set { yarddays = value; }
        }

        private decimal otherdays;

        public decimal OtherDays
        {
            get { return otherdays; }
            set { otherdays = value; }
        }

        private string partyname;

        public string PartyName
        {
            get { return partyname; }
            set { partyname = value; }
        }

        /// <summary>
        /// Both range ends are DateTime values. Unset they read DateTime.MinValue, and nothing here
        /// checks that the from date is not after the to date.
        /// </summary>
        private DateTime monthlyattendanceattendancefromdate;

        public DateTime MonthlyAttendanceAttendanceFromDate
        {
            get { return monthlyattendanceattendancefromdate; }
            set { monthlyattendanceattendancefromdate = value; }
        }

        private DateTime monthlyattendanceattendancetodate;

        public DateTime MonthlyAttendanceAttendanceToDate
        {
            get { return monthlyattendanceattendancetodate; }
            set { monthlyattendanceattendancetodate = value; }
        }

        /// <summary>
        /// TempTimeSheetStatus is an int while TimeSheetStatus is a byte. Copying the int into the
        /// byte needs an explicit cast, and in an unchecked context 300 becomes 44 because the byte
        /// keeps only the low eight bits.
        /// </summary>
        private int temptimesheetstatus;

        public int TempTimeSheetStatus
        {
            get { return temptimesheetstatus; }
            set { temptimesheetstatus = value; }
        }

        /// <summary>
        /// A byte holds 0 to 255, which bounds whatever status codes this field can carry.
        /// </summary>
        private byte timesheetstatus;

        public byte TimeSheetStatus
        {
            get { return timesheetstatus; }
            set { timesheetstatus = value; }
        }

        private int partyid;

        public int PartyId
        {
            get { return partyid; }
            set { partyid = value; }
        }

        private int partybranchid;

        public int PartyBranchId
        {
            get { return partybranchid; }
            set { partybranchid = value; }
        }

        private int projectid;

        public int ProjectId
        {
            get { return projectid; }
            set { projectid = value; }
        }

        /// <summary>
        /// StandByDays and TrainingDays are further decimal day categories, stored independently of
        /// SiteDays and YardDays.
        /// </summary>
        private decimal standbydays;

        public decimal StandByDays
        {
            get { return standbydays; }
            set { standbydays = value; }
        }

        private decimal trainingdays;

        public decimal TrainingDays
        {
            get { return trainingdays; }
            set { trainingdays = value; }
        }
    }
}
