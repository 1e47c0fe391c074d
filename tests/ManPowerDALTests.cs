/*
 * Integration tests that run ManPowerDAL's delete and report methods against rows in the
 * 34000–35999 id range and check the figures each returns. xUnit builds a new instance for every
 * test, so the constructor's SQL runs before each one. It deletes the whole range, children before
 * the tables they point to, and then reinserts one contract of unit 34001 with its two lines and
 * three postings. Every test therefore starts from the same rows, whatever an earlier test
 * changed. Most reports are called twice: once for rows, and once with a trailing true that gives
 * a single row carrying NumberOfRecords.
 */
using System;
using System.Linq;
using Evrenia.PayrollDAL.CustomeCode.ManPower;
using Xunit;

using static Evrenia.PayrollDAL.Tests.Caller;

namespace Evrenia.PayrollDAL.Tests
{
    public class ManPowerDALTests
    {
        /// <summary>
        /// Created anew with each test's class instance.
        /// </summary>
        private readonly ManPowerDAL ManPowerDAL = new ManPowerDAL();

        // Contract 34000 of unit 34001 asks for 8 guards at site A (Chennai) from 2026 on (a 2025 line has ended); two are
        // posted (a man and a woman), a third posting was cancelled and ended.
        public ManPowerDALTests()
        {
            Db.Exec(@"delete from MMANPOWERDETAIL where MANPOWERDETAILID between 34000 and 35999;
                delete from TPOSTINGPOSITION where POSTINGPOSITIONID between 34000 and 35999;
                delete from TMMDETAIL where DOCUMENTDETAILID between 34000 and 35999;
                delete from TMMHEAD where DOCUMENTID between 34000 and 35999;
                delete from MEMPLOYEE where EMPLOYEEID between 34000 and 35999;
                delete from MPARTYBRANCH where PARTYBRANCHID between 34000 and 35999;
                delete from MPARTY where PARTYID between 34000 and 35999;
                delete from MITEM where ITEMID between 34000 and 35999;
                delete from MSKU where SKUID between 34000 and 35999;
                delete from MCURRENCY where CURRENCYID between 34000 and 35999;
                delete from MALLOCATION where ALLOCATIONID between 34000 and 35999;
                delete from MLOCATION where LOCATIONID between 34000 and 35999;
                insert into MMANPOWERDETAIL (MANPOWERDETAILID, MANPOWERID, SLNO) values (34000, 34000, 1), (34001, 34000, 2), (34002, 34001, 1);
                insert into MPARTY (PARTYID, PARTYCODE, PARTYNAME) values (34000, 'ACME', 'Acme Security');
                insert into MPARTYBRANCH (PARTYBRANCHID, PARTYID, PARTYBRANCHCODE, PARTYBRANCHNAME) values (34000, 34000, 'N', 'Acme North');
                insert into MITEM (ITEMID, ITEMCODE, ITEMNAME) values (34000, 'GUARD', 'Guard');
                insert into MSKU (SKUID, SKUCODE, SKUNAME) values (34000, 'GD8', 'Guard 8h');
                insert into MCURRENCY (CURRENCYID, CURRENCYCODE) values (34000, 'INR');
                insert into MALLOCATION (ALLOCATIONID, ALLOCATIONNAME) values (34000, 'Site A');
                insert into MLOCATION (LOCATIONID, LOCATIONCODE, LOCATIONNAME) values (34000, 'MAA', 'Chennai');
                insert into MEMPLOYEE (EMPLOYEEID, EMPLOYEECODE, SEX) values (34010, 'E34010', 0), (34011, 'E34011', 1), (34012, 'E34012', 0);
                insert into TMMHEAD (DOCUMENTID, OUID, DOCUMENTNUMBER, DOCUMENTDATE, PARTYID, PARTYBRANCHID) values (34000, 34001, 'CON-34000', '2025-01-01', 34000, 34000);
                insert into TMMDETAIL (DOCUMENTDETAILID, DOCUMENTID, SLNO, ITEMID, SKUID, ALLOCATIONID, TRANSACTIONACTUALQUANTITY, RATE, TRANSACTIONCURRENCYID, APPLICABLEFROM, APPLICABLETO) values
                    (34000, 34000, 1, 34000, 34000, 34000, 8, 100, 34000, '2026-01-01', '2099-12-31'),
                    (34001, 34000, 2, 34000, 34000, 34000, 2, 100, 34000, '2025-01-01', '2025-12-31');
                insert into TPOSTINGPOSITION (POSTINGPOSITIONID, MMDETAILID, EMPLOYEEID, PLANFROMDATE, PLANTODATE, FROMDATE, TODATE, POSTINGSTATUS) values
                    (34000, 34000, 34010, '2026-01-01', '2026-12-31', '2026-01-01', '2099-12-31', 0),
                    (34001, 34000, 34011, '2026-01-01', '2026-12-31', '2026-01-01', '2099-12-31', 1),
                    (34002, 34000, 34012, '2026-01-01', '2026-12-31', '2026-01-01', '2026-01-15', 2);");
        }

        /// <summary>
        /// Gives every period report here the same January 2026 dates and unit 34001, then appends
        /// any extra (name, value) pairs after the three fixed ones, as the attendance test does
        /// with PayPeriodId and DocumentId.
        /// </summary>
        private static Evrenia.FrameworkDAL.DTO.Criteria.CriteriaDTO January(params (string, object)[] More)
        {
            return Caller.Criteria(new (string, object)[] { ("PeriodFromDate", Epoch(2026, 1, 1)), ("PeriodToDate", Epoch(2026, 1, 31)), ("OUId", 34001) }.Concat(More).ToArray());
        }

        [Fact]
        public void DeleteManPowerDetailDeletesOnlyThatManPowersLines()
        {
            Assert.True(ManPowerDAL.DeleteManPowerDetail(34000, Caller.Login()));
            Assert.Equal(1L, Db.Scalar("select count(*) from MMANPOWERDETAIL where MANPOWERDETAILID between 34000 and 35999"));
        }

        [Fact]
        public void ContractVsPostingSetsTheRelieversAndPostedAgainstEachLineInForce()
        {
            var Row = ManPowerDAL.GetContractvsPostingReport(0, -1, -1, January(), Caller.Login()).Single();
            Assert.Equal(("CON-34000", "Acme North", "Guard"), (Row.DocumentNumber, Row.PartyBranchName, Row.ItemName));
            Assert.Equal((8m, 2m, 2, 8m), (Row.Quantity, Row.Relivers, Row.Posted, Row.Shortage));
            Assert.Equal(1, ManPowerDAL.GetContractvsPostingReport(0, -1, -1, January(), Caller.Login(), true).Single().NumberOfRecords);
            Assert.Throws<Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes.NotFoundException>(
                () => ManPowerDAL.GetContractvsPostingReport(0, -1, -1, Caller.Criteria(("OUId", 34001)), Caller.Login()));
        }

        /// <summary>
        /// With report type 1 the days come from the monthly attendance of pay period 34001.
        /// Calculated days 248 = 8 guards × 31 days; paid days 61 = 31 + 30 from the two attendance
        /// rows; shortage 187 = 248 − 61.
        /// </summary>
        [Fact]
        public void AttendanceBasedContractReportTakesTheDaysOfTheChosenPayPeriod()
        {
            Db.Exec(@"delete from TMONTHLYATTENDANCE where MONTHLYATTENDANCEID between 34000 and 35999;
                insert into TMONTHLYATTENDANCE (MONTHLYATTENDANCEID, PAYPERIODID, EMPLOYEEID, MMDETAILID, WORKEDDAYS, PAIDDAYS) values
                    (34000, 34001, 34010, 34000, 31, 31), (34001, 34001, 34011, 34000, 31, 30);");
            var Row = ManPowerDAL.GetContractvsPostingReport(1, -1, -1, January(("PayPeriodId", 34001), ("DocumentId", 34000)), Caller.Login()).Single();
            Assert.Equal((248m, 61m, 187m), (Row.CalculatedDays, Row.PaidDays, Row.Shortage));
        }

        [Fact]
        public void ContractRegisterListsTheLinesInForceWithThePartOfThePeriodTheyCover()
        {
            var Row = ManPowerDAL.GetContractDetailRegister(-1, -1, January(), Caller.Login()).Single();
            Assert.Equal(("CON-34000", "INR", "Site A", "Guard 8h"), (Row.DocumentNumber, Row.Currency, Row.AllocationName, Row.SKUName));
            Assert.Equal((new DateTime(2026, 1, 1), new DateTime(2026, 1, 31)), (Row.PeriodFrom, Row.PeriodTo));
            Assert.Equal(1, ManPowerDAL.GetContractDetailRegister(-1, -1, January(), Caller.Login(), true).Single().NumberOfRecords);
        }

        /// <summary>
        /// The first two arguments pick the grouping: (1, 0) by location and (0, 1) by client and
        /// site. Both groupings count two employees posted, from postings 34000 and 34001. Those
        /// two have SEX 0 and 1, so each gender column holds one.
        /// </summary>
        [Fact]
        public void PostingStatusSummarisesTheCurrentPostingsByLocation()
        {
            var Row = ManPowerDAL.GetPostingDetailSummaryStatusReport(1, 0, -1, -1, January(), Caller.Login()).Single();
            Assert.Equal(("Chennai", 1, 1, 2, 1, 1), (Row.Name, Row.Type, Row.NoofRoles, Row.NoofEmployeesPosted, Row.NoofMalePosted, Row.NoofFemalePosted));
            var Site = ManPowerDAL.GetPostingDetailSummaryStatusReport(0, 1, -1, -1, January(), Caller.Login()).Single();
            Assert.Equal(("Acme Security", "Acme North", 1, 1, 2), (Site.Name, Site.SiteName, Site.NoofClients, Site.NoofSites, Site.NoofEmployeesPosted));
        }

        /// <summary>
        /// For both groupings, the count form reports the one row that the list form returns.
        /// </summary>
        [Fact]
        public void PostingStatusCountsTheRowsItLists()
        {
            Assert.Equal(1, ManPowerDAL.GetPostingDetailSummaryStatusReport(1, 0, -1, -1, January(), Caller.Login(), true).Single().NumberOfRecords);
            Assert.Equal(1, ManPowerDAL.GetPostingDetailSummaryStatusReport(0, 1, -1, -1, January(), Caller.Login(), true).Single().NumberOfRecords);
        }
    }
}
