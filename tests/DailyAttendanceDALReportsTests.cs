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
    public class DailyAttendanceDALReportsTests
    {
        private readonly DailyAttendanceDAL dal = new DailyAttendanceDAL();
        private const int ErrorLogClient = -1399999814;

        // One unit and shift (09:00-18:00, 8 working hours), two employees on 4 May 2026: Asha punched in, out and in again;
        // Bala punched in and out but worked 5 hours.
        public DailyAttendanceDALReportsTests()
        {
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

        [Fact]
        public void RunErrorLogFlagsOddPunchesAndShortHoursOfTheErrorLogClient()
        {
            var login = Caller.Login(56001);
            login.ClientId = ErrorLogClient;
            var session = new GenericNhibernateLazyLoadingFrameDAL(login);
            dal.RunErrorLog("2026/05/04", "2026/05/05", login, session);
            var errors = dal.GetErorLogFromTemp(session, "", login);
            Assert.Equal(new[] { (56001, "ODD"), (56002, "SHORT") }, errors.Select(e => (e.EmployeeId, e.ErrorLogCode)).OrderBy(e => e.EmployeeId));
        }

        private const string AttendanceQuery = "select datt.EMPLOYEEID from TDAILYATTENDANCE datt, MEMPLOYEE emp, MORGANIZATIONUNIT ou where datt.EMPLOYEEID = emp.EMPLOYEEID and ou.OUID = emp.WORKOUID and datt.DAILYATTENDANCEID between 56000 and 57999";

        [Fact]
        public void GetDailyAttendanceAnalysisPayPeriodFiltersThePayPeriod()
        {
            const string Sql = "select p.PAYPERIODID as EmployeeId from MPAYPERIOD p where p.PAYPERIODID between 56000 and 57999";
            Assert.Equal(1L, Db.Employees(dal.GetDailyAttendanceAnalysisPayPeriod(Sql, Caller.Criteria(("PayPeriodId", 56001)), Caller.Login())));
        }

        [Fact]
        public void GetDailyAttendanceAnalysisReportFiltersTheEmployee()
        {
            const string Sql = "select datt.EMPLOYEEID from TDAILYATTENDANCE datt, MEMPLOYEE emp where datt.EMPLOYEEID = emp.EMPLOYEEID and datt.DAILYATTENDANCEID between 56000 and 57999";
            Assert.Equal(1L, Db.Employees(dal.GetDailyAttendanceAnalysisReport(Sql, Caller.Criteria(("EmployeeId", 56002), ("DepartmentId", 56002)), Caller.Login())));
        }

        [Fact]
        public void GetDailyAttendanceSummaryReportFiltersTheAttendanceDepartment()
        {
            Assert.Equal(1L, Db.Employees(dal.GetDailyAttendanceSummaryReport(AttendanceQuery, Caller.Criteria(("DepartmentId", 56001), ("PeriodToDate", Epoch(2026, 5, 4))), Caller.Login())));
        }

        [Fact]
        public void GetDailyAttendanceSummaryLongReportFiltersTheEmployeesDepartment()
        {
            Assert.Equal(1L, Db.Employees(dal.GetDailyAttendanceSummaryLongReport(AttendanceQuery, Caller.Criteria(("DepartmentId", 56001)), Caller.Login())));
        }

        [Fact]
        public void GetDailyAttendanceStrengthSummarReportFiltersTheUnit()
        {
            const string Sql = "select a.EMPLOYEEID from TDAILYATTENDANCE a, MEMPLOYEE b, MSHIFT shift where a.EMPLOYEEID = b.EMPLOYEEID and a.SHIFTID = shift.SHIFTID and a.DAILYATTENDANCEID between 56000 and 57999";
            Assert.Equal(0L, Db.Employees(dal.GetDailyAttendanceStrengthSummarReport(Sql, Caller.Criteria(("OUID", 56002)), Caller.Login())));
        }

        [Fact]
        public void GetApplyAttendanceVsPunchReportKeepsDifferingTimes()
        {
            const string Sql = "select a.EMPLOYEEID from MEMPLOYEE a, MORGANIZATIONUNIT ou, TDAILYATTENDANCE b, TDAILYATTENDANCE e where ou.OUID = a.WORKOUID and b.EMPLOYEEID = a.EMPLOYEEID and e.DAILYATTENDANCEID = 56001 and b.DAILYATTENDANCEID between 56000 and 57999";
            Assert.Equal(1L, Db.Employees(dal.GetApplyAttendanceVsPunchReport(Sql, Caller.Criteria(("Status", 0), ("WorkOUId", 56001)), Caller.Login())));
        }

        [Fact]
        public void GetApplyDailyAttendanceWithLeaveSummaryReportBoundsTheDays()
        {
            const string Sql = "select employee.EMPLOYEEID from MEMPLOYEE employee, MORGANIZATIONUNIT ou, (select date '2026-05-04' as d union all select date '2026-05-06') datetally where ou.OUID = employee.WORKOUID and employee.EMPLOYEEID between 56000 and 57999";
            var criteria = Caller.Criteria(("PeriodFromDate", Epoch(2026, 5, 5)), ("PeriodToDate", Epoch(2026, 5, 31)), ("EmployeeId", 56001));
            Assert.Equal(1L, Db.Employees(dal.GetApplyDailyAttendanceWithLeaveSummaryReport(Sql, criteria, Caller.Login())));
        }

        // Asha was absent without a word on the two days before today; Bala came in once (10:00) and never punched out yesterday.
        private static void AbsentDaysOfThisPayPeriod()
        {
            Db.Exec(@"insert into MOULEVELSETTING (OUID, ABSENTLEAVEID) values (56001, 56001);
                insert into MPAYCONFIGURATION (PAYCONFIGURATIONID, PAYCONFIGURATIONCODE) values (56001, 'STAFF');
                update MEMPLOYEE set PAYCONFIGURATIONID = 56001 where EMPLOYEEID in (56001, 56002);
                insert into MPAYPERIOD (PAYPERIODID, PAYPERIODCODE, FROMDATE, TODATE, PERIODTYPE, APPLICABLEPAYCONFIGIDS)
                    values (56003, 'NOW', current_date - 10, current_date + 10, 0, '-1');
                insert into TDAILYATTENDANCE (DAILYATTENDANCEID, OUID, EMPLOYEEID, ATTENDANCEDATE, SHIFTID, LEAVEID, INTIME, OUTTIME, WORKEDHOURS, PREVIOUSDAYTYPE) values
                    (56011, 56001, 56001, current_date - 2, 56001, 56001, 0, 0, 0, 0), (56012, 56001, 56001, current_date - 1, 56001, 56001, 0, 0, 0, 0),
                    (56013, 56001, 56002, current_date - 1, 56001, 56001, 600, 600, 0, 0);");
        }

        [Fact]
        public void GetSingleAttendancePunchDashboardGroupsAbsencesSinglePunchesAndLeaveDays()
        {
            AbsentDaysOfThisPayPeriod();
            var recent = ("PeriodFromDate", (object)new DateTimeOffset(DateTime.UtcNow.Date.AddDays(-5)).ToUnixTimeMilliseconds());
            var grouped = JObject.Parse(dal.GetSingleAttendancePunchDashboard(-1, -1, Caller.Criteria(recent, ("DTOType", "0"), ("Type", -1), ("OUId", 56001)), Caller.Login(56001)));
            Assert.Equal(new[] { 56001, 56001 }, grouped["UnInformedLeave"].Select(r => (int)r["EmployeeId"]));
            Assert.Equal("10:00", (string)grouped["SinglePunchArray"].Single()["InTime"]);
            Assert.Empty(grouped["NotEnoughMinutesDashboard"]);

            var leaveDays = JArray.Parse(dal.GetSingleAttendancePunchDashboard(-1, -1, Caller.Criteria(("Type", 4)), Caller.Login(56001)));
            var asha = leaveDays.Single(r => (int)r["EmployeeId"] == 56001);
            Assert.Equal(2, (int)asha["Num"]);
            Assert.Equal(string.Join(", ", new[] { -2, -1 }.Select(d => DateTime.Today.AddDays(d).ToString("dd MMM yy"))), (string)asha["AttendanceDate"]);
            Assert.Equal(1, (int)leaveDays.Single(r => (int)r["EmployeeId"] == 56002)["Num"]);

            Assert.Throws<MethodNotAllowedException>(() => dal.GetSingleAttendancePunchDashboard(-1, -1, Caller.Criteria(("Type", 9)), Caller.Login(56001)));
        }

        [Fact]
        public void GetODDPunchReportListsDaysWithAnOddNumberOfPunchesAndCountsThem()
        {
            var day = Caller.Criteria(("PeriodFromDate", Epoch(2026, 5, 4)), ("PeriodToDate", Epoch(2026, 5, 4)), ("OUId", 56001));
            var odd = dal.GetODDPunchReport(-1, -1, day, Caller.Login(56001)).Single();
            Assert.Equal((56001, "09:00,13:00,13:40", "Quality", "Batch 1"), (odd.EmployeeId, odd.Remarks, odd.DepartmentName, odd.Batch));
            Assert.Equal(3, dal.GetODDPunchReport(-1, -1, day, Caller.Login(56001), true).Single().NumberOfRecords);
            Assert.Throws<NotFoundException>(() => dal.GetODDPunchReport(-1, -1, Caller.Criteria(("OUId", 56001)), Caller.Login(56001)));
        }

        [Fact]
        public void GetFORMVAReportListsWorkOnHolidaysAndTheHolidaysOfEachEmployee()
        {
            Db.Exec(@"insert into MCALENDAR (CALENDARID, CALENDARCODE, CALENDARNAME) values (56001, 'CAL', 'Plant calendar');
                insert into MCALENDARDETAIL (CALENDARDETAILID, CALENDARID, DETAILDATE, PARTICULARS, DETAILTYPE) values
                    (56001, 56001, '2026-05-04', 'May Day', 0), (56002, 56001, '2026-05-11', 'Founders day', 0);
                update MEMPLOYEE set CALENDARID = 56001 where EMPLOYEEID in (56001, 56002);
                update MORGANIZATIONUNIT set CALENDARID = 56001 where OUID = 56001;");
            var may = Caller.Criteria(("PeriodFromDate", Epoch(2026, 5, 1)), ("PeriodToDate", Epoch(2026, 5, 31)), ("WorkOUId", 56001));
            var worked = dal.GetFORMVAReport(0, -1, -1, may, Caller.Login(56001));
            Assert.Equal(new[] { "D001", "D002" }, worked.Select(r => r.EmployeeCode));
            Assert.Equal("May Day", worked[0].Particulars);
            Assert.Equal(2, dal.GetFORMVAReport(0, -1, -1, may, Caller.Login(56001), true).Single().NumberOfRecords);

            var holidays = dal.GetFORMVAReport(1, -1, -1, Caller.Criteria(("PeriodFromDate", Epoch(2026, 5, 1)), ("PeriodToDate", Epoch(2026, 5, 31)), ("EmployeeId", 56002)), Caller.Login(56001));
            Assert.Equal(new[] { "May Day", "Founders day" }, holidays.Select(h => h.Particulars));
            Assert.All(holidays, h => Assert.Equal("HH", h.EmployeeLeaveType));
        }

        [Fact]
        public void GetDailyVsMonthlyComparisonReportSetsDailyTotalsBesideTheMonthlyRow()
        {
            // The report pairs every employee with every pay period inside the dates: only this test's period stays.
            Db.Exec(@"delete from MPAYPERIOD where PAYPERIODID not between 56000 and 57999 and FROMDATE >= '2026-05-01' and TODATE <= '2026-05-31';
                update MEMPLOYEE set STATUS = 1, EMPLOYEESTATUS = 0 where EMPLOYEEID in (56001, 56002);
                insert into TMONTHLYATTENDANCE (MONTHLYATTENDANCEID, OUID, PAYPERIODID, EMPLOYEEID, WORKEDDAYS, WORKEDHOURS) values (56001, 56001, 56001, 56001, 20, 9600);");
            var may = Caller.Criteria(("PeriodFromDate", Epoch(2026, 5, 1)), ("PeriodToDate", Epoch(2026, 5, 31)), ("EmployeeId", "56001,56002"));
            var rows = dal.GetDailyVsMonthlyComparisonReport(-1, -1, may, Caller.Login(56001));
            Assert.Equal(new[] { ("D002", 300, 0m), ("D001", 480, 20m) }, rows.Select(r => (r.EmployeeCode, r.WorkedHours, r.MWorkedDays)));
            Assert.Equal("08:00", rows[1].CallWorkedHours);
            Assert.Equal(0.5m, rows[1].WorkedDays);
            Assert.Equal(2, dal.GetDailyVsMonthlyComparisonReport(-1, -1, may, Caller.Login(56001), true).Single().NumberOfRecords);
        }

        // Asha's tax sheet of the year (period 56001): May's gross and HRA exemption, June's gross.
        private static void TaxSheets()
        {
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
            var rows = JArray.Parse(dal.GetEmployeeTDSDetailReport(-1, -1, Caller.Criteria(("PeriodId", 56001), ("EmployeeId", "56001")), Caller.Login(56001)));
            Assert.Equal(new[] { ("May 2026", 50000m, 8000m), ("June 2026", 52000m, 0m) },
                rows.Select(r => ((string)r["PAYPERIODNAME"], (decimal)r["GROSS"], (decimal)r["HRAEXEMPTION"])));
            Assert.Empty(JArray.Parse(dal.GetEmployeeTDSDetailReport(-1, -1, Caller.Criteria(("PeriodId", 56001), ("EmployeeId", "56002")), Caller.Login(56001))));
            Assert.Throws<NotFoundException>(() => dal.GetEmployeeTDSDetailReport(-1, -1, Caller.Criteria(("EmployeeId", "56001")), Caller.Login(56001)));
        }

        [Fact]
        public void GetEmployeeTDSDetailService2ReportPivotsTheSetFieldsOfTheTaxTypeByMonth()
        {
            TaxSheets();
            Db.Exec("update MPAYPERIOD set PERIODTYPE = 0 where PAYPERIODID in (56001, 56002)");
            var rows = JArray.Parse(dal.GetEmployeeTDSDetailService2Report(-1, -1, Caller.Criteria(("PayTaxTypeId", 56001), ("EmployeeId", "56001"), ("Section", "Sal")), Caller.Login(56001)));
            Assert.Equal(new[] { ("May-2026", "REGULAR", 50000m), ("Jun-2026", "REGULAR", 52000m) },
                rows.Select(r => ((string)r["MonthYear "], (string)r["PeriodType"], decimal.Parse((string)r["GROSS"]))));
            Assert.Equal(8000m, decimal.Parse((string)rows[0]["HRAEXEMPTION"]));
            Assert.Equal("null", (string)rows[1]["HRAEXEMPTION"]);
            Assert.Equal("D001", (string)rows[0]["EMPLOYEECODE"]);
            Assert.Throws<NotFoundException>(() => dal.GetEmployeeTDSDetailService2Report(-1, -1, Caller.Criteria(("EmployeeId", "56001")), Caller.Login(56001)));
        }

        // Asha's shop-floor days of 11 and 12 May (a time slip approved on the 11th), and Chitra, on the same shift with no attendance.
        private static void ShopFloorDays()
        {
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
            var rows = dal.GetDailyAttendanceDetail(56001, Caller.Criteria(("PeriodFromDate", Epoch(2026, 5, 12))), Caller.Login(56001));
            Assert.Equal(new[] { (56022, "D001", "Shop floor"), (0, "D003", null) }, rows.Select(r => (r.DailyAttendanceId, r.EmployeeCode, r.WorkTypeName)));
            Assert.Equal("General", rows[1].ShiftDescription);
        }

        [Fact]
        public void GetDailyAttendanceEmployeeDetailColoursDaysByTheirRequests()
        {
            ShopFloorDays();
            var may = Caller.Criteria(("PeriodFromDate", Epoch(2026, 5, 11)), ("PeriodToDate", Epoch(2026, 5, 12)));
            var rows = dal.GetDailyAttendanceEmployeeDetail(56001, may, Caller.Login(56001));
            Assert.Equal(new[] { (56021, 2, "Bengaluru"), (56022, 0, "Bengaluru") }, rows.Select(r => (r.DailyAttendanceId, r.ColorId, r.DailyAttendanceLocation)));
            Assert.Equal(("GEN", 60, "P"), (rows[0].PlannedShiftCode, rows[0].BreakTime, rows[0].TextDayType));
        }

        [Fact]
        public void GetDailyAttendanceWithLeaveSummaryReportSpreadsTheMonthAndAddsTheLeaveLedger()
        {
            Db.Exec(@"update MEMPLOYEE set STATUS = 1, EMPLOYEESTATUS = 0, BASICON = 0, DESIGNATIONID = 56011 where EMPLOYEEID in (56001, 56002);
                insert into MLEAVE (LEAVEID, LEAVECODE, LEAVENAME, LEAVETYPE) values (56002, 'CL', 'Casual leave', 1);
                insert into MBIZTRANSACTIONTYPE (BIZTRANSACTIONTYPEID, BIZTRANSACTIONTYPECODE, BIZTRANSACTIONCLASSID) values (56001, 'LCR', -1399999898), (56002, 'LRQ', -1399999955);
                insert into TLEAVE (LEAVEID, OUID, BIZTRANSACTIONTYPEID, LEAVENUMBER, STATUS) values (56001, 56001, 56001, 'CR-1', 1), (56002, 56001, 56002, 'LV-1', 1);
                insert into TLEAVEDETAIL (LEAVEDETAILID, LEAVEID, EMPLOYEEID, LEAVETYPEID, LEAVEDATE, NUMBEROFDAYS) values
                    (56001, 56001, 56001, 56002, '2026-04-01', 10), (56002, 56002, 56001, 56002, '2026-05-04', 1);");
            var may = Caller.Criteria(("PeriodFromDate", Epoch(2026, 5, 1)), ("PeriodToDate", Epoch(2026, 5, 31)), ("OUId", "56001"), ("HourType", "0"), ("EmployeeId", 56001));
            var asha = dal.GetDailyAttendanceWithLeaveSummaryReport(-1, -1, may, Caller.Login(56001)).Single(r => r.LeaveCode == "CL");
            Assert.Equal(1, dal.GetDailyAttendanceWithLeaveSummaryReport(-1, -1, may, Caller.Login(56001), true).Single().NumberOfRecords);
            Assert.Equal((10m, 1m, 9m), (asha.Opening, asha.TakenLeave, asha.LeaveBalance));
            Assert.Equal((480, "08:00", 480m, "Mon"), (asha.DATE4, asha.CallDATE4, asha.Total, asha.DayOfDate4));
            Assert.Throws<NotFoundException>(() => dal.GetDailyAttendanceWithLeaveSummaryReport(-1, -1,
                Caller.Criteria(("PeriodFromDate", Epoch(2026, 5, 1)), ("PeriodToDate", Epoch(2026, 5, 31)), ("OUId", "56001"), ("HourType", "9")), Caller.Login(56001)));
        }

        [Fact]
        public void GETEmployeeTimeSheetPrintingReportListsTimeSheetsWithTheirWorkedDays()
        {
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
            var may = Caller.Criteria(("PeriodFromDate", Epoch(2026, 5, 1)), ("PeriodToDate", Epoch(2026, 5, 31)), ("EmployeeId", 56001));
            var sheet = JArray.Parse(dal.GETEmployeeTimeSheetPrintingReport(-1, -1, may, Caller.Login(56001))).Single();
            Assert.Equal(("TS-1", "Acme Offshore", "India", "Approved"), ((string)sheet["TimeSheetNumber"], (string)sheet["PartyName"], (string)sheet["CountryName"], (string)sheet["Status"]));
            var day = sheet["TimeSheetDetailArray"].Single();
            Assert.Equal((new DateTime(2026, 5, 18), "Welding", "Pipe line"), ((DateTime)day["AttendanceDate"], (string)day["WorkSubTypeName"], (string)day["Remarks"]));
        }
    }
}
