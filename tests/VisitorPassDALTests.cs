/*
 * Exercises the visitor-pass data-access methods on three passes of one host in one unit. It
 * covers deleting a pass, loading one with its punches, an employee's punch list, the visitor
 * report, the summary and detail dashboards, the refreshment report and the checklist. The
 * constructor clears ids 40600–41199 in every table it seeds and rebuilds the data before each
 * test, so a test that deletes or inserts rows leaves nothing for the next. Times are minutes
 * since midnight, and dates pass through Caller.Epoch, with June1 shared by most criteria.
 */
using System;
using System.Linq;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.PayrollDAL.CustomeCode.VisitorPass;
using Xunit;

namespace Evrenia.PayrollDAL.Tests
{
    public class VisitorPassDALTests
    {
        private readonly VisitorPassDAL VisitorPassDAL = new VisitorPassDAL();

        // Host Kiran meets three visitors on 1 June 2026: pass 40601 came and left, 40602 has not come (valid till 2099), 40603 is inside.
        public VisitorPassDALTests()
        {
            // Pass 40601 has a visitor punch both in and out, plus two detail lines: a refreshment
            // of type 1 and a laptop of type 0. Pass 40603 has a punch in with no punch out, and
            // pass 40602 has no punch. Employee 40601 has one punch with status 0. Employee 40602
            // punched with status 0 and later with status 1, which is why only the first counts as
            // present.
            Db.Exec(@"delete from TVISITORPASSDETAIL where VISITORPASSDETAILID between 40600 and 41199;
                delete from TVISITORPUNCH where VISITORPUNCHID between 40600 and 41199;
                delete from TVISITORPASS where VISITORPASSID between 40600 and 41199;
                delete from TPUNCH where PUNCHID between 40600 and 41199;
                delete from MEMPLOYEE where EMPLOYEEID between 40600 and 41199;
                delete from MCONTACT where CONTACTID between 40600 and 41199;
                delete from MPARTY where PARTYID between 40600 and 41199;
                delete from MPARTYBRANCHLOCATION where PARTYBRANCHLOCATIONID between 40600 and 41199;
                delete from MVEHICLE where VEHICLEID between 40600 and 41199;
                delete from MGCM where GCMID between 40600 and 41199;
                delete from MDEPARTMENT where DEPARTMENTID between 40600 and 41199;
                delete from MBIZTRANSACTIONTYPE where BIZTRANSACTIONTYPEID between 40600 and 41199;
                delete from MORGANIZATIONUNIT where OUID between 40600 and 41199;
                insert into MORGANIZATIONUNIT (OUID, ORGANIZATIONUNITCODE, ORGANIZATIONUNITNAME) values (40601, 'VPU', 'Visitor unit');
                insert into MBIZTRANSACTIONTYPE (BIZTRANSACTIONTYPEID, BIZTRANSACTIONTYPECODE, BIZTRANSACTIONTYPENAME) values (40601, 'VP', 'Visitor pass');
                insert into MDEPARTMENT (DEPARTMENTID, DEPARTMENTCODE, DEPARTMENTNAME) values (40601, 'SEC', 'Security');
                insert into MGCM (GCMID, GCMCODE, GCMNAME) values (40601, 'OFF', 'Officer'), (40602, 'VEN', 'Vendor'), (40603, 'MTG', 'Meeting'), (40604, 'CAR', 'Car'), (40605, 'STF', 'Staff');
                insert into MEMPLOYEE (EMPLOYEEID, EMPLOYEECODE, EMPLOYEENAME, DEPARTMENTID, DESIGNATIONID, EMPLOYEETYPEID, WORKOUID, REPORTINGTOEMPLOYEEID, PRIMARYMOBILE) values
                    (40601, 'VP01', 'Kiran Rao', 40601, 40601, 40605, 40601, 40602, '900001'),
                    (40602, 'VP02', 'Meena Shah', 40601, 40601, 40605, 40601, null, '900002');
                insert into MPARTY (PARTYID, PARTYCODE, PARTYNAME, PARTYSHORTNAME) values (40601, 'ACM', 'Acme Ltd', 'Acme');
                insert into MPARTYBRANCHLOCATION (PARTYBRANCHLOCATIONID, PARTYBRANCHLOCATIONCODE, PARTYBRANCHLOCATIONNAME) values (40601, 'G1', 'Main gate');
                insert into MVEHICLE (VEHICLEID, VEHICLENUMBER) values (40601, 'KA01AB1234');
                insert into MCONTACT (CONTACTID, NAME, COMPANY, MOBILENO) values (40601, 'John Mathew', 'Acme Ltd', '800001'), (40602, 'Lata Menon', 'Acme Ltd', '800002');
                insert into TVISITORPASS (VISITORPASSID, BIZTRANSACTIONTYPEID, OUID, PASSNUMBER, PASSDATE, PASSTYPE, APPROVEDBYID, VALIDFROMDATE, VALIDFROMTIME, VALIDTODATE, VALIDTOTIME,
                    PAX, VISITORTYPEID, VISITORPURPOSEID, PARTYID, VISITORID, EMPLOYEEID, PARTYBRANCHLOCATIONID, STATUS, PURPOSE) values
                    (40601, 40601, 40601, 'VP-40601', '2026-06-01', 0, 40602, '2026-06-01', 540, '2026-06-01', 1080, 2, 40602, 40603, 40601, 40601, 40601, 40601, 1, 'Audit'),
                    (40602, 40601, 40601, 'VP-40602', '2026-06-01', 1, 40602, '2026-06-01', 540, '2099-12-31', 1080, 0, 40602, 40603, 40601, 40602, 40601, 40601, 1, 'Demo'),
                    (40603, 40601, 40601, 'VP-40603', '2026-05-30', 0, 40602, '2026-06-01', 540, '2099-12-31', 1080, 1, 40602, 40603, 40601, 40601, 40601, 40601, 1, 'Repair');
                insert into TVISITORPUNCH (VISITORPUNCHID, VISITORPASSID, PUNCHINDATE, PUNCHINTIME, PUNCHOUTDATE, PUNCHOUTTIME, VEHICLETYPEID, VEHICLEID, CARDNUMBER) values
                    (40601, 40601, '2026-06-01', 600, '2026-06-01', 675, 40604, 40601, 'C7'),
                    (40602, 40603, '2026-06-01', 620, null, 0, null, null, 'C8');
                insert into TVISITORPASSDETAIL (VISITORPASSDETAILID, VISITORPASSID, DETAILTYPE, SLNO, PARTICULARS, REMARKS, LOCATION) values
                    (40601, 40601, 1, 1, 'Tea', '3 cups', 'Board room'),
                    (40602, 40601, 0, 2, 'Laptop', 'Dell 5420', null);
                insert into TPUNCH (PUNCHID, EMPLOYEEID, ATTENDANCEDATE, PUNCHDATE, PUNCHTIME, PUNCHSTATUS) values
                    (40601, 40601, '2026-06-01', '2026-06-01', 530, 0),
                    (40602, 40602, '2026-06-01', '2026-06-01', 500, 0),
                    (40603, 40602, '2026-06-01', '2026-06-01', 1000, 1);");
        }

        /// <summary>
        /// Static, so every test shares the one Epoch value for the day all passes are valid from.
        /// </summary>
        private static readonly long June1 = Caller.Epoch(2026, 6, 1);

        [Fact]
        public void DeleteVisitorPassRemovesThePassAndItsPunches()
        {
            // DeleteVisitorPass returns a statement that Caller.Run executes. It removes the
            // pass's visitor punches along with the pass and leaves the other passes alone.
            Caller.Run(VisitorPassDAL.DeleteVisitorPass(40601));
            Assert.Equal(0L, Db.Count("TVISITORPUNCH", "VISITORPASSID", 40601));
            Assert.Equal(0L, Db.Count("TVISITORPASS", "VISITORPASSID", 40601));
            Assert.Equal(1L, Db.Count("TVISITORPASS", "VISITORPASSID", 40603));
        }

        [Fact]
        public void GetVisitorPassDetailLoadsThePassWithItsPunches()
        {
            var Pass = VisitorPassDAL.GetVisitorPassDetail(40601, Caller.Login(40601));
            Assert.Equal(("VP-40601", 40601), (Pass.VisitorPassPassNumber, Pass.EmployeeId));
            Assert.Equal(new[] { "C7" }, Pass.VisitorPunchArray.Select(Punch => Punch.VisitorPunchCardNumber));
            // An id with no pass throws ArgumentOutOfRangeException rather than returning null.
            Assert.Throws<ArgumentOutOfRangeException>(() => VisitorPassDAL.GetVisitorPassDetail(40699, Caller.Login(40601)));
        }

        [Fact]
        public void GetPunchDetailListsTheEmployeesPunchesNewestFirst()
        {
            var Punches = VisitorPassDAL.GetPunchDetail(40602, Caller.Login(40601));
            // Employee 40602's punches come latest first: punch 40603 at 1000 minutes before punch
            // 40602 at 500.
            Assert.Equal(new[] { 40603, 40602 }, Punches.Select(Punch => Punch.PunchId));
        }

        [Fact]
        public void VisitorPassReportShowsPunchTimesAndValidDaysAndCounts()
        {
            // VisitorStatus "1" selects passes whose visitor has come and gone; only 40601 has a
            // punch out.
            var VisitorCriteria = Caller.Criteria(("PeriodFromDate", June1), ("PeriodToDate", June1), ("VisitorStatus", "1"));
            var Row = VisitorPassDAL.GetVisitorPassReportDetails(-1, -1, VisitorCriteria, Caller.Login(40601)).Single();
            // In at 600 and out at 675 minutes show as 10:00 and 11:15. Their 75-minute difference
            // shows as 01:15, and the status as OUT.
            Assert.Equal(("VP-40601", "10:00", "11:15", "01:15", "OUT"), (Row.VisitorPassPassNumber, Row.VisitorPunchPunchCalInTime, Row.VisitorPunchPunchCalOutTime, Row.VisitorPassCalDuration, Row.Status));
            // The laptop detail comes from the remarks of the type-0 detail line and the vehicle
            // from the punch. The approver name comes from APPROVEDBYID, and the visitor type name
            // from VISITORTYPEID 40602.
            Assert.Equal(("Dell 5420", "KA01AB1234", "Meena Shah", "Vendor"), (Row.VisitorPunchLaptopDetail, Row.VehicleNumber, Row.ApprovedByIdName, Row.VisitorPassVisitorTypeName));
            Assert.Single(Row.VisitorDetail);
            // The image URL ends with the pass's visitor contact id, 40601, and a fixed file name.
            Assert.EndsWith("/2100000000/40601/headerimage1.png", Row.ContactImageViewUrl);
            // With the trailing true, the method returns a single row whose NumberOfRecords is the
            // count.
            Assert.Equal(1, VisitorPassDAL.GetVisitorPassReportDetails(-1, -1, VisitorCriteria, Caller.Login(40601), true).Single().NumberOfRecords);
        }

        [Fact]
        public void SummaryDashboardCountsPassesVisitorsAndEmployeesInside()
        {
            var VisitorCriteria = Caller.Criteria(("OUId", "40601"), ("PeriodFromDate", June1), ("PeriodToDate", June1));
            var Summary = VisitorPassDAL.GetVisitorPassSummaryDashboardReport(-1, -1, VisitorCriteria, Caller.Login(40601)).Single();
            Assert.Equal(1, VisitorPassDAL.GetVisitorPassSummaryDashboardReport(-1, -1, VisitorCriteria, Caller.Login(40601), true).Single().NumberOfRecords);
            // NoOfPasses is 3, one per seeded pass of the unit on that day. YetToVisit is 1, for
            // the pass with no punch.
            Assert.Equal((3, 6, 2, 3, 1, 0), (Summary.NoOfPasses, Summary.NoOfPerson, Summary.VisitorPresent, Summary.VisitOut, Summary.YetToVisit, Summary.Delayed));
            Assert.Equal((1, 3, 1), (Summary.PassesPresent, Summary.VisitorExited, Summary.VisitorsYettoArrive));
            // Only employee 40601 counts as present, since 40602's last punch has status 1.
            Assert.Equal((1, 1), (Summary.EmployeesPresent, Summary.EmployeeTotal));
        }

        [Fact]
        public void DetailDashboardListsThePassesOrEmployeesOfATile()
        {
            // Local helper that runs the detail dashboard for one SubType. It returns pass number
            // and status lines, sorted so the check does not depend on row order.
            string[] Passes(int SubType)
            {
                return VisitorPassDAL.GetVisitorPassDetailDashboardReport(-1, -1,
                    Caller.Criteria(("OUId", 40601), ("PeriodFromDate", June1), ("PeriodToDate", June1), ("SubType", SubType)), Caller.Login(40601))
                    .Select(Pass => Pass.VisitorPassNumber + " " + Pass.VisitStatus).OrderBy(Line => Line).ToArray();
            }
            // SubType 0 lists the pass whose visitor is inside, 3 the one not yet visited, and 4
            // the finished one, each with its status word.
            Assert.Equal(new[] { "VP-40603 Ongoing" }, Passes(0));
            Assert.Equal(new[] { "VP-40602 Pending" }, Passes(3));
            Assert.Equal(new[] { "VP-40601 Over" }, Passes(4));
            Assert.Equal(1, VisitorPassDAL.GetVisitorPassDetailDashboardReport(-1, -1, Caller.Criteria(("OUId", 40601), ("PeriodFromDate", June1), ("PeriodToDate", June1), ("SubType", 4)), Caller.Login(40601), true).Single().NumberOfRecords);

            // SubType 6 lists employees instead of passes, here with no unit filter. Other
            // employees in the database may appear, so the check only looks for VP01 being present
            // and VP02 being absent.
            var Present = VisitorPassDAL.GetVisitorPassDetailDashboardReport(-1, -1, Caller.Criteria(("PeriodFromDate", June1), ("PeriodToDate", June1), ("SubType", 6)), Caller.Login(40601));
            Assert.Contains(Present, Employee => Employee.EmployeeCode == "VP01" && Employee.EmployeeTypeName == "Staff");
            Assert.DoesNotContain(Present, Employee => Employee.EmployeeCode == "VP02");
            // An unhandled SubType such as 12 throws MethodNotAllowedException.
            Assert.Throws<MethodNotAllowedException>(() => VisitorPassDAL.GetVisitorPassDetailDashboardReport(-1, -1, Caller.Criteria(("SubType", 12)), Caller.Login(40601)));
        }

        [Fact]
        public void EmployeeTileAndActiveCountsOfAUnitLeaveOutOtherUnits()
        {
            // Adds employee 40603, working in unit 40602, with a punch in. It also gives 40601 the
            // same STATUS and EMPLOYEESTATUS values that 40603 carries.
            Db.Exec(@"insert into MEMPLOYEE (EMPLOYEEID, EMPLOYEECODE, EMPLOYEENAME, DEPARTMENTID, DESIGNATIONID, EMPLOYEETYPEID, WORKOUID, STATUS, EMPLOYEESTATUS) values
                    (40603, 'VP03', 'Ravi Das', 40601, 40601, 40605, 40602, 1, 0);
                update MEMPLOYEE set STATUS = 1, EMPLOYEESTATUS = 0 where EMPLOYEEID = 40601;
                insert into TPUNCH (PUNCHID, EMPLOYEEID, ATTENDANCEDATE, PUNCHDATE, PUNCHTIME, PUNCHSTATUS) values (40604, 40603, '2026-06-01', '2026-06-01', 520, 0);");
            var Present = VisitorPassDAL.GetVisitorPassDetailDashboardReport(-1, -1, Caller.Criteria(("OUId", 40601), ("PeriodFromDate", June1), ("PeriodToDate", June1), ("SubType", 6)), Caller.Login(40601));
            // With OUId 40601, the other unit's employee is left out even though punched in. 40602
            // is left out by its last punch.
            Assert.Equal(new[] { "VP01" }, Present.Select(Employee => Employee.EmployeeCode));
            var Summary = VisitorPassDAL.GetVisitorPassSummaryDashboardReport(-1, -1, Caller.Criteria(("OUId", "40601"), ("PeriodFromDate", June1), ("PeriodToDate", June1)), Caller.Login(40601)).Single();
            // Within unit 40601, only 40601 carries STATUS 1 and EMPLOYEESTATUS 0, so both active
            // counts are 1.
            Assert.Equal((1, 1), (Summary.ActiveEmployee, Summary.ActiveEmployeeTotal));
        }

        [Fact]
        public void VisitorPassReportGivesNoDurationWhileTheVisitorIsInside()
        {
            // The period reaches back to the pass date of 40603, and VisitorStatus "2" picks the
            // visitor still inside.
            var Inside = Caller.Criteria(("PeriodFromDate", Caller.Epoch(2026, 5, 30)), ("PeriodToDate", June1), ("VisitorStatus", "2"));
            var Row = VisitorPassDAL.GetVisitorPassReportDetails(-1, -1, Inside, Caller.Login(40601)).Single();
            // With no punch out, the duration is an empty string rather than a zero time.
            Assert.Equal(("VP-40603", ""), (Row.VisitorPassPassNumber, Row.VisitorPassCalDuration));
        }

        [Fact]
        public void SummaryDashboardFiltersThePassesOfAParty()
        {
            var OfParty = Caller.Criteria(("OUId", "40601"), ("PeriodFromDate", June1), ("PeriodToDate", June1), ("PartyId", 40601));
            // All three passes are for party 40601, so the party filter keeps the count at 3.
            Assert.Equal(3, VisitorPassDAL.GetVisitorPassSummaryDashboardReport(-1, -1, OfParty, Caller.Login(40601)).Single().NoOfPasses);
        }

        [Fact]
        public void RefreshmentReportListsFoodOrderedForPassesOfThePeriod()
        {
            var June = Caller.Criteria(("OUId", 40601), ("PeriodFromDate", June1), ("PeriodToDate", June1));
            var Row = VisitorPassDAL.GetVisitorRefreshmentDetailReport(-1, -1, June, Caller.Login(40601)).Single();
            Assert.Equal(1, VisitorPassDAL.GetVisitorRefreshmentDetailReport(-1, -1, June, Caller.Login(40601), true).Single().NumberOfRecords);
            // Only the type-1 detail line counts as food; its particulars and remarks are joined
            // with a space. PASSTYPE 0 reads as Single, and the contact name comes from VISITORID.
            Assert.Equal(("VP-40601", "Tea 3 cups", "Single", "John Mathew"), (Row.PassNumber, Row.FoodDetails, Row.VisitorPassTypeName, Row.ContactName));
        }

        [Fact]
        public void ChecklistFiltersOnValidityOrOnPassDate()
        {
            var ByValidity = Caller.Criteria(("OUId", 40601), ("PeriodFromDate", June1), ("PeriodToDate", June1));
            var Rows = VisitorPassDAL.GetVisitorPassChecklistReport(-1, -1, ByValidity, Caller.Login(40601));
            // By default a pass is kept only when its validity falls inside the period. 40602 and
            // 40603 stay valid long after it, so only 40601 remains.
            Assert.Equal(new[] { "VP-40601" }, Rows.Select(Row => Row.PassNumber));
            Assert.Equal(1, VisitorPassDAL.GetVisitorPassChecklistReport(-1, -1, ByValidity, Caller.Login(40601), true).Single().NumberOfRecords);
            // PersonToMeet is the host employee and ReoprtingTo is that host's reporting employee.
            // Location is the party branch location, and DesignationName comes from the host's
            // DESIGNATIONID.
            Assert.Equal(("Kiran Rao", "Meena Shah", "Main gate", "Officer"), (Rows[0].PersonToMeet, Rows[0].ReoprtingTo, Rows[0].Location, Rows[0].DesignationName));

            var ByPassDate = Caller.Criteria(("OUId", 40601), ("DateType", "1"), ("PeriodFromDate", June1), ("PeriodToDate", June1));
            // DateType "1" filters on PASSDATE instead: 40601 and 40602 were issued that day, and
            // 40603 earlier.
            Assert.Equal(new[] { "VP-40601", "VP-40602" }, VisitorPassDAL.GetVisitorPassChecklistReport(-1, -1, ByPassDate, Caller.Login(40601)).Select(Row => Row.PassNumber).OrderBy(Number => Number));
        }
    }
}
