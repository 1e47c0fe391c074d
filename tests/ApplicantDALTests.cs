/*
 * Tests ApplicantDAL's applicant pick lists and its job-versus-applicant reports over one seeded
 * job and two applicants. The constructor reseeds ID range 30000–30999 with the following rows.
 * MGCM holds master names, and there is one address. A work type has two detail rows, which give
 * the job's selection process a stage and step for each serial number. Then come the job, the
 * applicants, one selection row for applicant 30001 with two action details, and one add-on field
 * with its value. xUnit reruns the constructor for each test, so tests that insert extra
 * selections or addresses start from the same base.
 */
using System.Linq;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;
using Evrenia.PayrollDAL.CustomeCode.Applicant;
using Xunit;

namespace Evrenia.PayrollDAL.Tests
{
    public class ApplicantDALTests
    {
        private readonly ApplicantDAL ApplicantDAL = new ApplicantDAL();

        // One job with a two-step selection process and two applicants: Ravi is taken into selection
        // (screened, with passing actions on both steps; one add-on field), Meena is not yet.
        public ApplicantDALTests()
        {
            // Dependent rows, such as add-on values, action details and selections, are deleted
            // before the applicants, job and masters they refer to.
            Db.Exec(@"delete from MADDONFIELDS where ADDONFIELDSID between 30000 and 30999;
                delete from TAPPLICANTADDON where APPLICANTADDONID between 30000 and 30999;
                delete from TACTIONDETAIL where ACTIONDETAILID between 30000 and 30999;
                delete from TSELECTION where SELECTIONID between 30000 and 30999;
                delete from TAPPLICANT where APPLICANTID between 30000 and 30999;
                delete from TJOB where JOBID between 30000 and 30999;
                delete from MWORKTYPEDETAIL where WORKTYPEDETAILID between 30000 and 30999;
                delete from MWORKTYPE where WORKTYPEID between 30000 and 30999;
                delete from MADDRESS where ADDRESSID between 30000 and 30999;
                delete from MCITY where CITYID between 30000 and 30999;
                delete from MSTATE where STATEID between 30000 and 30999;
                delete from MLOCATION where LOCATIONID between 30000 and 30999;
                delete from MDEPARTMENT where DEPARTMENTID between 30000 and 30999;
                delete from MEMPLOYEE where EMPLOYEEID between 30000 and 30999;
                delete from MGCM where GCMID between 30000 and 30999;
                insert into MGCM (GCMID, GCMCODE, GCMNAME) values (30001, 'WEB', 'Website'), (30002, 'IN', 'Indian'), (30003, 'HIN', 'Hindu'),
                    (30004, 'GEN', 'General'), (30005, 'DEV', 'Developer'), (30006, 'L2', 'Level 2'), (30007, 'IT', 'IT'),
                    (30008, 'BE', 'Graduate'), (30009, 'G3', 'Grade 3'), (30010, 'SCR', 'Screening'), (30011, 'TEL', 'Phone call'),
                    (30012, 'INT', 'Interview'), (30013, 'F2F', 'Face to face'), (30014, 'PASS', 'Passed');
                insert into MDEPARTMENT (DEPARTMENTID, DEPARTMENTCODE, DEPARTMENTNAME) values (30001, 'ENG', 'Engineering');
                insert into MEMPLOYEE (EMPLOYEEID, EMPLOYEECODE, EMPLOYEENAME, SEX) values (30001, 'E30001', 'Hari Menon', 0), (30002, 'E30002', 'Lata Pai', 1);
                insert into MCITY (CITYID, CITYCODE, CITYNAME) values (30001, 'BLR', 'Bengaluru');
                insert into MSTATE (STATEID, STATENAME) values (30001, 'Karnataka');
                insert into MLOCATION (LOCATIONID, LOCATIONNAME) values (30001, 'Whitefield');
                insert into MADDRESS (ADDRESSID, ADDRESSLINE1, ADDRESSLINE2, ADDRESSLINE3, CITYID, STATEID, LOCATIONID, ZIPCODE) values
                    (30001, '12 Lake Road', 'Block B', 'Near park', 30001, 30001, 30001, '560066');
                insert into MWORKTYPE (WORKTYPEID, WORKTYPENAME) values (30001, 'Developer hiring');
                insert into MWORKTYPEDETAIL (WORKTYPEDETAILID, WORKTYPEID, SLNO, STAGEID, STEPID, EMPLOYEEID) values
                    (30001, 30001, 1, 30010, 30011, 30002), (30002, 30001, 2, 30012, 30013, 30002);
                insert into TJOB (JOBID, OUID, JOBNUMBER, JOBDATE, TITLE, DESCRIPTION, JOBFORTYPE, JOBSTATUS, DEPARTMENTID, DESIGNATIONID, DESIGNATIONLEVEL,
                    JOBFUNCTION, EDUCATIONLEVEL, GRADEID, HIRINGMANAGERID, HRINCHARGEID, SELECTIONPROCESSID, NOOFREQUIREMENTS) values
                    (30001, 1, 'JOB-30001', '2026-02-01', 'Developer', 'Backend developer', 0, 3, 30001, 30005, 30006, 30007, 30008, 30009, 30001, 30001, 30001, 2);
                insert into TAPPLICANT (APPLICANTID, APPLICANTNAME, FIRSTNAME, MAILID, MOBILE, SEX, APPLICANTSTATUS, JOBID, DATASOURCEID, ADDRESSID,
                    PERMANENTADDRESSID, NATIONALITYID, RELIGIONID, CASTEID, MARITALSTATUS, TOTALEXPERIENCE) values
                    (30001, 'Ravi Zephyr', 'Ravi', 'ravi@zephyr.test', '9000030001', 0, 1, 30001, 30001, 30001, 30001, 30002, 30003, 30004, 0, '5'),
                    (30002, 'Meena Zephyr', 'Meena', 'meena@zephyr.test', '9000030002', 1, 0, 30001, 30001, 30001, 30001, 30002, 30003, 30004, 1, '3');
                insert into TSELECTION (SELECTIONID, JOBID, SELECTIONTYPE, APPLICANTID, EMPLOYEEID, SELECTIONSTATUS, SELECTIONSTAGEID, SELECTIONSTEPID, REMARKS) values
                    (30001, 30001, 1, 30001, 30002, 0, 30010, 30011, 'Good fit');
                insert into TACTIONDETAIL (ACTIONDETAILID, WORKTYPEDETAILID, OBJECTTYPEID, OBJECTID, SUCCESSSTATUS, SELECTIONSTATUS, QUANTITY, DURATION, REMARKS) values
                    (30001, 30001, -1397380365, 30001, 30014, 2, 8, 90, 'Cleared'), (30002, 30002, -1397380365, 30001, 30014, 3, 9, 90, 'Offer');
                insert into MADDONFIELDS (ADDONFIELDSID, ENTITYID, FIELDNAME) values (30001, -1398719511, 'FEADDON');
                insert into TAPPLICANTADDON (APPLICANTADDONID, APPLICANTID, FEADDON) values (30001, 30001, 'Java');");
        }

        [Fact]
        public void GetSelectListApplicantMatchesTheSearchTextAndLeavesOutApplicantsInSelection()
        {
            // Lowercase 'zephyr' matches both applicants. The data source name is read from MGCM
            // row 30001.
            var All = ApplicantDAL.GetSelectListApplicant(Caller.Criteria(("ToSearch", "zephyr")), Caller.Login());
            Assert.Equal(new[] { 30001, 30002 }, All.Select(Applicant => Applicant.ApplicantId).OrderBy(Id => Id));
            Assert.Equal("Website", All[0].DataSourceName);

            // Type 0 with job 30001 keeps only applicants without a selection row for that job, so
            // 30001 drops out. JobId is passed as text here.
            var NotInSelection = ApplicantDAL.GetSelectListApplicant(Caller.Criteria(("Type", 0), ("JobId", "30001"), ("FirstName", "Zephyr")), Caller.Login());
            Assert.Equal(new[] { 30002 }, NotInSelection.Select(Applicant => Applicant.ApplicantId));
            // Type 1 raises MethodNotAllowedException.
            Assert.Throws<MethodNotAllowedException>(() => ApplicantDAL.GetSelectListApplicant(Caller.Criteria(("Type", 1)), Caller.Login()));
        }

        [Fact]
        public void GetSearchAndAddApplicantGivesPlaceholdersToApplicantsNotYetAdded()
        {
            // ApplicantId carries a comma-separated list of IDs. The rows are sorted because their
            // order is not asserted.
            var Rows = ApplicantDAL.GetSearchAndAddApplicant(Caller.Criteria(("JobId", 30001), ("ApplicantId", "30001,30002")), Caller.Login())
                .OrderBy(Row => Row.ApplicantId).ToList();
            Assert.Equal(new[] { 30001, 30002 }, Rows.Select(Row => Row.ApplicantId));
            // An applicant already in selection returns its real selection ID, its stage code and
            // the job number.
            Assert.Equal((30001, "SCR", "JOB-30001"), (Rows[0].SelectionId, Rows[0].SelectionStageCode, Rows[0].JobNumber));
            // An applicant not yet added gets SelectionId 0 and SelectionStatus 99. Its stage and
            // step codes come from work-type detail SLNO 1, the first step of the job's process.
            Assert.Equal((0, (byte)99, "SCR", "TEL"), (Rows[1].SelectionId, Rows[1].SelectionStatus, Rows[1].SelectionStageCode, Rows[1].SelectionStepCode));

            var NotAdded = ApplicantDAL.GetSearchAndAddApplicant(Caller.Criteria(("JobId", 30001), ("Type", 0), ("ApplicantId", "30001,30002")), Caller.Login());
            // Type 0 keeps only the applicant without a selection.
            Assert.Equal(new[] { 30002 }, NotAdded.Select(Row => Row.ApplicantId));
            // Type 1 raises MethodNotAllowedException, as it does in the pick list above.
            Assert.Throws<MethodNotAllowedException>(() => ApplicantDAL.GetSearchAndAddApplicant(Caller.Criteria(("JobId", 30001), ("Type", 1)), Caller.Login()));
        }

        [Fact]
        public void GetApplicantReportListsTheApplicantsOfAJobAndCountsThem()
        {
            var Ravi = ApplicantDAL.GetApplicantReport(-1, -1, Caller.Criteria(("ApplicantId", 30001)), Caller.Login()).Single();
            // Stored APPLICANTSTATUS 1 reads as Interview. The address joins its three seeded
            // lines with no separator between them.
            Assert.Equal(("Interview", "Developer", "Bengaluru", "Karnataka", "12 Lake RoadBlock BNear park"),
                (Ravi.ApplicantStatus, Ravi.Designation, Ravi.CityName, Ravi.PermenantStateName, Ravi.Address));

            // Counting by job gives 2, one for each applicant of job 30001, whether or not the
            // applicant is in selection.
            Assert.Equal(2, ApplicantDAL.GetApplicantReport(-1, -1, Caller.Criteria(("JOBId", 30001)), Caller.Login(), true).Single().NumberOfRecords);
        }

        [Fact]
        public void GetJOBVsApplicantShowsTheLatestActionOfEachSelectionAndCountsThem()
        {
            // Rows follow selections, so the job's single selection gives one row.
            var Row = ApplicantDAL.GetJOBVsApplicant(-1, -1, Caller.Criteria(("JOBId", 30001)), Caller.Login()).Single();
            // Score 8 is the QUANTITY of action detail 30001, on work-type step SLNO 1 whose stage
            // is Screening, not the 9 of action 30002. EmployeeCode comes from the selection's
            // EMPLOYEEID, and CallJOBDate shows JOBDATE as day-month-year with dashes.
            Assert.Equal((30001, "SELECTED", "Screening", 8m, "E30002", "01-02-2026"),
                (Row.ApplicantId, Row.ApplicantStatus, Row.StageName, Row.Score, Row.EmployeeCode, Row.CallJOBDate));

            // The count flag gives 1, matching the single selection.
            Assert.Equal(1, ApplicantDAL.GetJOBVsApplicant(-1, -1, Caller.Criteria(("JOBId", 30001)), Caller.Login(), true).Single().NumberOfRecords);
        }

        [Fact]
        public void GetJobVsApplicantSelectionStatusReportTakesTheLastStepWithAPassingActionAndTheAddOns()
        {
            var Row = ApplicantDAL.GetJobVsApplicantSelectionStatusReport(-1, -1, Caller.Criteria(("JOBId", 30001)), Caller.Login()).Single();
            // The last step with a passing action is SLNO 2, and its values are traced as follows.
            // The step is F2F, and SUCCESSSTATUS 30014 is named Passed. DURATION 90 becomes 1.5
            // (90 / 60). Action SELECTIONSTATUS 3 reads as Accepted, and the hiring manager is
            // resolved from the job's HIRINGMANAGERID.
            Assert.Equal((30001, 2, "F2F", "Passed", 1.5m, "Accepted", "Hari Menon"),
                (Row.ApplicantId, Row.SubSlNo, Row.StepCode, Row.SucessStatusName, Row.ActionDuration, Row.TaskStatusName, Row.HiriningManagerName));
            // The add-on field's FIELDNAME, FEADDON, is also the TAPPLICANTADDON column that holds
            // the applicant's value.
            Assert.Equal(("FEADDON", "Java"), (Row.ApplicantAddonDetailDTOs.Single().FieldName, Row.ApplicantAddonDetailDTOs.Single().FieldValue));

            // With the count flag, the same criteria give NumberOfRecords 2.
            Assert.Equal(2, ApplicantDAL.GetJobVsApplicantSelectionStatusReport(-1, -1, Caller.Criteria(("JOBId", 30001)), Caller.Login(), true).Single().NumberOfRecords);
        }

        [Fact]
        public void GetJobVsApplicantSelectionStatusReportGivesTheJobsDesignationLevel()
        {
            // DesignationLevel and EducationLevel come back as the job's raw IDs, not as names.
            Assert.Equal((30006, 30008), ApplicantDAL.GetJobVsApplicantSelectionStatusReport(-1, -1, Caller.Criteria(("JOBId", 30001)), Caller.Login()).Select(Row => (Row.DesignationLevel, Row.EducationLevel)).Single());
        }

        [Fact]
        public void GetJOBVsApplicantCountsEachSelectionOnceWhateverTheEmployeesAddresses()
        {
            // Two addresses whose OBJECTID is the selection's employee 30002 must not multiply the
            // selection's row in the count.
            Db.Exec("insert into MADDRESS (ADDRESSID, OBJECTID, ADDRESSLINE1) values (30002, 30002, 'Home'), (30003, 30002, 'Office')");
            Assert.Equal(1, ApplicantDAL.GetJOBVsApplicant(-1, -1, Caller.Criteria(("JOBId", 30001)), Caller.Login(), true).Single().NumberOfRecords);
        }

        [Fact]
        public void GetJobVsApplicantSelectionStatusReportGivesTheAddOnsOfTheApplicantsOnALaterPage()
        {
            // A second selection, for applicant 30002, gives the report two rows, and the add-on
            // value now contains a comma.
            Db.Exec(@"insert into TSELECTION (SELECTIONID, JOBID, SELECTIONTYPE, APPLICANTID, EMPLOYEEID, SELECTIONSTATUS, SELECTIONSTAGEID, SELECTIONSTEPID) values
                    (30002, 30001, 1, 30002, 30002, 0, 30010, 30011);
                update TAPPLICANTADDON set FEADDON = 'Java, SQL' where APPLICANTADDONID = 30001;");
            // Paging 1, 1 returns one row, the second, which is applicant 30001. Its add-ons must
            // still be loaded on that page, and the comma-separated value comes back whole as one
            // add-on.
            var Ravi = ApplicantDAL.GetJobVsApplicantSelectionStatusReport(1, 1, Caller.Criteria(("JOBId", 30001)), Caller.Login()).Single();
            Assert.Equal((30001, "Java, SQL"), (Ravi.ApplicantId, Ravi.ApplicantAddonDetailDTOs.Single().FieldValue));
        }
    }
}
