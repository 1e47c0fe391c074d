/*
 * Tests of ObjectiveDAL's pick list and its objective, goal, OKR and target-versus-actual reports,
 * run over one small performance plan in the 38000–38999 range. The constructor's SQL deletes the
 * range, from goal tracks up to units, before each test. It then inserts two employees, a two-slab
 * rating, parent objective 38900, its child 38901 and goal 38951 under 38901. A test that needs
 * another shape changes a row with its own SQL before calling; the next test's constructor puts
 * the rows back.
 */
using System;
using System.Linq;
using Evrenia.PayrollDAL.CustomeCode.Objective;
using Xunit;

namespace Evrenia.PayrollDAL.Tests
{
    public class ObjectiveDALTests
    {
        /// <summary>
        /// Created anew with each test's class instance.
        /// </summary>
        private readonly ObjectiveDAL ObjectiveDAL = new ObjectiveDAL();

        // Objective 38901 "Grow sales" (under 38900) is Bala's (38102), owned by his manager Asha (38101), 75% done;
        // its goal 38951 "Close ten deals" is 80% done. Objective ratings: 70-100% earns 4 points, below that 2.
        public ObjectiveDALTests()
        {
            // GCM 38012 is the only row given for perspective, domain, section and appraisal form.
            // FORLEVEL 4 with FOROBJECTID 38102 sets both objectives' levels on an employee.
            // Objective 38901 has status 4 and weightage 40, and goal 38951 has weightage 50.
            // Employee 38101 reports to itself and 38102 reports to 38101. MRATING 38831 holds
            // both slabs.
            Db.Exec(@"delete from MGOALTRACK where GOALTRACKID between 38000 and 38999;
                delete from MGOAL where GOALID between 38000 and 38999;
                delete from MOBJECTIVE where OBJECTIVEID between 38000 and 38999;
                delete from MRATINGDETAIL where RATINGDETAILID between 38000 and 38999;
                delete from MRATING where RATINGID between 38000 and 38999;
                delete from TTASK where TASKID between 38000 and 38999;
                delete from MGBPERIODDETAIL where GBPERIODDETAILID between 38000 and 38999;
                delete from MPERFORMANCEMISSION where MISSIONID between 38000 and 38999;
                delete from MLOVTYPE where LOVTYPEID between 38000 and 38999;
                delete from MKRA where KRAID between 38000 and 38999;
                delete from MEMPLOYEE where EMPLOYEEID between 38000 and 38999;
                delete from MGCM where GCMID between 38000 and 38999;
                delete from MDEPARTMENT where DEPARTMENTID between 38000 and 38999;
                delete from MORGANIZATIONUNIT where OUID between 38000 and 38999;
                insert into MORGANIZATIONUNIT (OUID, ORGANIZATIONUNITCODE, ORGANIZATIONUNITNAME) values (38001, 'PN', 'Pune');
                insert into MDEPARTMENT (DEPARTMENTID, DEPARTMENTCODE, DEPARTMENTNAME) values (38001, 'SAL', 'Sales');
                insert into MGCM (GCMID, GCMCODE, GCMNAME) values (38012, 'CUST', 'Customer');
                insert into MEMPLOYEE (EMPLOYEEID, EMPLOYEECODE, EMPLOYEENAME, DEPARTMENTID, WORKOUID, REPORTINGTOEMPLOYEEID) values
                    (38101, 'E38101', 'Asha Rao', 38001, 38001, 38101), (38102, 'E38102', 'Bala Iyer', 38001, 38001, 38101);
                insert into MKRA (KRAID, KRANAME) values (38301, 'Delivery');
                insert into MLOVTYPE (LOVTYPEID, LOVTYPENAME) values (38201, 'Five point');
                insert into MPERFORMANCEMISSION (MISSIONID, MISSIONCODE, MISSIONNAME) values (38801, 'M1', 'Market leader');
                insert into MGBPERIODDETAIL (GBPERIODDETAILID, SUBPERIODNAME) values (38811, 'Q1');
                insert into TTASK (TASKID, TASKNAME, TASKDESCRIPTION) values (38821, 'Pipeline review', 'Weekly');
                insert into MRATING (RATINGID, RATINGTYPE) values (38831, 4);
                insert into MRATINGDETAIL (RATINGDETAILID, RATINGID, SLABFROM, SLABTO, POINT) values (38841, 38831, 70, 100, 4), (38842, 38831, 0, 69.99, 2);
                insert into MOBJECTIVE (OBJECTIVEID, OBJECTIVENAME, MISSIONID, PERSPECTIVEID, DOMAINID, SECTIONID, FORLEVEL, FOROBJECTID, FORPERIODID, OWNERID,
                    PARENTOBJECTIVEID, TASKID, OBJECTIVESTATUS, PERCENTAGE, WEIGHTAGE, FORPERIODFROM, FORPERIODTO) values
                    (38900, 'Company growth', 38801, 38012, 38012, 38012, 4, 38101, 38811, 38101, 38900, 38821, 0, 50, 100, '2026-01-01', '2026-12-31'),
                    (38901, 'Grow sales', 38801, 38012, 38012, 38012, 4, 38102, 38811, 38101, 38900, 38821, 4, 75, 40, '2026-01-01', '2026-03-31');
                insert into MGOAL (GOALID, GOALNAME, OBJECTIVEID, EMPLOYEEID, KRAID, LOVTYPEID, APPRAISALFORMID, FORLEVEL, FOROBJECTID, GOALVALUE, ACHIEVEDVALUE,
                    PERCENTAGE, WEIGHTAGE, SELFPERCENTAGE, EVALUATORPERCENTAGE, GOALSTATUS) values
                    (38951, 'Close ten deals', 38901, 38102, 38301, 38201, 38012, 4, 38102, 10, 8, 80, 50, 80, 60, 4);
                insert into MGOALTRACK (GOALTRACKID, GOALID, REMARKS) values (38961, 38951, 'Two to go');");
        }

        /// <summary>
        /// The name filter "grow s" matches "Grow sales" despite its different case and partial
        /// text. ForEmployeeId, given as the text "38102", returns only objective 38901, the one
        /// set for that employee.
        /// </summary>
        [Fact]
        public void PickListMatchesNameAndEmployee()
        {
            Assert.Equal(new[] { 38901 }, ObjectiveDAL.GetSelectListObjective(Caller.Criteria(("ObjectiveName", "grow s")), Caller.Login()).Select(Objective => Objective.Id));
            Assert.Equal(new[] { "Grow sales" }, ObjectiveDAL.GetSelectListObjective(Caller.Criteria(("ForEmployeeId", "38102")), Caller.Login()).Select(Objective => Objective.Name));
        }

        /// <summary>
        /// ObjectiveId accepts a comma-separated list. The ids are sorted before comparing, so the
        /// assertion does not depend on the order the DAL returns them in.
        /// </summary>
        [Fact]
        public void PickListTakesSeveralObjectiveIds()
        {
            Assert.Equal(new[] { 38900, 38901 }, ObjectiveDAL.GetSelectListObjective(Caller.Criteria(("ObjectiveId", "38900,38901")), Caller.Login()).Select(Objective => Objective.Id).OrderBy(Id => Id));
        }

        /// <summary>
        /// Objective status 4 reads as "ON Track", and Code is that of the employee the objective
        /// is set for. The rating is 4 because 75% falls in the 70–100 slab.
        /// </summary>
        [Fact]
        public void ObjectiveListReportRatesTheObjectiveAndCountsIt()
        {
            var Row = ObjectiveDAL.GetObjectiveListReport(-1, -1, Caller.Criteria(("ObjectiveId", 38901)), Caller.Login()).Single();
            Assert.Equal(("Market leader", "ON Track", "E38102", 4m), (Row.MissionName, Row.ObjectiveStatus, Row.Code, Row.ObjectiveRating));
            Assert.Equal(1, ObjectiveDAL.GetObjectiveListReport(-1, -1, Caller.Criteria(("ObjectiveId", 38901)), Caller.Login(), true).Single().NumberOfRecords);
        }

        /// <summary>
        /// FORLEVEL 2 with FOROBJECTID 38001 sets the objective on a department, so Code and Name
        /// now come from department 38001. The count form still finds just that one row.
        /// </summary>
        [Fact]
        public void ObjectiveListReportListsADepartmentsObjective()
        {
            Db.Exec("update MOBJECTIVE set FORLEVEL = 2, FOROBJECTID = 38001 where OBJECTIVEID = 38901");
            Assert.Equal(("SAL", "Sales"), ObjectiveDAL.GetObjectiveListReport(-1, -1, Caller.Criteria(("ObjectiveId", 38901)), Caller.Login()).Select(Row => (Row.Code, Row.Name)).Single());
            Assert.Equal(1, ObjectiveDAL.GetObjectiveListReport(-1, -1, Caller.Criteria(("ObjectiveId", 38901)), Caller.Login(), true).Single().NumberOfRecords);
        }

        /// <summary>
        /// Both ratings use the same slabs: objective 75% and goal 80% each fall in 70–100, giving
        /// 4 apiece. The remark comes from the goal's track row.
        /// </summary>
        [Fact]
        public void ObjectiveGoalListReportRatesObjectiveAndGoal()
        {
            var Row = ObjectiveDAL.GetObjectiveGoalListReport(-1, -1, Caller.Criteria(("GoalId", 38951)), Caller.Login()).Single();
            Assert.Equal(("Close ten deals", "Two to go", 4m, 4m), (Row.GoalName, Row.GoalTrackRemarks, Row.ObjectiveRating, Row.GoalRating));
        }

        /// <summary>
        /// Type 1 is the objective row and type 2 its goal. The expected scores equal percentage ×
        /// weightage / 100: 75 × 40 / 100 = 30 for the objective and 80 × 50 / 100 = 40 for the
        /// goal.
        /// </summary>
        [Fact]
        public void OKRDetailReportGivesTheObjectiveAndItsGoalsWithScores()
        {
            var Rows = ObjectiveDAL.GetOKRDetailReport(-1, -1, Caller.Criteria(("ObjectiveId", 38901), ("GoalId", 38951)), Caller.Login());
            Assert.Equal(new[] { (1, "Grow sales", 30m), (2, "Close ten deals", 40m) }, Rows.Select(Row => (Row.Type, Row.ObjectiveName, Row.Score)));
        }

        /// <summary>
        /// Goal 38951 hangs under 38901, so asking for 38900 alone gives only 38900's own row, even
        /// though 38901 names 38900 as its parent.
        /// </summary>
        [Fact]
        public void OKRDetailReportOfAnObjectiveLeavesOutOtherObjectivesGoals()
        {
            Assert.Equal(new[] { "Company growth" }, ObjectiveDAL.GetOKRDetailReport(-1, -1, Caller.Criteria(("ObjectiveId", 38900)), Caller.Login()).Select(Row => Row.ObjectiveName));
        }

        /// <summary>
        /// Objective 38902 sets no level or period, and the test picks its row by id in case other
        /// rows come back. Its owner 38102 reports to 38101, so 38101's code and name come back as
        /// the evaluator.
        /// </summary>
        [Fact]
        public void OKRDetailReportOfAStatusGivesTheOwnersManagerAsEvaluator()
        {
            Db.Exec(@"insert into MOBJECTIVE (OBJECTIVEID, OBJECTIVENAME, OWNERID, OBJECTIVESTATUS, PERCENTAGE, WEIGHTAGE) values (38902, 'Train juniors', 38102, 4, 50, 20)");
            var Row = ObjectiveDAL.GetOKRDetailReport(-1, -1, Caller.Criteria(("ObjectiveId", 38902), ("ObjectiveStatus", 4)), Caller.Login()).Single(Row => Row.ObjectiveId == 38902);
            Assert.Equal(("E38102", "E38101", "Asha Rao"), (Row.EmployeeCode, Row.EvaluatorCode, Row.Evaluatorname));
        }

        /// <summary>
        /// FORLEVEL 4 is reported as "User/Employee". The goal value 10 and the achieved value 8
        /// come from goal 38951.
        /// </summary>
        [Fact]
        public void TargetVsActualReportGivesGoalValueAgainstAchieved()
        {
            var Row = ObjectiveDAL.GetTargetVsActualReport(-1, -1, Caller.Criteria(("ObjectiveId", 38901)), Caller.Login()).Single();
            Assert.Equal(("User/Employee", 10m, 8m), (Row.ForLevelName, Row.GoalValue, Row.AchievedValue));
        }
    }
}
