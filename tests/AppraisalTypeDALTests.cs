/*
 * Integration tests for AppraisalTypeDAL that run its measure lookup and appraisal report queries
 * against a seeded database. Every fixture row uses an ID between 38000 and 38999, so the seed can
 * clear and rebuild exactly that range before each test. Each test builds its filters with
 * Caller.Criteria, passes a login from Caller.Login, and checks names, statuses, counts or scores
 * against values worked out from the seeded rows.
 */
using System.Linq;
using Evrenia.PayrollDAL.CustomeCode.AppraisalType;
using Xunit;

namespace Evrenia.PayrollDAL.Tests
{
    /// <summary>
    /// xUnit creates a new instance of this class for every test, so the constructor runs the seed
    /// before each test.
    /// </summary>
    public class AppraisalTypeDALTests
    {
        /// <summary>
        /// A new DAL is made for each test through the per-test class instance, so no DAL state
        /// carries between tests.
        /// </summary>
        private readonly AppraisalTypeDAL AppraisalTypeDAL = new AppraisalTypeDAL();

        /// <summary>
        /// Reseeding here wipes any extra rows a test adds in the 38000 to 38999 range, such as the
        /// second evaluation in the last test, before the next test starts.
        /// </summary>
        public AppraisalTypeDALTests()
        {
            Seed();
        }

