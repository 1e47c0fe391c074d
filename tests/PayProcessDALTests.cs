/*
 * Integration tests for PayProcessDAL's pay slip, salary abstract, settlement, leaver,
 * reconciliation, bank and undo methods, run over one unit's payroll in the 50000–51999 id range.
 * Before each test the constructor's SQL makes sure the add-on columns it writes exist, deletes
 * the range, and inserts two employees, three processed pay periods, their add-ons, addition
 * inputs, leave, a relieving and the banking masters. A few updates then fill columns that the
 * inserts leave out. Tests pass criteria as name–value pairs under a login for unit 50001, and
 * some change rows with their own SQL first. Reports take -1, -1 where the paging test passes 1
 * and 10, and a trailing true asks for the count form.
 */
using System;
using System.Linq;
using Evrenia.PayrollDAL.CustomeCode.PayProcess;
using Newtonsoft.Json.Linq;
using Xunit;

using static Evrenia.PayrollDAL.Tests.Caller;

namespace Evrenia.PayrollDAL.Tests
{
    public class PayProcessDALTests
    {
        /// <summary>
        /// Created anew with each test's class instance.
        /// </summary>
        private readonly PayProcessDAL PayProcessDAL = new PayProcessDAL();

        // Unit 50001, pay setup STAFF (50001): Asha (50001) is paid 30000 net for March 2026 (50001), 2000 of it income tax, by NEFT
        // on 2 April from the salary account to her State Bank account; Bala (50002) 20000 for April (50002), payslip not issued.
        // Asha was also paid 28000 for February (50003) on pay setup 50002. Both crew Ocean Rigs' Bergen contract (50001); Asha's
        // cost is shared 60 / 40 by the Deck and Engine room cost centers. Asha's bonus field (50001, JQB) is 500, 600 by its
        // formula (50002); March's bonus inputs are 500 for Asha (450 processed) and 300 for Bala. Asha's casual leave: 12 days
        // credited in January, 2 taken in March, 3 encashed on 20 March at 600 a day. She joined on 15 January 2020 and leaves on
        // 31 March (gratuity: 15 days of the bonus formula a year from 5 years), with a notice pay of 1500 and canteen dues of 500.
        // The undo calls' employee list (the caller's dump table of request 50001) holds both.
        public PayProcessDALTests()
        {
            // DUMPEMPWITHPARTY50001 is created only if missing, then emptied and refilled, so the
            // undo calls see employees 50001 and 50002. The DO block adds any missing numeric
            // column: l_<code> and l_<code>op on tmonthlyattendanceaddon for every MLEAVE row with
            // LEAVETYPE 1, plus the listed ones. The explicit JQCL and bonus columns are needed
            // because leave JQCL and field JQBONUS are inserted only further down, while the last
            // inserts write L_JQCL, L_JQCLOP, JQBONUS and F_JQBONUS. The deletes run from
            // referring tables up to the tables they refer to.
            Db.Exec(@"create table if not exists DUMPEMPWITHPARTY50001 (EMPLOYEEID integer, MMDETAILID integer);
                delete from DUMPEMPWITHPARTY50001;
                insert into DUMPEMPWITHPARTY50001 values (50001, 50001), (50002, null);
                do $$ declare tab text; col text; begin
                    for tab, col in select 'tmonthlyattendanceaddon', 'l_' || lower(LEAVECODE) || part from MLEAVE, unnest(array['', 'op']) part where LEAVETYPE = 1
                        union values ('tmonthlyattendanceaddon', 'l_jqcl'), ('tmonthlyattendanceaddon', 'l_jqclop'), ('tpayprocessaddon', 'jqbonus'), ('tpayprocessaddon', 'f_jqbonus') loop
                        if not exists (select 1 from information_schema.columns where table_name = tab and column_name = col) then
                            execute format('alter table %I add column %I numeric', tab, col);
                        end if;
                    end loop;
                end $$;
                delete from TADDITIONDEDUCTIONDETAIL where ADDITIONDEDUCTIONDETAILID between 50000 and 51999;
                delete from MADDITIONDEDUCTION where FIELDID between 50000 and 51999;
                delete from TRELIEVINGSETTLEMENT where SETTLEMENTID between 50000 and 51999;
                delete from TRELIEVING where RELIEVINGID between 50000 and 51999;
                delete from TPAYPROCESSADDON where PAYPROCESSADDONID between 50000 and 51999;
                delete from TPAYPROCESS where PAYPROCESSID between 50000 and 51999;
                delete from TLEAVEDETAIL where LEAVEDETAILID between 50000 and 51999;
                delete from TLEAVE where LEAVEID between 50000 and 51999;
                delete from MBIZTRANSACTIONTYPE where BIZTRANSACTIONTYPEID between 50000 and 51999;
                delete from TMONTHLYATTENDANCEADDON where MONTHLYATTENDANCEADDONID between 50000 and 51999;
                delete from TMONTHLYATTENDANCE where MONTHLYATTENDANCEID between 50000 and 51999;
                delete from MPAYCONFIGURATIONDETAIL where PAYCONFIGURATIONDETAILID between 50000 and 51999;
                delete from MPAYCONFIGURATION where PAYCONFIGURATIONID between 50000 and 51999;
                delete from MEMPLOYEESALARY where EMPLOYEESALARYID between 50000 and 51999;
                delete from MGBPERIODDETAIL where GBPERIODDETAILID between 50000 and 51999;
                delete from MGBPERIOD where GBPERIODID between 50000 and 51999;
                delete from MGRATUITYGROUPDETAIL where GRATUITYGROUPDETAILID between 50000 and 51999;
                delete from MGRATUITYGROUP where GRATUITYGROUPID between 50000 and 51999;
                delete from MORGANIZATIONUNITADDON where ORGANIZATIONUNITID between 50000 and 51999;
                delete from TMMDETAIL where DOCUMENTDETAILID between 50000 and 51999;
                delete from TMMHEAD where DOCUMENTID between 50000 and 51999;
                delete from MPARTYBRANCH where PARTYBRANCHID between 50000 and 51999;
                delete from MPARTY where PARTYID between 50000 and 51999;
                delete from MADDRESS where ADDRESSID between 50000 and 51999;
                delete from MCOUNTRY where COUNTRYID between 50000 and 51999;
                delete from MCOSTCENTERPATTERNDETAIL where COSTCENTERPATTERNDETAILID between 50000 and 51999;
                delete from MCOSTCENTERPATTERN where COSTCENTERPATTERNID between 50000 and 51999;
                delete from MCOSTCENTER where COSTCENTERID between 50000 and 51999;
                delete from MPAYGROUP where PAYGROUPID between 50000 and 51999;
                delete from MFORMULA where FORMULAID between 50000 and 51999;
                delete from MPAYPERIOD where PAYPERIODID between 50000 and 51999;
                delete from MLEAVE where LEAVEID between 50000 and 51999;
                delete from MEMPLOYEE where EMPLOYEEID between 50000 and 51999;
                delete from MUSERACCESSRIGHTS where USERACCESSRIGHTSID between 50000 and 51999;
                delete from MUSER where USERID between 50000 and 51999;
                delete from MGCM where GCMID between 50000 and 51999;
                delete from MDEPARTMENT where DEPARTMENTID between 50000 and 51999;
                delete from MACCOUNT where ACCOUNTID between 50000 and 51999;
                delete from MBANKBRANCH where BANKBRANCHID between 50000 and 51999;
                delete from MCURRENCY where CURRENCYID between 50000 and 51999;
                delete from MCOMPANY where COMPANYID between 50000 and 51999;
                delete from MORGANIZATIONUNIT where OUID between 50000 and 51999;
                insert into MCOMPANY (COMPANYID, COMPANYCODE, COMPANYNAME, COMPANYSHORTNAME) values (50001, 'ACME', 'Acme Marine', 'ACM');
                insert into MORGANIZATIONUNIT (OUID, ORGANIZATIONUNITCODE, ORGANIZATIONUNITNAME, COMPANYID) values (50001, 'HO', 'Head office', 50001);
                insert into MCURRENCY (CURRENCYID, CURRENCYCODE, CURRENCYNAME) values (50001, 'INR', 'Rupee');
                insert into MORGANIZATIONUNITADDON (ORGANIZATIONUNITID, BONUSPER) values (50001, 8.33);
                insert into MPAYGROUP (PAYGROUPID, PAYGROUPCODE, PAYGROUPNAME) values (50001, 'CREW', 'Crew');
                insert into MCOSTCENTER (COSTCENTERID, COSTCENTERCODE, COSTCENTERNAME) values (50001, 'DECK', 'Deck'), (50002, 'ENG', 'Engine room');
                insert into MCOSTCENTERPATTERN (COSTCENTERPATTERNID, COSTCENTERPATTERNCODE) values (50001, 'DE6040');
                insert into MCOSTCENTERPATTERNDETAIL (COSTCENTERPATTERNDETAILID, COSTCENTERPATTERNID, COSTCENTERID, ALLOCATIONPERCENTAGE) values (50001, 50001, 50001, 60), (50002, 50001, 50002, 40);
                insert into MCOUNTRY (COUNTRYID, COUNTRYCODE, COUNTRYNAME) values (50001, 'NO', 'Norway');
                insert into MADDRESS (ADDRESSID, COUNTRYID) values (50001, 50001);
                insert into MPARTY (PARTYID, PARTYCODE, PARTYNAME, DEFAULTADDRESSID) values (50001, 'OCN', 'Ocean Rigs', 50001);
                insert into MPARTYBRANCH (PARTYBRANCHID, PARTYID, PARTYBRANCHCODE, PARTYBRANCHNAME) values (50001, 50001, 'BRG', 'Bergen');
                insert into TMMHEAD (DOCUMENTID, PARTYID, PARTYBRANCHID) values (50001, 50001, 50001);
                insert into TMMDETAIL (DOCUMENTDETAILID, DOCUMENTID) values (50001, 50001);
                insert into MUSERACCESSRIGHTS (USERACCESSRIGHTSID, USERID, OUID) values (50001, 1, 50001);
                insert into MUSER (USERID, USERCODE, USERNAME) values (50001, 'PAY', 'Payroll clerk');
                insert into MDEPARTMENT (DEPARTMENTID, DEPARTMENTCODE, DEPARTMENTNAME) values (50001, 'ACC', 'Accounts');
                insert into MGCM (GCMID, GCMCODE, GCMNAME) values (50001, 'PER', 'Permanent'), (50002, 'CLK', 'Clerk'), (50003, 'OFF', 'Office'),
                    (50004, 'NP', 'Notice pay'), (50005, 'DUE', 'Canteen dues'), (50006, 'UA', 'Unit A'), (50007, 'SBI', 'State Bank');
                insert into MBANKBRANCH (BANKBRANCHID, BANKID, BANKBRANCHNAME, IFSC, SWIFT, BBAN) values
                    (50001, 50007, 'Anna Nagar', 'SBIN0001', null, null), (50002, 50007, 'Fort', 'SBIN0002', 'SBININBB', '99887766');
                insert into MACCOUNT (ACCOUNTID, ACCOUNTCODE, ACCOUNTNAME, ACCOUNTSHORTNAME, ACCOUNTBANKBRANCHID) values (50001, 'SALBANK', 'Salary account', 'SAL', 50002);
                insert into MGRATUITYGROUP (GRATUITYGROUPID, GRATUITYGROUPCODE, ELIGIBILITYYEARS) values (50001, 'STD', 5);
                insert into MGRATUITYGROUPDETAIL (GRATUITYGROUPDETAILID, GRATUITYGROUPID, SLNO, YEARSFROM, YEARSTO, NOOFDAYS, BASEDONID) values (50001, 50001, 1, 0, 99, 15, 50002);
                insert into MEMPLOYEE (EMPLOYEEID, EMPLOYEECODE, EMPLOYEENAME, DEPARTMENTID, EMPLOYEETYPEID, WORKOUID, STATUS, EMPLOYEESTATUS, SORTORDER, BASICON, PAYCONFIGURATIONID, DESIGNATIONID,
                    UNITID, GRATUITYGROUPID, DATEOFJOINING, DATEOFRESIGNATION, PAYGROUPID, EMPLOYEEBANKBRANCHID, ACCOUNTNUMBER,
                    WORKTYPEID, STAFFTYPEID, COSTCENTERID, COSTCENTERTYPE, COSTCENTERPATTERNID) values
                    (50001, 'E50001', 'Asha Rao', 50001, 50001, 50001, 1, 0, 1, 0, 50001, 50002, 50006, 50001, '2020-01-15', '2026-03-31', 50001, 50001, '1234', 50003, 50001, 50001, 1, 50001),
                    (50002, 'E50002', 'Bala Iyer', 50001, 50001, 50001, 1, 0, 2, 0, 50001, 50002, 50006, 50001, '2024-06-01', '9999-12-31', 50001, 50001, '5678', 50003, 50001, 50001, 0, null);
                insert into MGBPERIOD (GBPERIODID, GBPERIODCODE, PERIODTYPE) values (50001, 'FY26', 2);
                insert into MGBPERIODDETAIL (GBPERIODDETAILID, GBPERIODID, SLNO, SUBPERIODNAME, SUBPERIODFROMDATE, SUBPERIODTODATE) values
                    (50001, 50001, 1, 'Feb', '2026-02-01', '2026-02-28'), (50002, 50001, 2, 'Mar', '2026-03-01', '2026-03-31'), (50003, 50001, 3, 'Apr', '2026-04-01', '2026-04-30');
                insert into MEMPLOYEESALARY (EMPLOYEESALARYID, EMPLOYEEID, TYPE, FROMDATE, TODATE, GRATUITYDAYS, BONUSONAMOUNT) values
                    (50001, 50001, 0, '2026-02-01', '2026-02-28', 15, 10000), (50002, 50001, 0, '2026-03-01', '2026-03-31', 15, 10000);
                insert into MLEAVE (LEAVEID, LEAVECODE, LEAVENAME, LEAVETYPE, ISENCASHABLE, LEAVESALARYFORMULAID, LEAVESALARYPERCENT) values
                    (50001, 'JQCL', 'Casual leave', 1, 0, 50002, 100);
                insert into MBIZTRANSACTIONTYPE (BIZTRANSACTIONTYPEID, BIZTRANSACTIONTYPECODE, BIZTRANSACTIONTYPENAME, BIZTRANSACTIONCLASSID) values
                    (50001, 'LCR', 'Leave credit', -1399999898), (50002, 'SPAY', 'Salary payment', null), (50003, 'LEN', 'Leave encashment', -1399999816);
                insert into TLEAVE (LEAVEID, OUID, BIZTRANSACTIONTYPEID, LEAVENUMBER, LEAVEDATE, STATUS, TYPEOFLEAVE) values
                    (50001, 50001, 50001, 'LC-50001', '2026-01-01', 1, 0), (50002, 50001, 50003, 'LE-50002', '2026-03-20', 1, 2);
                insert into TLEAVEDETAIL (LEAVEDETAILID, LEAVEID, SLNO, EMPLOYEEID, LEAVETYPEID, LEAVEDATE, VALIDTILL, NUMBEROFDAYS) values
                    (50001, 50001, 1, 50001, 50001, '2026-01-01', '2026-12-31', 12), (50002, 50002, 1, 50001, 50001, '2026-03-20', null, 3);
                insert into MPAYPERIOD (PAYPERIODID, PERIODID, PAYPERIODCODE, PAYPERIODNAME, FROMDATE, TODATE, PERIODTYPE) values
                    (50001, 50001, 'MAR26', 'March 2026', '2026-03-01', '2026-03-31', 0), (50002, 50001, 'APR26', 'April 2026', '2026-04-01', '2026-04-30', 0),
                    (50003, 50001, 'FEB26', 'February 2026', '2026-02-01', '2026-02-28', 0);
                insert into MFORMULA (FORMULAID, FORMULACODE, FORMULANAME, PRINTINGNAME) values (50001, 'ITAMOUNT', 'Income tax', 'Income tax'), (50002, 'JQBONUS', 'Bonus', 'Bonus');
                insert into MADDITIONDEDUCTION (FIELDID, FIELDCODE, FIELDNAME, DISPLAYNAME, DISPLAYCODE, FORMULAID) values (50001, 'JQBONUS', 'Bonus', 'Bonus', 'JQB', 50002);
                insert into MPAYCONFIGURATION (PAYCONFIGURATIONID, PAYCONFIGURATIONCODE, PAYCONFIGURATIONNAME, STDSALARYGROSSFORMULAID, STDONEDAYSALARYFORMULAID) values
                    (50001, 'STAFF', 'Staff', 50001, 50002);
                insert into MPAYCONFIGURATIONDETAIL (PAYCONFIGURATIONDETAILID, PAYCONFIGURATIONID, SLNO, FIELDTYPE, FIELDCODE, OPERATIONTYPE, ACTUALFIELDTYPE, ACTUALFIELDNAME, PRINTREQUIRED, PAYELEMENTID) values
                    (50001, 50001, 1, 1, 'ITAMOUNT', 1, 1, 'ITAMOUNT', 1, -1499999992);
                insert into TMONTHLYATTENDANCE (MONTHLYATTENDANCEID, OUID, PAYPERIODID, EMPLOYEEID) values (50001, 50001, 50001, 50001);
                insert into TMONTHLYATTENDANCEADDON (MONTHLYATTENDANCEADDONID, MONTHLYATTENDANCEID, L_JQCL, L_JQCLOP) values (50001, 50001, 2, 0);
                insert into TPAYPROCESS (PAYPROCESSID, EMPLOYEEID, PAYPERIODID, PAYCONFIGID, OUID, PAIDBY, ISINTERNAL, PAYSLIPSTATUS, ISACCOUNTPOST, WORKTYPEID,
                    CONTRACTDETAILID, PRESENTDAYS, TOTALEARNINGS, TOTALADDITIONS, TOTALDEDUCTIONS, NETSALARY) values
                    (50001, 50001, 50001, 50001, 50001, 50001, 1, 1, 0, 50003, 50001, 31, 32000, 2000, 2000, 30000),
                    (50002, 50002, 50002, 50001, 50001, 50001, 1, 0, 0, 50003, 50001, 30, 21000, 0, 1000, 20000),
                    (50003, 50001, 50003, 50002, 50001, 50001, 1, 1, 0, 50003, 50001, 28, 29000, 0, 1000, 28000);
                update MPAYPERIOD set DISPLAYNAME = PAYPERIODNAME where PAYPERIODID between 50000 and 51999;
                update TPAYPROCESS set CREATEDBYID = 1, WORKINGDAYS = PRESENTDAYS, ATTENDANCEDAYS = PRESENTDAYS where PAYPROCESSID between 50000 and 51999;
                update TPAYPROCESS set BIZTRANSACTIONTYPEID = 50002, WAGEPAYMENTCURRENCYID = 50001, WAGEPAYFROMACCOUNTID = 50001, PAYMODE = 5,
                    PAIDON = '2026-04-02', PAYMENTNUMBER = 'SP-50001', MMDETAILID = 50001 where PAYPROCESSID = 50001;
                insert into TADDITIONDEDUCTIONDETAIL (ADDITIONDEDUCTIONDETAILID, OUID, EMPLOYEEID, PAYPERIODID, PERIODTYPE, FIELDCODE, AMOUNT, PROCESSEDAMOUNT) values
                    (50001, 50001, 50001, 50001, 0, 'JQB', 500, 450), (50002, 50001, 50002, 50001, 0, 'JQB', 300, 300);
                insert into TRELIEVING (RELIEVINGID, OUID, EMPLOYEEID, RELIEVINGNUMBER, SEPARATIONDATE, SETTLEMENTTYPE, SETTLEMENTAMOUNT) values
                    (50001, 50001, 50001, 'RL-50001', '2026-03-31', 1, 1000);
                insert into TRELIEVINGSETTLEMENT (SETTLEMENTID, RELIEVINGID, SLNO, OPERATIONTYPE, SETTLEMENTAMOUNTTYPEID, AMOUNT) values
                    (50001, 50001, 1, 0, 50004, 1500), (50002, 50001, 2, 1, 50005, 500);
                insert into TPAYPROCESSADDON (PAYPROCESSADDONID, PAYPROCESSID, F_ITAMOUNT, JQBONUS, F_JQBONUS) values (50001, 50001, 2000, 500, 600), (50002, 50002, 1000, 0, 0);");
        }

        /// <summary>
        /// Selects March by pay period 50001 and pay setup 50001 for unit 50001, with the same
        /// month also given as dates. OUId is text here, while some other tests pass it as a
        /// number.
        /// </summary>
        private static readonly (string, object)[] March = { ("PayPeriodId", 50001), ("PayConfigurationId", 50001), ("OUId", "50001"),
            ("PeriodFrom", Epoch(2026, 3, 1)), ("PeriodTo", Epoch(2026, 3, 31)) };

        /// <summary>
        /// Only process 50001 falls in March on pay setup 50001, so there is one slip. Its income
        /// tax line shows 2000 as both the field value and the actual value, matching the
        /// F_ITAMOUNT add-on. Leave taken 2 matches the L_JQCL attendance add-on, and the opening
        /// of 12 is the January credit. The slip also carries f_itamount as a property of its own.
        /// The count form comes back as the string "1", not as a list.
        /// </summary>
        [Fact]
        public void PaySlipReportGivesEachPayslipWithItsPaySetupLinesLeaveAndAddOnAndCountsThem()
        {
            var Slips = JArray.Parse(PayProcessDAL.GetPaySlipReport(-1, -1, Caller.Criteria(March), Caller.Login(50001)));
            var Slip = Slips.Single();
            Assert.Equal((30000m, "Asha Rao"), ((decimal)Slip["TotalNetSalary"], (string)Slip["PayprocessReport"]["Employee"]["Name"]));
            var Line = Slip["EmployeePayconfigurationDetailReportDTOs"].Single();
            Assert.Equal(("Income tax", 2000m, 2000m), ((string)Line["DisplayName"], (decimal)Line["FieldValue"], (decimal)Line["ActualFieldValue"]));
            Assert.Equal(2m, (decimal)Slip["EmployeeLeaveDetailReportDTOs"].Single(Leave => (string)Leave["LeaveCode"] == "JQCL")["TakenLeave"]);
            Assert.Equal(12m, (decimal)Slip["LeaveStatusDTOs"].Single(Leave => (string)Leave["LeaveCode"] == "JQCL")["Opening"]);
            Assert.Equal(2000m, (decimal)Slip["f_itamount"]);
            Assert.Equal("1", PayProcessDAL.GetPaySlipReport(-1, -1, Caller.Criteria(March), Caller.Login(50001), true));
        }

        /// <summary>
        /// The period can be named by the pay period alone, with an empty OUId, or by the dates
        /// alone, with MonthlyWage 0 and no pay period. Both forms must give the same March slip
        /// with its 12-day opening.
        /// </summary>
        [Fact]
        public void PaySlipReportTakesItsPeriodFromThePayPeriodAloneOrFromTheDatesAlone()
        {
            var ByPayPeriod = JArray.Parse(PayProcessDAL.GetPaySlipReport(-1, -1, Caller.Criteria(("PayPeriodId", 50001), ("PayConfigurationId", 50001), ("OUId", "")), Caller.Login(50001))).Single();
            Assert.Equal(12m, (decimal)ByPayPeriod["LeaveStatusDTOs"].Single(Leave => (string)Leave["LeaveCode"] == "JQCL")["Opening"]);
            var ByDates = JArray.Parse(PayProcessDAL.GetPaySlipReport(-1, -1, Caller.Criteria(("MonthlyWage", 0), ("PayConfigurationId", 50001), ("OUId", "50001"),
                ("PeriodFrom", Epoch(2026, 3, 1)), ("PeriodTo", Epoch(2026, 3, 31))), Caller.Login(50001))).Single();
            Assert.Equal((30000m, 12m), ((decimal)ByDates["TotalNetSalary"], (decimal)ByDates["LeaveStatusDTOs"].Single(Leave => (string)Leave["LeaveCode"] == "JQCL")["Opening"]));
        }

        /// <summary>
        /// Runs the date form under de-DE, where decimals take a comma and dates are written day
        /// first; the same 30000 net must still come back. The previous culture is restored in
        /// finally, so later tests on the thread run under it even if the assertion fails.
        /// </summary>
        [Fact]
        public void PaySlipReportFromTheDatesRunsUnderAGermanCulture()
        {
            var Culture = System.Globalization.CultureInfo.CurrentCulture;
            System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                var ByDates = JArray.Parse(PayProcessDAL.GetPaySlipReport(-1, -1, Caller.Criteria(("MonthlyWage", 0), ("PayConfigurationId", 50001), ("OUId", "50001"),
                    ("PeriodFrom", Epoch(2026, 3, 1)), ("PeriodTo", Epoch(2026, 3, 31))), Caller.Login(50001))).Single();
                Assert.Equal(30000m, (decimal)ByDates["TotalNetSalary"]);
            }
            finally
            {
                System.Globalization.CultureInfo.CurrentCulture = Culture;
            }
        }

