/*
 * Checks the employee dashboards and reports of EmployeeDAL against rows the constructor writes
 * into the 58000–59999 id band. Every seeded date is set relative to today, so the figures keep
 * the same shape whatever day the tests run. The seed has joinings one and two years back, a
 * resignation and a joining on the first of this month, pay periods for this and last month, and
 * attendance rows today, yesterday and sixty days back. Helpers such as Transfers, Posting and
 * PayReportLines add the extra rows a group of tests needs, and those tests call them first.
 */
using System;
using System.Linq;
using Evrenia.PayrollDAL.CustomeCode.Employee;
using Xunit;

using static Evrenia.PayrollDAL.Tests.Caller;

namespace Evrenia.PayrollDAL.Tests
{
    public class EmployeeDALDashboardTests
    {
        private readonly EmployeeDAL EmployeeDAL = new EmployeeDAL();
        /// <summary>
        /// Today and Year are static. Every date in the seed and every expected year or month
        /// derives from them.
        /// </summary>
        private static readonly DateTime Today = DateTime.Today;
        private static readonly int Year = Today.Year;

        // Unit 58001: an engineer since two years back, an engineer and a clerk since last year (the clerk leaving on
        // the first of this month), a clerk of another department joining then; unit 58002: one more engineer.
        public EmployeeDALDashboardTests()
        {
            // Month is the first day of the current month. It is EC05's joining date, EC03's
            // resignation date and the start of pay period 58001. The previous period, 58002, ends
            // the day before it.
            var Month = new DateTime(Year, Today.Month, 1);
            // In the employee rows the columns after the name are designation, department, work
            // unit, unit, pay configuration, SEX, status, ISCONFIRMED, PAYMODE, the PF and ESI
            // flags, then the three dates. EC01 and EC02 are engineers in EC Stores, EC03 is a
            // clerk there, and EC05 is a clerk in EC Accounts, all at unit 58001. EC04 is an
            // engineer in EC Accounts at unit 58002. Only user 1 has access rights, to unit 58001.
            Db.Exec(@"delete from TDAILYATTENDANCE where DAILYATTENDANCEID between 58000 and 59999;
                delete from MEMPLOYEESALARY where EMPLOYEESALARYID between 58000 and 59999;
                delete from TPAYPROCESS where PAYPROCESSID between 58000 and 59999;
                delete from TMONTHLYATTENDANCE where MONTHLYATTENDANCEID between 58000 and 59999;
                delete from MPAYPERIOD where PAYPERIODID between 58000 and 59999;
                delete from MORGANIZATIONUNIT where OUID between 58000 and 59999;
                delete from MUSERACCESSRIGHTS where USERACCESSRIGHTSID between 58000 and 59999;
                delete from MEMPLOYEE where EMPLOYEEID between 58000 and 59999;
                delete from MGCM where GCMID between 58000 and 59999;
                delete from MLOCATION where LOCATIONID between 58000 and 59999;
                delete from MDEPARTMENT where DEPARTMENTID between 58000 and 59999;
                delete from TPUNCH where PUNCHID between 58000 and 59999;
                insert into MLOCATION (LOCATIONID, LOCATIONCODE, LOCATIONNAME) values (58001, 'CHN', 'Chennai'), (58002, 'BLR', 'Bengaluru');
                insert into MDEPARTMENT (DEPARTMENTID, DEPARTMENTCODE, DEPARTMENTNAME) values (58001, 'ECS', 'EC Stores'), (58002, 'ECA', 'EC Accounts');
                insert into MGCM (GCMID, GCMCODE, GCMNAME) values (58001, 'ENG', 'EC Engineer'), (58002, 'CLK', 'EC Clerk');
                insert into MORGANIZATIONUNIT (OUID, ORGANIZATIONUNITCODE, ORGANIZATIONUNITNAME) values (58001, 'ECP', 'EC Plant'), (58002, 'ECO', 'EC Office');
                insert into MUSERACCESSRIGHTS (USERACCESSRIGHTSID, USERID, OUID) values (58001, 1, 58001);
                insert into MEMPLOYEE (EMPLOYEEID, EMPLOYEECODE, EMPLOYEENAME, DESIGNATIONID, DEPARTMENTID, WORKOUID, UNITID, PAYCONFIGURATIONID, SEX, EMPLOYEESTATUS,
                    ISCONFIRMED, PAYMODE, ISPFAPPLICABLE, ISESIAPPLICABLE, DATEOFBIRTH, DATEOFJOINING, DATEOFRESIGNATION) values
                    (58001, 'EC01', 'Asha Rao', 58001, 58001, 58001, 58001, 58001, 0, 0, 0, 2, 0, 1, @born, @twoback, '2099-12-31'),
                    (58002, 'EC02', 'Bala Iyer', 58001, 58001, 58001, 58001, 58001, 1, 0, 0, 0, 0, 1, @born, @oneback, '2099-12-31'),
                    (58003, 'EC03', 'Chitra Nair', 58002, 58001, 58001, 58001, 58001, 1, 0, 1, 2, 1, 1, @born, @oneback, @month),
                    (58005, 'EC05', 'Esha Das', 58002, 58002, 58001, 58001, 58001, 0, 0, 1, 2, 1, 1, @born, @month, '2099-12-31'),
                    (58004, 'EC04', 'Dev Sen', 58001, 58002, 58002, 58001, 58001, 0, 0, 0, 2, 0, 1, @born, @oneback, '2099-12-31');
                insert into MPAYPERIOD (PAYPERIODID, PAYPERIODCODE, PAYPERIODNAME, FROMDATE, TODATE) values
                    (58001, 'ECCUR', 'EC this month', @month, @monthend), (58002, 'ECPRE', 'EC last month', @prevmonth, @month - interval '1 day');
                insert into TPAYPROCESS (PAYPROCESSID, EMPLOYEEID, PAYPERIODID, OUID, PAYCONFIGID) values
                    (58001, 58001, 58001, 58001, 58001), (58002, 58002, 58001, 58001, 58001), (58003, 58003, 58001, 58001, 58001), (58004, 58005, 58001, 58001, 58001),
                    (58005, 58001, 58002, 58001, 58001), (58006, 58002, 58002, 58001, 58001);
                insert into TMONTHLYATTENDANCE (MONTHLYATTENDANCEID, EMPLOYEEID, PAYPERIODID) values (58001, 58001, 58001);
                insert into TDAILYATTENDANCE (DAILYATTENDANCEID, EMPLOYEEID, ATTENDANCEDATE, DAYTYPE, PREVIOUSDAYTYPE, OTHOURS, LATEIN, EARLYOUT, OTFACTORHOURS) values
                    (58001, 58001, @today, 0, 0, 0, 0, 0, 0), (58002, 58002, @today, 1, 0, 60, 10, 0, 90),
                    (58003, 58001, @yesterday, 4, 0, 0, 0, 5, 0), (58004, 58002, @back60, 5, 0, 0, 0, 0, 0),
                    (58005, 58001, @back60, 2, 2, 0, 0, 0, 0);
                insert into MEMPLOYEESALARY (EMPLOYEESALARYID, EMPLOYEEID, YEAR, MONTH, C2C) values
                    (58001, 58001, @lastyear, 12, 250000), (58002, 58002, @lastyear, 12, 250000), (58003, 58001, @lastyear, 11, 200000);",
                ("born", Today.AddYears(-30)), ("twoback", new DateTime(Year - 2, 6, 1)), ("oneback", new DateTime(Year - 1, 6, 1)),
                ("month", Month), ("monthend", Month.AddMonths(1).AddDays(-1)), ("prevmonth", Month.AddMonths(-1)), ("today", Today), ("yesterday", Today.AddDays(-1)), ("back60", Today.AddDays(-60)), ("lastyear", Year - 1));
        }

        [Fact]
        public void DesignationBreakUpSplitsByGenderWithShareAndTotal()
        {
            // OUId 58001 with DepartmentId 58001 keeps EC01, EC02 and EC03. EC03 is still counted
            // although she resigns on the first of this month.
            var Rows = EmployeeDAL.GetDesignationWiseBreakUpEmployees(Caller.Criteria(("OUId", 58001), ("DepartmentId", "58001")), Caller.Login());
            // SEX 0 is counted as male and 1 as female: the clerk EC03 is one female, and
            // engineers EC01 and EC02 are one of each. SharePercent is the designation's part of
            // the 3 listed, so 1/3 = 33.33 and 2/3 = 66.67. The Total row carries 100.
            Assert.Equal(new[] { "EC Clerk 0/1/1 33.33", "EC Engineer 1/1/2 66.67", "Total 1/2/3 100.00" },
                Rows.Select(Row => $"{Row.Designation} {Row.Male}/{Row.Female}/{Row.Total} {Row.SharePercent:0.00}").OrderBy(Line => Line));
            var Engineer = Rows.Single(Row => Row.DesignationId == 58001);
            // Both engineers were born exactly 30 years before today, so their average age is 30
            // years and 0 months.
            Assert.Equal(new[] { 50.0, 50.0, 30.0, 0.0 }, new[] { Engineer.MalePercent, Engineer.FemalePercent, Engineer.AvgAgeYears, Engineer.AvgAgeMonths });
            // Without a department, the Total row, with DesignationId -1, counts the four
            // employees of unit 58001. EC04 works at 58002 and is left out.
            Assert.Equal(4, EmployeeDAL.GetDesignationWiseBreakUpEmployees(Caller.Criteria(("OUId", 58001)), Caller.Login()).Single(Row => Row.DesignationId == -1).Total);
        }

