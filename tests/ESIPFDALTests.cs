/*
 * Checks the statutory reports of ESIPFDAL against a small set of rows the constructor writes into
 * the database. The constructor first deletes every row in the 42000–43999 id band from each table
 * it touches, detail tables before their headers. It then inserts one unit with its calendar, two
 * pay periods, two employees, their ESI and PF returns, two advances and a perquisite statement.
 * Each test builds criteria with Caller.Criteria and a login with Caller.Login, reads rows through
 * a report method, and compares chosen fields with values worked out from that seed. A trailing
 * true asks a report for one row carrying NumberOfRecords instead of its list.
 */
using System;
using System.Linq;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;
using Evrenia.PayrollDAL.CustomeCode.Statutory;
using Xunit;

using static Evrenia.PayrollDAL.Tests.Caller;

namespace Evrenia.PayrollDAL.Tests
{
    public class ESIPFDALTests
    {
        private readonly ESIPFDAL ESIPFDAL = new ESIPFDAL();

        // Unit 42201 (user 1 may see it), periods April 42220 and May 42221 of 2026. Lata (42230) is paid both months and
        // joined the fund in April; Mohan (42231) only April. Holidays of the unit's calendar, advances, a Form 12BA statement.
        public ESIPFDALTests()
        {
            // xUnit runs the constructor before every test, so each test starts from this seed.
            // Clearing the whole id band first lets the same fixed ids be inserted again on every
            // run. The unit is deleted last, after the rows that point at it. Only unit 42201 gets
            // access rights, and only for user 1.
            Db.Exec(@"delete from TESIDETAIL where ESIDETAILID between 42000 and 43999;
                delete from TESI where ESIID between 42000 and 43999;
                delete from TPFDETAIL where PFDETAILID between 42000 and 43999;
                delete from TPF where PFID between 42000 and 43999;
                delete from TPAYPROCESS where PAYPROCESSID between 42000 and 43999;
                delete from TADVANCE where ADVANCEID between 42000 and 43999;
                delete from TPERQDETAIL where PERQDETAILID between 42000 and 43999;
                delete from TPERQ where PERQID between 42000 and 43999;
                delete from MCALENDARDETAIL where CALENDARDETAILID between 42000 and 43999;
                delete from MCALENDAR where CALENDARID between 42000 and 43999;
                delete from MUSERACCESSRIGHTS where USERACCESSRIGHTSID between 42000 and 43999;
                delete from MADDRESS where ADDRESSID between 42000 and 43999;
                delete from MPERIOD where PERIODID between 42000 and 43999;
                delete from MEMPLOYEE where EMPLOYEEID between 42000 and 43999;
                delete from MGCM where GCMID between 42000 and 43999;
                delete from MPAYPERIOD where PAYPERIODID between 42000 and 43999;
                delete from MORGANIZATIONUNIT where OUID between 42000 and 43999;
                insert into MORGANIZATIONUNIT (OUID, ORGANIZATIONUNITCODE, ORGANIZATIONUNITNAME, DISPLAYNAME, ORGANIZATIONUNITSHORTNAME, SORTORDER,
                    CALENDARID, DEFAULTADDRESSID) values (42201, 'JRS', 'JR site', 'JR Site Ltd', 'JRS', 1, 42210, 42215);
                insert into MUSERACCESSRIGHTS (USERACCESSRIGHTSID, USERID, OUID) values (42202, 1, 42201);
                insert into MADDRESS (ADDRESSID, TAN) values (42215, 'TAN123');
                insert into MPAYPERIOD (PAYPERIODID, PAYPERIODCODE, PAYPERIODNAME, FROMDATE, TODATE) values
                    (42220, 'APR26', 'Apr 2026', '2026-04-01', '2026-04-30'), (42221, 'MAY26', 'May 2026', '2026-05-01', '2026-05-31');
                insert into MGCM (GCMID, GCMCODE, GCMNAME, REMARKS, GCMTYPEID) values (42240, 'OPR', 'Operator', null, null),
                    (42241, 'FN', 'Fine', 'Fine for damage', null), (42242, 'SA', 'Salary advance', 'Advance', null),
                    (42296, '1', 'Accommodation', null, -1399999882), (42297, '2', 'Cars', null, -1399999882);
                insert into MEMPLOYEE (EMPLOYEEID, EMPLOYEECODE, EMPLOYEENAME, WORKOUID, DESIGNATIONID, ESINUMBER, ESIDISPENSARY, ISPFAPPLICABLE,
                    ISESIAPPLICABLE, PFUANNUMBER, PFJOINDATE, NOMINEE, SEX) values
                    (42230, 'E230', 'Lata Menon', 42201, 42240, 'ESI-230', 'Adyar', 0, 0, 'UAN-230', '2026-04-10', 'Ram', 1),
                    (42231, 'E231', 'Mohan Pillai', 42201, 42240, 'ESI-231', 'Besant', 0, 0, 'UAN-231', '2020-01-01', 'Sita', 0);
                insert into TPAYPROCESS (PAYPROCESSID, EMPLOYEEID, PAYPERIODID, OUID, PAIDDAYS, PRESENTDAYS, ISINTERNAL) values
                    (42250, 42230, 42220, 42201, 30, 28, 1), (42251, 42230, 42221, 42201, 31, 31, 1), (42252, 42231, 42220, 42201, 20, 20, 1);
                insert into TESI (ESIID, OUID, PAYPERIODID) values (42260, 42201, 42220), (42261, 42201, 42221);
                insert into TESIDETAIL (ESIDETAILID, ESIID, EMPLOYEEID, WAGES, EMPLOYEEAMOUNT, EMPLOYERAMOUNT) values
                    (42262, 42260, 42230, 15000, 113, 488), (42263, 42261, 42230, 16000, 120, 520), (42264, 42260, 42231, 12000, 90, 390);
                insert into TPF (PFID, OUID, PAYPERIODID) values (42270, 42201, 42220);
                insert into TPFDETAIL (PFDETAILID, PFID, EMPLOYEEID, GROSSWAGES, DLIWAGES, PENSIONWAGES, WAGES, EMPLOYERAMOUNT, EMPLOYEEAMOUNT,
                    FPFEMPLOYERAMOUNT, LOPDAYS, REFUND) values
                    (42271, 42270, 42230, 20000, 20000, 20000, 18000, 2160, 2160, 1666, 0, 0), (42272, 42270, 42231, 10000, 10000, 10000, 10000, 1200, 1200, 833, 0, 0);
                insert into MCALENDAR (CALENDARID, CALENDARCODE, CALENDARNAME) values (42210, 'CAL', 'Site calendar');
                insert into MCALENDARDETAIL (CALENDARDETAILID, CALENDARID, DETAILDATE, PARTICULARS, DETAILTYPE) values
                    (42211, 42210, '2026-01-26', 'Republic Day', 0), (42212, 42210, '2026-08-15', 'Independence Day', 4), (42213, 42210, '2026-03-01', 'Sunday', 2);
                insert into TADVANCE (ADVANCEID, OUID, EMPLOYEEID, ADVANCETYPEID, ADVANCEDATE, AMOUNTPAID, AMOUNTREQUIRED, NUMBEROFINSTALLMENT, REPAYMENTFROMDATE) values
                    (42280, 42201, 42230, 42241, '2026-04-05', 500, 500, 6, '2026-04-01'), (42281, 42201, 42231, 42242, '2026-05-10', 2000, 2000, 2, '2026-06-01');
                insert into MPERIOD (PERIODID, PERIODCODE, PERIODNAME) values (42295, 'FY25', '2025-26');
                insert into TPERQ (PERQID, OUID, PERIODID, EMPLOYEEID, TYPE, PERIODFROM, PERIODTO, SALARYOTHERTHANPERQ, TOTALPERQVALUE, INCHARGE) values
                    (42290, 42201, 42295, 42230, 0, '2025-04-01', '2026-03-31', 600000, 50000, 'HR Head');
                insert into TPERQDETAIL (PERQDETAILID, PERQID, PERQNATUREID, PERQVALUE, CHARGED, PERQNETVALUE) values
                    (42291, 42290, 42297, 20000, 0, 20000), (42292, 42290, 42296, 30000, 0, 30000);");
        }

        [Fact]
        public void ESIReportSumsThePeriodsContributionsByDispensaryAndCountsThem()
        {
            var April = Caller.Criteria(("WorkOU", "42201"), ("PayPeriodId", "42220"));
            var Rows = ESIPFDAL.GetESIReport(-1, -1, April, Caller.Login(42201));
            // The expected totals trace to TESIDETAIL: Lata 113 + 488 = 601 and Mohan 90 + 390 =
            // 480. Lata's PresentDays is 30, her PAIDDAYS, not her PRESENTDAYS of 28. Mohan has 20
            // of both.
            Assert.Equal(new[] { ("E230", 15000m, 30m, 601m), ("E231", 12000m, 20m, 480m) }, Rows.Select(Row => (Row.EmployeeCode, Row.Wages, Row.PresentDays, Row.TotalESIAmount)));
            Assert.Equal("Apr 2026", Rows[0].PayperiodName);
            // With true, the same criteria give one row whose NumberOfRecords is 2, the two
            // employees listed above.
            Assert.Equal(2, ESIPFDAL.GetESIReport(-1, -1, April, Caller.Login(42201), true).Single().NumberOfRecords);

            // Type 1 with an employee id in place of a period folds both of Lata's months into one
            // row.
            var BothMonths = ESIPFDAL.GetESIReport(-1, -1, Caller.Criteria(("Type", 1), ("EmployeeId", 42230)), Caller.Login(42201));
            // 31000 is 15000 + 16000, and 59 is 28 + 31, the PRESENTDAYS of her two pay processes.
            // This view therefore does not add up the paid days that the April rows show.
            Assert.Equal((31000m, 59m), (BothMonths.Single().Wages, BothMonths.Single().PresentDays));
        }

        [Fact]
        public void PFReportCapsTheWagesAndSharesAndNamesTheNomineeOfNewMembers()
        {
            var April = Caller.Criteria(("OUId", "42201"), ("PayPeriodId", "42220"));
            var Rows = ESIPFDAL.GetPfReport(-1, -1, April, Caller.Login(42201)).OrderBy(Row => Row.EmployeeCode).ToList();
            // Lata's seeded 20000 DLI and pension wages come back as 15000. ERShare 910 is her
            // 2160 employer amount less a 1250 pension share. 1250 agrees with 8.33 percent of
            // 15000, rounded, rather than the seeded 1666. She joined on 10 April, inside the
            // period, so her nominee Ram is shown.
            Assert.Equal((15000m, 15000m, 1250m, 910m, "Ram"), (Rows[0].DLIWages, Rows[0].PensionWages, Rows[0].FPFEmployerAmount, Rows[0].ERShare, Rows[0].Nominee));
            // Mohan's 10000 is under 15000, so his seeded 833 pension share stays and ERShare is
            // 1200 − 833 = 367. He joined in 2020 and gets no nominee, which may come back as
            // null.
            Assert.Equal((10000m, 833m, 367m, ""), (Rows[1].DLIWages, Rows[1].FPFEmployerAmount, Rows[1].ERShare, Rows[1].Nominee ?? ""));
            Assert.Equal("Apr 2026", Rows[0].PayperiodName);
            Assert.Equal(2, ESIPFDAL.GetPfReport(-1, -1, April, Caller.Login(42201), true).Single().NumberOfRecords);

            // An empty PayPeriodId makes the report throw NotFoundException instead of returning
            // an empty list.
            Assert.Throws<NotFoundException>(() => ESIPFDAL.GetPfReport(-1, -1, Caller.Criteria(("PayPeriodId", "")), Caller.Login(42201)));
        }

        [Fact]
        public void TNFormVListsAndCountsTheHolidaysOfTheUnitsCalendar()
        {
            // The criteria name no unit, so the holidays come from calendar 42210 of unit 42201,
            // the id the login is built with.
            var Rows = ESIPFDAL.GetTNFORMVReport(-1, -1, Caller.Criteria(("PeriodFromDate", Epoch(2026, 1, 1))), Caller.Login(42201));
            // Only the DETAILTYPE 0 and 4 rows are expected, and the 1 March row of type 2 is left
            // out. DayName is the weekday of each date: 26 January 2026 is a Monday and 15 August
            // 2026 a Saturday.
            Assert.Equal(new[] { ("Republic Day", "Monday"), ("Independence Day", "Saturday") }, Rows.Select(Row => (Row.Particulars, Row.DayName)));
            Assert.Equal(new long[] { 1, 2 }, Rows.Select(Row => Row.SlNo).OrderBy(Number => Number));
            Assert.Equal(2, ESIPFDAL.GetTNFORMVReport(-1, -1, Caller.Criteria(("PeriodFromDate", Epoch(2026, 1, 1))), Caller.Login(42201), true).Single().NumberOfRecords);
        }

        [Fact]
        public void TNFormVListsTheHolidaysOfTheChosenUnitRatherThanTheLoginsUnit()
        {
            // OUId names unit 42201, while the login is built with 42299, an id no seeded unit
            // has. The chosen unit's calendar must still be used.
            var ChosenUnit = Caller.Criteria(("PeriodFromDate", Epoch(2026, 1, 1)), ("OUId", "42201"));
            Assert.Equal(new[] { "Republic Day", "Independence Day" }, ESIPFDAL.GetTNFORMVReport(-1, -1, ChosenUnit, Caller.Login(42299)).Select(Row => Row.Particulars));
            Assert.Equal(2, ESIPFDAL.GetTNFORMVReport(-1, -1, ChosenUnit, Caller.Login(42299), true).Single().NumberOfRecords);
        }

        [Fact]
        public void FormPListsTheAdvancesOfThePeriodByNatureAndCountsThem()
        {
            // The April window with OUId 42201 takes in Lata's fine dated 5 April. It leaves out
            // Mohan's salary advance dated 10 May.
            var April = Caller.Criteria(("PeriodFromDate", Epoch(2026, 4, 1)), ("PeriodToDate", Epoch(2026, 4, 30)), ("OUId", 42201));
            var Row = ESIPFDAL.GetFORMPReport(-1, -1, April, Caller.Login(42201)).Single();
            Assert.Equal(("E230", "FINE", "Operator"), (Row.EmployeeCode, Row.AdvanceNature, Row.DesignationName));
            // RecoveryTillDate, 1 October 2026, is the repayment start of 1 April plus six months,
            // one for each of the six instalments.
            Assert.Equal((new DateTime(2026, 10, 1), new DateTime(2026, 4, 1)), (Row.RecoveryTillDate, Row.PeriodFromDate));

            // Without PeriodToDate, the May advance is listed as well.
            var All = Caller.Criteria(("PeriodFromDate", Epoch(2026, 4, 1)), ("OUId", 42201));
            Assert.Equal(new[] { "ADVANCE", "FINE" }, ESIPFDAL.GetFORMPReport(-1, -1, All, Caller.Login(42201)).Select(Advance => Advance.AdvanceNature).OrderBy(Nature => Nature));
            Assert.Equal(2, ESIPFDAL.GetFORMPReport(-1, -1, All, Caller.Login(42201), true).Single().NumberOfRecords);
        }

        [Fact]
        public void Form12BAListsThePerquisitesInOrderAndNeedsPeriodAndUnit()
        {
            var UnitAndPeriod = Caller.Criteria(("OUId", "42201"), ("PeriodId", "42295"));
            var Rows = ESIPFDAL.GetForm12BAReport(-1, -1, UnitAndPeriod, Caller.Login(42201));
            // Rows come in nature code order, Accommodation ('1') before Cars ('2'), although the
            // Cars detail row has the lower id.
            Assert.Equal(new[] { ("Accommodation", 30000m), ("Cars", 20000m) }, Rows.Select(Row => (Row.Particulars, Row.PerqValue)));
            // Tan comes from MADDRESS 42215, the unit's DEFAULTADDRESSID. InCharge comes from
            // TPERQ and PeriodName from MPERIOD 42295.
            Assert.Equal(("TAN123", "HR Head", "2025-26"), (Rows[0].Tan, Rows[0].InCharge, Rows[0].PeriodName));
            Assert.Equal(2, ESIPFDAL.GetForm12BAReport(-1, -1, UnitAndPeriod, Caller.Login(42201), true).Single().NumberOfRecords);

            // Leaving out OUId makes the report throw NotFoundException.
            Assert.Throws<NotFoundException>(() => ESIPFDAL.GetForm12BAReport(-1, -1, Caller.Criteria(("PeriodId", "42295")), Caller.Login(42201)));
        }

        [Fact]
        public void Form12BAListsEveryPerquisiteNatureOfTheChosenUnitsRatherThanTheLoginsUnit()
        {
            // A second unit 42203, sharing the same address, gets a statement for Mohan whose only
            // detail is Cars at 7000.
            Db.Exec(@"insert into MORGANIZATIONUNIT (OUID, ORGANIZATIONUNITCODE, ORGANIZATIONUNITNAME, DISPLAYNAME, DEFAULTADDRESSID) values (42203, 'KRS', 'KR site', 'KR Site Ltd', 42215);
                insert into TPERQ (PERQID, OUID, PERIODID, EMPLOYEEID, TYPE, PERIODFROM, PERIODTO, INCHARGE) values (42293, 42203, 42295, 42231, 0, '2025-04-01', '2026-03-31', 'Site Head');
                insert into TPERQDETAIL (PERQDETAILID, PERQID, PERQNATUREID, PERQVALUE, CHARGED, PERQNETVALUE) values (42294, 42293, 42297, 7000, 0, 7000);");
            var OtherUnit = ESIPFDAL.GetForm12BAReport(-1, -1, Caller.Criteria(("OUId", "42203"), ("PeriodId", "42295")), Caller.Login(42201));
            // Accommodation still appears for unit 42203, valued 0. The list therefore holds both
            // seeded natures whether or not the statement has a detail for them.
            Assert.Equal(new[] { ("E231", "Accommodation", 0m), ("E231", "Cars", 7000m) }, OtherUnit.Select(Row => (Row.EmployeeCode, Row.Particulars, Row.PerqValue)));
            // A comma-separated OUId takes in both units, and the login built with 42299 does not
            // narrow them: Lata's two lines come first, then Mohan's two.
            var BothUnits = ESIPFDAL.GetForm12BAReport(-1, -1, Caller.Criteria(("OUId", "42201,42203"), ("PeriodId", "42295")), Caller.Login(42299));
            Assert.Equal(new[] { "E230", "E230", "E231", "E231" }, BothUnits.Select(Row => Row.EmployeeCode));
        }
    }
}