        /// <summary>
        /// With no grouping period, it lists each process on pay setup 50001: employee 50001's
        /// March with 2000 income tax and 50002's April with 1000. The February process on pay
        /// setup 50002 is left out. With GBPeriodId 50001, each employee gets a row for each of its
        /// three sub-periods, 2 × 3 = 6, with an empty month and 0 where nothing was paid. The
        /// EmployeeId filter keeps only 50001, with net 30000. An AddonType such as "F_ITAMOUNT;
        /// drop", which is not a bare column name, raises ArgumentException.
        /// </summary>
        [Fact]
        public void SalaryAbstractEmployeeWiseGivesEachPaidPeriodWithTheChosenAddOnAndTakesTheReportCriteria()
        {
            var Rows = PayProcessDAL.SalaryAbstractEmployeeWise(-1, -1, Caller.Criteria(("PayConfigurationId", 50001), ("AddonType", "F_ITAMOUNT")), Caller.Login(50001));
            Assert.Equal(new[] { ("E50001", "Mar-2026", 2000m), ("E50002", "Apr-2026", 1000m) }, Rows.Select(Row => (Row.EmployeeCode, Row.MonthName, Row.AddonFieldValue)));
            Assert.Equal(("Clerk", "F_ITAMOUNT"), (Rows[0].DesignationName, Rows[0].AddonType));
            var Months = PayProcessDAL.SalaryAbstractEmployeeWise(-1, -1, Caller.Criteria(("PayConfigurationId", 50001), ("AddonType", "F_ITAMOUNT"), ("GBPeriodId", 50001)), Caller.Login(50001));
            Assert.Equal(new[] { "E50001 Feb  0", "E50001 Mar Mar-2026 2000", "E50001 Apr  0", "E50002 Feb  0", "E50002 Mar  0", "E50002 Apr Apr-2026 1000" },
                Months.Select(Row => $"{Row.EmployeeCode} {Row.SubPeriodName} {Row.MonthName} {Row.AddonFieldValue:0.##}"));

            var Asha = PayProcessDAL.SalaryAbstractEmployeeWise(-1, -1, Caller.Criteria(("PayConfigurationId", 50001), ("AddonType", "F_ITAMOUNT"), ("EmployeeId", 50001)), Caller.Login(50001));
            Assert.Equal(new[] { 30000m }, Asha.Select(Row => Row.NetSalary));
            Assert.Throws<ArgumentException>(() => PayProcessDAL.SalaryAbstractEmployeeWise(-1, -1, Caller.Criteria(("PayConfigurationId", 50001), ("AddonType", "F_ITAMOUNT; drop")), Caller.Login(50001)));
        }

