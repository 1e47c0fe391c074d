/*
 * Seeds one applicant's selection for a job whose hiring work type has two steps. It then checks
 * SelectionDAL's process view, its paging and count mode, and its applicant pick list against that
 * data. Each test reads only rows the constructor rebuilt, so every expected name and number
 * traces back to the insert statements. The first work type step is paired with a task and the
 * second with two actions on the same selection.
 */
using System.Linq;
using Evrenia.PayrollDAL.CustomeCode.Selection;
using Xunit;

namespace Evrenia.PayrollDAL.Tests
{
    public class SelectionDALTests
    {
        /// <summary>
        /// xUnit creates a new class instance for each test, so this DAL and the constructor's
        /// reseed both run again before every test, and no state carries between tests.
        /// </summary>
        private readonly SelectionDAL SelectionDAL = new SelectionDAL();

        // Applicant 34000 in selection for job 34000, whose process has two steps: a phone screen (a task) and an
        // interview (two actions, the later one counts).
        public SelectionDALTests()
        {
            // Deletes run from action details through actions, tasks and selections back to the
            // masters, all within ids 34000–35999, so a rerun starts from identical data. The task
            // and both action details point at selection 34000 through OBJECTID with the same
            // object type value.
            Db.Exec(@"delete from TACTIONDETAIL where ACTIONDETAILID between 34000 and 35999;
                delete from TACTION where ACTIONID between 34000 and 35999;
                delete from TTASK where TASKID between 34000 and 35999;
                delete from TSELECTION where SELECTIONID between 34000 and 35999;
                delete from TAPPLICANT where APPLICANTID between 34000 and 35999;
                delete from TJOB where JOBID between 34000 and 35999;
                delete from MWORKTYPEDETAIL where WORKTYPEDETAILID between 34000 and 35999;
                delete from MWORKTYPE where WORKTYPEID between 34000 and 35999;
                delete from MGCM where GCMID between 34000 and 35999;
                delete from MEMPLOYEE where EMPLOYEEID between 34000 and 35999;
                insert into MEMPLOYEE (EMPLOYEEID, EMPLOYEECODE, EMPLOYEENAME) values
                    (34000, 'E34000', 'Recruiter'), (34001, 'E34001', 'Hiring manager'), (34002, 'E34002', 'HR officer'), (34003, 'E34003', 'Interviewer');
                insert into MGCM (GCMID, GCMCODE, GCMNAME) values (34010, 'SCR', 'Screening'), (34011, 'INT', 'Interview'), (34012, 'PASS', 'Passed');
                insert into MWORKTYPE (WORKTYPEID, WORKTYPENAME) values (34000, 'Standard hiring');
                insert into MWORKTYPEDETAIL (WORKTYPEDETAILID, WORKTYPEID, SLNO, DESCRIPTION, STAGEID, STEPID, EMPLOYEEID) values
                    (34000, 34000, 1, 'Screen', 34010, 34011, -1), (34001, 34000, 2, 'Interview', 34010, 34011, -1);
                insert into TJOB (JOBID, JOBNUMBER, TITLE, SELECTIONPROCESSID, HIRINGMANAGERID, HRINCHARGEID) values (34000, 'JOB-34000', 'Welder', 34000, 34001, 34002);
                insert into TAPPLICANT (APPLICANTID, APPLICANTNAME, MAILID, MOBILE) values (34000, 'Kiran Bose', 'kiran@example.org', '900000001');
                insert into TSELECTION (SELECTIONID, JOBID, APPLICANTID, EMPLOYEEID, SELECTIONSTAGEID, SELECTIONSTATUS) values (34000, 34000, 34000, 34000, 34010, 1);
                insert into TTASK (TASKID, TASKNAME, WORKTYPEDETAILID, OBJECTTYPEID, OBJECTID, ASSIGNEDTOEMPLOYEEID, PLANNEDHOURS) values
                    (34000, 'Phone screen', 34000, -1397380365, 34000, 34003, 90);
                insert into TACTION (ACTIONID, PERSONID, REMARKS) values (34000, 34003, 'Panel interview');
                insert into TACTIONDETAIL (ACTIONDETAILID, ACTIONID, WORKTYPEDETAILID, OBJECTTYPEID, OBJECTID, QUANTITY, SUCCESSSTATUS, DURATION) values
                    (34000, 34000, 34001, -1397380365, 34000, 5, -1, 60), (34001, 34000, 34001, -1397380365, 34000, 8, 34012, 30);");
        }

        [Fact]
        public void ProcessShowsEachStepWithItsTaskOrLatestActionAndCountsTheSteps()
        {
            // Job and applicant together pick out the one seeded selection.
            var Ids = Caller.Criteria(("JobId", 34000), ("ApplicantId", 34000));
            // -1, -1 as the first two arguments returns all rows; sorting by SlNo puts the phone
            // screen (SLNO 1) before the interview (SLNO 2) whatever order the query returns.
            var Steps = SelectionDAL.GetSelectionProcess(-1, -1, Ids, Caller.Login()).OrderBy(Step => Step.SlNo).ToList();
            // The task row expects FromTaskName 2 and PlannedDuration 1.5, which is PLANNEDHOURS
            // 90 divided by 60. The interview row is named from the action's REMARKS and expects
            // FromTaskName 1 and no planned duration.
            Assert.Equal(new[] { ("Phone screen", 2, 1.5m), ("Panel interview", 1, 0m) }, Steps.Select(Step => (Step.TaskName, Step.FromTaskName, Step.PlannedDuration)));
            // The work type name is reached through the job's SELECTIONPROCESSID. Employee 34003
            // is both the task's assignee and the action's PERSONID.
            Assert.All(Steps, Step => Assert.Equal(("Standard hiring", "Interviewer"), (Step.SelectionProcess, Step.EmployeeName)));
            // The expected values come from action detail 34001 (QUANTITY 8, SUCCESSSTATUS 34012
            // 'Passed', DURATION 30 giving 0.5), not from 34000 with 5 and 60.
            Assert.Equal((8m, "Passed", 0.5m), (Steps[1].Score, Steps[1].SucessStatusName, Steps[1].ActionDuration));

            // A trailing true switches to count mode: one row whose NumberOfRecords is 2, one for
            // each step.
            Assert.Equal(2, SelectionDAL.GetSelectionProcess(-1, -1, Ids, Caller.Login(), true).Single().NumberOfRecords);
        }

        [Fact]
        public void ProcessListReturnsOnlyTheRequestedPage()
        {
            // With 0 and 1 as the first two arguments, only one of the two steps comes back.
            Assert.Single(SelectionDAL.GetSelectionProcess(0, 1, Caller.Criteria(("JobId", 34000), ("ApplicantId", 34000)), Caller.Login()));
        }

        [Fact]
        public void ApplicantPickListFindsApplicantsInSelectionBySearchText()
        {
            // 'Kiran' matches the seeded applicant's name, so exactly one pick row is expected.
            var Pick = SelectionDAL.GetSelectlistSelectionApplicant(Caller.Criteria(("JobId", 34000), ("ToSearch", "Kiran")), Caller.Login()).Single();
            // The stage name comes from SELECTIONSTAGEID 34010. The two names come from the job's
            // HIRINGMANAGERID 34001 and HRINCHARGEID 34002, not from the selection's employee
            // 34000.
            Assert.Equal(("Screening", "Hiring manager", "HR officer"), (Pick.SelectionStageName, Pick.HiringManagerName, Pick.HiringInchargeName));
            // Search text that matches no applicant gives an empty list rather than an error.
            Assert.Empty(SelectionDAL.GetSelectlistSelectionApplicant(Caller.Criteria(("JobId", 34000), ("ToSearch", "Zed")), Caller.Login()));
        }
    }
}
