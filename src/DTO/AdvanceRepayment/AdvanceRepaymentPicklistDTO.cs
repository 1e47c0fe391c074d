/*
 * A struct describing one repayment pick-list row. It holds the repayment number and date, the
 * advance number and date, the installment count, the employee code and name, two amounts and a
 * nature text. Being a value type, it is copied on assignment and on reads from a List<T> indexer.
 * default(AdvanceRepaymentPicklistDTO) reads Id 0, null strings, DateTime.MinValue dates and zero
 * numbers.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.AdvanceRepayment
{
    public struct AdvanceRepaymentPicklistDTO
    {
        #region Declaration
        private int id;
        private string repaymentnumber;
        private DateTime repaymentdate;
        private DateTime advancedate;
        private string advancenumber;
        /// <summary>
        /// numberofinstallment is double while amountpaid and monthdeduction are decimal, so
        /// arithmetic mixing them needs an explicit cast.
        /// </summary>
        private double numberofinstallment;
        private string employeename;
        private string employeecode;
        private decimal amountpaid;
        private decimal monthdeduction;
        /// <summary>
        /// Nature is text here, while AdvanceRepaymentDTO holds it as a byte.
        /// </summary>
        private string nature;
        #endregion

        #region Properties
        public int Id { get => id; set => id = value; }
        public string RepaymentNumber { get => repaymentnumber; set => repaymentnumber = value; }
        public DateTime RepaymentDate { get => repaymentdate; set => repaymentdate = value; }
        public string AdvanceNumber { get => advancenumber; set => advancenumber = value; }
        public DateTime AdvanceDate { get => advancedate; set => advancedate = value; }
        public double NumberofInstallment { get => numberofinstallment; set => numberofinstallment = value; }
        public string EmployeeCode { get => employeecode; set => employeecode = value; }
        public string EmployeeName { get => employeename; set => employeename = value; }
        public decimal AmountPaid { get => amountpaid; set => amountpaid = value; }
        public decimal MonthDeduction { get => monthdeduction; set => monthdeduction = value; }
        public string Nature { get => nature; set => nature = value; }
        #endregion
    }
}