        /// <summary>
        /// With Type "1" and BonusType1 JQBONUS, employee 50001's March row gives 500 from the
        /// JQBONUS add-on column, not the 600 held in F_JQBONUS. The second value is 2000 from the
        /// chosen F_ITAMOUNT.
        /// </summary>
        [Fact]
        public void SalaryAbstractEmployeeWiseByMonthReadsTheAddOnForTheBonusFieldNotChosen()
        {
            var Months = PayProcessDAL.SalaryAbstractEmployeeWise(-1, -1, Caller.Criteria(("PayConfigurationId", 50001), ("AddonType", "F_ITAMOUNT"), ("GBPeriodId", 50001), ("Type", "1"), ("BonusType1", "JQBONUS")), Caller.Login(50001));
            var MarchRow = Months.Single(Row => Row.EmployeeCode == "E50001" && Row.SubPeriodName == "Mar");
            Assert.Equal((500m, 2000m), (MarchRow.AddonFieldValue1, MarchRow.AddonFieldValue2));
        }

        /// <summary>
        /// Employee 50001 separated in March, so the sheet is built on that March slip. Only the
        /// operation-type 0 line, notice pay 1500, appears among the added settlements; the canteen
        /// dues of 500 are the deduction and 2000 is the pay deduction. The expected total −1000
        /// equals 1500 − 500 − 2000. The count form here names its field Totalcount.
        /// </summary>
        [Fact]
        public void SettlementSheetGivesTheLeaversPayslipWithTheSettlementLinesAndTotal()
        {
            var Sheet = PayProcessDAL.GetSettlementSheetForIndividual(-1, -1, Caller.Criteria(March), Caller.Login(50001)).Single();
            Assert.Equal(50001, Sheet.PayprocessReport.Employee.Id);
            Assert.Equal(new[] { "Notice pay" }, Sheet.AddSettlementDTOs.Select(Settlement => Settlement.SetllementAmountTypeName));
            Assert.Equal((2000m, 1500m, 500m, -1000m), (Sheet.PayDeductionVal, Sheet.Addition, Sheet.Deduction, Sheet.TotalAmount));
            Assert.Equal(1, PayProcessDAL.GetSettlementSheetForIndividual(-1, -1, Caller.Criteria(March), Caller.Login(50001), true).Single().Totalcount);
        }

