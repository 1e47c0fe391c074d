/*
 * Exercises EmployeeDAL's statutory updates, shift-pattern update and a range of head-count,
 * attendance, duplicate, version, picklist, break-up, tax-declaration, MISC and crew-cost reports.
 * The test data lives in the ID range 54000–55999. xUnit builds a new instance for every test, so
 * the constructor clears and reseeds that range before each one, and a test may change rows
 * freely. Each test builds criteria and a login with Caller, calls one DAL method, and checks the
 * rows, JSON or count it gets back. Some tests read MEMPLOYEE columns back through the Employee
 * helper instead.
 */
using System;
using System.Linq;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.PayrollDAL.CustomeCode.Employee;
using Evrenia.PayrollDAL.DTO.Employee;
using Newtonsoft.Json.Linq;
using Xunit;

using static Evrenia.PayrollDAL.Tests.Caller;

namespace Evrenia.PayrollDAL.Tests
{
    /// <summary>
    /// Many assertions filter to the fixture's ids, codes or 'HC ' department names, so other rows
    /// in the same database do not change their outcome.
    /// </summary>
    public class EmployeeDALHeadCountTests
    {
        /// <summary>
        /// xUnit creates the class once per test, so each test gets its own instance.
        /// </summary>
        private readonly EmployeeDAL EmployeeDAL = new EmployeeDAL();

