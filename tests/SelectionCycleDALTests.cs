/*
 * Checks that SelectionCycleDAL deletes the detail rows of one selection cycle and leaves another
 * cycle's rows alone. Three rows are seeded in ids 32000 to 33999.
 */
using Evrenia.PayrollDAL.CustomeCode.SelectionCycle;
using Xunit;

namespace Evrenia.PayrollDAL.Tests
{
    public class SelectionCycleDALTests
    {
        public SelectionCycleDALTests()
        {
            Db.Exec(@"delete from MSELECTIONCYCLEDETAIL where SELECTIONCYCLEDETAILID between 32000 and 33999;
                insert into MSELECTIONCYCLEDETAIL (SELECTIONCYCLEDETAILID, SELECTIONCYCLEID, SLNO) values (32000, 32000, 1), (32001, 32000, 2), (32002, 32001, 1);");
        }

        [Fact]
        public void DeleteSelectionCycleDetailRemovesOnlyTheRowsOfTheOneGiven()
        {
            // The call returns true and needs no separate Run, unlike the calls in the tests that
            // return a statement.
            Assert.True(new SelectionCycleDAL().DeleteSelectionCycleDetail(32000, Caller.Login()));
            Assert.Equal(0L, Db.Scalar("select count(*) from MSELECTIONCYCLEDETAIL where SELECTIONCYCLEID = 32000"));
            // Cycle 32001's single row must survive the delete of cycle 32000.
            Assert.Equal(1L, Db.Scalar("select count(*) from MSELECTIONCYCLEDETAIL where SELECTIONCYCLEID = 32001"));
        }
    }
}