        /// <summary>
        /// FieldId holds field 50001 as text, and PeriodId is a comma list that includes a space.
        /// Only employee 50001 comes back, with amount 500 matching JQBONUS and actual amount 600
        /// matching F_JQBONUS. A FieldId that is not a number, such as "50001 or 1=1", fails with
        /// FormatException.
        /// </summary>
        [Fact]
        public void EmployeeAmountListsWhoHasTheChosenFieldInThePeriodAndCountsThem()
        {
            var CriteriaDTO = Caller.Criteria(("FieldId", "50001"), ("PeriodId", "50001, 50002"), ("OUId", "50001"));
            var Rows = PayProcessDAL.GetEmployeeAmount(-1, -1, CriteriaDTO, Caller.Login(50001));
            Assert.Equal(new[] { ("E50001", 500m, 600m) }, Rows.Select(Row => (Row.EmployeeCode, Row.Amount, Row.ActualAmount)));
            Assert.Equal(1, PayProcessDAL.GetEmployeeAmount(-1, -1, CriteriaDTO, Caller.Login(50001), true).Single().NumberOfRecords);
            Assert.Throws<FormatException>(() => PayProcessDAL.GetEmployeeAmount(-1, -1, Caller.Criteria(("FieldId", "50001 or 1=1")), Caller.Login(50001)));
        }

