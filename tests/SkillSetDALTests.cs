/*
 * Tests the skill-set pick list and detail lookup against two rows seeded before each test. It
 * covers a code filter, a name filter in count mode, and a detail fetch for a present id and an
 * absent one.
 */
using System.Linq;
using Evrenia.PayrollDAL.CustomeCode.SkillSet;
using Xunit;

namespace Evrenia.PayrollDAL.Tests
{
    public class SkillSetDALTests
    {
        public SkillSetDALTests()
        {
            Db.Exec(@"delete from MSKILLSET where SKILLSETID between 34000 and 35999;
                insert into MSKILLSET (SKILLSETID, SKILLSETCODE, SKILLSETNAME) values (34000, 'JBWELD', 'Welding'), (34001, 'JBLATHE', 'Lathe work');");
        }

        [Fact]
        public void PickListFiltersByCodePagesCountsAndLooksUpOne()
        {
            var SkillSetDAL = new SkillSetDAL();
            var Welding = SkillSetDAL.GetSelectListSkillSet(-1, -1, Caller.Criteria(("Code", "JBWELD")), Caller.Login());
            Assert.Equal(new[] { (34000, "Welding") }, Welding.Select(Skill => (Skill.Id, Skill.Name)));
            // With the trailing true, the call returns a single row whose NumberOfRecords holds
            // the number of matches.
            Assert.Equal(1, SkillSetDAL.GetSelectListSkillSet(-1, -1, Caller.Criteria(("Name", "Lathe work")), Caller.Login(), true).Single().NumberOfRecords);

            Assert.Equal("JBLATHE", SkillSetDAL.GetSelectListSkillSetDetail(34001, Caller.Login()).Single().Code);
            // An id inside the cleared range with no row yields an empty list, not an exception.
            Assert.Empty(SkillSetDAL.GetSelectListSkillSetDetail(34999, Caller.Login()));
        }
    }
}
