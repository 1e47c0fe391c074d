/*
 * Checks the attendance reports, lookups and recalculations of DailyAttendanceDAL against a real
 * database, comparing what each method returns with values worked out by hand from a small seeded
 * fixture. xUnit builds a new instance for every fact, so the constructor clears and reseeds the
 * 60000-61999 id range before each one, and no fact sees another's inserts in the tables it
 * clears. Facts then add rows through inline SQL or the helpers SitePunchesAndPostings, Recompute
 * and ReportEmployees before calling the DAL. Many report methods are called twice: the second
 * call passes a trailing true and yields a single row carrying the record count. Tables the
 * constructor does not clear are deleted by id inside the facts that fill them.
 */
using System;
using System.Linq;
using Evrenia.PayrollDAL.CustomeCode.DailyAttendance;
using Evrenia.PayrollDAL.DTO.DailyAttendance;
using Newtonsoft.Json.Linq;
using Xunit;

using static Evrenia.PayrollDAL.Tests.Caller;

namespace Evrenia.PayrollDAL.Tests
{
    public class DailyAttendanceDALRegisterTests
    {
        /// <summary>
        /// Created again with each test instance, since xUnit constructs the class once per fact.
        /// </summary>
        private readonly DailyAttendanceDAL DailyAttendanceDAL = new DailyAttendanceDAL();