        // Asha (38101) manages Bala (38102) and Chitra (38103). Plan 38601 (reporting-to, entry closed in January 2026)
        // appraises Bala: Asha rates KRA 38301's measures "On time" (weightage 40) 3 of 5 and "Quality" (weightage 60) 5 of 5.
        internal static void Seed()
        {
            // The deletes run from the transaction rows up to the master rows they reference, and
            // the inserts run the other way, so no row is removed while another still points at
            // it, and none is added before its parent exists.
            Db.Exec(@"delete from TAPPRAISALDETAIL where APPRAISALDETAILID between 38000 and 38999;
                delete from TAPPRAISALEVALKRA where APPRAISALEVALKRAID between 38000 and 38999;
                delete from TAPPRAISALEVAL where APPRAISALEVALID between 38000 and 38999;
                delete from TAPPRAISAL where APPRAISALID between 38000 and 38999;
                delete from MAPPRAISALPLAN where APPRAISALPLANID between 38000 and 38999;
                delete from MAPPRAISALTYPEMEASURE where APPRAISALTYPEMEASUREID between 38000 and 38999;
                delete from MAPPRAISALTYPEKRA where APPRAISALTYPEKRAID between 38000 and 38999;
                delete from MAPPRAISALTYPE where APPRAISALTYPEID between 38000 and 38999;
                delete from MMEASURE where MEASUREID between 38000 and 38999;
                delete from MKRA where KRAID between 38000 and 38999;
                delete from MLOV where LOVID between 38000 and 38999;
                delete from MLOVTYPE where LOVTYPEID between 38000 and 38999;
                delete from MEMPLOYEE where EMPLOYEEID between 38000 and 38999;
                delete from MGCM where GCMID between 38000 and 38999;
                delete from MDEPARTMENT where DEPARTMENTID between 38000 and 38999;
                delete from MORGANIZATIONUNIT where OUID between 38000 and 38999;
                insert into MORGANIZATIONUNIT (OUID, ORGANIZATIONUNITCODE, ORGANIZATIONUNITNAME, STATUS) values (38001, 'PN', 'Pune', 1);
                insert into MDEPARTMENT (DEPARTMENTID, DEPARTMENTCODE, DEPARTMENTNAME) values (38001, 'SAL', 'Sales');
                insert into MGCM (GCMID, GCMCODE, GCMNAME) values (38011, 'MGR', 'Manager');
                insert into MEMPLOYEE (EMPLOYEEID, EMPLOYEECODE, EMPLOYEENAME, DEPARTMENTID, DESIGNATIONID, WORKOUID, REPORTINGTOEMPLOYEEID, SEX, PRIMARYEMAILID) values
                    (38101, 'E38101', 'Asha Rao', 38001, 38011, 38001, null, 1, 'asha@example.com'),
                    (38102, 'E38102', 'Bala Iyer', 38001, 38011, 38001, 38101, 0, 'bala@example.com'),
                    (38103, 'E38103', 'Chitra Das', 38001, 38011, 38001, 38101, 1, null);
                insert into MLOVTYPE (LOVTYPEID, LOVTYPECODE, LOVTYPENAME, SCOREREQUIRED) values (38201, 'RATE5', 'Five point', 1);
                insert into MLOV (LOVID, LOVCODE, LOVNAME, SCORE, LOVTYPEID) values (38211, 'EX', 'Excellent', 5, 38201), (38212, 'AV', 'Average', 3, 38201);
                insert into MKRA (KRAID, KRANAME, DESCRIPTION, NATURE, DEPARTMENTID) values (38301, 'Delivery', 'Delivers on plan', 0, 38001);
                insert into MMEASURE (MEASUREID, NAME, DESCRIPTION, KRAID, LOVTYPEID, ISTEXT) values
                    (38401, 'On time', 'Dates kept', 38301, 38201, 0), (38402, 'Quality', 'No rework', 38301, 38201, 0);
                insert into MAPPRAISALTYPE (APPRAISALTYPEID, APPRAISALTYPECODE, APPRAISALTYPENAME, MEASUREWEIGHTAGE, GOALWEIGHTAGE) values (38501, 'ANNUAL', 'Annual review', 100, 0);
                insert into MAPPRAISALTYPEKRA (APPRAISALTYPEKRAID, APPRAISALTYPEID, SLNO, KRAID, KRAMEASUREWEIGHTAGE, KRAGOALWEIGHTAGE) values (38511, 38501, 1, 38301, 40, 10);
                insert into MAPPRAISALTYPEMEASURE (APPRAISALTYPEMEASUREID, APPRAISALTYPEKRAID, SLNO, MEASUREID, WEIGHTAGE) values (38521, 38511, 1, 38401, 40), (38522, 38511, 2, 38402, 60);
                insert into MAPPRAISALPLAN (APPRAISALPLANID, NAME, DESCRIPTION, APPRAISALTYPEID, PERFORMANCEFROM, PERFORMANCETO, ENTRYFROM, ENTRYTO, NATURE, SELFAPPRAISAL, SECURITYLEVEL) values
                    (38601, 'Review 2025', 'Year 2025', 38501, '2025-01-01', '2025-12-31', '2026-01-01', '2026-01-31', 1, 1, 1);
                insert into TAPPRAISAL (APPRAISALID, APPRAISALPLANID, EMPLOYEEID, TODESIGNATIONID, TOGRADEID, OVERALLMEASURESCORE, OVERALLGOALSCORE, STATUS, VERSION) values
                    (38701, 38601, 38102, 38011, 38011, 84, 0, 1, 1);
                insert into TAPPRAISALEVAL (APPRAISALEVALID, APPRAISALID, SLNO, EVALUATORID, EVALSTATUS, MEASUREWEIGHTEDSCORE, GOALWEIGHTEDSCORE, VERSION) values (38711, 38701, 1, 38101, 2, 0, 0, 1);
                insert into TAPPRAISALEVALKRA (APPRAISALEVALKRAID, APPRAISALEVALID, SLNO, KRAID, KRAMEASUREWEIGHTEDSCORE, KRAGOALWEIGHTEDSCORE) values (38721, 38711, 1, 38301, 0, 0);
                insert into TAPPRAISALDETAIL (APPRAISALDETAILID, APPRAISALEVALKRAID, SLNO, MEASUREID, LOVID, SCORE) values
                    (38731, 38721, 1, 38401, 38212, 3), (38732, 38721, 2, 38402, 38211, 5);");
        }

        [Fact]
        public void GetMeasureKRAListsTheMeasuresOfAKRA()
        {
            // Names are sorted before comparing because the test does not depend on the order in
            // which the DAL returns the measures.
            var Measures = AppraisalTypeDAL.GetMeasureKRA(Caller.Criteria(("KRAId", 38301)), Caller.Login());
            Assert.Equal(new[] { "On time", "Quality" }, Measures.Select(Measure => Measure.MeasureName).OrderBy(Name => Name));
        }

        [Fact]
        public void AppraisalReportListsEachEvaluationAndCountsThem()
        {
            var Plan = Caller.Criteria(("AppraisalPlanId", 38601));
            // Single asserts that the plan has exactly one evaluation row, Asha's evaluation of
            // Bala.
            var Row = AppraisalTypeDAL.GetAppraisalReport(-1, -1, Plan, Caller.Login()).Single();
            // The seeded EVALSTATUS is 2, which the report is expected to show as "InProgress".
            Assert.Equal(("Bala Iyer", "Asha Rao", "InProgress"), (Row.EmployeeName, Row.EvaluatorName, Row.StringEvalStatus));
            // Passing true asks for the count form of the report: one row whose NumberOfRecords
            // holds the total, here 1 for the single evaluation.
            Assert.Equal(1, AppraisalTypeDAL.GetAppraisalReport(-1, -1, Plan, Caller.Login(), true).Single().NumberOfRecords);
        }

        [Fact]
        public void StatusReportCountsEvaluationsByStatusAndOverdue()
        {
            var Counts = AppraisalTypeDAL.GetAppraisalStatusReport(-1, -1, Caller.Criteria(("AppraisalPlanId", 38601)), Caller.Login()).Single();
            // The tuple reads total, in progress, completed, overdue, pending. The one evaluation
            // is still in progress, and the seed has already closed the plan's entry window, so it
            // also counts as overdue.
            Assert.Equal((1, 1, 0, 1, 0), (Counts.Number, Counts.inprogressNumber, Counts.CompletedNumber, Counts.OverdueNumber, Counts.PendingNumber));
        }

        [Fact]
        public void SummaryReportGroupsByEvaluatorOrAppraisalType()
        {
            // The first argument chooses the grouping. The test expects 0 to give one row per
            // evaluator, keyed by employee ID and name.
            var ByEvaluator = AppraisalTypeDAL.GetAppraisalSummaryReport(0, -1, -1, Caller.Criteria(("AppraisalPlanId", 38601)), Caller.Login()).Single();
            Assert.Equal((38101, "Asha Rao", 1), (ByEvaluator.Id, ByEvaluator.Name, ByEvaluator.InprogressNumber));
            // With 5 the rows are grouped per appraisal type and identified by its code, here
            // ANNUAL.
            var ByType = AppraisalTypeDAL.GetAppraisalSummaryReport(5, -1, -1, Caller.Criteria(("AppraisalPlanId", 38601)), Caller.Login()).Single();
            Assert.Equal(("ANNUAL", 1), (ByType.Code, ByType.OverdueNumber));
        }

        [Fact]
        public void ConsolidatedReportWeighsEachScoreAgainstTheTopScore()
        {
            // Ordering by MeasureId puts On time (38401) before Quality (38402), so the expected
            // arrays line up.
            var Rows = AppraisalTypeDAL.GetAppraisalConsolidatedReport(-1, -1, Caller.Criteria(("AppraisalPlanId", 38601)), Caller.Login()).OrderBy(Row => Row.MeasureId).ToList();
            // Each score is taken over the top score of the five-point list and then multiplied by
            // the measure weightage. On time gives 3/5 × 40 = 24, and Quality gives 5/5 × 60 = 60.
            Assert.Equal(new[] { 24m, 60m }, Rows.Select(Row => Row.ActualScore));
            // With only one evaluator, each average equals that evaluator's own weighted score.
            Assert.Equal(new[] { 24m, 60m }, Rows.Select(Row => Row.Average));
            Assert.All(Rows, Row => Assert.Equal(("E38101", "Asha Rao"), (Row.EvaluatorCode, Row.EvalutorName)));
        }

        [Fact]
        public void ConsolidatedReportKeepsToTheUsersOwnCriteria()
        {
            // The login's own criteria are set on top of the plan filter passed as an argument.
            var Login = Caller.Login();
            // EvaluatorId 38103 is Chitra, who has no evaluation in the seed. An empty result
            // therefore shows that the user criteria narrow the report, even though the plan
            // filter alone returns rows.
            Login.UserCriteriaDTO = Caller.Criteria(("EvaluatorId", 38103));
            Assert.Empty(AppraisalTypeDAL.GetAppraisalConsolidatedReport(-1, -1, Caller.Criteria(("AppraisalPlanId", 38601)), Login));
        }

        [Fact]
        public void ConsolidatedReportCountsItsRowsWhenCountIsAsked()
        {
            // The count is 2 because the report has one row for each scored measure in Asha's
            // evaluation.
            Assert.Equal(2, AppraisalTypeDAL.GetAppraisalConsolidatedReport(-1, -1, Caller.Criteria(("AppraisalPlanId", 38601)), Caller.Login(), true).Single().NumberOfRecords);
        }

        [Fact]
        public void ConsolidatedReportAveragesTheScoresOfTwoEvaluators()
        {
            // Adds a second evaluation of Bala by Chitra, who rates only Quality as Average (score
            // 3).
            Db.Exec(@"insert into TAPPRAISALEVAL (APPRAISALEVALID, APPRAISALID, SLNO, EVALUATORID, EVALSTATUS, MEASUREWEIGHTEDSCORE, GOALWEIGHTEDSCORE, VERSION) values (38712, 38701, 2, 38103, 2, 0, 0, 1);
                insert into TAPPRAISALEVALKRA (APPRAISALEVALKRAID, APPRAISALEVALID, SLNO, KRAID, KRAMEASUREWEIGHTEDSCORE, KRAGOALWEIGHTEDSCORE) values (38722, 38712, 1, 38301, 0, 0);
                insert into TAPPRAISALDETAIL (APPRAISALDETAILID, APPRAISALEVALKRAID, SLNO, MEASUREID, LOVID, SCORE) values (38733, 38722, 1, 38402, 38212, 3);");
            var Rows = AppraisalTypeDAL.GetAppraisalConsolidatedReport(-1, -1, Caller.Criteria(("AppraisalPlanId", 38601)), Caller.Login());
            // Quality now has two rows, one per evaluator: Asha's 5/5 × 60 = 60 and Chitra's 3/5 ×
            // 60 = 36. Both rows carry the shared average (60 + 36) / 2 = 48.
            Assert.Equal(new[] { 48m, 48m }, Rows.Where(Row => Row.MeasureId == 38402).Select(Row => Row.Average));
        }
    }
}
