/*
 * Exercises the monthly attendance DAL: attendance listing by employee code, deletes that return
 * statement text, day formulas built from leave types, and the crew timesheet reads and decisions
 * that join attendance to postings, wage rules, client branches and the workflow history tables.
 * The constructor clears ids 47000–48999 in every table it uses plus the history rows of process
 * instances 47201 and 47202, then seeds one unit whose three employees have attendance for pay
 * period 47001 and whose employee 47001 has three timesheet rows. Tests act either as the crew
 * desk user or as the client contact user 47002 through Login.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.PayrollDAL.CustomeCode.MonthlyAttendance;
using Evrenia.PayrollDAL.DTO.MonthlyAttendance;
using Xunit;

namespace Evrenia.PayrollDAL.Tests
{
    public class MonthlyAttendanceDALTests
    {
        /// <summary>
        /// xUnit builds a new class instance for every test, so this DAL and the constructor's
        /// reseed are fresh each time, and a test may change the seeded rows freely.
        /// </summary>
        private readonly MonthlyAttendanceDAL MonthlyAttendanceDAL = new MonthlyAttendanceDAL();

        // One unit; crew JM01 and JM02 on pay configuration 47001, JM03 on another. January attendance for all three
        // (47001-47003). JM01 is posted (47001) on a client's rig project and filed two timesheets through the
        // client's workflow: 47101 in January (site and yard days, pending with the client contact 47002) and 47102
        // in February (approved by the contact).
        public MonthlyAttendanceDALTests()
        {
            // The two MGCM rows with ids outside the cleared range are inserted with on conflict
            // do nothing, since they are not deleted first and may already exist. Rows 47001–47003
            // carry TIMESHEETID -1, while 47011 and 47012 belong to timesheet 47101 and 47013 to
            // timesheet 47102. The history variables tie process 47201 to object 47101 and 47202
            // to 47102, and both tasks name an assignee built from the database name that
            // Caller.Login sets and user id 47002.
            Db.Exec(@"delete from TMONTHLYATTENDANCEADDON where MONTHLYATTENDANCEID between 47000 and 48999;
                delete from TMONTHLYATTENDANCE where MONTHLYATTENDANCEID between 47000 and 48999;
                delete from MEMPLOYEEADDON where EMPLOYEEADDONID between 47000 and 48999;
                delete from MEMPLOYEE where EMPLOYEEID between 47000 and 48999;
                delete from MORGANIZATIONUNIT where OUID between 47000 and 48999;
                delete from MOULEVELSETTING where OUID between 47000 and 48999;
                delete from MPAYPERIOD where PAYPERIODID between 47000 and 48999;
                delete from MLEAVE where LEAVEID between 47000 and 48999;
                delete from MUSER where USERID between 47000 and 48999;
                delete from MPARTY where PARTYID between 47000 and 48999;
                delete from MPARTYBRANCH where PARTYBRANCHID between 47000 and 48999;
                delete from MADDRESS where ADDRESSID between 47000 and 48999;
                delete from MCOUNTRY where COUNTRYID between 47000 and 48999;
                delete from MALLOCATION where ALLOCATIONID between 47000 and 48999;
                delete from MGCM where GCMID between 47000 and 48999;
                delete from MITEM where ITEMID between 47000 and 48999;
                delete from TMMHEAD where DOCUMENTID between 47000 and 48999;
                delete from TMMDETAIL where DOCUMENTDETAILID between 47000 and 48999;
                delete from TPOSTINGPOSITION where POSTINGPOSITIONID between 47000 and 48999;
                delete from MSERVICERULE where SERVICERULEID between 47000 and 48999;
                delete from MWAGERULE where WAGERULEID between 47000 and 48999;
                delete from MWAGERULEVERSION where WAGERULEVERSIONID between 47000 and 48999;
                delete from MWORKFLOWRULE where WORKFLOWRULEID between 47000 and 48999;
                delete from MWORKFLOWRULEDETAIL where WORKFLOWRULEDETAILID between 47000 and 48999;
                delete from MWORKFLOWDEPLOYMENTDETAIL where WORKFLOWDEPLOYMENTDETAILID between 47000 and 48999;
                delete from ACT_HI_VARINST where PROC_INST_ID_ in ('47201', '47202');
                delete from ACT_HI_TASKINST where PROC_INST_ID_ in ('47201', '47202');
                delete from ACT_HI_COMMENT where PROC_INST_ID_ in ('47201', '47202');
                insert into MORGANIZATIONUNIT (OUID, ORGANIZATIONUNITCODE, ORGANIZATIONUNITNAME) values (47001, 'JMOU', 'Crew unit');
                insert into MOULEVELSETTING (OUID, WORKSUBTYPEID) values (47001, 1100001015);
                insert into MPAYPERIOD (PAYPERIODID, PAYPERIODCODE, FROMDATE, TODATE, PERIODTYPE, APPLICABLEOUIDS, APPLICABLEPAYCONFIGIDS) values
                    (47001, 'JAN26', '2026-01-01', '2026-01-31', 0, '47001', '47001'), (47002, 'FEB26', '2026-02-01', '2026-02-28', 0, '47001', '47001');
                insert into MEMPLOYEE (EMPLOYEEID, EMPLOYEECODE, EMPLOYEENAME, FIRSTNAME, LASTNAME, WORKOUID, SORTINGEMPLOYEE, PAYCONFIGURATIONID) values
                    (47001, 'JM01', 'Ravi Crew', 'Ravi', 'Crew', 47001, 1, 47001), (47002, 'JM02', 'Mala Crew', 'Mala', 'Crew', 47001, 2, 47001),
                    (47003, 'JM03', 'Anil Crew', 'Anil', 'Crew', 47001, 3, 47002);
                insert into MEMPLOYEEADDON (EMPLOYEEADDONID, EMPLOYEEID, DEPCODE, CREWACCOUNTID) values (47001, 47001, '901', 4700001);
                insert into MUSER (USERID, USERCODE, USERNAME, USERTYPE, WORKOUID, WORKPARTYBRANCHID) values
                    (47001, '47001', 'Crew desk', 0, 47001, -1), (47002, '47002', 'Client contact', 2, -1, 47001);
                insert into MPARTY (PARTYID, PARTYCODE, PARTYNAME) values (47001, 'OCN', 'Ocean Client');
                insert into MPARTYBRANCH (PARTYBRANCHID, PARTYID, PARTYBRANCHCODE, PARTYBRANCHNAME) values (47001, 47001, 'OCN-N', 'Ocean North');
                insert into MCOUNTRY (COUNTRYID, COUNTRYCODE, COUNTRYNAME) values (47001, 'NO', 'Norway');
                insert into MADDRESS (ADDRESSID, OBJECTTYPEID, OBJECTID, COUNTRYID) values (47001, -1899999839, 47001, 47001);
                insert into MALLOCATION (ALLOCATIONID, ALLOCATIONNAME, DESCRIPTION) values (47001, 'Rig A', 'Rig A drilling');
                insert into MGCM (GCMID, GCMCODE, GCMNAME, GCMTYPEID) values (47001, 'RIG', 'Rigger', -1399999995), (47002, 'L2', 'Client approval', null);
                insert into MGCM (GCMID, GCMCODE, GCMNAME) values (1100001015, 'SITE', 'Site'), (1100001014, 'YARD', 'Yard') on conflict do nothing;
                insert into MITEM (ITEMID, ITEMCODE, CATEGORYID) values (47001, 'RIG', 47001);
                insert into TMMHEAD (DOCUMENTID, PARTYID, PARTYBRANCHID, OUID, DOCUMENTNUMBER) values (47001, 47001, 47001, 47001, 'CT-1');
                insert into TMMDETAIL (DOCUMENTDETAILID, DOCUMENTID, ITEMID, ALLOCATIONID, SERVICERULEID) values (47001, 47001, 47001, 47001, 47001);
                insert into TPOSTINGPOSITION (POSTINGPOSITIONID, MMDETAILID, EMPLOYEEID, WORKTYPEID, PARTYID, PARTYBRANCHID, FROMDATE, TODATE, PLANFROMDATE, PLANTODATE) values
                    (47001, 47001, 47001, 47001, 47001, 47001, '2026-01-01', '2026-03-31', '2025-12-01', '2026-04-30');
                insert into MSERVICERULE (SERVICERULEID, SERVICERULECODE, PARENTSERVICERULEID) values (47001, 'SR', 47001);
                insert into MWAGERULE (WAGERULEID, SERVICERULEID, EMPLOYEEID, WORKTYPEID) values (47001, 47001, 47001, 47001);
                insert into MWAGERULEVERSION (WAGERULEVERSIONID, WAGERULEID, WORKSUBTYPEID, EFFECTIVEFROM, EFFECTIVETO, WAGERATE) values
                    (47001, 47001, 1100001015, '2026-01-01', '2026-06-30', 250);
                insert into TMONTHLYATTENDANCE (MONTHLYATTENDANCEID, OUID, PAYPERIODID, EMPLOYEEID, PRESENTDAYS, PAIDDAYS, OFFICIALPERMISSIONHOURS, TIMESHEETID) values
                    (47001, 47001, 47001, 47001, 20, 22, 2, -1), (47002, 47001, 47001, 47002, 18, 20, 0, -1), (47003, 47001, 47001, 47003, 15, 16, 0, -1);
                insert into TMONTHLYATTENDANCEADDON (MONTHLYATTENDANCEADDONID, MONTHLYATTENDANCEID, FEADDON) values (47001, 47001, '{""Bonus"":""5""}');
                insert into TMONTHLYATTENDANCE (MONTHLYATTENDANCEID, OUID, PAYPERIODID, EMPLOYEEID, TIMESHEETID, MONTHLYATTENDANCENUMBER, POSTINGPOSITIONID, MMDETAILID,
                    WORKTYPEID, WORKSUBTYPEID, WAGERULEVERSIONID, PRESENTDAYS, ATTENDANCEFROMDATE, ATTENDANCETODATE, STATUS, POSTEDFROMTYPE,
                    CREATEDBYID, MODIFIEDBYID, CREATEDON, MODIFIEDON) values
                    (47011, 47001, 47001, 47001, 47101, 'TS-47101', 47001, 47001, 47001, 1100001015, 47001, 10, '2026-01-01', '2026-01-10', 0, 3, 47001, 47001, '2026-01-16 09:30', '2026-01-16 09:30'),
                    (47012, 47001, 47001, 47001, 47101, 'TS-47101', 47001, 47001, 47001, 1100001014, -1, 5, '2026-01-11', '2026-01-15', 0, 3, 47001, 47001, '2026-01-16 09:30', '2026-01-16 09:30'),
                    (47013, 47001, 47002, 47001, 47102, 'TS-47102', 47001, 47001, 47001, 1100001015, 47001, 8, '2026-02-01', '2026-02-08', 1, 3, 47001, 47002, '2026-02-09 10:00', '2026-02-10 11:15');
                insert into MWORKFLOWRULE (WORKFLOWRULEID, ENTITYID, EVALCONDITION, WORKFLOWDEPLOYMENTERPID) values
                    (47001, -1397776239, '{PartyId}==47001&{PartyBranchId}==47001&{ProjectId}==47001', 47001);
                insert into MWORKFLOWRULEDETAIL (WORKFLOWRULEDETAILID, WORKFLOWRULEID, SLNO, APPROVEREXPRESSION) values (47001, 47001, 1, '47002');
                insert into MWORKFLOWDEPLOYMENTDETAIL (WORKFLOWDEPLOYMENTDETAILID, WORKFLOWDEPLOYMENTID, SLNO, DISPLAYLABELID) values (47001, 47001, 1, 47002);
                insert into ACT_HI_VARINST (PROC_INST_ID_, NAME_, TEXT_) values
                    ('47201', 'DATABASENAME', 'payroll'), ('47201', 'TYPE', 'TIMESHEETDTO'), ('47201', 'OBJECTID', '47101'), ('47201', 'DOCUMENTNUMBER', 'TS-47101'),
                    ('47202', 'DATABASENAME', 'payroll'), ('47202', 'TYPE', 'TIMESHEETDTO'), ('47202', 'OBJECTID', '47102'), ('47202', 'DOCUMENTNUMBER', 'TS-47102');
                insert into ACT_HI_TASKINST (PROC_INST_ID_, ASSIGNEE_) values ('47201', 'payroll..47002'), ('47202', 'payroll..47002');
                insert into ACT_HI_COMMENT (TYPE_, TIME_, USER_ID_, PROC_INST_ID_, ACTION_, MESSAGE_) values
                    ('comment', '2026-02-10 11:15', 'payroll..47002', '47202', 'Approved', 'Days agree with the rig log');");
        }

        /// <summary>
        /// Every call works in unit 47001; UserId chooses who acts: 1 by default, 47001 for the
        /// crew desk, 47002 for the client contact.
        /// </summary>
        private static LoginDTO Login(int UserId = 1)
        {
            return Caller.Login(47001, UserId);
        }

        /// <summary>
        /// Reads one row's stored present days; ExecuteScalar gives null when no row matches, which
        /// is how the delete tests see a row is gone.
        /// </summary>
        private static object Days(int MonthlyAttendanceId)
        {
            return Db.Scalar("select PRESENTDAYS from TMONTHLYATTENDANCE where MONTHLYATTENDANCEID = @id", ("id", MonthlyAttendanceId));
        }

        [Fact]
        public void GetMonthlyAttendanceDetailListsTheCodeRangeInSortOrderWithAddons()
        {
            // Codes JM01 to JM02 select employees 47001 and 47002 and leave JM03 out; rows follow
            // the employees' sorting order, so employee 47001's three period 47001 rows, the plain
            // one and two timesheet rows, come before employee 47002's one.
            var Rows = MonthlyAttendanceDAL.GetMonthlyAttendanceDetail("JM01", "JM02", 47001, Login());
            Assert.Equal(new[] { "JM01", "JM01", "JM01", "JM02" }, Rows.Select(Row => Row.EmployeeCode));
            var January = Rows.Single(Row => Row.MonthlyAttendanceId == 47001);
            Assert.Equal((20.0, 2.0), (January.MonthlyAttendancePresentDays, January.MonthlyAttendanceOfficialPermissionHours));
            Assert.Contains("Bonus", January.FeAddon);
            // Only row 47001 has an addon row, so it alone carries FeAddon text; the timesheet
            // rows of the same employee come back with null.
            Assert.Equal(new[] { 47001 }, Rows.Where(Row => Row.FeAddon != null).Select(Row => Row.MonthlyAttendanceId));
        }

        [Fact]
        public void DeleteMonthlyAttendnaceDetailsGivesStatementsThatDropTheRowAndItsAddons()
        {
            // The DAL only builds the statements; Caller.Run executes them, after which row 47001
            // and its addon are gone while row 47002 keeps its 18 days.
            Caller.Run(MonthlyAttendanceDAL.DeleteMonthlyAttendnaceDetails(47001, Login()));
            Assert.Null(Days(47001));
            Assert.Equal(0L, Db.Scalar("select count(*) from TMONTHLYATTENDANCEADDON where MONTHLYATTENDANCEID = 47001"));
            Assert.Equal(18.0, Days(47002));
        }

        [Fact]
        public void BulkDeleteTMonthlyAttendanceDropsThePeriodsRowsOfOnePayConfiguration()
        {
            // Pay period 47001 with pay configuration 47001 covers employees 47001 and 47002, so
            // their period 47001 rows, timesheet row 47011 included, are removed, while employee
            // 47003 on configuration 47002 and the period 47002 row 47013 keep their days.
            var Sql = MonthlyAttendanceDAL.BulkDeleteTMonthlyAttendance(new List<MonthlyAttendanceDTO> { new MonthlyAttendanceDTO { PayPeriodId = 47001, PayConfigurationId = 47001 } });
            Caller.Run(Sql);
            Assert.Null(Days(47001));
            Assert.Null(Days(47011));
            Assert.Equal(15.0, Days(47003));
            Assert.Equal(8.0, Days(47013));
            // An empty list gives no row to build a statement from, and the call throws
            // NotFoundException instead of returning text.
            Assert.Throws<Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes.NotFoundException>(() => MonthlyAttendanceDAL.BulkDeleteTMonthlyAttendance(new List<MonthlyAttendanceDTO>()));
        }

        [Fact]
        public void GetMonthlyAttendanceDetailFormulaBuildsTheDayFormulasFromTheLeaveTypes()
        {
            // The leave types are seeded inside the test, so the formulas are built from whichever
            // leave rows exist at call time.
            Db.Exec(@"insert into MLEAVE (LEAVEID, LEAVECODE, LEAVETYPE) values (47001, 'JMCL', 1), (47002, 'JMLOP', 2), (47003, 'JMOD', 0)");
            // One formula row comes back, with each leave code written as an {{L_code}}
            // placeholder next to the pay period and compensatory work placeholders.
            var Formula = MonthlyAttendanceDAL.GetMonthlyAttendanceDetailFormula(Login()).Single();
            // PresentDays subtracts compensatory work while WorkDays adds it; the type 0 leave
            // enters present days but not work days, the type 2 leave enters Absent, and the type
            // 1 leave stays out of Absent and is counted in LeaveDays.
            Assert.StartsWith("{{PayPeriodTotalDays}}-{{MonthlyAttendanceCompWork}}-", Formula.PresentDays);
            Assert.Contains("{{L_JMOD}}", Formula.PresentDays);
            Assert.StartsWith("{{PayPeriodTotalDays}}+{{MonthlyAttendanceCompWork}}-", Formula.WorkDays);
            Assert.DoesNotContain("{{L_JMOD}}", Formula.WorkDays);
            Assert.Contains("{{L_JMLOP}}", Formula.Absent);
            Assert.DoesNotContain("JMCL", Formula.Absent);
            Assert.Contains("{{L_JMCL}}", Formula.LeaveDays);
        }

        [Fact]
        public void CrewTimeSheetStatusListsTheContactsTimesheetsAndCountsThemByStatus()
        {
            // Sorted by site days ascending, timesheet 47102 with 8 site days comes before 47101
            // with 10, so index 1 below is timesheet 47101.
            var All = MonthlyAttendanceDAL.CrewTimeSheetStatus(47001, 47001, 47002, -1, -1, Caller.Criteria(("SortBy", "sitedays"), ("Sort", "asc")), Login());
            Assert.Equal(new[] { 47102, 47101 }, All.CrewTimesheetStatusDTOs.Select(Timesheet => Timesheet.TimeSheetId));
            var January = All.CrewTimesheetStatusDTOs[1];
            // Timesheet 47101 sums its two rows by work subtype: 10 site days from subtype
            // 1100001015 and 5 yard days from 1100001014, 15 in total; it is PENDING because
            // process 47201 has no comment, unlike 47202's Approved one.
            Assert.Equal(("PENDING", 10m, 5m, 15m), (January.Status, January.SiteDays, January.YardDays, January.TotalDays));
            // The client and its location come from the posting's party and the address row with
            // OBJECTID 47001 and its country, the role is the posting's work type in MGCM, and the
            // text instance id 47201 is read back as a number.
            Assert.Equal(("Ocean Client", "Norway", "Rigger", 47201), (January.Client, January.ClientLocation, January.RoleName, January.PROC_INST_ID_));
            // The counts cover all the contact's timesheets: one pending, one approved, none
            // rejected.
            Assert.Equal((1, 1, 0), (All.PendingCount, All.ApprovalCount, All.RejectedCount));

            // The tuned variant, with status Pending and a search on the crew member's first name,
            // keeps only TS-47101, yet ApprovalCount is still 1, so the counts are not limited to
            // the filtered list.
            var Pending = MonthlyAttendanceDAL.CrewTimeSheetStatusTuned(47001, -1, 47002, -1, -1, Caller.Criteria(("Status", "Pending"), ("Search", "Ravi")), Login());
            Assert.Equal(new[] { "TS-47101" }, Pending.CrewTimesheetStatusDTOs.Select(Timesheet => Timesheet.TimeSheetNumber));
            Assert.Equal(1, Pending.ApprovalCount);

            // With -1 where the contact id 47002 was passed, the tuned call throws
            // MethodNotAllowedException, and it does the same for a status outside the accepted
            // ones, such as Closed.
            Assert.Throws<Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes.MethodNotAllowedException>(() => MonthlyAttendanceDAL.CrewTimeSheetStatusTuned(47001, -1, -1, -1, -1, null, Login()));
            Assert.Throws<Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes.MethodNotAllowedException>(() => MonthlyAttendanceDAL.CrewTimeSheetStatusTuned(47001, -1, 47002, -1, -1, Caller.Criteria(("Status", "Closed")), Login()));
        }

        [Fact]
        public void GetCrewTimeSheetGivesTheTimesheetWithItsApproversAndDays()
        {
            // Number, crew name and 15 total days of timesheet 47101 come from its two attendance
            // rows and employee 47001.
            var Sheet = MonthlyAttendanceDAL.GetCrewTimeSheet(47101, Login());
            Assert.Equal(("TS-47101", "Ravi Crew", 15m), (Sheet.TimeSheetNumber, Sheet.Crew, Sheet.TotalDays));
            // The one approver follows from the workflow rule whose condition names party, branch
            // and project 47001, matching the posting, and whose single detail line names user
            // 47002.
            Assert.Equal(1, Sheet.NumberofApprover);
            var Approver = Sheet.CrewApprovalListDTOs.Single();
            // User type 2 is shown as Client, the status is PENDING for lack of a comment, and the
            // label is the MGCM row that the deployment detail's DISPLAYLABELID 47002 points at.
            Assert.Equal(("Client contact", "Client", "PENDING", "Client approval"), (Approver.Approver, Approver.UserType, Approver.ApproverStatus, Approver.Label));
            Assert.Equal(new[] { "Client approval" }, Sheet.CrewApprovalLabelNameDTOs.Select(Label => Label.LabelName));
            // One daily row per day of the two attendance ranges, 10 site days plus 5 yard days,
            // gives 15.
            Assert.Equal(15, Sheet.EmployeeDailyAttendanceLoadDTOs.Count);
            // An unknown timesheet id is refused with an exception rather than returned empty.
            Assert.Throws<Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes.MethodNotAllowedException>(() => MonthlyAttendanceDAL.GetCrewTimeSheet(47999, Login()));
        }

        [Fact]
        public void UpdateTimeSheetStatusInActivitiRecordsTheContactsDecisionOnce()
        {
            // The crew desk is no assignee of the timesheet's workflow: its decision is refused.
            var DeskDecision = new CrewTimesheetActivitiRequestDTO { TimeSheetId = 47101, PROC_INST_ID_ = 47201, Status = "Approved" };
            Assert.Throws<MethodNotAllowedException>(() => MonthlyAttendanceDAL.UpdateTimeSheetStatusInActiviti(new List<CrewTimesheetActivitiRequestDTO> { DeskDecision }, Login(47001)));
            // The contact's rejection is recorded as an ACT_HI_COMMENT row of process 47201 with
            // action Rejected and the remarks as its message; the call answers with a fixed text
            // once the list is handled.
            var Request = new CrewTimesheetActivitiRequestDTO { TimeSheetId = 47101, PROC_INST_ID_ = 47201, Status = "Rejected", Remarks = "Yard days missing" };
            Assert.Equal("All request processed..", MonthlyAttendanceDAL.UpdateTimeSheetStatusInActiviti(new List<CrewTimesheetActivitiRequestDTO> { Request }, Login(47002)));
            Assert.Equal("Yard days missing", Db.Scalar("select MESSAGE_ from ACT_HI_COMMENT where PROC_INST_ID_ = '47201' and ACTION_ = 'Rejected'"));
            // After the rejection timesheet 47101 moves from pending to rejected, and 47102 stays
            // approved.
            var Status = MonthlyAttendanceDAL.CrewTimeSheetStatusTuned(47001, -1, 47002, -1, -1, null, Login());
            Assert.Equal((0, 1, 1), (Status.PendingCount, Status.ApprovalCount, Status.RejectedCount));

            // Sending the same decision again is refused, since process 47201 already holds a
            // decision comment.
            Assert.Throws<Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes.MethodNotAllowedException>(() => MonthlyAttendanceDAL.UpdateTimeSheetStatusInActiviti(new List<CrewTimesheetActivitiRequestDTO> { Request }, Login(47002)));
            var OtherSheet = new CrewTimesheetActivitiRequestDTO { TimeSheetId = 47102, PROC_INST_ID_ = 47201, Status = "Approved" };
            Db.Exec("delete from ACT_HI_COMMENT where PROC_INST_ID_ = '47201'");
            // With 47201's comment cleared, timesheet 47102 paired with process 47201 is still
            // refused, because that process's OBJECTID variable names timesheet 47101.
            Assert.Throws<Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes.MethodNotAllowedException>(() => MonthlyAttendanceDAL.UpdateTimeSheetStatusInActiviti(new List<CrewTimesheetActivitiRequestDTO> { OtherSheet }, Login(47002)));
        }

        [Fact]
        public void CrewCommentHistoryNamesWhoCommentedAndTheirOrganisation()
        {
            // Only process 47202, the one of timesheet 47102, has a comment; its USER_ID_ names
            // user 47002, whose name and the party of its branch 47001 give Name and Organisation.
            var History = MonthlyAttendanceDAL.CrewCommentHistory(47102, Login()).Single();
            Assert.Equal(("Client contact", "Ocean Client", "Approved", "Days agree with the rig log"), (History.Name, History.Organisation, History.Status, History.Comment));
            // The comment time is written as day, abbreviated month, two-digit year and 24-hour
            // time.
            Assert.Equal("10-Feb-26 11:15", History.TimeStamp);
            // Timesheet 47101 is known but has no comment, so its history is empty rather than
            // refused; only an unknown id such as 47999 throws.
            Assert.Empty(MonthlyAttendanceDAL.CrewCommentHistory(47101, Login()));
            Assert.Throws<Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes.MethodNotAllowedException>(() => MonthlyAttendanceDAL.CrewCommentHistory(47999, Login()));
        }

        [Fact]
        public void PickListsBasedOnClientGiveTheCrewProjectsAndWorkTypesOfItsTimesheets()
        {
            // The seeded posting links employee 47001, allocation 47001 through detail 47001 and
            // work type 47001 to party 47001, and the three client pick lists read crew, project
            // description and work type code from it.
            var CriteriaDTO = Caller.Criteria(("PartyId", 47001), ("PeriodFrom", "2026-01-01"), ("PeriodTo", "2026-03-31"));
            Assert.Equal(new[] { "JM01" }, MonthlyAttendanceDAL.CrewSelectListBasedOnClient(-1, -1, CriteriaDTO, Login()).Select(Employee => Employee.Code));
            Assert.Equal(new[] { "Rig A drilling" }, MonthlyAttendanceDAL.ProjectSelectListBasedOnClient(-1, -1, CriteriaDTO, Login()).Select(Project => Project.Description));
            Assert.Equal(new[] { "RIG" }, MonthlyAttendanceDAL.WorkTypeSelectListBasedOnClient(-1, -1, CriteriaDTO, Login()).Select(WorkType => WorkType.Code));
            // The work type list also accepts a ProjectId in place of a period range.
            Assert.Equal(new[] { "RIG" }, MonthlyAttendanceDAL.WorkTypeSelectListBasedOnClient(-1, -1, Caller.Criteria(("PartyId", 47001), ("ProjectId", 47001)), Login()).Select(WorkType => WorkType.Code));
            // A PeriodFrom after both the posting's TODATE and its PLANTODATE leaves the crew list
            // empty.
            Assert.Empty(MonthlyAttendanceDAL.CrewSelectListBasedOnClient(-1, -1, Caller.Criteria(("PartyId", 47001), ("PeriodFrom", "2026-05-01")), Login()));
            // Without a PartyId the project list throws instead of listing every client's
            // projects.
            Assert.Throws<Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes.MethodNotAllowedException>(() => MonthlyAttendanceDAL.ProjectSelectListBasedOnClient(-1, -1, Caller.Criteria(("PeriodFrom", "2026-01-01")), Login()));
        }

        [Fact]
        public void PickListsBasedOnClientTakeAPostingThatOverlapsOnlyPartOfThePeriod()
        {
            // This range starts after the posting's TODATE but still overlaps the span from
            // PLANFROMDATE to PLANTODATE, and the posting is expected in all three lists.
            var CriteriaDTO = Caller.Criteria(("PartyId", 47001), ("PeriodFrom", "2026-04-01"), ("PeriodTo", "2026-05-31"));
            Assert.Equal(new[] { "JM01" }, MonthlyAttendanceDAL.CrewSelectListBasedOnClient(-1, -1, CriteriaDTO, Login()).Select(Employee => Employee.Code));
            Assert.Equal(new[] { "Rig A drilling" }, MonthlyAttendanceDAL.ProjectSelectListBasedOnClient(-1, -1, CriteriaDTO, Login()).Select(Project => Project.Description));
            Assert.Equal(new[] { "RIG" }, MonthlyAttendanceDAL.WorkTypeSelectListBasedOnClient(-1, -1, CriteriaDTO, Login()).Select(WorkType => WorkType.Code));
        }

        [Fact]
        public void GetPostingPositionBasedMonthlyAttendaceWithWageRuleGivesThePostingsRateAndStoredDays()
        {
            // Timesheet row 47011 carries the posting's site subtype and wage rule version 47001
            // with rate 250, so it comes back with its 10 stored days; yard row 47012, whose
            // WAGERULEVERSIONID is -1, does not appear.
            var Rows = MonthlyAttendanceDAL.GetPostingPositionBasedMonthlyAttendaceWithWageRule(-1, -1, Caller.Criteria(("PayPeriodId", 47001), ("PartyId", 47001)), Login());
            var Row = Rows.Single();
            Assert.Equal((47001, 250m, 47011, 10.0), (Row.WageRuleVersionId, Row.WageRate, Row.MonthlyAttendanceId, Row.MonthlyAttendancePresentDays));
            Assert.Equal(("Rigger", "Site", "JM01"), (Row.WorkTypeName, Row.WorkSubTypeName, Row.EmployeeCode));
            // Leaving out PayPeriodId is refused even with a PartyId.
            Assert.Throws<Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes.MethodNotAllowedException>(() => MonthlyAttendanceDAL.GetPostingPositionBasedMonthlyAttendaceWithWageRule(-1, -1, Caller.Criteria(("PartyId", 47001)), Login()));
        }

        [Fact]
        public void GetMonthlyAttendaceStandardDataLoadGivesStoredAttendanceWithItsWageRule()
        {
            // The standard load returns the same stored row 47011 with its wage rule version's
            // rate, the subtype name and the version's EFFECTIVETO.
            var Rows = MonthlyAttendanceDAL.GetMonthlyAttendaceStandardDataLoad(-1, -1, Caller.Criteria(("PayPeriodId", 47001), ("PartyId", 47001)), Login());
            var Row = Rows.Single();
            Assert.Equal((47011, 250m, "Site"), (Row.MonthlyAttendanceId, Row.WageRate, Row.WorkSubTypeName));
            Assert.Equal(new DateTime(2026, 6, 30), Row.WageGroupEffectiveTo);
        }

        [Fact]
        public void TimeSheetStatusBasedOnDeployerInputGivesEachMonthsPostingWithItsTimesheetStatus()
        {
            // The crew account text is matched against CREWACCOUNTID in MEMPLOYEEADDON, and the
            // range reaches into pay periods 47001 and 47002, so one row per period comes back,
            // each from that period's start.
            var Rows = MonthlyAttendanceDAL.TimeSheetStatusBasedOnDeployerInput("4700001", "2026-01-05", "2026-02-20", Login());
            Assert.Equal(new[] { "01-Jan-2026", "01-Feb-2026" }, Rows.Select(Row => Row.FromDate));
            // Timesheet 47101, with status 0 and no decision, shows as Pending Verification;
            // timesheet 47102, with status 1 and an Approved comment, shows as Approved.
            Assert.Equal(new[] { "Pending Verification", "Approved" }, Rows.Select(Row => Row.TimeSheetStatus));
            // CrewId is the addon's DEPCODE read as a number, ToDate is the pay period's end, and
            // TimeSheetFilledToDate is the latest ATTENDANCETODATE among the period's timesheet
            // rows, taken from yard row 47012.
            Assert.Equal((901, "Ravi", "31-Jan-2026", "15-Jan-2026"), (Rows[0].CrewId, Rows[0].FirstName, Rows[0].ToDate, Rows[0].TimeSheetFilledToDate));
        }
    }
}
