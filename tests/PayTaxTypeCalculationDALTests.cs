/*
 * Checks that PayTaxTypeCalculationDAL returns the calculation lines of a single tax type with
 * that type's name joined in. Two tax types are seeded in ids 31500 to 31749, the first with two
 * lines and the second with one.
 */
using System.Linq;
using Evrenia.PayrollDAL.CustomeCode.PayTaxTypeCalculation;
using Xunit;

namespace Evrenia.PayrollDAL.Tests
{
    public class PayTaxTypeCalculationDALTests
    {
        public PayTaxTypeCalculationDALTests()
        {
            Db.Exec(@"delete from MPAYTAXTYPECALCULATION where PAYTAXTYPECALCULATIONID between 31500 and 31749;
                delete from MPAYTAXTYPE where PAYTAXTYPEID between 31500 and 31749;
                insert into MPAYTAXTYPE (PAYTAXTYPEID, PAYTAXTYPECODE, PAYTAXTYPENAME) values (31501, 'IT', 'Income tax'), (31502, 'PT', 'Professional tax');
                insert into MPAYTAXTYPECALCULATION (PAYTAXTYPECALCULATIONID, PAYTAXTYPEID, SLNO, CODE, PHASE, PARTICULARS, FIELDNAME, FORMULA, NATURE) values
                    (31511, 31501, 1, 'C1', 1, 'Gross', 'GROSS', 'BASIC+HRA', 0),
                    (31512, 31501, 2, 'C2', 2, 'Taxable', 'TAXABLE', 'GROSS-50000', 0),
                    (31513, 31502, 1, 'P1', 1, 'Slab', 'SLAB', 'GROSS', 0);");
        }

        [Fact]
        public void GetPayTaxTypeCalculationGivesTheLinesOfOneTaxType()
        {
            // The lines are sorted by serial number here, so the assertions do not depend on the
            // order in which the query returns them.
            var Lines = new PayTaxTypeCalculationDAL().GetPayTaxTypeCalculation(31501, Caller.Login()).OrderBy(Line => Line.PayTaxTypeCalculationSlNo).ToList();
            Assert.Equal(new[] { "C1", "C2" }, Lines.Select(Line => Line.PayTaxTypeCalculationCode));
            Assert.Equal(("GROSS-50000", 2, "Income tax"), (Lines[1].PayTaxTypeCalculationFormula, (int)Lines[1].PayTaxTypeCalculationType, Lines[1].PayTaxTypeName));
        }
    }
}
