/*
 * Checks that deleting qualification rows by employee id returns true and leaves other employees'
 * rows in place. The constructor clears keys 32000–33999 and seeds two rows for employee 32000 and
 * one for employee 32001, so after the delete the counts must be 0 and 1.
 */
using Evrenia.PayrollDAL.CustomeCode.EmployeeQualification;
using Xunit;

namespace Evrenia.PayrollDAL.Tests
{
    public class EmployeeQualificationDALTests
    {
        public EmployeeQualificationDALTests()
        {
            Db.Exec(@"delete from MEMPLOYEEQUALIFICATION where EMPLOYEEQUALIFICATIONID between 32000 and 33999;
                insert into MEMPLOYEEQUALIFICATION (EMPLOYEEQUALIFICATIONID, EMPLOYEEID, SLNO) values (32000, 32000, 1), (32001, 32000, 2), (32002, 32001, 1);");
        }

        [Fact]
        public void DeleteEmployeeQualificationOnEmployeeDeletesOnlyThatEmployeesRows()
        {
            Assert.True(new EmployeeQualificationDAL().DeleteEmployeeQualificationOnEmployee(32000, Caller.Login()));
            Assert.Equal(0L, Db.Scalar("select count(*) from MEMPLOYEEQUALIFICATION where EMPLOYEEID = 32000"));
            Assert.Equal(1L, Db.Scalar("select count(*) from MEMPLOYEEQUALIFICATION where EMPLOYEEID = 32001"));
        }
    }
}
