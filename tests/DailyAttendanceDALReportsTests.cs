/*
 * Integration tests that run the attendance data-access methods against a live database and check
 * the rows, JSON and counts they return. Before each test, the constructor wipes every fixture row
 * in the 56000–57999 id range and seeds one unit, one shift, two employees, their 4 May 2026
 * attendance and their punches. Each test may add rows through a helper or inline SQL, calls one
 * DAL method with criteria built by Caller, and asserts on the result. All tests share the same
 * database rows, so they depend on xUnit running the tests of one class one after another rather
 * than in parallel.
 */
using System;
using System.Linq;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.PayrollDAL.CustomeCode.DailyAttendance;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;
using Newtonsoft.Json.Linq;
using Xunit;

using static Evrenia.PayrollDAL.Tests.Caller;

namespace Evrenia.PayrollDAL.Tests
{
    /// <summary>
    /// xUnit builds a new instance of this class for every test, so the constructor's reset and
    /// seed runs before each test, and no test sees rows another test inserted.
    /// </summary>
    public class DailyAttendanceDALReportsTests
    {
        /// <summary>
        /// A fresh DAL instance per test, because the field initialiser runs with each new
        /// test-class instance.
        /// </summary>
        private readonly DailyAttendanceDAL DailyAttendanceDAL = new DailyAttendanceDAL();
        /// <summary>
        /// Client id passed to Caller.Login by the error-log tests in place of the default client;
        /// the expected error codes depend on running under this client.
        /// </summary>
        private const int ErrorLogClient = -1399999814;

