using System;
using System.Linq;
using Evrenia.PayrollDAL.CustomeCode.Employee;
using Xunit;

namespace Evrenia.PayrollDAL.Tests
{
    public class EmployeeDALDashboardTests
    {
        private readonly EmployeeDAL dal = new EmployeeDAL();
        private static readonly DateTime Today = DateTime.Today;
        private static readonly int Year = Today.Year;

        // Unit 58001: an engineer since two years back, an engineer and a clerk since last year (the clerk leaving on
        // the first of this month), a clerk of another department joining then; unit 58002: one more engineer.
        public EmployeeDALDashboardTests()
        {
            var month = new DateTime(Year, Today.Month, 1);
            Db.Exec(@"delete from TDAILYATTENDANCE where DAILYATTENDANCEID between 58000 and 59999;
                delete from MEMPLOYEESALARY where EMPLOYEESALARYID between 58000 and 59999;
                delete from TPAYPROCESS where PAYPROCESSID between 58000 and 59999;
                delete from TMONTHLYATTENDANCE where MONTHLYATTENDANCEID between 58000 and 59999;
                delete from MPAYPERIOD where PAYPERIODID between 58000 and 59999;
                delete from MORGANIZATIONUNIT where OUID between 58000 and 59999;
                delete from MUSERACCESSRIGHTS where USERACCESSRIGHTSID between 58000 and 59999;
                delete from MEMPLOYEE where EMPLOYEEID between 58000 and 59999;
                delete from MGCM where GCMID between 58000 and 59999;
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
                ("month", month), ("monthend", month.AddMonths(1).AddDays(-1)), ("prevmonth", month.AddMonths(-1)), ("today", Today), ("yesterday", Today.AddDays(-1)), ("back60", Today.AddDays(-60)), ("lastyear", Year - 1));
        }

        [Fact]
        public void DesignationBreakUpSplitsByGenderWithShareAndTotal()
        {
            var rows = dal.GetDesignationWiseBreakUpEmployees(Caller.Criteria(("OUId", 58001), ("DepartmentId", "58001")), Caller.Login());
            Assert.Equal(new[] { "EC Clerk 0/1/1 33.33", "EC Engineer 1/1/2 66.67", "Total 1/2/3 100.00" },
                rows.Select(r => $"{r.Designation} {r.Male}/{r.Female}/{r.Total} {r.SharePercent:0.00}").OrderBy(r => r));
            var engineer = rows.Single(r => r.DesignationId == 58001);
            Assert.Equal(new[] { 50.0, 50.0, 30.0, 0.0 }, new[] { engineer.MalePercent, engineer.FemalePercent, engineer.AvgAgeYears, engineer.AvgAgeMonths });
        }

        [Fact]
        public void HeadCountTrendAndPeriodCountsFollowJoiningAndResignation()
        {
            var years = dal.GetBreakUpEmployeesByYear(Caller.Criteria(("ouid", "58001")), Caller.Login());
            Assert.Equal(new[] { $"{Year - 2} 1 1 100.00", $"{Year - 1} 3 2 66.67", $"{Year} 4 1 25.00" },
                years.Select(y => $"{y.Year} {y.YearCount} {y.Change} {y.ChangePercent:0.00}"));

            var count = dal.GetBreakUpEmployeesHeadCount(Caller.Criteria(("OUId", 58001)), Caller.Login()).Single();
            Assert.Equal(new[] { 3, 1, 1, 3, 3, 1, 1, 3, 3, 1, 1, 3 }, new[] { count.MonthOpen, count.MonthJoined, count.MonthLeft, count.MonthClose,
                count.QuarterOpen, count.QuarterJoined, count.QuarterLeft, count.QuarterClose, count.YearOpen, count.YearJoined, count.YearLeft, count.YearClose });
            Assert.Equal(33.33m, Math.Round(count.MonthlyAttrition, 2));
            Assert.Equal(33.33, count.YearAttrition);
        }

        [Fact]
        public void AttendanceSummaryAndAbsenteeismSplitDayTypes()
        {
            var summary = dal.GetBreakUpEmployeesAttendanceSummary(Caller.Criteria(("ouid", "58001")), Caller.Login());
            Assert.Equal(new[] { "Today 2/1.5/0.5/0 1 60", "Yesterday 1/0/0/1 0 0", "Week 3/1.5/0.5/1 1 60" },
                summary.Select(s => $"{s.Particulars} {s.Total:0.##}/{s.Worked:0.##}/{s.Absent:0.##}/{s.Leave:0.##} {s.OTNumber} {s.TotalOTHours}"));

            var absence = dal.GetBreakUpEmployeesAbsentism(Caller.Criteria(("ouid", "58001")), Caller.Login());
            Assert.Equal(new[] { "Day 2 0.5 0 25.00", "Week 3 0.5 1 50.00", "Month 3 0.5 1 50.00", "Quarter 4 0.5 1.5 50.00", "Year 4 0.5 1.5 50.00" },
                absence.Select(a => $"{a.Particulars} {a.TotalPlanned:0.##} {a.Absent:0.##} {a.Leave:0.##} {a.LeaveAbsentPercent:0.00}"));
        }

        [Fact]
        public void PayCostScalesTheCostToTheChosenUnit()
        {
            var december = dal.GetEmployeesPayCost(Caller.Criteria(("ouid", "58001"), ("numberconversion", "3")), Caller.Login())
                .Single(m => m.Year == Year - 1 && m.Month == 12);
            Assert.Equal((500000m, 2, "5.00 L"), (december.C2C, december.HeadCount, december.C2CValue));

            var year = dal.GetEmployeesYearlySalaryCost(Caller.Criteria(("ouid", "58001")), Caller.Login()).Single();
            Assert.Equal((700000m, 1, "0.70 M"), (year.C2C, year.HeadCount, year.C2CValue));
        }
    

        [Fact]
        public void StrengthReportCountsEachUnitsPayProcessWithJoiningLeavingAndLastPeriod()
        {
            var json = dal.GetEmployeeStrengthReport(0, 0, -1, -1, Caller.Criteria(("PayPeriodId", "58001"), ("WorkOUId", "58001")), Caller.Login());
            var unit = Newtonsoft.Json.Linq.JArray.Parse(json).Single();
            Assert.Equal("ECP 4 2 1 1 1 2 2 3 2", string.Join(" ", new[] { "Code", "Total", "Prev", "Deletion", "Cur", "AttendanceCount", "Confirmed", "Trainee", "Bank", "PF" }
                .Select(f => (string)unit[f])));
            Assert.Throws<Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes.NotFoundException>(() => dal.GetEmployeeStrengthReport(0, 0, -1, -1, Caller.Criteria(("WorkOUId", "58001")), Caller.Login()));
        }
    }
}
