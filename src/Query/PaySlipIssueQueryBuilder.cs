/*
 * Holds SQL text, with :name parameters, for posting a payslip payment to accounts. It contains a
 * per-account total of net salary, an update that writes one voucher id onto every row of a
 * payment, and two lookups of the vouchers and voucher detail rows already linked to a payment.
 */
using System.Linq;

namespace Evrenia.PayrollDAL.Query
{
    public class PaySlipIssueQueryBuilder
    {
        /// <summary>
        /// The debit account is the transaction type's fixedaccountid, or each employee's own
        /// salaryaccountid when that is -1. So with -1 and employees on two salary accounts, net
        /// salaries sum into two rows. Only PAYSLIPSTATUS 1 rows whose voucher id exists in
        /// TVOUCHER are counted.
        /// </summary>
        public const string GET_PAYSLIP_ACCOUNT_POSTING = @" SELECT a.paymentid as PaymentId,
         a.payslipvoucherid as PaySlipVoucherId,
         e.VoucherNumber  as PaySlipVoucherNumber,
         a.payslipvoucherid as PaySlipVoucherId,
        a.payslipvoucherid as PaySlipVoucherId,
        a.PayperiodId as PayPeriodId,
          a.PayconfigId as PayConfigId,
       CASE
         WHEN b.fixedaccountid = -1 THEN c.salaryaccountid
         ELSE b.fixedaccountid
       END           AS DebitAccountId,
       D.accountname AS DebitAccountName,
       Sum(a.netsalary) Amount
FROM tpayprocess a,
       mbiztransactiontype b,
        memployee c,
       maccount d,
        TVOUCHER e
WHERE  1 = 1
       AND paymentid =:paymentid
       AND b.biztransactiontypeid = :biztransactiontypeid
       AND a.employeeid = c.employeeid
       AND CASE
             WHEN b.fixedaccountid = -1 THEN c.salaryaccountid
             ELSE b.fixedaccountid
           END = d.accountid
         AND a.payslipvoucherid = e.voucherid
       and  a.PAYSLIPSTATUS =1
GROUP BY a.paymentid,
          a.payslipvoucherid,
          e.VoucherNumber ,
          a.PayperiodId,
          a.PayconfigId,
          CASE
            WHEN b.fixedaccountid = -1 THEN c.salaryaccountid
            ELSE b.fixedaccountid
          END,
          D.accountname";
    
   

        public const string UPDATE_PAYSLIPVOUCHERID_IN_TPAYPROCESS = @"Update TPAYPROCESS set PAYSLIPVOUCHERID=:voucherid where paymentid =:paymentid";
        /// <summary>
        /// Rows whose voucher id is -1 are left out, and DISTINCT collapses the many employee rows
        /// of one payment that share a voucher, period and configuration.
        /// </summary>
        public const string DISTINCT_PAYSLIPVOUCHERID_DURING_ACCOUNT_POSTING_DELETE = @"select distinct a.PAYSLIPVOUCHERID as PaySlipVoucherId, a.PayperiodId as PayPeriodId, a.PayconfigId as PayConfigId   from TPAYPROCESS a   where a.paymentid=:paymentid and a.PAYSLIPVOUCHERID<>-1";
        /// <summary>
        /// Reaches voucher detail rows through the payment's voucher ids, giving one row per
        /// distinct detail id.
        /// </summary>
        public const string DISTINCT_VOUCHERDETAILID = @"select distinct b.VoucherDetailId as VoucherDetailId from TPAYPROCESS a,TVOUCHERDETAIL b where a.paymentid=:paymentid and a.PAYSLIPVOUCHERID<>-1 and a.PAYSLIPVOUCHERID=b.voucherid";

    }
}