        // Two units and departments, three employees with their punches, canteen days, versions, pay processes and a tax
        // declaration; a rotating and a fixed shift pattern; one budget period of two quarters.
        public EmployeeDALHeadCountTests()
        {
            // The deletes come first, so a rerun or an earlier test's changes never leave stale
            // rows behind. Every delete is bounded to 54000–55999; Z_CANTEEN_ATTENDANCE is bounded
            // by employee id instead. @born is today minus 360 months, so HC01 and HC02 are
            // exactly 30 years old on any run date, which the break-up test relies on. Punch and
            // canteen times are minutes after midnight: 540 is 09:00 and 1080 is 18:00. HC03 left
            // on 2026-05-15, and the other two carry a 2099 resignation date.
            Db.Exec(@"delete from MEMPLOYEE where EMPLOYEEID between 54000 and 55999;
                delete from MDEPARTMENT where DEPARTMENTID between 54000 and 55999;
                delete from MSHIFTPATTERNDETAIL where SHIFTPATTERNDETAILID between 54000 and 55999;
                delete from MSHIFTPATTERNDAYS where SHIFTPATTERNDAYSID between 54000 and 55999;
                delete from MSHIFTPATTERN where SHIFTPATTERNID between 54000 and 55999;
                delete from MGBPERIODDETAIL where GBPERIODDETAILID between 54000 and 55999;
                delete from MGBPERIOD where GBPERIODID between 54000 and 55999;
                delete from TPUNCH where PUNCHID between 54000 and 55999;
                delete from Z_CANTEEN_ATTENDANCE where EMPLOYEEID between 54000 and 55999;
                delete from Z_MLUNCH where LUNCHID between 54000 and 55999;
                delete from MSHIFT where SHIFTID between 54000 and 55999;
                delete from MORGANIZATIONUNIT where OUID between 54000 and 55999;
                delete from MUSERACCESSRIGHTS where USERACCESSRIGHTSID between 54000 and 55999;
                delete from MEMPLOYEEVERSION where EMPLOYEEVERSIONID between 54000 and 55999;
                delete from TPAYPROCESSADDON where PAYPROCESSADDONID between 54000 and 55999;
                delete from TPAYPROCESS where PAYPROCESSID between 54000 and 55999;
                delete from MPAYPERIOD where PAYPERIODID between 54000 and 55999;
                delete from MGCM where GCMID between 54000 and 55999;
                delete from MPAYCONFIGURATION where PAYCONFIGURATIONID between 54000 and 55999;
                delete from TDECLARATIONDETAIL where DECLARATIONDETAILID between 54000 and 55999;
                delete from TDECLARATION where DECLARATIONID between 54000 and 55999;
                delete from MPERIOD where PERIODID between 54000 and 55999;
                delete from MTDSCONTACT where TDSCONTACTID between 54000 and 55999;
                delete from MADDRESS where ADDRESSID between 54000 and 55999;
                delete from TMMDETAIL where DOCUMENTDETAILID between 54000 and 55999;
                delete from TMMHEAD where DOCUMENTID between 54000 and 55999;
                delete from MBIZTRANSACTIONTYPE where BIZTRANSACTIONTYPEID between 54000 and 55999;
                delete from TCLAIMDETAIL where CLAIMDETAILID between 54000 and 55999;
                delete from TCLAIM where CLAIMID between 54000 and 55999;
                delete from MSERVICERULEVERSION where SERVICERULEVERSIONID between 54000 and 55999;
                delete from MSERVICERULE where SERVICERULEID between 54000 and 55999;
                delete from MPARTY where PARTYID between 54000 and 55999;
                delete from MALLOCATION where ALLOCATIONID between 54000 and 55999;
                insert into MDEPARTMENT (DEPARTMENTID, DEPARTMENTCODE, DEPARTMENTNAME) values (54001, 'HCS', 'HC Stores'), (54002, 'HCA', 'HC Accounts');
                insert into MORGANIZATIONUNIT (OUID, ORGANIZATIONUNITCODE, ORGANIZATIONUNITNAME) values (54001, 'HCP', 'HC Plant'), (54002, 'HCO', 'HC Office');
                insert into MEMPLOYEE (EMPLOYEEID, EMPLOYEECODE, EMPLOYEENAME, FATHERNAME, DEPARTMENTID, SHIFTID, WORKOUID, SEX, EMPLOYEESTATUS, STATUS, DATEOFBIRTH, DATEOFJOINING, DATEOFRESIGNATION, ADHARNUMBER,
                    UNITID, SALARYGRADEID, DESIGNATIONID, WORKTYPEID, EMPLOYEETYPEID, STAFFTYPEID, PANNUMBER) values
                    (54001, 'HC01', 'Asha Rao', 'Mohan Rao', 54001, 54001, 54001, 1, 0, 0, @born, '2020-01-01', '2099-12-31', '5400 0001', 54001, 54001, 54001, 54001, 54001, 54001, 'AAAPR1234A'),
                    (54002, 'HC02', 'Bala Iyer', 'Ravi Iyer', 54001, 54001, 54001, 0, 0, 0, @born, '2026-02-10', '2099-12-31', null, 54001, 54001, 54001, 54001, 54001, 54001, null),
                    (54003, 'HC03', 'Chitra Nair', 'Mohan Nair', 54002, 54001, 54002, 1, 0, 5, '1990-01-01', '2021-06-01', '2026-05-15', null, 54001, 54001, 54001, 54001, 54001, 54001, null);
                insert into MUSERACCESSRIGHTS (USERACCESSRIGHTSID, USERID, OUID) values (54001, 54001, 54001);
                insert into MSHIFT (SHIFTID, SHIFTCODE, SHIFTDESCRIPTION) values (54001, 'GEN', 'General');
                insert into Z_MLUNCH (LUNCHID, FROMTIME, TOTIME) values (54001, 780, 810);
                insert into Z_CANTEEN_ATTENDANCE (EMPLOYEEID, ATTENDANCEDATE, OUID, SHIFTID, LUNCHID, IN1, OUT1, IN2, OUT2, LUNCHFROMTIME, LUNCHTOTIME, LUNCH_LATEIN, LUNCHEXCESSSHORT) values
                    (54001, '2026-05-04', 54001, 54001, 54001, 540, 785, 820, 1080, 785, 820, 10, 5), (54002, '2026-05-05', 54001, 54001, 54001, 545, 790, 815, 1085, 790, 815, 5, 0);
                insert into TPUNCH (PUNCHID, EMPLOYEEID, ATTENDANCEDATE, PUNCHDATE, PUNCHTIME, PUNCHSTATUS, PUNCHTYPE) values
                    (54001, 54001, '2026-05-04', '2026-05-04', 540, 0, 0), (54002, 54001, '2026-05-04', '2026-05-04', 780, 1, 0),
                    (54003, 54001, '2026-05-04', '2026-05-04', 825, 0, 0), (54004, 54001, '2026-05-04', '2026-05-04', 1080, 1, 0),
                    (54005, 54002, '2026-05-04', '2026-05-04', 550, 0, 0), (54006, 54002, '2026-05-04', '2026-05-04', 1070, 1, 0);
                insert into MEMPLOYEEVERSION (EMPLOYEEVERSIONID, EMPLOYEEID, EMPLOYEECODE, EMPLOYEENAME, VERSIONFROM) values
                    (54001, 54001, 'HC01', 'Asha Rao', '2026-01-01'), (54002, 54001, 'HC01', 'Asha Rao', '2026-04-01'), (54004, 54001, 'HC01', 'Asha Rao', '2026-06-01'), (54003, 54002, 'HC02', 'Bala Iyer', '2026-04-01');
                insert into MPAYPERIOD (PAYPERIODID, PAYPERIODCODE, PAYPERIODNAME, FROMDATE, TODATE) values (54001, 'APR26', 'April 2026', '2026-04-01', '2026-04-30'), (54002, 'MAY26', 'May 2026', '2026-05-01', '2026-05-31');
                insert into MGCM (GCMID, GCMCODE, GCMNAME) values (54001, 'MGR', 'Manager');
                insert into MPAYCONFIGURATION (PAYCONFIGURATIONID, PAYCONFIGURATIONCODE, PAYCONFIGURATIONNAME) values (54001, 'STAFF', 'Staff pay');
                insert into TPAYPROCESS (PAYPROCESSID, EMPLOYEEID, PAYPERIODID, OUID, PAYCONFIGID, PRESENTDAYS, WORKEDDAYS) values
                    (54001, 54001, 54001, 54001, 54001, 30, 28), (54002, 54001, 54002, 54001, 54001, 31, 31), (54003, 54002, 54001, 54001, 54001, 30, 30);
                insert into MPERIOD (PERIODID, PERIODCODE, PERIODNAME, FROMDATE, TODATE) values (54001, 'FY27', 'FY 2026-27', '2026-04-01', '2027-03-31');
                insert into TDECLARATION (DECLARATIONID, EMPLOYEEID, PERIODID, PLANNUMBER, PLANDATE, PLANSTATUS, LOCKSTATUS, STATUS, REMARKS) values (54001, 54001, 54001, 1, '2026-04-15', 1, 0, 0, 'Plan 1');
                insert into MTDSCONTACT (TDSCONTACTID, EMPLOYEEID, NAME, PAN, ADDRESSLINE1, ADDRESSLINE2) values (54001, 54001, 'Latha Menon', 'AAAPM5678B', '4 Hill Road', 'Pune');
                insert into TDECLARATIONDETAIL (DECLARATIONDETAILID, DECLARATIONID, SLNO, DECLARATIONTYPE, APPROVEDAMOUNT, TDSCONTACTID, FROMPERIOD, TOPERIOD, ISMETRO, PARTICULARS) values
                    (54001, 54001, 1, 2, 60000, 54001, '2026-04-01', '2027-03-31', 0, null), (54002, 54001, 2, 1, 20000, null, null, null, null, 'Goa trip');
                insert into MADDRESS (ADDRESSID, OBJECTTYPEID, OBJECTID, ADDRESSTYPE, ADDRESSLINE1, ADDRESSLINE2, ADDRESSLINE3) values (54001, -1399999905, 54001, 0, '1 Lake View', ' Chennai', ' 600001');
                insert into MSHIFTPATTERN (SHIFTPATTERNID, SHIFTPATTERNCODE, SHIFTPATTERNNAME, PATTERNTYPE) values (54001, 'ROT', 'Rotation', 1), (54002, 'FIX', 'Fixed', 3);
                insert into MSHIFTPATTERNDAYS (SHIFTPATTERNDAYSID, SHIFTPATTERNID, SLNO) values (54001, 54001, 1), (54002, 54002, 1);
                insert into MSHIFTPATTERNDETAIL (SHIFTPATTERNDETAILID, SHIFTPATTERNDAYSID, SLNO) values (54001, 54001, 1), (54002, 54002, 1);
                insert into MGBPERIOD (GBPERIODID, GBPERIODCODE, GBPERIODNAME) values (54001, 'B26', 'Budget 2026');
                insert into MGBPERIODDETAIL (GBPERIODDETAILID, GBPERIODID, SLNO, SUBPERIODNAME, SUBPERIODFROMDATE, SUBPERIODTODATE) values
                    (54001, 54001, 1, 'Q1', '2026-01-01', '2026-03-31'), (54002, 54001, 2, 'Q2', '2026-04-01', '2026-06-30');", ("born", DateTime.Today.AddMonths(-360)));
        }

        private static object Employee(string Column, int Id = 54001)
        {
            return Db.Scalar("select " + Column + " from MEMPLOYEE where EMPLOYEEID = @id", ("id", Id));
        }

        /// <summary>
        /// Each statutory update must write the columns of the given employee and leave other
        /// employees untouched.
        /// </summary>
        [Fact]
        public void StatutoryLeavingAndJoiningUpdatesWriteTheEmployeeRow()
        {
            // The apostrophe in the reason checks that a value holding a single quote is stored
            // unchanged.
            EmployeeDAL.UpdateEmployeeESILeaving(new EmployeeESILeavingDTO { EmployeeESINumber = "ESI-9", EmployeeESIEndDate = new DateTime(2026, 4, 30), EmployeeReasonForESILeaving = "Crossed O'Neil's limit" }, 54001, Caller.Login());
            Assert.Equal("Crossed O'Neil's limit", Employee("REASONFORESILEAVING"));
            Assert.Equal(new DateTime(2026, 4, 30), Employee("ESIENDDATE"));

            EmployeeDAL.UpdateEmployeePFLeaving(new EmployeePFLeavingDTO { EmployeePFNumber = "PF-7", EmployeePFEndDate = new DateTime(2026, 5, 31), EmployeeReasonForPFLeaving = "Resigned", EmployeeIsPFApplicable = 0, EmployeePFStatus = 2 }, 54001, Caller.Login());
            // The flag and status are expected as shorts. Assert.Equal on object arrays compares
            // the boxed values, and a boxed int 0 would not equal a short 0.
            Assert.Equal(new object[] { "PF-7", new DateTime(2026, 5, 31), (short)0, (short)2 }, new[] { Employee("PFNUMBER"), Employee("PFENDDATE"), Employee("ISPFAPPLICABLE"), Employee("PFSTATUS") });

            // Joining overwrites the PF number that the leaving call just set, changing it from
            // PF-7 to PF-8.
            EmployeeDAL.UpdateEmployeePFJoining(new EmployeePFJoiningDTO { EmployeePFNumber = "PF-8", EmployeePFJoinDate = new DateTime(2026, 6, 1), EmployeeEmployeePFPercentage = 12, EmployeeIsFamilyPension = 1,
                EmployeeFamilyPensionPercentage = 8.33, EmployeeNominee = "Ravi", EmployeeNomineeRelation = "Son", EmployeeFamilyPensionNumber = "FP-1" }, 54001, Caller.Login());
            // The integer percentage 12 comes back as the double 12.0, so the expected array uses
            // doubles.
            Assert.Equal(new object[] { "PF-8", 12.0, 8.33, "Ravi", "Son", "FP-1" },
                new[] { Employee("PFNUMBER"), Employee("EMPLOYEEPFPERCENTAGE"), Employee("FAMILYPENSIONPERCENTAGE"), Employee("NOMINEE"), Employee("NOMINEERELATION"), Employee("FAMILYPENSIONNUMBER") });
            // Employee 54002 was never passed to these calls, so its PF number must still be null.
            Assert.Equal(DBNull.Value, Employee("PFNUMBER", 54002));
        }

        /// <summary>
        /// Detail 54001 reaches pattern ROT (PATTERNTYPE 1) through MSHIFTPATTERNDAYS 54001, and
        /// detail 54002 reaches pattern FIX (PATTERNTYPE 3).
        /// </summary>
        [Fact]
        public void ShiftPatternUpdateTakesTheGivenShiftOnlyForAFixedPattern()
        {
            EmployeeDAL.UpdateEmployeeShiftPattern(new EmployeeShiftPatternDTO { EmployeeId = 54001, ShiftPatternDetailId = 54001, EmployeePatternDate = new DateTime(2026, 7, 1), ShiftId = 54009 }, Caller.Login());
            // Under the rotating pattern the given ShiftId 54009 is not taken. SHIFTID keeps its
            // seeded 54001, while the detail id and pattern date are written.
            Assert.Equal(new object[] { 54001, new DateTime(2026, 7, 1), 54001 }, new[] { Employee("SHIFTPATTERNDETAILID"), Employee("PATTERNDATE"), Employee("SHIFTID") });

            // The same call on the fixed pattern's detail writes ShiftId 54009 into SHIFTID.
            EmployeeDAL.UpdateEmployeeShiftPattern(new EmployeeShiftPatternDTO { EmployeeId = 54001, ShiftPatternDetailId = 54002, EmployeePatternDate = new DateTime(2026, 7, 2), ShiftId = 54009 }, Caller.Login());
            Assert.Equal(new object[] { 54002, 54009 }, new[] { Employee("SHIFTPATTERNDETAILID"), Employee("SHIFTID") });
            // HC02 shares shift 54001 and must be untouched by updates made for HC01.
            Assert.Equal(54001, Employee("SHIFTID", 54002));
        }

        /// <summary>
        /// Counts are read as Existing/Joined/Resigned/Total for each department and for each
        /// sub-period of budget period 54001.
        /// </summary>
        [Fact]
        public void HeadCountReportCountsJoiningAndLeavingPerDepartmentAndQuarter()
        {
            // Keeps only the fixture's departments, whose names start with 'HC '.
            var Rows = EmployeeDAL.GetHeadCountReport(-1, -1, Caller.Criteria(("GBPeriodId", 54001)), Caller.Login())
                .Where(Row => Row.DepartmentName.StartsWith("HC ")).Select(Row => $"{Row.DepartmentName} {Row.GBPeriodName} {Row.Existing}/{Row.Joined}/{Row.Resigned}/{Row.Total}");
            // Q1 runs January–March 2026 and Q2 April–June 2026. In Stores, HC01 joined in 2020
            // and HC02 on 2026-02-10, which gives 1/1/0/2 in Q1 and 2/0/0/2 in Q2. In Accounts,
            // HC03 joined in 2021 and left on 2026-05-15, which gives 1/0/0/1 in Q1 and 1/0/1/0 in
            // Q2. The expected order is department, then quarter.
            Assert.Equal(new[] { "HC Accounts Q1 1/0/0/1", "HC Accounts Q2 1/0/1/0", "HC Stores Q1 1/1/0/2", "HC Stores Q2 2/0/0/2" }, Rows);

            // A sub-period id, passed here as a string, narrows the report to that quarter, so
            // Stores shows only Q2.
            Assert.Equal(new[] { "Q2" }, EmployeeDAL.GetHeadCountReport(-1, -1, Caller.Criteria(("GBPeriodId", 54001), ("GBPeriodDetailId", "54002")), Caller.Login())
                .Where(Row => Row.DepartmentName == "HC Stores").Select(Row => Row.GBPeriodName));
        }
    
        /// <summary>
        /// The DAL returns the caller's SQL with the criteria appended, and the test runs that SQL
        /// itself.
        /// </summary>
        [Fact]
        public void CriteriaOfTheAnalysisAndFormReportsNarrowTheCallersSql()
        {
            // The test expects no budget period named 'Budget 2025', so the count is the long 0L,
            // matching count(*)'s bigint result.
            Assert.Equal(0L, Db.Scalar(EmployeeDAL.GetHeadCountAnalysisReport("select count(*) from MGBPERIOD mgperiod where 1=1", Caller.Criteria(("PeriodName", "Budget 2025")), Caller.Login())));
        }

        [Fact]
        public void LatestPayRevisionCriteriaFilterThePayConfiguration()
        {
            // Only HC02 gets pay configuration 54001, so filtering on that configuration must
            // leave 54002 as the first value.
            Db.Exec("update MEMPLOYEE set PAYCONFIGURATIONID = 54001 where EMPLOYEEID = 54002");
            Assert.Equal(54002, Db.Scalar(EmployeeDAL.GetEmployeesDetailLastestPayRevision("select c.EMPLOYEEID from MEMPLOYEE c where c.EMPLOYEEID between 54000 and 55999",
                Caller.Criteria(("PAYCONFIGURATIONID", 54001)), Caller.Login())));
        }

        [Fact]
        public void LegacyFormCriteriaFilterTheUnitDepartmentAndSex()
        {
            // Unit 54001, department Stores and sex 0 match only HC02. HC01 has sex 1, and HC03
            // works in unit 54002 in Accounts.
            string Sql = EmployeeDAL.GetEmployeesDetailWithLegecyFormReport("select count(*) from MEMPLOYEE emp, MORGANIZATIONUNIT ouunit, MEMPLOYEE empdesg where emp.WORKOUID = ouunit.OUID and empdesg.EMPLOYEEID = emp.EMPLOYEEID",
                Caller.Criteria(("OUId", 54001), ("DepartmentId", 54001), ("Sex", 0)), Caller.Login());
            Assert.Equal(1L, Db.Scalar(Sql));
        }

        /// <summary>
        /// The punches of one day are paired into first and second in/out times and a break.
        /// </summary>
        [Fact]
        public void BreakTimeReportPairsThePunchesOfADay()
        {
            var Day = Caller.Criteria(("PeriodFromDate", Epoch(2026, 5, 4)), ("PeriodToDate", Epoch(2026, 5, 4)), ("OUId", "54001"));
            var Rows = EmployeeDAL.GetBreakTimeReport(-1, -1, Day, Caller.Login())
                .OrderBy(Row => Row.EmployeeCode).Select(Row => $"{Row.EmployeeCode} {Row.CallINTIME1}-{Row.CallOUTTIME1} {Row.CallINTIME2}-{Row.CallOUTTIME2} {Row.CallBREAKDURATION}");
            // HC01's four punches at 540, 780, 825 and 1080 give 09:00-13:00 and 13:45-18:00, with
            // a break of 825 - 780 = 45 minutes. HC02 has only the punches at 550 and 1070. These
            // are expected as 09:10 in and 17:50 out, with the unpaired middle times and the break
            // shown as 00:00.
            Assert.Equal(new[] { "HC01 09:00-13:00 13:45-18:00 00:45", "HC02 09:10-00:00 00:00-17:50 00:00" }, Rows);
            // The call with true returns one row, and its NumberOfRecords must equal the two
            // employees listed above.
            Assert.Equal(2, EmployeeDAL.GetBreakTimeReport(-1, -1, Day, Caller.Login(), true).Single().NumberOfRecords);
        }

        [Fact]
        public void BreakTimeDetailReportListsTheCanteenDayWithinThePeriod()
        {
            // The period starts on 2026-05-05, so HC01's canteen day of 4 May is left out and only
            // HC02's day of 5 May remains.
            var May = Caller.Criteria(("OUId", 54001), ("PeriodFrom", Epoch(2026, 5, 5)), ("PeriodTo", Epoch(2026, 5, 31)));
            var Row = Assert.Single(EmployeeDAL.GetBreakTimeDetailReport(-1, -1, May, Caller.Login()));
            Assert.Equal(1, EmployeeDAL.GetBreakTimeDetailReport(-1, -1, May, Caller.Login(), true).Single().NumberOfRecords);
            // HC02's OUT1 790, IN2 815 and LUNCH_LATEIN 5 show as 13:10, 13:35 and 00:05. The unit
            // and shift names come from MORGANIZATIONUNIT and MSHIFT 54001.
            Assert.Equal(("HC02", "HC Plant", "General", "13:10", "13:35", "00:05"), (Row.EmployeeCode, Row.OUName, Row.ShiftName, Row.CallOUTTIME1, Row.CallINTIME2, Row.CallLATEIN));
        }

        [Fact]
        public void DuplicateEmployeeMatchesNamePartsAndExactNumbers()
        {
            // 'Mohan' matches the father names 'Mohan Rao' and 'Mohan Nair', so a name part is
            // enough. Results are cut to the fixture range because other employees in the database
            // may match too.
            Assert.Equal(new[] { "HC01", "HC03" }, EmployeeDAL.GetDuplicateEmployee(Caller.Criteria(("FatherName", "Mohan")), Caller.Login())
                .Where(Duplicate => Duplicate.EmployeeId >= 54000 && Duplicate.EmployeeId <= 55999).Select(Duplicate => Duplicate.EmployeeCode).OrderBy(Code => Code));
            // Adding the Aadhaar number '5400 0001', which only HC01 holds in the fixture, narrows
            // the match to 54001.
            Assert.Equal(new[] { 54001 }, EmployeeDAL.GetDuplicateEmployee(Caller.Criteria(("FatherName", "Mohan"), ("AdharNumber", "5400 0001")), Caller.Login()).Select(Duplicate => Duplicate.EmployeeId));
        }

        [Fact]
        public void EmployeeVersionsOfOneEmployeeAndThoseInAPayProcess()
        {
            // Employee 54001 has three versions, from January, April and June 2026. Ordering the
            // ids makes the check independent of the report's row order.
            Assert.Equal(new[] { 54001, 54002, 54004 }, EmployeeDAL.GetEmployeeVersionPicklistList(-1, -1, Caller.Criteria(("EmployeeId", 54001)), Caller.Login()).Select(VersionLine => VersionLine.EmployeeVersionId).OrderBy(Id => Id));
            // Adding version id 54002 leaves that single version.
            Assert.Equal("HC01", Assert.Single(EmployeeDAL.GetEmployeeVersionPicklistList(-1, -1, Caller.Criteria(("EmployeeId", 54001), ("EmployerVersionId", 54002)), Caller.Login())).EmployeeCode);

            // HC01 has pay processes only for April and May 2026. The version starting 1 April is
            // expected back, and the one starting 1 June is not.
            var InPay = EmployeeDAL.GetEmployeeVersionInPayProcess(Caller.Criteria(("EmployeeId", 54001), ("VersionFrom", "2026-04-01")), Caller.Login());
            Assert.Equal(new DateTime(2026, 4, 1), Assert.Single(InPay).VersionFrom);
            Assert.Empty(EmployeeDAL.GetEmployeeVersionInPayProcess(Caller.Criteria(("EmployeeId", 54001), ("VersionFrom", "2026-06-01")), Caller.Login()));
        }

        /// <summary>
        /// User 54001's only access right is unit 54001, where HC01 and HC02 work. HC03 works in
        /// unit 54002.
        /// </summary>
        [Fact]
        public void NewEmployeeMultiPicklistShowsOnlyTheUsersUnits()
        {
            // Code, name and Aadhaar are all given 'Iyer', but only HC02's name contains it.
            var Picks = EmployeeDAL.GetNewEmployeeMultiPicklists(-1, -1, Caller.Criteria(("Code", "Iyer"), ("Name", "Iyer"), ("AadhaarNumber", "Iyer")), new LoginDTO { UserId = 54001, WorkOUId = 54001 });
            // The picklist name is the employee name, then the code in parentheses, then a
            // trailing space.
            Assert.Equal(new[] { "Bala Iyer ( HC02 ) " }, Picks.Select(Pick => Pick.Name));
            // 'HC0' matches all three codes. Only the two in the user's unit are expected, even
            // though this login carries no work unit.
            Assert.Equal(2, EmployeeDAL.GetNewEmployeeMultiPicklists(-1, -1, Caller.Criteria(("Code", "HC0"), ("Name", "HC0"), ("AadhaarNumber", "HC0")), new LoginDTO { UserId = 54001 }).Count);
        }

        [Fact]
        public void NewEmployeeMultiPicklistSearchesByTheNameAlone()
        {
            // Only the name criterion is given; without code or Aadhaar the search must still find
            // HC02.
            var Picks = EmployeeDAL.GetNewEmployeeMultiPicklists(-1, -1, Caller.Criteria(("Name", "Iyer")), new LoginDTO { UserId = 54001 });
            Assert.Equal(new[] { "Bala Iyer ( HC02 ) " }, Picks.Select(Pick => Pick.Name));
        }

        [Fact]
        public void BreakUpOfAUnitSplitsBySexTenureAndAgeAndByDepartment()
        {
            // Sets HC01's joining date 77 months ago and HC02's 78 months ago, since the offset is
            // EMPLOYEEID - 54001 months. HC03 works in unit 54002 and stays out of this break-up.
            Db.Exec("update MEMPLOYEE set DATEOFJOINING = @joined - (EMPLOYEEID - 54001) * interval '1 month' where EMPLOYEEID in (54001, 54002)", ("joined", DateTime.Today.AddMonths(-77)));
            var AllDepartments = Assert.Single(EmployeeDAL.GetBreakUpEmployees(Caller.Criteria(("OUId", 54001)), Caller.Login()));
            // Sex 0 is counted male and sex 1 female, so HC02 and HC01 give one each, and 50% are
            // male. Tenures of 6y5m and 6y6m are expected to average 6 years 5 months. Both
            // employees are exactly 30 years old from @born, so the average age is 30 years 0
            // months.
            Assert.Equal((1, 1, 2, 50.0, 6.0, 5.0, 30.0, 0.0), (AllDepartments.Male, AllDepartments.Female, AllDepartments.Total, AllDepartments.MalePercent, AllDepartments.AvgTenureYears, AllDepartments.AvgTenureMonths, AllDepartments.AvgAgeYears, AllDepartments.AvgAgeMonths));

            // Moving HC02 to Accounts spreads the unit's two employees over two departments.
            Db.Exec("update MEMPLOYEE set DEPARTMENTID = 54002 where EMPLOYEEID = 54002");
            var ByDepartment = EmployeeDAL.GetDepartmentWiseBreakUpEmployees(Caller.Criteria(("OUId", 54001)), Caller.Login());
            // Lines read department, female/male, then share. Accounts holds male HC02 and Stores
            // holds female HC01, each 50% of the unit, and a Total line gives 100%. Sorting the
            // lines makes the check order-free.
            Assert.Equal(new[] { "HC Accounts 0/1 50.00", "HC Stores 1/0 50.00", "Total 1/1 100.00" },
                ByDepartment.Select(Share => $"{Share.DepartmentName} {Share.Female}/{Share.Male} {Share.SharePercent:0.00}").OrderBy(Line => Line));
        }
    
        [Fact]
        public void Form12BBReportGivesTheCaptionLinesOfEachSectionWithTheDeclaredAmounts()
        {
            // Plan 1 of HC01 for financial year 54001, which holds one rent-like detail and one
            // travel detail.
            var Declared = Caller.Criteria(("PeriodId", 54001), ("EmployeeId", 54001));
            var Rows = EmployeeDAL.GETForm12BBReport(-1, -1, Declared, Caller.Login());
            // Only two details are declared, yet 24 lines are expected because the caption lines
            // of every section are listed as well.
            Assert.Equal(24, Rows.Count);
            // The count-only call must report the same 24 lines.
            Assert.Equal(24, EmployeeDAL.GETForm12BBReport(-1, -1, Declared, Caller.Login(), true).Single().NumberOfRecords);
            // Section 1 lines are sorted by SlNo so they can be picked out by position.
            var Rent = Rows.Where(Row => Row.SectionType == 1).OrderBy(Row => Row.SlNo).ToList();
            // The 60000 approved for detail 1 is expected on the second line, its TDS contact name
            // on the third, and its from and to dates on the sixth.
            Assert.Equal((60000m, "Latha Menon", "From01 Apr 2026 To 31 Mar 2027 - Metro"), (Rent[1].Amount, Rent[2].Particulars, Rent[5].Particulars));
            // The single section 2 line is the 'Goa trip' detail. Its address is HC01's three
            // MADDRESS lines run together; the second and third are stored with a leading space.
            // The designation comes from MGCM 54001.
            Assert.Equal(("Goa trip", 20000m, "1 Lake View Chennai 600001", "Manager"), Rows.Where(Row => Row.SectionType == 2).Select(Row => (Row.Particulars, Row.Amount, Row.Address, Row.DesignationName)).Single());
            // Without a PeriodId the report throws NotFoundException rather than returning an
            // empty list.
            Assert.Throws<NotFoundException>(() => EmployeeDAL.GETForm12BBReport(-1, -1, Caller.Criteria(("EmployeeId", 54001)), Caller.Login()));
        }

        [Fact]
        public void MiscReportListsThePayProcessesWithLossOfPayDays()
        {
            var April = Caller.Criteria(("PayPeriodId", 54001), ("OUId", 54001));
            // Only HC01 is expected for April, and the 2 LOP days match 30 present days less 28
            // worked. HC02 worked 30 of 30.
            var Row = Assert.Single(JArray.Parse(EmployeeDAL.GetEmployeeMISCReport(-1, -1, April, Caller.Login())));
            // The count-only call returns its count as the string '1'.
            Assert.Equal("1", EmployeeDAL.GetEmployeeMISCReport(-1, -1, April, Caller.Login(), true));
            Assert.Equal(("HC01", 2m, 0, "Staff pay", "April 2026"), ((string)Row["EmployeeCode"], (decimal)Row["LOPDays"], (int)Row["PrevLOPDays"], (string)Row["PayConfigurationName"], (string)Row["PayPeriodName"]));
            // With LopOnly set to 1, both April pay processes come back, HC02's included.
            Assert.Equal(2, JArray.Parse(EmployeeDAL.GetEmployeeMISCReport(-1, -1, Caller.Criteria(("PayPeriodId", 54001), ("OUId", 54001), ("LopOnly", 1)), Caller.Login())).Count);

            // The stored days and the client variant read their own columns.
            Db.Exec(@"update TPAYPROCESS set LOPDAYS = case PAYPROCESSID when 54001 then 1.5 else 0 end, PREVLOPDAYS = 0 where PAYPROCESSID between 54001 and 54003;
                insert into TPAYPROCESSADDON (PAYPROCESSADDONID, PAYPROCESSID, L_LOP) values (54001, 54003, 3);");
            // Type 1 reads the stored LOPDAYS. Filtering to employee 54001 and pay period 54001
            // must give April only, not May's process 54002.
            var Stored = JArray.Parse(EmployeeDAL.GetEmployeeMISCReport(-1, -1, Caller.Criteria(("PayPeriodId", 54001), ("Type", 1), ("OnlyLOP", 0), ("EmployeeId", 54001)), Caller.Login()));
            Assert.Equal(new[] { "April 2026" }, Stored.Select(Row => (string)Row["PayPeriodName"]));

            // Only process 54003 (HC02, April) has an addon row, with L_LOP 3. Under this client's
            // login that value is expected as HC02's LOP days, and HC02 is the single line.
            var ClientLogin = Caller.Login(ClientId: -1399999814);
            var Variant = JArray.Parse(EmployeeDAL.GetEmployeeMISCReport(-1, -1, Caller.Criteria(("PayPeriodId", 54001), ("OUId", 54001)), ClientLogin));
            Assert.Equal(("HC02", 3m), Variant.Select(Row => ((string)Row["EmployeeCode"], (decimal)Row["LOPDays"])).Single());
        }
    
        [Fact]
        public void MiscReportOfTheStoredDaysKeepsToTheChosenPeriod()
        {
            // With no OnlyLOP criterion, the stored-days query must still keep to pay period 54001
            // and return April alone.
            var Stored = JArray.Parse(EmployeeDAL.GetEmployeeMISCReport(-1, -1, Caller.Criteria(("PayPeriodId", 54001), ("Type", 1), ("EmployeeId", 54001)), Caller.Login()));
            Assert.Equal(new[] { "April 2026" }, Stored.Select(Row => (string)Row["PayPeriodName"]));
        }
    
        [Fact]
        public void CrewCostSummaryAddsRecoverablePurchasesClaimsAndBillingLessTheCosts()
        {
            Db.Exec(@"insert into MPARTY (PARTYID, PARTYCODE, PARTYNAME) values (54001, 'OCN', 'Ocean Lines');
                insert into MALLOCATION (ALLOCATIONID, ALLOCATIONNAME) values (54001, 'Rig 7');
                insert into MBIZTRANSACTIONTYPE (BIZTRANSACTIONTYPEID, BIZTRANSACTIONTYPECODE, BIZTRANSACTIONCLASSID) values (54001, 'SO', 1), (54002, 'EXP', -1499999974);
                insert into TMMHEAD (DOCUMENTID, PARTYID, DOCUMENTNUMBER, DOCUMENTDATE, REFERENCENUMBER, BIZTRANSACTIONTYPEID) values
                    (54001, 54001, 'SO-1', '2026-04-20', 'PO-77', 54001), (54002, 54001, 'EX-1', '2026-05-10', 'EX-1', 54002);
                insert into TMMDETAIL (DOCUMENTDETAILID, DOCUMENTID, ALLOCATIONID, PRODUCTDESCRIPTION, REFERENCEDOCUMENTDETAILID, REFERENCEEMPLOYEEID, ITEMNETVALUEGC, ITEMNETVALUEFC, RECOVERYTYPE, RECOVERYPERCENTAGE) values
                    (54001, 54001, 54001, 'Crew hire', null, null, null, null, null, null),
                    (54002, 54002, 54001, 'Crew hire', 54001, 54001, 1000, 1000, 0, 40), (54003, 54002, 54001, 'Crew hire', 54001, 54001, 1000, 1000, 1, 0);
                insert into TCLAIM (CLAIMID, CLAIMDATE, EMPLOYEEID, OUID, MMDETAILID) values (54001, '2026-05-12', 54001, 54001, 54001);
                insert into TCLAIMDETAIL (CLAIMDETAILID, CLAIMID, CLAIMAMOUNT, RECOVERYTYPE, RECOVERYPERCENTAGE) values (54001, 54001, 250, 0, 40), (54002, 54001, 50, 2, 0);
                insert into MSERVICERULE (SERVICERULEID, SERVICERULECODE) values (54001, 'R1');
                insert into MSERVICERULEVERSION (SERVICERULEVERSIONID, SERVICERULEID, WORKSUBTYPEID, EFFECTIVEFROM, EFFECTIVETO, BILLRATE) values (54001, 54001, 54001, '2026-01-01', '2026-12-31', 500);
                update TPAYPROCESS set NETSALARY = 3000, MMDETAILID = 54001, RULEID = 54001, WORKSUBTYPEID = 54001, BILLDAYS = 10 where PAYPROCESSID = 54002;");
            // The May criteria match pay process 54002, the expense of 10 May and the claim of 12
            // May.
            var ReportCriteria = Caller.Criteria(("EmployeeId", 54001), ("PeriodFromDate", Epoch(2026, 5, 1)), ("PeriodToDate", Epoch(2026, 5, 31)));
            var Row = Assert.Single(JArray.Parse(EmployeeDAL.GetCrewCostReportSummary(-1, -1, ReportCriteria, Caller.Login())));
            // The recovery-type-0 line at 40% of 1000 gives 400 claimable, and the type-1 line
            // gives -1000. The 250 claim at 40% gives 100, and the type-2 claim of 50 gives -50.
            // The bill is 500 × 10 days = 5000, and net salary enters as -3000. Total = 400 - 1000
            // + 100 - 50 + 5000 - 3000 = 1450.
            Assert.Equal(("PO-77", "Ocean Lines", "Rig 7", 400m, -1000m, 100m, -50m, 5000m, -3000m, 1450m),
                ((string)Row["ReferenceNumber"], (string)Row["PartyName"], (string)Row["ProjectName"], (decimal)Row["ClaimPurchase"], (decimal)Row["NonClaimPurchase"],
                 (decimal)Row["ClaimClaimAmount"], (decimal)Row["NonClaimAmount"], (decimal)Row["BillValue"], (decimal)Row["NetSalary"], (decimal)Row["Total"]));
            Assert.Equal(2000m, (decimal)Row["PayPeriodValue"]);
        }
    }
}
