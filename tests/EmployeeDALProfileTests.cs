using System;
using System.Linq;
using Evrenia.PayrollDAL.CustomeCode.Employee;
using Xunit;

namespace Evrenia.PayrollDAL.Tests
{
    public class EmployeeDALProfileTests
    {
        private readonly EmployeeDAL dal = new EmployeeDAL();

        // One department, two employees: Ravi (cost centre, shift pattern, old pay revision, canteen punches, a posting) and Meena.
        public EmployeeDALProfileTests()
        {
            Db.Exec(@"delete from TPUNCH where PUNCHID between 52000 and 53999;
                delete from TDAILYATTENDANCE where DAILYATTENDANCEID between 52000 and 53999;
                delete from TPOSTINGPOSITION where POSTINGPOSITIONID between 52000 and 53999;
                delete from TMMDETAIL where DOCUMENTDETAILID between 52000 and 53999;
                delete from TMMHEAD where DOCUMENTID between 52000 and 53999;
                delete from MPARTY where PARTYID between 52000 and 53999;
                delete from MPARTYBRANCH where PARTYBRANCHID between 52000 and 53999;
                delete from TPAYREVISION where PAYREVISIONID between 52000 and 53999;
                delete from MITEM where ITEMID between 52000 and 53999;
                delete from MPRICELIST where PRICELISTID between 52000 and 53999;
                delete from MPRICELISTDETAIL where PRICELISTDETAILID between 52000 and 53999;
                delete from MSHIFTPATTERN where SHIFTPATTERNID between 52000 and 53999;
                delete from MSHIFTPATTERNDAYS where SHIFTPATTERNDAYSID between 52000 and 53999;
                delete from MSHIFTPATTERNDETAIL where SHIFTPATTERNDETAILID between 52000 and 53999;
                delete from MDBLEVELSETTING where DBLEVELSETTINGID between 52000 and 53999;
                delete from MCOSTCENTER where COSTCENTERID between 52000 and 53999;
                delete from MCOSTCENTERTYPE where COSTCENTERTYPEID between 52000 and 53999;
                delete from MCOSTCENTERPATTERN where COSTCENTERPATTERNID between 52000 and 53999;
                delete from MCOSTCENTERPATTERNDETAIL where COSTCENTERPATTERNDETAILID between 52000 and 53999;
                delete from MEMPLOYEE where EMPLOYEEID between 52000 and 53999;
                delete from MDEPARTMENT where DEPARTMENTID between 52000 and 53999;
                delete from MGCM where GCMID between 52000 and 53999;
                insert into MDEPARTMENT (DEPARTMENTID, DEPARTMENTCODE, DEPARTMENTNAME) values (52001, 'EAD', 'Stores');
                insert into MGCM (GCMID, GCMCODE, GCMNAME) values (52011, 'SITE', 'Site work'), (52012, 'LOAD', 'Loading'), (52013, 'CLK', 'Clerk'),
                    (52014, 'PERM', 'Permanent'), (52015, 'STAFF', 'Staff');
                insert into MCOSTCENTERTYPE (COSTCENTERTYPEID, COSTCENTERTYPECODE, COSTCENTERTYPENAME) values (52001, 'OPS', 'Operations');
                insert into MCOSTCENTER (COSTCENTERID, COSTCENTERCODE, COSTCENTERNAME, COSTCENTERTYPEID) values (52001, 'CC1', 'Stores floor', 52001), (52002, 'CC2', 'Dock', 52001);
                insert into MCOSTCENTERPATTERN (COSTCENTERPATTERNID, COSTCENTERPATTERNCODE) values (52001, 'SPLIT');
                insert into MCOSTCENTERPATTERNDETAIL (COSTCENTERPATTERNDETAILID, COSTCENTERPATTERNID, COSTCENTERID, ALLOCATIONPERCENTAGE) values (52001, 52001, 52001, 60), (52002, 52001, 52002, 40);
                insert into MSHIFTPATTERN (SHIFTPATTERNID, SHIFTPATTERNCODE, SHIFTPATTERNNAME) values (52001, 'ROT', 'Rotation');
                insert into MSHIFTPATTERNDAYS (SHIFTPATTERNDAYSID, SHIFTPATTERNID) values (52001, 52001);
                insert into MSHIFTPATTERNDETAIL (SHIFTPATTERNDETAILID, SHIFTPATTERNDAYSID) values (52001, 52001);
                insert into MDBLEVELSETTING (DBLEVELSETTINGID, GEOFENCING) select 52001, 2 where not exists (select 1 from MDBLEVELSETTING);
                insert into MEMPLOYEE (EMPLOYEEID, EMPLOYEECODE, EMPLOYEENAME, DEPARTMENTID, DESIGNATIONID, EMPLOYEETYPEID, STAFFTYPEID, WORKTYPEID, WORKOUID,
                    COSTCENTERTYPE, COSTCENTERID, COSTCENTERPATTERNID, SHIFTPATTERNDETAILID, PUNCHTYPE, SEX, DATEOFBIRTH, DATEOFJOINING, EMPLOYEESTATUS, STATUS, SORTORDER) values
                    (52001, 'EA1', 'Ravi Kumar', 52001, 52013, 52014, 52015, 52011, 1, 0, 52001, null, 52001, 3, 0, '1990-05-01', '2015-06-01', 0, 1, 1),
                    (52002, 'EA2', 'Meena Das', 52001, 52013, 52014, 52015, 52011, 1, 1, null, 52001, null, 0, 1, '1992-02-01', '2020-01-01', 0, 1, 2);
                insert into TPAYREVISION (PAYREVISIONID, EMPLOYEEID, EFFECTIVEFROM) values (52001, 52001, '2023-01-01'), (52002, 52002, '2026-01-01');
                insert into MITEM (ITEMID, ITEMCODE, ITEMNAME) values (52001, 'EATEA', 'Tea');
                insert into MPRICELIST (PRICELISTID, ITEMID, SKUID) values (52001, 52001, -1);
                insert into MPRICELISTDETAIL (PRICELISTDETAILID, PRICELISTID, RATE, DISCOUNTAMOUNT, DISCOUNTPERCENT) values (52001, 52001, 10, 4, 6);
                insert into TPUNCH (PUNCHID, EMPLOYEEID, PUNCHDATE, PUNCHTYPE, ADDITIONALINFORMATION) values
                    (52001, 52001, '2026-03-02', 3, 'EATEA'), (52002, 52001, '2026-03-03', 3, 'EATEA'), (52003, 52002, '2026-04-03', 3, 'EATEA');
                insert into MPARTY (PARTYID, PARTYCODE, PARTYNAME) values (52001, 'CL', 'Client');
                insert into MPARTYBRANCH (PARTYBRANCHID, PARTYID) values (52001, 52001);
                insert into TMMHEAD (DOCUMENTID, PARTYID, PARTYBRANCHID) values (52001, 52001, 52001);
                insert into TMMDETAIL (DOCUMENTDETAILID, DOCUMENTID) values (52001, 52001);
                insert into TPOSTINGPOSITION (POSTINGPOSITIONID, MMDETAILID, EMPLOYEEID, FROMDATE, TODATE) values (52001, 52001, 52001, '2026-03-10', '2026-04-30');
                insert into TDAILYATTENDANCE (DAILYATTENDANCEID, EMPLOYEEID, MMDETAILID, POSTINGPOSITIONID, ATTENDANCEDATE, WORKTYPEID, WORKSUBTYPEID, DAYTYPE) values
                    (52001, 52001, 52001, 52001, '2026-03-11', 52011, 52012, 1), (52002, 52001, 52001, 52001, '2026-03-05', 52011, 52012, 1);");
        }

        private static long Epoch(int Year, int Month, int Day)
        {
            return new DateTimeOffset(Year, Month, Day, 0, 0, 0, TimeSpan.Zero).ToUnixTimeMilliseconds();
        }

        [Fact]
        public void CanteenReportCountsEachEmployeesItemsInThePeriod()
        {
            var rows = dal.GETCanteenDetailReport(2, -1, -1, Caller.Criteria(("PeriodFromDate", Epoch(2026, 3, 1)), ("PeriodToDate", Epoch(2026, 3, 31)), ("DepartmentId", 52001)), Caller.Login());
            var tea = Assert.Single(rows);
            Assert.Equal(("EA1", "Tea", 2m, 8m), (tea.Code, tea.ItemName, Convert.ToDecimal(tea.Quantity), Convert.ToDecimal(tea.EmployerContribution)));
        }

        [Fact]
        public void AttendanceSyncGivesTheSavedDaysInsideThePosting()
        {
            var rows = dal.GetDailyAttendanceAfterSaveForSync(-1, -1, Caller.Criteria(("PostingPositionId", 52001), ("FromDate", Epoch(2026, 3, 1)), ("ToDate", Epoch(2026, 3, 31))), Caller.Login());
            var day = Assert.Single(rows);
            Assert.Equal((52001, "SITE", "LOAD"), (day.DailyAttendanceId, day.WorkTypeCode, day.WorkSubTypeCode));
        }

        [Fact]
        public void IncrementListHoldsEmployeesNotRevisedForMoreThanTheYears()
        {
            var rows = dal.GetEmployeeIncrementListReport(-1, -1, Caller.Criteria(("PeriodToDate", Epoch(2026, 3, 31)), ("Minutes", 1), ("DepartmentId", 52001)), Caller.Login());
            Assert.Equal(new[] { "EA1" }, rows.Select(r => r.EmployeeCode));
            Assert.Equal("01 Jan 2023", rows[0].LastRevisionDate);
        }

        [Fact]
        public void EmployeeVsShiftPatternListsAndCounts()
        {
            var rows = dal.GetEmployeeVsShiftPattern(-1, -1, Caller.Criteria(("DepartmentId", 52001)), Caller.Login());
            Assert.Equal(new[] { "EA1" }, rows.Select(r => r.EmployeeCode).Distinct());
            Assert.Equal(("ROT", "Only Attendnace"), (rows[0].ShiftPatternCode, rows[0].PunchType));
            Assert.Equal(1, dal.GetEmployeeVsShiftPattern(-1, -1, Caller.Criteria(("DepartmentId", 52001)), Caller.Login(), true).Single().NumberOfRecords);
        }

        [Fact]
        public void EmployeeVsCostCenterGivesSingleCentresAndPatternShares()
        {
            var single = dal.GetEmployeeVsCostCenterReport(0, -1, -1, Caller.Criteria(("DepartmentId", 52001)), Caller.Login());
            Assert.Equal(("EA1", "CC1", "OPS", "CLK"), (single.Single().EmployeeCode, single[0].CostCenterCode, single[0].CostCenterTypeCode, single[0].DesignationCode));
            var shares = dal.GetEmployeeVsCostCenterReport(1, -1, -1, Caller.Criteria(("EmployeeId", 52002)), Caller.Login());
            Assert.Equal(new[] { ("CC1", 60m), ("CC2", 40m) }, shares.Select(r => (r.CostCenterCode, Convert.ToDecimal(r.AllocationPercentage))).OrderBy(r => r.Item1));
            Assert.Equal(2, dal.GetEmployeeVsCostCenterReport(1, -1, -1, Caller.Criteria(("EmployeeId", 52002)), Caller.Login(), true).Single().NumberOfRecords);
        }
    }
}
