/*
 * Carries one encashment entry for posting: the employee and leave type ids, the days applied, a
 * rate, an amount and remarks, all stored as given.
 */
namespace Evrenia.PayrollDAL.DTO.PayRequest
{
    public class LeaveEncashmentPostDTO
    {
        private int employeeid;
        private int leavetypeid;
        private double appliedleaveforencashment;
        private double rate;
        /// <summary>
        /// Amount is stored as given and is not computed from AppliedLeaveForEncashment and Rate,
        /// so callers must keep the three in agreement.
        /// </summary>
        private double amount;
        private string remarks;
        public int EmployeeId { get { return employeeid; } set { employeeid = value; } }
        public int LeaveTypeId { get { return leavetypeid; } set { leavetypeid = value; } }
        public double AppliedLeaveForEncashment { get { return appliedleaveforencashment; } set { appliedleaveforencashment = value; } }
        public double Rate { get { return rate; } set { rate = value; } }
        public double Amount { get { return amount; } set { amount = value; } }
        public string Remarks { get { return remarks; } set { remarks = value; } }
    }
}
