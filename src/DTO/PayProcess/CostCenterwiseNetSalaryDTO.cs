/*
 * Carries one employee's net-salary figures together with a cost center and a pay period, as a
 * flat record of private fields behind get/set properties. No member computes anything: each
 * getter returns its field and each setter stores the value unchecked, so whatever fills an
 * instance decides every figure. It derives from ReportPaginationDTO, so an instance also holds
 * that base type's members.
 */
using System; 
using Evrenia.DevadminDAL.DTO.Base;

namespace Evrenia.PayrollDAL.DTO.PayProcess
{
    /// <summary>
    /// Declares no constructor, so until set the ints and decimals read 0, the strings read null
    /// and the dates read DateTime.MinValue.
    /// </summary>
    public class CostCenterwiseNetSalaryDTO : ReportPaginationDTO
    {
        #region Variables
        private int employeeid;
        private string employeecode;
        private string employeename;
        private int costcenterid;
        private string costcentercode;
        private string costcentername;
        private decimal netsalary;
        /// <summary>
        /// NetSalary, FinalSalary, C2C and TotalEarnings are separate decimals; none is computed
        /// from another, so FinalSalary stays 0 if only NetSalary is set.
        /// </summary>
        private decimal finalsalary;
        private int payperiodid;
        /// <summary>
        /// Nothing checks that PayPeriodFromDate is on or before PayPeriodToDate; both are stored
        /// as given.
        /// </summary>
        private DateTime payperiodfromdate;
        private DateTime payperiodtodate;
        private decimal c2c;
        private decimal totalearnings;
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
        public int CostCenterId
        {
            get { return costcenterid; }
            set { costcenterid = value; }
        }
        public string CostCenterCode
        {
            get { return costcentercode; }
            set { costcentercode = value; }
        }
        public string CostCenterName
        {
            get { return costcentername; }
            set { costcentername = value; }
        }
        public decimal NetSalary
        {
            get { return netsalary; }
            set { netsalary = value; }
        }
        public int PayPeriodId
        {
            get { return payperiodid; }
            set { payperiodid = value; }
        }
        public DateTime PayPeriodFromDate
        {
            get { return payperiodfromdate; }
            set { payperiodfromdate = value; }
        }
        public DateTime PayPeriodToDate
        {
            get { return payperiodtodate; }
            set { payperiodtodate = value; }
        }
        public decimal FinalSalary
        {
            get { return finalsalary; }
            set { finalsalary = value; }
        }
        public decimal C2C
        {
            get { return c2c; }
            set { c2c = value; }
        }
        public decimal TotalEarnings
        {
            get { return totalearnings; }
            set { totalearnings = value; }
        }
        #endregion
    }
}
