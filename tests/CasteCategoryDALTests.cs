/*
 * Checks that the delete statement the caste category DAL returns, once run through the generic
 * DAL by Caller.Run, removes only the detail rows of the given parent. The constructor clears keys
 * 32000–33999 and reseeds three rows, so every test starts from the same data.
 */
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.PayrollDAL.CustomeCode.CasteCategory;
using Xunit;

namespace Evrenia.PayrollDAL.Tests
{
    public class CasteCategoryDALTests
    {
        public CasteCategoryDALTests()
        {
            Db.Exec(@"delete from MCASTECATEGORYDETAIL where CASTECATEGORYDETAILID between 32000 and 33999;
                insert into MCASTECATEGORYDETAIL (CASTECATEGORYDETAILID, CASTECATEGORYID, SLNO) values (32000, 32000, 1), (32001, 32000, 2), (32002, 32001, 1);");
        }

        [Fact]
        public void DeleteCasteCategoryDetailsRemovesOnlyTheRowsOfTheOneGiven()
        {
            Caller.Run(new CasteCategoryDAL().DeleteCasteCategoryDetails(32000));
            Assert.Equal(0L, Db.Scalar("select count(*) from MCASTECATEGORYDETAIL where CASTECATEGORYID = 32000"));
            // Parent 32001's single row must survive, which shows the statement is filtered by
            // parent id and not by the cleared key range.
            Assert.Equal(1L, Db.Scalar("select count(*) from MCASTECATEGORYDETAIL where CASTECATEGORYID = 32001"));
        }
    }
}
