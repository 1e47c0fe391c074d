/*
 * Checks that SelectionRoundDAL deletes the detail rows of one selection round and leaves another
 * round's rows alone. Three rows are seeded in ids 32000 to 33999.
 */
using Evrenia.PayrollDAL.CustomeCode.SelectionRound;
using Xunit;

namespace Evrenia.PayrollDAL.Tests
{
    public class SelectionRoundDALTests
    {
        public SelectionRoundDALTests()
        {
            Db.Exec(@"delete from MSELECTIONROUNDDETAIL where SELECTIONROUNDDETAILID between 32000 and 33999;
                insert into MSELECTIONROUNDDETAIL (SELECTIONROUNDDETAILID, SELECTIONROUNDID, SLNO) values (32000, 32000, 1), (32001, 32000, 2), (32002, 32001, 1);");
        }

        [Fact]
        public void DeleteSelectionRoundDetailRemovesOnlyTheRowsOfTheOneGiven()
        {
            // The call returns true and deletes directly, so nothing is passed to Caller.Run.
            Assert.True(new SelectionRoundDAL().DeleteSelectionRoundDetail(32000, Caller.Login()));
            Assert.Equal(0L, Db.Scalar("select count(*) from MSELECTIONROUNDDETAIL where SELECTIONROUNDID = 32000"));
            // Round 32001's single row must survive the delete of round 32000.
            Assert.Equal(1L, Db.Scalar("select count(*) from MSELECTIONROUNDDETAIL where SELECTIONROUNDID = 32001"));
        }
    }
}
