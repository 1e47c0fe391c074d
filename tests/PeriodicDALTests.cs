/*
 * Checks the periodic-entry data layer against rows the constructor rebuilds in the key range
 * 42000–43999. The seed holds entries of two pay periods for a configuration with partial
 * processing, their add-ons, and an order line that one entry points to through MMDETAILID. The
 * delete tests check which of the entry and add-on rows each delete method removes. The list tests
 * check the rows and counts of GetPeriodicDetails and GetPeriodicDetailsStandard, including the
 * path for a configuration without partial processing, which lists crew posted on an order line.
 * The last tests look up a period by dates and an employee's work unit, including under other
 * cultures.
 */
using System.Collections.Generic;
using System.Linq;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.PayrollDAL.CustomeCode.Periodic;
using Evrenia.PayrollDAL.DTO.Periodic;
using Xunit;

using static Evrenia.PayrollDAL.Tests.Caller;

namespace Evrenia.PayrollDAL.Tests
{
    /// <summary>
    /// xUnit builds a fresh instance per test, so the constructor's deletes also clear rows a test
    /// inserts for itself, such as wage rules and postings, before the next test runs.
    /// </summary>
    public class PeriodicDALTests
    {
        private readonly PeriodicDAL PeriodicDAL = new PeriodicDAL();

