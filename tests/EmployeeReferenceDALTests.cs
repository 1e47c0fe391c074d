/*
 * Checks the two delete-by-employee calls of the reference DAL: references of one employee, and
 * nominees of one employee and one nominee type. The constructor clears keys 32000–33999 in both
 * tables and seeds rows for employees 32000 and 32001, so each test can see which rows survive.
 */
using Evrenia.PayrollDAL.CustomeCode.EmployeeReference;
using Xunit;

namespace Evrenia.PayrollDAL.Tests
{
    public class EmployeeReferenceDALTests
    {
        private readonly EmployeeReferenceDAL EmployeeReferenceDAL = new EmployeeReferenceDAL();

        public EmployeeReferenceDALTests()
        {
            Db.Exec(@"delete from MEMPLOYEEREFERENCE where EMPLOYEEREFERENCEID between 32000 and 33999;
                delete from MEMPLOYEENOMINEE where EMPLOYEENOMINEEID between 32000 and 33999;
                insert into MEMPLOYEEREFERENCE (EMPLOYEEREFERENCEID, EMPLOYEEID, SLNO) values (32000, 32000, 1), (32001, 32000, 2), (32002, 32001, 1);
                insert into MEMPLOYEENOMINEE (EMPLOYEENOMINEEID, EMPLOYEEID, NOMINEETYPE, SLNO) values (32000, 32000, 1, 1), (32001, 32000, 2, 1), (32002, 32001, 1, 1);");
        }

        [Fact]
        public void DeleteEmployeeReferenceOnEmployeeDeletesOnlyThatEmployeesRows()
        {
            Assert.True(EmployeeReferenceDAL.DeleteEmployeeReferenceOnEmployee(32000, Caller.Login()));
            Assert.Equal(0L, Db.Scalar("select count(*) from MEMPLOYEEREFERENCE where EMPLOYEEID = 32000"));
            Assert.Equal(1L, Db.Scalar("select count(*) from MEMPLOYEEREFERENCE where EMPLOYEEID = 32001"));
        }

        [Fact]
        public void DeleteEmployeeNomineeOnEmployeeDeletesOnlyThatEmployeesNomineesOfTheType()
        {
            Assert.True(EmployeeReferenceDAL.DeleteEmployeeNomineeOnEmployee(32000, 1, Caller.Login()));
            // Only row 32000 is both employee 32000 and nominee type 1; row 32001 has the same
            // employee but type 2 and row 32002 another employee, so both must remain, read back
            // in key order as an int array through array_agg.
            Assert.Equal(new[] { 32001, 32002 }, (int[])Db.Scalar("select array_agg(EMPLOYEENOMINEEID order by EMPLOYEENOMINEEID) from MEMPLOYEENOMINEE where EMPLOYEENOMINEEID between 32000 and 33999"));
        }
    }
}
