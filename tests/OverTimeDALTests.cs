/*
 * Exercises OverTimeDAL against a shared database. Before each test the constructor wipes keys
 * 40000 to 40599 from every table it touches and seeds one unit, two employees, two overtime
 * entries and two attendance rows. The tests cover the two delete methods, the three report
 * methods with their count-only mode, the employee and pick-list loaders, and the attendance rows
 * offered for new overtime. Times and durations are stored as minutes, and the reports are
 * expected to give them back as hh:mm text.
 */
using System;
using System.Linq;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.PayrollDAL.CustomeCode.OverTime;
using Xunit;

using static Evrenia.PayrollDAL.Tests.Caller;

namespace Evrenia.PayrollDAL.Tests
{
    public class OverTimeDALTests
    {
        private readonly OverTimeDAL OverTimeDAL = new OverTimeDAL();

        // One unit; Ravi (OT) has overtime on 3 May, Sita (comp-off) on 10 May and attendance with 300 OT minutes on 3 May.
        public OverTimeDALTests()
        {
            // Deletes run from addon, detail and header rows down to the master tables they refer
            // to, and inserts run the other way, so no row is written before the rows its keys
            // name. Ravi's overtime runs from minute 1080 to 1215, which is 135 minutes at factor
            // 2, giving 270 factor minutes. Sita's runs from 1020 to 1080, which is 60 minutes at
            // factor 1. Each header's FORTHEDATE is the day before its OVERTIMEDATE.
            Db.Exec(@"delete from TOVERTIMEDETAILADDON where OVERTIMEDETAILADDONID between 40000 and 40599;
                delete from TOVERTIMEDETAIL where OVERTIMEDETAILID between 40000 and 40599;
                delete from TOVERTIME where OVERTIMEID between 40000 and 40599;
                delete from TDAILYATTENDANCE where DAILYATTENDANCEID between 40000 and 40599;
                delete from MEMPLOYEE where EMPLOYEEID between 40000 and 40599;
                delete from MPAYPERIOD where PAYPERIODID between 40000 and 40599;
                delete from MPERIOD where PERIODID between 40000 and 40599;
                delete from MSHIFT where SHIFTID between 40000 and 40599;
                delete from MWORKTYPE where WORKTYPEID between 40000 and 40599;
                delete from MGCM where GCMID between 40000 and 40599;
                delete from MDEPARTMENT where DEPARTMENTID between 40000 and 40599;
                delete from MBIZTRANSACTIONTYPE where BIZTRANSACTIONTYPEID between 40000 and 40599;
                delete from MORGANIZATIONUNIT where OUID between 40000 and 40599;
                insert into MORGANIZATIONUNIT (OUID, ORGANIZATIONUNITCODE, ORGANIZATIONUNITNAME) values (40001, 'OTU', 'Overtime unit');
                insert into MBIZTRANSACTIONTYPE (BIZTRANSACTIONTYPEID, BIZTRANSACTIONTYPECODE, BIZTRANSACTIONTYPENAME) values (40001, 'OT', 'Overtime');
                insert into MDEPARTMENT (DEPARTMENTID, DEPARTMENTCODE, DEPARTMENTNAME) values (40001, 'PRD', 'Production');
                insert into MGCM (GCMID, GCMCODE, GCMNAME) values (40001, 'OPR', 'Operator'), (40002, 'REG', 'Regular');
                insert into MWORKTYPE (WORKTYPEID, WORKTYPENAME) values (40002, 'Regular');
                insert into MSHIFT (SHIFTID, SHIFTCODE, SHIFTDESCRIPTION, FULLDAYMINUTES) values (40001, 'GEN', 'General', 480);
                insert into MPERIOD (PERIODID, FROMDATE, TODATE) values (40001, '2026-04-01', '2027-03-31');
                insert into MPAYPERIOD (PAYPERIODID, PERIODID, PAYPERIODNAME, FROMDATE, TODATE) values (40001, 40001, 'May 2026', '2026-05-01', '2026-05-31');
                insert into MEMPLOYEE (EMPLOYEEID, EMPLOYEECODE, EMPLOYEENAME, DEPARTMENTID, DESIGNATIONID, SHIFTID, WORKTYPEID, WORKOUID, OTTYPE, SORTORDER) values
                    (40001, 'OT01', 'Ravi Kumar', 40001, 40001, 40001, 40002, 40001, 1, 2),
                    (40002, 'OT02', 'Sita Devi', 40001, 40001, 40001, 40002, 40001, 2, 1);
                insert into TOVERTIME (OVERTIMEID, BIZTRANSACTIONTYPEID, OUID, OVERTIMENUMBER, OVERTIMEDATE, FORTHEDATE, REMARKS) values
                    (40001, 40001, 40001, 'OT-40001', '2026-05-04', '2026-05-03', 'Dispatch'),
                    (40002, 40001, 40001, 'OT-40002', '2026-05-11', '2026-05-10', 'Audit');
                insert into TOVERTIMEDETAIL (OVERTIMEDETAILID, OVERTIMEID, SLNO, EMPLOYEEID, FROMTIME, TOTIME, DURATION, FACTOR, FACTORHRS, ACTUALOTHOURS) values
                    (40001, 40001, 1, 40001, 1080, 1215, 135, 2, 270, 135),
                    (40002, 40002, 1, 40002, 1020, 1080, 60, 1, 60, 60);
                insert into TOVERTIMEDETAILADDON (OVERTIMEDETAILADDONID, OVERTIMEDETAILID, FEADDON) values (40001, 40001, '{}');
                insert into TDAILYATTENDANCE (DAILYATTENDANCEID, ATTENDANCEDATE, EMPLOYEEID, SHIFTID, WORKTYPEID, OUID, INTIME, OUTTIME, OTHOURS, OTFACTORHOURS) values
                    (40001, '2026-05-03', 40001, 40001, 40002, 40001, 540, 1215, 135, 270),
                    (40002, '2026-05-03', 40002, 40001, 40002, 40001, 540, 1140, 300, 600);");
        }

        [Fact]
        public void DeleteOverTimeDetailsRemovesDetailsAndAddonsButKeepsTheHeader()
        {
            Run(OverTimeDAL.DeleteOverTimeDetails(40001));
            // Addon 40001 hangs off detail 40001, which belongs to overtime 40001, so the removal
            // reaches two levels below the header.
            Assert.Equal(0L, Db.Count("TOVERTIMEDETAILADDON", "OVERTIMEDETAILID", 40001));
            Assert.Equal(0L, Db.Count("TOVERTIMEDETAIL", "OVERTIMEID", 40001));
            Assert.Equal(1L, Db.Count("TOVERTIME", "OVERTIMEID", 40001));
            // Overtime 40002's detail stays, so the delete is limited to the header it was given.
            Assert.Equal(1L, Db.Count("TOVERTIMEDETAIL", "OVERTIMEID", 40002));
        }

        [Fact]
        public void DeleteOverTimeDetailRemovesTheWholeOverTime()
        {
            // Unlike DeleteOverTimeDetails, this call must remove the header row as well, together
            // with the addon under its detail.
            Run(OverTimeDAL.DeleteOverTimeDetail(40001));
            Assert.Equal(0L, Db.Count("TOVERTIMEDETAILADDON", "OVERTIMEDETAILID", 40001));
            Assert.Equal(0L, Db.Count("TOVERTIME", "OVERTIMEID", 40001));
            Assert.Equal(1L, Db.Count("TOVERTIME", "OVERTIMEID", 40002));
        }

        [Fact]
        public void OverTimeReportShowsMinutesAsTimeAndCountsItsRows()
        {
            var CriteriaDTO = Caller.Criteria(("OUId", 40001));
            // -1, -1 is passed wherever a test wants every matching row rather than a page. The
            // rows are sorted here because the report's own order is not asserted.
            var Rows = OverTimeDAL.GetOverTimeReport(-1, -1, CriteriaDTO, Caller.Login(40001)).OrderBy(Row => Row.OverTimeOverTimeNumber).ToList();
            Assert.Equal(new[] { "OT-40001", "OT-40002" }, Rows.Select(Row => Row.OverTimeOverTimeNumber));
            // Minutes become hh:mm text: duration 135 gives 02:15, factor minutes 270 give 04:30,
            // from-time 1080 gives 18:00 and to-time 1215 gives 20:15.
            Assert.Equal(("02:15", "04:30", "18:00", "20:15"), (Rows[0].OverTimeCalDuration, Rows[0].OverTimeCalFactorHrs, Rows[0].CallFromTime, Rows[0].CallToTime));
            // "Operator" is the MGCM name for Ravi's DESIGNATIONID 40001, alongside his department
            // 40001 and shift 40001.
            Assert.Equal(("Production", "Operator", "General"), (Rows[0].DepartmentName, Rows[0].DesignationName, Rows[0].ShiftDescription));
            // With the trailing true, the method returns one row whose NumberOfRecords counts the
            // two overtime rows, instead of returning the rows themselves.
            Assert.Equal(2, OverTimeDAL.GetOverTimeReport(-1, -1, CriteriaDTO, Caller.Login(40001), true).Single().NumberOfRecords);
            // An empty CriteriaDTO raises NotFoundException rather than giving an empty list.
            Assert.Throws<NotFoundException>(() => OverTimeDAL.GetOverTimeReport(-1, -1, new CriteriaDTO(), Caller.Login(40001)));
        }

        [Fact]
        public void OverTimeDailyReportSpreadsMinutesOverTheDaysOfThePayPeriod()
        {
            // OUId is given here as the string "40001", but as a number in the report test above.
            var CriteriaDTO = Caller.Criteria(("PayPeriodId", 40001), ("OUId", "40001"));
            var Rows = OverTimeDAL.GetOverTimeDailyReport(-1, -1, CriteriaDTO, Caller.Login(40001));
            Assert.Equal(new[] { "OT01", "OT02" }, Rows.Select(Row => Row.EmployeeCode));
            // Day columns are named by day of month. Ravi's 135 minutes sit in DATE3 because his
            // header's FORTHEDATE is 3 May, and 3 May 2026 is a Sunday.
            Assert.Equal((135m, 0m, "02:15", "Sunday"), (Rows[0].DATE3, Rows[0].DATE10, Rows[0].DateTime3, Rows[0].DayOfDate3));
            // Sita's 60 minutes land in DATE10, her FORTHEDATE, not in DATE11, her OVERTIMEDATE.
            Assert.Equal(60m, Rows[1].DATE10);
            Assert.Equal(2, OverTimeDAL.GetOverTimeDailyReport(-1, -1, CriteriaDTO, Caller.Login(40001), true).Single().NumberOfRecords);
            // A null criteria object also raises NotFoundException.
            Assert.Throws<NotFoundException>(() => OverTimeDAL.GetOverTimeDailyReport(-1, -1, null, Caller.Login(40001)));
        }

        [Fact]
        public void OverTimeDetailDailyReportSumsDurationAndFactorHoursPerPayPeriod()
        {
            var CriteriaDTO = Caller.Criteria(("OUId", "40001"), ("EmployeeId", 40001));
            var Row = OverTimeDAL.GetOverTimeDetailDailyReport(-1, -1, CriteriaDTO, Caller.Login(40001)).Single();
            // DATE3 holds the day's DURATION and FactorDATE3 its FACTORHRS, which are 135 and 270
            // from Ravi's single detail row. That row falls in pay period May 2026.
            Assert.Equal(("May 2026", 135m, 270m), (Row.PayPeriodName, Row.DATE3, Row.FactorDATE3));
            Assert.Equal(1, OverTimeDAL.GetOverTimeDetailDailyReport(-1, -1, CriteriaDTO, Caller.Login(40001), true).Single().NumberOfRecords);
        }

        [Fact]
        public void LoadOvertimeRecordsListsTheUnitsEmployeesWithTheDaysShift()
        {
            var Rows = OverTimeDAL.LoadOvertimeRecords(Caller.Criteria(("ForTheDate", Epoch(2026, 5, 3)), ("WorkOU.Id", 40001)), Caller.Login(40001));
            // Sita, with SORTORDER 1, comes before Ravi, with SORTORDER 2, and this is the order
            // the assertion expects.
            Assert.Equal(new[] { "OT02", "OT01" }, Rows.Select(Row => Row.EmployeeCode));
            // Her shift and work type match her 3 May attendance row: shift 40001 General and work
            // type 40002 Regular.
            Assert.Equal(("General", "Regular"), (Rows[0].ShiftDescription, Rows[0].WorkTypeName));

            var NoAttendance = OverTimeDAL.LoadOvertimeRecords(Caller.Criteria(("ForTheDate", Epoch(2026, 5, 4)), ("WorkOU.Id", 40001)), Caller.Login(40001));
            // No attendance exists on 4 May, so every employee gets the placeholder shift -1 named
            // None.
            Assert.All(NoAttendance, Row => Assert.Equal((-1, "None"), (Row.ShiftId, Row.ShiftDescription)));
        }

        [Fact]
        public void SelectListOverTimeSearchesNumberOrEmployeeWithinTheDates()
        {
            // The same lowercase text goes into number, code and name. "sita" matches only Sita
            // Devi, so only her overtime comes back.
            var FoundByName = OverTimeDAL.GetSelectListOverTime(-1, -1, Caller.Criteria(("BizTransactionType.Id", 40001),
                ("OverTimeNumber", "sita"), ("EmployeeCode", "sita"), ("EmployeeName", "sita")), Caller.Login(40001));
            Assert.Equal(new[] { "OT-40002" }, FoundByName.Select(OverTime => OverTime.OverTimeNumber));

            var InRange = OverTimeDAL.GetSelectListOverTime(-1, -1, Caller.Criteria(("BizTransactionType.Id", 40001), ("OverTimeNumber", "OT-4"),
                ("OverTimeFromDate", Epoch(2026, 5, 1)), ("OverTimeToDate", Epoch(2026, 5, 5))), Caller.Login(40001));
            // "OT-4" matches both numbers, but OT-40002 is dated 10 and 11 May, outside 1 to 5
            // May, which leaves only OT-40001.
            Assert.Equal(new[] { "OT-40001" }, InRange.Select(OverTime => OverTime.OverTimeNumber));
        }

        [Fact]
        public void LoadDailyAttendanceDataToOverTimeOffersOnlyAttendanceWithoutOverTime()
        {
            var Day = Caller.Criteria(("PeriodFromDate", Epoch(2026, 5, 3)), ("PeriodToDate", Epoch(2026, 5, 3)));
            // Ravi's 3 May attendance already has overtime OT-40001 for that day, so only Sita's
            // row is offered.
            var Row = OverTimeDAL.LoadDailyAttendanceDataToOverTime(-1, -1, Day, Caller.Login(40001)).Single();
            // FactorPercent 2.00 equals her OTFACTORHOURS of 600 divided by her OTHOURS of 300.
            Assert.Equal((40002, 300, 600, 2.00m, 0.5m), (Row.EmployeeId, Row.OTHours, Row.TotalDuration, Row.FactorPercent, Row.CompOffDays));

            var TwoDays = Caller.Criteria(("PeriodFromDate", Epoch(2026, 5, 3)), ("PeriodToDate", Epoch(2026, 5, 4)));
            // A range wider than one day is refused with MethodNotAllowedException.
            Assert.Throws<MethodNotAllowedException>(() => OverTimeDAL.LoadDailyAttendanceDataToOverTime(-1, -1, TwoDays, Caller.Login(40001)));
        }

        [Fact]
        public void LoadDailyAttendanceDataToOverTimeGivesTheAttendancesFactorHours()
        {
            var Day = Caller.Criteria(("PeriodFromDate", Epoch(2026, 5, 3)), ("PeriodToDate", Epoch(2026, 5, 3)));
            Assert.Equal(600, OverTimeDAL.LoadDailyAttendanceDataToOverTime(-1, -1, Day, Caller.Login(40001)).Single().FactorHours);
        }
    }
}
