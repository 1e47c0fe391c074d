/*
 * Covers AdvanceRepaymentDAL's repayment report and its repayment pick list. Depending on the Type
 * criterion, the report lists either repayments or advances with their repayments. The constructor
 * reseeds one employee with two advances in unit 34001 and two repayments against advance 34040,
 * made with instrument 34020 under transaction type 34030, plus the masters that turn IDs into
 * names. All rows are keyed in range 34000–35999 and rebuilt before each test, so the STATUS
 * update in the last test does not reach the others.
 */
using System;
using System.Linq;
using Evrenia.PayrollDAL.CustomeCode.AdvanceRepayment;
using Xunit;

namespace Evrenia.PayrollDAL.Tests
{
    public class AdvanceRepaymentDALTests
    {
        private readonly AdvanceRepaymentDAL AdvanceRepaymentDAL = new AdvanceRepaymentDAL();

        // Unit 34001: advance 34040 repaid twice (by cheque, once by payroll, once by hand), advance 34041 not repaid yet.
        public AdvanceRepaymentDALTests()
        {
            Db.Exec(@"delete from TADVANCEREPAYMENT where REPAYMENTID between 34000 and 35999;
                delete from TADVANCE where ADVANCEID between 34000 and 35999;
                delete from MEMPLOYEE where EMPLOYEEID between 34000 and 35999;
                delete from MCODEDEFINE where CODEDEFINEID between 34000 and 35999;
                delete from MGCM where GCMID between 34000 and 35999;
                delete from MINSTRUMENT where INSTRUMENTID between 34000 and 35999;
                delete from MBIZTRANSACTIONTYPE where BIZTRANSACTIONTYPEID between 34000 and 35999;
                insert into MCODEDEFINE (CODEDEFINEID, CATEGORYCODE) values (34000, 'EMP');
                insert into MGCM (GCMID, GCMCODE, GCMNAME) values (34001, 'LOAN', 'Staff loan'), (34002, 'PER', 'Permanent');
                insert into MEMPLOYEE (EMPLOYEEID, CODEDEFINEID, EMPLOYEECODE, EMPLOYEENAME, EMPLOYEETYPEID, WORKOUID) values (34010, 34000, 'E34010', 'Chitra Nair', 34002, 34001);
                insert into MINSTRUMENT (INSTRUMENTID, INSTRUMENTNAME) values (34020, 'Cheque');
                insert into MBIZTRANSACTIONTYPE (BIZTRANSACTIONTYPEID, BIZTRANSACTIONTYPECODE) values (34030, 'REPAY');
                insert into TADVANCE (ADVANCEID, OUID, EMPLOYEEID, ADVANCETYPEID, ADVANCENUMBER, ADVANCEDATE, AMOUNTSANCTIONED, AMOUNTREMAINING, PAYMENTSTATUS) values
                    (34040, 34001, 34010, 34001, 'ADV-34040', '2025-11-05', 1000, 600, 4),
                    (34041, 34001, 34010, 34001, 'ADV-34041', '2025-12-05', 500, 500, 3);
                insert into TADVANCEREPAYMENT (REPAYMENTID, OUID, BIZTRANSACTIONTYPEID, REPAYMENTNUMBER, REPAYMENTDATE, ADVANCEID, AMOUNTREPAID, PAYMENTTYPEID, NATURE) values
                    (34050, 34001, 34030, 'REP-34050', '2026-02-28', 34040, 200, 34020, 0),
                    (34051, 34001, 34030, 'REP-34051', '2026-03-31', 34040, 200, 34020, 1);");
        }

        [Fact]
        public void RepaymentReportListsRepaymentsOrAdvancesWithTheirRepaymentsAndCountsThem()
        {
            var Repayments = Caller.Criteria(("Type", 1), ("EmployeeId", 34010));
            var Rows = AdvanceRepaymentDAL.GetAdvanceRepaymentReport(-1, -1, Repayments, Caller.Login());
            // Type 1 gives one row per repayment of the employee, in the order shown.
            Assert.Equal(new[] { "REP-34050", "REP-34051" }, Rows.Select(Row => Row.AdvanceRepaymentRepaymentNumber));
            // RepaidAmount is 400 on each row, the total of both 200 repayments on advance 34040.
            // PAYMENTSTATUS 4 reads as Repayment.
            Assert.All(Rows, Row => Assert.Equal(("Cheque", "Permanent", 400m, "Repayment"), (Row.PaymentTypeName, Row.EmployeeTypeName, Row.RepaidAmount, Row.PaymentStatusName)));
            // The trailing true returns a single count row: 2, one for each repayment.
            Assert.Equal(2, AdvanceRepaymentDAL.GetAdvanceRepaymentReport(-1, -1, Repayments, Caller.Login(), true).Single().NumberOfRecords);

            var Advances = AdvanceRepaymentDAL.GetAdvanceRepaymentReport(-1, -1, Caller.Criteria(("Type", 0), ("EmployeeId", 34010)), Caller.Login());
            // Type 0 lists an advance once per repayment, so ADV-34040 appears twice. ADV-34041,
            // which has no repayment, is still listed.
            Assert.Equal(new[] { "ADV-34040", "ADV-34040", "ADV-34041" }, Advances.Select(Row => Row.AdvanceAdvanceNumber));
            // The unrepaid advance's repayment columns are null; the row itself is kept.
            Assert.Null(Advances[2].AdvanceRepaymentRepaymentNumber);
        }

        [Fact]
        public void PickListShowsTheUnitsRepaymentsMatchingTheSearchNewestFirst()
        {
            // One search text goes into the number, employee code and employee name criteria, and
            // it fits both repayment numbers.
            var Search = Caller.Criteria(("RepaymentNumber", "REP-3405"), ("EmployeeCode", "REP-3405"), ("EmployeeName", "REP-3405"), ("BizTransactionTypeId", 34030));
            var Picks = AdvanceRepaymentDAL.GetSelectListAdvanceRepayment(-1, -1, Search, Caller.Login(34001)).ToList();
            // The newer REPAYMENTDATE comes first. NATURE 1 reads as Manual and 0 as Auto.
            Assert.Equal(new[] { ("REP-34051", "Manual"), ("REP-34050", "Auto") }, Picks.Select(Pick => (Pick.RepaymentNumber, Pick.Nature)));
            // With Login(1) instead of Login(34001), the same search returns nothing; the
            // repayments carry OUID 34001.
            Assert.Empty(AdvanceRepaymentDAL.GetSelectListAdvanceRepayment(-1, -1, Search, Caller.Login(1)));
        }

        [Fact]
        public void RepaymentReportNamesTheAdvancesStatusFromItsStatus()
        {
            // Only the advance's STATUS changes; PAYMENTSTATUS stays 4.
            Db.Exec("update TADVANCE set STATUS = 1 where ADVANCEID = 34040");
            var Repayments = AdvanceRepaymentDAL.GetAdvanceRepaymentReport(-1, -1, Caller.Criteria(("Type", 1), ("EmployeeId", 34010)), Caller.Login());
            // STATUS 1 reads as Active on both repayment rows, while PaymentStatusName still
            // follows PAYMENTSTATUS.
            Assert.Equal(new[] { ("Active", "Repayment"), ("Active", "Repayment") }, Repayments.Select(Row => (Row.AdvanceStatusName, Row.PaymentStatusName)));
            // First() takes ADV-34040, the first advance listed for Type 0.
            var Advance = AdvanceRepaymentDAL.GetAdvanceRepaymentReport(-1, -1, Caller.Criteria(("Type", 0), ("EmployeeId", 34010)), Caller.Login()).First();
            Assert.Equal(("ADV-34040", "Active", "Repayment"), (Advance.AdvanceAdvanceNumber, Advance.AdvanceStatusName, Advance.PaymentStatusName));
        }
    }
}