        // One unit and shift (09:00-18:00, 8 working hours), two employees on 4 May 2026: Asha punched in, out and in again;
        // Bala punched in and out but worked 5 hours.
        public DailyAttendanceDALReportsTests()
        {
            // Deletes come first so that leftovers from earlier runs, or rows added by other tests
            // (the third employee, calendars, tax sheets), don't leak in. Rows that point at
            // others go before the rows they point to, for example punches and attendance before
            // employees, and employees before shifts and units. The two MGCM ids outside the range
            // are cleared by hand because the seed inserts them with the error-log codes. Times
            // are minutes from midnight: the shift runs 540–1080 (09:00–18:00) with 480 working
            // minutes, and 56002's out time of 840 gives 300 worked minutes.
            Db.Exec(@"delete from TPUNCH where PUNCHID between 56000 and 57999;
                delete from TDAILYATTENDANCE where DAILYATTENDANCEID between 56000 and 57999;
                delete from MEMPLOYEE where EMPLOYEEID between 56000 and 57999;
                delete from MSHIFT where SHIFTID between 56000 and 57999;
                delete from MORGANIZATIONUNIT where OUID between 56000 and 57999;
                delete from TPAYTAXEMPLOYEEPERIODICDETAIL where PAYTAXEMPLOYEEPERIODICDETAILID between 56000 and 57999;
                delete from TPAYTAXEMPLOYEEPERIODIC where PAYTAXEMPLOYEEPERIODICID between 56000 and 57999;
                delete from MPAYTAXTYPEDETAILSETTING where PAYTAXTYPEDETAILSETTINGID between 56000 and 57999;
                delete from MPAYTAXTYPEDETAIL where PAYTAXTYPEDETAILID between 56000 and 57999;
                delete from MPAYTAXTYPE where PAYTAXTYPEID between 56000 and 57999;
                delete from TPOSTINGPOSITION where POSTINGPOSITIONID between 56000 and 57999;
                delete from TMMDETAIL where DOCUMENTDETAILID between 56000 and 57999;
                delete from TMMHEAD where DOCUMENTID between 56000 and 57999;
                delete from MPARTYBRANCH where PARTYBRANCHID between 56000 and 57999;
                delete from MPARTY where PARTYID between 56000 and 57999;
                delete from MADDRESS where ADDRESSID between 56000 and 57999;
                delete from MCOUNTRY where COUNTRYID between 56000 and 57999;
                delete from TLEAVEDETAIL where LEAVEDETAILID between 56000 and 57999;
                delete from TLEAVE where LEAVEID between 56000 and 57999;
                delete from MBIZTRANSACTIONTYPE where BIZTRANSACTIONTYPEID between 56000 and 57999;
                delete from TTIMESLIP where TIMESLIPID between 56000 and 57999;
                delete from MLEAVE where LEAVEID between 56000 and 57999;
                delete from MREASON where REASONID between 56000 and 57999;
                delete from MLOCATION where LOCATIONID between 56000 and 57999;
                delete from TMONTHLYATTENDANCE where MONTHLYATTENDANCEID between 56000 and 57999;
                delete from MCALENDARDETAIL where CALENDARDETAILID between 56000 and 57999;
                delete from MCALENDAR where CALENDARID between 56000 and 57999;
                delete from MDEPARTMENT where DEPARTMENTID between 56000 and 57999;
                delete from MOULEVELSETTING where OUID between 56000 and 57999;
                delete from MPAYCONFIGURATION where PAYCONFIGURATIONID between 56000 and 57999;
                delete from MPAYPERIOD where PAYPERIODID between 56000 and 57999;
                delete from MGCM where GCMID between 56000 and 57999 or GCMID in (1200001515, 1200001517);
                insert into MORGANIZATIONUNIT (OUID, ORGANIZATIONUNITCODE, ORGANIZATIONUNITNAME) values (56001, 'DA', 'Daily unit');
                insert into MPAYPERIOD (PAYPERIODID, PAYPERIODCODE, PAYPERIODNAME, FROMDATE, TODATE) values (56001, 'MAY26', 'May 2026', '2026-05-01', '2026-05-31'), (56002, 'JUN26', 'June 2026', '2026-06-01', '2026-06-30');
                insert into MGCM (GCMID, GCMCODE, GCMNAME) values (56011, 'OPR', 'Operator'), (56012, 'SHOP', 'Shop floor'), (56013, 'G1', 'Grade 1'),
                    (56014, 'PERM', 'Permanent'), (56015, 'B1', 'Batch 1'), (56016, 'WLD', 'Welding'), (1200001515, 'ODD', 'Odd punch'), (1200001517, 'SHORT', 'Worked hours not enough');
                insert into MSHIFT (SHIFTID, SHIFTCODE, SHIFTDESCRIPTION, STARTTIME, ENDTIME, SHIFTMINUTES, BREAKMINUTES, WORKINGMINUTES)
                    values (56001, 'GEN', 'General', 540, 1080, 540, 60, 480);
                insert into MDEPARTMENT (DEPARTMENTID, DEPARTMENTCODE, DEPARTMENTNAME) values (56001, 'PRD', 'Production'), (56002, 'QC', 'Quality');
                insert into MEMPLOYEE (EMPLOYEEID, EMPLOYEECODE, EMPLOYEENAME, WORKOUID, SHIFTID, DEPARTMENTID, DESIGNATIONID, WORKTYPEID, SALARYGRADEID, EMPLOYEETYPEID, STAFFTYPEID) values
                    (56001, 'D001', 'Asha Rao', 56001, 56001, 56002, 56011, 56012, 56013, 56014, 56015), (56002, 'D002', 'Bala Iyer', 56001, 56001, 56001, 56011, 56012, 56013, 56014, 56015);
                insert into TDAILYATTENDANCE (DAILYATTENDANCEID, OUID, EMPLOYEEID, ATTENDANCEDATE, SHIFTID, DAYTYPE, LEAVEID, FIRSTHALFLEAVEID, SECONDHALFLEAVEID,
                    INTIME, OUTTIME, WORKEDHOURS, BUSHOURS, PERHOURS, PREVIOUSSHIFTID, PREVIOUSDAYTYPE, DEPARTMENTID) values
                    (56001, 56001, 56001, '2026-05-04', 56001, 1, -1, -1, -1, 540, 1080, 480, 0, 0, -1, 1, 56001),
                    (56002, 56001, 56002, '2026-05-04', 56001, 1, -1, -1, -1, 540, 840, 300, 0, 0, -1, 1, 56002);
                insert into TPUNCH (PUNCHID, EMPLOYEEID, ATTENDANCEDATE, PUNCHDATE, PUNCHTIME, PUNCHSTATUS, PUNCHTYPE, RECORDTYPE) values
                    (56001, 56001, '2026-05-04', '2026-05-04', 540, 0, 0, 0), (56002, 56001, '2026-05-04', '2026-05-04', 780, 1, 0, 0),
                    (56003, 56001, '2026-05-04', '2026-05-04', 820, 0, 0, 0),
                    (56004, 56002, '2026-05-04', '2026-05-04', 540, 0, 0, 0), (56005, 56002, '2026-05-04', '2026-05-04', 840, 1, 0, 0);");
        }

        /// <summary>
        /// Employee 56001 has three punches on 4 May (540 in, 780 out, 820 in), an odd count.
        /// Employee 56002 worked 300 of the shift's 480 minutes. One error per employee is
        /// expected.
        /// </summary>
        [Fact]
        public void RunErrorLogFlagsOddPunchesAndShortHoursOfTheErrorLogClient()
        {
            // The login carries the special client id; the same login is handed to both calls
            // below, together with the session built from it.
            var ClientLogin = Caller.Login(56001, ClientId: ErrorLogClient);
            var Session = new GenericNhibernateLazyLoadingFrameDAL(ClientLogin);
            // The date strings use slashes. The range covers 4 May, where all the seeded punches
            // sit.
            DailyAttendanceDAL.RunErrorLog("2026/05/04", "2026/05/05", ClientLogin, Session);
            // Reads back what RunErrorLog wrote, through the same session; the empty string is
            // passed as the second argument.
            var Errors = DailyAttendanceDAL.GetErorLogFromTemp(Session, "", ClientLogin);
            // Pairs are sorted by employee id before comparing, so the order the DAL returns them
            // in doesn't matter.
            Assert.Equal(new[] { (56001, "ODD"), (56002, "SHORT") }, Errors.Select(Error => (Error.EmployeeId, Error.ErrorLogCode)).OrderBy(Error => Error.EmployeeId));
        }

        /// <summary>
        /// Setting punch 56002 to status 0 turns 4 May into in, in, in, out at 540, 780, 820 and
        /// 1080. That is four punches, an even count, so ODD is not expected, but SWAP is. 3 May is
        /// a clean in/out pair and must add no error.
        /// </summary>
        [Fact]
        public void RunErrorLogOverThreeDaysWorksOutEachDayOnItsOwn()
        {
            // Asha punched in and out on 3 May, and in, in, in, out on 4 May.
            Db.Exec(@"delete from MGCM where GCMID = 1200001520;
                insert into MGCM (GCMID, GCMCODE, GCMNAME) values (1200001520, 'SWAP', 'Swapped punches');
                update TPUNCH set PUNCHSTATUS = 0 where PUNCHID = 56002;
                insert into TPUNCH (PUNCHID, EMPLOYEEID, ATTENDANCEDATE, PUNCHDATE, PUNCHTIME, PUNCHSTATUS, PUNCHTYPE, RECORDTYPE) values
                    (56006, 56001, '2026-05-04', '2026-05-04', 1080, 1, 0, 0),
                    (56007, 56001, '2026-05-03', '2026-05-03', 540, 0, 0, 0), (56008, 56001, '2026-05-03', '2026-05-03', 1080, 1, 0, 0);");
            // Id 1200001520 lies outside the constructor's cleanup range, so the SQL above deletes
            // it before inserting the SWAP code.
            var ClientLogin = Caller.Login(56001, ClientId: ErrorLogClient);
            var Session = new GenericNhibernateLazyLoadingFrameDAL(ClientLogin);
            // The range ends on 4 May and still yields 4 May's errors, so the expected result
            // treats the end date as included. 3 May also falls inside the range.
            DailyAttendanceDAL.RunErrorLog("2026/05/02", "2026/05/04", ClientLogin, Session);
            var Errors = DailyAttendanceDAL.GetErorLogFromTemp(Session, "", ClientLogin);
            // Only one entry per employee is expected. Each day is judged on its own punches, and
            // 56002's short day still shows as SHORT.
            Assert.Equal(new[] { (56001, "SWAP"), (56002, "SHORT") }, Errors.Select(Error => (Error.EmployeeId, Error.ErrorLogCode)).OrderBy(Error => Error.EmployeeId));
        }

        /// <summary>
        /// Base query shared by the two summary tests. It joins attendance to employee and to the
        /// employee's work unit, and keeps only this fixture's attendance rows, so the criteria
        /// decide the count.
        /// </summary>
        private const string AttendanceQuery = "select datt.EMPLOYEEID from TDAILYATTENDANCE datt, MEMPLOYEE emp, MORGANIZATIONUNIT ou where datt.EMPLOYEEID = emp.EMPLOYEEID and ou.OUID = emp.WORKOUID and datt.DAILYATTENDANCEID between 56000 and 57999";

        /// <summary>
        /// The query aliases PAYPERIODID as EmployeeId, so the result is read like the other
        /// employee queries. PayPeriodId 56001 should keep May and drop June.
        /// </summary>
        [Fact]
        public void GetDailyAttendanceAnalysisPayPeriodFiltersThePayPeriod()
        {
            const string Sql = "select p.PAYPERIODID as EmployeeId from MPAYPERIOD p where p.PAYPERIODID between 56000 and 57999";
            // An expected value of 1 means only period 56001 of the two seeded periods survives
            // the filter.
            Assert.Equal(1L, Db.Employees(DailyAttendanceDAL.GetDailyAttendanceAnalysisPayPeriod(Sql, Caller.Criteria(("PayPeriodId", 56001)), Caller.Login())));
        }

        /// <summary>
        /// Employee 56002's master department is 56001 and its attendance row's department is
        /// 56002. The employee filter alone is enough to leave one of the two attendance rows.
        /// </summary>
        [Fact]
        public void GetDailyAttendanceAnalysisReportFiltersTheEmployee()
        {
            const string Sql = "select datt.EMPLOYEEID from TDAILYATTENDANCE datt, MEMPLOYEE emp where datt.EMPLOYEEID = emp.EMPLOYEEID and datt.DAILYATTENDANCEID between 56000 and 57999";
            Assert.Equal(1L, Db.Employees(DailyAttendanceDAL.GetDailyAttendanceAnalysisReport(Sql, Caller.Criteria(("EmployeeId", 56002), ("DepartmentId", 56002)), Caller.Login())));
        }

        /// <summary>
        /// DepartmentId 56001 matches the attendance row of employee 56001, whose own master
        /// department is 56002. One row is expected, because this report filters on the attendance
        /// row's department.
        /// </summary>
        [Fact]
        public void GetDailyAttendanceSummaryReportFiltersTheAttendanceDepartment()
        {
            // PeriodToDate of 4 May keeps the seeded day inside the period.
            Assert.Equal(1L, Db.Employees(DailyAttendanceDAL.GetDailyAttendanceSummaryReport(AttendanceQuery, Caller.Criteria(("DepartmentId", 56001), ("PeriodToDate", Epoch(2026, 5, 4))), Caller.Login())));
        }

        /// <summary>
        /// The same DepartmentId 56001 here matches employee 56002 through the master department.
        /// Together with the previous test, this tells the two summary reports apart by which
        /// department column they filter.
        /// </summary>
        [Fact]
        public void GetDailyAttendanceSummaryLongReportFiltersTheEmployeesDepartment()
        {
            Assert.Equal(1L, Db.Employees(DailyAttendanceDAL.GetDailyAttendanceSummaryLongReport(AttendanceQuery, Caller.Criteria(("DepartmentId", 56001)), Caller.Login())));
        }

        /// <summary>
        /// No unit 56002 is seeded, so filtering by OUID 56002 must leave nothing.
        /// </summary>
        [Fact]
        public void GetDailyAttendanceStrengthSummarReportFiltersTheUnit()
        {
            const string Sql = "select a.EMPLOYEEID from TDAILYATTENDANCE a, MEMPLOYEE b, MSHIFT shift where a.EMPLOYEEID = b.EMPLOYEEID and a.SHIFTID = shift.SHIFTID and a.DAILYATTENDANCEID between 56000 and 57999";
            Assert.Equal(0L, Db.Employees(DailyAttendanceDAL.GetDailyAttendanceStrengthSummarReport(Sql, Caller.Criteria(("OUID", 56002)), Caller.Login())));
        }

        /// <summary>
        /// Employee 56001's attendance out time of 1080 (18:00) matches none of its punches.
        /// Employee 56002's 540 and 840 match its two punches exactly, so one row is expected.
        /// </summary>
        [Fact]
        public void GetApplyAttendanceVsPunchReportKeepsDifferingTimes()
        {
            // The extra alias e is pinned to attendance row 56001. Without that pin, it would
            // multiply the rows by every attendance row in the table.
            const string Sql = "select a.EMPLOYEEID from MEMPLOYEE a, MORGANIZATIONUNIT ou, TDAILYATTENDANCE b, TDAILYATTENDANCE e where ou.OUID = a.WORKOUID and b.EMPLOYEEID = a.EMPLOYEEID and e.DAILYATTENDANCEID = 56001 and b.DAILYATTENDANCEID between 56000 and 57999";
            Assert.Equal(1L, Db.Employees(DailyAttendanceDAL.GetApplyAttendanceVsPunchReport(Sql, Caller.Criteria(("Status", 0), ("WorkOUId", 56001)), Caller.Login())));
        }

        [Fact]
        public void GetApplyDailyAttendanceWithLeaveSummaryReportBoundsTheDays()
        {
            // The inline datetally holds 4 May and 6 May and stands in for a day list. With a
            // period starting on 5 May, only 6 May should remain.
            const string Sql = "select employee.EMPLOYEEID from MEMPLOYEE employee, MORGANIZATIONUNIT ou, (select date '2026-05-04' as d union all select date '2026-05-06') datetally where ou.OUID = employee.WORKOUID and employee.EMPLOYEEID between 56000 and 57999";
            // Criteria for employee 56001 only, from 5 to 31 May.
            var AshaFromFifthMay = Caller.Criteria(("PeriodFromDate", Epoch(2026, 5, 5)), ("PeriodToDate", Epoch(2026, 5, 31)), ("EmployeeId", 56001));
            // One employee times one remaining day gives the expected 1.
            Assert.Equal(1L, Db.Employees(DailyAttendanceDAL.GetApplyDailyAttendanceWithLeaveSummaryReport(Sql, AshaFromFifthMay, Caller.Login())));
        }

        // Asha was absent without a word on the two days before today; Bala came in once (10:00) and never punched out yesterday.
        private static void AbsentDaysOfThisPayPeriod()
        {
            // Dates are relative to current_date, so the pay period 56003 (today ±10 days) always
            // contains the rows. Leave 56001 is set as the unit's absent leave and is put on
            // employee 56001's two days. Employee 56002's day has in and out both at 600 with 0
            // worked minutes, which the dashboard reads as a single punch.
            Db.Exec(@"insert into MOULEVELSETTING (OUID, ABSENTLEAVEID) values (56001, 56001);
                insert into MPAYCONFIGURATION (PAYCONFIGURATIONID, PAYCONFIGURATIONCODE) values (56001, 'STAFF');
                update MEMPLOYEE set PAYCONFIGURATIONID = 56001 where EMPLOYEEID in (56001, 56002);
                insert into MPAYPERIOD (PAYPERIODID, PAYPERIODCODE, FROMDATE, TODATE, PERIODTYPE, APPLICABLEPAYCONFIGIDS)
                    values (56003, 'NOW', current_date - 10, current_date + 10, 0, '-1');
                insert into TDAILYATTENDANCE (DAILYATTENDANCEID, OUID, EMPLOYEEID, ATTENDANCEDATE, SHIFTID, LEAVEID, INTIME, OUTTIME, WORKEDHOURS, PREVIOUSDAYTYPE) values
                    (56011, 56001, 56001, current_date - 2, 56001, 56001, 0, 0, 0, 0), (56012, 56001, 56001, current_date - 1, 56001, 56001, 0, 0, 0, 0),
                    (56013, 56001, 56002, current_date - 1, 56001, 56001, 600, 600, 0, 0);");
        }

        /// <summary>
        /// With DTOType "0" and Type -1, the dashboard returns one JSON object grouped by category.
        /// Type 4 returns an array of leave days per employee, and an unknown type throws.
        /// </summary>
        [Fact]
        public void GetSingleAttendancePunchDashboardGroupsAbsencesSinglePunchesAndLeaveDays()
        {
            // This test seeds its own rows on top of the constructor's seed; the leave-day counts
            // below rely on them.
            AbsentDaysOfThisPayPeriod();
            // Five days before today's UTC midnight, in Unix milliseconds. This is early enough to
            // take in the rows dated current_date - 2 and current_date - 1.
            var Recent = ("PeriodFromDate", (object)new DateTimeOffset(DateTime.UtcNow.Date.AddDays(-5)).ToUnixTimeMilliseconds());
            var Grouped = JObject.Parse(DailyAttendanceDAL.GetSingleAttendancePunchDashboard(-1, -1, Caller.Criteria(Recent, ("DTOType", "0"), ("Type", -1), ("OUId", 56001)), Caller.Login(56001)));
            // Employee 56001 appears once per absent day, giving two entries.
            Assert.Equal(new[] { 56001, 56001 }, Grouped["UnInformedLeave"].Select(Row => (int)Row["EmployeeId"]));
            // An in time of 600 minutes is formatted as "10:00".
            Assert.Equal("10:00", (string)Grouped["SinglePunchArray"].Single()["InTime"]);
            // No rows are seeded with enough punches but too few minutes, so this group must be
            // empty.
            Assert.Empty(Grouped["NotEnoughMinutesDashboard"]);

            // Type 4 is called without a period, unit or DTOType, and still yields leave days for
            // the unit's employees.
            var LeaveDays = JArray.Parse(DailyAttendanceDAL.GetSingleAttendancePunchDashboard(-1, -1, Caller.Criteria(("Type", 4)), Caller.Login(56001)));
            var Asha = LeaveDays.Single(Row => (int)Row["EmployeeId"] == 56001);
            Assert.Equal(2, (int)Asha["Num"]);
            // The expected dates run oldest first, are joined by ", " and are formatted "dd MMM
            // yy". The local DateTime.Today builds them, while the database uses current_date.
            Assert.Equal(string.Join(", ", new[] { -2, -1 }.Select(Offset => DateTime.Today.AddDays(Offset).ToString("dd MMM yy"))), (string)Asha["AttendanceDate"]);
            // Employee 56002 has one day on the absent leave id.
            Assert.Equal(1, (int)LeaveDays.Single(Row => (int)Row["EmployeeId"] == 56002)["Num"]);

            // Type 9 matches no dashboard kind and must raise MethodNotAllowedException, not
            // return an empty result.
            Assert.Throws<MethodNotAllowedException>(() => DailyAttendanceDAL.GetSingleAttendancePunchDashboard(-1, -1, Caller.Criteria(("Type", 9)), Caller.Login(56001)));
        }

        [Fact]
        public void GetODDPunchReportListsDaysWithAnOddNumberOfPunchesAndCountsThem()
        {
            // A single day, 4 May, for unit 56001. Only employee 56001 has an odd number of
            // punches that day.
            var Day = Caller.Criteria(("PeriodFromDate", Epoch(2026, 5, 4)), ("PeriodToDate", Epoch(2026, 5, 4)), ("OUId", 56001));
            var Odd = DailyAttendanceDAL.GetODDPunchReport(-1, -1, Day, Caller.Login(56001)).Single();
            // Remarks lists the punch times 540, 780 and 820 as "09:00,13:00,13:40", joined with
            // commas and no spaces. The department comes out as "Quality", the master department
            // 56002, not the attendance row's 56001. The batch is the GCM name of STAFFTYPEID
            // 56015.
            Assert.Equal((56001, "09:00,13:00,13:40", "Quality", "Batch 1"), (Odd.EmployeeId, Odd.Remarks, Odd.DepartmentName, Odd.Batch));
            // A trailing true makes the method return a count row; NumberOfRecords 1 matches the
            // single odd day.
            Assert.Equal(1, DailyAttendanceDAL.GetODDPunchReport(-1, -1, Day, Caller.Login(56001), true).Single().NumberOfRecords);
            // Criteria without PeriodFromDate and PeriodToDate must raise NotFoundException.
            Assert.Throws<NotFoundException>(() => DailyAttendanceDAL.GetODDPunchReport(-1, -1, Caller.Criteria(("OUId", 56001)), Caller.Login(56001)));
        }

        [Fact]
        public void GetFORMVAReportListsWorkOnHolidaysAndTheHolidaysOfEachEmployee()
        {
            // One calendar with two full holidays, 4 and 11 May, linked to both employees and to
            // the unit. Both employees have attendance on 4 May, so both worked on a holiday.
            Db.Exec(@"insert into MCALENDAR (CALENDARID, CALENDARCODE, CALENDARNAME) values (56001, 'CAL', 'Plant calendar');
                insert into MCALENDARDETAIL (CALENDARDETAILID, CALENDARID, DETAILDATE, PARTICULARS, DETAILTYPE) values
                    (56001, 56001, '2026-05-04', 'May Day', 0), (56002, 56001, '2026-05-11', 'Founders day', 0);
                update MEMPLOYEE set CALENDARID = 56001 where EMPLOYEEID in (56001, 56002);
                update MORGANIZATIONUNIT set CALENDARID = 56001 where OUID = 56001;");
            var May = Caller.Criteria(("PeriodFromDate", Epoch(2026, 5, 1)), ("PeriodToDate", Epoch(2026, 5, 31)), ("WorkOUId", 56001));
            // The first argument 0 selects the worked-on-holidays list. Rows are expected in
            // employee-code order.
            var Worked = DailyAttendanceDAL.GetFORMVAReport(0, -1, -1, May, Caller.Login(56001));
            Assert.Equal(new[] { "D001", "D002" }, Worked.Select(Row => Row.EmployeeCode));
            Assert.Equal("May Day", Worked[0].Particulars);
            // The count form (true) must agree with the two rows above.
            Assert.Equal(2, DailyAttendanceDAL.GetFORMVAReport(0, -1, -1, May, Caller.Login(56001), true).Single().NumberOfRecords);

            // The first argument 1 selects the holiday list of one employee, 56002, for May.
            var Holidays = DailyAttendanceDAL.GetFORMVAReport(1, -1, -1, Caller.Criteria(("PeriodFromDate", Epoch(2026, 5, 1)), ("PeriodToDate", Epoch(2026, 5, 31)), ("EmployeeId", 56002)), Caller.Login(56001));
            // Both calendar days come back in date order. The holiday on 11 May appears even
            // though no attendance exists that day.
            Assert.Equal(new[] { "May Day", "Founders day" }, Holidays.Select(Holiday => Holiday.Particulars));
            // Every holiday row carries the leave type "HH".
            Assert.All(Holidays, Holiday => Assert.Equal("HH", Holiday.EmployeeLeaveType));
        }

        /// <summary>
        /// Employee 56001 has a monthly row of 20 days for period 56001. Employee 56002 has none,
        /// so its monthly days come out as 0.
        /// </summary>
        [Fact]
        public void GetDailyVsMonthlyComparisonReportSetsDailyTotalsBesideTheMonthlyRow()
        {
            // The report pairs every employee with every pay period inside the dates: only this test's period stays.
            Db.Exec(@"delete from MPAYPERIOD where PAYPERIODID not between 56000 and 57999 and FROMDATE >= '2026-05-01' and TODATE <= '2026-05-31';
                update MEMPLOYEE set STATUS = 1, EMPLOYEESTATUS = 0 where EMPLOYEEID in (56001, 56002);
                insert into TMONTHLYATTENDANCE (MONTHLYATTENDANCEID, OUID, PAYPERIODID, EMPLOYEEID, WORKEDDAYS, WORKEDHOURS) values (56001, 56001, 56001, 56001, 20, 9600);");
            // EmployeeId is a comma-separated string here, not a number.
            var May = Caller.Criteria(("PeriodFromDate", Epoch(2026, 5, 1)), ("PeriodToDate", Epoch(2026, 5, 31)), ("EmployeeId", "56001,56002"));
            var Rows = DailyAttendanceDAL.GetDailyVsMonthlyComparisonReport(-1, -1, May, Caller.Login(56001));
            // Daily worked minutes come from 4 May (300 and 480). The expected order puts D002
            // before D001, so a change in sorting fails this test.
            Assert.Equal(new[] { ("D002", 300, 0m), ("D001", 480, 20m) }, Rows.Select(Row => (Row.EmployeeCode, Row.WorkedHours, Row.MWorkedDays)));
            // 480 minutes are formatted as "08:00".
            Assert.Equal("08:00", Rows[1].CallWorkedHours);
            Assert.Equal(0.5m, Rows[1].WorkedDays);
            // The count form returns one row with NumberOfRecords 2, one for each employee.
            Assert.Equal(2, DailyAttendanceDAL.GetDailyVsMonthlyComparisonReport(-1, -1, May, Caller.Login(56001), true).Single().NumberOfRecords);
        }

        // Asha's tax sheet of the year (period 56001): May's gross and HRA exemption, June's gross.
        private static void TaxSheets()
        {
            // Tax type 56001 belongs to period 56001 and has two fields, GROSS and HRAEXEMPTION,
            // in section 'Salary'. Employee 56001 has one sheet for May (pay period 56001) with
            // both values. The June sheet (56002) has only GROSS, so June's HRAEXEMPTION is
            // missing rather than zero.
            Db.Exec(@"insert into MPAYTAXTYPE (PAYTAXTYPEID, PAYTAXTYPECODE, PAYTAXTYPENAME, PERIODID) values (56001, 'TDS', 'Income tax', 56001);
                insert into MPAYTAXTYPEDETAIL (PAYTAXTYPEDETAILID, PAYTAXTYPEID, SLNO, FIELDNAME, DISPLAYNAME, SECTION) values
                    (56001, 56001, 1, 'GROSS', 'Gross', 'Salary'), (56002, 56001, 2, 'HRAEXEMPTION', 'HRA exemption', 'Salary');
                insert into MPAYTAXTYPEDETAILSETTING (PAYTAXTYPEDETAILSETTINGID, PAYTAXTYPEDETAILID, FIELDCODE) values (56001, 56001, 'GR'), (56002, 56002, 'HRA');
                insert into TPAYTAXEMPLOYEEPERIODIC (PAYTAXEMPLOYEEPERIODICID, PERIODID, PAYTAXTYPEID, EMPLOYEEID, PAYPERIODID) values
                    (56001, 56001, 56001, 56001, 56001), (56002, 56001, 56001, 56001, 56002);
                insert into TPAYTAXEMPLOYEEPERIODICDETAIL (PAYTAXEMPLOYEEPERIODICDETAILID, PAYTAXEMPLOYEEPERIODICID, SLNO, PAYTAXTYPEDETAILID, NUMERICVALUE) values
                    (56001, 56001, 1, 56001, 50000), (56002, 56001, 2, 56002, 8000), (56003, 56002, 1, 56001, 52000);");
        }

        [Fact]
        public void GetEmployeeTDSDetailReportPivotsTheSalaryFieldsOfEachPayPeriod()
        {
            TaxSheets();
            // PeriodId picks the tax period, and EmployeeId is passed as a string. Each pay period
            // becomes one row, with the field names as columns.
            var Rows = JArray.Parse(DailyAttendanceDAL.GetEmployeeTDSDetailReport(-1, -1, Caller.Criteria(("PeriodId", 56001), ("EmployeeId", "56001")), Caller.Login(56001)));
            // June has no HRA detail, and the pivot fills the gap with 0.
            Assert.Equal(new[] { ("May 2026", 50000m, 8000m), ("June 2026", 52000m, 0m) },
                Rows.Select(Row => ((string)Row["PAYPERIODNAME"], (decimal)Row["GROSS"], (decimal)Row["HRAEXEMPTION"])));
            // Employee 56002 has no tax sheet, which gives an empty array, not an exception.
            Assert.Empty(JArray.Parse(DailyAttendanceDAL.GetEmployeeTDSDetailReport(-1, -1, Caller.Criteria(("PeriodId", 56001), ("EmployeeId", "56002")), Caller.Login(56001))));
            // Without PeriodId, the method must raise NotFoundException.
            Assert.Throws<NotFoundException>(() => DailyAttendanceDAL.GetEmployeeTDSDetailReport(-1, -1, Caller.Criteria(("EmployeeId", "56001")), Caller.Login(56001)));
        }

        [Fact]
        public void GetEmployeeTDSDetailService2ReportPivotsTheSetFieldsOfTheTaxTypeByMonth()
        {
            TaxSheets();
            // PERIODTYPE 0 on both pay periods is what the expected PeriodType "REGULAR" comes
            // from.
            Db.Exec("update MPAYPERIOD set PERIODTYPE = 0 where PAYPERIODID in (56001, 56002)");
            // Section "Sal" is only a prefix of the stored 'Salary', yet rows are expected, so the
            // section filter matches on part of the value.
            var Rows = JArray.Parse(DailyAttendanceDAL.GetEmployeeTDSDetailService2Report(-1, -1, Caller.Criteria(("PayTaxTypeId", 56001), ("EmployeeId", "56001"), ("Section", "Sal")), Caller.Login(56001)));
            // The JSON key "MonthYear " ends with a space and must be read with it. The values
            // arrive as strings, which is why they go through decimal.Parse. Months look like
            // "May-2026".
            Assert.Equal(new[] { ("May-2026", "REGULAR", 50000m), ("Jun-2026", "REGULAR", 52000m) },
                Rows.Select(Row => ((string)Row["MonthYear "], (string)Row["PeriodType"], decimal.Parse((string)Row["GROSS"]))));
            Assert.Equal(8000m, decimal.Parse((string)Rows[0]["HRAEXEMPTION"]));
            // A missing field comes out as the text "null", where the other TDS report gives 0.
            Assert.Equal("null", (string)Rows[1]["HRAEXEMPTION"]);
            Assert.Equal("D001", (string)Rows[0]["EMPLOYEECODE"]);
            // Without PayTaxTypeId, NotFoundException is expected.
            Assert.Throws<NotFoundException>(() => DailyAttendanceDAL.GetEmployeeTDSDetailService2Report(-1, -1, Caller.Criteria(("EmployeeId", "56001")), Caller.Login(56001)));
        }

        // Asha's shop-floor days of 11 and 12 May (a time slip approved on the 11th), and Chitra, on the same shift with no attendance.
        private static void ShopFloorDays()
        {
            // Leave and reason 56000 are placeholder rows that the attendance rows point to. The
            // location is set on employee 56001. Employee 56003 shares shift 56001 but has no
            // attendance. The 11 May day has an approved time slip of 60 minutes (type 1, status
            // 1), and the 12 May day has none.
            Db.Exec(@"insert into MLEAVE (LEAVEID, LEAVECODE, LEAVENAME) values (56000, 'NA', 'No leave');
                insert into MREASON (REASONID, REASONCODE, REASONNAME) values (56000, 'NA', 'None');
                insert into MLOCATION (LOCATIONID, LOCATIONCODE, LOCATIONNAME) values (56001, 'BLR', 'Bengaluru');
                update MEMPLOYEE set LOCATIONID = 56001 where EMPLOYEEID = 56001;
                insert into MEMPLOYEE (EMPLOYEEID, EMPLOYEECODE, EMPLOYEENAME, WORKOUID, SHIFTID, DEPARTMENTID, WORKTYPEID, LOCATIONID)
                    values (56003, 'D003', 'Chitra Das', 56001, 56001, 56001, 56012, 56001);
                insert into TDAILYATTENDANCE (DAILYATTENDANCEID, OUID, EMPLOYEEID, ATTENDANCEDATE, SHIFTID, DAYTYPE, LEAVEID, FIRSTHALFLEAVEID, SECONDHALFLEAVEID,
                    REASONID, DEPARTMENTID, WORKTYPEID, INTIME, OUTTIME, WORKEDHOURS, TEXTDAYTYPE) values
                    (56021, 56001, 56001, '2026-05-11', 56001, 0, 56000, 56000, 56000, 56000, 56002, 56012, 540, 1080, 480, 'P'),
                    (56022, 56001, 56001, '2026-05-12', 56001, 0, 56000, 56000, 56000, 56000, 56002, 56012, 600, 1080, 420, 'P');
                insert into TTIMESLIP (TIMESLIPID, EMPLOYEEID, ATTENDANCEDATE, TYPE, DURATION, STATUS) values (56001, 56001, '2026-05-11', 1, 60, 1);");
        }

        [Fact]
        public void GetDailyAttendanceDetailListsTheShiftsDaysThenItsEmployeesWithoutAttendance()
        {
            ShopFloorDays();
            // Asks for 12 May under the first argument 56001.
            var Rows = DailyAttendanceDAL.GetDailyAttendanceDetail(56001, Caller.Criteria(("PeriodFromDate", Epoch(2026, 5, 12))), Caller.Login(56001));
            // The day's attendance row comes first, then employee 56003 with id 0 and no work
            // type, because no attendance row exists. The work type name comes from GCM 56012
            // through the attendance row's WORKTYPEID.
            Assert.Equal(new[] { (56022, "D001", "Shop floor"), (0, "D003", null) }, Rows.Select(Row => (Row.DailyAttendanceId, Row.EmployeeCode, Row.WorkTypeName)));
            // The row without attendance still takes its shift description from the employee's
            // shift.
            Assert.Equal("General", Rows[1].ShiftDescription);
        }

        [Fact]
        public void GetDailyAttendanceEmployeeDetailColoursDaysByTheirRequests()
        {
            ShopFloorDays();
            // Covers both seeded days, 11 and 12 May.
            var May = Caller.Criteria(("PeriodFromDate", Epoch(2026, 5, 11)), ("PeriodToDate", Epoch(2026, 5, 12)));
            var Rows = DailyAttendanceDAL.GetDailyAttendanceEmployeeDetail(56001, May, Caller.Login(56001));
            // ColorId 2 marks 11 May, which has the approved time slip, and 0 marks 12 May, which
            // has none. The location name comes from employee 56001's LOCATIONID.
            Assert.Equal(new[] { (56021, 2, "Bengaluru"), (56022, 0, "Bengaluru") }, Rows.Select(Row => (Row.DailyAttendanceId, Row.ColorId, Row.DailyAttendanceLocation)));
            // The shift code and the 60-minute break come from MSHIFT, and TextDayType comes from
            // the attendance row.
            Assert.Equal(("GEN", 60, "P"), (Rows[0].PlannedShiftCode, Rows[0].BreakTime, Rows[0].TextDayType));
        }

        [Fact]
        public void GetDailyAttendanceWithLeaveSummaryReportSpreadsTheMonthAndAddsTheLeaveLedger()
        {
            // The leave ledger for employee 56001 is a 10-day credit of CL on 1 April and a 1-day
            // request on 4 May. The two transaction types differ only in their class id. The
            // expected balance is 10 - 1 = 9.
            Db.Exec(@"update MEMPLOYEE set STATUS = 1, EMPLOYEESTATUS = 0, BASICON = 0, DESIGNATIONID = 56011 where EMPLOYEEID in (56001, 56002);
                insert into MLEAVE (LEAVEID, LEAVECODE, LEAVENAME, LEAVETYPE) values (56002, 'CL', 'Casual leave', 1);
                insert into MBIZTRANSACTIONTYPE (BIZTRANSACTIONTYPEID, BIZTRANSACTIONTYPECODE, BIZTRANSACTIONCLASSID) values (56001, 'LCR', -1399999898), (56002, 'LRQ', -1399999955);
                insert into TLEAVE (LEAVEID, OUID, BIZTRANSACTIONTYPEID, LEAVENUMBER, STATUS) values (56001, 56001, 56001, 'CR-1', 1), (56002, 56001, 56002, 'LV-1', 1);
                insert into TLEAVEDETAIL (LEAVEDETAILID, LEAVEID, EMPLOYEEID, LEAVETYPEID, LEAVEDATE, NUMBEROFDAYS) values
                    (56001, 56001, 56001, 56002, '2026-04-01', 10), (56002, 56002, 56001, 56002, '2026-05-04', 1);");
            // HourType "0" with unit and employee. The month's days become columns DATE1…DATE31.
            var May = Caller.Criteria(("PeriodFromDate", Epoch(2026, 5, 1)), ("PeriodToDate", Epoch(2026, 5, 31)), ("OUId", "56001"), ("HourType", "0"), ("EmployeeId", 56001));
            // One row per leave type; the CL row is picked out.
            var Asha = DailyAttendanceDAL.GetDailyAttendanceWithLeaveSummaryReport(-1, -1, May, Caller.Login(56001)).Single(Row => Row.LeaveCode == "CL");
            Assert.Equal(1, DailyAttendanceDAL.GetDailyAttendanceWithLeaveSummaryReport(-1, -1, May, Caller.Login(56001), true).Single().NumberOfRecords);
            // The April credit, which falls before the period, counts as opening. The May request
            // counts as taken.
            Assert.Equal((10m, 1m, 9m), (Asha.Opening, Asha.TakenLeave, Asha.LeaveBalance));
            // DATE4 holds 4 May's 480 minutes, shown as "08:00". Total is 480 because 4 May is the
            // only day with attendance. 4 May 2026 is a Monday.
            Assert.Equal((480, "08:00", 480m, "Mon"), (Asha.DATE4, Asha.CallDATE4, Asha.Total, Asha.DayOfDate4));
            // HourType "9" is not a known type and must raise NotFoundException.
            Assert.Throws<NotFoundException>(() => DailyAttendanceDAL.GetDailyAttendanceWithLeaveSummaryReport(-1, -1,
                Caller.Criteria(("PeriodFromDate", Epoch(2026, 5, 1)), ("PeriodToDate", Epoch(2026, 5, 31)), ("OUId", "56001"), ("HourType", "9")), Caller.Login(56001)));
        }

        [Fact]
        public void GetDailyAttendanceWithLeaveSummaryReportWithoutAUnitTakesTheUsersUnit()
        {
            // No OUId in the criteria, so the report must fall back to the unit of the logged-in
            // employee, 56001.
            Db.Exec("update MEMPLOYEE set STATUS = 1, EMPLOYEESTATUS = 0, BASICON = 0 where EMPLOYEEID in (56001, 56002)");
            var May = Caller.Criteria(("PeriodFromDate", Epoch(2026, 5, 1)), ("PeriodToDate", Epoch(2026, 5, 31)), ("HourType", "0"), ("EmployeeId", 56001));
            var Rows = DailyAttendanceDAL.GetDailyAttendanceWithLeaveSummaryReport(-1, -1, May, Caller.Login(56001));
            Assert.NotEmpty(Rows);
            // Every row belongs to D001 and carries its 480 minutes on day 4.
            Assert.All(Rows, Row => Assert.Equal(("D001", 480), (Row.EmployeeCode, Row.DATE4)));
        }

        [Fact]
        public void GETEmployeeTimeSheetPrintingReportListsTimeSheetsWithTheirWorkedDays()
        {
            // Builds the chain the time sheet reads. The party branch's default address gives the
            // country, and the document detail links the monthly attendance, the posting position
            // and the daily attendance through MMDETAILID 56001. STATUS 1 on the monthly row is
            // expected to print as "Approved". The daily row carries work subtype 56016, which GCM
            // names Welding.
            Db.Exec(@"insert into MCOUNTRY (COUNTRYID, COUNTRYCODE, COUNTRYNAME) values (56001, 'IN', 'India');
                insert into MADDRESS (ADDRESSID, COUNTRYID) values (56001, 56001);
                insert into MPARTY (PARTYID, PARTYCODE, PARTYNAME) values (56001, 'ACME', 'Acme Offshore');
                insert into MPARTYBRANCH (PARTYBRANCHID, PARTYID, PARTYBRANCHCODE, PARTYBRANCHNAME, DEFAULTADDRESSID) values (56001, 56001, 'MUM', 'Mumbai', 56001);
                insert into TMMHEAD (DOCUMENTID, PARTYID, PARTYBRANCHID, DOCUMENTNUMBER) values (56001, 56001, 56001, 'SO-1');
                insert into TMMDETAIL (DOCUMENTDETAILID, DOCUMENTID) values (56001, 56001);
                insert into MBIZTRANSACTIONTYPE (BIZTRANSACTIONTYPEID, BIZTRANSACTIONTYPECODE, BIZTRANSACTIONTYPENAME) values (56003, 'TSH', 'Time sheet');
                insert into TMONTHLYATTENDANCE (MONTHLYATTENDANCEID, OUID, PAYPERIODID, EMPLOYEEID, BIZTRANSACTIONTYPEID, MMDETAILID, WORKTYPEID, TIMESHEETID,
                    MONTHLYATTENDANCENUMBER, TIMESHEETDATE, ATTENDANCEFROMDATE, ATTENDANCETODATE, STATUS) values
                    (56002, 56001, 56001, 56001, 56003, 56001, 56012, 56001, 'TS-1', '2026-05-31', '2026-05-01', '2026-05-31', 1);
                insert into TPOSTINGPOSITION (POSTINGPOSITIONID, MMDETAILID, EMPLOYEEID, FROMDATE, TODATE) values (56001, 56001, 56001, '2026-05-01', '2026-05-31');
                insert into TDAILYATTENDANCE (DAILYATTENDANCEID, OUID, EMPLOYEEID, ATTENDANCEDATE, SHIFTID, DAYTYPE, MMDETAILID, WORKTYPEID, WORKSUBTYPEID, TIMESHEETID, REMARKS) values
                    (56031, 56001, 56001, '2026-05-18', 56001, 0, 56001, 56012, 56016, 56001, 'Pipe line');");
            var May = Caller.Criteria(("PeriodFromDate", Epoch(2026, 5, 1)), ("PeriodToDate", Epoch(2026, 5, 31)), ("EmployeeId", 56001));
            // The time-sheet JSON must hold exactly one sheet for May.
            var Sheet = JArray.Parse(DailyAttendanceDAL.GETEmployeeTimeSheetPrintingReport(-1, -1, May, Caller.Login(56001))).Single();
            Assert.Equal(("TS-1", "Acme Offshore", "India", "Approved"), ((string)Sheet["TimeSheetNumber"], (string)Sheet["PartyName"], (string)Sheet["CountryName"], (string)Sheet["Status"]));
            // Each sheet nests its days in TimeSheetDetailArray; only the 18 May day exists.
            var Day = Sheet["TimeSheetDetailArray"].Single();
            Assert.Equal((new DateTime(2026, 5, 18), "Welding", "Pipe line"), ((DateTime)Day["AttendanceDate"], (string)Day["WorkSubTypeName"], (string)Day["Remarks"]));
        }

        [Fact]
        public void GetSingleAttendancePunchDashboardListsShiftChangesOfTheUnit()
        {
            // The unit setting row is inserted with only OUID. The night shift runs from 1320 to
            // 360, 22:00 to 06:00 across midnight. Giving attendance row 56001 a different
            // previous shift creates one shift change.
            Db.Exec(@"insert into MOULEVELSETTING (OUID) values (56001);
                insert into MSHIFT (SHIFTID, SHIFTCODE, SHIFTDESCRIPTION, STARTTIME, ENDTIME) values (56002, 'NGT', 'Night', 1320, 360);
                update TDAILYATTENDANCE set PREVIOUSSHIFTID = 56002 where DAILYATTENDANCEID = 56001;");
            // Type 5 lists shift changes for the unit.
            var Changed = JArray.Parse(DailyAttendanceDAL.GetSingleAttendancePunchDashboard(-1, -1, Caller.Criteria(("Type", 5), ("OUId", 56001)), Caller.Login(56001))).Single();
            // ActualShift is the row's SHIFTID (General). PlannedShift comes from PREVIOUSSHIFTID
            // (Night).
            Assert.Equal((56001, "General", "Night"), ((int)Changed["EmployeeId"], (string)Changed["ActualShift"], (string)Changed["PlannedShift"]));
        }

        [Fact]
        public void GetEmployeeTDSDetailService2ReportKeepsANameWithACommaAndFiltersThePayPeriod()
        {
            TaxSheets();
            // An employee name containing a comma must come through whole in the JSON.
            Db.Exec("update MPAYPERIOD set PERIODTYPE = 0 where PAYPERIODID in (56001, 56002); update MEMPLOYEE set EMPLOYEENAME = 'Rao, Asha' where EMPLOYEEID = 56001");
            // PayPeriodId 56002 should leave only the June sheet.
            var Rows = JArray.Parse(DailyAttendanceDAL.GetEmployeeTDSDetailService2Report(-1, -1, Caller.Criteria(("PayTaxTypeId", 56001), ("EmployeeId", "56001"), ("PayPeriodId", 56002)), Caller.Login(56001)));
            Assert.Equal(("Rao, Asha", "Jun-2026", 52000m), ((string)Rows.Single()["EMPLOYEENAME"], (string)Rows[0]["MonthYear "], decimal.Parse((string)Rows[0]["GROSS"])));
        }

        [Fact]
        public void GetDailyVsMonthlyComparisonReportAddsUpTheTimeSlipsOfEmployeesWithoutOvertime()
        {
            // Two approved type-1 time slips for employee 56001, of 60 and 30 minutes, on 11 and
            // 12 May.
            Db.Exec(@"delete from MPAYPERIOD where PAYPERIODID not between 56000 and 57999 and FROMDATE >= '2026-05-01' and TODATE <= '2026-05-31';
                update MEMPLOYEE set STATUS = 1, EMPLOYEESTATUS = 0 where EMPLOYEEID in (56001, 56002);
                insert into TTIMESLIP (TIMESLIPID, EMPLOYEEID, ATTENDANCEDATE, TYPE, DURATION, STATUS) values (56001, 56001, '2026-05-11', 1, 60, 1), (56002, 56001, '2026-05-12', 1, 30, 1);");
            var May = Caller.Criteria(("PeriodFromDate", Epoch(2026, 5, 1)), ("PeriodToDate", Epoch(2026, 5, 31)), ("EmployeeId", "56001"));
            // Official adds up the slip durations: 60 + 30 = 90.
            Assert.Equal(90, DailyAttendanceDAL.GetDailyVsMonthlyComparisonReport(-1, -1, May, Caller.Login(56001)).Single().Official);
        }

        [Fact]
        public void GetDailyVsMonthlyComparisonReportListsTheEmployeesOfTheChosenUnit()
        {
            // Employee 56003 sits in unit 56002 but in department 56001, so only the unit filter
            // can exclude them.
            Db.Exec(@"delete from MPAYPERIOD where PAYPERIODID not between 56000 and 57999 and FROMDATE >= '2026-05-01' and TODATE <= '2026-05-31';
                insert into MEMPLOYEE (EMPLOYEEID, EMPLOYEECODE, EMPLOYEENAME, WORKOUID, DEPARTMENTID) values (56003, 'D003', 'Chitra Nair', 56002, 56001);
                update MEMPLOYEE set STATUS = 1, EMPLOYEESTATUS = 0 where EMPLOYEEID in (56001, 56002, 56003);");
            // Both departments are passed as a comma-separated string. Only unit 56001's two
            // employees should remain.
            var May = Caller.Criteria(("PeriodFromDate", Epoch(2026, 5, 1)), ("PeriodToDate", Epoch(2026, 5, 31)), ("OUId", "56001"), ("DepartmentId", "56001,56002"));
            Assert.Equal(new[] { "D002", "D001" }, DailyAttendanceDAL.GetDailyVsMonthlyComparisonReport(-1, -1, May, Caller.Login(56001)).Select(Row => Row.EmployeeCode));
        }

        [Fact]
        public void GetDailyVsMonthlyComparisonReportCountsAbsentDaysAndHolidaysByTheirOwnDayTypes()
        {
            // Asha: absent (8) on 5 and 6 May, holiday (9) on 7 May, compensated working (6) on 8 May.
            Db.Exec(@"delete from MPAYPERIOD where PAYPERIODID not between 56000 and 57999 and FROMDATE >= '2026-05-01' and TODATE <= '2026-05-31';
                update MEMPLOYEE set STATUS = 1, EMPLOYEESTATUS = 0 where EMPLOYEEID in (56001, 56002);
                insert into TDAILYATTENDANCE (DAILYATTENDANCEID, OUID, EMPLOYEEID, ATTENDANCEDATE, SHIFTID, DAYTYPE, WORKEDHOURS, DEPARTMENTID) values
                    (56003, 56001, 56001, '2026-05-05', 56001, 8, 0, 56001), (56004, 56001, 56001, '2026-05-06', 56001, 8, 0, 56001),
                    (56005, 56001, 56001, '2026-05-07', 56001, 9, 0, 56001), (56006, 56001, 56001, '2026-05-08', 56001, 6, 480, 56001);");
            var May = Caller.Criteria(("PeriodFromDate", Epoch(2026, 5, 1)), ("PeriodToDate", Epoch(2026, 5, 31)), ("EmployeeId", "56001"));
            var Asha = DailyAttendanceDAL.GetDailyVsMonthlyComparisonReport(-1, -1, May, Caller.Login(56001)).Single();
            // Two absent days, one holiday, one compensated working day, and no compensatory off,
            // because no row carries that day type.
            Assert.Equal((2, 1, 1, 0), (Asha.AbsentDays, Asha.Holidays, Asha.CompWork, Asha.CompOff));
        }
    }
}
