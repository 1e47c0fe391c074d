using System;
using System.Linq;
using Evrenia.PayrollDAL.CustomeCode.TAppraisal;
using Xunit;

namespace Evrenia.PayrollDAL.Tests
{
    // On the appraisal of AppraisalTypeDALTests.Seed: Bala's plan-38601 appraisal rated by Asha, Chitra not yet appraised.
    public class TAppraisalDALTests
    {
        private readonly TAppraisalDAL dal = new TAppraisalDAL();

        public TAppraisalDALTests()
        {
            AppraisalTypeDALTests.Seed();
        }

        [Fact]
        public void LoadAppraisalEmployeeBuildsBlankAppraisalsForTheNotYetAppraised()
        {
            var loaded = dal.LoadAppraisalEmployee(38601, Caller.Criteria(("DepartmentId", 38001), ("AppraisalPlanId", 38601)), Caller.Login()).Single();
            Assert.Equal(38103, loaded.EmployeeId);
            var evaluation = loaded.TAppraisalEvalDetailArray.Single();
            Assert.Equal(38101, evaluation.EvaluatorId);
            Assert.Equal(new[] { "On time", "Quality" }, evaluation.TAppraisalEvalKRADetailArray.Single().TAppraisalDetailDetailArray.Select(d => d.MeasureName).OrderBy(n => n));
        }

        [Fact]
        public void PeerPlanWithSelfAppraisalHasEachEmployeeRatedBySelfAndPeers()
        {
            Db.Exec(@"insert into MAPPRAISALPLAN (APPRAISALPLANID, NAME, APPRAISALTYPEID, NATURE, SELFAPPRAISAL) values (38602, 'Peer review', 38501, 0, 0)");
            var loaded = dal.LoadAppraisalEmployee(38602, Caller.Criteria(("DepartmentId", 38001), ("AppraisalPlanId", 38602)), Caller.Login());
            Assert.Equal(new[] { "38101:38101", "38102:38102,38103", "38103:38102,38103" },
                loaded.OrderBy(a => a.EmployeeId).Select(a => a.EmployeeId + ":" + string.Join(",", a.TAppraisalEvalDetailArray.Select(e => e.EvaluatorId).OrderBy(e => e))));
        }

        [Fact]
        public void AppraisalReportListsEachEvaluationAndCountsThem()
        {
            var plan = Caller.Criteria(("AppraisalPlanId", 38601));
            var row = dal.GetAppraisalReport(-1, -1, plan, Caller.Login()).Single();
            Assert.Equal(("Bala Iyer", "Asha Rao", "Active"), (row.EmployeeName, row.EvaluatorName, row.AppraisalStatus));
            Assert.Equal(1, dal.GetAppraisalReport(-1, -1, plan, Caller.Login(), true).Single().NumberOfRecords);
        }

        [Fact]
        public void EvaluatorLoadingRebuildsTheTreeWithWeightedScores()
        {
            // Asha also rates Chitra, "On time" 5 of 5: each appraisal keeps its own scores.
            Db.Exec(@"insert into TAPPRAISAL (APPRAISALID, APPRAISALPLANID, EMPLOYEEID) values (38702, 38601, 38103);
                insert into TAPPRAISALEVAL (APPRAISALEVALID, APPRAISALID, SLNO, EVALUATORID) values (38712, 38702, 1, 38101);
                insert into TAPPRAISALEVALKRA (APPRAISALEVALKRAID, APPRAISALEVALID, SLNO, KRAID) values (38722, 38712, 1, 38301);
                insert into TAPPRAISALDETAIL (APPRAISALDETAILID, APPRAISALEVALKRAID, SLNO, MEASUREID, LOVID, SCORE) values (38733, 38722, 1, 38401, 38211, 5);");
            var appraisals = dal.AppraisalEvaluatorLoading(Caller.Criteria(("AppraisalPlanId", 38601)), Caller.Login()).OrderBy(a => a.EmployeeId);
            Assert.Equal(new[] { new[] { 24.0, 60.0 }, new[] { 40.0 } }, appraisals.Select(a => a.TAppraisalEvalDetailArray.Single().TAppraisalEvalKRADetailArray.Single()
                .TAppraisalDetailDetailArray.OrderBy(d => d.MeasureId).Select(d => d.TAppraisalDetailWeightedScore).ToArray()));
        }

        [Fact]
        public void LoadAppraisalEvalKRADetailGivesTheScoresAndTheTopScore()
        {
            var details = dal.LoadAppraisalEvalKRADetail(38721, Caller.Login());
            Assert.Equal(new[] { "Average", "Excellent" }, details.OrderBy(d => d.MeasureId).Select(d => d.LovName));
            Assert.All(details, d => Assert.Equal(5, d.MaxScore));
        }

        [Fact]
        public void SumOfKRADetailWeighsTheKRAAndStoresIt()
        {
            var sum = dal.SumofAppraisalEvalKRADetail(Caller.Criteria(("AppraisalEvalKRAId", 38721)), Caller.Login()).Single();
            Assert.Equal((84m, 42m), (sum.TotalMeasureScore, sum.WeightageScore));
            Assert.Equal(42.0, Db.Scalar("select KRAGOALWEIGHTEDSCORE from TAPPRAISALEVALKRA where APPRAISALEVALKRAID = 38721"));
        }

        [Fact]
        public void OverAllScoreReportGivesEachScoredMeasure()
        {
            var rows = dal.GetOverAllScorePerformanceAppraisalReport(-1, -1, Caller.Criteria(("AppraisalReportType", "0"), ("AppraisalPlanId", 38601)), Caller.Login());
            Assert.Equal(new[] { 24m, 60m }, rows.OrderBy(r => r.MeasureName).Select(r => r.TAppraisalDetailWeightedScore));
        }

        [Fact]
        public void UpdateAppraislEvalSetsTheStatusOfTheChosenEvaluations()
        {
            Assert.True(dal.UpdateAppraislEval(Caller.Criteria(("EvalStatus", "5"), ("AppraisalPlanId", "38601"), ("EvaluatorIds", "38101"), ("EmployeeIds", "38102")), Caller.Login()));
            Assert.Equal((short)5, Db.Scalar("select EVALSTATUS from TAPPRAISALEVAL where APPRAISALEVALID = 38711"));
        }

        [Fact]
        public void UpdateAppraislEvalRefusesAnythingButIdListsAndChangesNothing()
        {
            Assert.Throws<ArgumentException>(() => dal.UpdateAppraislEval(Caller.Criteria(("EvalStatus", "3"), ("AppraisalPlanId", "38601) or (1=1"), ("EvaluatorIds", "38101")), Caller.Login()));
            Assert.Equal((short)2, Db.Scalar("select EVALSTATUS from TAPPRAISALEVAL where APPRAISALEVALID = 38711"));
        }
    }
}
