/*
 * Carries one report row about an advance. It holds the advance's code, name and number, the
 * employee id, an installment remark, and four decimal amounts. Every property is a plain
 * pass-through with nothing computed. PendingRecovery, for example, is whatever the filler stores,
 * not a value worked out from BeginofMonth and AmountReceived.
 */
namespace Evrenia.PayrollDAL.DTO.Advance
{
    public class AdvanceDuringPayReportDTO
    {

        #region Declaration
         private string  advancecode;
         private string advancename;
         private string advancenumber;
         /// <summary>
         /// employeeid has no initializer, so a new row reads 0 here, unlike AdvanceDTO where
         /// EmployeeId starts at -1.
         /// </summary>
         private int employeeid;
         private string installmentremarks;
         private decimal amountpaid;
         private decimal beginofmonth;
         private decimal amountreceived;
         private decimal pendingrecovery;

        #endregion

        #region Properties
        public decimal AmountPaid { get => amountpaid; set => amountpaid = value; }
        public decimal BeginofMonth { get => beginofmonth; set => beginofmonth = value; }
        public decimal AmountReceived { get => amountreceived; set => amountreceived = value; }
        public decimal PendingRecovery { get => pendingrecovery; set => pendingrecovery = value; }
        public string AdvanceCode { get => advancecode; set => advancecode = value; }
        public string AdvanceName { get => advancename; set => advancename = value; }
        public string AdvanceNumber { get => advancenumber; set => advancenumber = value; }
        public int EmployeeId { get => employeeid; set => employeeid = value; }
        public string InstallmentRemarks { get => installmentremarks; set => installmentremarks = value; }
        #endregion
    }
}
