/*
 * Exercises EmployeeDAL's canteen, attendance, increment, shift, cost-centre, crew-cost, workflow,
 * dashboard, time-slip, posting, professional-tax, profile, CTC, location and mail-list reports,
 * plus one ESI save. The test data lives in the ID range 52000–53999. The constructor clears and
 * reseeds that range before each test, along with workflow history whose process ids start with
 * 'ea-' and the whole MDBLEVELSETTING table. Ravi (EA1, 52001) holds most masters and
 * transactions. Meena (EA2, 52002) adds a cost-centre pattern, allowed locations, a female row and
 * a recent pay revision. Tests pass criteria and a login from Caller and check the returned DTOs,
 * JSON or count rows.
 */
using System;
using System.Linq;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;
using Evrenia.PayrollDAL.CustomeCode.Employee;
using Newtonsoft.Json.Linq;
using Xunit;

using static Evrenia.PayrollDAL.Tests.Caller;

namespace Evrenia.PayrollDAL.Tests
{
    /// <summary>
    /// Some tests change fixture rows. The constructor's deletes and inserts restore them before
    /// the next test, and its alter table only adds columns that do not already exist.
    /// </summary>
    public class EmployeeDALProfileTests
    {
        /// <summary>
        /// xUnit creates the class once per test, so each test gets its own instance.
        /// </summary>
        private readonly EmployeeDAL EmployeeDAL = new EmployeeDAL();