        [Fact]
        public void DesignationBreakUpTakesSeveralDepartments()
        {
            // The department list includes 58003, which has no row. Only EC05 of EC Accounts
            // matches, because EC04 of the same department works at unit 58002.
            var Rows = EmployeeDAL.GetDesignationWiseBreakUpEmployees(Caller.Criteria(("OUId", 58001), ("DepartmentId", "58002,58003")), Caller.Login());
            Assert.Equal(new[] { "EC Clerk 1", "Total 1" }, Rows.Select(Row => $"{Row.Designation} {Row.Total}").OrderBy(Line => Line));
        }

        [Fact]
        public void HeadCountTrendAndPeriodCountsFollowJoiningAndResignation()
        {
            var Years = EmployeeDAL.GetBreakUpEmployeesByYear(Caller.Criteria(("ouid", "58001")), Caller.Login());
            // YearCount is the head count of unit 58001 in each year: 1 two years back (EC01), 3
            // last year (EC02 and EC03 join) and 4 this year (EC05 joins, EC03 still counted).
            // Change is the rise over the year before. ChangePercent is that rise over the earlier
            // count: 2 / 1 = 200 and 1 / 3 = 33.33. The first year shows 100.
            Assert.Equal(new[] { $"{Year - 2} 1 1 100.00", $"{Year - 1} 3 2 200.00", $"{Year} 4 1 33.33" },
                Years.Select(YearRow => $"{YearRow.Year} {YearRow.YearCount} {YearRow.Change} {YearRow.ChangePercent:0.00}"));

            var Counts = EmployeeDAL.GetBreakUpEmployeesHeadCount(Caller.Criteria(("OUId", 58001)), Caller.Login()).Single();
            // Month, quarter and year figures agree because the one joining (EC05) and the one
            // leaving (EC03) both fall on the first of this month. Each period shows 3 open, 1 in,
            // 1 out and 3 close.
            Assert.Equal(new[] { 3, 1, 1, 3, 3, 1, 1, 3, 3, 1, 1, 3 }, new[] { Counts.MonthOpen, Counts.MonthJoined, Counts.MonthLeft, Counts.MonthClose,
                Counts.QuarterOpen, Counts.QuarterJoined, Counts.QuarterLeft, Counts.QuarterClose, Counts.YearOpen, Counts.YearJoined, Counts.YearLeft, Counts.YearClose });
            // Attrition is 1 leaver over 3 employees, 33.33. MonthlyAttrition is a decimal rounded
            // here, while YearAttrition is compared as a double that already has two places.
            Assert.Equal(33.33m, Math.Round(Counts.MonthlyAttrition, 2));
            Assert.Equal(33.33, Counts.YearAttrition);
        }

        [Fact]
        public void AttendanceSummaryAndAbsenteeismSplitDayTypes()
        {
            var Summary = EmployeeDAL.GetBreakUpEmployeesAttendanceSummary(Caller.Criteria(("ouid", "58001")), Caller.Login());
            // Today EC01 has DAYTYPE 0 and EC02 has DAYTYPE 1. The expected 1.5 worked and 0.5
            // absent show DAYTYPE 1 counted as half a day of each. EC02's 60 OT hours make one OT
            // employee. Yesterday's DAYTYPE 4 counts as one day of leave. The week adds today and
            // yesterday, and the two rows sixty days back stay out of it.
            Assert.Equal(new[] { "Today 2/1.5/0.5/0 1 60", "Yesterday 1/0/0/1 0 0", "Week 3/1.5/0.5/1 1 60" },
                Summary.Select(Line => $"{Line.Particulars} {Line.Total:0.##}/{Line.Worked:0.##}/{Line.Absent:0.##}/{Line.Leave:0.##} {Line.OTNumber} {Line.TotalOTHours}"));

            var Absence = EmployeeDAL.GetBreakUpEmployeesAbsentism(Caller.Criteria(("ouid", "58001")), Caller.Login());
            // LeaveAbsentPercent is absent plus leave over planned days: 0.5 / 2 = 25 for the day,
            // and (0.5 + 1) / 3 = 50 for the week and the month. Quarter and year expect one more
            // planned day and half a day more leave, from the rows sixty days back, giving (0.5 +
            // 1.5) / 4 = 50.
            Assert.Equal(new[] { "Day 2 0.5 0 25.00", "Week 3 0.5 1 50.00", "Month 3 0.5 1 50.00", "Quarter 4 0.5 1.5 50.00", "Year 4 0.5 1.5 50.00" },
                Absence.Select(Line => $"{Line.Particulars} {Line.TotalPlanned:0.##} {Line.Absent:0.##} {Line.Leave:0.##} {Line.LeaveAbsentPercent:0.00}"));
        }

        [Fact]
        public void AttendanceWeekRowsReachAWeekBack()
        {
            // An extra DAYTYPE 8 row dated five days back falls inside the week.
            Db.Exec("insert into TDAILYATTENDANCE (DAILYATTENDANCEID, EMPLOYEEID, ATTENDANCEDATE, DAYTYPE, PREVIOUSDAYTYPE, OTHOURS, LATEIN, EARLYOUT, OTFACTORHOURS) values (58006, 58001, @back5, 8, 0, 0, 0, 0, 0)",
                ("back5", Today.AddDays(-5)));
            var Week = EmployeeDAL.GetBreakUpEmployeesAttendanceSummary(Caller.Criteria(("ouid", "58001")), Caller.Login()).Single(Line => Line.Particulars == "Week");
            // It adds one planned day and one whole day of absence, so 3/1.5/0.5/1 becomes
            // 4/1.5/1.5/1.
            Assert.Equal("4/1.5/1.5/1", $"{Week.Total:0.##}/{Week.Worked:0.##}/{Week.Absent:0.##}/{Week.Leave:0.##}");
            var AbsenceWeek = EmployeeDAL.GetBreakUpEmployeesAbsentism(Caller.Criteria(("ouid", "58001")), Caller.Login()).Single(Line => Line.Particulars == "Week");
            // The absenteeism week row moves the same way, from 3 0.5 1 to 4 1.5 1.
            Assert.Equal("4 1.5 1", $"{AbsenceWeek.TotalPlanned:0.##} {AbsenceWeek.Absent:0.##} {AbsenceWeek.Leave:0.##}");
        }

        [Fact]
        public void PayCostScalesTheCostToTheChosenUnit()
        {
            // December of last year holds 250000 each for EC01 and EC02. Together that is 500000
            // from 2 people, and with numberconversion 3 it reads 5.00 L, which is 500000 /
            // 100000.
            var December = EmployeeDAL.GetEmployeesPayCost(Caller.Criteria(("ouid", "58001"), ("numberconversion", "3")), Caller.Login())
                .Single(Cost => Cost.Year == Year - 1 && Cost.Month == 12);
            Assert.Equal((500000m, 2, "5.00 L"), (December.C2C, December.HeadCount, December.C2CValue));

            var YearlyCost = EmployeeDAL.GetEmployeesYearlySalaryCost(Caller.Criteria(("ouid", "58001")), Caller.Login()).Single();
            // The yearly cost adds last year's three salary rows, 250000 + 250000 + 200000 =
            // 700000. Without numberconversion it is shown as 0.70 M, which is 700000 / 1000000.
            Assert.Equal((700000m, 1, "0.70 M"), (YearlyCost.C2C, YearlyCost.HeadCount, YearlyCost.C2CValue));

            // This month's salaries go to EC01 at unit 58001 and to EC04 at unit 58002.
            Db.Exec("insert into MEMPLOYEESALARY (EMPLOYEESALARYID, EMPLOYEEID, YEAR, MONTH, C2C) values (58004, 58001, @year, @month, 300000), (58005, 58004, @year, @month, 410000)",
                ("year", Year), ("month", Today.Month));
            var Current = EmployeeDAL.GetEmployeesPayCost(Caller.Criteria(("ouid", "58001")), Caller.Login()).Single(Cost => Cost.Year == Year && Cost.Month == Today.Month);
            // Only EC01's 300000 is expected, because EC04's 410000 belongs to the other unit.
            Assert.Equal((300000m, 1), (Current.C2C, Current.HeadCount));
        }
    