        // One unit, two pay configurations (42010 partial process, 42011 not), two employees on 42010,
        // entries 42040/42041 in period 42020 and 42042 in period 42021; 42040 has two add-ons.
        public PeriodicDALTests()
        {
            Db.Exec(@"delete from TPERIODICADDON where PERIODICADDONID between 42000 and 43999 or PERIODICID between 42000 and 43999;
                delete from TPERIODIC where PERIODICID between 42000 and 43999;
                delete from MEMPLOYEE where EMPLOYEEID between 42000 and 43999;
                delete from MPAYCONFIGURATION where PAYCONFIGURATIONID between 42000 and 43999;
                delete from MPAYPERIOD where PAYPERIODID between 42000 and 43999;
                delete from MPERIOD where PERIODID between 42000 and 43999;
                delete from MORGANIZATIONUNIT where OUID between 42000 and 43999;
                delete from TMMDETAIL where DOCUMENTDETAILID between 42000 and 43999;
                delete from TMMHEAD where DOCUMENTID between 42000 and 43999;
                delete from MPARTY where PARTYID between 42000 and 43999;
                delete from MPARTYBRANCH where PARTYBRANCHID between 42000 and 43999;
                delete from MITEM where ITEMID between 42000 and 43999;
                delete from TPOSTINGPOSITION where POSTINGPOSITIONID between 42000 and 43999;
                delete from MWAGERULEVERSION where WAGERULEVERSIONID between 42000 and 43999;
                delete from MWAGERULE where WAGERULEID between 42000 and 43999;
                delete from MSERVICERULE where SERVICERULEID between 42000 and 43999;
                delete from MGCM where GCMID between 42000 and 43999;
                insert into MORGANIZATIONUNIT (OUID, ORGANIZATIONUNITCODE, ORGANIZATIONUNITNAME) values (42001, 'JRU', 'JR unit');
                insert into MPAYCONFIGURATION (PAYCONFIGURATIONID, PAYCONFIGURATIONCODE, PAYCONFIGURATIONNAME, ISPARTIALPROCESSREQUIRED) values
                    (42010, 'STAFF', 'Staff', 1), (42011, 'CREW', 'Crew', 0);
                insert into MPAYPERIOD (PAYPERIODID, PAYPERIODCODE, PAYPERIODNAME, FROMDATE, TODATE) values
                    (42020, 'JAN26', 'January 2026', '2026-01-01', '2026-01-31'), (42021, 'FEB26', 'February 2026', '2026-02-01', '2026-02-28');
                insert into MEMPLOYEE (EMPLOYEEID, EMPLOYEECODE, EMPLOYEENAME, WORKOUID, PAYCONFIGURATIONID, SORTINGEMPLOYEE) values
                    (42030, 'J030', 'Zara Khan', 42001, 42010, 2), (42031, 'J031', 'Arun Das', 42001, 42010, 1);
                insert into MPARTY (PARTYID, PARTYCODE, PARTYNAME) values (42070, 'CUST', 'Customer');
                insert into MPARTYBRANCH (PARTYBRANCHID, PARTYID, PARTYBRANCHCODE, PARTYBRANCHNAME) values (42071, 42070, 'CHN', 'Chennai');
                insert into MITEM (ITEMID, CATEGORYID) values (42072, 7);
                insert into TMMHEAD (DOCUMENTID, PARTYID, PARTYBRANCHID, DOCUMENTNUMBER, DOCUMENTDATE) values (42073, 42070, 42071, 'SO-1', '2026-01-05');
                insert into TMMDETAIL (DOCUMENTDETAILID, DOCUMENTID, ITEMID) values (42074, 42073, 42072);
                insert into TPERIODIC (PERIODICID, PAYPERIODID, APPLICABLE, OUID, EMPLOYEEID, PAYCONFIGURATIONID, MMDETAILID) values
                    (42040, 42020, 5, 42001, 42030, 42010, 42074), (42041, 42020, 5, 42001, 42031, 42010, null), (42042, 42021, 5, 42001, 42030, 42010, null);
                insert into TPERIODICADDON (PERIODICADDONID, PERIODICID, GETADDON) values
                    (42050, 42040, '{""Basic"":100}'), (42051, 42040, '{""Basic"":200}'), (42052, 42041, '{""Basic"":300}');
                insert into MPERIOD (PERIODID, PERIODCODE, PERIODNAME, FROMDATE, TODATE) values
                    (42060, 'FY26', '2026-27', '2026-04-01', '2027-03-31'), (42061, 'FY25', '2025-26', '2025-04-01', '2026-03-31');");
        }

        [Fact]
        public void DeletePeriodicRemovesOnlyTheAddons()
        {
            // DeletePeriodic clears the entry's add-ons but keeps the entry row itself.
            Run(PeriodicDAL.DeletePeriodic(42040));
            Assert.Equal(0L, Db.Count("TPERIODICADDON", "PERIODICID", 42040));
            Assert.Equal(1L, Db.Count("TPERIODIC", "PERIODICID", 42040));
        }

        [Fact]
        public void DeletePeriodicDetailRemovesTheAddonsAndTheEntry()
        {
            // DeletePeriodicDetail removes both the add-ons and the entry; the other two seeded
            // entries remain.
            Run(PeriodicDAL.DeletePeriodicDetail(42040));
            Assert.Equal(0L, Db.Count("TPERIODICADDON", "PERIODICID", 42040));
            Assert.Equal(0L, Db.Count("TPERIODIC", "PERIODICID", 42040));
            Assert.Equal(2L, Db.Scalar("select count(*) from TPERIODIC where PERIODICID between 42000 and 43999"));
        }

        [Fact]
        public void PeriodicRowDeleteRemovesTheAddonsAndTheEntry()
        {
            // Deleting entry 42041 also removes its own add-on 42052, while the two add-ons of
            // 42040 stay.
            Run(PeriodicDAL.PeriodicRowDelete(42041, Caller.Login(42001)));
            Assert.Equal(0L, Db.Count("TPERIODIC", "PERIODICID", 42041));
            Assert.Equal(2L, Db.Scalar("select count(*) from TPERIODICADDON where PERIODICID between 42000 and 43999"));
        }

        [Fact]
        public void BulkDeleteTPeriodicRemovesThePeriodOfTheConfigurationAndRefusesAnEmptyList()
        {
            // Deleting by pay period and configuration removes both entries of period 42020,
            // leaving only February's 42042, and their add-ons go with them.
            Run(PeriodicDAL.BulkDeleteTPeriodic(new List<PeriodicDTO> { new PeriodicDTO { PayPeriodId = 42020, PayConfigurationId = 42010 } }));
            Assert.Equal("42042", Db.Keys("TPERIODIC", "PERIODICID", 42000, 43999));
            Assert.Equal(0L, Db.Scalar("select count(*) from TPERIODICADDON where PERIODICID between 42000 and 43999"));

            // An empty list is refused with NotFoundException.
            Assert.Throws<NotFoundException>(() => PeriodicDAL.BulkDeleteTPeriodic(new List<PeriodicDTO>()));
        }

        [Fact]
        public void GetPeriodicDetailsListsAndCountsThePeriodsEntriesOfTheConfiguration()
        {
            var ConfigurationCriteria = Caller.Criteria(("PayConfiguration.Id", 42010), ("OUId", 42001));
            // For the partial-processing configuration the list holds the period's entries in
            // SORTINGEMPLOYEE order, so 42041 (value 1) comes before 42040 (value 2).
            var Rows = PeriodicDAL.GetPeriodicDetails(42020, -1, -1, ConfigurationCriteria, Caller.Login(42001));
            Assert.Equal(new[] { (42041, 42031), (42040, 42030) }, Rows.Select(Row => (Row.PeriodicId, Row.EmployeeId)));
            Assert.Single(Rows[1].PeriodicAddon);
            Assert.Equal("{\"Basic\":100}", Rows[1].PeriodicAddon[0].FeAddon);

            // Count mode agrees with the two listed rows.
            Assert.Equal(2, PeriodicDAL.GetPeriodicDetails(42020, -1, -1, ConfigurationCriteria, Caller.Login(42001), true).Single().NumberOfRecords);
            // Without a configuration criterion the call is refused with
            // MethodNotAllowedException.
            Assert.Throws<MethodNotAllowedException>(() => PeriodicDAL.GetPeriodicDetails(42020, -1, -1, Caller.Criteria(("OUId", 42001)), Caller.Login(42001)));

            // Without partial processing the list is of the crew posted on the order line in the period with a wage rule in
            // force, whether or not their entry is made yet.
            Db.Exec(@"insert into MGCM (GCMID, GCMCODE, GCMNAME) values (42080, 'GUARD', 'Guard');
                insert into MORGANIZATIONUNIT (OUID, ORGANIZATIONUNITCODE, ORGANIZATIONUNITNAME) values (42002, 'JRO', 'JR office');
                update TMMDETAIL set SERVICERULEID = 42082 where DOCUMENTDETAILID = 42074;
                insert into MSERVICERULE (SERVICERULEID, PARENTSERVICERULEID) values (42081, 42082);
                insert into MWAGERULE (WAGERULEID, SERVICERULEID, EMPLOYEEID, WORKTYPEID) values (42083, 42081, 42030, 42080), (42087, 42081, 42031, 42080);
                insert into MWAGERULEVERSION (WAGERULEVERSIONID, WAGERULEID, EFFECTIVEFROM, EFFECTIVETO, WAGERATE) values
                    (42084, 42083, '2025-01-01', '2026-12-31', 650), (42088, 42087, '2025-01-01', '2026-12-31', 700);
                insert into TPOSTINGPOSITION (POSTINGPOSITIONID, MMDETAILID, EMPLOYEEID, OUID, WORKTYPEID, FROMDATE, TODATE, POSTINGSTATUS) values
                    (42085, 42074, 42030, 42001, 42080, '2025-12-01', '2026-06-30', 1), (42086, 42074, 42031, 42001, 42080, '2025-12-01', '2026-06-30', 1),
                    (42089, 42074, 42031, 42001, 42080, '2026-01-10', '2026-01-20', 3);");
            // The order line's service rule is 42082. Rule 42081 names it as parent, and the wage
            // rules under 42081 give the two employees rates of 650 and 700, in force across
            // January 2026. Postings 42085 and 42086 put both employees on the line for the whole
            // period; 42031's extra posting 42089, with status 3, does not add a second row.
            var Crew = PeriodicDAL.GetPeriodicDetails(42020, -1, -1, Caller.Criteria(("PayConfigurationId", 42011), ("MMDetailId", 42074)), Caller.Login(42001)).OrderBy(Row => Row.EmployeeId).ToList();
            // 42030 already has entry 42040 and brings its id and both add-ons. 42031 has no entry
            // yet, so it comes with PeriodicId 0 and no add-on list, which the null check counts
            // as 0.
            Assert.Equal(new[] { (42040, 42030, 650m, 2), (0, 42031, 700m, 0) }, Crew.Select(Row => (Row.PeriodicId, Row.EmployeeId, Row.WageRate, Row.PeriodicAddon?.Count ?? 0)));
            // GUARD is the MGCM row 42080, the work type on both the wage rule and the posting;
            // SO-1 is the order document's number.
            Assert.Equal(("GUARD", "SO-1"), (Crew[1].WorkExcelTypeCode, Crew[1].OrderNumber));
        }

        [Fact]
        public void GetPeriodicDetailsCountsTheRowsItListsForTheConfiguration()
        {
            // Adds a third employee on the crew configuration with an entry in the same period, so
            // a list that ignored the configuration would show three staff rows.
            Db.Exec(@"insert into MEMPLOYEE (EMPLOYEEID, EMPLOYEECODE, EMPLOYEENAME, WORKOUID, PAYCONFIGURATIONID, SORTINGEMPLOYEE) values (42032, 'J032', 'Mira Rao', 42001, 42011, 3);
                insert into TPERIODIC (PERIODICID, PAYPERIODID, APPLICABLE, OUID, EMPLOYEEID, PAYCONFIGURATIONID) values (42043, 42020, 5, 42001, 42032, 42011);");
            var Staff = Caller.Criteria(("PayConfiguration.Id", 42010), ("OUId", 42001));
            // The staff list stays at the two entries of its own configuration.
            Assert.Equal(2, PeriodicDAL.GetPeriodicDetails(42020, -1, -1, Staff, Caller.Login(42001)).Count);
            // The count agrees with the listed rows.
            Assert.Equal(2, PeriodicDAL.GetPeriodicDetails(42020, -1, -1, Staff, Caller.Login(42001), true).Single().NumberOfRecords);

            // Crew (no partial processing) lists posted crew, and none is posted.
            var Crew = Caller.Criteria(("PayConfiguration.Id", 42011), ("OUId", 42001));
            // Entry 42043 for the crew configuration is not listed, and the count below agrees at
            // 0.
            Assert.Empty(PeriodicDAL.GetPeriodicDetails(42020, -1, -1, Crew, Caller.Login(42001)));
            Assert.Equal(0, PeriodicDAL.GetPeriodicDetails(42020, -1, -1, Crew, Caller.Login(42001), true).Single().NumberOfRecords);
        }

        [Fact]
        public void GetPeriodicDetailsStandardListsAndCountsEntriesWithAnOrderLine()
        {
            // Only entries with an order line are listed, so of the period's two entries only
            // 42040 appears, with the branch name from MPARTYBRANCH and both add-ons.
            var Rows = PeriodicDAL.GetPeriodicDetailsStandard(42020, -1, -1, Caller.Criteria(("OUId", 42001)), Caller.Login(42001), false);
            Assert.Equal(new[] { 42040 }, Rows.Select(Row => Row.PeriodicId));
            Assert.Equal("Chennai", Rows[0].PartyBranchName);
            // The document date 2026-01-05 comes back as text in day, abbreviated month, year
            // form.
            Assert.Equal("05-Jan-2026", Rows[0].OrderDate);
            Assert.Equal(2, Rows[0].PeriodicAddon.Count);

            // Count mode gives 1, matching the one listed entry.
            Assert.Equal(1, PeriodicDAL.GetPeriodicDetailsStandard(42020, -1, -1, Caller.Criteria(("OUId", 42001)), Caller.Login(42001), true).Single().NumberOfRecords);
        }

        [Fact]
        public void GetPeriodFromServerDateFindsThePeriodSpanningBothDates()
        {
            // Of the test's periods only FY26, from 2026-04-01 to 2027-03-31, holds both May
            // dates; FY25 ends earlier. Other periods in the database are filtered out by key
            // range.
            var Periods = PeriodicDAL.GetPeriodFromServerDate(Caller.Criteria(("FromDate", Epoch(2026, 5, 1)), ("ToDate", Epoch(2026, 5, 31))), Caller.Login(42001));
            Assert.Equal(new[] { "FY26" }, Periods.Where(Period => Period.PeriodId >= 42000 && Period.PeriodId <= 43999).Select(Period => Period.PeriodCode));
        }

        [Fact]
        public void GetWorkOUEmployeeGivesTheEmployeesWorkUnit()
        {
            // Reads the work unit of employee 42030, with its code and name from
            // MORGANIZATIONUNIT.
            var Unit = PeriodicDAL.GetWorkOUEmployee(42030, Caller.Login(42001)).Single();
            Assert.Equal((42001, "JRU", "JR unit"), (Unit.WorkOUId, Unit.WorkOUCode, Unit.WorkOUName));
        }

        [Fact]
        public void GetWorkOUEmployeeRunsUnderASaudiArabianOrJapaneseCulture()
        {
            // CurrentCulture is saved and restored in finally, since it is per-thread state that
            // would otherwise carry over to whatever runs next on this thread.
            var Culture = System.Globalization.CultureInfo.CurrentCulture;
            try
            {
                // Both cultures format dates unlike the invariant culture, and ar-SA's default
                // calendar in .NET is not Gregorian. The same single unit must come back under
                // each of them.
                foreach (var Name in new[] { "ar-SA", "ja-JP" })
                {
                    System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo(Name);
                    Assert.Equal(42001, PeriodicDAL.GetWorkOUEmployee(42030, Caller.Login(42001)).Single().WorkOUId);
                }
            }
            finally
            {
                System.Globalization.CultureInfo.CurrentCulture = Culture;
            }
        }
    }
}
