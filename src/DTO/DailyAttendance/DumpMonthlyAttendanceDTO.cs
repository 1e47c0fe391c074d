/*
 * Holds one employee's attendance summary over a FromDate to ToDate span, with a pay period id and
 * a present-day count stored as a decimal. Records are identified by numeric ids only. All
 * properties are direct pass-throughs, so nothing checks that FromDate is not after ToDate.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.DailyAttendance
{
    /// <summary>
    /// There is no constructor, so ids start at 0, PresentDays at 0 and both dates at
    /// DateTime.MinValue.
    /// </summary>
    public class DumpMonthlyAttendanceDTO
    {
        #region Fields

        private int ouid;
        private int payperiodid;
        private int partyid;
        private int partybranchid;
        private int employeeid;
        private int worktypeid;
        private int subtypeid;
        private DateTime fromdate;
        private DateTime todate;
        /// <summary>
        /// presentdays is decimal and can hold a fraction such as 21.5. Nothing limits it to the
        /// number of days between fromdate and todate.
        /// </summary>
        private decimal presentdays;
        private int mmdetailid;
        private int monthlyattendanceid;
        private int postingpositionid;
        /// <summary>
        /// worksubtypeid is a separate field from subtypeid, and setting one leaves the other
        /// unchanged.
        /// </summary>
        private int worksubtypeid;
        #endregion Fields

        #region Property

        public int OuId
        {
            get { return ouid; }
            set { ouid = value; }
        }

        public int PayPeriodId
        {
            get { return payperiodid; }
            set { payperiodid = value; }
        }

        public int PartyId
        {
            get { return partyid; }
            set { partyid = value; }
        }

        public int PartyBranchId
        {
            get { return partybranchid; }
            set { partybranchid = value; }
        }

        public int EmployeeId
        {
            get { return employeeid; }
            set { employeeid = value; }
        }

        public int WorkTypeId
        {
            get { return worktypeid; }
            set { worktypeid = value; }
        }

        public int SubTypeId
        {
            get { return subtypeid; }
            set { subtypeid = value; }
        }

        public DateTime FromDate
        {
            get { return fromdate; }
            set { fromdate = value; }
        }

        public DateTime ToDate
        {
            get { return todate; }
            set { todate = value; }
        }

        public decimal PresentDays
        {
            get { return presentdays; }
            set { presentdays = value; }
        }

        public int MMDetailId
        {
            get { return mmdetailid; }
            set { mmdetailid = value; }
        }

        public int MonthlyAttendanceId
        {
            get { return monthlyattendanceid; }
            set { monthlyattendanceid = value; }
        }

        public int PostingPositionId
        {
            get { return postingpositionid; }
            set { postingpositionid = value; }
        }
        public int WorkSubTypeId
        {
            get { return worksubtypeid; }
            set { worksubtypeid = value; }
        }

        #endregion Property
    }
}
