/*
 * Holds one employee's figures for a single leave code as plain get/set properties, with no logic
 * between getters and fields. Its eight members match the first eight of LeaveStatusDTO by name
 * and type, but the two types share no base, so moving data between them means copying member by
 * member.
 */
using Evrenia.DevadminDAL.DTO.Base;

namespace Evrenia.PayrollDAL.DTO.PayProcess
{
    public class EmployeeLeaveDetailReportDTO
    {
        #region Variables
        private int employeeid;
        private string employeecode;
        private string employeename;
        private string leavecode;
        /// <summary>
        /// Leave amounts are decimal, so fractional values such as 0.5 are stored exactly.
        /// </summary>
        private decimal takenleave;
        private decimal opening;
        private decimal allotedleave;
        /// <summary>
        /// SortOrder is only stored; ordering a list of these by it is left to the caller.
        /// </summary>
        private int sortorder;

        #endregion

        #region Properties
        public int EmployeeId
        {
            get { return employeeid; }
            set { employeeid = value; }
        }
        public string EmployeeCode
        {
            get { return employeecode; }
            set { employeecode = value; }
        }
        public string EmployeeName
        {
            get { return employeename; }
            set { employeename = value; }
        }
        public string LeaveCode
        {
            get { return leavecode; }
            set { leavecode = value; }
        }
        public decimal TakenLeave
        {
            get { return takenleave; }
            set { takenleave = value; }
        }
        public decimal Opening
        {
            get { return opening; }
            set { opening = value; }
        }
        public decimal AllotedLeave
        {
            get { return allotedleave; }
            set { allotedleave = value; }
        }
        public int SortOrder
        {
            get { return sortorder; }
            set { sortorder = value; }
        }
        #endregion
    }
}
