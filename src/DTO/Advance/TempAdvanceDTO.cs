/*
 * A flat summary of one advance. It holds its id and number, the employee code and name,
 * installment counts, payment status, date and three decimal amounts, each behind a plain get/set
 * property. No field has an initializer, so a new instance reads 0 for numbers, null for strings
 * and DateTime.MinValue for the date.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.Advance
{
    public class TempAdvanceDTO
    {

        #region Declaration

        private int advanceid;
        private string advancenumber;
        private string employeecode;
        private string employeename;
        private decimal numberofinstallment;
        private decimal installmentremaining;
        private string paymentstatus;
        private DateTime advancedate;
        private decimal advanceamount;
        private decimal advanceamountremaining;
        /// <summary>
        /// AdvanceMonthDeduction is decimal here but double on AdvanceDTO, so copying between the
        /// two needs an explicit cast.
        /// </summary>
        private decimal advancemonthdeduction;

        #endregion

        #region Properties

        public int AdvanceId { get => advanceid; set => advanceid = value; }
        public string AdvanceNumber { get => advancenumber; set => advancenumber = value; }
        public string EmployeeCode { get => employeecode; set => employeecode = value; }
        public string EmployeeName { get => employeename; set => employeename = value; }
        public decimal NumberOfInstallment { get => numberofinstallment; set => numberofinstallment = value; }
        public decimal InstallmentRemaining { get => installmentremaining; set => installmentremaining = value; }
        /// <summary>
        /// PaymentStatus is a string here, whereas AdvanceDTO.AdvancePaymentStatus is a byte.
        /// Moving a value between them requires the caller to choose a conversion.
        /// </summary>
        public string PaymentStatus { get => paymentstatus; set => paymentstatus = value; }
        public DateTime AdvanceDate { get => advancedate; set => advancedate = value; }
        public decimal AdvanceAmount { get => advanceamount; set => advanceamount = value; }
        public decimal AdvanceAmountRemaining { get => advanceamountremaining; set => advanceamountremaining = value; }
        public decimal AdvanceMonthDeduction { get => advancemonthdeduction; set => advancemonthdeduction = value; }
        #endregion
    }
}
