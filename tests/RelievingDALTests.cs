/*
 * Checks RelievingDAL's relieving operations against two relievings of employees in the same
 * organisation unit. The operations are the clearance line delete, the employee status update
 * inside a session, the settlement list, the picklist, the clearance report, and the printing
 * report, which comes back as a JSON string. Setup first makes sure TPAYPROCESSADDON has a BASIC
 * column, then clears and reseeds ids 36000 to 37999 across the master and transaction tables the
 * queries read.
 */
using System;
using System.Linq;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.PayrollDAL.CustomeCode.Relieving;
using Newtonsoft.Json.Linq;
using Xunit;

using static Evrenia.PayrollDAL.Tests.Caller;

namespace Evrenia.PayrollDAL.Tests
{
    public class RelievingDALTests
    {
        private readonly RelievingDAL RelievingDAL = new RelievingDAL();

        // Asha (36001, joined 2020-01-15) is relieved on 2026-03-31 (36001): IT's clearance of her laptop (200 to collect),
        // a notice pay settlement of 1500 and a final pay process of 12000 basic. Bala (36002) heads IT; his relieving 36002 is
        // newer and has no clearance lines.
        public RelievingDALTests()
        {
            // The DO block adds BASIC only when it is missing, so setup can run before every test,
            // and the insert into TPAYPROCESSADDON below can name that column. The lowercase names
            // are needed because PostgreSQL folds unquoted identifiers to lowercase in
            // information_schema.
            Db.Exec(@"do $$ begin
                    if not exists (select 1 from information_schema.columns where table_name = 'tpayprocessaddon' and column_name = 'basic') then
                        alter table TPAYPROCESSADDON add column BASIC numeric;
                    end if;
                end $$;
                delete from TRELIEVINGDETAIL where RELIEVINGDETAILID between 36000 and 37999;
                delete from TRELIEVINGSETTLEMENT where SETTLEMENTID between 36000 and 37999;
                delete from TRELIEVING where RELIEVINGID between 36000 and 37999;
                delete from TPAYPROCESSADDON where PAYPROCESSADDONID between 36000 and 37999;
                delete from TPAYPROCESS where PAYPROCESSID between 36000 and 37999;
                delete from MPAYCONFIGURATIONDETAIL where PAYCONFIGURATIONDETAILID between 36000 and 37999;
                delete from MPAYCONFIGURATION where PAYCONFIGURATIONID between 36000 and 37999;
                delete from MADDITIONDEDUCTION where FIELDID between 36000 and 37999;
                delete from MNOCLISTDETAIL where NOCLISTDETAILID between 36000 and 37999;
                delete from MEMPLOYEE where EMPLOYEEID between 36000 and 37999;
                delete from MGCM where GCMID between 36000 and 37999;
                delete from MDEPARTMENT where DEPARTMENTID between 36000 and 37999;
                delete from MBANKBRANCH where BANKBRANCHID between 36000 and 37999;
                delete from MPAYPERIOD where PAYPERIODID between 36000 and 37999;
                delete from MORGANIZATIONUNIT where OUID between 36000 and 37999;
                delete from MBIZTRANSACTIONTYPE where BIZTRANSACTIONTYPEID between 36000 and 37999;
                insert into MBIZTRANSACTIONTYPE (BIZTRANSACTIONTYPEID, BIZTRANSACTIONTYPECODE) values (36021, 'RL');
                insert into MORGANIZATIONUNIT (OUID, ORGANIZATIONUNITCODE, DISPLAYNAME) values (36001, 'HO', 'Head office');
                insert into MPAYPERIOD (PAYPERIODID, PAYPERIODCODE, PAYPERIODNAME) values (36001, 'MAR26', 'March 2026');
                insert into MGCM (GCMID, GCMCODE, GCMNAME) values (36031, 'ENG', 'Engineer'), (36032, 'PER', 'Permanent'), (36033, 'G1', 'Grade one'),
                    (36034, 'OFF', 'Office'), (36035, 'SBI', 'State Bank'), (36036, 'DUE', 'Dues'), (36037, 'NP', 'Notice pay');
                insert into MBANKBRANCH (BANKBRANCHID, BANKBRANCHNAME, BANKID, IFSC) values (36001, 'Anna Nagar', 36035, 'SBIN0001');
                insert into MDEPARTMENT (DEPARTMENTID, DEPARTMENTCODE, DEPARTMENTNAME, DEPARTMENTHEADID) values (36001, 'ACC', 'Accounts', 36002), (36002, 'IT', 'Systems', 36002);
                insert into MEMPLOYEE (EMPLOYEEID, EMPLOYEECODE, EMPLOYEENAME, DEPARTMENTID, DESIGNATIONID, EMPLOYEETYPEID, WORKTYPEID, SALARYGRADEID,
                    EMPLOYEEBANKBRANCHID, ACCOUNTNUMBER, PAYCONFIGURATIONID, REPORTINGTOEMPLOYEEID, DATEOFJOINING, DATEOFRESIGNATION, SEX, MARITALSTATUS, ESISTATUS) values
                    (36001, 'E36001', 'Asha Rao', 36001, 36031, 36032, 36034, 36033, 36001, '1234', 36001, 36002, '2020-01-15', '2026-03-31', 1, 1, 1),
                    (36002, 'E36002', 'Bala Iyer', 36002, 36031, 36032, 36034, 36033, 36001, '5678', 36001, 36002, '2019-06-01', '9999-12-31', 0, 1, 1);
                insert into MNOCLISTDETAIL (NOCLISTDETAILID, SLNO, PARTICULARS, DEPARTMENTID, REMARKS) values (36001, 1, 'Laptop', 36002, 'Return the laptop');
                insert into TRELIEVING (RELIEVINGID, OUID, BIZTRANSACTIONTYPEID, RELIEVINGNUMBER, RELIEVINGDATE, EMPLOYEEID, DATEOFINTIMATION, DATEOFRELIVING,
                    SEPARATIONDATE, SETTLEMENTAMOUNT, SETTLEMENTTYPE, RELIEVINGSTATUS, PAYPERIODID, MODIFIEDON) values
                    (36001, 36001, 36021, 'RL-36001', '2026-03-31', 36001, '2026-03-01', '2026-03-31', '2026-03-31', 1500, 1, 0, 36001, '2026-03-31'),
                    (36002, 36001, 36021, 'RL-36002', '2026-04-30', 36002, '2026-04-01', '2026-04-30', '2026-04-30', 0, 0, 1, 36001, '2026-04-30');
                insert into TRELIEVINGDETAIL (RELIEVINGDETAILID, RELIEVINGID, SLNO, NOCLISTDETAILID, STATUS, TOPAY, TOCOLLECT) values (36001, 36001, 1, 36001, 0, 0, 200);
                insert into TRELIEVINGSETTLEMENT (SETTLEMENTID, RELIEVINGID, SLNO, OPERATIONTYPE, SETTLEMENTAMOUNTTYPEID, AMOUNT, SETTLEMENTCATEGORYID) values
                    (36001, 36001, 1, 0, 36037, 1500, 36036);
                insert into MPAYCONFIGURATION (PAYCONFIGURATIONID, PAYCONFIGURATIONCODE) values (36001, 'STAFF');
                insert into MPAYCONFIGURATIONDETAIL (PAYCONFIGURATIONDETAILID, PAYCONFIGURATIONID, SLNO, FIELDTYPE, FIELDCODE, OPERATIONTYPE, ACTUALFIELDTYPE) values
                    (36001, 36001, 1, 0, 'BASIC', 0, 0);
                insert into MADDITIONDEDUCTION (FIELDID, FIELDCODE, FIELDNAME, DISPLAYNAME) values (36001, 'BASIC', 'Basic', 'Basic pay');
                insert into TPAYPROCESS (PAYPROCESSID, EMPLOYEEID, PAYPERIODID, PAYCONFIGID) values (36001, 36001, -4, 36001);
                insert into TPAYPROCESSADDON (PAYPROCESSADDONID, PAYPROCESSID, BASIC) values (36001, 36001, 12000);");
        }

        [Fact]
        public void DeleteRelievingDetailsGivesTheStatementThatRemovesTheClearanceLines()
        {
            // DeleteRelievingDetails only returns the statement. Nothing is removed until
            // Caller.Run executes it.
            Caller.Run(RelievingDAL.DeleteRelievingDetails(36001));
            // count(*) comes back as a bigint, so the expected value must be the long 0L for the
            // boxed comparison to succeed.
            Assert.Equal(0L, Db.Scalar("select count(*) from TRELIEVINGDETAIL where RELIEVINGID = 36001"));
        }

        [Fact]
        public void UpdateEmployeeRelievingStatusEndsTheEmployeesPfAndEsiOnTheRelievingDate()
        {
            // The update works through this session, so its changes stay pending until Commit.
            var Session = new GenericNhibernateLazyLoadingFrameDAL(Caller.Login());
            Assert.True(RelievingDAL.UpdateEmployeeRelievingStatus(36002, new DateTime(2026, 4, 30), Caller.Login(), Session));
            // Without the commit, the plain SQL reads below would still see the old employee row.
            Session.Commit();
            // ESISTATUS is a smallint that comes back boxed as short. An int 2 would not be equal
            // to it.
            Assert.Equal((short)2, Db.Scalar("select ESISTATUS from MEMPLOYEE where EMPLOYEEID = 36002"));
            Assert.Equal(new DateTime(2026, 4, 30), Db.Scalar("select PFENDDATE from MEMPLOYEE where EMPLOYEEID = 36002"));
            Assert.Equal(new DateTime(2026, 4, 30), Db.Scalar("select DATEOFRESIGNATION from MEMPLOYEE where EMPLOYEEID = 36002"));
            // Asha's row was not the target, so her ESISTATUS of 1 must stay unchanged.
            Assert.Equal((short)1, Db.Scalar("select ESISTATUS from MEMPLOYEE where EMPLOYEEID = 36001"));
        }

        [Fact]
        public void GetRelievingSettlementListsTheSettlementLinesWithTheirCategories()
        {
            var Line = RelievingDAL.GetRelievingSettlement(36001, null, Caller.Login()).Single();
            // The single settlement line is expected to carry its relieving number and the names
            // of its amount type (36037) and category (36036) from MGCM.
            Assert.Equal((36001, "RL-36001", "Notice pay", "Dues", 1500m), (Line.RelievingSettlementId, Line.RelievingRelievingNumber, Line.SettlementAmountTypeName, Line.SettlementCategoryName, Line.SettlementAmount));
        }

        [Fact]
        public void SelectListRelievingMatchesTheSearchTextLatestModifiedFirst()
        {
            // All four search fields get RL-3600, a prefix shared by both relieving numbers.
            var Search = Caller.Criteria(("OUId", 36001), ("RelievingNumber", "RL-3600"), ("Code", "RL-3600"), ("Name", "RL-3600"));
            var Picks = RelievingDAL.GetSelectListRelieving(-1, -1, Search, Caller.Login()).ToList();
            // RL-36002, modified on 30 April, is expected before RL-36001, modified on 31 March.
            Assert.Equal(new[] { "RL-36002", "RL-36001" }, Picks.Select(Pick => Pick.RelievingNumber));
            // Asha's settlement type 1 is expected to be shown as the text With Salary.
            Assert.Equal(("Asha Rao", "With Salary"), (Picks[1].Name, Picks[1].SettlementType));
        }

        [Fact]
        public void EmployeeClearenceReportGivesEachDepartmentsClearanceAndCountsIt()
        {
            // The period bounds are passed as epoch values built by Caller.Epoch, not as date
            // strings.
            var March = Caller.Criteria(("PeriodFromDate", Epoch(2026, 3, 1)), ("PeriodToDate", Epoch(2026, 4, 30)));
            // The range covers both relievings, but only 36001 has clearance lines, so exactly one
            // line is expected.
            var Line = RelievingDAL.GetEmployeeClearenceReport(-1, -1, March, Caller.Login()).Single();
            // The approving department is IT (Systems), and its head, Bala, is named. Asha's sex
            // and marital status values of 1 are expected to give Mrs., and the date is formatted
            // dd-MMM-yyyy.
            Assert.Equal(("Laptop", "Systems", "Bala Iyer", "Mrs.", "31-Mar-2026"), (Line.Particulars, Line.ApprovalDepartmentName, Line.HeadDepartmentName, Line.Salutation, Line.RelievingDateStringFormat));
            Assert.Equal(1, RelievingDAL.GetEmployeeClearenceReport(-1, -1, March, Caller.Login(), true).Single().NumberOfRecords);
        }

        [Fact]
        public void RelievingPrintingReportGathersServiceClearanceSettlementAndFinalSalary()
        {
            var Document = Caller.Criteria(("FromDocumentId", 36001), ("ToDocumentId", 36001));
            // The report is a JSON array in a string. A document range of 36001 to 36001 gives a
            // single object.
            var Report = (JObject)JArray.Parse(RelievingDAL.GetRelievingPrintingReport(-1, -1, Document, Caller.Login())).Single();
            // With the count flag, the same method returns the count as the string 1.
            Assert.Equal("1", RelievingDAL.GetRelievingPrintingReport(-1, -1, Document, Caller.Login(), true));
            // Traced from 15 January 2020 to 31 March 2026: adding 6 years gives 15 January 2026,
            // adding 2 months gives 15 March, and 16 more days reach the 31st. The text ends with
            // a space.
            Assert.Equal("6 Years 2 Months 16 Days ", (string)Report["ServicePeriod"]);
            // ServedDays is expected to be 31 for a relieving dated 31 March.
            Assert.Equal(31, (int)Report["ServedDays"]);
            // The settlement amount of 1500 is expected to be spelled out in words.
            Assert.Equal("Rupees One Thousand Five Hundred Only", (string)Report["SettlementAmountInWords"]);
            // The laptop clearance line keeps its 200 to collect.
            Assert.Equal(200m, (decimal)Report["RelievingDetailReportArray"].Single()["ToCollect"]);
            Assert.Equal("Notice pay", (string)Report["RelievingPrintingSettlementArray"].Single()["Particulars"]);
            var Salary = Report["RelievingPrintingSalaryArray"].Single();
            // The salary line pairs the BASIC field's name from MADDITIONDEDUCTION with the 12000
            // stored in TPAYPROCESSADDON's BASIC column.
            Assert.Equal(("Basic", 12000m), ((string)Salary["FieldName"], (decimal)Salary["FieldValue"]));
        }

        [Fact]
        public void RelievingPrintingReportNamesTheEmployeesWorkType()
        {
            var Document = Caller.Criteria(("FromDocumentId", 36001), ("ToDocumentId", 36001));
            var Report = (JObject)JArray.Parse(RelievingDAL.GetRelievingPrintingReport(-1, -1, Document, Caller.Login())).Single();
            // Asha's WORKTYPEID 36034 is expected to come back as the MGCM name Office.
            Assert.Equal("Office", (string)Report["WorkTypeName"]);
        }
    }
}
