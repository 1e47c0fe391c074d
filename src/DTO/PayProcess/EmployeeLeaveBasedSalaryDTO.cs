/*
 * Holds one employee's leave-based salary data for one leave: identity and placement, service
 * dates, allotment, taken and balance figures, day and basic pay values, several totals, and the
 * employee's bank account. All properties are plain getters and setters over private fields, so no
 * balance, amount or total is calculated in the object; each must be filled in by whatever builds
 * it. Numbers default to 0, strings to null and dates to DateTime.MinValue.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.PayProcess
{
    /// <summary>
    /// Has no base class; TotalCount is its own int field and is unrelated to the other totals.
    /// </summary>
    public class EmployeeLeaveBasedSalaryDTO
    {
        decimal basicpay;
        /// <summary>
        /// Total, TotalAmount, BalanceAmount and BalanceLeaveAmount are separate decimals with no
        /// link between them, so assigning one leaves the others at 0.
        /// </summary>
        decimal total;
        decimal totalamount;
        decimal originalbalance;
        decimal encashmentleave;

        int employeeid;
        string employeecode;
        string employeename;
        int designationid;
        string designationcode;
        string designationname;
        int departmentid;
        string departmentcode;
        string departmentname;
        int unitid;
        string unitcode;
        string unitname;
        DateTime	dateofjoining;
        DateTime	dateofresignation;
        DateTime dateofconfirmation;        
        string leavecode;
        string leavename;
        /// <summary>
        /// LeaveBalance is not derived from LeaveAlloted and LeaveTaken. With 20 allotted and 5
        /// taken, it stays 0 until it is set to 15, and OriginalBalance and Opening are independent
        /// of it as well.
        /// </summary>
        decimal leavebalance;
        decimal balanceamount;
        decimal leavealloted;
        decimal leavetaken;
        /// <summary>
        /// LeaveType is a byte, so only values from 0 to 255 fit, while LeaveId is a separate int.
        /// </summary>
        byte leavetype;
        int totalcount;
        /// <summary>
        /// PercentageSalary and Prorata accept any decimal, with no range check or rounding.
        /// </summary>
        decimal percentagesalary;
        decimal prorata;
        /// <summary>
        /// DaySalary is stored, not computed from BasicPay, so changing BasicPay leaves DaySalary
        /// as it was.
        /// </summary>
        decimal daysalary;
        decimal opening;
        int leaveid;

        /// <summary>
        /// Bank details are plain copied values on the row. When unset, BankId and BankBranchId
        /// read 0 and the code, name and account strings read null.
        /// </summary>
        int bankid;
        int bankbranchid;
        string accountnumber;
        string bankcode;
        string bankname;
        string bankbranchcode;
        string bankbranchname;
        string ifsccode;

        /// <summary>
        /// NoOfLevae is a decimal and can hold fractions such as 1.5, whereas NoOfDays is an int;
        /// neither is tied to LeaveTaken or Encashmentleave.
        /// </summary>
        decimal nooflevae;
        decimal balanceleaveamount;
        int noofdays;

        public decimal BasicPay { get { return basicpay; } set { basicpay = value; } }
        public decimal Total { get { return total; } set { total = value; } }
        public decimal TotalAmount { get { return totalamount; } set { totalamount = value; } }

        public decimal OriginalBalance { get { return originalbalance; } set { originalbalance = value; } }

        public decimal Encashmentleave { get { return encashmentleave; } set { encashmentleave = value; } }

        public decimal PercentageSalary { get { return percentagesalary; } set { percentagesalary = value; } }
        public decimal Prorata { get { return prorata; } set { prorata = value; } }

        public decimal Opening { get { return opening; } set { opening = value; } }
        public int LeaveId { get { return leaveid; } set { leaveid = value; } }

        public int EmployeeId { get { return employeeid; } set { employeeid = value; } }
        public string EmployeeCode { get { return employeecode; } set { employeecode = value; } }
        public string EmployeeName { get { return employeename; } set { employeename = value; } }

        public int DesignationId { get { return designationid; } set { designationid = value; } }
        public string DesignationCode { get { return designationcode; } set { designationcode = value; } }
        public string DesignationName { get { return designationname; } set { designationname = value; } }
        public int DepartmentId { get { return departmentid; } set { departmentid = value; } }
        public string DepartmentCode { get { return departmentcode; } set { departmentcode = value; } }
        public string DepartmentName { get { return departmentname; } set { departmentname = value; } }

        public int UnitId { get { return unitid; } set { unitid = value; } }
        public string UnitCode { get { return unitcode; } set { unitcode = value; } }
        public string UnitName { get { return unitname; } set { unitname = value; } }

        public DateTime DateOfJoining { get { return dateofjoining; } set { dateofjoining = value; } }
        public DateTime DateofResignation { get { return dateofresignation; } set { dateofresignation = value; } }
        public DateTime DateofConfirmation { get { return dateofconfirmation; } set { dateofconfirmation = value; } }

        public string LeaveCode { get { return leavecode; } set { leavecode = value; } }
        public string LeaveName { get { return leavename; } set { leavename = value; } }
        public decimal LeaveBalance { get { return leavebalance; } set { leavebalance = value; } }

        public decimal BalanceAmount { get { return balanceamount; } set { balanceamount = value; } }
        public decimal LeaveAlloted { get { return leavealloted; } set { leavealloted = value; } }

        public decimal LeaveTaken { get { return leavetaken; } set { leavetaken = value; } }

        public byte LeaveType { get { return leavetype; } set { leavetype = value; } }
        public int TotalCount { get { return totalcount; } set { totalcount = value; } }
        public decimal DaySalary { get { return daysalary; } set { daysalary = value; } }

        public int BankId { get { return bankid; } set { bankid = value; } }
        public int BankBranchId { get { return bankbranchid; } set { bankbranchid = value; } }
        public string AccountNumber { get { return accountnumber; } set { accountnumber = value; } }
        public string BankCode { get { return bankcode; } set { bankcode = value; } }
        public string BankName { get { return bankname; } set { bankname = value; } }
        public string BankBranchCode { get { return bankbranchcode; } set { bankbranchcode = value; } }
        public string BankBranchName { get { return bankbranchname; } set { bankbranchname = value; } }
        public string IFSCCode { get { return ifsccode; } set { ifsccode = value; } }

        public decimal NoOfLevae { get { return nooflevae; } set { nooflevae = value; } }
        public decimal BalanceLeaveAmount { get { return balanceleaveamount; } set { balanceleaveamount = value; } }
        public int NoOfDays { get { return noofdays; } set { noofdays = value; } }

    }
}
