/*
 * Checks ShiftPatternDAL's pattern delete and its detail list on two patterns, each with one day
 * row. Pattern 32000's day row holds two details on different shifts and day types. The delete
 * call returns what Caller.Run executes, and Db.Keys then reads back the day and detail ids left
 * in the range 32000 to 33999.
 */
using System.Linq;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.PayrollDAL.CustomeCode.ShiftPattern;
using Xunit;

namespace Evrenia.PayrollDAL.Tests
{
    public class ShiftPatternDALTests
    {
        private readonly ShiftPatternDAL ShiftPatternDAL = new ShiftPatternDAL();

        // Pattern 32000 has day row 32000 with details 32000 (working, shift G) and 32001 (weekly off, shift N); pattern 32001 has 32001/32002.
        public ShiftPatternDALTests()
        {
            // Each table's range is cleared first so that the setup can be repeated before every
            // test.
            Db.Exec(@"delete from MSHIFTPATTERNDETAIL where SHIFTPATTERNDETAILID between 32000 and 33999;
                delete from MSHIFTPATTERNDAYS where SHIFTPATTERNDAYSID between 32000 and 33999;
                delete from MSHIFTPATTERN where SHIFTPATTERNID between 32000 and 33999;
                delete from MSHIFT where SHIFTID between 32000 and 33999;
                insert into MSHIFT (SHIFTID, SHIFTCODE, SHIFTDESCRIPTION) values (32000, 'G', 'General'), (32001, 'N', 'Night');
                insert into MSHIFTPATTERN (SHIFTPATTERNID, SHIFTPATTERNCODE) values (32000, 'SP1'), (32001, 'SP2');
                insert into MSHIFTPATTERNDAYS (SHIFTPATTERNDAYSID, SHIFTPATTERNID, SLNO) values (32000, 32000, 1), (32001, 32001, 1);
                insert into MSHIFTPATTERNDETAIL (SHIFTPATTERNDETAILID, SHIFTPATTERNDAYSID, SLNO, DAYTYPE, SHIFTID) values
                    (32000, 32000, 1, 0, 32000), (32001, 32000, 2, 2, 32001), (32002, 32001, 1, 0, 32000);");
        }

        [Fact]
        public void DeleteShiftPatternRemovesItsDaysAndTheirDetails()
        {
            Caller.Run(ShiftPatternDAL.DeleteShiftPattern(32000));
            // Removing pattern 32000 is expected to take its day row 32000 and both of that row's
            // details, leaving pattern 32001's day 32001 and detail 32002.
            Assert.Equal(("32001", "32002"), (Db.Keys("MSHIFTPATTERNDAYS", "SHIFTPATTERNDAYSID", 32000, 33999), Db.Keys("MSHIFTPATTERNDETAIL", "SHIFTPATTERNDETAILID", 32000, 33999)));
        }

        [Fact]
        public void LoadShiftPatternDetailsListsThePatternsDetailsWithTheirShifts()
        {
            // The rows are sorted by serial number so the assertions do not depend on query order.
            var Rows = ShiftPatternDAL.LoadShiftPatternDetails(32000, Caller.Login()).OrderBy(Row => Row.ShiftPatternDetailSlNo).ToList();
            Assert.Equal(new[] { 32000, 32001 }, Rows.Select(Row => Row.ShiftPatternDetailId));
            // The shift descriptions come from MSHIFT through each detail's SHIFTID.
            Assert.Equal(new[] { "General", "Night" }, Rows.Select(Row => Row.ShiftDescription));
            // DAYTYPE 0 is expected to read Full Working Day and DAYTYPE 2 to read Weekly Off.
            Assert.Equal(new[] { "Full Working Day", "Weekly Off" }, Rows.Select(Row => Row.ShiftPatternDetailDaysType));
        }
    }
}
