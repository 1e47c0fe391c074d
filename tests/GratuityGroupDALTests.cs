/*
 * Checks that the delete statement the gratuity group DAL returns, once executed by Caller.Run,
 * removes only the detail rows of the given group. The constructor clears keys 32000–33999 and
 * reseeds three rows before each test.
 */
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.PayrollDAL.CustomeCode.GratuityGroup;
using Xunit;

namespace Evrenia.PayrollDAL.Tests
{
    public class GratuityGroupDALTests
    {
        public GratuityGroupDALTests()
        {
            Db.Exec(@"delete from MGRATUITYGROUPDETAIL where GRATUITYGROUPDETAILID between 32000 and 33999;
                insert into MGRATUITYGROUPDETAIL (GRATUITYGROUPDETAILID, GRATUITYGROUPID, SLNO) values (32000, 32000, 1), (32001, 32000, 2), (32002, 32001, 1);");
        }

        [Fact]
        public void DeleteGratuityGroupDetailRemovesOnlyTheRowsOfTheOneGiven()
        {
            Caller.Run(new GratuityGroupDAL().DeleteGratuityGroupDetail(32000));
            Assert.Equal(0L, Db.Scalar("select count(*) from MGRATUITYGROUPDETAIL where GRATUITYGROUPID = 32000"));
            // Group 32001's single row must survive, which shows the statement is filtered by
            // group id and not by the cleared key range.
            Assert.Equal(1L, Db.Scalar("select count(*) from MGRATUITYGROUPDETAIL where GRATUITYGROUPID = 32001"));
        }
    }
}
