using System;
using System.Linq;
using Evrenia.PayrollDAL.CustomeCode.Advance;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Evrenia.PayrollDAL.Tests
{
    public class AdvanceDALTests
    {
        private readonly AdvanceDAL dal = new AdvanceDAL();

        // Two units, two employees, three advances: 201 and 203 still being repaid, 202 closed.
        public AdvanceDALTests()
        {
            Db.Exec(@"delete from TADVANCE where ADVANCEID between 201 and 203;
                delete from MEMPLOYEE where EMPLOYEEID in (101, 102);
                delete from MORGANIZATIONUNIT where OUID in (1, 2);
                delete from MCODEDEFINE where CODEDEFINEID = 1;
                delete from MGCM where GCMID = 11;
                insert into MCODEDEFINE (CODEDEFINEID, CATEGORYCODE, CATEGORYNAME) values (1, 'EMP', 'Employee');
                insert into MORGANIZATIONUNIT (OUID, ORGANIZATIONUNITCODE, ORGANIZATIONUNITNAME) values (1, 'HO', 'Head office'), (2, 'PL', 'Plant');
                insert into MGCM (GCMID, GCMCODE, GCMNAME) values (11, 'LOAN', 'Staff loan');
                insert into MEMPLOYEE (EMPLOYEEID, CODEDEFINEID, EMPLOYEECODE, EMPLOYEENAME, WORKOUID) values
                    (101, 1, 'E101', 'Asha Rao', 1), (102, 1, 'E102', 'Bala Iyer', 2);
                insert into TADVANCE (ADVANCEID, OUID, EMPLOYEEID, ADVANCETYPEID, ADVANCENUMBER, ADVANCEDATE, AMOUNTSANCTIONED, AMOUNTREMAINING,
                    NUMBEROFINSTALLMENT, INSTALLMENTREMAINING, MONTHDEDUCTION, INTERESTAMOUNT, PAYMENTSTATUS, ISREPAYMENT) values
                    (201, 1, 101, 11, 'ADV-201', '2026-01-10', 1000, 500, 10, 5, 100, 0, 3, 0),
                    (202, 1, 101, 11, 'ADV-202', '2026-03-05', 400, 0, 4, 0, 100, 0, 5, 0),
                    (203, 2, 102, 11, 'ADV-203', '2026-01-20', 600, 300, 6, 3, 100, 0, 3, 0);");
        }

        private static long Epoch(int Year, int Month, int Day)
        {
            return new DateTimeOffset(Year, Month, Day, 0, 0, 0, TimeSpan.Zero).ToUnixTimeMilliseconds();
        }

        private static string[] Numbers(string Json)
        {
            return JArray.Parse(Json).Select(advance => (string)advance["AdvanceNumber"]).ToArray();
        }

        [Fact]
        public void GetAdvanceFiltersByUnitEmployeeAndPeriodAndPages()
        {
            var criteria = Caller.Criteria(("OUId", 1), ("EmployeeId", 101), ("PeriodFromDate", Epoch(2026, 1, 1)), ("PeriodToDate", Epoch(2026, 2, 28)));
            Assert.Equal(new[] { "ADV-201" }, Numbers(dal.GetAdvance(-1, -1, criteria, Caller.Login())));

            Assert.Equal(new[] { "ADV-201", "ADV-202" }, Numbers(dal.GetAdvance(-1, -1, Caller.Criteria(("OUId", 1)), Caller.Login())));
            Assert.Equal(new[] { "ADV-202" }, Numbers(dal.GetAdvance(1, 1, Caller.Criteria(("OUId", 1)), Caller.Login())));
        }

        [Fact]
        public void UpdateAdvanceAmountAndUpdateAdvanceChangeTheRow()
        {
            dal.UpdateAdvanceAmount(201, 250, 2, Caller.Login());
            Assert.Equal(250.0, Db.Scalar("select AMOUNTREMAINING from TADVANCE where ADVANCEID = 201"));
            Assert.Equal(2.0, Db.Scalar("select INSTALLMENTREMAINING from TADVANCE where ADVANCEID = 201"));

            dal.UpdateAdvance(201, 100, Caller.Login());
            Assert.Equal(100.0, Db.Scalar("select AMOUNTREMAINING from TADVANCE where ADVANCEID = 201"));
            Assert.Equal(300.0, Db.Scalar("select AMOUNTREMAINING from TADVANCE where ADVANCEID = 203"));
        }

        [Fact]
        public void PickListsMatchTheSearchTextAndTheRepaymentRules()
        {
            var byName = dal.GetSelectListAdvanceEmployee(Caller.Criteria(("AdvanceNumber", "bala")), Caller.Login());
            Assert.Equal(new[] { "ADV-203" }, byName.Select(a => a.AdvanceNumber));
            Assert.Equal("Paid", byName[0].PaymentStatus);
            Assert.Equal(300m, byName[0].AdvanceAmountRemaining);

            var open = dal.GetSelectListAdvanceNew(Caller.Criteria(("AdvanceAdvanceNumber", "ADV-20")), Caller.Login());
            Assert.Equal(new[] { 201, 203 }, open.Select(a => a.AdvanceId));
        }

        [Fact]
        public void LoanAndAdvanceReportListsOnlyAdvancesStillOwedAndCountsThem()
        {
            var fromJanuary = Caller.Criteria(("PeriodFromDate", Epoch(2026, 1, 1)));
            var rows = dal.GetLoanandAdvanceReport(-1, -1, fromJanuary, Caller.Login());
            Assert.Equal(new[] { "ADV-201", "ADV-203" }, rows.Select(r => r.AdvanceNumber).OrderBy(n => n));
            Assert.Equal("Staff loan", rows[0].AdvanceName);

            var oneEmployee = dal.GetLoanandAdvanceReport(-1, -1, Caller.Criteria(("PeriodFromDate", Epoch(2026, 1, 1)), ("EmployeeId", 102)), Caller.Login());
            Assert.Equal(new[] { "ADV-203" }, oneEmployee.Select(r => r.AdvanceNumber));

            Assert.Equal(2, dal.GetLoanandAdvanceReport(-1, -1, fromJanuary, Caller.Login(), true).Single().NumberOfRecords);
        }
    }
}
