/*
 * Checks TAppraisalDAL against the appraisal data from AppraisalTypeDALTests.Seed. It covers blank
 * appraisals for employees not yet appraised, evaluations rebuilt with weighted scores, and the
 * KRA score sum written back to the database. It also covers the appraisal and overall score
 * reports with their count modes, and the evaluation status update with its input check. Some
 * tests first add peer plan 38602 or a second appraisal, so their expectations include those rows.
 */
using System;
using System.Linq;
using Evrenia.PayrollDAL.CustomeCode.TAppraisal;
using Xunit;

namespace Evrenia.PayrollDAL.Tests
{
    // On the appraisal of AppraisalTypeDALTests.Seed: Bala's plan-38601 appraisal rated by Asha, Chitra not yet appraised.
    public class TAppraisalDALTests
    {
        private readonly TAppraisalDAL TAppraisalDAL = new TAppraisalDAL();

        public TAppraisalDALTests()
        {
            // Reseeding in the constructor gives each test the same starting appraisal, because
            // xUnit builds the class anew for each test.
            AppraisalTypeDALTests.Seed();
        }

        [Fact]
        public void LoadAppraisalEmployeeBuildsBlankAppraisalsForTheNotYetAppraised()
        {
            // Plan 38601, department 38001: only employee 38103 lacks an appraisal, so one blank
            // appraisal returns, rated by 38101 and carrying the plan's two measures.
            var Loaded = TAppraisalDAL.LoadAppraisalEmployee(38601, Caller.Criteria(("DepartmentId", 38001), ("AppraisalPlanId", 38601)), Caller.Login()).Single();
            Assert.Equal(38103, Loaded.EmployeeId);
            var Evaluation = Loaded.TAppraisalEvalDetailArray.Single();
            Assert.Equal(38101, Evaluation.EvaluatorId);
            Assert.Equal(new[] { "On time", "Quality" }, Evaluation.TAppraisalEvalKRADetailArray.Single().TAppraisalDetailDetailArray.Select(Detail => Detail.MeasureName).OrderBy(Name => Name));

            // A peer plan with self appraisal has each employee rated by self and peers.
            Db.Exec(@"insert into MAPPRAISALPLAN (APPRAISALPLANID, NAME, APPRAISALTYPEID, NATURE, SELFAPPRAISAL) values (38602, 'Peer review', 38501, 0, 0)");
            // For plan 38602, the expected evaluators are 38101 alone for 38101, and 38102 with
            // 38103 for each of those two employees.
            var PeerLoaded = TAppraisalDAL.LoadAppraisalEmployee(38602, Caller.Criteria(("DepartmentId", 38001), ("AppraisalPlanId", 38602)), Caller.Login());
            Assert.Equal(new[] { "38101:38101", "38102:38102,38103", "38103:38102,38103" },
                PeerLoaded.OrderBy(Appraisal => Appraisal.EmployeeId).Select(Appraisal => Appraisal.EmployeeId + ":" + string.Join(",", Appraisal.TAppraisalEvalDetailArray.Select(Evaluation => Evaluation.EvaluatorId).OrderBy(Evaluator => Evaluator))));
        }

        [Fact]
        public void LoadAppraisalEmployeeKeepsToThePlanLoadedWithoutAPlanCriterion()
        {
            Db.Exec(@"insert into MAPPRAISALPLAN (APPRAISALPLANID, NAME, APPRAISALTYPEID, NATURE, SELFAPPRAISAL) values (38602, 'Peer review', 38501, 0, 0)");
            // With no AppraisalPlanId criterion, the plan argument 38601 still governs the result
            // even though 38602 now exists.
            var Loaded = TAppraisalDAL.LoadAppraisalEmployee(38601, Caller.Criteria(("DepartmentId", 38001)), Caller.Login()).Single();
            Assert.Equal((38103, 38601, 38101), (Loaded.EmployeeId, Loaded.AppraisalPlanId, Loaded.TAppraisalEvalDetailArray.Single().EvaluatorId));
        }

