/*
 * One row of a loan and advance report. It combines the employee and advance type identity with
 * advance and payment details, installment counts, and decimal amounts for paid, received,
 * receivable, remaining, closing and interest figures. It inherits from ReportPaginationDTO, so
 * each row also carries that base type's members next to its own. All properties are plain
 * pass-throughs. No amount is derived from another here, so ClosingAmount or AmountRemaining hold
 * whatever the code filling the row assigns.
 */
using System;
using Evrenia.DevadminDAL.DTO.Base;

namespace Evrenia.PayrollDAL.DTO.Advance
{
    public class LoanandAdvanceReportDTO : ReportPaginationDTO
    {

        #region Declaration
        /// <summary>
        /// The ids have no initializer and start at 0, not at the -1 used in AdvanceDTO.
        /// </summary>
        private int employeeid;
        private string employeecode;
        private string employeename;
        private int advancetypeid;
        private string advancecode;
        private string advancename;
        private string advancenumber;
        /// <summary>
        /// AdvanceDate and PaymentDate are non-nullable, so a row whose dates were never assigned
        /// reads DateTime.MinValue rather than null.
        /// </summary>
        private DateTime advancedate;
        private decimal amountpaid;
        private DateTime paymentdate;
        private string remarks;
        /// <summary>
        /// Installment counts are decimal, so fractional values are accepted and kept exactly.
        /// </summary>
        private decimal noofinstallment;
        private decimal installmentremaining;
        private decimal amountremaining;
        private decimal receivedamount;
        private decimal monthlyrepayment;
        private decimal interestamount;
        /// <summary>
        /// InterestPerc and InterestAmount are stored separately, and neither is computed from the
        /// other in this class.
        /// </summary>
        private decimal interestperc;
        private decimal receivableamount;
        private decimal closingamount;
        #endregion

        #region Properties

        public int EmployeeId { get => employeeid; set => employeeid = value; }
        public string EmployeeCode { get => employeecode; set => employeecode = value; }
        public string EmployeeName { get => employeename; set => employeename = value; }
        public int AdvanceTypeId { get => advancetypeid; set => advancetypeid = value; }
        public string AdvanceCode { get => advancecode; set => advancecode = value; }
        public string AdvanceName { get => advancename; set => advancename = value; }
        public string AdvanceNumber { get => advancenumber; set => advancenumber = value; }
        public DateTime AdvanceDate { get => advancedate; set => advancedate = value; }
        public decimal AmountPaid { get => amountpaid; set => amountpaid = value; }
        public DateTime PaymentDate { get => paymentdate; set => paymentdate = value; }
        public string Remarks { get => remarks; set => remarks = value; }
        public decimal NoOfInstallment { get => noofinstallment; set => noofinstallment = value; }
        public decimal InstallmentRemaining { get => installmentremaining; set => installmentremaining = value; }
        public decimal AmountRemaining { get => amountremaining; set => amountremaining = value; }

        /// <summary>
        /// ReceivedAmount, ReceivableAmount and ClosingAmount are independent fields. Any rule
        /// linking them must be kept by the code that fills the row.
        /// </summary>
        public decimal ReceivedAmount { get => receivedamount; set => receivedamount = value; }
         
        public decimal MonthlyRepayment { get => monthlyrepayment; set => monthlyrepayment = value; }
        public decimal InterestAmount { get => interestamount; set => interestamount = value; }
        public decimal InterestPerc { get => interestperc; set => interestperc = value; }
        public decimal ReceivableAmount { get => receivableamount; set => receivableamount = value; }
        public decimal ClosingAmount { get => closingamount; set => closingamount = value; }
        #endregion
    }
}
