/*
 * Checks that deleting skill rows by employee id returns true and removes only that employee's
 * rows. The constructor resets keys 32000–33999 to two rows of employee 32000 and one of employee
 * 32001 before each test.
 */
using Evrenia.PayrollDAL.CustomeCode.EmployeeSkill;
using Xunit;

namespace Evrenia.PayrollDAL.Tests
{
    public class EmployeeSkillDALTests
    {
        public EmployeeSkillDALTests()
        {
            Db.Exec(@"delete from MEMPLOYEESKILL where EMPLOYEESKILLID between 32000 and 33999;
                insert into MEMPLOYEESKILL (EMPLOYEESKILLID, EMPLOYEEID, SLNO) values (32000, 32000, 1), (32001, 32000, 2), (32002, 32001, 1);");
        }

        [Fact]
        public void DeleteEmployeeSkillOnEmployeeDeletesOnlyThatEmployeesRows()
        {
            Assert.True(new EmployeeSkillDAL().DeleteEmployeeSkillOnEmployee(32000, Caller.Login()));
            Assert.Equal(0L, Db.Scalar("select count(*) from MEMPLOYEESKILL where EMPLOYEEID = 32000"));
            Assert.Equal(1L, Db.Scalar("select count(*) from MEMPLOYEESKILL where EMPLOYEEID = 32001"));
        }
    }
}
