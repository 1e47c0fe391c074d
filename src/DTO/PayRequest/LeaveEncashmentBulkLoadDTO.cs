/*
 * Holds one row of balance figures for one employee and one leave type: ids, codes and names, plus
 * three amounts. Every property wraps its field directly, with no validation or derivation.
 */
namespace Evrenia.PayrollDAL.DTO.PayRequest
{
    public class LeaveEncashmentBulkLoadDTO
    {
        private int employeeid;
        private string employeecode;
        private string employeename;
        private int leavetypeid;
        private string leavetypecode;
        private string leavetypename;
        private decimal availablebalance;
        /// <summary>
        /// MinimumBalance is an int, while the balances beside it are decimal, so this class cannot
        /// hold a fractional minimum.
        /// </summary>
        private int minimumbalance;
        /// <summary>
        /// This is set independently of AvailableBalance and MinimumBalance, and nothing here keeps
        /// it consistent with them.
        /// </summary>
        private decimal availableforencashment;
        public int EmployeeId { get { return employeeid; } set { employeeid = value; } }
        public string EmployeeCode { get { return employeecode; } set { employeecode = value; } }
        public string EmployeeName { get { return employeename; } set { employeename = value; } }
        public int LeaveTypeId { get { return leavetypeid; } set { leavetypeid = value; } }
        public string LeaveTypeCode { get { return leavetypecode; } set { leavetypecode = value; } }
        public string LeaveTypeName { get { return leavetypename; } set { leavetypename = value; } }
        public decimal AvailableBalance { get { return availablebalance; } set { availablebalance = value; } }
        public int MinimumBalance { get { return minimumbalance; } set { minimumbalance = value; } }
        public decimal AvailableForEncashment { get { return availableforencashment; } set { availableforencashment = value; } }
    }
}
