/*
 * Checks PaySlipIssueDAL's pay slip issue queries against three pay process rows that are seeded
 * again before every test: the period list and its count, the payment number picklist, and the
 * detail rows of one payment. Each test builds its filter with Caller.Criteria and passes
 * Caller.Login. The fixture keeps to ids 36000 to 37999, so the deletes touch only rows in that
 * range.
 */
using System.Linq;
using Evrenia.PayrollDAL.CustomeCode.PaySlipIssue;
using Xunit;

namespace Evrenia.PayrollDAL.Tests
{
    public class PaySlipIssueDALTests
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so each test gets a fresh DAL
        /// and a freshly seeded database.
        /// </summary>
        private readonly PaySlipIssueDAL PaySlipIssueDAL = new PaySlipIssueDAL();

        // Pay processes of March (36001): Asha's (36001), paid by PAY-36001 with its payslip voucher, and Bala's (36002) by PAY-36002,
        // not on a contract line and without a voucher; Bala's of April (36003) is not paid yet.
        public PaySlipIssueDALTests()
        {
            // The id range is deleted before the inserts so that running the constructor again for
            // the next test does not hit duplicate keys.
            Db.Exec(@"delete from TPAYPROCESS where PAYPROCESSID between 36000 and 37999;
                delete from TVOUCHER where VOUCHERID between 36000 and 37999;
                delete from MACCOUNT where ACCOUNTID between 36000 and 37999;
                delete from MPAYCONFIGURATION where PAYCONFIGURATIONID between 36000 and 37999;
                delete from MPAYPERIOD where PAYPERIODID between 36000 and 37999;
                delete from TMMDETAIL where DOCUMENTDETAILID between 36000 and 37999;
                delete from TMMHEAD where DOCUMENTID between 36000 and 37999;
                delete from MPARTY where PARTYID between 36000 and 37999;
                delete from MEMPLOYEE where EMPLOYEEID between 36000 and 37999;
                insert into MEMPLOYEE (EMPLOYEEID, EMPLOYEECODE, EMPLOYEENAME) values (36001, 'E36001', 'Asha Rao'), (36002, 'E36002', 'Bala Iyer');
                insert into MPARTY (PARTYID, PARTYCODE, PARTYNAME) values (36001, 'ACME', 'Acme');
                insert into TMMHEAD (DOCUMENTID, PARTYID) values (36001, 36001);
                insert into TMMDETAIL (DOCUMENTDETAILID, DOCUMENTID) values (36001, 36001);
                insert into MPAYPERIOD (PAYPERIODID, PAYPERIODCODE, PAYPERIODNAME) values (36001, 'MAR26', 'March 2026'), (36002, 'APR26', 'April 2026');
                insert into MPAYCONFIGURATION (PAYCONFIGURATIONID, PAYCONFIGURATIONCODE, PAYCONFIGURATIONNAME) values (36001, 'STAFF', 'Staff');
                insert into MACCOUNT (ACCOUNTID, ACCOUNTCODE, ACCOUNTNAME) values (36001, 'BANK1', 'Salary bank');
                insert into TVOUCHER (VOUCHERID, VOUCHERNUMBER, VOUCHERDATE) values (36001, 'PV-36001', '2026-04-02');
                insert into TPAYPROCESS (PAYPROCESSID, EMPLOYEEID, PAYPERIODID, PAYCONFIGID, OUID, NETSALARY, MMDETAILID, PAYSLIPSTATUS, PAYMENTID, PAYMENTNUMBER,
                    BIZTRANSACTIONTYPEID, WAGEPAYFROMACCOUNTID, PAYSLIPVOUCHERID) values
                    (36001, 36001, 36001, 36001, 36001, 25000, 36001, 1, 36001, 'PAY-36001', 36051, 36001, 36001),
                    (36002, 36002, 36001, 36001, 36001, 18000, null, 0, 36002, 'PAY-36002', 36051, 36001, null),
                    (36003, 36002, 36002, 36001, 36001, 18500, 36001, 0, -1, 'PAY-36003', 36051, 36001, null);");
        }

        [Fact]
        public void LoadPaySlipIssueListsAPeriodsPayOnContractLinesAndCountsIt()
        {
            var March = Caller.Criteria(("PeriodId", 36001), ("OUId", 36001), ("PartyId", 36001));
            var Rows = PaySlipIssueDAL.LoadPaySlipIssue(March, -1, -1, Caller.Login());
            // Of the three seeded rows only 36001 is expected. Row 36003 belongs to period 36002,
            // and row 36002 is in March but has a null MMDETAILID.
            Assert.Equal(new[] { 36001 }, Rows.Select(Row => Row.Id));
            Assert.Equal(("Asha Rao", 25000m), (Rows[0].EmployeeName, Rows[0].NetSalary));
            // The trailing true asks for the count form: a single row whose NumberOfRecords is 1,
            // matching the one row listed above.
            Assert.Equal(1, PaySlipIssueDAL.LoadPaySlipIssue(March, -1, -1, Caller.Login(), true).Single().NumberOfRecords);
        }

        [Fact]
        public void PaymentNumberPicklistListsEachPaymentOnce()
        {
            // The text PAY-3600 is a prefix of all three payment numbers, yet only two are
            // expected, each listed once. The left-out row, 36003, is the one whose PAYMENTID is
            // -1.
            var Search = Caller.Criteria(("PaymentNumber", "PAY-3600"), ("BizTransactionTypeId", 36051));
            Assert.Equal(new[] { "PAY-36001", "PAY-36002" }, PaySlipIssueDAL.GetSelectListPaySlipIssuePaymentNumber(Search, Caller.Login()).Select(Payment => Payment.PaymentNumber));
        }

        [Fact]
        public void PaySlipIssueDetailsGiveAPaymentsRowsWithTheirPayslipVoucher()
        {
            var Row = PaySlipIssueDAL.GetPaySlipIssueDetails(Caller.Criteria(("PaymentId", 36001)), Caller.Login()).Single();
            // The payment's row is expected to carry its period code, configuration name, paying
            // account name and payslip voucher number.
            Assert.Equal(("MAR26", "Staff", "Salary bank", "PV-36001"), (Row.PayPeriodCode, Row.PayConfigurationName, Row.WagePayFromAccountName, Row.PaySlipVoucherNumber));
            // Payment 36002 has no payslip voucher and is expected to give no rows at all, not a
            // row with empty voucher fields.
            Assert.Empty(PaySlipIssueDAL.GetPaySlipIssueDetails(Caller.Criteria(("PaymentId", 36002)), Caller.Login()));
        }
    }
}
