/*
 * Checks that deleting working rows by employee id returns true and removes only that employee's
 * rows. The constructor resets keys 32000–33999 to two rows of employee 32000 and one of employee
 * 32001 before each test, so exactly one row must remain.
 */
using Evrenia.PayrollDAL.CustomeCode.EmployeeWorking;
using Xunit;

namespace Evrenia.PayrollDAL.Tests
{
    public class EmployeeWorkingDALTests
    {
        public EmployeeWorkingDALTests()
        {
            Db.Exec(@"delete from MEMPLOYEEWORKING where EMPLOYEEWORKINGID between 32000 and 33999;
                insert into MEMPLOYEEWORKING (EMPLOYEEWORKINGID, EMPLOYEEID, SLNO) values (32000, 32000, 1), (32001, 32000, 2), (32002, 32001, 1);");
        }

        [Fact]
        public void DeleteEmployeeWorkingOnEmployeeDeletesOnlyThatEmployeesRows()
        {
            Assert.True(new EmployeeWorkingDAL().DeleteEmployeeWorkingOnEmployee(32000, Caller.Login()));
            Assert.Equal(0L, Db.Scalar("select count(*) from MEMPLOYEEWORKING where EMPLOYEEID = 32000"));
            Assert.Equal(1L, Db.Scalar("select count(*) from MEMPLOYEEWORKING where EMPLOYEEID = 32001"));
        }
    }
}
