/*
 * Checks that deleting salary rows by employee id returns true and removes only that employee's
 * rows. The constructor resets keys 32000–33999 to two rows of employee 32000 and one of employee
 * 32001 before each test.
 */
using Evrenia.PayrollDAL.CustomeCode.EmployeeSalary;
using Xunit;

namespace Evrenia.PayrollDAL.Tests
{
    public class EmployeeSalaryDALTests
    {
        public EmployeeSalaryDALTests()
        {
            Db.Exec(@"delete from MEMPLOYEESALARY where EMPLOYEESALARYID between 32000 and 33999;
                insert into MEMPLOYEESALARY (EMPLOYEESALARYID, EMPLOYEEID, SLNO) values (32000, 32000, 1), (32001, 32000, 2), (32002, 32001, 1);");
        }

        [Fact]
        public void DeleteEmployeeSalaryOnEmployeeDeletesOnlyThatEmployeesRows()
        {
            Assert.True(new EmployeeSalaryDAL().DeleteEmployeeSalaryOnEmployee(32000, Caller.Login()));
            Assert.Equal(0L, Db.Scalar("select count(*) from MEMPLOYEESALARY where EMPLOYEEID = 32000"));
            Assert.Equal(1L, Db.Scalar("select count(*) from MEMPLOYEESALARY where EMPLOYEEID = 32001"));
        }
    }
}