        // One department, two employees: Ravi (cost centre, shift pattern, old pay revision, canteen punches, a posting) and Meena.
        public EmployeeDALProfileTests()
        {
            // MDBLEVELSETTING is emptied outright rather than by range, so its seeded row
            // (bill-days formula -1, geofencing 2) is the only row in it. Ravi's WORKOUID starts
            // as 1, and the later update moves him to unit 52001 along with his other master ids.
            // Meena keeps unit 1 unless a test copies Ravi's values. The alter table adds F_EAPTG
            // and F_EAPT, named after formula codes EAPTG and EAPT, which unit 52001's PT settings
            // point to. Attendance 52001 is the only day whose shift (52002) differs from its
            // previous shift (52001).
            Db.Exec(@"delete from TPUNCH where PUNCHID between 52000 and 53999;
                delete from TDAILYATTENDANCE where DAILYATTENDANCEID between 52000 and 53999;
                delete from TPOSTINGPOSITION where POSTINGPOSITIONID between 52000 and 53999;
                delete from TMMDETAIL where DOCUMENTDETAILID between 52000 and 53999;
                delete from TMMHEAD where DOCUMENTID between 52000 and 53999;
                delete from TCLAIMDETAIL where CLAIMDETAILID between 52000 and 53999;
                delete from TCLAIM where CLAIMID between 52000 and 53999;
                delete from MACTIVITY where ACTIVITYID between 52000 and 53999;
                delete from MBIZTRANSACTIONTYPE where BIZTRANSACTIONTYPEID between 52000 and 53999;
                delete from TPAYPROCESS where PAYPROCESSID between 52000 and 53999;
                delete from MPAYPERIOD where PAYPERIODID between 52000 and 53999;
                delete from MSERVICERULE where SERVICERULEID between 52000 and 53999;
                delete from MSERVICERULEVERSION where SERVICERULEVERSIONID between 52000 and 53999;
                delete from MPARTY where PARTYID between 52000 and 53999;
                delete from MPARTYBRANCH where PARTYBRANCHID between 52000 and 53999;
                delete from TPAYREVISION where PAYREVISIONID between 52000 and 53999;
                delete from MITEM where ITEMID between 52000 and 53999;
                delete from MPRICELIST where PRICELISTID between 52000 and 53999;
                delete from MPRICELISTDETAIL where PRICELISTDETAILID between 52000 and 53999;
                delete from MSHIFTPATTERN where SHIFTPATTERNID between 52000 and 53999;
                delete from MSHIFTPATTERNDAYS where SHIFTPATTERNDAYSID between 52000 and 53999;
                delete from MSHIFTPATTERNDETAIL where SHIFTPATTERNDETAILID between 52000 and 53999;
                delete from MDBLEVELSETTING;
                delete from MCOSTCENTER where COSTCENTERID between 52000 and 53999;
                delete from MCOSTCENTERTYPE where COSTCENTERTYPEID between 52000 and 53999;
                delete from MCOSTCENTERPATTERN where COSTCENTERPATTERNID between 52000 and 53999;
                delete from MCOSTCENTERPATTERNDETAIL where COSTCENTERPATTERNDETAILID between 52000 and 53999;
                delete from MSHIFT where SHIFTID between 52000 and 53999;
                delete from MLOCATION where LOCATIONID between 52000 and 53999;
                delete from ACT_HI_COMMENT where PROC_INST_ID_ like 'ea-%';
                delete from ACT_HI_TASKINST where PROC_INST_ID_ like 'ea-%';
                delete from ACT_HI_VARINST where PROC_INST_ID_ like 'ea-%';
                delete from MUSER where USERID between 52000 and 53999;
                insert into MUSER (USERID, USERCODE, USERNAME) values (52001, 'EAMGR', 'Manager');
                delete from TTIMESLIP where TIMESLIPID between 52000 and 53999;
                delete from MCODEDEFINE where CODEDEFINEID between 52000 and 53999;
                insert into MCODEDEFINE (CODEDEFINEID, CATEGORYCODE, ENTITYID) values (52001, 'EAEMP', -1399999905);
                delete from MWAGERULE where WAGERULEID between 52000 and 53999;
                delete from MWAGERULEVERSION where WAGERULEVERSIONID between 52000 and 53999;
                delete from MOULEVELSETTING where OUID between 52000 and 53999;
                delete from MITEMCATEGORY where ITEMCATEGORYID between 52000 and 53999;
                delete from MITEMSUBCATEGORY where ITEMSUBCATEGORYID between 52000 and 53999;
                delete from MFORMULA where FORMULAID between 52000 and 53999;
                delete from TPAYPROCESSADDON where PAYPROCESSADDONID between 52000 and 53999;
                delete from MORGANIZATIONGROUP where ORGANIZATIONGROUPID between 52000 and 53999;
                delete from MORGANIZATIONUNIT where OUID between 52000 and 53999;
                delete from MCOMPANY where COMPANYID between 52000 and 53999;
                delete from MBRANCH where BRANCHID between 52000 and 53999;
                delete from MDIVISION where DIVISIONID between 52000 and 53999;
                delete from MPAYGROUP where PAYGROUPID between 52000 and 53999;
                delete from MDAPOINTGROUP where DAPOINTGROUPID between 52000 and 53999;
                delete from MACCOUNT where ACCOUNTID between 52000 and 53999;
                delete from MBANKBRANCH where BANKBRANCHID between 52000 and 53999;
                delete from MEMPLOYEEADDON where EMPLOYEEADDONID between 52000 and 53999;
                delete from MCALENDAR where CALENDARID between 52000 and 53999;
                delete from MCURRENCY where CURRENCYID between 52000 and 53999;
                insert into MORGANIZATIONGROUP (ORGANIZATIONGROUPID, ORGANIZATIONGROUPCODE) values (52001, 'EAG');
                insert into MCOMPANY (COMPANYID, COMPANYCODE) values (52001, 'EAC');
                insert into MBRANCH (BRANCHID, BRANCHCODE) values (52001, 'EAB');
                insert into MDIVISION (DIVISIONID, DIVISIONCODE) values (52001, 'EAV');
                insert into MORGANIZATIONUNIT (OUID, ORGANIZATIONUNITCODE, ORGANIZATIONUNITNAME, COMPANYID, BRANCHID, DIVISIONID) values (52001, 'EAU', 'East unit', 52001, 52001, 52001);
                insert into MPAYGROUP (PAYGROUPID, PAYGROUPCODE) values (52001, 'EAP');
                insert into MDAPOINTGROUP (DAPOINTGROUPID, DAPOINTGROUPCODE) values (52001, 'EAD');
                insert into MACCOUNT (ACCOUNTID, ACCOUNTCODE) values (52001, 'EAA');
                insert into MBANKBRANCH (BANKBRANCHID, BANKBRANCHCODE, BANKID) values (52001, 'EABB', 52011);
                insert into MEMPLOYEEADDON (EMPLOYEEADDONID, EMPLOYEEID) values (52001, 52001);
                insert into MCALENDAR (CALENDARID, CALENDARCODE) values (52001, 'EAK');
                insert into MCURRENCY (CURRENCYID, CURRENCYCODE) values (52001, 'INR');
                delete from MEMPLOYEESALARY where EMPLOYEESALARYID between 52000 and 53999;
                delete from MVILLAGE where VILLAGEID between 52000 and 53999;
                insert into MVILLAGE (VILLAGEID, VILLAGECODE) values (52001, 'EAVL');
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
                insert into MDBLEVELSETTING (DBLEVELSETTINGID, BILLDAYSFORMULAID, GEOFENCING) values (52001, -1, 2);
                insert into ACT_HI_VARINST (PROC_INST_ID_, NAME_, TEXT_) values ('ea-2', 'DATABASENAME', 'payroll'), ('ea-2', 'TYPE', 'TIMESLIP'),
                    ('ea-2', 'OBJECTID', '52001'), ('ea-2', 'DisplayValue', 'TS-1');
                insert into ACT_HI_TASKINST (PROC_INST_ID_, ASSIGNEE_) values ('ea-2', 'payroll..EAHR');
                insert into MSHIFT (SHIFTID, SHIFTCODE, SHIFTDESCRIPTION) values (52001, 'GEN', 'General'), (52002, 'NGT', 'Night');
                insert into MLOCATION (LOCATIONID, LOCATIONCODE, LOCATIONNAME) values (52001, 'CHN', 'Chennai'), (52002, 'MDU', 'Madurai');
                insert into ACT_HI_VARINST (PROC_INST_ID_, NAME_, TEXT_) values ('ea-1', 'DATABASENAME', 'payroll'), ('ea-1', 'TYPE', 'EALEAVE'),
                    ('ea-1', 'OBJECTID', '52001'), ('ea-1', 'WORKOUID', '52001');
                insert into ACT_HI_TASKINST (PROC_INST_ID_, ASSIGNEE_) values ('ea-1', 'payroll..EAMGR'), ('ea-1', 'payroll..EAHR');
                insert into ACT_HI_COMMENT (PROC_INST_ID_, USER_ID_, ACTION_, TIME_) values ('ea-1', 'payroll..EAMGR', 'Approved', '2026-03-02');
                insert into MEMPLOYEE (CODEDEFINEID, SHIFTID, LOCATIONID, EMPLOYEEID, EMPLOYEECODE, EMPLOYEENAME, DEPARTMENTID, DESIGNATIONID, EMPLOYEETYPEID, STAFFTYPEID, WORKTYPEID, WORKOUID,
                    COSTCENTERTYPE, COSTCENTERID, COSTCENTERPATTERNID, SHIFTPATTERNDETAILID, PUNCHTYPE, SEX, DATEOFBIRTH, DATEOFJOINING, EMPLOYEESTATUS, STATUS, SORTORDER) values
                    (52001, 52001, 52001, 52001, 'EA1', 'Ravi Kumar', 52001, 52013, 52014, 52015, 52011, 1, 0, 52001, null, 52001, 3, 0, '1990-05-01', '2015-06-01', 0, 1, 1),
                    (52001, 52001, 52001, 52002, 'EA2', 'Meena Das', 52001, 52013, 52014, 52015, 52011, 1, 1, null, 52001, null, 0, 1, '1992-02-01', '2020-01-01', 0, 1, 2);
                insert into MBIZTRANSACTIONTYPE (BIZTRANSACTIONTYPEID, BIZTRANSACTIONTYPECODE, BIZTRANSACTIONTYPENAME) values (52002, 'EATS', 'Time slip');
                insert into TTIMESLIP (TIMESLIPID, EMPLOYEEID, BIZTRANSACTIONTYPEID, TIMESLIPNUMBER, TIMESLIPDATE, ATTENDANCEDATE, DURATION, TYPE,
                    APPROVEDBYID, MODIFIEDBYID, TIMESLIPSTARTTIME, TIMESLIPENDTIME, STATUS) values (52001, 52001, 52002, 'TS-1', '2026-03-04', '2026-03-04', 90, 0, 52002, 52001, 600, 690, 0);
                update MEMPLOYEE set WORKOUID = 52001, CURRENTOUID = 52001, OUGROUPID = 52001, PAYGROUPID = 52001, DAPOINTGROUPID = 52001, ACCOUNTID = 52001,
                    SALARYACCOUNTID = 52001, ADVANCEACCOUNTID = 52001, UNITID = 52011, EMPLOYEEBANKBRANCHID = 52001, NATIONALITYID = 52011, RELIGIONID = 52011,
                    CALENDARID = 52001, CASTEID = 52011, EMPLOYEECOMMONID = 52001, CREATEDBYID = 52001, MODIFIEDBYID = 52001, SEGMENTID = 52011,
                    SALARYGRADEID = 52011, CURRENCYID = 52001, COSTCENTERPATTERNID = 52001,
                    PRIMARYEMAILID = 'ravi@example.com', VILLAGEID = 52001, COSTCENTERALLOCATIONID = 52001, REPORTINGTOEMPLOYEEID = 52002 where EMPLOYEEID = 52001;
                update MEMPLOYEE set LOCATIONIDS = '52001,52002', ATTENDANCETYPE = 2 where EMPLOYEEID = 52002;
                insert into MEMPLOYEESALARY (EMPLOYEESALARYID, EMPLOYEEID, SLNO, FROMDATE, MONTH, YEAR, C2C) values (52001, 52001, 1, '2025-04-01', 4, 2025, 2000);
                insert into TPAYREVISION (PAYREVISIONID, EMPLOYEEID, EFFECTIVEFROM) values (52001, 52001, '2023-01-01'), (52002, 52002, '2026-01-01');
                insert into MITEMCATEGORY (ITEMCATEGORYID, ITEMCATEGORYCODE) values (52001, 'SVC');
                insert into MITEMSUBCATEGORY (ITEMSUBCATEGORYID, ITEMSUBCATEGORYCODE) values (52001, 'CREW');
                insert into MITEM (ITEMID, ITEMCODE, ITEMNAME, CATEGORYID, SUBCATEGORYID) values (52001, 'EATEA', 'Tea', 52001, 52001);
                insert into MFORMULA (FORMULAID, FORMULACODE) values (52001, 'EAPTG'), (52002, 'EAPT');
                insert into MOULEVELSETTING (OUID, WORKSUBTYPEID, PTGROSSFORMULAID, PTFORMULAID) values (52001, 52012, 52001, 52002);
                insert into MPRICELIST (PRICELISTID, ITEMID, SKUID) values (52001, 52001, -1);
                insert into MPRICELISTDETAIL (PRICELISTDETAILID, PRICELISTID, RATE, DISCOUNTAMOUNT, DISCOUNTPERCENT) values (52001, 52001, 10, 4, 6);
                insert into TPUNCH (PUNCHID, EMPLOYEEID, PUNCHDATE, PUNCHTYPE, ADDITIONALINFORMATION) values
                    (52001, 52001, '2026-03-02', 3, 'EATEA'), (52002, 52001, '2026-03-03', 3, 'EATEA'), (52003, 52002, '2026-04-03', 3, 'EATEA');
                insert into MPARTY (PARTYID, PARTYCODE, PARTYNAME) values (52001, 'CL', 'Client');
                insert into MPARTYBRANCH (PARTYBRANCHID, PARTYID) values (52001, 52001);
                insert into MBIZTRANSACTIONTYPE (BIZTRANSACTIONTYPEID, BIZTRANSACTIONCLASSID) values (52001, -1499999974);
                insert into TMMHEAD (DOCUMENTID, PARTYID, PARTYBRANCHID, REFERENCENUMBER, DOCUMENTNUMBER, DOCUMENTDATE, BIZTRANSACTIONTYPEID) values
                    (52001, 52001, 52001, 'SO-1', 'SO-1', '2026-02-01', null), (52002, 52001, 52001, null, 'EXP-1', '2026-03-04', 52001);
                insert into TMMDETAIL (SERVICERULEID, ITEMID, DOCUMENTDETAILID, DOCUMENTID, PRODUCTDESCRIPTION, REFERENCEDOCUMENTDETAILID, REFERENCEEMPLOYEEID, ITEMNETVALUEGC, RECOVERYTYPE, RECOVERYPERCENTAGE) values
                    (52002, 52001, 52001, 52001, 'Vessel crew', -1, null, null, null, null), (null, null, 52002, 52002, 'Fuel', 52001, 52001, 300, 0, 40), (null, null, 52003, 52002, 'Meals', 52001, 52001, 80, 1, 0);
                insert into MACTIVITY (ACTIVITYID, ACTIVITYCODE, ACTIVITYNAME) values (52001, 'TRV', 'Travel');
                insert into TCLAIM (CLAIMID, CLAIMNUMBER, CLAIMDATE, EMPLOYEEID, OUID, MMDETAILID) values (52001, 'CL-1', '2026-03-06', 52001, 52001, 52001);
                insert into TCLAIMDETAIL (CLAIMDETAILID, CLAIMID, CLAIMHEADID, CLAIMAMOUNT, RECOVERYTYPE, RECOVERYPERCENTAGE) values (52001, 52001, 52001, 200, 2, 0);
                insert into MPAYPERIOD (PAYPERIODID, PAYPERIODNAME, FROMDATE, TODATE, PAYDATE, PERIODTYPE) values (52001, 'Mar 2026', '2026-03-01', '2026-03-31', '2026-03-31', 0);
                insert into MSERVICERULE (SERVICERULEID, SERVICERULECODE, PARENTSERVICERULEID) values (52001, null, null), (52002, 'SR-MAIN', null), (52003, 'SR-CREW', 52002);
                insert into MWAGERULE (WAGERULEID, SERVICERULEID, EMPLOYEEID, WORKTYPEID) values (52001, 52003, 52001, 52011);
                insert into MWAGERULEVERSION (WAGERULEVERSIONID, WAGERULEID, WORKSUBTYPEID, EFFECTIVEFROM, EFFECTIVETO, WAGERATE) values (52001, 52001, 52012, '2026-01-01', '2026-12-31', 700);
                insert into MSERVICERULEVERSION (SERVICERULEVERSIONID, SERVICERULEID, WORKSUBTYPEID, EFFECTIVEFROM, EFFECTIVETO, BILLRATE) values (52001, 52001, 52012, '2026-01-01', '2026-12-31', 50);
                insert into TPAYPROCESS (PAYPROCESSID, EMPLOYEEID, PAYPERIODID, OUID, MMDETAILID, RULEID, WORKTYPEID, WORKSUBTYPEID, BILLDAYS, NETSALARY, C2C, WAGECURRENCYID) values
                    (52001, 52001, 52001, 52001, 52001, 52001, 52011, 52012, 10, 1500, 2000, -1);
                insert into MPAYPERIOD (PAYPERIODID, PAYPERIODNAME, FROMDATE, TODATE, PAYDATE, PERIODTYPE) values
                    (52002, 'Sep 2025', '2025-09-01', '2025-09-30', '2025-09-30', 0), (52003, 'Oct 2025', '2025-10-01', '2025-10-31', '2025-10-31', 0);
                insert into TPAYPROCESS (PAYPROCESSID, EMPLOYEEID, PAYPERIODID, OUID, MMDETAILID, ISINTERNAL) values
                    (52002, 52001, 52001, 52001, -1, 1), (52003, 52001, 52002, 52001, -1, 1), (52004, 52001, 52003, 52001, -1, 1);
                alter table TPAYPROCESSADDON add column if not exists F_EAPTG numeric, add column if not exists F_EAPT numeric;
                insert into TPAYPROCESSADDON (PAYPROCESSADDONID, PAYPROCESSID, F_EAPTG, F_EAPT) values (52001, 52002, 15000, 200), (52002, 52003, 9000, 100), (52003, 52004, 12000, 150);
                insert into TPOSTINGPOSITION (POSTINGPOSITIONID, MMDETAILID, EMPLOYEEID, FROMDATE, TODATE, WORKTYPEID, POSTINGNUMBER) values (52001, 52001, 52001, '2026-03-10', '2026-04-30', 52011, 'PP-1');
                insert into TDAILYATTENDANCE (DAILYATTENDANCEID, EMPLOYEEID, MMDETAILID, POSTINGPOSITIONID, ATTENDANCEDATE, WORKTYPEID, WORKSUBTYPEID, DAYTYPE,
                    OUID, DEPARTMENTID, SHIFTID, PREVIOUSSHIFTID, INTIME) values
                    (52001, 52001, 52001, 52001, '2026-03-11', 52011, 52012, 0, 52001, 52001, 52002, 52001, 540),
                    (52002, 52001, 52001, 52001, '2026-03-05', 52011, 52012, 0, 52001, 52001, 52001, 52001, 540),
                    (52003, 52002, -1, -1, '2026-03-05', 52011, 52012, 0, 52001, 52001, 52001, 52001, 500),
                    (52004, 52002, -1, -1, '2026-03-06', 52011, 52012, 0, 52001, 52001, 52001, 52001, 0);");
        }

        [Fact]
        public void CanteenReportCountsEachEmployeesItemsInThePeriod()
        {
            // March and department 52001 restrict the report to Ravi's two 'EATEA' punches;
            // Meena's punch is dated April.
            var March = Caller.Criteria(("PeriodFromDate", Epoch(2026, 3, 1)), ("PeriodToDate", Epoch(2026, 3, 31)), ("DepartmentId", 52001));
            var Tea = Assert.Single(EmployeeDAL.GETCanteenDetailReport(2, -1, -1, March, Caller.Login()));
            Assert.Equal(1, EmployeeDAL.GETCanteenDetailReport(2, -1, -1, March, Caller.Login(), true).Single().NumberOfRecords);
            // Quantity 2 is Ravi's two March punches of item EATEA. The expected employer
            // contribution of 8 is 4 per tea. The item's price detail holds rate 10, discount
            // amount 4 and discount percent 6.
            Assert.Equal(("EA1", "Tea", 2m, 8m), (Tea.Code, Tea.ItemName, Convert.ToDecimal(Tea.Quantity), Convert.ToDecimal(Tea.EmployerContribution)));
        }

        [Fact]
        public void AttendanceSyncGivesTheSavedDaysInsideThePosting()
        {
            // Attendance 52002 also belongs to posting 52001, but it is dated 5 March, before the
            // posting starts on 10 March. So only 11 March is returned.
            var Rows = EmployeeDAL.GetDailyAttendanceAfterSaveForSync(-1, -1, Caller.Criteria(("PostingPositionId", 52001), ("FromDate", Epoch(2026, 3, 1)), ("ToDate", Epoch(2026, 3, 31))), Caller.Login());
            var Day = Assert.Single(Rows);
            // Work type 52011 and sub-type 52012 resolve to the GCM codes SITE and LOAD.
            Assert.Equal((52001, "SITE", "LOAD"), (Day.DailyAttendanceId, Day.WorkTypeCode, Day.WorkSubTypeCode));

            // Shared March bounds; each call below adds its own identifying criteria.
            var March = new (string, object)[] { ("FromDate", Epoch(2026, 3, 1)), ("ToDate", Epoch(2026, 3, 31)) };
            // An employee alone, with neither a posting nor an order line, is refused with
            // MethodNotAllowedException.
            Assert.Throws<MethodNotAllowedException>(() => EmployeeDAL.GetDailyAttendanceAfterSaveForSync(-1, -1, Caller.Criteria(March.Append(("EmployeeId", 52001)).ToArray()), Caller.Login()));
            // A posting id that matches no posting is refused the same way.
            Assert.Throws<MethodNotAllowedException>(() => EmployeeDAL.GetDailyAttendanceAfterSaveForSync(-1, -1, Caller.Criteria(March.Append(("PostingPositionId", 52999)).ToArray()), Caller.Login()));
            var ByLine = EmployeeDAL.GetDailyAttendanceAfterSaveForSync(-1, -1, Caller.Criteria(March.Append(("EmployeeId", 52001)).Append(("MMDetailId", 52001)).ToArray()), Caller.Login());
            Assert.Equal(new[] { new DateTime(2026, 3, 11) }, ByLine.Select(Attendance => Attendance.DailyAttendanceAttendanceDate));
        }

        [Fact]
        public void IncrementListHoldsEmployeesNotRevisedForMoreThanTheYears()
        {
            // The criteria are period end 31 Mar 2026, 'Minutes' 1 and Ravi's department.
            var ReportCriteria = Caller.Criteria(("PeriodToDate", Epoch(2026, 3, 31)), ("Minutes", 1), ("DepartmentId", 52001));
            var Rows = EmployeeDAL.GetEmployeeIncrementListReport(-1, -1, ReportCriteria, Caller.Login());
            // EA1's last revision, 1 Jan 2023, lies more than a year before the period end. EA2
            // was revised on 1 Jan 2026 and is left out.
            Assert.Equal(new[] { "EA1" }, Rows.Select(Row => Row.EmployeeCode));
            Assert.Equal(1, EmployeeDAL.GetEmployeeIncrementListReport(-1, -1, ReportCriteria, Caller.Login(), true).Single().NumberOfRecords);
            // The revision date comes back as text in day, short month, year form.
            Assert.Equal("01 Jan 2023", Rows[0].LastRevisionDate);
        }

        [Fact]
        public void EmployeeVsShiftPatternListsAndCounts()
        {
            var Rows = EmployeeDAL.GetEmployeeVsShiftPattern(-1, -1, Caller.Criteria(("DepartmentId", 52001)), Caller.Login());
            // Only EA1 has a shift pattern detail; Distinct allows for several rows per employee.
            Assert.Equal(new[] { "EA1" }, Rows.Select(Row => Row.EmployeeCode).Distinct());
            // PUNCHTYPE 3 is expected as the label 'Only Attendnace', spelled as the report
            // returns it.
            Assert.Equal(("ROT", "Only Attendnace"), (Rows[0].ShiftPatternCode, Rows[0].PunchType));
            Assert.Equal(1, EmployeeDAL.GetEmployeeVsShiftPattern(-1, -1, Caller.Criteria(("DepartmentId", 52001)), Caller.Login(), true).Single().NumberOfRecords);
        }

        [Fact]
        public void EmployeeVsCostCenterGivesSingleCentresAndPatternShares()
        {
            // Type 0 lists employees with a single cost centre. EA1 has COSTCENTERTYPE 0 and
            // centre CC1 of type OPS, and designation 52013 is CLK.
            var SingleCentres = EmployeeDAL.GetEmployeeVsCostCenterReport(0, -1, -1, Caller.Criteria(("DepartmentId", 52001)), Caller.Login());
            Assert.Equal(("EA1", "CC1", "OPS", "CLK"), (SingleCentres.Single().EmployeeCode, SingleCentres[0].CostCenterCode, SingleCentres[0].CostCenterTypeCode, SingleCentres[0].DesignationCode));
            // Type 1 spreads EA2's pattern SPLIT over its details, one row each: 60% to CC1 and
            // 40% to CC2.
            var Shares = EmployeeDAL.GetEmployeeVsCostCenterReport(1, -1, -1, Caller.Criteria(("EmployeeId", 52002)), Caller.Login());
            Assert.Equal(new[] { ("CC1", 60m), ("CC2", 40m) }, Shares.Select(Share => (Share.CostCenterCode, Convert.ToDecimal(Share.AllocationPercentage))).OrderBy(Share => Share.Item1));
            // The count-only call counts the two pattern rows.
            Assert.Equal(2, EmployeeDAL.GetEmployeeVsCostCenterReport(1, -1, -1, Caller.Criteria(("EmployeeId", 52002)), Caller.Login(), true).Single().NumberOfRecords);
            // Type 2 for EA1 pairs his own centre CC1 with the pattern SPLIT that the
            // constructor's update gave him.
            var ByCentre = EmployeeDAL.GetEmployeeVsCostCenterReport(2, -1, -1, Caller.Criteria(("EmployeeId", 52001)), Caller.Login()).Single();
            Assert.Equal(("EA1", "CC1", "SPLIT"), (ByCentre.EmployeeCode, ByCentre.CostCenterCode, ByCentre.CostCenterPatternCode));
        }
    
        [Fact]
        public void CrewCostDetailTotalsExpensesClaimsBillAndSalaryPerOrderLine()
        {
            var Sheet = JArray.Parse(EmployeeDAL.GetCrewCostReportDetail(-1, -1, Caller.Criteria(("EmployeeId", "52001")), Caller.Login(52001)));
            var Line = Assert.Single(Sheet);
            Assert.Equal(("SO-1", "Vessel crew"), ((string)Line["ReferenceNumber"], (string)Line["ProductDescription"]));
            // Fuel 300 with recovery type 0 at 40% gives 120 claimable, and Meals 80 with type 1
            // gives -80. The only claim, 200 with type 2, lands in the non-claim total as -200,
            // leaving 0 claimable.
            Assert.Equal((120m, -80m, 0m, -200m), ((decimal)Line["TotalItemNetValueGCClaim"], (decimal)Line["TotalItemNetValueGCNonClaim"], (decimal)Line["TotalClaimAmount"], (decimal)Line["TotalNonClaimAmount"]));
            // The bill value is service rule 52001's bill rate of 50 times 10 bill days, which is
            // 500. Pay process 52001's net salary of 1500 enters as -1500.
            Assert.Equal((500m, -1500m), ((decimal)Line["TotalBillValue"], (decimal)Line["TotalSalary"]));
            // A non-numeric employee id gives NotFoundException.
            Assert.Throws<NotFoundException>(() => EmployeeDAL.GetCrewCostReportDetail(-1, -1, Caller.Criteria(("EmployeeId", "x")), Caller.Login(52001)));
        }
    
        [Fact]
        public void AttendanceShiftSummaryCountsPresentEmployeesBySex()
        {
            var March = Caller.Criteria(("PeriodFromDate", Epoch(2026, 3, 1)), ("PeriodToDate", Epoch(2026, 3, 31)));
            var Rows = EmployeeDAL.GetAttendanceShiftSumamry(March, Caller.Login(52001)).OrderBy(Row => Row.ShiftCode);
            // GEN has EA1 (male) on 5 March and EA2 (female) on 5 and 6 March, counted as two
            // employees, not three days. NGT has EA1 alone on 11 March.
            Assert.Equal(new[] { ("GEN", 2, 1, 1), ("NGT", 1, 1, 0) }, Rows.Select(Row => (Row.ShiftCode, Row.NoofEmployee, Row.MaleCount, Row.FemaleCount)));
        }

        [Fact]
        public void ShiftChangedDetailListsDaysWorkedOffThePreviousShift()
        {
            var March = Caller.Criteria(("PeriodFromDate", Epoch(2026, 3, 1)), ("PeriodToDate", Epoch(2026, 3, 31)));
            var Day = Assert.Single(EmployeeDAL.GetDailyAttedanceShiftChangedEmployeeDetail(March, Caller.Login(52001)));
            // Attendance 52001 ran on NGT after previous shift GEN, while the other days kept
            // their shift. DAYTYPE 0 shows as 'F', and location 52001 shows as Chennai.
            Assert.Equal(("EA1", "NGT", "GEN", "F", "Chennai"), (Day.EmployeeCode, Day.ShiftCode, Day.PreviousShiftCode, Day.DayType, Day.DailyAttendanceLocation));
        }

        [Fact]
        public void WorkflowPendingCountsTheLevelsOfTheUnitsInstancesByType()
        {
            // Process 'ea-1' is an EALEAVE for unit 52001 with two tasks. EAMGR's 'Approved'
            // comment covers one of them, so the counts are 1 approved, 1 pending and 2 in total.
            // 'ea-2' has no WORKOUID variable and is not counted for the unit.
            var PendingType = Assert.Single(EmployeeDAL.GetWorkflowPendingAndEntityDetails(Caller.Criteria(("OUId", 52001)), Caller.Login()));
            Assert.Equal(("EALEAVE", 1, 1, 0, 2), (PendingType.Type, PendingType.Approved, PendingType.Pending, PendingType.Rejected, PendingType.Total));
        }
    
        [Fact]
        public void DashboardGathersTheUnitsPanelsAndTheUsersApprovalCounts()
        {
            var March = Caller.Criteria(("PeriodFromDate", Epoch(2026, 3, 1)), ("PeriodToDate", Epoch(2026, 3, 31)), ("OUId", 52001));
            // User 52001 is EAMGR, the assignee whose comment approved 'ea-1'.
            var ManagerLogin = Caller.Login(52001, UserId: 52001);
            var Board = EmployeeDAL.GetEmployeeDashboard(March, ManagerLogin);
            // The panels repeat the results of the shift summary, shift change and workflow tests
            // for the same unit and month.
            Assert.Equal(new[] { "GEN", "NGT" }, Board.AttendanceShiftSummaryDTOs.Select(Row => Row.ShiftCode).OrderBy(Code => Code));
            Assert.Equal("EA1", Assert.Single(Board.DailyAttedanceShiftChangedEmployeeDetailDTOs).EmployeeCode);
            Assert.Equal("EALEAVE", Assert.Single(Board.WorkflowPendingAndEntityDetailDTOs).Type);
            var Mine = Assert.Single(Board.WorkflowCountDTOs);
            // EAMGR's own counts are one approval, no rejection and nothing pending.
            Assert.Equal((1, 0, 0), (Mine.ApprovedCount, Mine.RejectedCount, Mine.PendingCount));
        }
    
        [Fact]
        public void AllInOneReportListsTimeSlipsWithTheirPendingApprover()
        {
            var EmployeeCriteria = Caller.Criteria(("EmployeeId", 52001));
            // Process 'ea-2' ties time slip 52001 (its OBJECTID) to a task assigned to
            // payroll..EAHR, who is expected as the pending approver.
            var Slip = Assert.Single(JArray.Parse(EmployeeDAL.GetEmployeeAllInOneReport(-1, -1, EmployeeCriteria, Caller.Login())));
            // The count-only call returns the string '1'.
            Assert.Equal("1", EmployeeDAL.GetEmployeeAllInOneReport(-1, -1, EmployeeCriteria, Caller.Login(), true));
            // Start 600 and end 690 minutes show as 10:00 and 11:30, and the 90-minute duration as
            // 1.5 hours. Slip type 0 reads 'Official', and status 0 reads 'Pending'.
            Assert.Equal(("TS-1", "Official", "10:00", "11:30", 1.5m, "Pending", "payroll..EAHR"),
                ((string)Slip["Number"], (string)Slip["Type"], (string)Slip["InTime"], (string)Slip["OutTime"], (decimal)Slip["CallDuration"], (string)Slip["Status"], (string)Slip["PendingApproverName"]));
        }
    
        [Fact]
        public void LocationWiseEmployeeListGivesEachPostingsWageRuleInThePayPeriod()
        {
            var PayPeriodCriteria = Caller.Criteria(("PayPeriodId", 52001), ("OUId", 52001));
            var Posting = Assert.Single(EmployeeDAL.GETLocationWiseEmployeeListReport(-1, -1, PayPeriodCriteria, Caller.Login()));
            Assert.Equal(1, EmployeeDAL.GETLocationWiseEmployeeListReport(-1, -1, PayPeriodCriteria, Caller.Login(), true).Single().NumberOfRecords);
            Assert.Equal(("EA1", "SR-CREW", "PP-1", "CL", "SVC", "CREW"), (Posting.EmployeeCode, Posting.ServiceRuleCode, Posting.PostingNumber, Posting.PartyCode, Posting.CategoryCode, Posting.SubCategoryCode));
            // The rate of 700 comes from wage rule version 52001, whose dates cover March 2026 and
            // whose sub-type 52012 is Loading.
            Assert.Equal((700m, "Loading"), (Convert.ToDecimal(Posting.WageRate), Posting.WorkSubTypeName));
            // The from-date is the pay period's first day, although the posting begins on 10
            // March.
            Assert.Equal(new DateTime(2026, 3, 1), Posting.MonthlyAttendanceAttendanceFromDate);
            // Without a PayPeriodId the report throws NotFoundException.
            Assert.Throws<NotFoundException>(() => EmployeeDAL.GETLocationWiseEmployeeListReport(-1, -1, Caller.Criteria(("OUId", 52001)), Caller.Login()));
        }

        [Fact]
        public void LocationWiseEmployeeListWithoutAUnitGivesAPostingOnceWithTheWorkUnitsSubType()
        {
            // Clears the wage version's own sub-type to -1 and gives a second unit, 52002,
            // sub-type 52013 in MOULEVELSETTING.
            Db.Exec(@"update MWAGERULEVERSION set WORKSUBTYPEID = -1 where WAGERULEVERSIONID = 52001;
                insert into MOULEVELSETTING (OUID, WORKSUBTYPEID) values (52002, 52013);");
            // With no unit criterion, the posting must appear once rather than once per unit
            // setting. It must take Loading from unit 52001, Ravi's work unit.
            var Posting = Assert.Single(EmployeeDAL.GETLocationWiseEmployeeListReport(-1, -1, Caller.Criteria(("PayPeriodId", 52001)), Caller.Login(52001)));
            Assert.Equal("Loading", Posting.WorkSubTypeName);
        }

        [Fact]
        public void PTaxSlabSumsTheUnitsFormulaColumnsByMonthOfTheOctoberToMarchHalf()
        {
            // Unit 52001's settings point PT gross at formula EAPTG and PT at EAPT, which match
            // the addon columns F_EAPTG and F_EAPT.
            var March = Caller.Criteria(("PeriodToDate", Epoch(2026, 3, 31)), ("OUId", 52001), ("EmployeeId", 52001));
            var Rows = EmployeeDAL.GetPTaxSlabReport(-1, -1, March, Caller.Login());
            // Two months fall in the half year, so the count-only call reports 2.
            Assert.Equal(2, EmployeeDAL.GetPTaxSlabReport(-1, -1, March, Caller.Login(), true).Single().NumberOfRecords);
            // Period end 31 Mar 2026 lies in the October 2025 to March 2026 half. March
            // (15000/200) and October (12000/150) are expected in that order, and September's
            // process 52003 (9000/100) falls outside.
            Assert.Equal(new[] { ("EA1", 3, "March", 2026, 15000m, 200m), ("EA1", 10, "October", 2025, 12000m, 150m) },
                Rows.Select(Row => (Row.EmployeeCode, Row.Month, Row.MonthName, Row.Year, Row.PTGross, Row.PT)));
        }

        [Fact]
        public void PTaxSlabTakesSeveralUnits()
        {
            // Units are given as one comma-separated string. Unit 52002 adds no rows, so the same
            // two months come back.
            var March = Caller.Criteria(("PeriodToDate", Epoch(2026, 3, 31)), ("OUId", "52001,52002"), ("EmployeeId", 52001));
            Assert.Equal(2, EmployeeDAL.GetPTaxSlabReport(-1, -1, March, Caller.Login()).Count);
        }

        [Fact]
        public void PTaxSlabTakesALongListOfEmployees()
        {
            // Appends the 200 ids 900000–900199 to Ravi's, none of them in the fixture. The report
            // must accept the long list and still return his two months.
            var March = Caller.Criteria(("PeriodToDate", Epoch(2026, 3, 31)), ("OUId", 52001), ("EmployeeId", "52001," + string.Join(",", Enumerable.Range(900000, 200))));
            Assert.Equal(2, EmployeeDAL.GetPTaxSlabReport(-1, -1, March, Caller.Login()).Count);
        }
    
        [Fact]
        public void EmployeesDetailFormReportGivesTheEmployeesProfile()
        {
            // Form type 0 with only Ravi's id is expected to give his single profile row.
            var Rows = JArray.Parse(EmployeeDAL.GetEmployeesDetailFormReport(0, -1, -1, Caller.Criteria(("EmployeeId", 52001)), Caller.Login(52001)));
            var Ravi = Assert.Single(Rows);
            // SEX 0 is expected to read 'Male'.
            Assert.Equal(("EA1", "Ravi Kumar", "Stores", "Male"), ((string)Ravi["EmployeeCode"], (string)Ravi["EmployeeName"], (string)Ravi["DepartmentName"], (string)Ravi["SexName"]));

            // Runs the form with date type '2' over one whole calendar year; the test expects this
            // to filter on the joining date.
            string Joined(int Year)
            {
                return EmployeeDAL.GetEmployeesDetailFormReport(0, -1, -1, Caller.Criteria(("EmployeeId", 52001), ("DateType", "2"),
                    ("PeriodFromDate", Epoch(Year, 1, 1)), ("PeriodToDate", Epoch(Year, 12, 31))), Caller.Login(52001));
            }
            // Ravi joined on 1 June 2015, so 2015 finds him and 2016 does not.
            Assert.Equal("EA1", (string)Assert.Single(JArray.Parse(Joined(2015)))["EmployeeCode"]);
            Assert.Empty(JArray.Parse(Joined(2016)));
        }

        [Fact]
        public void EmployeesDetailFormReportOfTheDefaultDateTypeTakesNoDateFieldsText()
        {
            // A DtTypeFields value alone, with no date type or period, must not filter Ravi out.
            var Rows = JArray.Parse(EmployeeDAL.GetEmployeesDetailFormReport(0, -1, -1, Caller.Criteria(("EmployeeId", 52001), ("DtTypeFields", "DATEOFJOINING")), Caller.Login(52001)));
            Assert.Equal("EA1", (string)Assert.Single(Rows)["EmployeeCode"]);
        }
    
        [Fact]
        public void NomineeFormsGiveTheNomineesOfTheirOwnKind()
        {
            // Seeds one nominee of NOMINEETYPE 1 for Ravi.
            Db.Exec(@"delete from MEMPLOYEENOMINEE where EMPLOYEENOMINEEID between 52000 and 53999;
                insert into MEMPLOYEENOMINEE (EMPLOYEENOMINEEID, EMPLOYEEID, NOMINEETYPE, SLNO, NOMINEENAME, RELATION) values (52001, 52001, 1, 1, 'Lata Kumar', 'Wife');");
            // Runs the detail form of the given type for Ravi alone.
            string Form(int Type)
            {
                return EmployeeDAL.GetEmployeesDetailFormReport(Type, -1, -1, Caller.Criteria(("EmployeeId", 52001)), Caller.Login(52001));
            }
            // Form 1 is expected to find no nominee, while form 2 lists the seeded nominee with
            // name and relation.
            Assert.Empty(JArray.Parse(Form(1)));
            Assert.Equal(("EA1", "Lata Kumar", "Wife"), JArray.Parse(Form(2)).Select(Nominee => ((string)Nominee["EmployeeCode"], (string)Nominee["NomineeName"], (string)Nominee["NRelation"])).Single());
        }
    
        [Fact]
        public void CTCRegisterSumsTheYearsCostSalaryAndHeadCount()
        {
            // Calendar year 2026 for Ravi only.
            var Year = Caller.Criteria(("PeriodFromDate", Epoch(2026, 1, 1)), ("PeriodToDate", Epoch(2026, 12, 31)), ("EmployeeId", "52001"));
            var Total = Assert.Single(EmployeeDAL.GetEmployeeCTCRegisterReport(0, -1, -1, Year, Caller.Login()));
            Assert.Equal(1, EmployeeDAL.GetEmployeeCTCRegisterReport(0, -1, -1, Year, Caller.Login(), true).Single().NumberOfRecords);
            // Expected: year CTC 2000, budget 1500, head count 1 and no previous-year CTC. The
            // fixture holds C2C 2000 on both his salary row and pay process 52001, and that
            // process's net salary is 1500.
            Assert.Equal((2000m, 1500m, 1m, 0m), (Convert.ToDecimal(Total.YearCTC), Convert.ToDecimal(Total.YearBudget), Convert.ToDecimal(Total.YearHeadCount), Convert.ToDecimal(Total.PYearCTC)));
        }
    
        [Fact]
        public void CTCRegisterTakesAnEmptyUnitAsAnyUnit()
        {
            // An empty OUId string must behave like no unit criterion and give the same year CTC
            // of 2000.
            var Year = Caller.Criteria(("PeriodFromDate", Epoch(2026, 1, 1)), ("PeriodToDate", Epoch(2026, 12, 31)), ("EmployeeId", "52001"), ("OUId", ""));
            Assert.Equal(2000m, Convert.ToDecimal(Assert.Single(EmployeeDAL.GetEmployeeCTCRegisterReport(0, -1, -1, Year, Caller.Login())).YearCTC));
        }
    
        [Fact]
        public void UserVsAllowedLocationsGivesARowForEachAllowedLocation()
        {
            // EA2's LOCATIONIDS '52001,52002' expand to Chennai and Madurai; Distinct allows for
            // repeated rows.
            var Rows = EmployeeDAL.GetUserVsAllowedLocationListReport(-1, -1, Caller.Criteria(("EmployeeId", 52002)), Caller.Login());
            Assert.Equal(new[] { "Chennai", "Madurai" }, Rows.Select(Row => Row.LocationName).Distinct().OrderBy(Name => Name));
            // ATTENDANCETYPE 2 reads 'Location'.
            Assert.Equal("Location", Rows[0].AttendanceType);
            // The Location value '0' leaves both allowed locations in the count.
            Assert.Equal(2, EmployeeDAL.GetUserVsAllowedLocationListReport(-1, -1, Caller.Criteria(("EmployeeId", 52002), ("Location", "0")), Caller.Login(), true).Single().NumberOfRecords);
        }
    
        [Fact]
        public void MailListTakesEmployeesOfTheListedGroupsAndLocations()
        {
            // Two positions are filled: the semicolon-separated list '52001;52009' and '52001'.
            // 52009 matches nothing in the fixture. Both employees sit at location 52001, but only
            // Ravi has OUGROUPID 52001, so he alone is expected, with his email.
            var Rows = EmployeeDAL.GetEmployeeForMailList(-1, -1, "-1", "-1", "-1", "52001;52009", "-1", "52001", "-1", Caller.Login());
            Assert.Equal(new[] { (52001, "ravi@example.com") }, Rows.Select(Row => (Row.Id, Row.PrimaryEMailId)));
        }
    
        [Fact]
        public void ProfileReportGivesTheEmployeesMastersAndChosenHistory()
        {
            // Each history section is chosen by its own report type, and 0 is passed for all six.
            var History = Caller.Criteria(("EmployeeId", "52001"), ("SalReportType", 0), ("SkillReportType", 0), ("WorReportType", 0), ("ExpReportType", 0),
                ("QuaReportType", 0), ("RefReportType", 0));
            var Profile = Assert.Single(EmployeeDAL.GetEmployeeProfileReport(-1, -1, History, Caller.Login(52001)));
            // Department, location and branch are resolved from Ravi's master ids. OurBranchCode
            // is unit 52001's branch, EAB.
            Assert.Equal(("EA1", "Stores", "Chennai", "EAB"), (Profile.EmployeeCode, Profile.DepartmentName, Profile.LocationName, Profile.OurBranchCode));
            // His one salary row, C2C 2000, forms the salary history.
            Assert.Equal(new[] { 2000m }, Profile.EmployeeSalary.Select(Salary => Convert.ToDecimal(Salary.EmployeeSalaryC2C)));
            // He has no skill rows, so the skill history is empty even though it was requested.
            Assert.Empty(Profile.EmployeeSkill);
        }
    
        [Fact]
        public void ProfileReportPageKeepsTheWholeHistoryOfItsEmployees()
        {
            // Gives Ravi a second salary row of 2500 from April 2026.
            Db.Exec("insert into MEMPLOYEESALARY (EMPLOYEESALARYID, EMPLOYEEID, SLNO, FROMDATE, MONTH, YEAR, C2C) values (52002, 52001, 2, '2026-04-01', 4, 2026, 2500)");
            // The paging arguments 0 and 1 limit the employees, but his whole salary history must
            // still come back with him.
            var Profile = Assert.Single(EmployeeDAL.GetEmployeeProfileReport(0, 1, Caller.Criteria(("EmployeeId", "52001"), ("SalReportType", 0)), Caller.Login(52001)));
            Assert.Equal(new[] { 2000m, 2500m }, Profile.EmployeeSalary.Select(Salary => Convert.ToDecimal(Salary.EmployeeSalaryC2C)).OrderBy(C2C => C2C));
        }

        [Fact]
        public void ProfileReportGivesEachEmployeeOnlyItsOwnHistory()
        {
            // Copies Ravi's master ids onto Meena so both rows resolve the same masters, and gives
            // her a salary row of 1800.
            Db.Exec(@"update MEMPLOYEE set (WORKOUID, OUGROUPID, PAYGROUPID, DAPOINTGROUPID, ACCOUNTID, SALARYACCOUNTID, ADVANCEACCOUNTID, UNITID, EMPLOYEEBANKBRANCHID,
                    NATIONALITYID, RELIGIONID, CASTEID, EMPLOYEECOMMONID, SEGMENTID, SALARYGRADEID, VILLAGEID, COSTCENTERID, COSTCENTERALLOCATIONID, REPORTINGTOEMPLOYEEID) =
                    (select WORKOUID, OUGROUPID, PAYGROUPID, DAPOINTGROUPID, ACCOUNTID, SALARYACCOUNTID, ADVANCEACCOUNTID, UNITID, EMPLOYEEBANKBRANCHID,
                    NATIONALITYID, RELIGIONID, CASTEID, EMPLOYEECOMMONID, SEGMENTID, SALARYGRADEID, VILLAGEID, COSTCENTERID, COSTCENTERALLOCATIONID, REPORTINGTOEMPLOYEEID
                    from MEMPLOYEE where EMPLOYEEID = 52001) where EMPLOYEEID = 52002;
                insert into MEMPLOYEESALARY (EMPLOYEESALARYID, EMPLOYEEID, SLNO, FROMDATE, MONTH, YEAR, C2C) values (52003, 52002, 1, '2025-04-01', 4, 2025, 1800)");
            var Profiles = EmployeeDAL.GetEmployeeProfileReport(-1, -1, Caller.Criteria(("EmployeeId", "52001,52002"), ("SalReportType", 0)), Caller.Login(52001));
            // Each profile must hold only its own salary row: 2000 for EA1 and 1800 for EA2.
            Assert.Equal(new[] { ("EA1", 2000m), ("EA2", 1800m) }, Profiles.OrderBy(Profile => Profile.EmployeeCode)
                .Select(Profile => (Profile.EmployeeCode, Convert.ToDecimal(Assert.Single(Profile.EmployeeSalary).EmployeeSalaryC2C))));
        }
    
        [Fact]
        public void SaveorUpdateEmployeeWritesTheStateInsuranceJoining()
        {
            // ESI joining values for Ravi, saved through SaveorUpdateEmployee.
            var StateInsurance = new Evrenia.PayrollDAL.DTO.Employee.EmployeeESIDTO { EmployeeESINumber = "ESI-52001", EmployeeESIJoinDate = new DateTime(2026, 2, 1),
                EmployeeEmployeeESIPercentage = 0.75, EmployeeIsESIApplicable = 1, EmployeeESIStatus = 1, EmployeeESIDispensary = "Adyar", EmployeeIsESIHourlyContribution = 0 };
            EmployeeDAL.SaveorUpdateEmployee(StateInsurance, 52001, Caller.Login());
            // Joins the written columns into one string, with the date formatted by to_char, so
            // one comparison checks number, join date, percentage, flag and dispensary.
            Assert.Equal("ESI-52001|2026-02-01|0.75|1|Adyar", Db.Scalar(@"select ESINUMBER || '|' || to_char(ESIJOINDATE, 'YYYY-MM-DD') || '|' || EMPLOYEEESIPERCENTAGE || '|' || ISESIAPPLICABLE || '|' || ESIDISPENSARY
                from MEMPLOYEE where EMPLOYEEID = 52001"));
            // Meena's ESINUMBER must not have been set. 'as string' turns a DBNull result into
            // null.
            Assert.Null(Db.Scalar("select ESINUMBER from MEMPLOYEE where EMPLOYEEID = 52002") as string);
        }
    }
}
