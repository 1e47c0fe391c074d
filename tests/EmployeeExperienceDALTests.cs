/*
 * Checks that deleting experience rows by employee id returns true and removes only that
 * employee's rows. Before each test the constructor resets keys 32000–33999 to two rows of
 * employee 32000 and one of employee 32001, so the surviving count must be exactly 1.
 */
using Evrenia.PayrollDAL.CustomeCode.EmployeeExperience;
using Xunit;

namespace Evrenia.PayrollDAL.Tests
{
    public class EmployeeExperienceDALTests
    {
        public EmployeeExperienceDALTests()
        {
            Db.Exec(@"delete from MEMPLOYEEEXPERIENCE where EMPLOYEEEXPERIENCEID between 32000 and 33999;
                insert into MEMPLOYEEEXPERIENCE (EMPLOYEEEXPERIENCEID, EMPLOYEEID, SLNO) values (32000, 32000, 1), (32001, 32000, 2), (32002, 32001, 1);");
        }

        [Fact]
        public void DeleteEmployeeExperienceOnEmployeeDeletesOnlyThatEmployeesRows()
        {
            Assert.True(new EmployeeExperienceDAL().DeleteEmployeeExperienceOnEmployee(32000, Caller.Login()));
            Assert.Equal(0L, Db.Scalar("select count(*) from MEMPLOYEEEXPERIENCE where EMPLOYEEID = 32000"));
            Assert.Equal(1L, Db.Scalar("select count(*) from MEMPLOYEEEXPERIENCE where EMPLOYEEID = 32001"));
        }
    }
}
