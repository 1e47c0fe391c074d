/*
 * Tests the wage-group delete and two wage-rule reports against one employee of one unit, whose
 * wage rule has two versions. DeleteWageGroup yields a statement that Caller.Run executes. The
 * addendum report joins the current rule version to employee, unit, address, currency and user
 * rows, and has a count mode. The history lists every version with its service rule, party and
 * work types. The constructor clears ids 32000–33999 and reseeds them before each test.
 */
using System.Linq;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.PayrollDAL.CustomeCode.WageGroup;
using Xunit;

namespace Evrenia.PayrollDAL.Tests
{
    public class WageGroupDALTests
    {
        private readonly WageGroupDAL WageGroupDAL = new WageGroupDAL();

        // Employee 32000 of unit 32000 has wage rule 32000 with an expired version 32000 and a current version 32001.
        public WageGroupDALTests()
        {
            // Wage group 32000 has detail 32000 with work types 32000 and 32001. Group 32001 has
            // detail 32001 with work type 32002, the rows a delete of group 32000 must leave.
            // Version 1 ends before version 2 takes effect, and version 2 runs far ahead, so only
            // version 2 is current.
            Db.Exec(@"delete from MWAGEGROUPWORKTYPE where WAGEGROUPWORKTYPEID between 32000 and 33999;
                delete from MWAGEGROUPDETAIL where WAGEGROUPDETAILID between 32000 and 33999;
                delete from MWAGERULEVERSION where WAGERULEVERSIONID between 32000 and 33999;
                delete from MWAGERULE where WAGERULEID between 32000 and 33999;
                delete from MEMPLOYEE where EMPLOYEEID between 32000 and 33999;
                delete from MGCM where GCMID between 32000 and 33999;
                delete from MDEPARTMENT where DEPARTMENTID between 32000 and 33999;
                delete from MCURRENCY where CURRENCYID between 32000 and 33999;
                delete from MORGANIZATIONUNIT where OUID between 32000 and 33999;
                delete from MADDRESS where ADDRESSID between 32000 and 33999;
                delete from MCITY where CITYID between 32000 and 33999;
                delete from MCOUNTRY where COUNTRYID between 32000 and 33999;
                delete from MUSER where USERID between 32000 and 33999;
                delete from MSERVICERULE where SERVICERULEID between 32000 and 33999;
                delete from MPARTY where PARTYID between 32000 and 33999;
                delete from MPARTYBRANCH where PARTYBRANCHID between 32000 and 33999;
                insert into MWAGEGROUPDETAIL (WAGEGROUPDETAILID, WAGEGROUPID, SLNO) values (32000, 32000, 1), (32001, 32001, 1);
                insert into MWAGEGROUPWORKTYPE (WAGEGROUPWORKTYPEID, WAGEGROUPDETAILID, SLNO) values (32000, 32000, 1), (32001, 32000, 2), (32002, 32001, 1);
                insert into MEMPLOYEE (EMPLOYEEID, EMPLOYEECODE, EMPLOYEENAME, DESIGNATIONID, DEPARTMENTID, WORKOUID) values (32000, 'W1', 'Ravi Kumar', 32000, 32000, 32000);
                insert into MGCM (GCMID, GCMCODE, GCMNAME) values (32000, 'DRV', 'Driver'), (32001, 'CRW', 'Crew'), (32002, 'DAY', 'Day shift');
                insert into MDEPARTMENT (DEPARTMENTID, DEPARTMENTCODE, DEPARTMENTNAME) values (32000, 'OPS', 'Operations');
                insert into MCURRENCY (CURRENCYID, CURRENCYCODE, CURRENCYNAME, CURRENCYSYMBOL) values (32000, 'USD', 'US Dollar', '$');
                insert into MORGANIZATIONUNIT (OUID, ORGANIZATIONUNITCODE, ORGANIZATIONUNITNAME, DISPLAYNAME) values (32000, 'PT', 'Port', 'Port Ltd');
                insert into MADDRESS (ADDRESSID, OBJECTTYPEID, OBJECTID, ADDRESSLINE1, CITYID, COUNTRYID) values (32000, -1899999977, 32000, 'Dock Road', 32000, 32000);
                insert into MCITY (CITYID, CITYNAME) values (32000, 'Chennai');
                insert into MCOUNTRY (COUNTRYID, COUNTRYNAME) values (32000, 'India');
                insert into MUSER (USERID, USERCODE, USERNAME) values (32000, 'U1', 'Admin');
                insert into MSERVICERULE (SERVICERULEID, SERVICERULECODE, PARTYID, PARTYBRANCHID) values (32000, 'SR1', 32000, 32000);
                insert into MPARTY (PARTYID, PARTYCODE, PARTYNAME) values (32000, 'P1', 'Acme');
                insert into MPARTYBRANCH (PARTYBRANCHID, PARTYID, PARTYBRANCHCODE) values (32000, 32000, 'B1');
                insert into MWAGERULE (WAGERULEID, SERVICERULEID, EMPLOYEEID, WORKTYPEID, CREATEDBYID, MODIFIEDBYID, CREATEDON, MODIFIEDON)
                    values (32000, 32000, 32000, 32001, 32000, 32000, '2020-01-01', '2026-01-02');
                insert into MWAGERULEVERSION (WAGERULEVERSIONID, WAGERULEID, WAGERULEVERSION, EFFECTIVEFROM, EFFECTIVETO, WAGERATE, WORKSUBTYPEID, WAGEPAYMENTCURRENCYID) values
                    (32000, 32000, 1, '2020-01-01', '2025-12-31', 100, 32002, 32000), (32001, 32000, 2, '2026-01-01', '2099-12-31', 125.5, 32002, 32000);");
        }

        [Fact]
        public void DeleteWageGroupRemovesItsDetailsAndTheirWorkTypes()
        {
            Caller.Run(WageGroupDAL.DeleteWageGroup(32000));
            // Db.Keys gives the keys still in the range; only group 32001's detail and its work
            // type survive.
            Assert.Equal(("32001", "32002"), (Db.Keys("MWAGEGROUPDETAIL", "WAGEGROUPDETAILID", 32000, 33999), Db.Keys("MWAGEGROUPWORKTYPE", "WAGEGROUPWORKTYPEID", 32000, 33999)));
        }

        [Fact]
        public void GetCREWAddendumReportListsTheCurrentVersionOfTheUnitsRulesAndCountsThem()
        {
            // Filtered by the employee, the report is expected to hold exactly one current rule
            // version.
            var Rows = WageGroupDAL.GetCREWAddendumReport(-1, -1, Caller.Criteria(("EmployeeId", 32000)), Caller.Login(32000));
            var Row = Assert.Single(Rows);
            // CurrRate puts the currency code before the rate. Line1 and City come from the
            // address row keyed to object 32000. StringModifiedon formats the rule's MODIFIEDON as
            // day, short month name and year.
            Assert.Equal((2, 125.5m, "USD 125.5", "Dock Road", "Chennai", "Admin", "02-Jan-2026"), (Row.RuleVersion, Row.Rate, Row.CurrRate, Row.Line1, Row.City, Row.ModifiedByName, Row.StringModifiedon));
            // Null criteria with the count flag still count the one rule.
            Assert.Equal(1, WageGroupDAL.GetCREWAddendumReport(-1, -1, null, Caller.Login(32000), true).Single().NumberOfRecords);
            // The same call with login 32001 returns nothing, so the login passed in limits which
            // rules are reported.
            Assert.Empty(WageGroupDAL.GetCREWAddendumReport(-1, -1, null, Caller.Login(32001)));
        }

        [Fact]
        public void GetWageRuleHistoryListsEveryVersionOfTheEmployeesRulesInDateOrder()
        {
            var Rows = WageGroupDAL.GetWageRuleHistory(32000, Caller.Login());
            // Both versions appear in order of effective date, the expired rate of 100 before the
            // current 125.5.
            Assert.Equal(new[] { 100m, 125.5m }, Rows.Select(Row => Row.WAGERATE));
            // The names come from the service rule, its party and branch, and the MGCM rows for
            // WORKTYPEID and WORKSUBTYPEID.
            Assert.Equal(("SR1", "Acme", "B1", "Crew", "Day shift"), (Rows[0].SERVICERULECODE, Rows[0].PARTYNAME, Rows[0].PARTYBRANCHCODE, Rows[0].WORKTYPENAME, Rows[0].WORKSUBTYPENAME));
        }
    }
}