        [Fact]
        public void StrengthReportCountsEachUnitsPayProcessWithJoiningLeavingAndLastPeriod()
        {
            var March = Caller.Criteria(("PayPeriodId", "58001"), ("WorkOUId", "58001"), ("PeriodFromDate", Epoch(2026, 3, 1)), ("PeriodToDate", Epoch(2026, 3, 31)));
            var Json = EmployeeDAL.GetEmployeeStrengthReport(0, 0, -1, -1, March, Caller.Login());
            // The count form returns its number as a string: the four pay processes of period
            // 58001 at unit 58001.
            Assert.Equal("4", EmployeeDAL.GetEmployeeStrengthReport(0, 0, -1, -1, March, Caller.Login(), true));
            var Unit = Newtonsoft.Json.Linq.JArray.Parse(Json).Single();
            // The values follow from the seed. Prev 2 is EC01 and EC02 paid last month. Deletion 1
            // and Cur 1 match EC03 leaving and EC05 joining this month. AttendanceCount 1 is the
            // one TMONTHLYATTENDANCE row. Confirmed 2 and Trainee 2 split on ISCONFIRMED. Bank 3
            // is the PAYMODE 2 employees EC01, EC03 and EC05. PF 2 is EC03 and EC05.
            Assert.Equal("ECP 4 2 1 1 1 2 2 3 2", string.Join(" ", new[] { "Code", "Total", "Prev", "Deletion", "Cur", "AttendanceCount", "Confirmed", "Trainee", "Bank", "PF" }
                .Select(Field => (string)Unit[Field])));
            // Without PayPeriodId the report throws NotFoundException.
            Assert.Throws<Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes.NotFoundException>(() => EmployeeDAL.GetEmployeeStrengthReport(0, 0, -1, -1, Caller.Criteria(("WorkOUId", "58001")), Caller.Login()));
        }
    

