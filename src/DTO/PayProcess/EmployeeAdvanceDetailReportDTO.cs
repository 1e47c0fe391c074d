/*
 * Holds one employee's advance record as a flat set of get/set properties: an advance name,
 * installment counts and three amounts. Every getter returns its field and every setter stores the
 * value as given, with no checks and no derived values.
 */
using Evrenia.DevadminDAL.DTO.Base;

namespace Evrenia.PayrollDAL.DTO.PayProcess
{
    public class EmployeeAdvanceDetailReportDTO
    {
        #region Variables
        private int employeeid;
        private string employeecode;
        private string advancename;
        /// <summary>
        /// Installment counts are decimal rather than int, so a count such as 2.5 is accepted and
        /// kept exactly.
        /// </summary>
        private decimal numberofinstallment;
        private decimal numberofinstallmentremaining;
        /// <summary>
        /// AmountRequired, AmountSanctioned and AmountRemaining are independent; setting
        /// AmountRemaining to 500 while AmountSanctioned is 300 is accepted, and nothing recomputes
        /// one from the others.
        /// </summary>
        private decimal amountrequired;
        private decimal amountsanctioned;
        private decimal amountremaining;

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
        public string AdvanceName
        {
            get { return advancename; }
            set { advancename = value; }
        }
        public decimal NumberofInstallment
        {
            get { return numberofinstallment; }
            set { numberofinstallment = value; }
        }
        public decimal NumberofInstallmentRemaining
        {
            get { return numberofinstallmentremaining; }
            set { numberofinstallmentremaining = value; }
        }
        public decimal AmountRequired
        {
            get { return amountrequired; }
            set { amountrequired = value; }
        }
        public decimal AmountSanctioned
        {
            get { return amountsanctioned; }
            set { amountsanctioned = value; }
        }
        public decimal AmountRemaining
        {
            get { return amountremaining; }
            set { amountremaining = value; }
        }
        #endregion
    }
}