        /// <summary>
        /// The service break-up and bonus reports take their period under the PeriodFromDate and
        /// PeriodToDate keys. The gratuity and full-and-final reports use the PeriodFrom and
        /// PeriodTo keys of ResignedInMarch instead.
        /// </summary>
        private static readonly (string, object)[] LeftInMarch = { ("PeriodFromDate", Epoch(2026, 3, 1)), ("PeriodToDate", Epoch(2026, 3, 31)) };

        /// <summary>
        /// The leaver's two salary rows, February and March, each carry 15 gratuity days, and the
        /// unit name comes from UNITID 50006. The count form gives 2, the number of month rows
        /// rather than of employees.
        /// </summary>
        [Fact]
        public void ServiceBreakUpGivesTheLeaversMonthsOfServiceWithTheirGratuityDaysAndCountsThem()
        {
            var Months = PayProcessDAL.GetServiceBreakUpDetails(-1, -1, Caller.Criteria(LeftInMarch), Caller.Login(50001));
            Assert.Equal(new[] { ("Feb", 15m), ("Mar", 15m) }, Months.Select(ServiceMonth => (ServiceMonth.Month, ServiceMonth.GratuityDays)));
            Assert.Equal(("E50001", "Unit A"), (Months[0].EmployeeCode, Months[0].UnitName));
            Assert.Equal(2, PayProcessDAL.GetServiceBreakUpDetails(-1, -1, Caller.Criteria(LeftInMarch), Caller.Login(50001), true).Single().TotalCount);
        }

        /// <summary>
        /// The bonus base of 20000 equals the BONUSONAMOUNT of 10000 on each of the two salary
        /// rows. At the unit's 8.33% from MORGANIZATIONUNITADDON, 20000 × 8.33 / 100 = 1666.
        /// </summary>
        [Fact]
        public void BonusDetailsGiveTheLeaversBonusOnTheUnitsPercent()
        {
            var Bonus = PayProcessDAL.GetBonusDetails(-1, -1, Caller.Criteria(LeftInMarch), Caller.Login(50001)).Single();
            Assert.Equal(1, PayProcessDAL.GetBonusDetails(-1, -1, Caller.Criteria(LeftInMarch), Caller.Login(50001), true).Single().TotalCount);
            Assert.Equal(("E50001", 20000m, 8.33m, 1666m), (Bonus.EmployeeCode, Bonus.BonusonAmount, Bonus.BonusonPercentage, Bonus.BonusAmount));
        }

