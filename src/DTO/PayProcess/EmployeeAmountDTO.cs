/*
 * Carries one employee's id, code, name and two decimal amounts through pass-through properties on
 * a ReportPaginationDTO base; Amount and ActualAmount are independent, so neither is ever computed
 * from the other.
 */
using Evrenia.DevadminDAL.DTO.Base;

namespace Evrenia.PayrollDAL.DTO.PayProcess
{
    public class EmployeeAmountDTO : ReportPaginationDTO
    {
        int employeeid;
        string employeecode;
        string employeename;
        decimal amount;
        decimal actualamount;
        public int EmployeeId { get { return employeeid; } set { employeeid = value; } }
        public string EmployeeCode { get { return employeecode; } set { employeecode = value; } }
        public string EmployeeName { get { return employeename; } set { employeename = value; } }
        public decimal Amount { get { return amount; } set { amount = value; } }

        public decimal ActualAmount { get { return actualamount; } set { actualamount = value; } }
    }
}
