/*
 * Tests AdvanceDAL's advance listing, its two update methods, its pick lists and its
 * loan-and-advance report over three seeded advances. The constructor deletes and reinserts these
 * advances together with their employee, unit, category and advance-type masters. xUnit runs the
 * constructor before each test, so changes made by the update test do not reach the others.
 * GetAdvance returns JSON text, which the Numbers helper turns into advance numbers for
 * comparison.
 */
using System;
using System.Linq;
using Evrenia.PayrollDAL.CustomeCode.Advance;
using Newtonsoft.Json.Linq;
using Xunit;

using static Evrenia.PayrollDAL.Tests.Caller;

namespace Evrenia.PayrollDAL.Tests
{
    public class AdvanceDALTests
    {
        private readonly AdvanceDAL AdvanceDAL = new AdvanceDAL();

        // Two units, two employees, three advances: ADV-201 and ADV-203 still being repaid, ADV-202 closed.
        public AdvanceDALTests()
        {
            Db.Exec(@"delete from TADVANCE where ADVANCEID between 20201 and 20203;
                delete from MEMPLOYEE where EMPLOYEEID in (20101, 20102);
                delete from MORGANIZATIONUNIT where OUID in (20001, 20002);
                delete from MCODEDEFINE where CODEDEFINEID = 20001;
                delete from MGCM where GCMID = 20011;
                insert into MCODEDEFINE (CODEDEFINEID, CATEGORYCODE, CATEGORYNAME) values (20001, 'EMP', 'Employee');
                insert into MORGANIZATIONUNIT (OUID, ORGANIZATIONUNITCODE, ORGANIZATIONUNITNAME) values (20001, 'HO', 'Head office'), (20002, 'PL', 'Plant');
                insert into MGCM (GCMID, GCMCODE, GCMNAME) values (20011, 'LOAN', 'Staff loan');
                insert into MEMPLOYEE (EMPLOYEEID, CODEDEFINEID, EMPLOYEECODE, EMPLOYEENAME, WORKOUID) values
                    (20101, 20001, 'E101', 'Asha Rao', 20001), (20102, 20001, 'E102', 'Bala Iyer', 20002);
                insert into TADVANCE (ADVANCEID, OUID, EMPLOYEEID, ADVANCETYPEID, ADVANCENUMBER, ADVANCEDATE, AMOUNTSANCTIONED, AMOUNTREMAINING,
                    NUMBEROFINSTALLMENT, INSTALLMENTREMAINING, MONTHDEDUCTION, INTERESTAMOUNT, PAYMENTSTATUS, ISREPAYMENT) values
                    (20201, 20001, 20101, 20011, 'ADV-201', '2026-01-10', 1000, 500, 10, 5, 100, 0, 3, 0),
                    (20202, 20001, 20101, 20011, 'ADV-202', '2026-03-05', 400, 0, 4, 0, 100, 0, 5, 0),
                    (20203, 20002, 20102, 20011, 'ADV-203', '2026-01-20', 600, 300, 6, 3, 100, 0, 3, 0);");
        }

        /// <summary>
        /// Parses the JSON array and takes each element's AdvanceNumber, keeping the order in which
        /// the elements were returned.
        /// </summary>
        private static string[] Numbers(string Json)
        {
            return JArray.Parse(Json).Select(Advance => (string)Advance["AdvanceNumber"]).ToArray();
        }

        [Fact]
        public void GetAdvanceFiltersByUnitEmployeeAndPeriodAndPages()
        {
            var UnitEmployeeAndPeriod = Caller.Criteria(("OUId", 20001), ("EmployeeId", 20101), ("PeriodFromDate", Epoch(2026, 1, 1)), ("PeriodToDate", Epoch(2026, 2, 28)));
            // Unit 20001, employee 20101 and a January-to-February period leave only ADV-201.
            // ADV-202 is dated after the period, and ADV-203 belongs to unit 20002.
            Assert.Equal(new[] { "ADV-201" }, Numbers(AdvanceDAL.GetAdvance(-1, -1, UnitEmployeeAndPeriod, Caller.Login())));

            Assert.Equal(new[] { "ADV-201", "ADV-202" }, Numbers(AdvanceDAL.GetAdvance(-1, -1, Caller.Criteria(("OUId", 20001)), Caller.Login())));
            // Paging arguments 1, 1 give only the second of the two rows listed just above, while
            // -1, -1 give all of them.
            Assert.Equal(new[] { "ADV-202" }, Numbers(AdvanceDAL.GetAdvance(1, 1, Caller.Criteria(("OUId", 20001)), Caller.Login())));
        }

        [Fact]
        public void UpdateAdvanceAmountAndUpdateAdvanceChangeTheRow()
        {
            // Sets both the remaining amount and the remaining installments of advance 20201.
            AdvanceDAL.UpdateAdvanceAmount(20201, 250, 2, Caller.Login());
            Assert.Equal(250.0, Db.Scalar("select AMOUNTREMAINING from TADVANCE where ADVANCEID = 20201"));
            Assert.Equal(2.0, Db.Scalar("select INSTALLMENTREMAINING from TADVANCE where ADVANCEID = 20201"));

            AdvanceDAL.UpdateAdvance(20201, 100, Caller.Login());
            // UpdateAdvance changes the given advance's remaining amount, while ADV-203 keeps its
            // seeded 300.
            Assert.Equal(100.0, Db.Scalar("select AMOUNTREMAINING from TADVANCE where ADVANCEID = 20201"));
            Assert.Equal(300.0, Db.Scalar("select AMOUNTREMAINING from TADVANCE where ADVANCEID = 20203"));
        }

        [Fact]
        public void PickListsMatchTheSearchTextAndTheRepaymentRules()
        {
            // The search text under AdvanceNumber matches employee E102 by a lowercase part of the
            // name. Stored PAYMENTSTATUS 3 reads as Paid.
            var ByName = AdvanceDAL.GetSelectListAdvanceEmployee(Caller.Criteria(("AdvanceNumber", "bala")), Caller.Login());
            Assert.Equal(new[] { "ADV-203" }, ByName.Select(Advance => Advance.AdvanceNumber));
            Assert.Equal("Paid", ByName[0].PaymentStatus);
            Assert.Equal(300m, ByName[0].AdvanceAmountRemaining);

            // ADV-202, which has nothing remaining and status 5, is left out. The two advances
            // with money still owed come back in ID order.
            var Open = AdvanceDAL.GetSelectListAdvanceNew(Caller.Criteria(("AdvanceAdvanceNumber", "ADV-20")), Caller.Login());
            Assert.Equal(new[] { 20201, 20203 }, Open.Select(Advance => Advance.AdvanceId));
        }

        [Fact]
        public void LoanAndAdvanceReportListsOnlyAdvancesStillOwedAndCountsThem()
        {
            var FromJanuary = Caller.Criteria(("PeriodFromDate", Epoch(2026, 1, 1)), ("AdvanceTypeId", 20011));
            var Rows = AdvanceDAL.GetLoanandAdvanceReport(-1, -1, FromJanuary, Caller.Login());
            // ADV-202 is fully repaid and drops out. The numbers are sorted because row order is
            // not asserted.
            Assert.Equal(new[] { "ADV-201", "ADV-203" }, Rows.Select(Row => Row.AdvanceNumber).OrderBy(Number => Number));
            // The advance name comes from the MGCM row of ADVANCETYPEID 20011, which both rows
            // share.
            Assert.Equal("Staff loan", Rows[0].AdvanceName);

            var OneEmployee = AdvanceDAL.GetLoanandAdvanceReport(-1, -1, Caller.Criteria(("PeriodFromDate", Epoch(2026, 1, 1)), ("EmployeeId", 20102)), Caller.Login());
            Assert.Equal(new[] { "ADV-203" }, OneEmployee.Select(Row => Row.AdvanceNumber));

            // The true argument switches the call to a count: one row whose NumberOfRecords
            // matches the two advances listed above.
            Assert.Equal(2, AdvanceDAL.GetLoanandAdvanceReport(-1, -1, FromJanuary, Caller.Login(), true).Single().NumberOfRecords);
        }
    }
}