        [Fact]
        public void AppraisalReportListsEachEvaluationAndCountsThem()
        {
            var Plan = Caller.Criteria(("AppraisalPlanId", 38601));
            // The one row is 38102's appraisal by 38101 with status 'Active'; count mode gives 1.
            var Row = TAppraisalDAL.GetAppraisalReport(-1, -1, Plan, Caller.Login()).Single();
            Assert.Equal(("Bala Iyer", "Asha Rao", "Active"), (Row.EmployeeName, Row.EvaluatorName, Row.AppraisalStatus));
            Assert.Equal(1, TAppraisalDAL.GetAppraisalReport(-1, -1, Plan, Caller.Login(), true).Single().NumberOfRecords);
        }

        [Fact]
        public void EvaluatorLoadingRebuildsTheTreeWithWeightedScores()
        {
            // Asha also rates Chitra, "On time" 5 of 5: each appraisal keeps its own scores.
            Db.Exec(@"insert into TAPPRAISAL (APPRAISALID, APPRAISALPLANID, EMPLOYEEID) values (38702, 38601, 38103);
                insert into TAPPRAISALEVAL (APPRAISALEVALID, APPRAISALID, SLNO, EVALUATORID) values (38712, 38702, 1, 38101);
                insert into TAPPRAISALEVALKRA (APPRAISALEVALKRAID, APPRAISALEVALID, SLNO, KRAID) values (38722, 38712, 1, 38301);
                insert into TAPPRAISALDETAIL (APPRAISALDETAILID, APPRAISALEVALKRAID, SLNO, MEASUREID, LOVID, SCORE) values (38733, 38722, 1, 38401, 38211, 5);");
            // Ordered by employee, 38102's two measures weigh to 24 and 60, and 38103's 5-of-5 'On
            // time' weighs to 40. A second appraisal's scores therefore stay out of the first.
            var Appraisals = TAppraisalDAL.AppraisalEvaluatorLoading(Caller.Criteria(("AppraisalPlanId", 38601)), Caller.Login()).OrderBy(Appraisal => Appraisal.EmployeeId);
            Assert.Equal(new[] { new[] { 24.0, 60.0 }, new[] { 40.0 } }, Appraisals.Select(Appraisal => Appraisal.TAppraisalEvalDetailArray.Single().TAppraisalEvalKRADetailArray.Single()
                .TAppraisalDetailDetailArray.OrderBy(Detail => Detail.MeasureId).Select(Detail => Detail.TAppraisalDetailWeightedScore).ToArray()));
        }

        [Fact]
        public void LoadAppraisalEvalKRADetailGivesTheScoresAndTheTopScore()
        {
            // KRA evaluation 38721 holds two measures rated 'Average' and 'Excellent'; each
            // reports a top score of 5.
            var Details = TAppraisalDAL.LoadAppraisalEvalKRADetail(38721, Caller.Login());
            Assert.Equal(new[] { "Average", "Excellent" }, Details.OrderBy(Detail => Detail.MeasureId).Select(Detail => Detail.LovName));
            Assert.All(Details, Detail => Assert.Equal(5, Detail.MaxScore));
        }

        [Fact]
        public void SumOfKRADetailWeighsTheKRAAndStoresIt()
        {
            // 84 equals the measure scores 24 + 60, and 42 is half of it. The next assert shows
            // the call also writes 42 to KRAGOALWEIGHTEDSCORE.
            var Scores = TAppraisalDAL.SumofAppraisalEvalKRADetail(Caller.Criteria(("AppraisalEvalKRAId", 38721)), Caller.Login()).Single();
            Assert.Equal((84m, 42m), (Scores.TotalMeasureScore, Scores.WeightageScore));
            Assert.Equal(42.0, Db.Scalar("select KRAGOALWEIGHTEDSCORE from TAPPRAISALEVALKRA where APPRAISALEVALKRAID = 38721"));
        }

        [Fact]
        public void OverAllScoreReportGivesEachScoredMeasure()
        {
            // Report type "0" gives one row per scored measure, here the 24 and 60.
            var Rows = TAppraisalDAL.GetOverAllScorePerformanceAppraisalReport(-1, -1, Caller.Criteria(("AppraisalReportType", "0"), ("AppraisalPlanId", 38601)), Caller.Login());
            Assert.Equal(new[] { 24m, 60m }, Rows.OrderBy(Row => Row.MeasureName).Select(Row => Row.TAppraisalDetailWeightedScore));
        }

        [Fact]
        public void OverAllScoreReportFiltersTheEvaluator()
        {
            // Evaluator 38101 scored both measures; 38102 evaluated nothing on this plan, so that
            // filter yields none.
            var ByAsha = Caller.Criteria(("AppraisalReportType", "0"), ("AppraisalPlanId", 38601), ("EvaluatorId", 38101));
            Assert.Equal(2, TAppraisalDAL.GetOverAllScorePerformanceAppraisalReport(-1, -1, ByAsha, Caller.Login()).Count);
            var ByBala = Caller.Criteria(("AppraisalReportType", "0"), ("AppraisalPlanId", 38601), ("EvaluatorId", 38102));
            Assert.Empty(TAppraisalDAL.GetOverAllScorePerformanceAppraisalReport(-1, -1, ByBala, Caller.Login()));
        }

        [Fact]
        public void OverAllScoreListWithGoalsCountsTheRowsItLists()
        {
            // For type "2", the count mode's NumberOfRecords of 1 matches the single listed row.
            var WithGoals = Caller.Criteria(("AppraisalReportType", "2"), ("AppraisalPlanId", 38601));
            Assert.Single(TAppraisalDAL.GetOverAllScorePerformanceAppraisalReport(-1, -1, WithGoals, Caller.Login()));
            Assert.Equal(1, TAppraisalDAL.GetOverAllScorePerformanceAppraisalReport(-1, -1, WithGoals, Caller.Login(), true).Single().NumberOfRecords);
        }

        [Fact]
        public void UpdateAppraislEvalSetsTheStatusOfTheChosenEvaluationsAndRefusesAnythingButIdLists()
        {
            // A plan value that is not a plain id list raises ArgumentException before anything
            // changes, so evaluation 38711 keeps status 2.
            Assert.Throws<ArgumentException>(() => TAppraisalDAL.UpdateAppraislEval(Caller.Criteria(("EvalStatus", "3"), ("AppraisalPlanId", "38601) or (1=1"), ("EvaluatorIds", "38101")), Caller.Login()));
            Assert.Equal((short)2, Db.Scalar("select EVALSTATUS from TAPPRAISALEVAL where APPRAISALEVALID = 38711"));
            // With plain id lists, 38101's evaluation of 38102 moves to status 5 and the call
            // returns true.
            Assert.True(TAppraisalDAL.UpdateAppraislEval(Caller.Criteria(("EvalStatus", "5"), ("AppraisalPlanId", "38601"), ("EvaluatorIds", "38101"), ("EmployeeIds", "38102")), Caller.Login()));
            Assert.Equal((short)5, Db.Scalar("select EVALSTATUS from TAPPRAISALEVAL where APPRAISALEVALID = 38711"));
            // Rejecting for several employees at once sets the status and reports success.
            Assert.True(TAppraisalDAL.UpdateAppraislEval(Caller.Criteria(("EvalStatus", "4"), ("AppraisalPlanId", "38601"), ("EvaluatorIds", "38101"), ("EmployeeIds", "38102,38103")), Caller.Login()));
            // Evaluation 38711 now reads 4, showing that the comma list of employees reached it.
            Assert.Equal((short)4, Db.Scalar("select EVALSTATUS from TAPPRAISALEVAL where APPRAISALEVALID = 38711"));
        }
    }
}