        [Fact]
        public void StrengthReportsShareTheSalariesByDepartmentAndKeepToTheUsersUnits()
        {
            // Every pay process gets TOTALEARNINGS of 1000 times its id's offset from 58000. This
            // month's four rows therefore earn 1000, 2000, 3000 and 4000, and last month's two
            // earn 5000 and 6000. Every employee gets EMPLOYEETYPEID 58002, the EC Clerk row of
            // MGCM.
            Db.Exec(@"delete from MPAYCONFIGURATION where PAYCONFIGURATIONID between 58000 and 59999;
                insert into MPAYCONFIGURATION (PAYCONFIGURATIONID, PAYCONFIGURATIONCODE, PAYCONFIGURATIONNAME) values (58001, 'ECS', 'EC Staff');
                update MPAYPERIOD set PERIODTYPE = 0 where PAYPERIODID between 58000 and 59999;
                update MEMPLOYEE set EMPLOYEETYPEID = 58002 where EMPLOYEEID between 58000 and 59999;
                update TPAYPROCESS set ISINTERNAL = 1, TOTALEARNINGS = 1000 * (PAYPROCESSID - 58000) where PAYPROCESSID between 58000 and 59999;");
            var Departments = Newtonsoft.Json.Linq.JArray.Parse(EmployeeDAL.GetEmployeeStrengthReport(0, 2, -1, -1, Caller.Criteria(("PayPeriodId", "58001"), ("WorkOUId", "58001")), Caller.Login()));
            // With 2 as the second argument the rows come per department. This month EC Stores
            // holds 1000 + 2000 + 3000 = 6000 of 10000, which is 60 percent, and EC Accounts holds
            // EC05's 4000, which is 40 percent. Last month both rows are EC Stores, so the shares
            // are 100 and 0.
            Assert.Equal(new[] { "ECA 40 0", "ECS 60 100" }, Departments.Select(Department => $"{Department["Code"]} {(decimal)Department["CurrentPercent"]:0} {(decimal)Department["PrevPercent"]:0}"));

            // With 7 as the second argument the rows come per employee type, for the given user,
            // with no unit in the criteria.
            string EmployeeTypes(int UserId)
            {
                return string.Join(" ", Newtonsoft.Json.Linq.JArray.Parse(EmployeeDAL.GetEmployeeStrengthReport(0, 7, -1, -1, Caller.Criteria(("PayPeriodId", "58001")), Caller.Login(UserId: UserId)))
                    .Select(EmployeeType => $"{EmployeeType["Name"]} {EmployeeType["Total"]}"));
            }
            // User 1 has access to unit 58001 and sees all four employees. User 2 has no access
            // rights in this seed and gets an empty list.
            Assert.Equal(("EC Clerk 4", ""), (EmployeeTypes(1), EmployeeTypes(2)));
        }
    

        private static void Transfers()
        {
            Db.Exec(@"delete from TEMPLOYEETRANSFERDETAIL where EMPLOYEETRANSFERDETAILID between 58000 and 59999;
                delete from TEMPLOYEETRANSFER where EMPLOYEETRANSFERID between 58000 and 59999;
                delete from MBIZTRANSACTIONTYPE where BIZTRANSACTIONTYPEID between 58000 and 59999;
                delete from MRESOURCETYPE where RESOURCETYPEID between 58000 and 59999;
                delete from MPAYGROUP where PAYGROUPID between 58000 and 59999;
                insert into MGCM (GCMID, GCMCODE, GCMNAME) values (58021, 'TRF', 'EC Inter-unit'), (58022, 'X', 'EC Other');
                insert into MBIZTRANSACTIONTYPE (BIZTRANSACTIONTYPEID, BIZTRANSACTIONTYPECODE, BIZTRANSACTIONTYPENAME) values (58001, 'ETR', 'EC Transfer');
                insert into MRESOURCETYPE (RESOURCETYPEID, RESOURCETYPECODE, RESOURCETYPENAME) values (58001, 'STF', 'Staff');
                insert into MPAYGROUP (PAYGROUPID, PAYGROUPCODE, PAYGROUPNAME) values (58001, 'MON', 'Monthly');
                update MEMPLOYEE set SALARYGRADEID = 58022 where EMPLOYEEID = 58002;
                insert into TEMPLOYEETRANSFER (EMPLOYEETRANSFERID, BIZTRANSACTIONTYPEID, OUID, TRANSFERNUMBER, TRANSFERDATE, EFFECTIVEFROM, REFERENCEDATE, TRANSFERTYPEID, STATUS) values
                    (58001, 58001, 58001, 'TR-1', '2026-03-01', '2026-03-15', '2026-02-20', 58021, 1);
                insert into TEMPLOYEETRANSFERDETAIL (EMPLOYEETRANSFERDETAILID, EMPLOYEETRANSFERID, SLNO, EMPLOYEEID, OUID, DEPARTMENTID, DESIGNATIONID, LOCATIONID, GRADEID,
                    REPORTINGTOID, RESOURCETYPEID, EMPLOYEETYPEID, STAFFTYPEID, PAYGROUPID, WORKTYPEID, SEGMENTID, UNITID) values
                    (58001, 58001, 1, 58002, 58001, 58001, 58001, 58002, 58022, 58001, 58001, 58022, 58022, 58001, 58022, 58022, 58022),
                    (58002, 58001, 2, 58002, 58002, 58002, 58002, 58001, 58022, 58001, 58001, 58022, 58022, 58001, 58022, 58022, 58022);");
        }

        [Fact]
        public void TransferReportPairsThePreviousAndTheNewPlacement()
        {
            Transfers();
            var Unit = Caller.Criteria(("OUId", 58001));
            var Transfer = EmployeeDAL.GetEmployeeTransferReport(-1, -1, Unit, Caller.Login()).Single();
            Assert.Equal(1, EmployeeDAL.GetEmployeeTransferReport(-1, -1, Unit, Caller.Login(), true).Single().NumberOfRecords);
            Assert.Equal("TR-1 Active Bala Iyer Female: ECO Chennai EC Accounts EC Clerk -> ECP Bengaluru EC Stores EC Engineer, reporting to Asha Rao",
                $"{Transfer.TransferNumber} {Transfer.Status} {Transfer.EmployeeName} {Transfer.Sex}: {Transfer.PrevOUcode} {Transfer.PrevLocationName} {Transfer.PrevDepartmentName} {Transfer.PrevDesignationName}"
                + $" -> {Transfer.OUcode} {Transfer.LocationName} {Transfer.DepartmentName} {Transfer.DesignationName}, reporting to {Transfer.ReportingName}");
            // EFFECTIVEFROM 2026-03-15 is expected as day, short month name and year.
            Assert.Equal("15-Mar-2026", Transfer.EffectiveFromStringFormat);
        }

        [Fact]
        public void TransferReportNamesTheStaffTypesAndTheUnits()
        {
            Transfers();
            var Transfer = EmployeeDAL.GetEmployeeTransferReport(-1, -1, Caller.Criteria(("OUId", 58001)), Caller.Login()).Single();
            // Staff type and unit both resolve to the name of MGCM 58022 on each side.
            Assert.Equal("EC Other -> EC Other, EC Other -> EC Other",
                $"{Transfer.PrevStaffTypeName} -> {Transfer.StaffTypeName}, {Transfer.PrevUnitName} -> {Transfer.UnitName}");
        }

        [Fact]
        public void TransferReportGivesTheUnitAddOnValuesOnLaterPagesToo()
        {
            Transfers();
            // Adds an add-on field named BONUSPER and gives unit 58001 the value 8.33. It then
            // adds a second transfer, TR-2, for EC01, dated a day after TR-1 and with the same
            // two-line layout.
            Db.Exec(@"delete from MADDONFIELDS where ADDONFIELDSID between 58000 and 59999;
                delete from MORGANIZATIONUNITADDON where ORGANIZATIONUNITID between 58000 and 59999;
                insert into MADDONFIELDS (ADDONFIELDSID, ENTITYID, FIELDNAME) values (58001, -1398920702, 'BONUSPER');
                insert into MORGANIZATIONUNITADDON (ORGANIZATIONUNITID, BONUSPER) values (58001, 8.33);
                update MEMPLOYEE set SALARYGRADEID = 58022 where EMPLOYEEID = 58001;
                insert into TEMPLOYEETRANSFER (EMPLOYEETRANSFERID, BIZTRANSACTIONTYPEID, OUID, TRANSFERNUMBER, TRANSFERDATE, EFFECTIVEFROM, REFERENCEDATE, TRANSFERTYPEID, STATUS) values
                    (58002, 58001, 58001, 'TR-2', '2026-03-02', '2026-03-15', '2026-02-20', 58021, 1);
                insert into TEMPLOYEETRANSFERDETAIL (EMPLOYEETRANSFERDETAILID, EMPLOYEETRANSFERID, SLNO, EMPLOYEEID, OUID, DEPARTMENTID, DESIGNATIONID, LOCATIONID, GRADEID,
                    REPORTINGTOID, RESOURCETYPEID, EMPLOYEETYPEID, STAFFTYPEID, PAYGROUPID, WORKTYPEID, SEGMENTID, UNITID) values
                    (58003, 58002, 1, 58001, 58001, 58001, 58001, 58001, 58022, 58004, 58001, 58022, 58022, 58001, 58022, 58022, 58022),
                    (58004, 58002, 2, 58001, 58002, 58001, 58001, 58001, 58022, 58004, 58001, 58022, 58022, 58001, 58022, 58022, 58022);");
            // With 1, 1 in place of -1, -1 the single row returned is TR-2, not TR-1.
            var Second = EmployeeDAL.GetEmployeeTransferReport(1, 1, Caller.Criteria(("OUId", 58001)), Caller.Login()).Single();
            // The add-on field row is removed before the assertion, so it is gone even when the
            // assertion fails. The report values were already read above.
            Db.Exec("delete from MADDONFIELDS where ADDONFIELDSID between 58000 and 59999");
            // TR-2's row still carries unit 58001's BONUSPER value.
            Assert.Equal("TR-2 Asha Rao: BONUSPER 8.33", $"{Second.TransferNumber} {Second.EmployeeName}:" + string.Concat(Second.OuAddonDetailsDTO.Select(Addon => $" {Addon.FieldName} {Addon.FieldValue}")));
        }
    

        /// <summary>
        /// Seeds work order WO-1 for party Acme Ltd, branch Acme North, whose address is in India,
        /// with one line for item ECWELD on allocation Project X. Four postings hang off that line:
        /// PP-1 for EC01 from 10 to 20 March with status 1, PP-2 for EC02 for most of the year, and
        /// PP-3 and PP-4 for EC01 later in March with status 5 and 4. The monthly attendance row
        /// becomes time sheet TS-1. A daily attendance row on 11 March belongs to PP-1.
        /// </summary>
        private static void Posting()
        {
            Db.Exec(@"delete from TPOSTINGPOSITION where POSTINGPOSITIONID between 58000 and 59999;
                delete from TMMDETAIL where DOCUMENTDETAILID between 58000 and 59999;
                delete from TMMHEAD where DOCUMENTID between 58000 and 59999;
                delete from MPARTYBRANCH where PARTYBRANCHID between 58000 and 59999;
                delete from MPARTY where PARTYID between 58000 and 59999;
                delete from MBIZTRANSACTIONTYPE where BIZTRANSACTIONTYPEID between 58000 and 59999;
                delete from MALLOCATION where ALLOCATIONID between 58000 and 59999;
                delete from MITEM where ITEMID between 58000 and 59999;
                delete from MADDRESS where ADDRESSID between 58000 and 59999;
                delete from MCOUNTRY where COUNTRYID between 58000 and 59999;
                delete from MSHIFTPATTERN where SHIFTPATTERNID between 58000 and 59999;
                insert into MALLOCATION (ALLOCATIONID, ALLOCATIONNAME, DESCRIPTION) values (58001, 'Project X', 'Rig X');
                insert into MITEM (ITEMID, ITEMCODE, ITEMNAME) values (58001, 'ECWELD', 'Welding');
                insert into MGCM (GCMID, GCMCODE, GCMNAME, GCMTYPEID) values (58031, 'ECWELD', 'EC Welding', -1399999995);
                insert into MCOUNTRY (COUNTRYID, COUNTRYCODE, COUNTRYNAME) values (58001, 'IN', 'India');
                insert into MADDRESS (ADDRESSID, COUNTRYID) values (58001, 58001);
                insert into MSHIFTPATTERN (SHIFTPATTERNID, SHIFTPATTERNCODE, SHIFTPATTERNNAME) values (58001, 'R14', 'Fourteen on');
                insert into MPARTY (PARTYID, PARTYCODE, PARTYNAME) values (58001, 'ACME', 'Acme Ltd');
                insert into MPARTYBRANCH (PARTYBRANCHID, PARTYID, PARTYBRANCHCODE, PARTYBRANCHNAME, DEFAULTADDRESSID) values (58001, 58001, 'ACN', 'Acme North', 58001);
                insert into TMMHEAD (DOCUMENTID, PARTYID, PARTYBRANCHID, DOCUMENTNUMBER, OUID) values (58001, 58001, 58001, 'WO-1', 58001);
                insert into TMMDETAIL (DOCUMENTDETAILID, DOCUMENTID, SLNO, ITEMID, ALLOCATIONID) values (58001, 58001, 1, 58001, 58001);
                insert into TPOSTINGPOSITION (POSTINGPOSITIONID, MMDETAILID, EMPLOYEEID, FROMDATE, TODATE, POSTINGNUMBER, OUID, POSTINGSTATUS, SHIFTPATTERNID, HITCHSLNO) values
                    (58001, 58001, 58001, '2026-03-10', '2026-03-20', 'PP-1', 58001, 1, 58001, 1), (58002, 58001, 58002, '2026-03-01', '2026-12-31', 'PP-2', 58001, 1, 58001, 1),
                    (58003, 58001, 58001, '2026-03-21', '2026-03-25', 'PP-3', 58001, 5, 58001, 2), (58004, 58001, 58001, '2026-03-26', '2026-03-31', 'PP-4', 58001, 4, 58001, 3);
                insert into MBIZTRANSACTIONTYPE (BIZTRANSACTIONTYPEID, BIZTRANSACTIONTYPECODE, BIZTRANSACTIONTYPENAME) values (58001, 'TS', 'EC Time sheet');
                update TMONTHLYATTENDANCE set TIMESHEETID = 58001, MONTHLYATTENDANCENUMBER = 'TS-1', BIZTRANSACTIONTYPEID = 58001, STATUS = 1 where MONTHLYATTENDANCEID = 58001;
                insert into TDAILYATTENDANCE (DAILYATTENDANCEID, EMPLOYEEID, ATTENDANCEDATE, DAYTYPE, MMDETAILID, POSTINGPOSITIONID, WORKTYPEID, TIMESHEETID, REMARKS) values
                    (58010, 58001, '2026-03-11', 0, 58001, 58001, 58001, 58001, 'On site');");
        }

        [Fact]
        public void DailyAttendanceLoadSpreadsThePostingOverItsDaysWithinThePeriod()
        {
            Posting();
            // Only the posting id and the period are passed, and the employee comes from the
            // posting.
            var Days = EmployeeDAL.EmployeeDailyAttendanceLoad(-1, -1, Caller.Criteria(("postingpositionid", 58001), ("fromdate", Epoch(2026, 3, 1)), ("todate", Epoch(2026, 3, 31))), Caller.Login());
            // PP-1 lies inside March, so there is one row for each of its 11 days, 10 to 20 March.
            Assert.Equal(Enumerable.Range(10, 11).Select(Day => new DateTime(2026, 3, Day)), Days.Select(Day => Day.AttendanceDate));
            var Worked = Days[1];
            // 11 March carries daily attendance row 58010 with its time sheet and the work order's
            // party. Its WORKTYPEID 58001 is shown as EC Engineer, the MGCM row with that id.
            Assert.Equal("58010 EC Engineer On site TS-1 EC Time sheet Acme Ltd Acme North", $"{Worked.DailyAttendanceId} {Worked.WorkTypeName} {Worked.Remarks} {Worked.TimeSheetNumber} {Worked.BiztransactionTypeName} {Worked.PartyName} {Worked.PartyBranchName}");
            // A day without attendance gets DailyAttendanceId 0 and WorkTypeId -1.
            Assert.Equal((0, -1), (Days[0].DailyAttendanceId, Days[0].WorkTypeId));
            // An employee id in place of a posting id is refused with MethodNotAllowedException.
            Assert.Throws<Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes.MethodNotAllowedException>(() =>
                EmployeeDAL.EmployeeDailyAttendanceLoad(-1, -1, Caller.Criteria(("employeeid", 58001), ("fromdate", Epoch(2026, 3, 1)), ("todate", Epoch(2026, 3, 31))), Caller.Login()));
        }

    

        [Fact]
        public void RandomAlertReportPairsEachVerificationRequestWithAPunchWithinTheGap()
        {
            // EC01 has status-0 punches at 600 and 700, followed by status-1 punches at 605 and
            // 720 from site 58002. EC02 has one at 800, answered at 800 from site 58001.
            Db.Exec(@"insert into TPUNCH (PUNCHID, EMPLOYEEID, ATTENDANCEDATE, PUNCHDATE, PUNCHTIME, PUNCHTYPE, PUNCHSTATUS, SITEID) values
                (58001, 58001, '2026-03-02', '2026-03-02', 600, 1, 0, null), (58002, 58001, '2026-03-02', '2026-03-02', 605, 1, 1, 58002),
                (58003, 58001, '2026-03-02', '2026-03-02', 700, 1, 0, null), (58004, 58001, '2026-03-02', '2026-03-02', 720, 1, 1, 58002),
                (58005, 58002, '2026-03-03', '2026-03-03', 800, 1, 0, null), (58006, 58002, '2026-03-03', '2026-03-03', 800, 1, 1, 58001);");
            var ReportCriteria = Caller.Criteria(("periodfromdate", Epoch(2026, 3, 1)), ("periodtodate", Epoch(2026, 3, 31)), ("minutes", 10), ("OUId", 58001));
            // With 1 as the first argument there is one summary row per employee. With minutes 10,
            // EC01's 600 is answered 5 later and succeeds, while 700 waits 20 and fails: 2
            // requests, 1 of each, 50 percent failure. EC02's one request is answered at once.
            Assert.Equal(new[] { "EC01 2/1/1 50", "EC02 1/1/0 0" }, EmployeeDAL.GetRandomAlertReport(1, -1, -1, ReportCriteria, Caller.Login())
                .Select(Alert => $"{Alert.EmployeeCode} {Alert.Total}/{Alert.Success}/{Alert.Failure} {Alert.FailurePercent}").OrderBy(Line => Line));
            Assert.Equal(2, EmployeeDAL.GetRandomAlertReport(1, -1, -1, ReportCriteria, Caller.Login(), true).Single().NumberOfRecords);
            // With 0 as the first argument each request is listed. A failed one shows verified
            // time 0 and no location. A success names the site of the answering punch through
            // MLOCATION.
            Assert.Equal(new[] { "EC01 600 Success 605 Bengaluru", "EC01 700 Failed 0 ", "EC02 800 Success 800 Chennai" }, EmployeeDAL.GetRandomAlertReport(0, -1, -1, ReportCriteria, Caller.Login())
                .Select(Alert => $"{Alert.EmployeeCode} {Alert.PunchTime} {Alert.SF} {Alert.VerifiedTime} {Alert.Locationname}").OrderBy(Line => Line));
        }

        [Fact]
        public void JobDetailReportListsAJobWithItsMasters()
        {
            Posting();
            // The job links masters by id. Designation 58002 is EC Clerk and department 58001 is
            // EC Stores. Hiring manager 58001 and HR in charge 58002 are EC01 and EC02. Primary
            // location 58001 is Chennai and FOROUID 58002 is ECO. The Posting helper supplies the
            // party, branch and allocation.
            Db.Exec(@"delete from TJOB where JOBID between 58000 and 59999;
                delete from MSELECTIONCYCLE where SELECTIONCYCLEID between 58000 and 59999;
                delete from MREASON where REASONID between 58000 and 59999;
                delete from MSKILLSET where SKILLSETID between 58000 and 59999;
                delete from MWORKTYPE where WORKTYPEID between 58000 and 59999;
                delete from MPERIOD where PERIODID between 58000 and 59999;
                insert into MSELECTIONCYCLE (SELECTIONCYCLEID, SELECTIONCYCLECODE, SELECTIONCYCLENAME) values (58001, 'SC', 'Two rounds');
                insert into MREASON (REASONID, REASONCODE, REASONNAME) values (58001, 'NEW', 'New post');
                insert into MSKILLSET (SKILLSETID, SKILLSETCODE, SKILLSETNAME) values (58001, 'WLD', 'Welding');
                insert into MWORKTYPE (WORKTYPEID, WORKTYPECODE, WORKTYPENAME) values (58001, 'INT', 'Interview');
                insert into MPERIOD (PERIODID, PERIODCODE, PERIODNAME) values (58001, 'FY26', 'EC 2026');
                insert into TJOB (JOBID, OUID, PERIODID, BIZTRANSACTIONTYPEID, JOBNUMBER, JOBDATE, JOBFORTYPE, PARTYID, TITLE, EMPLOYMENTTYPE, EXPERIENCE, JOBFUNCTION, EDUCATIONLEVEL,
                    DEPARTMENTID, DESIGNATIONID, REPORTINGTODESIGNATIONID, HIRINGMANAGERID, HRINCHARGEID, GRADEID, SELECTIONCYCLETYPEID, PRIMARYLOCATIONID, FOROUID, ALLOCATIONID,
                    PARTYBRANCHID, REASONID, REPORTINGTOEMPLOYEEID, SKILLSETID, SELECTIONPROCESSID, JOBSTATUS, STATUS) values
                    (58001, 58001, 58001, 58001, 'JOB-1', '2026-02-01', 1, 58001, 'Welder', 58001, 58001, 58001, 58002, 58001, 58002, 58001, 58001, 58002, 58002, 58001, 58001, 58002, 58001,
                    58001, 58001, 58001, 58001, 58001, 3, 1);");
            var JobDetail = EmployeeDAL.GetJOBDetailReport(-1, -1, Caller.Criteria(("OUId", 58001)), Caller.Login()).Single();
            // JOBFORTYPE 1 reads Third Party, JOBSTATUS 3 reads Open and STATUS 1 reads Active.
            // Interview is the name in MWORKTYPE 58001.
            Assert.Equal("JOB-1 Welder Third Party Open Active Acme Ltd/Acme North EC Clerk EC Stores Asha Rao/Bala Iyer Two rounds Chennai ECO Project X New post Welding Interview EC 2026",
                $"{JobDetail.JobNumber} {JobDetail.Title} {JobDetail.JobForType} {JobDetail.JobStatus} {JobDetail.Status} {JobDetail.PartyName}/{JobDetail.PartyBranchName} {JobDetail.DesignationName} {JobDetail.DepartmentName} {JobDetail.HiringManagerName}/{JobDetail.HRInchargeName}"
                + $" {JobDetail.SelectionCycleTypeName} {JobDetail.PrimaryLocationName} {JobDetail.ForOUCode} {JobDetail.AllocationName} {JobDetail.ReasonName} {JobDetail.SkillsetName} {JobDetail.WorkTypeName} {JobDetail.PeriodName}");
            Assert.Equal(1, EmployeeDAL.GetJOBDetailReport(-1, -1, Caller.Criteria(("OUId", 58001)), Caller.Login(), true).Single().NumberOfRecords);
        }
    

        [Fact]
        public void HierarchyDashboardWalksDownTheReportingLinesTwoLevels()
        {
            // EC01 reports to EC04, EC02 and EC03 to EC01, EC05 to EC02, and EC04 to -1. All five
            // have admin reporting user 58001, EC Admin.
            Db.Exec(@"delete from MUSER where USERID between 58000 and 59999;
                insert into MUSER (USERID, USERCODE, USERNAME) values (58001, 'ECADM', 'EC Admin');
                update MEMPLOYEE set ADMINREPORTINGTOID = 58001, REPORTINGTOEMPLOYEEID = case EMPLOYEEID when 58001 then 58004 when 58005 then 58002 when 58004 then -1 else 58001 end
                    where EMPLOYEEID between 58001 and 58005;");
            var Tree = EmployeeDAL.GetEmployeeHierarchyDashboard(Caller.Criteria(("ReportingToEmployeeId", "58001")), Caller.Login());
            // Starting at EC01 gives level 0 for EC01 itself, shown under EC04, then level 1 for
            // its direct reports and level 2 for EC05. EC04, above the start, is not listed.
            Assert.Equal(new[] { "2 EC05 under EC02", "1 EC02 under EC01", "1 EC03 under EC01", "0 EC01 under EC04" },
                Tree.OrderByDescending(Member => Member.Elevel).ThenBy(Member => Member.EmployeeCode).Select(Member => $"{Member.Elevel} {Member.EmployeeCode} under {Member.ParentCode}"));
            // The level 0 row is expected with ParentId -1, and the first row names EC Admin as
            // admin reporting user.
            Assert.Equal((-1, "EC Admin"), (Tree.Single(Member => Member.Elevel == 0).ParentId, Tree[0].AdminReportingToName));
        }
    

        [Fact]
        public void PostingPickListLeavesOutHeldAndDroppedPostingsAndClipsToThePeriod()
        {
            Posting();
            // Of EC01's March postings only PP-1, status 1, is offered. PP-3 with status 5 and
            // PP-4 with status 4 are left out.
            var Postings = EmployeeDAL.EmployeePostingSelectionList(-1, -1, Caller.Criteria(("employeeid", 58001), ("fromdate", Epoch(2026, 3, 1)), ("todate", Epoch(2026, 3, 31))), Caller.Login());
            var SelectedPosting = Postings.Single();
            // Status 1 reads Approved. The only row named EC Welding is MGCM 58031, whose code
            // ECWELD is also the item's code. The country comes from the party branch's address,
            // and RotationName is the shift pattern. ProjectName is the allocation's DESCRIPTION,
            // Rig X. The time sheet id and status match the values set on TMONTHLYATTENDANCE.
            Assert.Equal("58001 Approved Acme Ltd/Acme North EC Welding India Fourteen on Rig X WO-1 58001/1", $"{SelectedPosting.PostingPositionId} {SelectedPosting.PostingPositionStatus} {SelectedPosting.PartyName}/{SelectedPosting.PartyBranchName}"
                + $" {SelectedPosting.WorkTypeName} {SelectedPosting.CountryName} {SelectedPosting.RotationName} {SelectedPosting.ProjectName} {SelectedPosting.DocumentNumber} {SelectedPosting.TimeSheetId}/{SelectedPosting.TimeSheetStatus}");
            // PP-1's 10 to 20 March lies inside the period, so DRFrom and DRTo keep its own dates.
            Assert.Equal((new DateTime(2026, 3, 10), new DateTime(2026, 3, 20)), (SelectedPosting.DRFrom, SelectedPosting.DRTo));
            // Without an employee id the pick list throws MethodNotAllowedException.
            Assert.Throws<Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes.MethodNotAllowedException>(() => EmployeeDAL.EmployeePostingSelectionList(-1, -1, Caller.Criteria(("ouid", 58001)), Caller.Login()));
        }
    

        [Fact]
        public void PostingPickListFromInventoryFindsTheWorkOrdersBySearchText()
        {
            Posting();
            // frominventory 1 lists work orders instead, matched against the search text Acme.
            var Orders = EmployeeDAL.EmployeePostingSelectionList(-1, -1, Caller.Criteria(("employeeid", 58001), ("frominventory", 1), ("searchquery", "Acme"),
                ("fromdate", Epoch(2026, 3, 1)), ("todate", Epoch(2026, 3, 31))), Caller.Login());
            // In this view ProjectName is the allocation's name, Project X, not its description.
            Assert.Equal(new[] { "WO-1 Acme Ltd Project X" }, Orders.Select(Order => $"{Order.DocumentNumber} {Order.PartyName} {Order.ProjectName}"));
        }
    

        [Fact]
        public void PickListOfACallKeepsTheUsersTheCallIsAllocatedTo()
        {
            // Call type 58001 is allocated to user group 58001, which holds user EC01, at unit
            // 58001, and to employee EC02 with unit -1. The allocation to EC03 is for call type
            // 58009. EC02 has ISOUTOFOFFICE 0 with dates from 1 to 5 March, while EC03 has
            // ISOUTOFOFFICE 1 and no dates.
            Db.Exec(@"delete from MUSER where USERID between 58000 and 59999;
                delete from MCALLALLOCATION where CALLALLOCATIONID between 58000 and 59999;
                delete from MUSERGROUPDETAIL where USERGROUPDETAILID between 58000 and 59999;
                delete from MUSERGROUP where USERGROUPID between 58000 and 59999;
                insert into MUSER (USERID, USERCODE, USERNAME, ISOUTOFOFFICE, OUTOFOFFICEFROMDATE, OUTOFOFFICETODATE) values
                    (58001, 'EC01', 'Asha', null, null, null), (58002, 'EC02', 'Bala', 0, '2026-03-01', '2026-03-05'), (58003, 'EC03', 'Chitra', 1, null, null);
                insert into MUSERGROUP (USERGROUPID, USERGROUPCODE, USERGROUPNAME) values (58001, 'ECSUP', 'EC Support');
                insert into MUSERGROUPDETAIL (USERGROUPDETAILID, USERGROUPID, USERID) values (58001, 58001, 58001);
                insert into MCALLALLOCATION (CALLALLOCATIONID, OUID, CALLTYPEID, CALLNATUREID, USERGROUPID, EMPLOYEEID, ALLOTMENTTYPE) values
                    (58001, 58001, 58001, -1, 58001, -1, 4), (58002, -1, 58001, -1, -1, 58002, 0), (58003, 58001, 58009, -1, -1, 58003, 0);
                update MEMPLOYEE set LOCATIONID = 58001, TENANTID = 1, STATUS = 1 where EMPLOYEEID between 58001 and 58005;");
            var Picks = EmployeeDAL.GetEmployeePicklistList(-1, -1, Caller.Criteria(("calltypeid", 58001), ("code", "EC0"), ("orderbytag", 0)), Caller.Login(58001));
            // Only the two users allocated to call type 58001 are listed. EC02 shows as out of
            // office with the 1 March start, and EC01 does not.
            Assert.Equal(new[] { "EC01 EC Stores No ", "EC02 EC Stores Yes 01-Mar-2026" }, Picks.Select(Pick => $"{Pick.Code} {Pick.DepartmentName} {Pick.IsOutOfOffice} {Pick.OutOfOfficeFromDate}"));
        }

        [Fact]
        public void DeleteEmployeeDetailRemovesTheEmployeeAndItsAddOn()
        {
            // Add-on rows for both EC05 and EC04 let the check see that only the deleted
            // employee's row goes.
            Db.Exec("delete from MEMPLOYEEADDON where EMPLOYEEID between 58000 and 59999; insert into MEMPLOYEEADDON (EMPLOYEEADDONID, EMPLOYEEID) values (58005, 58005), (58004, 58004);");
            var FrameDAL = new Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate.GenericNhibernateLazyLoadingFrameDAL(Caller.Login());
            // DeleteEmployeeDetail only builds the statement. It runs through ExceuteUpdateQuery
            // and takes effect on Commit.
            FrameDAL.ExceuteUpdateQuery(EmployeeDAL.DeleteEmployeeDetail(58005), Caller.Login());
            FrameDAL.Commit();
            // The counts are expected as boxed longs, hence 0L and 1L.
            Assert.Equal(new object[] { 0L, 0L, 1L }, new[] { Db.Scalar("select count(*) from MEMPLOYEE where EMPLOYEEID = 58005"),
                Db.Scalar("select count(*) from MEMPLOYEEADDON where EMPLOYEEID = 58005"), Db.Scalar("select count(*) from MEMPLOYEEADDON where EMPLOYEEID = 58004") });
        }
    

        [Fact]
        public void TdsCalculationReportShowsTheTaxSheetLinesUpToTheLevelAndDropsZeros()
        {
            // The tax sheet has four lines: Gross salary at level 1 with VIEWTYPE 1, Deduction 80C
            // at level 2 with VIEWTYPE 0, Rebate at level 1, and Detail at level 3. EC01's values
            // for them are 900000, 150000, 0 and 10. EC02 is made the only TDS-applicable employee
            // and has one Gross salary value of 500000.
            Db.Exec(@"delete from TPAYTAXCALCULATION where PAYTAXCALCULATIONID between 58000 and 59999;
                delete from MPAYTAXTYPECALCULATION where PAYTAXTYPECALCULATIONID between 58000 and 59999;
                delete from MPERIOD where PERIODID between 58000 and 59999;
                insert into MPERIOD (PERIODID, PERIODCODE, PERIODNAME) values (58001, 'FY26', 'EC 2026');
                update MEMPLOYEE set ISTDSAPPLICABLE = case EMPLOYEEID when 58002 then 1 else 0 end, PANNUMBER = 'ABCDE1234F' where EMPLOYEEID between 58001 and 58005;
                insert into MPAYTAXTYPECALCULATION (PAYTAXTYPECALCULATIONID, SLNO, PHASE, PARTICULARS, DISPLAYLEVEL, ISZEROSUPPRESS, VIEWTYPE, DATASOURCE, MAXLIMIT) values
                    (58001, 1, 1, 'Gross salary', 1, 0, 1, 0, 0), (58002, 2, 2, 'Deduction 80C', 2, 0, 0, 0, 150000), (58003, 3, 2, 'Rebate', 1, 0, 1, 0, 0), (58004, 4, 3, 'Detail', 3, 0, 1, 0, 0);
                insert into TPAYTAXCALCULATION (PAYTAXCALCULATIONID, PAYTAXTYPECALCULATIONID, EMPLOYEEID, PERIODID, NUMERICVALUE) values
                    (58001, 58001, 58001, 58001, 900000), (58002, 58002, 58001, 58001, 150000), (58003, 58003, 58001, 58001, 0), (58004, 58004, 58001, 58001, 10),
                    (58005, 58001, 58002, 58001, 500000);");
            var Lines = EmployeeDAL.GetEmployeeTDSCalculationReport(-1, -1, Caller.Criteria(("periodid", "58001"), ("displaylevel", "2")), Caller.Login(58001));
            // Display level 2 drops the level 3 Detail line and the zero Rebate line. VIEWTYPE 1
            // puts the value in Amount and VIEWTYPE 0 puts it in ValueAmount, hence 900000/0 and
            // 0/150000. Only EC01's lines are expected.
            Assert.Equal(new[] { "EC01 1 Gross salary 900000/0 FY26", "EC01 2 Deduction 80C 0/150000 FY26" },
                Lines.Select(Line => $"{Line.EmployeeCode} {Line.SlNo} {Line.Particulars} {Line.Amount:0}/{Line.ValueAmount:0} {Line.PeriodCode}"));
            Assert.Equal(2, EmployeeDAL.GetEmployeeTDSCalculationReport(-1, -1, Caller.Criteria(("periodid", "58001"), ("displaylevel", "2")), Caller.Login(58001), true).Single().NumberOfRecords);
        }
    

        [Fact]
        public void TdsCalculationReportTakesTheChosenUnit()
        {
            Db.Exec(@"delete from TPAYTAXCALCULATION where PAYTAXCALCULATIONID between 58000 and 59999;
                delete from MPAYTAXTYPECALCULATION where PAYTAXTYPECALCULATIONID between 58000 and 59999;
                delete from MPERIOD where PERIODID between 58000 and 59999;
                insert into MPERIOD (PERIODID, PERIODCODE, PERIODNAME) values (58001, 'FY26', 'EC 2026');
                update MEMPLOYEE set ISTDSAPPLICABLE = 0 where EMPLOYEEID between 58001 and 58005;
                insert into MPAYTAXTYPECALCULATION (PAYTAXTYPECALCULATIONID, SLNO, PHASE, PARTICULARS, DISPLAYLEVEL, ISZEROSUPPRESS, VIEWTYPE, DATASOURCE, MAXLIMIT) values
                    (58001, 1, 1, 'Gross salary', 1, 0, 1, 0, 0);
                insert into TPAYTAXCALCULATION (PAYTAXCALCULATIONID, PAYTAXTYPECALCULATIONID, EMPLOYEEID, PERIODID, NUMERICVALUE) values
                    (58001, 58001, 58001, 58001, 900000), (58002, 58001, 58004, 58001, 800000);");
            // ouid 58002 limits the lines to EC04, the one employee of that unit.
            var Lines = EmployeeDAL.GetEmployeeTDSCalculationReport(-1, -1, Caller.Criteria(("periodid", "58001"), ("ouid", "58002")), Caller.Login(58001));
            Assert.Equal(new[] { "EC04 800000" }, Lines.Select(Line => $"{Line.EmployeeCode} {Line.Amount:0}"));
        }
    

        [Fact]
        public void EmployeeMasterPickListFindsEachEmployeeOnceByTheNameAlone()
        {
            // A second access-rights row gives user 2 unit 58001 as well, and all five employees
            // get location 58001.
            Db.Exec(@"insert into MUSERACCESSRIGHTS (USERACCESSRIGHTSID, USERID, OUID) values (58002, 2, 58001);
                update MEMPLOYEE set LOCATIONID = 58001 where EMPLOYEEID between 58001 and 58005;");
            // With filterforempmaster and oufiltertype 0 and only a name, Bala must come back
            // once, although two access-rights rows now cover her unit.
            var Picks = EmployeeDAL.GetEmployeePicklistList(-1, -1, Caller.Criteria(("filterforempmaster", 0), ("oufiltertype", 0), ("name", "Bala")), Caller.Login(58001));
            Assert.Equal(new[] { "EC02" }, Picks.Select(Pick => Pick.Code));
        }
    

        [Fact]
        public void LtaReportListsRequestLinesAndKeepsOnlyPaidOnesForThePayoutView()
        {
            // EC01 and EC02 get accounts at EC Branch of EC Bank, with account numbers of AC
            // followed by their id. LTA-1 for EC01 is paid through payout PO-1 with PAYSLIPSTATUS
            // 1. LTA-2 for EC02 has no payout (-1) and status 0.
            Db.Exec(@"delete from TPAYREQUESTDETAIL where PAYREQUESTDETAILID between 58000 and 59999;
                delete from TPAYREQUEST where PAYREQUESTID between 58000 and 59999;
                delete from MACCOUNT where ACCOUNTID between 58000 and 59999;
                delete from MBANKBRANCH where BANKBRANCHID between 58000 and 59999;
                insert into MGCM (GCMID, GCMCODE, GCMNAME) values (58013, 'BNK', 'EC Bank'), (58014, 'LTA', 'EC LTA');
                insert into MBANKBRANCH (BANKBRANCHID, BANKBRANCHCODE, BANKID, BANKBRANCHNAME, IFSC) values (58001, 'BR', 58013, 'EC Branch', 'ECB0001');
                insert into MACCOUNT (ACCOUNTID, ACCOUNTBANKBRANCHID, ACCOUNTCODE, ACCOUNTNAME) values (58001, 58001, 'A1', 'Asha'), (58002, 58001, 'A2', 'Bala');
                update MEMPLOYEE set ACCOUNTID = EMPLOYEEID, EMPLOYEEBANKBRANCHID = 58001, ACCOUNTNUMBER = 'AC' || EMPLOYEEID, LOCATIONID = 58001 where EMPLOYEEID in (58001, 58002);
                insert into TPAYREQUEST (PAYREQUESTID, OUID, PAYREQUESTNUMBER, PAYREQUESTDATE, POSTTYPEID) values (58001, 58001, 'LTA-1', '2026-02-01', 58014), (58002, 58001, 'LTA-2', '2026-03-01', 58014);
                insert into TPAYREQUESTDETAIL (PAYREQUESTDETAILID, PAYREQUESTID, SLNO, EMPLOYEEID, DAYS, RATE, AMOUNT, PAYOUTID, PAYOUTNUMBER, PAIDON, PAYSLIPSTATUS) values
                    (58001, 58001, 1, 58001, 4, 500, 2000, 58001, 'PO-1', '2026-02-10', 1), (58002, 58002, 1, 58002, 2, 500, 1000, -1, null, null, 0);");
            // PAYMODE 2 reads Bank and PAYMODE 0 reads Cash. PAYSLIPSTATUS 1 reads Paid and 0
            // reads Prepared. PostTypeName comes from MGCM 58014.
            Assert.Equal(new[] { "LTA-1 Asha Rao 2000 Bank EC Bank EC Branch AC58001 EC LTA Paid", "LTA-2 Bala Iyer 1000 Cash EC Bank EC Branch AC58002 EC LTA Prepared" },
                EmployeeDAL.GetLTAReport(-1, -1, Caller.Criteria(("OUId", 58001)), Caller.Login())
                    .Select(Row => $"{Row.PayRequestNumber} {Row.EmployeeName} {Row.Amount:0} {Row.PayMode} {Row.BankName} {Row.BankBranchName} {Row.AccountNumber} {Row.PostTypeName} {Row.PaySlipStatus}"));
            // ReportType 1 keeps only lines that have a payout, here PO-1.
            Assert.Equal(new[] { "PO-1" }, EmployeeDAL.GetLTAReport(-1, -1, Caller.Criteria(("OUId", 58001), ("ReportType", "1"), ("Location", "0")), Caller.Login()).Select(Row => Row.PayOutNumber));
            Assert.Equal(2, EmployeeDAL.GetLTAReport(-1, -1, Caller.Criteria(("OUId", 58001)), Caller.Login(), true).Single().NumberOfRecords);
        }
    

        [Fact]
        public void LtaReportCountsTheLinesItLists()
        {
            // These are the same requests, but EC01's account sits at branch 58002 and EC02's at
            // 58009, which has no row.
            Db.Exec(@"delete from TPAYREQUESTDETAIL where PAYREQUESTDETAILID between 58000 and 59999;
                delete from TPAYREQUEST where PAYREQUESTID between 58000 and 59999;
                delete from MACCOUNT where ACCOUNTID between 58000 and 59999;
                delete from MBANKBRANCH where BANKBRANCHID between 58000 and 59999;
                insert into MGCM (GCMID, GCMCODE, GCMNAME) values (58013, 'BNK', 'EC Bank'), (58014, 'LTA', 'EC LTA');
                insert into MBANKBRANCH (BANKBRANCHID, BANKBRANCHCODE, BANKID, BANKBRANCHNAME) values (58001, 'BR', 58013, 'EC Branch'), (58002, 'BR2', 58013, 'EC Branch 2');
                insert into MACCOUNT (ACCOUNTID, ACCOUNTBANKBRANCHID, ACCOUNTCODE, ACCOUNTNAME) values (58001, 58002, 'A1', 'Asha'), (58002, 58009, 'A2', 'Bala');
                update MEMPLOYEE set ACCOUNTID = EMPLOYEEID, EMPLOYEEBANKBRANCHID = 58001 where EMPLOYEEID in (58001, 58002);
                insert into TPAYREQUEST (PAYREQUESTID, OUID, PAYREQUESTNUMBER, PAYREQUESTDATE, POSTTYPEID) values (58001, 58001, 'LTA-1', '2026-02-01', 58014), (58002, 58001, 'LTA-2', '2026-03-01', 58014);
                insert into TPAYREQUESTDETAIL (PAYREQUESTDETAILID, PAYREQUESTID, SLNO, EMPLOYEEID, AMOUNT, PAYOUTID) values (58001, 58001, 1, 58001, 2000, 58001), (58002, 58002, 1, 58002, 1000, -1);");
            // Each view is paired with its expected line count: 2 for all requests and 1 for the
            // payout view.
            foreach (var (View, Lines) in new[] { (Caller.Criteria(("OUId", 58001)), 2), (Caller.Criteria(("OUId", 58001), ("ReportType", "1")), 1) })
            {
                // The list length and the count form's NumberOfRecords must both equal that count.
                Assert.Equal((Lines, Lines), (EmployeeDAL.GetLTAReport(-1, -1, View, Caller.Login()).Count, EmployeeDAL.GetLTAReport(-1, -1, View, Caller.Login(), true).Single().NumberOfRecords));
            }
        }
    

        /// <summary>
        /// Prepares the current-and-previous pay report for EC01. Two MEMPLOYEEVERSION rows give
        /// EC01 designation EC Clerk from 2000 and EC Engineer from today. Every unit's BRANCHID
        /// becomes 58002, and both pay periods get PERIODTYPE 1 and the given
        /// APPLICABLEPAYCONFIGIDS. The L_LOP pay field, shown as LOP, holds 2 for EC01's pay
        /// process this month and 1 for last month's.
        /// </summary>
        private static void PayReportLines(string ApplicablePayConfigIds)
        {
            Db.Exec(@"delete from TPAYPROCESSADDON where PAYPROCESSADDONID between 58000 and 59999;
                delete from MADDITIONDEDUCTION where FIELDID between 58000 and 59999;
                delete from MBANKBRANCH where BANKBRANCHID between 58000 and 59999;
                delete from MCOSTCENTER where COSTCENTERID between 58000 and 59999;
                delete from MEMPLOYEEVERSION where EMPLOYEEVERSIONID between 58000 and 59999;
                insert into MEMPLOYEEVERSION (EMPLOYEEVERSIONID, EMPLOYEEID, EMPLOYEENAME, WORKOUID, DESIGNATIONID, VERSIONFROM) values
                    (58001, 58001, 'Asha Rao', 58001, 58002, '2000-01-01'), (58002, 58001, 'Asha Rao', 58001, 58001, current_date);
                insert into MBANKBRANCH (BANKBRANCHID, BANKID, BANKBRANCHNAME, IFSC) values (58001, 58002, 'EC Branch', 'ECB0001');
                insert into MCOSTCENTER (COSTCENTERID, COSTCENTERCODE, COSTCENTERNAME) values (58001, 'CC1', 'EC Cost');
                update MORGANIZATIONUNIT set BRANCHID = 58002;
                update MPAYPERIOD set PERIODTYPE = 1, APPLICABLEPAYCONFIGIDS = @ids where PAYPERIODID between 58000 and 59999;
                update MEMPLOYEE set SALARYGRADEID = 58001, PAYGROUPID = 58002, EMPLOYEEBANKBRANCHID = 58001, COSTCENTERID = 58001 where EMPLOYEEID = 58001;
                insert into MADDITIONDEDUCTION (FIELDID, FIELDCODE, DISPLAYNAME, APPLICABLETYPE, NATURE, SORTORDER) values (58001, 'L_LOP', 'LOP', 5, 0, 1);
                insert into TPAYPROCESSADDON (PAYPROCESSADDONID, PAYPROCESSID, L_LOP) values (58001, 58001, 2), (58002, 58005, 1);",
                ("ids", ApplicablePayConfigIds));
        }

        [Fact]
        public void CurrentAndPreviousPayReportComparesDetailsAndPayFieldsOfThePeriods()
        {
            PayReportLines("-1");
            var ReportCriteria = Caller.Criteria(("PayPeriodId", 58001), ("PayConfigId", 58001), ("OUId", 58001), ("EmployeeId", 58001));
            var Rows = Newtonsoft.Json.Linq.JArray.Parse(EmployeeDAL.GetCurrentandPreviousPayProcessReport(-1, -1, ReportCriteria, Caller.Login()));
            // The report returns 25 lines for the employee, and the count form returns the same
            // number as a string.
            Assert.Equal(25, Rows.Count);
            Assert.Equal("25", EmployeeDAL.GetCurrentandPreviousPayProcessReport(-1, -1, ReportCriteria, Caller.Login(), true));
            // UNIT CODE shows ECO in both periods. That is the code of unit 58002, the branch
            // every unit now points to, although EC01 works at ECP. LOP shows this month's 2
            // against last month's 1.
            Assert.Equal(new[] { "6 UNIT CODE ECO ECO", "101 LOP 2 1" },
                Rows.Where(Row => new[] { 6, 101 }.Contains((int)Row["SlNo"])).Select(Row => $"{Row["SlNo"]} {Row["Particulars"]} {Row["Details"]} {Row["PreviousDetails"]}"));
        }

        [Fact]
        public void CurrentAndPreviousPayReportTakesThePreviousDetailsFromTheVersionOfThePreviousPeriod()
        {
            PayReportLines("-1");
            var Rows = Newtonsoft.Json.Linq.JArray.Parse(EmployeeDAL.GetCurrentandPreviousPayProcessReport(-1, -1,
                Caller.Criteria(("PayPeriodId", 58001), ("PayConfigId", 58001), ("OUId", 58001), ("EmployeeId", 58001)), Caller.Login()));
            Assert.Equal("DESIGNATION EC Engineer EC Clerk", Rows.Where(Row => (int)Row["SlNo"] == 9).Select(Row => $"{Row["Particulars"]} {Row["Details"]} {Row["PreviousDetails"]}").Single());
        }
    

        [Fact]
        public void CurrentAndPreviousPayReportTakesSeveralUnitsAndThePreviousPeriodOfItsOwnConfiguration()
        {
            PayReportLines("58001");
            // Period 58003 ends the day before this month, as 58002 does. Its applicable
            // configuration list is 580012, which begins with 58001 without being it.
            Db.Exec(@"insert into MPAYPERIOD (PAYPERIODID, PAYPERIODCODE, PAYPERIODNAME, FROMDATE, TODATE, PERIODTYPE, APPLICABLEPAYCONFIGIDS) values
                (58003, 'ECOTH', 'EC other pay', @month - interval '10 days', @month - interval '1 day', 1, '580012')", ("month", new DateTime(Year, Today.Month, 1)));
            var Rows = Newtonsoft.Json.Linq.JArray.Parse(EmployeeDAL.GetCurrentandPreviousPayProcessReport(-1, -1,
                Caller.Criteria(("PayPeriodId", 58001), ("PayConfigId", 58001), ("OUId", "58001,58002"), ("EmployeeId", 58001)), Caller.Login()));
            // LOP still pairs 2 with last month's 1, so period 58003 is not taken as the previous
            // period. A comma-separated OUId is accepted as well.
            Assert.Equal("LOP 2 1", Rows.Where(Row => (int)Row["SlNo"] == 101).Select(Row => $"{Row["Particulars"]} {Row["Details"]} {Row["PreviousDetails"]}").Single());
        }
    }
}
