/*
 * Covers the time-slip data-access methods: deleting a slip, the analysis report with per-employee
 * totals, the select list searched by text within a transaction type, and the monthly summary
 * measured against limits. The constructor reseeds ids 36000–37999 before every test. Durations
 * and start and end times are stored as minutes since midnight, so 600 shows as 10:00. TYPE 0
 * reads as On Duty; STATUS 1 reads as Approved and 3 as Rejected.
 */
using System;
using System.Linq;
using Evrenia.PayrollDAL.CustomeCode.TimeSlip;
using Xunit;

using static Evrenia.PayrollDAL.Tests.Caller;

namespace Evrenia.PayrollDAL.Tests
{
    public class TimeSlipDALTests
    {
        private readonly TimeSlipDAL TimeSlipDAL = new TimeSlipDAL();

        // Asha (36001) has three slips in February: on duty 90 minutes, permissions of 60 and 45 minutes;
        // Bala (36002), who approves them, has one in March.
        public TimeSlipDALTests()
        {
            // Slips 36001 to 36003 belong to employee 36001. Slip 36004 belongs to 36002 and falls
            // in March, so the February queries never see it. Each slip's end time minus its start
            // equals its DURATION, for example 690 − 600 = 90.
            Db.Exec(@"delete from TTIMESLIP where TIMESLIPID between 36000 and 37999;
                delete from MEMPLOYEE where EMPLOYEEID between 36000 and 37999;
                delete from MUSER where USERID between 36000 and 37999;
                delete from MDEPARTMENT where DEPARTMENTID between 36000 and 37999;
                delete from MSHIFT where SHIFTID between 36000 and 37999;
                delete from MCODEDEFINE where CODEDEFINEID between 36000 and 37999;
                delete from MORGANIZATIONUNIT where OUID between 36000 and 37999;
                delete from MBIZTRANSACTIONTYPE where BIZTRANSACTIONTYPEID between 36000 and 37999;
                insert into MBIZTRANSACTIONCLASS (BIZTRANSACTIONCLASSID) values (-1399999975) on conflict do nothing;
                insert into MBIZTRANSACTIONTYPE (BIZTRANSACTIONTYPEID, BIZTRANSACTIONTYPECODE, BIZTRANSACTIONTYPENAME, BIZTRANSACTIONCLASSID) values (36011, 'TS', 'Time slip', -1399999975);
                insert into MORGANIZATIONUNIT (OUID, ORGANIZATIONUNITCODE, ORGANIZATIONUNITNAME) values (36001, 'HO', 'Head office');
                insert into MCODEDEFINE (CODEDEFINEID, CATEGORYCODE) values (36001, 'EMP');
                insert into MDEPARTMENT (DEPARTMENTID, DEPARTMENTCODE, DEPARTMENTNAME) values (36001, 'ACC', 'Accounts');
                insert into MSHIFT (SHIFTID, SHIFTCODE, SHIFTDESCRIPTION) values (36001, 'GEN', 'General');
                insert into MUSER (USERID, USERCODE, USERNAME) values (36001, 'HR', 'Hema Raj');
                insert into MEMPLOYEE (EMPLOYEEID, EMPLOYEECODE, EMPLOYEENAME, DEPARTMENTID, CODEDEFINEID, ADMINREPORTINGTOID, REPORTINGTOEMPLOYEEID) values
                    (36001, 'E36001', 'Asha Rao', 36001, 36001, 36001, 36002), (36002, 'E36002', 'Bala Iyer', 36001, 36001, 36001, 36002);
                insert into TTIMESLIP (TIMESLIPID, BIZTRANSACTIONTYPEID, OUID, TIMESLIPNUMBER, TIMESLIPDATE, EMPLOYEEID, ATTENDANCEDATE, SHIFTID, TYPE, DURATION,
                    APPROVEDBYID, TIMESLIPSTARTTIME, TIMESLIPENDTIME, STATUS) values
                    (36001, 36011, 36001, 'TS-36001', '2026-02-03', 36001, '2026-02-03', 36001, 0, 90, 36002, 600, 690, 1),
                    (36002, 36011, 36001, 'TS-36002', '2026-02-10', 36001, '2026-02-10', 36001, 1, 60, 36002, 900, 960, 0),
                    (36003, 36011, 36001, 'TS-36003', '2026-02-20', 36001, '2026-02-20', 36001, 1, 45, 36002, 960, 1005, 3),
                    (36004, 36011, 36001, 'TS-36004', '2026-03-05', 36002, '2026-03-05', 36001, 1, 30, 36002, 600, 630, 1);");
        }

        [Fact]
        public void DeleteTimeSlipsRemovesTheSlip()
        {
            // DeleteTimeSlips runs the delete itself and reports success as a bool, unlike the
            // statement-returning deletes that Caller.Run executes.
            Assert.True(TimeSlipDAL.DeleteTimeSlips(36004, Caller.Login()));
            // Four seeded slips less the deleted one leaves three.
            Assert.Equal(3L, Db.Scalar("select count(*) from TTIMESLIP where TIMESLIPID between 36000 and 37999"));
        }

        [Fact]
        public void TimeSlipReportFiltersByTheAnalysisCriteriaAndTotalsEachEmployee()
        {
            var February = Caller.Criteria(("EmployeeId", 36001), ("PeriodFromDate", Epoch(2026, 2, 1)), ("PeriodToDate", Epoch(2026, 2, 28)));
            var Rows = TimeSlipDAL.GetTimeSlipReport(-1, -1, February, Caller.Login());
            // Rows come with the latest slip first.
            Assert.Equal(new[] { "TS-36003", "TS-36002", "TS-36001" }, Rows.Select(Row => Row.TimeSlipNumber));
            // TotalPermission is the employee's total over the period, repeated on every row. It
            // counts the on-duty and rejected slips too: 90 + 60 + 45 = 195 minutes, shown as
            // 03:15.
            Assert.All(Rows, Row => Assert.Equal("03:15", Row.TotalPermission));
            var OnDuty = Rows[2];
            // For the on-duty slip, its 90 minutes go to OfficialDuration as 01:30 and
            // PersonalDuration is 0. Its start of 600 minutes shows as 10:00, and the approver and
            // unit names come from the joined employee and unit rows.
            Assert.Equal(("Approved", "01:30", "0", "10:00", "Bala Iyer", "Head office"),
                (OnDuty.StatusText, OnDuty.OfficialDuration, OnDuty.PersonalDuration, OnDuty.TimeSlipTimeSlipCalStartTime, OnDuty.ApprovedByName, OnDuty.OUName));
            Assert.Equal("Rejected", Rows[0].StatusText);
        }

        [Fact]
        public void TimeSlipSelectListMatchesTheSearchTextForTheTransactionType()
        {
            var Search = Caller.Criteria(("BizTransactionTypeId", 36011), ("Number", "TS-3600"), ("EmployeeCode", "TS-3600"), ("EmployeeName", "TS-3600"), ("EmployeeId", 36001));
            var Slips = TimeSlipDAL.GetTimeSlipSelectList(-1, -1, Search, Caller.Login()).ToList();
            Assert.Equal(new[] { "TS-36003", "TS-36002", "TS-36001" }, Slips.Select(Slip => Slip.Number));
            Assert.Equal("On Duty", Slips[2].PermissionType);
            // Without BizTransactionTypeId nothing matches, so the transaction type is needed for
            // any result.
            Assert.Empty(TimeSlipDAL.GetTimeSlipSelectList(-1, -1, Caller.Criteria(("Number", "TS-3600")), Caller.Login()));
        }

        [Fact]
        public void TimeSlipSelectListSearchedByEmployeeNameAloneGivesThatEmployeesSlips()
        {
            var Bala = Caller.Criteria(("BizTransactionTypeId", 36011), ("EmployeeName", "Bala"));
            // No period is given, so the name fragment alone finds the March slip of employee
            // 36002.
            Assert.Equal(new[] { "TS-36004" }, TimeSlipDAL.GetTimeSlipSelectList(-1, -1, Bala, Caller.Login()).Select(Slip => Slip.Number));
        }

        [Fact]
        public void TimeSlipSummaryCountsAMonthsSlipsAgainstTheLimits()
        {
            var February = Caller.Criteria(("PeriodFromDate", Epoch(2026, 2, 1)), ("PeriodToDate", Epoch(2026, 2, 28)), ("EmployeeId", 36001));
            // The summary yields one row per employee and month; February holds a single one.
            var Month = TimeSlipDAL.GetTimeSlipSummary(February, Caller.Login(36001)).Single();
            // Three slips were taken and the balance of times is −1, so that balance goes below
            // zero once slips outnumber the allowance. The 195 minutes of the three slips become
            // 3.25 hours, with 0.75 hours left.
            Assert.Equal((2026, 2, 3, -1, 3.25m, 0.75m), (Month.YearPart, Month.MonthPart, Month.PermissionTakenTimes, Month.BalanceTimes, Month.TimeSlipDuration, Month.BalanceHours));
        }

        [Fact]
        public void TimeSlipSummaryCoversTheListedEmployeesOrEveryEmployee()
        {
            var Listed = Caller.Criteria(("PeriodFromDate", Epoch(2026, 2, 1)), ("PeriodToDate", Epoch(2026, 3, 31)), ("EmployeeId", "36001,36002"));
            // EmployeeId may be a comma-separated list of ids. When it is left out, the summary is
            // not limited by employee and here yields the same two, one row each across the two
            // months.
            Assert.Equal(new[] { 36001, 36002 }, TimeSlipDAL.GetTimeSlipSummary(Listed, Caller.Login(36001)).Select(Month => Month.EmployeeId));
            var Every = Caller.Criteria(("PeriodFromDate", Epoch(2026, 2, 1)), ("PeriodToDate", Epoch(2026, 3, 31)));
            Assert.Equal(new[] { 36001, 36002 }, TimeSlipDAL.GetTimeSlipSummary(Every, Caller.Login(36001)).Select(Month => Month.EmployeeId));
        }
    }
}
