/*
 * Checks that deleting one NOC list's detail rows removes exactly those rows. The constructor runs
 * before each test, clears keys 32000 to 33999, and seeds two rows for list 32000 and one row for
 * list 32001.
 */
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.PayrollDAL.CustomeCode.NOCList;
using Xunit;

namespace Evrenia.PayrollDAL.Tests
{
    public class NOCListDALTests
    {
        public NOCListDALTests()
        {
            Db.Exec(@"delete from MNOCLISTDETAIL where NOCLISTDETAILID between 32000 and 33999;
                insert into MNOCLISTDETAIL (NOCLISTDETAILID, NOCLISTID, SLNO) values (32000, 32000, 1), (32001, 32000, 2), (32002, 32001, 1);");
        }

        [Fact]
        public void DeleteNOCListDetailsRemovesOnlyTheRowsOfTheOneGiven()
        {
            Caller.Run(new NOCListDAL().DeleteNOCListDetails(32000));
            Assert.Equal(0L, Db.Scalar("select count(*) from MNOCLISTDETAIL where NOCLISTID = 32000"));
            Assert.Equal(1L, Db.Scalar("select count(*) from MNOCLISTDETAIL where NOCLISTID = 32001"));
        }
    }
}