        // One unit (calendar with 4 and 5 May working days) and shift (09:00-18:00), two employees: Asha worked 4 May in full
        // and took leave on 5 May; Bala worked half of 4 May (leave 'NL' stands for no leave).
        public DailyAttendanceDALRegisterTests()
        {
            // The deletes run from the transaction tables (punches, postings, advances,
            // attendance) to the master rows whose ids those rows carry, and the inserts go the
            // other way, so a rerun starts from the same state even after a run that stopped
            // midway. Times are minutes from midnight: 540 is 09:00, 780 is 13:00 and 1080 is
            // 18:00. LATEIN 10 and 5 feed the late-coming facts. The ADJUSTMENTNUMBER values do
            // not follow row id order.
            Db.Exec(@"delete from TPUNCH where PUNCHID between 60000 and 61999;
                delete from TPOSTINGPOSITION where POSTINGPOSITIONID between 60000 and 61999;
                delete from TADVANCE where ADVANCEID between 60000 and 61999;
                delete from TDAILYATTENDANCE where DAILYATTENDANCEID between 60000 and 61999;
                delete from MEMPLOYEE where EMPLOYEEID between 60000 and 61999;
                delete from MSHIFT where SHIFTID between 60000 and 61999;
                delete from MOULEVELSETTING where OUID between 60000 and 61999;
                delete from MORGANIZATIONUNIT where OUID between 60000 and 61999;
                delete from MCALENDARDETAIL where CALENDARDETAILID between 60000 and 61999;
                delete from MCALENDAR where CALENDARID between 60000 and 61999;
                delete from MDEPARTMENT where DEPARTMENTID between 60000 and 61999;
                delete from MLEAVE where LEAVEID between 60000 and 61999;
                delete from MGCM where GCMID between 60000 and 61999;
                delete from MCODEDEFINE where CODEDEFINEID between 60000 and 61999;
                delete from MLOCATION where LOCATIONID between 60000 and 61999;
                insert into MLOCATION (LOCATIONID, LOCATIONCODE, LOCATIONNAME) values (60001, 'CHN', 'Chennai');
                insert into MCODEDEFINE (CODEDEFINEID, CATEGORYCODE, CATEGORYNAME) values (60001, 'EMP', 'Employee');
                insert into MCALENDAR (CALENDARID, CALENDARCODE, CALENDARNAME) values (60001, 'CAL', 'Plant calendar');
                insert into MCALENDARDETAIL (CALENDARDETAILID, CALENDARID, DETAILDATE, PARTICULARS, DETAILTYPE) values
                    (60001, 60001, '2026-05-04', 'Monday', 1), (60002, 60001, '2026-05-05', 'Tuesday', 1);
                insert into MORGANIZATIONUNIT (OUID, ORGANIZATIONUNITCODE, ORGANIZATIONUNITNAME, CALENDARID) values (60001, 'RG', 'Register unit', 60001);
                insert into MGCM (GCMID, GCMCODE, GCMNAME) values (60011, 'OPR', 'Operator'), (60012, 'U1', 'Unit 1'), (60013, 'PERM', 'Permanent');
                insert into MSHIFT (SHIFTID, SHIFTCODE, SHIFTDESCRIPTION, STARTTIME, ENDTIME, SHIFTMINUTES, BREAKMINUTES, WORKINGMINUTES)
                    values (60001, 'GEN', 'General', 540, 1080, 540, 60, 480);
                insert into MDEPARTMENT (DEPARTMENTID, DEPARTMENTCODE, DEPARTMENTNAME) values (60001, 'PRD', 'Production');
                insert into MLEAVE (LEAVEID, LEAVECODE, LEAVENAME) values (60001, 'CL', 'Casual leave'), (60002, 'NL', 'No leave');
                insert into MEMPLOYEE (EMPLOYEEID, EMPLOYEECODE, EMPLOYEENAME, WORKOUID, CURRENTOUID, UNITID, SHIFTID, DEPARTMENTID, DESIGNATIONID,
                    EMPLOYEETYPEID, SEX, STATUS, CODEDEFINEID, EMPLOYEESTATUS, LOCATIONID, WORKTYPEID) values
                    (60001, 'R001', 'Asha Rao', 60001, 60001, 60012, 60001, 60001, 60011, 60013, 1, 1, 60001, 0, 60001, 60012),
                    (60002, 'R002', 'Bala Iyer', 60001, 60001, 60012, 60001, 60001, 60011, 60013, 0, 1, 60001, 0, 60001, 60012);
                insert into TDAILYATTENDANCE (DAILYATTENDANCEID, OUID, EMPLOYEEID, ATTENDANCEDATE, SHIFTID, DAYTYPE, TEXTDAYTYPE, LEAVEID, FIRSTHALFLEAVEID, SECONDHALFLEAVEID,
                    INTIME, OUTTIME, WORKEDHOURS, BUSHOURS, PERHOURS, PREVIOUSSHIFTID, PREVIOUSDAYTYPE, DEPARTMENTID, LATEIN, ADJUSTMENTID, ADJUSTMENTNUMBER) values
                    (60001, 60001, 60001, '2026-05-04', 60001, 0, 'P', 60002, -1, -1, 540, 1080, 480, 0, 0, -1, 0, 60001, 10, 60001, 'ADJ-2'),
                    (60002, 60001, 60001, '2026-05-05', 60001, 4, 'CL', 60001, -1, -1, 0, 0, 0, 0, 0, -1, 4, 60001, 0, 60003, 'ADJ-3'),
                    (60003, 60001, 60002, '2026-05-04', 60001, 1, 'HD', 60002, -1, -1, 540, 780, 240, 0, 0, -1, 1, 60001, 5, 60002, 'ADJ-1');");
        }

        /// <summary>
        /// Whole-month period for unit 60001, shared by several facts and never changed by any of
        /// them; the detail-hours fact builds its own criteria before altering one. The keys here
        /// are PeriodFromDate and PeriodToDate, while the late-coming and daily reports take
        /// PeriodFrom and PeriodTo, and OUId is a number here where other criteria pass the string
        /// "60001".
        /// </summary>
        private static readonly Evrenia.FrameworkDAL.DTO.Criteria.CriteriaDTO May = Caller.Criteria(("PeriodFromDate", Epoch(2026, 5, 1)), ("PeriodToDate", Epoch(2026, 5, 31)), ("OUId", 60001));

        [Fact]
        public void GetAttendanceRegisterReportSpreadsEachEmployeesDaysAndTotalsThem()
        {
            var Rows = DailyAttendanceDAL.GetAttendanceRegisterReport(-1, -1, May, Caller.Login(60001));
            Assert.Equal(new[] { "R001", "R002" }, Rows.Select(Row => Row.EmployeeCode));
            // For R001, DATE4 P and DATE5 CL come straight from TEXTDAYTYPE. R4 shows 480 worked
            // minutes as hours with two decimals: 480 / 60 = 8.00. R5 is L for the leave day,
            // DayOfDate4 is the short weekday of day 4, and WorkingDay 2 matches the two calendar
            // detail rows of the unit's calendar, both of DETAILTYPE 1.
            Assert.Equal(("P", "CL", "8.00", "L", "Mon", 2m), (Rows[0].DATE4, Rows[0].DATE5, Rows[0].R4, Rows[0].R5, Rows[0].DayOfDate4, Rows[0].WorkingDay));
            // R001 has one present day and one leave day; R002's half day (DAYTYPE 1, 240 minutes)
            // counts as 0.5.
            Assert.Equal((1m, 1m, 0.5m), (Rows[0].TTotalDays, Rows[0].TLeave, Rows[1].TTotalDays));
            // The count call returns one row whose NumberOfRecords is the number of employees
            // listed, two here.
            Assert.Equal(2, DailyAttendanceDAL.GetAttendanceRegisterReport(-1, -1, May, Caller.Login(60001), true).Single().NumberOfRecords);
        }

        [Fact]
        public void GetEmployeeWiseLateComingSummaryReportAddsUpLateMinutesOfEachEmployee()
        {
            // This report's criteria use PeriodFrom and PeriodTo, and the unit as a string.
            var MayOfUnit = Caller.Criteria(("PeriodFrom", Epoch(2026, 5, 1)), ("PeriodTo", Epoch(2026, 5, 31)), ("OUId", "60001"));
            // Sorted by code in the test, so the comparison does not depend on the order the
            // report returns.
            var Rows = DailyAttendanceDAL.GetEmployeeWiseLateComingSummaryReport(-1, -1, MayOfUnit, Caller.Login(60001)).OrderBy(Row => Row.EmployeeCode);
            Assert.Equal(2, DailyAttendanceDAL.GetEmployeeWiseLateComingSummaryReport(-1, -1, MayOfUnit, Caller.Login(60001), true).Single().NumberOfRecords);
            // LATEIN minutes are summed per employee and the late days counted: R001 has 10 + 0 =
            // 10 over one late day, R002 has 5 over one. SexName reads F for SEX 1 and M for SEX
            // 0.
            Assert.Equal(new[] { ("R001", 10, 1, "F"), ("R002", 5, 1, "M") }, Rows.Select(Row => (Row.EmployeeCode, Row.TotalMinutes, Row.NoofTimes, Row.SexName)));
        }

        [Fact]
        public void GetEmployeeWiseLateComingSummaryReportKeepsTheEmployeesWithTheAbsentDaysAskedFor()
        {
            // Turns R001's leave day, row 60002, into day type 8, which the fact's name treats as
            // absent, so R001 has exactly one such day and R002 none.
            Db.Exec("update TDAILYATTENDANCE set DAYTYPE = 8 where DAILYATTENDANCEID = 60002");
            var OneAbsentDay = Caller.Criteria(("PeriodFrom", Epoch(2026, 5, 1)), ("PeriodTo", Epoch(2026, 5, 31)), ("OUId", "60001"), ("AbsentDays", "1"));
            // With AbsentDays 1, only R001 comes back.
            Assert.Equal(new[] { "R001" }, DailyAttendanceDAL.GetEmployeeWiseLateComingSummaryReport(-1, -1, OneAbsentDay, Caller.Login(60001)).Select(Row => Row.EmployeeCode));
        }

        [Fact]
        public void AdjustmentNumberSelectlistListsAttendanceRowsByAdjustmentNumber()
        {
            // Searching for ADJ matches all three fixture numbers; other attendance rows in the
            // database may match too, hence the id filter below.
            var Rows = DailyAttendanceDAL.AdjustmentNumberSelectlist(-1, -1, Caller.Criteria(("AdjustmentNumber", "ADJ")), Caller.Login(60001));
            // DailyAttendanceAdjustmentId carries ADJUSTMENTID, not DAILYATTENDANCEID: ADJ-1
            // belongs to row 60003, whose ADJUSTMENTID is 60002. Rows come back in adjustment
            // number order, ADJ-1 to ADJ-3, which differs from row id order.
            Assert.Equal(new[] { ("ADJ-1", 60002, "R002"), ("ADJ-2", 60001, "R001"), ("ADJ-3", 60003, "R001") }, Rows.Where(Row => Row.DailyAttendanceAdjustmentId >= 60000 && Row.DailyAttendanceAdjustmentId <= 61999).Select(Row => (Row.DailyAttendanceAdjustmentNumber, Row.DailyAttendanceAdjustmentId, Row.EmployeeCode)));
        }

        [Fact]
        public void DetailsOfEmployeeGathersTheAttendanceAndAdvancesOfTheEmployee()
        {
            // MREASON lies outside the constructor's cleanup, so its row is deleted here before
            // being inserted. The advance has 1000 sanctioned and 800 remaining, with eight of ten
            // instalments left at 100 a month. The update points both of R001's days at the seeded
            // reason, work type and leave rows.
            Db.Exec(@"insert into MGCM (GCMID, GCMCODE, GCMNAME) values (60014, 'LOAN', 'Staff loan');
                insert into TADVANCE (ADVANCEID, OUID, EMPLOYEEID, ADVANCETYPEID, ADVANCENUMBER, ADVANCEDATE, AMOUNTSANCTIONED, AMOUNTREMAINING, NUMBEROFINSTALLMENT,
                    INSTALLMENTREMAINING, MONTHDEDUCTION, PAYMENTSTATUS) values (60001, 60001, 60001, 60014, 'ADV-1', '2026-05-02', 1000, 800, 10, 8, 100, 3);
                delete from MREASON where REASONID = 60001;
                insert into MREASON (REASONID, REASONCODE, REASONNAME) values (60001, 'NA', 'None');
                update TDAILYATTENDANCE set REASONID = 60001, WORKTYPEID = 60012, LEAVEID = 60001, FIRSTHALFLEAVEID = 60001, SECONDHALFLEAVEID = 60001 where EMPLOYEEID = 60001;");
            var Detail = DailyAttendanceDAL.DetailsOfEmployee(60001, Caller.Criteria(("PeriodFromDate", Epoch(2026, 5, 1)), ("PeriodToDate", Epoch(2026, 5, 31))), Caller.Login(60001));
            // The advance name comes from MGCM 60014 through ADVANCETYPEID, and PAYMENTSTATUS 3 is
            // expected to read PAID.
            Assert.Equal(("ADV-1", "Staff loan", "PAID"), (Detail.EmployeeAdvanceDetailDTOs.Single().AdvanceNumber, Detail.EmployeeAdvanceDetailDTOs[0].AdvanceName, Detail.EmployeeAdvanceDetailDTOs[0].PaymentStatus));
            // Both of R001's days in the period come back; they are sorted here before comparing.
            Assert.Equal(new[] { 60001, 60002 }, Detail.DailyAttendanceDTOs.Select(Day => Day.DailyAttendanceId).OrderBy(Id => Id));
            // No wage rule or pay process rows are seeded for employee 60001 in this fact.
            // Assert.Empty needs real lists here, because a null list would make it throw rather
            // than pass.
            Assert.Empty(Detail.EmployeeWageDetailDTOs);
            Assert.Empty(Detail.PayProcessNewDTOs);
        }

        // Asha punched at site 60001 from 08:20 to 16:40 on 4 May, where she holds two open postings (and a closed one).
        private static void SitePunchesAndPostings()
        {
            // Clears R001's posting requirement and resets every fixture day's MMDETAILID and
            // POSTINGPOSITIONID to -1 before the update links them. Both punches are of SITETYPE 1
            // at site 60001. The three postings at party branch 60001 carry POSTINGSTATUS 1, 2 and
            // 3 with MM details 60001 to 60003. The DAILYATTENDANCE counter in AUTONUMBER is
            // upserted to 60100, inside the range the constructor clears.
            Db.Exec(@"update MEMPLOYEE set ISPOSTINGREQUIRED = 0 where EMPLOYEEID = 60001;
                update TDAILYATTENDANCE set MMDETAILID = -1, POSTINGPOSITIONID = -1 where DAILYATTENDANCEID between 60000 and 61999;
                insert into TPUNCH (PUNCHID, EMPLOYEEID, ATTENDANCEDATE, PUNCHDATE, PUNCHTIME, PUNCHSTATUS, PUNCHTYPE, RECORDTYPE, SITETYPE, SITEID) values
                    (60001, 60001, '2026-05-04', '2026-05-04', 500, 0, 2, 0, 1, 60001), (60002, 60001, '2026-05-04', '2026-05-04', 1000, 1, 2, 0, 1, 60001);
                insert into TPOSTINGPOSITION (POSTINGPOSITIONID, EMPLOYEEID, PARTYBRANCHID, POSTINGSTATUS, FROMDATE, TODATE, MMDETAILID, WORKTYPEID) values
                    (60001, 60001, 60001, 1, '2026-05-01', '2026-05-31', 60001, 60011), (60002, 60001, 60001, 2, '2026-05-01', '2026-05-31', 60002, 60011),
                    (60003, 60001, 60001, 3, '2026-05-01', '2026-05-31', 60003, 60011);
                insert into AUTONUMBER (CODE, LASTNUMBER) values ('DAILYATTENDANCE', 60100) on conflict (CODE) do update set LASTNUMBER = 60100;");
        }

        [Fact]
        public void UpdateMMDetailAndPostingPostionLinksTheDayToItsSitePostingsAndAddsARowForEachFurtherPosting()
        {
            SitePunchesAndPostings();
            // The date goes in as a slash-separated string rather than an epoch, and the fact
            // expects an empty string back.
            Assert.Equal("", DailyAttendanceDAL.UpdateMMDetailAndPostingPostion("2026/05/04", Caller.Login(60001)));
            // R001's day 4 ends up as two rows, one for each posting of status 1 and 2 (MM details
            // 60001 and 60002), and each takes the punch times 500 to 1000 in place of the
            // fixture's 540 to 1080. The status 3 posting gets no row. Using order by inside
            // string_agg keeps the expected text stable.
            Assert.Equal("60001:500-1000 60002:500-1000", Db.Scalar(@"select string_agg(MMDETAILID || ':' || INTIME || '-' || OUTTIME, ' ' order by MMDETAILID)
                from TDAILYATTENDANCE where EMPLOYEEID = 60001 and ATTENDANCEDATE = '2026-05-04'"));
            // The added row for MM detail 60002 carries the day's shift, 60001.
            Assert.Equal(60001, Db.Scalar("select SHIFTID from TDAILYATTENDANCE where MMDETAILID = 60002 and DAILYATTENDANCEID between 60000 and 61999"));
        }

        [Fact]
        public void GetEmployeeAttendanceReportMonthwiseWeighsTheDayTypesAndEndsWithTheCount()
        {
            var Rows = DailyAttendanceDAL.GetEmployeeAttendanceReportMonthwise(-1, -1, May, Caller.Login(60001));
            // Day types are weighed: R001 has a full present day (1) and a leave day (1), while
            // R002's half day splits into 0.5 present and 0.5 absent. The May column equals the
            // present days for both. Take(2) drops the trailing count row before sorting.
            Assert.Equal(new[] { ("R001", 1m, 1m, 0m, 1m), ("R002", 0.5m, 0m, 0.5m, 0.5m) }, Rows.Take(2).OrderBy(Row => Row.EmployeeCode).Select(Row => (Row.EmployeeCode, Row.Presentdays, Row.Leavedays, Row.Absentdays, Row.May)));
            // The row after the two employees holds the count, NumberOfRecords 2.
            Assert.Equal(2, Rows[2].NumberOfRecords);
            // Null criteria raise NotFoundException instead of giving an empty list.
            Assert.Throws<Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes.NotFoundException>(() => DailyAttendanceDAL.GetEmployeeAttendanceReportMonthwise(-1, -1, null, Caller.Login(60001)));
        }

        [Fact]
        public void GetDailyAttendanceWorkHoursReportSpreadsTheChosenHoursOverTheDays()
        {
            // HourType 0, with the unit as a string.
            var HoursOfUnit = Caller.Criteria(("HourType", "0"), ("OUId", "60001"));
            // This report returns JSON text, parsed here; its count call returns the count itself
            // as the string "2".
            var Rows = JArray.Parse(DailyAttendanceDAL.GetDailyAttendanceWorkHoursReport(-1, -1, HoursOfUnit, Caller.Login(60001)));
            Assert.Equal("2", DailyAttendanceDAL.GetDailyAttendanceWorkHoursReport(-1, -1, HoursOfUnit, Caller.Login(60001), true));
            var Asha = Rows.Single(Row => (string)Row["EmployeeCode"] == "R001");
            // For R001's day 4, DATE4 holds WORKEDHOURS 480. CalllDATE4 shows it with two-digit
            // hours as 08:00, CallDATE4 as 8:00, and CallINTime4 shows INTIME 540 as 09:00. Total
            // sums the days: 480 + 0 = 480.
            Assert.Equal((480, "08:00", "8:00", "09:00", 480m), ((int)Asha["DATE4"], (string)Asha["CalllDATE4"], (string)Asha["CallDATE4"], (string)Asha["CallINTime4"], (decimal)Asha["Total"]));
            // Day 5 has 0 worked minutes and shows its TEXTDAYTYPE, CL, instead of a time.
            Assert.Equal("CL", (string)Asha["CallDATE5"]);
            Assert.Equal(2, Rows.Count);
            // Without HourType the report throws NotFoundException.
            Assert.Throws<Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes.NotFoundException>(() => DailyAttendanceDAL.GetDailyAttendanceWorkHoursReport(-1, -1, Caller.Criteria(("OUId", "60001")), Caller.Login(60001)));
        }

        [Fact]
        public void GetDailyAttendanceWorkHoursReportShowsTheMinutesOfAPartHour()
        {
            // 495 minutes is 8 hours and 15 minutes, so the form with single-digit hours reads
            // 8:15: the remainder appears as minutes, not as the fraction 8.25.
            Db.Exec("update TDAILYATTENDANCE set WORKEDHOURS = 495 where DAILYATTENDANCEID = 60001");
            var Rows = JArray.Parse(DailyAttendanceDAL.GetDailyAttendanceWorkHoursReport(-1, -1, Caller.Criteria(("HourType", "0"), ("OUId", "60001")), Caller.Login(60001)));
            Assert.Equal("8:15", (string)Rows.Single(Row => (string)Row["EmployeeCode"] == "R001")["CallDATE4"]);
        }

        /// <summary>
        /// Hand-built query joining attendance, employee and unit to an inline two-day tally of
        /// days 4 and 5; on the fixture it yields rows 60001, 60002 and 60003. The three facts
        /// below hand it to a method together with criteria and compare one count taken from what
        /// comes back.
        /// </summary>
        private const string RegisterQuery = "select employee.EMPLOYEEID from TDAILYATTENDANCE da, MEMPLOYEE employee, MORGANIZATIONUNIT ou, (select date '2026-05-04' as d union all select date '2026-05-05') datetally where da.ATTENDANCEDATE = datetally.d and da.EMPLOYEEID = employee.EMPLOYEEID and ou.OUID = employee.WORKOUID and da.DAILYATTENDANCEID between 60000 and 61999";

        [Fact]
        public void GetDailyAttendanceRegisterReportBoundsTheAttendanceDates()
        {
            // From day 5 on, only row 60002 of R001 remains, giving 1.
            Assert.Equal(1L, Db.Employees(DailyAttendanceDAL.GetDailyAttendanceRegisterReport(RegisterQuery, Caller.Criteria(("PeriodFromDate", Epoch(2026, 5, 5)), ("PeriodToDate", Epoch(2026, 5, 31))), Caller.Login())));
        }

        [Fact]
        public void GetDailyAttendanceRegisterNewReportFiltersTheEmployeesUnit()
        {
            // No fixture employee has WORKOUID 60002, so nothing remains.
            Assert.Equal(0L, Db.Employees(DailyAttendanceDAL.GetDailyAttendanceRegisterNewReport(RegisterQuery, Caller.Criteria(("OUId", 60002)), Caller.Login())));
        }

        [Fact]
        public void GetApplyDailyAttendanceWorkHoursReportBoundsTheDaysAndFiltersTheDesignation()
        {
            // Both employees have designation 60011, so only the lower date bound removes rows,
            // which leaves R001's day 5.
            Assert.Equal(1L, Db.Employees(DailyAttendanceDAL.GetApplyDailyAttendanceWorkHoursReport(RegisterQuery, Caller.Criteria(("PeriodFromDate", Epoch(2026, 5, 5)), ("DesignationId", 60011)), Caller.Login())));
        }

        [Fact]
        public void GetAttendanceRegisterReportNewFillsEachDaysShiftTimesAndDayTypeAndCounts()
        {
            var MayOfUnit = Caller.Criteria(("PeriodFromDate", Epoch(2026, 5, 1)), ("PeriodToDate", Epoch(2026, 5, 31)), ("OUId", "60001"));
            var Rows = DailyAttendanceDAL.GetAttendanceRegisterReportNew(-1, -1, MayOfUnit, Caller.Login(60001));
            Assert.Equal(new[] { "R001", "R002" }, Rows.Select(Row => Row.EmployeeCode));
            // Leave4 PP marks R001's full day and Leave5 shows CL. Shift4 is the shift code GEN,
            // and DATE4 540 equals both the shift start and day 4's INTIME. Present and Leave are
            // one day each, and SEX 1 reads Female.
            Assert.Equal(("PP", "CL", "GEN", 540, 1m, 1m, "Female"), (Rows[0].Leave4, Rows[0].Leave5, Rows[0].Shift4, Rows[0].DATE4, Rows[0].Present, Rows[0].Leave, Rows[0].EmployeeSex));
            // R002's half day reads PA.
            Assert.Equal("PA", Rows[1].Leave4);
            // The count row gives the two employees.
            Assert.Equal(2, DailyAttendanceDAL.GetAttendanceRegisterReportNew(-1, -1, MayOfUnit, Caller.Login(60001), true).Single().NumberOfRecords);
        }

        [Fact]
        public void GetAttendanceRegisterReportNewRunsUnderAGermanCulture()
        {
            var Culture = System.Globalization.CultureInfo.CurrentCulture;
            // German formatting writes decimals with a comma and dates in another order; the fact
            // checks that the report still lists both employees under it.
            System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                var MayOfUnit = Caller.Criteria(("PeriodFromDate", Epoch(2026, 5, 1)), ("PeriodToDate", Epoch(2026, 5, 31)), ("OUId", "60001"));
                Assert.Equal(new[] { "R001", "R002" }, DailyAttendanceDAL.GetAttendanceRegisterReportNew(-1, -1, MayOfUnit, Caller.Login(60001)).Select(Row => Row.EmployeeCode));
            }
            finally
            {
                // Restored in finally, so later code on this thread runs under the earlier culture
                // even when the assertion fails.
                System.Globalization.CultureInfo.CurrentCulture = Culture;
            }
        }

        [Fact]
        public void GetDailyAttendanceSummaryCountsEachEmployeesDaysAndTheDaysSinceLastPresent()
        {
            // Gives every fixture day WORKTYPEID 60012, the work type the employees carry.
            Db.Exec("update TDAILYATTENDANCE set WORKTYPEID = 60012 where DAILYATTENDANCEID between 60000 and 61999");
            var MayOfUnit = Caller.Criteria(("PeriodFromDate", Epoch(2026, 5, 1)), ("PeriodToDate", Epoch(2026, 5, 31)), ("OUId", "60001"), ("ReportType", 0));
            var Rows = DailyAttendanceDAL.GetDailyAttendanceSummary(0, -1, -1, MayOfUnit, Caller.Login(60001));
            // R001 has two days: day 4 present and the leave day counted as absent. Its last
            // present day, day 4, lies 31 - 4 = 27 days before the period's end. R002's only day
            // is the half day, counted as neither present nor absent, and its days since last
            // present reads 0.
            Assert.Equal(new[] { ("R001", 2, 1, 1, 27), ("R002", 1, 0, 0, 0) }, Rows.OrderBy(Row => Row.EmployeeCode).Select(Row => (Row.EmployeeCode, Row.NoofDays, Row.PresentDays, Row.AbsentDays, Row.DaysSinceLastPresent)));
            // Without the period the call throws NotFoundException.
            Assert.Throws<Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes.NotFoundException>(() => DailyAttendanceDAL.GetDailyAttendanceSummary(0, -1, -1, Caller.Criteria(("OUId", "60001")), Caller.Login(60001)));
        }

        [Fact]
        public void GetDailyAttendanceMultiEmployeeDetailListsTheUnitsDaysWithTimesAndCountsThem()
        {
            Db.Exec("update TDAILYATTENDANCE set WORKTYPEID = 60012 where DAILYATTENDANCEID between 60000 and 61999");
            var TwoDays = Caller.Criteria(("PeriodFromDate", Epoch(2026, 5, 4)), ("PeriodToDate", Epoch(2026, 5, 5)));
            var Rows = DailyAttendanceDAL.GetDailyAttendanceMultiEmployeeDetail(TwoDays, Caller.Login(60001), -1, -1);
            // Rows come out by date, then row id: day 4's 60001 and 60003, then day 5's 60002.
            // INTIME 540 shows as 09:00 and 0 as 00:00. Day types 0, 1 and 4 read FullWorkingDay,
            // HalfWorking and Leave.
            Assert.Equal(new[] { (60001, "09:00", "FullWorkingDay"), (60003, "09:00", "HalfWorking"), (60002, "00:00", "Leave") }, Rows.Select(Row => (Row.DailyAttendanceId, Row.InTimeInHrs, Row.DayTypeText)));
            // The count variant returns one row with Count 3.
            Assert.Equal(3, DailyAttendanceDAL.GetDailyAttendanceMultiEmployeeDetail(TwoDays, Caller.Login(60001), -1, -1, true).Single().Count);
            // SinglePunch without a period throws MethodNotAllowedException, not the
            // NotFoundException the other reports raise.
            Assert.Throws<Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes.MethodNotAllowedException>(() => DailyAttendanceDAL.GetDailyAttendanceMultiEmployeeDetail(Caller.Criteria(("SinglePunch", 1)), Caller.Login(60001), -1, -1));
        }

        [Fact]
        public void GetDailyAttendanceMultiEmployeeDetailCountsTheSinglePunchDaysItLists()
        {
            Db.Exec("update TDAILYATTENDANCE set WORKTYPEID = 60012 where DAILYATTENDANCEID between 60000 and 61999");
            var SinglePunchDays = Caller.Criteria(("PeriodFromDate", Epoch(2026, 5, 4)), ("PeriodToDate", Epoch(2026, 5, 5)), ("SinglePunch", 1));
            // With SinglePunch 1, only row 60002 is listed, the one fixture day whose INTIME and
            // OUTTIME are both 0.
            Assert.Equal(new[] { 60002 }, DailyAttendanceDAL.GetDailyAttendanceMultiEmployeeDetail(SinglePunchDays, Caller.Login(60001), -1, -1).Select(Row => Row.DailyAttendanceId));
            // The count row agrees: 1.
            Assert.Equal(1, DailyAttendanceDAL.GetDailyAttendanceMultiEmployeeDetail(SinglePunchDays, Caller.Login(60001), -1, -1, true).Single().Count);
        }

        [Fact]
        public void GetAttendanceVsPunchReportSetsEachDaysPunchesBesideTheAttendanceAndCountsThem()
        {
            // Only R001 gets PUNCHTYPE 1 and a joining-to-retirement span covering the period. Its
            // day 4 gains two punches, 540 and 1000 (09:00 and 16:40), with PUNCHSTATUS 0 and 1.
            Db.Exec(@"update MEMPLOYEE set PUNCHTYPE = 1, DATEOFJOINING = '2020-01-01', ACTUALDATEOFRETIRMENT = '2060-01-01' where EMPLOYEEID = 60001;
                insert into TPUNCH (PUNCHID, EMPLOYEEID, ATTENDANCEDATE, PUNCHDATE, PUNCHTIME, PUNCHSTATUS, PUNCHTYPE, RECORDTYPE) values
                    (60001, 60001, '2026-05-04', '2026-05-04', 540, 0, 0, 0), (60002, 60001, '2026-05-04', '2026-05-04', 1000, 1, 0, 0);");
            var TwoDays = Caller.Criteria(("PeriodFromDate", Epoch(2026, 5, 4)), ("PeriodToDate", Epoch(2026, 5, 5)), ("WorkOUId", 60001));
            var Rows = DailyAttendanceDAL.GetAttendanceVsPunchReport(-1, -1, TwoDays, Caller.Login(60001));
            // Only R001 appears. Day 4 sets the punches 09:00-16:40 beside the attendance out time
            // 18:00 (1080); the out times differ, so it reads Mismatch. Day 5 has no punches and
            // zero attendance times, all shown as 00:00, and reads Normal.
            Assert.Equal(new[] { ("R001", "09:00", "16:40", "18:00", "Mismatch"), ("R001", "00:00", "00:00", "00:00", "Normal") },
                Rows.Select(Row => (Row.EmployeeCode, Row.CallPunchInTime, Row.CallPunchOutTime, Row.CallAttOutTime, Row.Status)));
            Assert.Equal(2, DailyAttendanceDAL.GetAttendanceVsPunchReport(-1, -1, TwoDays, Caller.Login(60001), true).Single().NumberOfRecords);
            // Without PeriodToDate the call throws NotFoundException.
            Assert.Throws<Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes.NotFoundException>(() => DailyAttendanceDAL.GetAttendanceVsPunchReport(-1, -1, Caller.Criteria(("PeriodFromDate", Epoch(2026, 5, 4))), Caller.Login(60001)));
        }

        [Fact]
        public void GetDailyAttendanceDetailHoursReportSetsEachDaysTimesAndTotalsAndCountsThem()
        {
            var MayOfUnit = Caller.Criteria(("PeriodFromDate", Epoch(2026, 5, 1)), ("PeriodToDate", Epoch(2026, 5, 31)), ("OUId", "60001"));
            var Rows = DailyAttendanceDAL.GetDailyAttendanceDetailHoursReport(-1, -1, MayOfUnit, Caller.Login(60001));
            Assert.Equal(new[] { "R001", "R002" }, Rows.Select(Row => Row.EmployeeCode));
            // For R001, CallDATE4 is INTIME 540 shown as 09:00 and OUTDATE4 is the raw OUTTIME
            // 1080. There is one present and one leave day, and TotalLateInHours is the sum of
            // LATEIN minutes, 10 + 0, despite its name.
            Assert.Equal(("09:00", 1080, 1m, 1m, 10), (Rows[0].CallDATE4, Rows[0].OUTDATE4, Rows[0].Present, Rows[0].Leave, Rows[0].TotalLateInHours));
            Assert.Equal(2, DailyAttendanceDAL.GetDailyAttendanceDetailHoursReport(-1, -1, MayOfUnit, Caller.Login(60001), true).Single().NumberOfRecords);
            var NotThisUnit = Caller.Criteria(("OUId", "60001"));
            // The OUId pair is the only one given, so it sits first in the first section.
            // Switching it to NotEqual asks for every unit except 60001, so R001 must not appear.
            NotThisUnit.SectionCriteriaList[0].AttributesCriteriaList[0].OperationType = Evrenia.FrameworkDAL.DTO.Criteria.CriteriaDTO.OperationType.NotEqual;
            Assert.DoesNotContain(DailyAttendanceDAL.GetDailyAttendanceDetailHoursReport(-1, -1, NotThisUnit, Caller.Login(60001)), Row => Row.EmployeeId == 60001);
        }

        [Fact]
        public void LoadDailyAttendanceFromPunchWorksOutEachEmployeesDayOfTheUnit()
        {
            SitePunchesAndPostings();
            // Day 4 of unit 60001, after the site punches and postings are seeded.
            var Filter = new Evrenia.PayrollDAL.DTO.DailyAttendance.DailyAttendanceFilterDTO { AttendanceDate = Epoch(2026, 5, 4), OuId = 60001 };
            var Rows = DailyAttendanceDAL.LoadDailyAttendanceFromPunch(Filter, Caller.Login(60001), -1, -1, false);
            // R001 has a full day of 1080 - 540 = 540 worked minutes and no early out. R002 has a
            // half day of 780 - 540 = 240 worked minutes, with 1080 - 780 = 300 minutes before the
            // shift end counted as early out. The minutes follow the attendance times, not the
            // 500-1000 site punches.
            Assert.Equal(new[] { ("R001", 0, 540, 0), ("R002", 1, 240, 300) }, Rows.OrderBy(Row => Row.EmployeeCode).Select(Row => (Row.EmployeeCode, Row.DailyAttendanceDayType, Row.DailyAttendanceWorkedHours, Row.DailyAttendanceEarlyOut)));
            // Every row carries the seeded location name and the shift code.
            Assert.All(Rows, Row => Assert.Equal(("Chennai", "GEN"), (Row.DailyAttendanceLocation, Row.ShiftCode)));
            // An empty filter throws NotFoundException.
            Assert.Throws<Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes.NotFoundException>(() => DailyAttendanceDAL.LoadDailyAttendanceFromPunch(new Evrenia.PayrollDAL.DTO.DailyAttendance.DailyAttendanceFilterDTO(), Caller.Login(60001), -1, -1, false));
        }

        // The 4 May days of both employees (punch type 1, a 480-minute day or 240 for half) with their worked minutes and
        // TEXTDAYTYPE cleared, and the unit's level setting: OT formula OTFormulaId, every other reference 60001 (the break
        // time formula: the day's extra minutes).
        private static DailyAttendanceFilterDTO Recompute(int OTFormulaId)
        {
            // MFORMULA, MPARTY and MPARTYBRANCH lie outside the constructor's cleanup and are
            // deleted first; on conflict do nothing keeps rows that survived earlier runs. The DO
            // block reads information_schema and sets every MOULEVELSETTING column ending in id,
            // other than ouid, to 60001. The shift gets 480 full-day and 240 half-day minutes and
            // no grace. Clearing WORKEDHOURS and TEXTDAYTYPE means the recalculation has to fill
            // them again.
            Db.Exec(@"delete from MFORMULA where FORMULAID = 60001; delete from MPARTYBRANCH where PARTYBRANCHID = 60001; delete from MPARTY where PARTYID = 60001;
                insert into MFORMULA (FORMULAID, FORMULATYPE, EXPRESSION) values (60001, 0, '{EXTRAHOURS}'), (-1, 0, null) on conflict do nothing;
                insert into MPARTY (PARTYID) values (60001); insert into MPARTYBRANCH (PARTYBRANCHID, PARTYID) values (60001, 60001); insert into MGCM (GCMID) values (60001);
                insert into MBIZTRANSACTION (BIZTRANSACTIONID) values (60001) on conflict do nothing; insert into MACCOUNT (ACCOUNTID) values (60001) on conflict do nothing;
                insert into MCITY (CITYID) values (60001) on conflict do nothing; insert into MADDITIONDEDUCTION (FIELDID) values (60001) on conflict do nothing;
                insert into MOULEVELSETTING (OUID) values (60001);
                do $$ declare c text; begin for c in select column_name from information_schema.columns where table_name = 'moulevelsetting' and column_name like '%id' and column_name <> 'ouid'
                    loop execute format('update MOULEVELSETTING set %I = 60001 where OUID = 60001', c); end loop; end $$;
                update MORGANIZATIONUNIT set STATUS = 1 where OUID = 60001;
                update MSHIFT set FULLDAYMINUTES = 480, HALFDAYMINUTES = 240, GRACEMINUTES = 0 where SHIFTID = 60001;
                update MEMPLOYEE set PUNCHTYPE = 1 where EMPLOYEEID between 60000 and 61999;
                update TDAILYATTENDANCE set WORKEDHOURS = 0, TEXTDAYTYPE = null where DAILYATTENDANCEID between 60000 and 61999;");
            // Set after the loop, which would otherwise have left it at 60001; -1 points at the
            // formula row with no expression.
            Db.Exec("update MOULEVELSETTING set OTEXPRESSIONFORMULAID = @Formula where OUID = 60001", ("Formula", OTFormulaId));
            return new DailyAttendanceFilterDTO { AttendanceDate = Epoch(2026, 5, 4), OuId = 60001 };
        }

        // Worked minutes, day type and TEXTDAYTYPE of Asha's and Bala's 4 May.
        private static object Days()
        {
            // R001's part comes first, as minutes:daytype:text, with parts joined by a space. In
            // PostgreSQL, || with a null gives null and string_agg skips nulls, so a day whose
            // TEXTDAYTYPE stays null drops out of the result.
            return Db.Scalar("select string_agg(WORKEDHOURS || ':' || DAYTYPE || ':' || TEXTDAYTYPE, ' ' order by EMPLOYEEID) from TDAILYATTENDANCE where DAILYATTENDANCEID in (60001, 60003)");
        }

        [Fact]
        public void UpdateDailyattendanceforSameAndAcrossDateWorksOutEachDayFromItsPunchesToItsTextDayType()
        {
            var Filter = Recompute(60001);
            // Every fixture row gets day type 8 first, so a pass shows that the recalculation
            // rewrote it.
            Db.Exec("update TDAILYATTENDANCE set DAYTYPE = 8 where DAILYATTENDANCEID between 60000 and 61999");
            DailyAttendanceDAL.UpdateDailyattendanceforSameAndAcrossDate(Filter, Caller.Login(60001));
            // The punch-based load and update reports success with this message.
            Assert.Equal("Daily attendance updated from punches.", DailyAttendanceDAL.LoadandUpdateDailyAttendanceFromPunch(Filter, Caller.Login(60001)));
            // R001's 480 minutes match the full-day mark and read 0 and PP; R002's 240 match the
            // half-day mark and read 1 and PA.
            Assert.Equal("480:0:PP 240:1:PA", Days());
        }

        [Fact]
        public void UpdateDailyattendanceforSameAndAcrossDateRunsTheBatchOvertimeOfAUnitWithoutOTFormulaAndEnds()
        {
            // With OT formula -1, the batch still finishes and gives the same days.
            DailyAttendanceDAL.UpdateDailyattendanceforSameAndAcrossDate(Recompute(-1), Caller.Login(60001));
            Assert.Equal("480:0:PP 240:1:PA", Days());
        }

        [Fact]
        public void UpdateDailyattendanceforSameAndAcrossDateFineTunedWorksOutEachDaysMinutesToItsTextDayType()
        {
            var Day = new DateTime(2026, 5, 4);
            // The fine-tuned variant takes explicit from and to dates, here both day 4.
            DailyAttendanceDAL.UpdateDailyattendanceforSameAndAcrossDateFineTuned(Day, Day, Recompute(-1), Caller.Login(60001));
            Assert.Equal("480:0:PP 240:1:PA", Days());
        }

        [Fact]
        public void GETEmployeePendingTimeSheetCountsThePostedEmployeesOfEachRole()
        {
            // The party, branch, document and item tables lie outside the constructor's cleanup
            // and are cleared by id first. Both postings put employees 60001 and 60002 at the same
            // branch and under role 60015 for the whole month.
            Db.Exec(@"delete from TMMDETAIL where DOCUMENTDETAILID = 60001;
                delete from TMMHEAD where DOCUMENTID = 60001;
                delete from MPARTYBRANCH where PARTYBRANCHID = 60001;
                delete from MPARTY where PARTYID = 60001;
                delete from MITEM where ITEMID = 60001;
                insert into MPARTY (PARTYID, PARTYCODE, PARTYNAME) values (60001, 'RG-ACME', 'Acme');
                insert into MPARTYBRANCH (PARTYBRANCHID, PARTYID, PARTYBRANCHCODE, PARTYBRANCHNAME) values (60001, 60001, 'ACME-S', 'Acme site');
                insert into TMMHEAD (DOCUMENTID, DOCUMENTNUMBER, PARTYID, PARTYBRANCHID) values (60001, 'SO-1', 60001, 60001);
                insert into MITEM (ITEMID, ITEMCODE, ITEMNAME) values (60001, 'RIG', 'Rigger');
                insert into TMMDETAIL (DOCUMENTDETAILID, DOCUMENTID, ITEMID) values (60001, 60001, 60001);
                insert into MGCM (GCMID, GCMCODE, GCMNAME, GCMTYPEID) values (60015, 'RIG', 'Rigger', -1399999995);
                insert into TPOSTINGPOSITION (POSTINGPOSITIONID, EMPLOYEEID, PARTYBRANCHID, POSTINGSTATUS, FROMDATE, TODATE, MMDETAILID, WORKTYPEID) values
                    (60001, 60001, 60001, 1, '2026-05-01', '2026-05-31', 60001, 60015), (60002, 60002, 60001, 1, '2026-05-01', '2026-05-31', 60001, 60015);");
            var MayDates = Caller.Criteria(("PeriodFromDate", Epoch(2026, 5, 1)), ("PeriodToDate", Epoch(2026, 5, 31)));
            // First argument 1 gives the summary per party and role.
            var Rows = DailyAttendanceDAL.GETEmployeePendingTimeSheet(1, -1, -1, MayDates, Caller.Login(60001));
            // The count row matches the number of listed rows, whatever else the database holds.
            Assert.Equal(Rows.Count, DailyAttendanceDAL.GETEmployeePendingTimeSheet(1, -1, -1, MayDates, Caller.Login(60001), true).Single().NumberOfRecords);
            // For the seeded party, role RIG has both posted employees.
            Assert.Equal(("RIG", 2), Rows.Where(Row => Row.PartyCode == "RG-ACME").Select(Row => (Row.RoleCode, Row.NoofEmployees)).Single());
            // Without PeriodToDate the call throws NotFoundException.
            Assert.Throws<Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes.NotFoundException>(() => DailyAttendanceDAL.GETEmployeePendingTimeSheet(1, -1, -1, Caller.Criteria(("PeriodFromDate", Epoch(2026, 5, 1))), Caller.Login(60001)));
        }

        private static void ReportEmployees()
        {
            // Seeds a village, a cost center and an MM document. Both employees point at them,
            // with 60001 as their reporting-to employee and the department head, grade and staff
            // type 60013 (PERM), and punch type 1. Every fixture day gets work type 60012,
            // previous shift 60001 and MM detail 60001.
            Db.Exec(@"delete from MVILLAGE where VILLAGEID = 60001;
                delete from MCOSTCENTER where COSTCENTERID = 60001;
                delete from TMMDETAIL where DOCUMENTDETAILID = 60001;
                delete from TMMHEAD where DOCUMENTID = 60001;
                insert into MVILLAGE (VILLAGEID, VILLAGECODE, VILLAGENAME) values (60001, 'V1', 'Village');
                insert into MCOSTCENTER (COSTCENTERID, COSTCENTERCODE, COSTCENTERNAME) values (60001, 'CC1', 'Plant cost');
                insert into TMMHEAD (DOCUMENTID, DOCUMENTNUMBER) values (60001, 'MM-1');
                insert into TMMDETAIL (DOCUMENTDETAILID, DOCUMENTID) values (60001, 60001);
                update MEMPLOYEE set VILLAGEID = 60001, COSTCENTERID = 60001, REPORTINGTOEMPLOYEEID = 60001, SALARYGRADEID = 60013, STAFFTYPEID = 60013, PUNCHTYPE = 1
                    where EMPLOYEEID between 60000 and 61999;
                update MDEPARTMENT set DEPARTMENTHEADID = 60001 where DEPARTMENTID = 60001;
                update TDAILYATTENDANCE set WORKTYPEID = 60012, PREVIOUSSHIFTID = 60001, MMDETAILID = 60001 where DAILYATTENDANCEID between 60000 and 61999;");
        }

        [Fact]
        public void GetDailyAttendanceReportListsTheLateDaysWithTheirTimesAndCountsThem()
        {
            ReportEmployees();
            // INTIME 560 is 09:20, 20 minutes after the 540 shift start, so all three days are
            // late.
            Db.Exec("update TDAILYATTENDANCE set INTIME = 560 where DAILYATTENDANCEID between 60000 and 61999");
            var MayOfUnit = Caller.Criteria(("PeriodFrom", Epoch(2026, 5, 1)), ("PeriodTo", Epoch(2026, 5, 31)), ("OUId", "60001"), ("Type", "1"));
            var Rows = DailyAttendanceDAL.GetDailyAttendanceReport(-1, -1, MayOfUnit, Caller.Login(60001));
            // DayType reads F, L and HW-HA for day types 0, 4 and 1. NoofTimes and TotalMinutes
            // are per employee: R001 is late on both days, 2 × 20 = 40 minutes, and R002 once, 20.
            Assert.Equal(new[] { (60001, "F", "09:20", 2, 40), (60002, "L", "09:20", 2, 40), (60003, "HW-HA", "09:20", 1, 20) },
                Rows.OrderBy(Row => Row.DailyAttendanceId).Select(Row => (Row.DailyAttendanceId, Row.DayType, Row.DailyAttendanceCalInTime, Row.NoofTimes, Row.TotalMinutes)));
            // One counted record per listed day: three.
            Assert.Equal(3, DailyAttendanceDAL.GetDailyAttendanceReport(-1, -1, MayOfUnit, Caller.Login(60001), true).Single().NumberOfRecords);
        }

        [Fact]
        public void LoadDailyAttendanceFromPunchCountsTheDaysOfEveryUnitForTheAllUnitsLogin()
        {
            var Filter = new DailyAttendanceFilterDTO { AttendanceDate = Epoch(2026, 5, 4) };
            // The expected count is every day-4 attendance row in the database that has a matching
            // employee, not just the fixture's. The login id is passed as it stands.
            Assert.Equal(Convert.ToInt32(Db.Scalar("select count(*) from TDAILYATTENDANCE a, MEMPLOYEE b where a.ATTENDANCEDATE = '2026-05-04' and a.EMPLOYEEID = b.EMPLOYEEID")),
                DailyAttendanceDAL.LoadDailyAttendanceFromPunch(Filter, Caller.Login(-2100000000), -1, -1, true).Single().Count);
        }

        [Fact]
        public void GETEmployeePendingTimeSheetCountsTheDaysOfEachPosting()
        {
            // Same site and role as the role summary fact, but posting 60002 ends on day 10.
            Db.Exec(@"delete from TMMDETAIL where DOCUMENTDETAILID = 60001; delete from TMMHEAD where DOCUMENTID = 60001;
                delete from MPARTYBRANCH where PARTYBRANCHID = 60001; delete from MPARTY where PARTYID = 60001; delete from MITEM where ITEMID = 60001;
                insert into MPARTY (PARTYID, PARTYCODE, PARTYNAME) values (60001, 'RG-ACME', 'Acme');
                insert into MPARTYBRANCH (PARTYBRANCHID, PARTYID, PARTYBRANCHCODE, PARTYBRANCHNAME) values (60001, 60001, 'ACME-S', 'Acme site');
                insert into TMMHEAD (DOCUMENTID, DOCUMENTNUMBER, PARTYID, PARTYBRANCHID) values (60001, 'SO-1', 60001, 60001);
                insert into MITEM (ITEMID, ITEMCODE, ITEMNAME) values (60001, 'RG-RIG', 'Rigger');
                insert into TMMDETAIL (DOCUMENTDETAILID, DOCUMENTID, ITEMID) values (60001, 60001, 60001);
                insert into MGCM (GCMID, GCMCODE, GCMNAME, GCMTYPEID) values (60015, 'RG-RIG', 'Rigger', -1399999995);
                insert into TPOSTINGPOSITION (POSTINGPOSITIONID, EMPLOYEEID, PARTYBRANCHID, POSTINGSTATUS, FROMDATE, TODATE, MMDETAILID, WORKTYPEID) values
                    (60001, 60001, 60001, 1, '2026-05-01', '2026-05-31', 60001, 60015), (60002, 60002, 60001, 1, '2026-05-01', '2026-05-10', 60001, 60015);");
            var Rows = DailyAttendanceDAL.GETEmployeePendingTimeSheet(1, -1, -1, Caller.Criteria(("PeriodFromDate", Epoch(2026, 5, 1)), ("PeriodToDate", Epoch(2026, 5, 31))), Caller.Login(60001));
            // TotalDays sums the posted days in the period: 31 for posting 60001 plus 10 for 60002
            // gives 41.
            Assert.Equal(41, Rows.Single(Row => Row.PartyCode == "RG-ACME").TotalDays);

            // The postings of a pay period, with no unit chosen.
            Db.Exec(@"delete from MSHIFTPATTERN where SHIFTPATTERNID = 60001; delete from MALLOCATION where ALLOCATIONID = 60001; delete from MPAYPERIOD where PAYPERIODID = 60001;
                insert into MSHIFTPATTERN (SHIFTPATTERNID, SHIFTPATTERNCODE, SHIFTPATTERNNAME) values (60001, 'R14', 'Fourteen on');
                insert into MALLOCATION (ALLOCATIONID, ALLOCATIONNAME) values (60001, 'Rig 7');
                insert into MPAYPERIOD (PAYPERIODID, PAYPERIODCODE, FROMDATE, TODATE) values (60001, 'MAY26', '2026-05-01', '2026-05-31');
                update TMMDETAIL set ALLOCATIONID = 60001 where DOCUMENTDETAILID = 60001;
                update TPOSTINGPOSITION set SHIFTPATTERNID = 60001 where POSTINGPOSITIONID between 60001 and 60002;");
            // First argument 0 lists each posting. With only PayPeriodId given, the period's days
            // 1 to 31 bound them: 60001 counts 31 days and 60002, ending on day 10, counts 10.
            Rows = DailyAttendanceDAL.GETEmployeePendingTimeSheet(0, -1, -1, Caller.Criteria(("PayPeriodId", 60001)), Caller.Login(60001));
            Assert.Equal(new[] { (60001, 31), (60002, 10) }, Rows.Where(Row => Row.PostingPositionId >= 60000 && Row.PostingPositionId <= 61999).Select(Row => (Row.PostingPositionId, Row.Days)));
            // MPAYPERIOD lies outside the constructor's cleanup, so the period is removed here.
            Db.Exec("delete from MPAYPERIOD where PAYPERIODID = 60001");
        }

        [Fact]
        public void DetailsOfEmployeeListsTheWageVersionsInForceDuringThePeriod()
        {
            // Three versions of one wage rule for employee 60002: rate 100 up to day 9, 120 from
            // day 10 with no end, and 130 from the first day of the next month.
            Db.Exec(@"delete from MWAGERULEVERSION where WAGERULEVERSIONID between 60000 and 61999; delete from MWAGERULE where WAGERULEID between 60000 and 61999;
                delete from MSERVICERULE where SERVICERULEID between 60000 and 61999;
                insert into MSERVICERULE (SERVICERULEID, SERVICERULECODE, SERVICERULENAME) values (60001, 'SR', 'Site rule');
                insert into MWAGERULE (WAGERULEID, SERVICERULEID, EMPLOYEEID, WORKTYPEID) values (60001, 60001, 60002, 60012);
                insert into MWAGERULEVERSION (WAGERULEVERSIONID, WAGERULEID, WORKSUBTYPEID, EFFECTIVEFROM, EFFECTIVETO, WAGERATE) values
                    (60001, 60001, 60011, '2026-01-01', '2026-05-09', 100), (60002, 60001, 60011, '2026-05-10', null, 120), (60003, 60001, 60011, '2026-06-01', null, 130);");
            var Detail = DailyAttendanceDAL.DetailsOfEmployee(60002, Caller.Criteria(("PeriodFromDate", Epoch(2026, 5, 1)), ("PeriodToDate", Epoch(2026, 5, 31))), Caller.Login(60001));
            // The first two overlap the period and are listed in order; the third begins after the
            // period's last day and is left out.
            Assert.Equal(new[] { 100m, 120m }, Detail.EmployeeWageDetailDTOs.Select(Wage => Wage.WageRate));
        }

        [Fact]
        public void GetDailyAttendanceReportShowsHoursAndMinutesAndTheSalaryGrade()
        {
            ReportEmployees();
            // 485 worked minutes is 8 hours and 5 minutes.
            Db.Exec("update TDAILYATTENDANCE set WORKEDHOURS = 485 where DAILYATTENDANCEID between 60000 and 61999");
            var Criteria = Caller.Criteria(("PeriodFrom", Epoch(2026, 5, 4)), ("PeriodTo", Epoch(2026, 5, 4)), ("OUId", "60001"), ("HoursType", "4"));
            var Asha = DailyAttendanceDAL.GetDailyAttendanceReport(-1, -1, Criteria, Caller.Login(60001)).Single(Row => Row.DailyAttendanceId == 60001);
            // Time writes hours and minutes as 8.05, not the fraction 8.083. CallTime pads it to
            // 08:05, and SalaryGradeCode comes from grade 60013, PERM.
            Assert.Equal((8.05m, "08:05", "PERM"), (Asha.Time, Asha.CallTime, Asha.SalaryGradeCode));
        }

        [Fact]
        public void GetAttendanceRegisterReportMarksAHalfLeaveHalfAbsentDayHL()
        {
            // R002's day 4 gets day type 10 in both columns and should read HL in R4.
            Db.Exec("update TDAILYATTENDANCE set DAYTYPE = 10, PREVIOUSDAYTYPE = 10 where DAILYATTENDANCEID = 60003");
            Assert.Equal("HL", DailyAttendanceDAL.GetAttendanceRegisterReport(-1, -1, May, Caller.Login(60001)).Single(Row => Row.EmployeeCode == "R002").R4);
        }

        [Fact]
        public void UpdateDailyattendanceforSameAndAcrossDateBooksAShiftOfBusinessHoursForTwoWorkingDayHalfLeaves()
        {
            var Filter = Recompute(-1);
            // The leave tables lie outside the constructor's cleanup. The seeds add an on-duty
            // leave of LEAVETYPE 0 and one leave of STATUS 1 under transaction type 60001. It has
            // two detail rows for R002's day 4 of 0.5 days each, with DAYTYPE 1 and 2. Row 60003
            // gets leave 60003 for both halves and BUSHOURS 0.
            Db.Exec(@"delete from TLEAVEDETAIL where LEAVEDETAILID between 60000 and 61999; delete from TLEAVE where LEAVEID between 60000 and 61999;
                delete from MBIZTRANSACTIONTYPE where BIZTRANSACTIONTYPEID between 60000 and 61999;
                insert into MLEAVE (LEAVEID, LEAVECODE, LEAVENAME, LEAVETYPE) values (60003, 'OD', 'On duty', 0);
                insert into MBIZTRANSACTIONTYPE (BIZTRANSACTIONTYPEID, BIZTRANSACTIONTYPECODE, BIZTRANSACTIONCLASSID) values (60001, 'LRQ', -1399999955);
                insert into TLEAVE (LEAVEID, OUID, BIZTRANSACTIONTYPEID, LEAVENUMBER, STATUS) values (60001, 60001, 60001, 'LV-1', 1);
                insert into TLEAVEDETAIL (LEAVEDETAILID, LEAVEID, EMPLOYEEID, LEAVETYPEID, LEAVEDATE, NUMBEROFDAYS, DAYTYPE) values
                    (60001, 60001, 60002, 60003, '2026-05-04', 0.5, 1), (60002, 60001, 60002, 60003, '2026-05-04', 0.5, 2);
                update TDAILYATTENDANCE set FIRSTHALFLEAVEID = 60003, SECONDHALFLEAVEID = 60003, BUSHOURS = 0 where DAILYATTENDANCEID = 60003;");
            DailyAttendanceDAL.UpdateDailyattendanceforSameAndAcrossDate(Filter, Caller.Login(60001));
            // BUSHOURS becomes 540, the shift's SHIFTMINUTES, with both halves covered.
            Assert.Equal(540, Convert.ToInt32(Db.Scalar("select BUSHOURS from TDAILYATTENDANCE where DAILYATTENDANCEID = 60003")));
        }

        [Fact]
        public void UpdateDailyattendanceforSameAndAcrossDateFineTunedWithNoDateWorksOutTheDaysOfTheDates()
        {
            var Filter = Recompute(-1);
            // With AttendanceDate 0, the day comes only from the from and to dates passed
            // alongside.
            Filter.AttendanceDate = 0;
            var Day = new DateTime(2026, 5, 4);
            DailyAttendanceDAL.UpdateDailyattendanceforSameAndAcrossDateFineTuned(Day, Day, Filter, Caller.Login(60001));
            Assert.Equal("480:0:PP 240:1:PA", Days());
        }

        [Fact]
        public void UpdateDailyattendanceforSameAndAcrossDateKeepsTheBreakTimeOfAFormulaOfAnotherType()
        {
            var Filter = Recompute(60001);
            // Formula 60001 becomes type 2, and row 60001 gets a BREAKTIME of 45 that the
            // recalculation must leave alone.
            Db.Exec("update MFORMULA set FORMULATYPE = 2 where FORMULAID = 60001; update TDAILYATTENDANCE set BREAKTIME = 45 where DAILYATTENDANCEID = 60001");
            DailyAttendanceDAL.UpdateDailyattendanceforSameAndAcrossDate(Filter, Caller.Login(60001));
            Assert.Equal("480:0:PP 240:1:PA", Days());
            // The break time is still 45 after the day was worked out again.
            Assert.Equal(45, Convert.ToInt32(Db.Scalar("select BREAKTIME from TDAILYATTENDANCE where DAILYATTENDANCEID = 60001")));
        }

        [Fact]
        public void GetDailyAttendanceReportOfAPayPeriodCountsOnlyThePeriodsDays()
        {
            ReportEmployees();
            // This pay period spans day 4 only.
            Db.Exec(@"delete from MPAYPERIOD where PAYPERIODID = 60001;
                insert into MPAYPERIOD (PAYPERIODID, PAYPERIODCODE, FROMDATE, TODATE) values (60001, 'RG4', '2026-05-04', '2026-05-04');");
            // ReportType 1 with the pay period, while PeriodFrom and PeriodTo span the whole
            // month.
            var Criteria = Caller.Criteria(("ReportType", "1"), ("PayPeriodId", 60001), ("PeriodFrom", Epoch(2026, 5, 1)), ("PeriodTo", Epoch(2026, 5, 31)), ("OUId", "60001"));
            var Rows = DailyAttendanceDAL.GetDailyAttendanceReport(-1, -1, Criteria, Caller.Login(60001));
            var Count = DailyAttendanceDAL.GetDailyAttendanceReport(-1, -1, Criteria, Caller.Login(60001), true).Single().NumberOfRecords;
            // Deleted before the assertions, so a failing one cannot leave the period in the
            // database for later runs.
            Db.Exec("delete from MPAYPERIOD where PAYPERIODID = 60001");
            // Only day 4's rows, 60001 and 60003, come back, so the pay period's dates win over
            // PeriodFrom and PeriodTo.
            Assert.Equal(new[] { 60001, 60003 }, Rows.Select(Row => Row.DailyAttendanceId).OrderBy(Id => Id));
            Assert.Equal(2, Count);
        }
    }
}
