/*
 * Checks the job profile pick list and the profile detail pick list against two profiles, of types
 * 1 and 2, each with one detail line tied to its own KRA id. The seeded names and particulars
 * share a prefix, so a text filter alone matches both rows and a second filter has to pick one;
 * the constructor clears and reseeds keys 34000–35999 before each test.
 */
using System.Linq;
using Evrenia.PayrollDAL.CustomeCode.JobProfile;
using Xunit;

namespace Evrenia.PayrollDAL.Tests
{
    public class JobProfileDALTests
    {
        public JobProfileDALTests()
        {
            Db.Exec(@"delete from MJOBPROFILEDETAIL where JOBPROFILEDETAILID between 34000 and 35999;
                delete from MJOBPROFILE where JOBPROFILEID between 34000 and 35999;
                insert into MJOBPROFILE (JOBPROFILEID, JOBPROFILENAME, JOBPROFILETYPE) values (34000, 'JB Welder profile', 1), (34001, 'JB Fitter profile', 2);
                insert into MJOBPROFILEDETAIL (JOBPROFILEDETAILID, JOBPROFILEID, PARTICULARS, KRAID) values
                    (34000, 34000, 'JB reads drawings', 34000), (34001, 34001, 'JB reads gauges', 34001);");
        }

        [Fact]
        public void PickListsFilterProfilesAndTheirLinesByTypeAndText()
        {
            var JobProfileDAL = new JobProfileDAL();
            // The text matches both profile names, so the type 2 filter is what leaves profile
            // 34001.
            Assert.Equal(new[] { 34001 }, JobProfileDAL.GetSelectListJobProfile(Caller.Criteria(("JobProfileNumber", "JB "), ("JobProfileType", 2)), Caller.Login()).Select(Profile => Profile.Id));

            // Detail lines are filtered by the type of the profile they belong to: the text
            // matches both lines, and type 1 keeps only the line of profile 34000.
            var Lines = JobProfileDAL.GetSelectListJobProfileDetail(Caller.Criteria(("Particulars", "JB reads"), ("JobProfileType", 1)), Caller.Login());
            Assert.Equal(new[] { (34000, "JB reads drawings") }, Lines.Select(Line => (Line.Id, Line.Particulars)));
            // A KRA id alone picks the line that carries it.
            Assert.Equal(new[] { 34001 }, JobProfileDAL.GetSelectListJobProfileDetail(Caller.Criteria(("KRAId", 34001)), Caller.Login()).Select(Line => Line.Id));
        }

        [Fact]
        public void PickListsTakeSeveralIds()
        {
            var JobProfileDAL = new JobProfileDAL();
            // Id criteria given as comma-separated text select every listed id, for profiles by
            // JobProfileId and for lines by KRAId.
            Assert.Equal(new[] { 34000, 34001 }, JobProfileDAL.GetSelectListJobProfile(Caller.Criteria(("JobProfileId", "34000,34001")), Caller.Login()).Select(Profile => Profile.Id).OrderBy(Id => Id));
            Assert.Equal(new[] { 34000, 34001 }, JobProfileDAL.GetSelectListJobProfileDetail(Caller.Criteria(("KRAId", "34000,34001")), Caller.Login()).Select(Line => Line.Id).OrderBy(Id => Id));
        }
    }
}
