/*
 * Exercises the pay-revision data layer against a live database. Each test starts from rows that
 * the constructor rebuilds in the key range 42000–43999, calls one PayRevisionDAL method, and then
 * reads tables back with SQL to check what came back or changed. The seeded employee 42130 has an
 * older open revision with a pay process resting on it and a later revision with an add-on. That
 * lets the tests tell a paid revision from a deletable one and watch a previous revision being
 * closed or reopened. The PF and deduction rows of pay period 42120 feed the Form 3A and deduction
 * report tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.PayrollDAL.CustomeCode.PayRevisionDAL;
using Evrenia.PayrollDAL.DTO.PayRevision;
using Xunit;

using static Evrenia.PayrollDAL.Tests.Caller;

namespace Evrenia.PayrollDAL.Tests
{
    /// <summary>
    /// xUnit builds a new instance, and so runs the constructor, for every test, so each test sees
    /// the seed freshly rebuilt even after another test has closed, deleted or added rows.
    /// </summary>
    public class PayRevisionDALTests
    {
        private readonly PayRevisionDAL PayRevisionDAL = new PayRevisionDAL();

        // Unit 42101; employee 42130 has revisions 42150 (from April 2025, still open) and 42151 (from April 2026, with
        // an add-on); employee 42131 a fixed revision 42152. Pay process 42170 of period 42120 (May 2025) rests on 42150.
        public PayRevisionDALTests()
        {
            // The deletes clear the whole test key range before inserting, so rows left by an
            // earlier or failed run cannot clash with the fixed keys. They run from tables that
            // point at others (add-ons, pay processes, PF and deduction details) to the masters
            // they point at, and the inserts run the other way. The closing date 9999-12-31 marks
            // a revision as still open, and the tests expect it to be cut back or restored. PF row
            // 42181 carries the 18000 gross and the 1800 and 1250 amounts Form 3A reads; the
            // deduction rows hold 500 due with 300 deducted and 200 with 200.
            Db.Exec(@"delete from TPAYPROCESSADDON where PAYPROCESSADDONID between 42000 and 43999;
                delete from TPAYPROCESS where PAYPROCESSID between 42000 and 43999;
                delete from TPAYREVISIONADDON where PAYREVISIONADDONID between 42000 and 43999 or PAYREVISIONID between 42000 and 43999;
                delete from TPAYREVISION where PAYREVISIONID between 42000 and 43999;
                delete from TADDITIONDEDUCTIONDETAIL where ADDITIONDEDUCTIONDETAILID between 42000 and 43999;
                delete from MADDITIONDEDUCTION where FIELDID between 42000 and 43999;
                delete from TPFDETAIL where PFDETAILID between 42000 and 43999;
                delete from TPF where PFID between 42000 and 43999;
                delete from MADDRESS where ADDRESSID between 42000 and 43999;
                delete from MBIZTRANSACTIONTYPE where BIZTRANSACTIONTYPEID between 42000 and 43999;
                delete from MEMPLOYEE where EMPLOYEEID between 42000 and 43999;
                delete from MGCM where GCMID between 42000 and 43999;
                delete from MPAYCONFIGURATION where PAYCONFIGURATIONID between 42000 and 43999;
                delete from MPAYPERIOD where PAYPERIODID between 42000 and 43999;
                delete from MORGANIZATIONUNIT where OUID between 42000 and 43999;
                insert into MORGANIZATIONUNIT (OUID, ORGANIZATIONUNITCODE, ORGANIZATIONUNITNAME) values (42101, 'JRP', 'JR plant');
                insert into MPAYCONFIGURATION (PAYCONFIGURATIONID, PAYCONFIGURATIONCODE, PAYCONFIGURATIONNAME) values (42110, 'STAFF', 'Staff');
                insert into MPAYPERIOD (PAYPERIODID, PAYPERIODCODE, PAYPERIODNAME, FROMDATE, TODATE) values (42120, 'MAY25', 'May 2025', '2025-05-01', '2025-05-31');
                insert into MGCM (GCMID, GCMCODE, GCMNAME) values (42125, 'GEN', 'General');
                insert into MEMPLOYEE (EMPLOYEEID, EMPLOYEECODE, EMPLOYEENAME, WORKOUID, PAYCONFIGURATIONID, FATHERNAME, PFNUMBER, ISPFAPPLICABLE,
                    BASICON, EMPLOYEESTATUS, STAFFTYPEID, WORKTYPEID, EMPLOYEETYPEID) values
                    (42130, 'J130', 'Meera Nair', 42101, 42110, 'Ravi Nair', 'PF-130', 0, 0, 0, 42125, 42125, 42125),
                    (42131, 'J131', 'Kiran Bose', 42101, 42110, 'Amit Bose', 'PF-131', 1, 0, 0, 42125, 42125, 42125);
                insert into MBIZTRANSACTIONTYPE (BIZTRANSACTIONTYPEID, BIZTRANSACTIONTYPECODE, BIZTRANSACTIONCLASSID) values (42140, 'REV', -1399999962);
                insert into TPAYREVISION (PAYREVISIONID, BIZTRANSACTIONTYPEID, PAYREVISIONNUMBER, REVISIONDATE, APPLICABLE, EMPLOYEEID, OUID,
                    PAYCONFIGURATIONID, EFFECTIVEFROM, EFFECTIVETO, NATURE, STATUS, CREATEDON) values
                    (42150, 42140, 'PR-150', '2025-03-20', 5, 42130, 42101, 42110, '2025-04-01', '9999-12-31', 0, 1, '2025-03-20'),
                    (42151, 42140, 'PR-151', '2026-03-20', 5, 42130, 42101, 42110, '2026-04-01', '9999-12-31', 0, 1, '2026-03-20'),
                    (42152, 42140, 'PR-152', '2026-01-02', 5, 42131, 42101, 42110, '2026-01-01', '9999-12-31', 1, 1, '2026-01-02');
                insert into TPAYREVISIONADDON (PAYREVISIONADDONID, PAYREVISIONID, GETADDON) values (42160, 42151, '{""Basic"":5000}');
                insert into TPAYPROCESS (PAYPROCESSID, EMPLOYEEID, PAYPERIODID, OUID, PAYREVISIONID) values (42170, 42130, 42120, 42101, 42150);
                insert into TPF (PFID, OUID, PAYPERIODID, BIZTRANSACTIONTYPEID) values (42180, 42101, 42120, 42140);
                insert into TPFDETAIL (PFDETAILID, PFID, EMPLOYEEID, WAGES, GROSSWAGES, EMPLOYEEAMOUNT, EMPLOYERAMOUNT, FPFEMPLOYERAMOUNT) values
                    (42181, 42180, 42130, 15000, 18000, 1800, 1800, 1250), (42182, 42180, 42131, 9000, 9000, 1080, 1080, 750);
                insert into MADDRESS (ADDRESSID, OBJECTTYPEID, OBJECTID, ADDRESSLINE1, ZIPCODE) values (42185, -1899999977, 42101, '1 Mill Road', '600001');
                insert into MADDITIONDEDUCTION (FIELDID, DISPLAYCODE, DISPLAYNAME) values (42190, '12', 'Canteen');
                insert into TADDITIONDEDUCTIONDETAIL (ADDITIONDEDUCTIONDETAILID, OUID, EMPLOYEEID, PAYPERIODID, FIELDCODE, AMOUNT, PROCESSEDAMOUNT, REFERENCE) values
                    (42191, 42101, 42130, 42120, '12', 500, 300, 'R1'), (42192, 42101, 42131, 42120, '12', 200, 200, 'R2');");
        }

        /// <summary>
        /// Start of the seeded later revision 42151; passing it as a new start makes 42151 the
        /// revision that follows 42150.
        /// </summary>
        private static readonly DateTime April2026 = new DateTime(2026, 4, 1);

        /// <summary>
        /// Builds an entry for employee 42130 with the same unit, configuration, applicable value
        /// and normal nature (0) as that employee's seeded rows, so the data layer weighs it
        /// against 42150 and 42151. Callers vary the id and dates, and where needed the employee
        /// and nature.
        /// </summary>
        private static PayRevisionDTO Revision(int Id, DateTime EffectiveFrom, DateTime RevisionDate)
        {
            return new PayRevisionDTO
            {
                PayRevisionId = Id, PayRevisionApplicable = 5, EmployeeId = 42130, PayConfigurationId = 42110, OUId = 42101,
                PayRevisionNature = 0, PayRevisionEffectiveFrom = EffectiveFrom, PayRevisionRevisionDate = RevisionDate
            };
        }

        /// <summary>
        /// Reads a revision's stored closing date as a raw value; the asserts compare it with a
        /// DateTime, so the column must come back as that type.
        /// </summary>
        private static object EffectiveTo(int Id)
        {
            return Db.Scalar("select EFFECTIVETO from TPAYREVISION where PAYREVISIONID = @id", ("id", Id));
        }

        [Fact]
        public void GetPayRevisionGivesTheEmployeesLatestRevisionWithItsAddons()
        {
            // GetPayRevision works inside the lazy-loading frame passed to it, which the test
            // commits before checking the result.
            var GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(Caller.Login(42101));
            var Revisions = PayRevisionDAL.GetPayRevision("Employee", 42130, 0, Caller.Login(42101), GenericLazyLoadingFrameDAL);
            GenericLazyLoadingFrameDAL.Commit();
            Assert.Equal(new[] { 42151 }, Revisions.Select(Row => Row.PayRevisionId));
            // Of the employee's two revisions only 42151, the one with the latest start, is
            // expected, and its single add-on JSON comes back as FeAddon.
            Assert.Equal("{\"Basic\":5000}", Revisions[0].PayRevisionAddon.Single().FeAddon);
        }

        [Fact]
        public void DeletePayRevisionDetailsRemovesTheAddons()
        {
            // Only 42151's one add-on row is expected gone; the count comes back as a long, hence
            // 0L.
            Caller.Run(PayRevisionDAL.DeletePayRevisionDetails(42151));
            Assert.Equal(0L, Db.Scalar("select count(*) from TPAYREVISIONADDON where PAYREVISIONID = 42151"));
        }

        [Fact]
        public void UpdatePreviousRevisionClosesThePreviousOneAndRefusesTheSameStart()
        {
            // Saving 42151 with its April 2026 start returns that id and closes 42150, the
            // employee's open revision, on the day before the start: 2026-04-01 minus one day is
            // 2026-03-31.
            Assert.Equal(42151, PayRevisionDAL.UpdatePreviousRevision(Revision(42151, April2026, new DateTime(2026, 3, 20)), Caller.Login(42101)));
            Assert.Equal(new DateTime(2026, 3, 31), EffectiveTo(42150));
            // The closed revision's STATUS becomes 4, read back as a short.
            Assert.Equal((short)4, Db.Scalar("select STATUS from TPAYREVISION where PAYREVISIONID = 42150"));

            // A new revision 42199 starting on the same day as 42151 is refused with
            // MethodNotAllowedException.
            Assert.Throws<MethodNotAllowedException>(() => PayRevisionDAL.UpdatePreviousRevision(Revision(42199, new DateTime(2026, 4, 1), new DateTime(2026, 3, 20)), Caller.Login(42101)));
        }

        [Fact]
        public void UpdatePreviousRevisionNewClosesOnEditAndOnDeleteAndRefusesOtherTypes()
        {
            // The first argument picks the case: 0 and 1 both cut the previous revision back to
            // the day before the given start, and 2 is refused.
            PayRevisionDAL.UpdatePreviousRevisionNew(0, Revision(42151, April2026, new DateTime(2026, 3, 20)), Caller.Login(42101));
            Assert.Equal(new DateTime(2026, 3, 31), EffectiveTo(42150));

            // Sets the closed state the next call starts from explicitly, rather than relying on
            // the call above.
            Db.Exec("update TPAYREVISION set EFFECTIVETO = '2026-03-31' where PAYREVISIONID = 42150");
            // With 42151 moved to start on 2026-02-01, 42150 is cut back again, to 2026-01-31,
            // even though it was already closed at the end of March.
            PayRevisionDAL.UpdatePreviousRevisionNew(1, Revision(42151, new DateTime(2026, 2, 1), new DateTime(2026, 1, 20)), Caller.Login(42101));
            Assert.Equal(new DateTime(2026, 1, 31), EffectiveTo(42150));

            Assert.Throws<MethodNotAllowedException>(() => PayRevisionDAL.UpdatePreviousRevisionNew(2, Revision(42151, April2026, April2026), Caller.Login(42101)));
        }

        [Fact]
        public void GetPayRevisionMultipleGivesTheRevisionsStartingOnTheDate()
        {
            // Only revisions starting on the given date are expected: 42151 starts on 2026-04-01,
            // while 42150 and 42152 start on other days. Other rows in the database may match, so
            // the result is filtered to the test key range.
            var Revisions = PayRevisionDAL.GetPayRevisionMultiple(Caller.Criteria(("PeriodFromDate", Epoch(2026, 4, 1))), Caller.Login(42101));
            Assert.Equal(new[] { 42151 }, Revisions.Select(Row => Row.Id).Where(Id => Id >= 42000 && Id <= 43999));
        }

        [Fact]
        public void GetForm3AReportListsAndCountsThePFMembersOfTheUnit()
        {
            // Of the two PF detail rows only J130 is expected. EarnedBasic 18000 is the seeded
            // GROSSWAGES, not the 15000 WAGES, and EPFAmount 550 equals the 1800 contribution less
            // the 1250 FPF amount. The address comes from the MADDRESS row keyed to unit 42101.
            var Rows = PayRevisionDAL.GetForm3AReport(-1, -1, Caller.Criteria(("PeriodFromDate", Epoch(2025, 5, 1))), Caller.Login(42101));
            Assert.Equal(new[] { "J130" }, Rows.Select(Row => Row.EmployeeCode));
            Assert.Equal((18000m, 550m, "1 Mill Road"), (Rows[0].EarnedBasic, Rows[0].EPFAmount, Rows[0].AddressLine1));
            // Passing true returns a single row holding the count, which matches the one listed
            // row.
            Assert.Equal(1, PayRevisionDAL.GetForm3AReport(-1, -1, Caller.Criteria(("PeriodFromDate", Epoch(2025, 5, 1))), Caller.Login(42101), true).Single().NumberOfRecords);
        }

        [Fact]
        public void ArrearCalculationCheckGivesTheLaterRevisionsOnlyForAnEarlierStart()
        {
            // For employee 42130, an entry starting 2026-01-01 returns both seeded revisions in id
            // order, while one starting 2026-06-01 returns none.
            var Earlier = PayRevisionDAL.ArrearCalculationCheck(new List<PayRevisionDTO> { Revision(42199, new DateTime(2026, 1, 1), new DateTime(2026, 1, 1)) }, Caller.Login(42101));
            Assert.Equal(new[] { 42150, 42151 }, Earlier.Select(Row => Row.PayRevisionId));
            Assert.Empty(PayRevisionDAL.ArrearCalculationCheck(new List<PayRevisionDTO> { Revision(42199, new DateTime(2026, 6, 1), new DateTime(2026, 6, 1)) }, Caller.Login(42101)));
        }

        [Fact]
        public void ArrearCalculationCheckGivesTheLaterRevisionsOfEveryEntry()
        {
            // A second entry for the other employee, with the fixed nature 1 and a start before
            // 42152's, adds 42152 after the first entry's two results. The result therefore
            // collects the matches of every entry, in the order given.
            var Kiran = Revision(42198, new DateTime(2025, 12, 1), new DateTime(2025, 12, 1));
            Kiran.EmployeeId = 42131;
            Kiran.PayRevisionNature = 1;
            var Later = PayRevisionDAL.ArrearCalculationCheck(new List<PayRevisionDTO> { Revision(42199, new DateTime(2026, 1, 1), new DateTime(2026, 1, 1)), Kiran }, Caller.Login(42101));
            Assert.Equal(new[] { 42150, 42151, 42152 }, Later.Select(Row => Row.PayRevisionId));
        }

        [Fact]
        public void PayRevisionPickListsMatchTheTextAndTheNature()
        {
            // The lowercase fragment still finds the employee's two normal (nature 0) revisions,
            // so the name match does not depend on case.
            var Normal = PayRevisionDAL.PayRevisionSelectListEmployee(Caller.Criteria(("BizTransactionTypeId", 42140), ("EmployeeName", "meera")), Caller.Login(42101));
            Assert.Equal(new[] { "PR-150", "PR-151" }, Normal.Select(Row => Row.PayRevisionPayRevisionNumber));

            // The fixed list searched by the number prefix "PR-" keeps only 42152, the one
            // revision with nature 1, and carries the configuration name from MPAYCONFIGURATION.
            var FixedOnes = PayRevisionDAL.PayRevisionSelectListFixedEmployee(Caller.Criteria(("BizTransactionTypeId", 42140), ("PayRevisionPayRevisionNumber", "PR-")), Caller.Login(42101));
            Assert.Equal(new[] { ("PR-152", "Staff") }, FixedOnes.Select(Row => (Row.PayRevisionPayRevisionNumber, Row.PayConfigurationName)));
        }

        /// <summary>
        /// The name criterion must narrow the fixed list as well: given only the type and the name
        /// of an employee with no fixed revision, nothing comes back.
        /// </summary>
        [Fact]
        public void FixedPayRevisionPickListSearchedByEmployeeNameAloneLeavesOutOtherEmployees()
        {
            // PR-152 is Kiran's; Meera has no fixed revision.
            Assert.Empty(PayRevisionDAL.PayRevisionSelectListFixedEmployee(Caller.Criteria(("BizTransactionTypeId", 42140), ("EmployeeName", "meera")), Caller.Login(42101)));
        }

        [Fact]
        public void CheckPayRevisionDeleteKeepsAPaidRevisionAndRemovesTheLatestReopeningThePreviousOne()
        {
            // Closes 42150 first, so that reopening it later shows as a change back to 9999-12-31.
            Db.Exec("update TPAYREVISION set EFFECTIVETO = '2026-03-31' where PAYREVISIONID = 42150");
            // Pay process 42170 rests on 42150, so the call returns 1 and leaves the row in place.
            Assert.Equal(1, PayRevisionDAL.CheckPayRevisionDelete(42150, Caller.Login(42101)));
            Assert.Equal(1L, Db.Scalar("select count(*) from TPAYREVISION where PAYREVISIONID = 42150"));

            // 42151 has no pay process, so the call returns 0, deletes it together with its
            // add-on, and reopens the revision before it, 42150, to the open-ended 9999-12-31.
            Assert.Equal(0, PayRevisionDAL.CheckPayRevisionDelete(42151, Caller.Login(42101)));
            Assert.Equal(0L, Db.Scalar("select count(*) from TPAYREVISION where PAYREVISIONID = 42151"));
            Assert.Equal(0L, Db.Scalar("select count(*) from TPAYREVISIONADDON where PAYREVISIONID = 42151"));
            Assert.Equal(new DateTime(9999, 12, 31), EffectiveTo(42150));
        }

        [Fact]
        public void DeductionReportGivesDetailAndSummaryCountsAndFiltersTheDifferences()
        {
            // Mode 0 gives one detail row per employee's deduction. J130 was due 500 and 300 was
            // deducted, a difference of 200; J131 was due and paid 200, a difference of 0. The
            // period id goes in as text because it can hold a comma-separated list.
            var Detail = PayRevisionDAL.GetDeductionDetailAndSummaryReport(0, -1, -1, Caller.Criteria(("PayPeriodId", "42120"), ("OUId", 42101)), Caller.Login(42101));
            Assert.Equal(new[] { ("J130", 200m), ("J131", 0m) }, Detail.Select(Row => (Row.EmployeeCode, Row.DifferenceValue)));
            // The deduction name comes from MADDITIONDEDUCTION through the field code '12'.
            Assert.Equal("Canteen", Detail[0].DeductionName);
            // Count mode returns 2, one per detail row.
            Assert.Equal(2, PayRevisionDAL.GetDeductionDetailAndSummaryReport(0, -1, -1, Caller.Criteria(("PayPeriodId", "42120"), ("OUId", 42101)), Caller.Login(42101), true).Single().NumberOfRecords);

            // A DifferenceValue criterion of 1 keeps only rows with a nonzero difference, here
            // J130.
            var Differing = PayRevisionDAL.GetDeductionDetailAndSummaryReport(0, -1, -1, Caller.Criteria(("PayPeriodId", "42120"), ("OUId", 42101), ("DifferenceValue", 1)), Caller.Login(42101));
            Assert.Equal(new[] { "J130" }, Differing.Select(Row => Row.EmployeeCode));

            // Mode 1 adds both employees' rows into one summary: 500 + 200 = 700 due and 300 + 200
            // = 500 deducted.
            var Summary = PayRevisionDAL.GetDeductionDetailAndSummaryReport(1, -1, -1, Caller.Criteria(("PayPeriodId", "42120"), ("OUId", 42101)), Caller.Login(42101)).Single();
            Assert.Equal((700m, 500m), (Summary.DeductionAmount, Summary.ActualDeductionAmount));

            // Without a PayPeriodId criterion the report throws NotFoundException.
            Assert.Throws<NotFoundException>(() => PayRevisionDAL.GetDeductionDetailAndSummaryReport(0, -1, -1, Caller.Criteria(("OUId", 42101)), Caller.Login(42101)));
        }

        [Fact]
        public void DeductionDetailForSeveralPayPeriodsCountsEachDeductionOnce()
        {
            // Adds a June period and a second pay process for employee 42130 on the same revision,
            // so each deduction row of that employee could meet two pay processes.
            Db.Exec(@"insert into MPAYPERIOD (PAYPERIODID, PAYPERIODCODE, PAYPERIODNAME, FROMDATE, TODATE) values (42121, 'JUN25', 'Jun 2025', '2025-06-01', '2025-06-30');
                insert into TPAYPROCESS (PAYPROCESSID, EMPLOYEEID, PAYPERIODID, OUID, PAYREVISIONID) values (42171, 42130, 42121, 42101, 42150);");
            // With both periods asked for, the amounts stay 500/300 and 200/200 rather than
            // doubling, so each deduction is counted once; June has no deduction rows of its own.
            var Detail = PayRevisionDAL.GetDeductionDetailAndSummaryReport(0, -1, -1, Caller.Criteria(("PayPeriodId", "42120,42121"), ("OUId", 42101)), Caller.Login(42101));
            Assert.Equal(new[] { ("J130", 500m, 300m), ("J131", 200m, 200m) }, Detail.Select(Row => (Row.EmployeeCode, Row.DeductionAmount, Row.ActualDeductionAmount)));
        }
    }
}