        /// <summary>
        /// The added PERIODTYPE 2 pay period, covering January to March, has a process for employee
        /// 50001, and the joining date moves later. Each report must then list nothing, and its
        /// count form must give 0 rather than counting the leaver anyway.
        /// </summary>
        [Fact]
        public void ServiceBreakUpAndBonusCountOnlyTheLeaversTheyList()
        {
            // Asha, 4 years 2 months in, falls short of the gratuity's 5 years, and her bonus is paid up to the end of March.
            Db.Exec(@"update MEMPLOYEE set DATEOFJOINING = '2022-01-15' where EMPLOYEEID = 50001;
                insert into MPAYPERIOD (PAYPERIODID, PERIODID, PAYPERIODCODE, PAYPERIODNAME, FROMDATE, TODATE, PERIODTYPE) values (50004, 50001, 'BON26', 'Bonus 2026', '2026-01-01', '2026-03-31', 2);
                insert into TPAYPROCESS (PAYPROCESSID, EMPLOYEEID, PAYPERIODID, OUID) values (50004, 50001, 50004, 50001);");
            Assert.Empty(PayProcessDAL.GetServiceBreakUpDetails(-1, -1, Caller.Criteria(LeftInMarch), Caller.Login(50001)));
            Assert.Equal(0, PayProcessDAL.GetServiceBreakUpDetails(-1, -1, Caller.Criteria(LeftInMarch), Caller.Login(50001), true).Single().TotalCount);
            Assert.Empty(PayProcessDAL.GetBonusDetails(-1, -1, Caller.Criteria(LeftInMarch), Caller.Login(50001)));
            Assert.Equal(0, PayProcessDAL.GetBonusDetails(-1, -1, Caller.Criteria(LeftInMarch), Caller.Login(50001), true).Single().TotalCount);
        }

        /// <summary>
        /// All three processes carry contract detail 50001, so they line up on one party branch,
        /// and the country comes from the party's default address. March is compared with February:
        /// previous 28000, current 30000, difference 30000 − 28000 = 2000. Rows are sorted by SlNo
        /// before the FEB26, MAR26, APR26 sequence is checked.
        /// </summary>
        [Fact]
        public void CrewReconciliationComparesEachPeriodsPayWithThePreviousPeriodOfTheContractBranch()
        {
            var Unit = Caller.Criteria(("OUId", "50001"));
            var Rows = PayProcessDAL.GETCrewReconcillationReport(-1, -1, Unit, Caller.Login(50001));
            Assert.Equal(3, PayProcessDAL.GETCrewReconcillationReport(-1, -1, Unit, Caller.Login(50001), true).Single().NumberOfRecords);
            var MarchRow = Rows.Single(Row => Row.PayPeriodCode == "MAR26");
            Assert.Equal(("Bergen", "Norway", "Crew"), (MarchRow.PartyBranchName, MarchRow.CountryName, MarchRow.PayGroupName));
            Assert.Equal((28000m, 30000m, 2000m, 30000m), (MarchRow.PreviousNetsalary, MarchRow.TotalNetSalary, MarchRow.DiffNetSalary, MarchRow.PreAdditionEarnings));
            Assert.Equal(new[] { "FEB26", "MAR26", "APR26" }, Rows.OrderBy(Row => Row.SlNo).Select(Row => Row.PayPeriodCode));
        }

        /// <summary>
        /// "jqb" finds field code JQB whatever the case. The results are cut to the fixture's id
        /// range because other fields may match the same text. The Id filter finds field 50001 by
        /// its id.
        /// </summary>
        [Fact]
        public void AdditionDeductionPicklistFindsTheFieldsUsedInInputsByIdCodeOrName()
        {
            Assert.Equal(new[] { (50001, "JQB", "Bonus") }, PayProcessDAL.GetAdditionDeductionPicklist(-1, -1, Caller.Criteria(("Code", "jqb")), Caller.Login(50001))
                .Where(Field => Field.Id >= 50000 && Field.Id <= 51999).Select(Field => (Field.Id, Field.Code, Field.Name)));
            Assert.Equal(new[] { 50001 }, PayProcessDAL.GetAdditionDeductionPicklist(-1, -1, Caller.Criteria(("Id", "50001")), Caller.Login(50001)).Select(Field => Field.Id));
        }

        /// <summary>
        /// FieldCode carries the field id as text. Inputs 500 + 300 = 800, processed 450 + 300 =
        /// 750, difference 800 − 750 = 50, over 2 employees. Leaving out either OUId or FieldCode
        /// still gives one row; leaving out the pay period raises NotFoundException.
        /// </summary>
        [Fact]
        public void AdditionDeductionDetailReportTotalsAPeriodsInputsAgainstWhatWasProcessed()
        {
            var Row = PayProcessDAL.GetTAdditionDeductionDetailReport(-1, -1, Caller.Criteria(("PayPeriodId", "50001"), ("OUId", "50001"), ("FieldCode", "50001")), Caller.Login(50001)).Single();
            Assert.Equal(("JQB", "STAFF", 2, 800m, 750m, 50m), (Row.DeductionCode, Row.PayConfigCode, Row.TotalEmployee, Row.InputAmount, Row.OutputAmount, Row.DifferenceValue));
            Assert.Equal(1, PayProcessDAL.GetTAdditionDeductionDetailReport(-1, -1, Caller.Criteria(("PayPeriodId", "50001"), ("FieldCode", "50001")), Caller.Login(50001), true).Single().NumberOfRecords);
            Assert.Equal(1, PayProcessDAL.GetTAdditionDeductionDetailReport(-1, -1, Caller.Criteria(("PayPeriodId", "50001"), ("OUId", "50001")), Caller.Login(50001), true).Single().NumberOfRecords);
            Assert.Throws<Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes.NotFoundException>(() => PayProcessDAL.GetTAdditionDeductionDetailReport(-1, -1, Caller.Criteria(("OUId", "50001")), Caller.Login(50001)));
        }

        /// <summary>
        /// Only process 50001 gets payment details from the constructor's update, so only it is
        /// listed. PAYMODE 5 shows as "NEFT", and the paid date is written day, month and year with
        /// no separators. The employee's IFSC comes from the employee's branch 50001, while our
        /// account number is the BBAN of branch 50002 behind the salary account. SlNo is checked
        /// only at its ends: "SAL", the account's short name, and "001".
        /// </summary>
        [Fact]
        public void BankUploadingReportListsEachPaymentWithTheEmployeesAndOurBankAccounts()
        {
            var CriteriaDTO = Caller.Criteria(("OUId", 50001), ("PayType", "0"));
            var Row = PayProcessDAL.GETEmployeeBankUploadingReport(-1, -1, CriteriaDTO, Caller.Login(50001)).Single();
            Assert.Equal(("SP-50001", 30000m, "1234", "SBIN0001", "99887766", "NEFT"), (Row.PaymentNumber, Row.NetSalary, Row.AccountNumber, Row.BankBranchIFSC, Row.OurBankAccountNumber, Row.PayMode));
            Assert.Equal(("SAL001", "02042026", "Salary For March 2026"), (Row.SlNo.Substring(0, 3) + Row.SlNo.Substring(Row.SlNo.Length - 3), Row.PaidDate, Row.PeriodName));
            Assert.Equal(1, PayProcessDAL.GETEmployeeBankUploadingReport(-1, -1, CriteriaDTO, Caller.Login(50001), true).Single().NumberOfRecords);
        }

        /// <summary>
        /// March is explained from February: previous earnings 29000, current 32000, a change of
        /// 3000. With an increment difference of 3000.18, the remaining DiffEarnings is 3000 −
        /// 3000.18 = −0.18, rounded to two places before the comparison. Without a pay period the
        /// report raises NotFoundException.
        /// </summary>
        [Fact]
        public void SalaryReconciliationExplainsAPeriodsEarningsFromThePreviousPeriods()
        {
            var Period = Caller.Criteria(("OUId", "50001"), ("PayPeriodId", "50001"));
            var MarchRow = PayProcessDAL.GETSalaryReconcillationReport(-1, -1, Period, Caller.Login(50001)).Single();
            Assert.Equal(1, PayProcessDAL.GETSalaryReconcillationReport(-1, -1, Period, Caller.Login(50001), true).Single().NumberOfRecords);
            Assert.Equal(("MAR26", 1, 1, 0), (MarchRow.PayPeriodCode, MarchRow.PreviousEmployee, MarchRow.Number, MarchRow.Difference));
            Assert.Equal((29000m, 32000m, 3000.18m, -0.18m), (MarchRow.PreviousEarnings, MarchRow.TotalEarnings, MarchRow.IncrementDifference, Math.Round(MarchRow.DiffEarnings, 2)));
            Assert.Throws<Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes.NotFoundException>(() => PayProcessDAL.GETSalaryReconcillationReport(-1, -1, Caller.Criteria(("OUId", "50001")), Caller.Login(50001)));
        }

        /// <summary>
        /// With no OUId, every unit is read, and unit HO still shows the same March earnings.
        /// </summary>
        [Fact]
        public void SalaryReconciliationWithoutAUnitTakesEveryUnit()
        {
            var MarchRow = PayProcessDAL.GETSalaryReconcillationReport(-1, -1, Caller.Criteria(("PayPeriodId", "50001")), Caller.Login(50001)).Single();
            Assert.Equal(("HO", "MAR26", 29000m, 32000m), (MarchRow.OUCode, MarchRow.PayPeriodCode, MarchRow.PreviousEarnings, MarchRow.TotalEarnings));
        }

        /// <summary>
        /// No process is posted to accounts (ISACCOUNTPOST 0). Both checks count 1 for the first
        /// call's arguments. Changing the before-editing check's last argument from 50001 to 50002
        /// drops its count to 0.
        /// </summary>
        [Fact]
        public void UndoPayPeriodChecksCountTheProcessesNotYetPostedToAccounts()
        {
            Assert.Equal(1, PayProcessDAL.UndoPayPeriod(50001, 50001, "50001", Caller.Login(50001)).Single().PostNumber);
            Assert.Equal(1, PayProcessDAL.UndoPayPeriodForBeforePayprocessediting(50001, 50001, 50001, Caller.Login(50001)).Single().PostNumber);
            Assert.Equal(0, PayProcessDAL.UndoPayPeriodForBeforePayprocessediting(50001, 50001, 50002, Caller.Login(50001)).Single().PostNumber);
        }

        /// <summary>
        /// Undoing from February for pay period 50003 counts 2 later processes, and the
        /// before-editing check from March for 50001 counts 1. UndoPayProcess itself, from March
        /// for 50001, where the March process has PAYSLIPSTATUS 1, throws MissingMethodException.
        /// </summary>
        [Fact]
        public void UndoPayProcessCountsLaterProcessesAndRefusesOnceThePayslipsAreIssued()
        {
            Assert.Equal(2, PayProcessDAL.UndoPayProcess(new DateTime(2026, 2, 1), 50003, 50001, "50001", Caller.Login(50001)).Single().PostNumber);
            Assert.Equal(1, PayProcessDAL.UndoPayProcessForBeforePayprocessediting(new DateTime(2026, 3, 1), 50001, 50001, "50001", Caller.Login(50001)).Single().PostNumber);
            Assert.Throws<MissingMethodException>(() => PayProcessDAL.UndoPayProcess(new DateTime(2026, 3, 1), 50001, 50001, "50001", Caller.Login(50001)));
        }

        /// <summary>
        /// A single income tax line for department ACC: 2000 in tax and 30000 in net pay from one
        /// paid employee (NoofCount 1), out of the department's 2 employees (TotalCount 2). Without
        /// a pay setup and unit the report raises NotFoundException.
        /// </summary>
        [Fact]
        public void SalaryAbstractSummaryTotalsEachPaySetupLineByDepartment()
        {
            var MarchCriteria = Caller.Criteria(("PayConfigurationId", 50001), ("PayPeriodId", 50001), ("OUId", "50001"));
            var Line = PayProcessDAL.SalaryAbstractSummary(-1, -1, MarchCriteria, Caller.Login(50001)).Single();
            Assert.Equal(("ACC", "Income tax", 2000m, 30000m, 1, 2), (Line.Code, Line.FieldName, Line.FieldValue, Line.NetSalary, Line.NoofCount, Line.TotalCount));
            Assert.Throws<Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes.NotFoundException>(() => PayProcessDAL.SalaryAbstractSummary(-1, -1, Caller.Criteria(("PayPeriodId", 50001)), Caller.Login(50001)));
        }

        /// <summary>
        /// SalaryAbstractType 3 totals the whole unit and 6 the pay group. Pay group CREW still
        /// counts its 2 employees after 50003, who has no pay group, is added. Giving GCM 50007
        /// that type id makes type 2 with OUType 0 show a "Personal Account" row of 30000 for HO.
        /// Once employee 50001 has COSTCENTERID -1, type 7 shares the pay by the 60/40 pattern:
        /// earnings 32000 become 19200 and 12800, and net 30000 becomes 18000 and 12000.
        /// </summary>
        [Fact]
        public void SalaryAbstractSummaryTotalsTheUnitThePayGroupAndTheSharedCostCenters()
        {
            // Chitra, of no pay group, makes a second head count group.
            Db.Exec("insert into MEMPLOYEE (EMPLOYEEID, EMPLOYEECODE, EMPLOYEENAME) values (50003, 'E50003', 'Chitra Das')");
            var Overall = PayProcessDAL.SalaryAbstractSummary(-1, -1, Caller.Criteria(("PayConfigurationId", 50001), ("PayPeriodId", 50001), ("OUId", "50001"), ("SalaryAbstractType", 3)), Caller.Login(50001)).Single();
            Assert.Equal(("Income tax", 2000m, 30000m), (Overall.FieldName, Overall.FieldValue, Overall.NetSalary));
            var PayGroup = PayProcessDAL.SalaryAbstractSummary(-1, -1, Caller.Criteria(("PayConfigurationId", 50001), ("PayPeriodId", 50001), ("OUId", "50001"), ("SalaryAbstractType", 6)), Caller.Login(50001)).Single();
            Assert.Equal(("CREW", 2000m, 30000m, 2), (PayGroup.Code, PayGroup.FieldValue, PayGroup.NetSalary, PayGroup.TotalCount));
            Db.Exec("update MGCM set GCMTYPEID = -1799999993 where GCMID = 50007");
            var Units = PayProcessDAL.SalaryAbstractSummary(-1, -1, Caller.Criteria(("PayConfigurationId", 50001), ("PayPeriodId", 50001), ("SalaryAbstractType", 2), ("OUType", 0)), Caller.Login(50001));
            Assert.Equal(("HO", 30000m), Units.Where(Row => Row.FieldName == "Personal Account").Select(Row => (Row.Code, Row.FieldValue)).Single());
            // Asha's pay is shared by her pattern alone, she has no cost center of her own.
            Db.Exec(@"update MEMPLOYEE set COSTCENTERID = -1 where EMPLOYEEID = 50001;
                delete from MBRANCH where BRANCHID between 50000 and 51999;
                insert into MBRANCH (BRANCHID, BRANCHCODE, BRANCHNAME) values (50001, 'CHN', 'Chennai');
                update MORGANIZATIONUNIT set BRANCHID = 50001 where OUID = 50001;");
            var CostCenters = PayProcessDAL.SalaryAbstractSummary(-1, -1, Caller.Criteria(("PayConfigurationId", 50001), ("PayPeriodId", 50001), ("OUId", "50001"), ("SalaryAbstractType", 7)), Caller.Login(50001));
            Assert.Equal(new[] { ("DECK", 19200m, 18000m), ("ENG", 12800m, 12000m) }, CostCenters.Select(Row => (Row.Code, Row.TotalEarnings, Row.NetSalary)));
        }

        /// <summary>
        /// Sub-period Spring of H1 spans March and April, so type 2 gives one row for each pay
        /// period inside it, for the login's unit since no OUId is given. Both employees share the
        /// same EMPLOYEETYPEID, WORKTYPEID, PAYGROUPID and COSTCENTERID, so types 4 to 7 each give
        /// the same two rows under codes PER, OFF, CREW and DECK.
        /// </summary>
        [Fact]
        public void SalaryAbstractSummaryBySubPeriodGivesEachPayPeriodInsideItForTheLoginsUnit()
        {
            Db.Exec(@"insert into MGBPERIOD (GBPERIODID, GBPERIODCODE, PERIODTYPE) values (50002, 'H1', 2);
                insert into MGBPERIODDETAIL (GBPERIODDETAILID, GBPERIODID, SLNO, SUBPERIODNAME, SUBPERIODFROMDATE, SUBPERIODTODATE) values (50004, 50002, 1, 'Spring', '2026-03-01', '2026-04-30');");
            var Rows = PayProcessDAL.SalaryAbstractSummary(-1, -1, Caller.Criteria(("PayConfigurationId", 50001), ("GBPeriodId", 50002), ("SalaryAbstractType", 2)), Caller.Login(50001));
            Assert.Equal(new[] { ("HO", "Spring", "March 2026", 30000m), ("HO", "Spring", "April 2026", 20000m) }, Rows.Select(Row => (Row.Code, Row.SubPeriodName, Row.PayPeriodName, Row.NetSalary)));
            foreach (var (Type, Code) in new[] { (4, "PER"), (5, "OFF"), (6, "CREW"), (7, "DECK") })
            {
                Rows = PayProcessDAL.SalaryAbstractSummary(-1, -1, Caller.Criteria(("PayConfigurationId", 50001), ("GBPeriodId", 50002), ("SalaryAbstractType", Type)), Caller.Login(50001));
                Assert.Equal(new[] { (Code, "March 2026", 30000m), (Code, "April 2026", 20000m) }, Rows.Select(Row => (Row.Code, Row.PayPeriodName, Row.NetSalary)));
            }
        }

        /// <summary>
        /// Employee 50001's March net of 30000 is shared by pattern DE6040: 60% gives 18000 to DECK
        /// and 40% gives 12000 to ENG. The count form counts those 2 rows.
        /// </summary>
        [Fact]
        public void CostCenterNetSalaryReportSharesThePayOverTheEmployeesCostCenters()
        {
            var CriteriaDTO = Caller.Criteria(("OUId", "50001"), ("PayPeriodId", 50001));
            var Rows = PayProcessDAL.GetCostCenterNetSalaryReport(-1, -1, CriteriaDTO, Caller.Login(50001));
            Assert.Equal(new[] { ("DECK", 18000m), ("ENG", 12000m) }, Rows.Select(Row => (Row.CostCenterCode, Row.FinalSalary)));
            Assert.Equal(2, PayProcessDAL.GetCostCenterNetSalaryReport(-1, -1, CriteriaDTO, Caller.Login(50001), true).Single().NumberOfRecords);
        }

        /// <summary>
        /// With no OUId the login's unit 50001 is used, and the result is the same 60/40 split.
        /// </summary>
        [Fact]
        public void CostCenterNetSalaryReportWithoutAUnitTakesTheLoginsUnit()
        {
            var Rows = PayProcessDAL.GetCostCenterNetSalaryReport(-1, -1, Caller.Criteria(("PayPeriodId", 50001)), Caller.Login(50001));
            Assert.Equal(new[] { ("DECK", 18000m), ("ENG", 12000m) }, Rows.Select(Row => (Row.CostCenterCode, Row.FinalSalary)));
        }

        /// <summary>
        /// The bank name is GCM 50007, reached through the bank branch's BANKID; the IFSC is that
        /// of the employee's branch. The party comes from the contract head and the currency from
        /// WAGEPAYMENTCURRENCYID. Without a pay period the report raises NotFoundException.
        /// </summary>
        [Fact]
        public void CashAndBankStatementListsThePeriodsPayWithTheBankAndContract()
        {
            var Period = Caller.Criteria(("PayPeriodId", "50001"), ("OUId", "50001"));
            var Row = PayProcessDAL.GetCashAndBankStatementReport(-1, -1, Period, Caller.Login(50001)).Single();
            Assert.Equal(1, PayProcessDAL.GetCashAndBankStatementReport(-1, -1, Period, Caller.Login(50001), true).Single().NumberOfRecords);
            Assert.Equal(("E50001", "State Bank", "SBIN0001", "Ocean Rigs", "INR", 30000m), (Row.EmployeeCode, Row.BankName, Row.IFSCCode, Row.PartyName, Row.WagePaymentCurrencyCode, Row.NetSalary));
            Assert.Throws<Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes.NotFoundException>(() => PayProcessDAL.GetCashAndBankStatementReport(-1, -1, Caller.Criteria(("OUId", "50001")), Caller.Login(50001)));
        }

        /// <summary>
        /// Type 2 over January to March: 12 days allotted, 3 taken and 3 encashed, valued at 3 ×
        /// 600 = 1800. Type 1, the leaver view, leaves a balance of 12 − 3 = 9, valued at 9 × 600 =
        /// 5400.
        /// </summary>
        [Fact]
        public void BalanceLeaveDetailsValueTheLeaveBalancesAndEncashmentsAtTheLeaveSalary()
        {
            var CriteriaDTO = Caller.Criteria(("EmployeeId", 50001), ("PeriodFromDate", Epoch(2026, 1, 1)), ("PeriodToDate", Epoch(2026, 3, 31)));
            var Casual = PayProcessDAL.GetBalanceLeaveDetails(2, -1, -1, CriteriaDTO, Caller.Login(50001)).Single(Row => Row.LeaveCode == "JQCL");
            Assert.Equal((12m, 3m, 600m, 3m, 1800m), (Casual.LeaveAlloted, Casual.LeaveTaken, Casual.DaySalary, Casual.Encashmentleave, Casual.BalanceLeaveAmount));

            var Leaver = PayProcessDAL.GetBalanceLeaveDetails(1, -1, -1, Caller.Criteria(("EmployeeId", 50001)), Caller.Login(50001)).Single();
            Assert.Equal((12m, 3m, 9m, 5400m), (Leaver.LeaveAlloted, Leaver.LeaveTaken, Leaver.LeaveBalance, Leaver.BalanceAmount));
        }

        /// <summary>
        /// Chooses leavers by a resignation that falls in March.
        /// </summary>
        private static readonly (string, object)[] ResignedInMarch = { ("PeriodFrom", Epoch(2026, 3, 1)), ("PeriodTo", Epoch(2026, 3, 31)) };

        /// <summary>
        /// The joining date lies six years and about two months before the March resignation, so
        /// Years is 6. The gratuity is 6 × 15 = 90 days, at 600 a day 54000.
        /// </summary>
        [Fact]
        public void GratuityDetailsGiveTheLeaversGratuityForTheirRoundedYearsOfService()
        {
            var LeftInMarchCriteria = Caller.Criteria(ResignedInMarch);
            var Gratuity = PayProcessDAL.GetGratuityDetails(-1, -1, LeftInMarchCriteria, Caller.Login(50001)).Single();
            Assert.Equal(("E50001", 6, 6m, 90m, 54000m), (Gratuity.EmployeeCode, Gratuity.Years, Gratuity.FinalGratuityYears, Gratuity.FinalGratuityDays, Gratuity.FinalGratuityAmount));
            Assert.Equal(1, PayProcessDAL.GetGratuityDetails(-1, -1, LeftInMarchCriteria, Caller.Login(50001), true).Single().TotalCount);
        }

        /// <summary>
        /// The later joining date leaves four whole years and about seven and a half months. Years
        /// is 4, but the final years round up to 5, which meets the 5-year eligibility: 5 × 15 ×
        /// 600 = 45000. The full-and-final register shows the same 5 years and amount.
        /// </summary>
        [Fact]
        public void GratuityCountsAPartYearOverSixMonthsTowardsTheEligibility()
        {
            Db.Exec("update MEMPLOYEE set DATEOFJOINING = '2021-08-15' where EMPLOYEEID = 50001");
            var Gratuity = PayProcessDAL.GetGratuityDetails(-1, -1, Caller.Criteria(ResignedInMarch), Caller.Login(50001)).Single();
            Assert.Equal(("E50001", 4, 5m, 45000m), (Gratuity.EmployeeCode, Gratuity.Years, Gratuity.FinalGratuityYears, Gratuity.FinalGratuityAmount));
            var Leaver = PayProcessDAL.GetFullAndFinalRegister(-1, -1, Caller.Criteria(ResignedInMarch), Caller.Login(50001)).Single();
            Assert.Equal((5, 45000m), (Leaver.GratuityYears, Leaver.FinalGratuityAmount));
        }

        /// <summary>
        /// The register puts together the 6-year gratuity of 54000, the 9-day leave balance worth
        /// 5400 and the bonus of 1666 that the bonus test derives.
        /// </summary>
        [Fact]
        public void FullAndFinalRegisterGathersTheLeaversGratuityLeaveAndBonus()
        {
            var LeftInMarchCriteria = Caller.Criteria(ResignedInMarch);
            var Leaver = PayProcessDAL.GetFullAndFinalRegister(-1, -1, LeftInMarchCriteria, Caller.Login(50001)).Single();
            Assert.Equal(("E50001", 6, 54000m), (Leaver.EmployeeCode, Leaver.GratuityYears, Leaver.FinalGratuityAmount));
            Assert.Equal((9m, 5400m, 1666m), (Leaver.LeaveBalance, Leaver.BalanceAmount, Leaver.BonusAmount));
            Assert.Equal(1, PayProcessDAL.GetFullAndFinalRegister(-1, -1, LeftInMarchCriteria, Caller.Login(50001), true).Single().TotalCount);
        }

        /// <summary>
        /// Asking for page 1 with a size of 10 returns nothing from each report, which has only one
        /// row to give.
        /// </summary>
        [Fact]
        public void LeaverReportsGiveALaterPage()
        {
            Assert.Empty(PayProcessDAL.GetGratuityDetails(1, 10, Caller.Criteria(ResignedInMarch), Caller.Login(50001)));
            Assert.Empty(PayProcessDAL.GetFullAndFinalRegister(1, 10, Caller.Criteria(ResignedInMarch), Caller.Login(50001)));
            Assert.Empty(PayProcessDAL.GetBalanceLeaveDetails(1, 1, 10, Caller.Criteria(("EmployeeId", 50001)), Caller.Login(50001)));
        }

        /// <summary>
        /// Renaming the pay setup's only line to ACTUALFIELDNAME 'NONE' leaves it with no basic pay
        /// field. The leave balance of 9 and the gratuity of 54000 must come out unchanged.
        /// </summary>
        [Fact]
        public void LeaverReportsRunWhenThePaySetupNamesNoBasicPay()
        {
            Db.Exec("update MPAYCONFIGURATIONDETAIL set ACTUALFIELDNAME = 'NONE' where PAYCONFIGURATIONDETAILID = 50001");
            Assert.Equal(9m, PayProcessDAL.GetBalanceLeaveDetails(1, -1, -1, Caller.Criteria(("EmployeeId", 50001)), Caller.Login(50001)).Single().LeaveBalance);
            Assert.Equal(54000m, PayProcessDAL.GetFullAndFinalRegister(-1, -1, Caller.Criteria(ResignedInMarch), Caller.Login(50001)).Single().FinalGratuityAmount);
        }
    }
}
