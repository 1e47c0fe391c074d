/*
 * Holds one employee's standing for one leave type, with names, codes, sort order, department and
 * a group of leave quantities, all as plain get/set properties. Nothing is computed inside the
 * class: balances, expired and pending amounts are separate fields that whatever fills the
 * instance must set consistently. Ints, bytes and decimals start at 0 and strings at null,
 * including DepartmentId.
 */
using Evrenia.DevadminDAL; 
using Evrenia.DevadminDAL.DTO; 
using Evrenia.DevadminDAL.DTO.Base;

namespace Evrenia.PayrollDAL.DTO.PayProcess
{
    /// <summary>
    /// Has no base type and no constructor; every property returns or stores exactly one private
    /// field.
    /// </summary>
    public class LeaveStatusDTO
    {
        #region Variables
        private int employeeid;
        private string employeecode;
        private string employeename;
        private string leavecode;
        private decimal takenleave;
        private decimal opening;
        private decimal allotedleave;
        /// <summary>
        /// OpeningExpiredLeave, ExpiredLeave, DebitLeave, AvailedLeave and AppliedLeave are
        /// independent decimals; setting any of them leaves LeaveBalance and Balance unchanged.
        /// </summary>
        private decimal openingexpiredleave;
        private decimal expiredleave;
        private decimal debitleave;
        private decimal availedleave;
        private decimal appliedleave;
        /// <summary>
        /// LeaveBalance and Balance are two distinct fields; an instance can hold 4 in one and 0 in
        /// the other, so a reader must use the one its data source fills.
        /// </summary>
        private decimal leavebalance;
        private int sortorder;
        private string leavename;
        /// <summary>
        /// LeaveType is a byte, so it holds 0 to 255; an int needs an explicit cast, and in an
        /// unchecked context (byte)256 stores 0.
        /// </summary>
        private byte leavetype;
        /// <summary>
        /// LeaveId and LeaveCode are stored separately, and nothing checks that they name the same
        /// leave.
        /// </summary>
        private int leaveid;
        private decimal balance;
        /// <summary>
        /// ApprovalPending is separate from AppliedLeave; setting one does not move any amount into
        /// the other.
        /// </summary>
        private decimal approvalpending;
        private string oucode;
        private string ouname;
        #endregion
        /// <summary>
        /// The department fields sit outside the Variables region but are ordinary private fields;
        /// DepartmentId starts at 0 here, whereas PayoutDTO starts its DepartmentId at -1, so the
        /// two types report an unset department differently.
        /// </summary>
        private int departmentid;
        private string departmentcode;
        private string departmentname;
        #region Properties
        
        public int SortOrder
        {
            get { return sortorder; }
            set { sortorder = value; }
        }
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
        public decimal OpeningExpiredLeave
        {
            get { return openingexpiredleave; }
            set { openingexpiredleave = value; }
        }
        public decimal ExpiredLeave
        {
            get { return expiredleave; }
            set { expiredleave = value; }
        }
        public decimal DebitLeave
        {
            get { return debitleave; }
            set { debitleave = value; }
        }
        public decimal AvailedLeave
        {
            get { return availedleave; }
            set { availedleave = value; }
        }
        public decimal AppliedLeave
        {
            get { return appliedleave; }
            set { appliedleave = value; }
        }
        public decimal LeaveBalance
        {
            get { return leavebalance; }
            set { leavebalance = value; }
        }
        public decimal Balance
        {
            get { return balance; }
            set { balance = value; }
        }
        public string LeaveName
        {
            get { return leavename; }
            set { leavename = value; }
        }
        public byte LeaveType
        {
            get { return leavetype; }
            set { leavetype = value; }
        }
        public int LeaveId
        {
            get { return leaveid; }
            set { leaveid = value; }
        }
        public decimal ApprovalPending
        {
            get { return approvalpending; }
            set { approvalpending = value; }
        }
        public string OUCode
        {
            get { return oucode; }
            set { oucode = value; }
        }
        public string OUName
        {
            get { return ouname; }
            set { ouname = value; }
        }


        public int DepartmentId
        {
            get
            {
                return departmentid;
            }
            set
            {
                departmentid = value;
            }
        }

        public string DepartmentCode
        {
            get
            {
                return departmentcode;
            }
            set
            {
                departmentcode = value;
            }
        }

        public string DepartmentName
        {
            get
            {
                return departmentname;
            }
            set
            {
                departmentname = value;
            }
        }
        #endregion
    }
}
