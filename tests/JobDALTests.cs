/*
 * Checks the job pick list of the job DAL over two jobs of one department in period 34000, one
 * with JOBSTATUS 1 and one with JOBSTATUS 3. The constructor clears keys 34000–35999 and seeds the
 * period, the department and the reporting employee that the list joins to for its names. The
 * tests show the list being limited to a period taken either from the login or from a PeriodId
 * criterion, and then narrowed by search text, a status list or a job id.
 */
using System.Linq;
using Evrenia.PayrollDAL.CustomeCode.Job;
using Xunit;

namespace Evrenia.PayrollDAL.Tests
{
    public class JobDALTests
    {
        // Period 34000: an open welder's job and a closed fitter's job of the maintenance department.
        public JobDALTests()
        {
            Db.Exec(@"delete from TJOB where JOBID between 34000 and 35999;
                delete from MPERIOD where PERIODID between 34000 and 35999;
                delete from MEMPLOYEE where EMPLOYEEID between 34000 and 35999;
                delete from MDEPARTMENT where DEPARTMENTID between 34000 and 35999;
                insert into MPERIOD (PERIODID) values (34000);
                insert into MDEPARTMENT (DEPARTMENTID, DEPARTMENTCODE, DEPARTMENTNAME) values (34000, 'MNT', 'Maintenance');
                insert into MEMPLOYEE (EMPLOYEEID, EMPLOYEECODE, EMPLOYEENAME) values (34010, 'E34010', 'Indu Rao');
                insert into TJOB (JOBID, JOBNUMBER, TITLE, DESCRIPTION, DEPARTMENTID, REPORTINGTOEMPLOYEEID, PERIODID, JOBSTATUS, STATUS) values
                    (34000, 'JOB-34000', 'Welder', 'Arc welding', 34000, 34010, 34000, 1, 1),
                    (34001, 'JOB-34001', 'Fitter', 'Pipe fitting', 34000, 34010, 34000, 3, 1);");
        }

        [Fact]
        public void PickListGivesTheWorkPeriodsJobsMatchingTheSearchAndStatus()
        {
            var JobDAL = new JobDAL();
            var PeriodLogin = Caller.Login(PeriodId: 34000);
            // The search text matches neither job number nor title, only the department name, so
            // both jobs of that department are returned; the numbers are sorted before comparing
            // because the list's own order is not asserted.
            Assert.Equal(new[] { "JOB-34000", "JOB-34001" }, JobDAL.GetSelectListJob(Caller.Criteria(("ToSearch", "Maint")), PeriodLogin).Select(ListedJob => ListedJob.JobNumber).OrderBy(Number => Number));
            // JobStatus takes comma-separated text: with 1 and 2 the status 1 job stays and the
            // status 3 job drops out, while the search text here matches only the reporting
            // employee's name.
            var OpenJob = JobDAL.GetSelectListJob(Caller.Criteria(("ToSearch", "Indu"), ("JobStatus", "1,2")), PeriodLogin).Single();
            Assert.Equal(("Welder", "Maintenance", "Indu Rao"), (OpenJob.JobTitle, OpenJob.DepartmentName, OpenJob.ReportingToEmployeeName));
            // A JobId criterion alone picks the single job, whatever its status.
            Assert.Equal("Fitter", JobDAL.GetSelectListJob(Caller.Criteria(("JobId", 34001)), PeriodLogin).Single().JobTitle);
        }

        [Fact]
        public void PickListGivesTheJobsOfTheChosenPeriod()
        {
            // Here the login's work period is the default 1, so the jobs can only be found through
            // the PeriodId criterion.
            Assert.Equal(new[] { "JOB-34000", "JOB-34001" }, new JobDAL().GetSelectListJob(Caller.Criteria(("PeriodId", 34000)), Caller.Login()).Select(ListedJob => ListedJob.JobNumber).OrderBy(Number => Number));
        }
    }
}
