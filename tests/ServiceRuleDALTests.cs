/*
 * Builds one client, one welder and one month of posted, paid and billed work. It then checks
 * ServiceRuleDAL's picklists, wage register, invoice annexure, rate report and
 * timesheet-versus-pay-bill report against it. The data chain runs from service rule 45041 and its
 * versions, through sales order detail 45061, posting 45101, wage rule 45121 and the January pay
 * process, to the timesheet billed on invoice 45072. A trailing true selects count mode, which
 * returns either a count string or a row carrying NumberOfRecords. Some tests alter the seed
 * before calling, so their expectations differ from the base data.
 */
using System;
using System.Linq;
using Evrenia.PayrollDAL.CustomeCode.ServiceRule;
using Newtonsoft.Json.Linq;
using Xunit;

using static Evrenia.PayrollDAL.Tests.Caller;

namespace Evrenia.PayrollDAL.Tests
{
    public class ServiceRuleDALTests
    {
        /// <summary>
        /// Created again with each test instance, alongside the constructor's reseed.
        /// </summary>
        private readonly ServiceRuleDAL ServiceRuleDAL = new ServiceRuleDAL();

        // Client 45001 (branch 45002) buys welders (work type 45011, item WELDER) under service rule 45041 (site 200/day,
        // yard 150/day; 45042 is its child rule) on sales order 45071. Welder 45201 is posted there (45101) with wage rule
        // 45121 (site 120/day), worked January 2026 on site (timesheet 45181, 20 days + 4 off), was paid (45161) and
        // billed on invoice 45072.
        public ServiceRuleDALTests()
        {
            // MDBLEVELSETTING is emptied outright rather than by id range, so exactly one settings
            // row exists while these tests run. The other deletes go from transactions back to
            // masters within ids 45000–46999. Rule 45041 names itself as parent while 45042 names
            // 45041, and both reference sales order detail 45061; the picklist and employee tests
            // depend on this. The order carries REFERENCENUMBER PO-77, and the invoice carries
            // transaction type 45091.
            Db.Exec(@"delete from MDBLEVELSETTING;
                delete from TMONTHLYATTENDANCE where MONTHLYATTENDANCEID between 45000 and 46999;
                delete from TPAYPROCESS where PAYPROCESSID between 45000 and 46999;
                delete from MPAYPERIOD where PAYPERIODID between 45000 and 46999;
                delete from MWAGERULEVERSIONADDON where WAGERULEVERSIONADDONID between 45000 and 46999;
                delete from MWAGERULEVERSION where WAGERULEVERSIONID between 45000 and 46999;
                delete from MWAGERULE where WAGERULEID between 45000 and 46999;
                delete from TPOSTINGPOSITION where POSTINGPOSITIONID between 45000 and 46999;
                delete from TMMDETAIL where DOCUMENTDETAILID between 45000 and 46999;
                delete from TMMHEAD where DOCUMENTID between 45000 and 46999;
                delete from MSERVICERULEVERSIONADDON where SERVICERULEVERSIONADDONID between 45000 and 46999;
                delete from MSERVICERULEVERSION where SERVICERULEVERSIONID between 45000 and 46999;
                delete from MSERVICERULE where SERVICERULEID between 45000 and 46999;
                delete from MEMPLOYEE where EMPLOYEEID between 45000 and 46999;
                delete from MBIZTRANSACTIONTYPE where BIZTRANSACTIONTYPEID between 45000 and 46999;
                delete from MITEM where ITEMID between 45000 and 46999;
                delete from MCURRENCY where CURRENCYID between 45000 and 46999;
                delete from MGCM where GCMID between 45000 and 46999;
                delete from MPARTYBRANCH where PARTYBRANCHID between 45000 and 46999;
                delete from MPARTY where PARTYID between 45000 and 46999;
                delete from MPAYGROUP where PAYGROUPID between 45000 and 46999;
                delete from MDEPARTMENT where DEPARTMENTID between 45000 and 46999;
                delete from MLOCATION where LOCATIONID between 45000 and 46999;
                delete from MORGANIZATIONUNIT where OUID between 45000 and 46999;
                insert into MDBLEVELSETTING (DBLEVELSETTINGID, BILLDAYSFORMULAID) values (45001, -1);
                insert into MORGANIZATIONUNIT (OUID, ORGANIZATIONUNITCODE, ORGANIZATIONUNITNAME) values (45081, 'DXB', 'Dubai crew');
                insert into MPAYGROUP (PAYGROUPID, PAYGROUPCODE, PAYGROUPNAME) values (45111, 'CREW', 'Crew');
                insert into MDEPARTMENT (DEPARTMENTID, DEPARTMENTCODE, DEPARTMENTNAME) values (45112, 'OPS', 'Operations');
                insert into MLOCATION (LOCATIONID, LOCATIONCODE, LOCATIONNAME) values (45113, 'JBL', 'Jebel Ali');
                insert into MPARTY (PARTYID, PARTYCODE, PARTYNAME, PARTYSHORTNAME) values (45001, 'CLI', 'Client Oil Co', 'Client');
                insert into MPARTYBRANCH (PARTYBRANCHID, PARTYID, PARTYBRANCHCODE, PARTYBRANCHNAME) values (45002, 45001, 'CLI-DXB', 'Dubai yard');
                insert into MGCM (GCMID, GCMCODE, GCMNAME) values (45011, 'WELDER', 'Welder'), (45012, 'SITE', 'Site'), (45013, 'YARD', 'Yard'),
                    (45014, 'ONS', 'Onshore'), (45015, 'IN', 'Indian');
                insert into MITEM (ITEMID, ITEMCODE, ITEMNAME) values (45021, 'WELDER', 'Welder role');
                insert into MCURRENCY (CURRENCYID, CURRENCYCODE, CURRENCYNAME, CURRENCYSYMBOL) values (45031, 'USD', 'US dollar', '$');
                insert into MBIZTRANSACTIONTYPE (BIZTRANSACTIONTYPEID) values (45091);
                insert into MEMPLOYEE (EMPLOYEEID, EMPLOYEECODE, EMPLOYEENAME, WORKOUID, PAYGROUPID, DEPARTMENTID, LOCATIONID, NATIONALITYID, PAYMODE, DATEOFJOINING) values
                    (45201, 'W45201', 'Rahul Singh', 45081, 45111, 45112, 45113, 45015, 2, '2025-06-01');
                insert into MSERVICERULE (SERVICERULEID, SERVICERULECODE, SERVICERULENAME, PARTYID, PARTYBRANCHID, WORKTYPEID, PARENTSERVICERULEID, MMDETAILID, STATUS, REMARKS) values
                    (45041, 'SR-WELD', 'Welder rate', 45001, 45002, 45011, 45041, 45061, 1, 'Main'),
                    (45042, 'SR-WELD-2', 'Welder night rate', 45001, 45002, 45011, 45041, 45061, 2, 'Child');
                insert into MSERVICERULEVERSION (SERVICERULEVERSIONID, SERVICERULEID, SERVICERULEVERSION, WORKSUBTYPEID, EFFECTIVEFROM, EFFECTIVETO, CURRENCYID, RATEUOM, BILLRATE,
                    NOOFPERIODS, DUTYHOURS, STATUS) values
                    (45051, 45041, 1, 45012, '2026-01-01', '2026-12-31', 45031, 1, 200, 0, 8, 1),
                    (45052, 45041, 1, 45013, '2026-01-01', '2026-12-31', 45031, 1, 150, 0, 8, 1);
                insert into MSERVICERULEVERSIONADDON (SERVICERULEVERSIONADDONID, SERVICERULEVERSIONID) values (45053, 45051), (45054, 45052);
                insert into TMMHEAD (DOCUMENTID, DOCUMENTNUMBER, DOCUMENTDATE, PARTYID, PARTYBRANCHID, OUID) values
                    (45071, 'SO-1', '2026-01-01', 45001, 45002, 45081), (45072, 'INV-1', '2026-02-05', 45001, 45002, 45081);
                update TMMHEAD set REFERENCENUMBER = 'PO-77' where DOCUMENTID = 45071;
                update TMMHEAD set PARTYREFERENCENUMBER = 'CLAIM-1', BIZTRANSACTIONTYPEID = 45091 where DOCUMENTID = 45072;
                insert into TMMDETAIL (DOCUMENTDETAILID, DOCUMENTID, SERVICERULEID, ITEMID) values (45061, 45071, 45041, 45021), (45062, 45072, 45041, 45021);
                insert into TPOSTINGPOSITION (POSTINGPOSITIONID, MMDETAILID, EMPLOYEEID, FROMDATE, TODATE, POSTINGSTATUS, POSTINGTYPEID) values
                    (45101, 45061, 45201, '2026-01-01', '2099-12-31', 1, 45014);
                insert into MWAGERULE (WAGERULEID, SERVICERULEID, EMPLOYEEID, WORKTYPEID, REMARKS) values (45121, 45041, 45201, 45011, 'Site welder');
                insert into MWAGERULEVERSION (WAGERULEVERSIONID, WAGERULEID, WAGERULEVERSION, WORKSUBTYPEID, EFFECTIVEFROM, EFFECTIVETO, WAGERATE, WAGEUOM, CURRENCYID) values
                    (45131, 45121, 1, 45012, '2026-01-01', '2099-12-31', 120, 1, 45031);
                insert into MWAGERULEVERSIONADDON (WAGERULEVERSIONADDONID, WAGERULEVERSIONID) values (45141, 45131);
                insert into MPAYPERIOD (PAYPERIODID, PAYPERIODCODE, PAYPERIODNAME, FROMDATE, TODATE, TOTALDAYS) values (45151, '2026-01', 'January 2026', '2026-01-01', '2026-01-31', 31);
                insert into TPAYPROCESS (PAYPROCESSID, EMPLOYEEID, PAYPERIODID, OUID, WAGERULEID, PAYCONFIGID, NETSALARY, TOTALEARNINGS, WORKTYPEID, WORKSUBTYPEID,
                    PRESENTDAYS, WEEKLYOFFDAYS, ATTENDANCEFROMDATE, ATTENDANCETODATE) values
                    (45161, 45201, 45151, 45081, 45121, 45171, 2500, 2880, 45011, 45012, 20, 4, '2026-01-01', '2026-01-31');
                insert into TMONTHLYATTENDANCE (MONTHLYATTENDANCEID, MONTHLYATTENDANCENUMBER, EMPLOYEEID, PAYPERIODID, OUID, WORKTYPEID, WORKSUBTYPEID, MMDETAILID,
                    POSTINGPOSITIONID, ATTENDANCEFROMDATE, ATTENDANCETODATE, PRESENTDAYS, WEEKLYOFF, BILLDOCUMENTID) values
                    (45181, 'TS-1', 45201, 45151, 45081, 45011, 45012, 45061, 45101, '2026-01-01', '2026-01-31', 20, 4, 45072);");
        }

        [Fact]
        public void GetServiceRulePicklistSQLSearchesCodeAndNameAndKeepsParentsWhenAsked()
        {
            // 'night' appears only in the child rule's name, so SR-WELD-2 alone matches.
            var ByName = ServiceRuleDAL.GetServiceRulePicklistSQL(-1, -1, Caller.Criteria(("PartyId", 45001), ("Name", "night")), Caller.Login());
            Assert.Equal(new[] { "SR-WELD-2" }, ByName.Select(Row => Row.Code));

            // ShowParentServiceRule 0 keeps only 45041, whose PARENTSERVICERULEID is its own id,
            // and drops the child 45042.
            var Parents = ServiceRuleDAL.GetServiceRulePicklistSQL(-1, -1, Caller.Criteria(("PartyId", 45001), ("ShowParentServiceRule", 0)), Caller.Login());
            Assert.Equal(new[] { 45041 }, Parents.Select(Row => Row.Id));

            // Both rules reach item 45021 through their MMDETAILID 45061, so filtering on Item.Id
            // returns the pair. Sorting makes the assert independent of query order.
            var ByItem = ServiceRuleDAL.GetServiceRulePicklistSQL(-1, -1, Caller.Criteria(("Item.Id", 45021)), Caller.Login());
            Assert.Equal(new[] { 45041, 45042 }, ByItem.Select(Row => Row.Id).OrderBy(Id => Id));
        }

        [Fact]
        public void GetServiceWageRuleRegisterReportListsWageRulesByPayAndByTodaysRevision()
        {
            // PayConfigId 45171 matches the seeded pay process, so exactly one payment is listed.
            var Pay = Caller.Criteria(("PayConfigId", 45171));
            // The register comes back as JSON text to be parsed; in count mode the same call
            // returns the count as the string "1".
            var Row = Assert.Single(JArray.Parse(ServiceRuleDAL.GetServiceWageRuleRegisterReport(-1, -1, Pay, Caller.Login())));
            Assert.Equal("1", ServiceRuleDAL.GetServiceWageRuleRegisterReport(-1, -1, Pay, Caller.Login(), true));
            Assert.Equal("W45201", (string)Row["EmployeeCode"]);
            // SubTypeName is the name of WORKSUBTYPEID 45012 'Site'. TotalEarnings is the stored
            // TOTALEARNINGS 2880, and Rate is the wage rule version's WAGERATE 120.
            Assert.Equal("Site", (string)Row["SubTypeName"]);
            Assert.Equal(2880m, (decimal)Row["TotalEarnings"]);
            Assert.Equal(120m, (decimal)Row["Rate"]);

            // ReportType 1 lists current postings and revisions instead of pay records, and still
            // yields exactly one row here.
            var Current = Assert.Single(JArray.Parse(ServiceRuleDAL.GetServiceWageRuleRegisterReport(-1, -1, Caller.Criteria(("ReportType", 1)), Caller.Login())));
            // POSTINGSTATUS 1 is shown as 'Approved' and rate unit 1 as 'Days'. RoleName is the
            // item name on the order detail, and ReferenceNumber is the order's REFERENCENUMBER,
            // not its document number.
            Assert.Equal("Approved", (string)Current["PostingStatus"]);
            Assert.Equal("Days", (string)Current["RateType"]);
            Assert.Equal("Welder role", (string)Current["RoleName"]);
            Assert.Equal("PO-77", (string)Current["ReferenceNumber"]);

            // ReportType 0 with no other criteria is expected to throw NotFoundException rather
            // than return an empty list.
            Assert.Throws<Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes.NotFoundException>(
                () => ServiceRuleDAL.GetServiceWageRuleRegisterReport(-1, -1, Caller.Criteria(("ReportType", 0)), Caller.Login()));
        }

        [Fact]
        public void GetInvoiceAnnexureWithServiceRuleBillsThePeriodsTimesheetsAtTheRuleRate()
        {
            // The pay period alone selects the January timesheet billed on invoice 45072.
            var Period = Caller.Criteria(("PayPeriodId", 45151));
            var Row = Assert.Single(ServiceRuleDAL.GetInvoiceAnnexureWithServiceRule(-1, -1, Period, Caller.Login()));
            Assert.Equal(1, ServiceRuleDAL.GetInvoiceAnnexureWithServiceRule(-1, -1, Period, Caller.Login(), true).Single().NumberOfRecords);
            Assert.Equal("INV-1", Row.DocumentNumber);
            Assert.Equal("W45201", Row.EmployeeCode);
            // TotalDays 24 is the timesheet's 20 present days plus 4 weekly off. BillValue 4800 is
            // 24 × 200, the site version's BILLRATE, not the yard rate of 150.
            Assert.Equal(24m, Row.TotalDays);
            Assert.Equal(4800m, Row.BillValue);
        }

        [Fact]
        public void GetInvoiceAnnexureWithServiceRuleProjectsTheBillOfAChildRule()
        {
            // The sales order gets the invoice's transaction type, the wage rule moves to child
            // rule 45042, and the child gets its own site version at 250.
            Db.Exec(@"update TMMHEAD set BIZTRANSACTIONTYPEID = 45091 where DOCUMENTID = 45071;
                update MWAGERULE set SERVICERULEID = 45042 where WAGERULEID = 45121;
                insert into MSERVICERULEVERSION (SERVICERULEVERSIONID, SERVICERULEID, SERVICERULEVERSION, WORKSUBTYPEID, EFFECTIVEFROM, EFFECTIVETO, CURRENCYID, RATEUOM, BILLRATE,
                    NOOFPERIODS, DUTYHOURS, STATUS) values (45055, 45042, 1, 45012, '2026-01-01', '2026-12-31', 45031, 1, 250, 0, 8, 1);");
            // With ReportType 2, the single row carries the child rule's code and 250 rather than
            // the parent's 200.
            var Row = Assert.Single(ServiceRuleDAL.GetInvoiceAnnexureWithServiceRule(-1, -1, Caller.Criteria(("PayPeriodId", 45151), ("ReportType", 2)), Caller.Login()));
            Assert.Equal(("SR-WELD-2", 250m), (Row.ServiceRuleCode, Row.BillRate));
        }

        [Fact]
        public void GetSelectListServiceBasedOnEmployeeGivesTheRulesOfTheEmployeesPostings()
        {
            // Posting 45101 sits on order detail 45061, which both rules reference, so the
            // employee's list holds both rules.
            var Rows = ServiceRuleDAL.GetSelectListServiceBasedOnEmployee(-1, -1, Caller.Criteria(("EmployeeId", 45201)), Caller.Login());
            Assert.Equal(new[] { 45041, 45042 }, Rows.Select(Row => Row.Id).OrderBy(Id => Id));
            var Main = Rows.Single(Row => Row.Id == 45041);
            // 'Wage Rule set' appears because wage rule 45121 links rule 45041 to this employee;
            // 45042 has no wage rule. SONumber is the order's REFERENCENUMBER PO-77, not
            // DOCUMENTNUMBER SO-1.
            Assert.Equal("Wage Rule set", Main.WRstatus);
            Assert.Equal("Approved", Main.PostingStatus);
            Assert.Equal("PO-77", Main.SONumber);
            Assert.Equal("Wage Rule Not set", Rows.Single(Row => Row.Id == 45042).WRstatus);
            // An Id criterion narrows the same list to one rule.
            Assert.Equal(new[] { 45042 }, ServiceRuleDAL.GetSelectListServiceBasedOnEmployee(-1, -1, Caller.Criteria(("EmployeeId", 45201), ("Id", 45042)), Caller.Login()).Select(Row => Row.Id));

            // Without EmployeeId the call is refused with MethodNotAllowedException.
            Assert.Throws<Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes.MethodNotAllowedException>(() => ServiceRuleDAL.GetSelectListServiceBasedOnEmployee(-1, -1, Caller.Criteria(), Caller.Login()));
        }

        [Fact]
        public void GetSelectListServiceBasedOnEmployeeGivesTheBranchCodeAndName()
        {
            var Main = ServiceRuleDAL.GetSelectListServiceBasedOnEmployee(-1, -1, Caller.Criteria(("EmployeeId", 45201)), Caller.Login()).Single(Row => Row.Id == 45041);
            // The code and name come from branch 45002, the branch on rule 45041.
            Assert.Equal(("CLI-DXB", "Dubai yard"), (Main.PartyBranchCode, Main.PartyBranchName));
        }

        [Fact]
        public void GetMINMAXRateReportListsTheRateVersionsOfActiveRules()
        {
            var Party = Caller.Criteria(("PartyId", 45001));
            // Rule 45041 has two versions, site at 200 and yard at 150, which gives two rows and a
            // count string of "2".
            var Rows = JArray.Parse(ServiceRuleDAL.GetMINMAXRateReport(-1, -1, Party, Caller.Login()));
            Assert.Equal("2", ServiceRuleDAL.GetMINMAXRateReport(-1, -1, Party, Caller.Login(), true));
            Assert.Equal(new[] { 150m, 200m }, Rows.Select(Row => (decimal)Row["BillRate"]).OrderBy(Rate => Rate));
            // RoleName here is the work type's name 'Welder', unlike the register's item name
            // 'Welder role'. Both rows share the rule, so Rows[0] is enough.
            Assert.Equal("Welder", (string)Rows[0]["RoleName"]);
        }

        [Fact]
        public void GetTimeSheetVsPayBillReportComparesTimesheetBillAndPay()
        {
            var January = Caller.Criteria(("PeriodFromDate", Epoch(2026, 1, 1)), ("PeriodToDate", Epoch(2026, 1, 31)));
            // A first argument of 0 selects the detail view, which holds one row for timesheet
            // TS-1.
            var Row = Assert.Single(ServiceRuleDAL.GetTimeSheetVsPayBillReport(0, -1, -1, January, Caller.Login()));
            Assert.Equal("TS-1", Row.TimeSheetNumber);
            // Site days and bill value follow the same (20 + 4) × 200 as the annexure. The pay
            // process gives 'Pay Processed' with its stored 2880, and the timesheet's
            // BILLDOCUMENTID gives 'Billed'.
            Assert.Equal(24m, Row.Sitedays);
            Assert.Equal(4800m, Row.SiteBillValue);
            Assert.Equal("Pay Processed", Row.PayProcessStatus);
            Assert.Equal(2880m, Row.PayEarnings);
            Assert.Equal("Billed", Row.Billedstatus);

            // A first argument of 1 selects the summary view; its count mode returns one row with
            // NumberOfRecords 1.
            var Summary = Assert.Single(ServiceRuleDAL.GetTimeSheetVsPayBillReport(1, -1, -1, January, Caller.Login()));
            Assert.Equal(1, ServiceRuleDAL.GetTimeSheetVsPayBillReport(1, -1, -1, January, Caller.Login(), true).Single().NumberOfRecords);
            // One employee and one billed timesheet, with the 4800 carried over from the detail
            // figures.
            Assert.Equal(1, Summary.NumberOfEmployees);
            Assert.Equal(1, Summary.Billed);
            Assert.Equal(4800m, Summary.CalculatedBillValue);
        }

        [Fact]
        public void TimeSheetVsPayBillSummaryOfARuleWithoutABillRateGivesAZeroMarginPercent()
        {
            // Setting the rate to zero on both versions of rule 45041 drives the calculated bill
            // value to 0.
            Db.Exec("update MSERVICERULEVERSION set BILLRATE = 0 where SERVICERULEID = 45041");
            var January = Caller.Criteria(("PeriodFromDate", Epoch(2026, 1, 1)), ("PeriodToDate", Epoch(2026, 1, 31)));
            var Summary = Assert.Single(ServiceRuleDAL.GetTimeSheetVsPayBillReport(1, -1, -1, January, Caller.Login()));
            // With a zero bill value, the margin percent is expected to come out as 0 rather than
            // fail.
            Assert.Equal((0m, 0m), (Summary.CalculatedBillValue, Summary.CalcMarginPercentMD));
        }
    }
}
