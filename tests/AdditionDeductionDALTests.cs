/*
 * Checks which addition and deduction fields AdditionDeductionDAL lists for a pay configuration.
 * The constructor replaces the fields in ID range 34000–35999 with three seeded ones. xUnit builds
 * a new instance for each test, so every test starts from those rows. JBOTHRS is listed for two
 * configurations, so the seed exercises both the per-configuration lookup and the merging of
 * duplicates.
 */
using System.Linq;
using Evrenia.PayrollDAL.CustomeCode.AdditionDeduction;
using Xunit;

namespace Evrenia.PayrollDAL.Tests
{
    public class AdditionDeductionDALTests
    {
        // Fields of pay configurations 34001 and 34002; 34002 is of a nature (1) that takes no entries.
        public AdditionDeductionDALTests()
        {
            Db.Exec(@"delete from MADDITIONDEDUCTION where FIELDID between 34000 and 35999;
                insert into MADDITIONDEDUCTION (FIELDID, FIELDCODE, FIELDNAME, NATURE, FIELDDATATYPE, OPERATIONTYPE, PAYCONFIGURATIONIDS) values
                    (34000, 'JBOTHRS', 'OT hours', 2, 0, 1, '34001, 34002'),
                    (34001, 'JBBONUS', 'Bonus', 3, 2, 0, '34002'),
                    (34002, 'JBBASIC', 'Basic', 1, 0, 0, '34001');");
        }

        [Fact]
        public void FieldsOfAPayConfigurationAreTheEnteredOnesListedForIt()
        {
            var AdditionDeductionDAL = new AdditionDeductionDAL();
            var Fields = AdditionDeductionDAL.GetAdditionDeductionFields(Caller.Criteria(("PayIds", 34001)), Caller.Login());
            // Configuration 34001 is named by both JBOTHRS and JBBASIC, but only JBOTHRS comes
            // back. Its stored FIELDDATATYPE 0 reads as 3.
            Assert.Equal(new[] { ("JBOTHRS", "OT hours", (byte)3, (byte)1) }, Fields.Select(Field => (Field.EntityCode, Field.AddOnFieldFieldName, Field.AddOnFieldDataType, Field.OperationType)));

            var Both = AdditionDeductionDAL.GetAdditionDeductionFields(Caller.Criteria(("PayIds", 34002)), Caller.Login());
            // JBBONUS's stored data type 2 reads as 6. The codes are sorted because the order of
            // the results is not asserted.
            Assert.Equal(new[] { ("JBBONUS", (byte)6), ("JBOTHRS", (byte)3) }, Both.Select(Field => (Field.EntityCode, Field.AddOnFieldDataType)).OrderBy(Field => Field.EntityCode));
        }

        [Fact]
        public void FieldsOfSeveralPayConfigurationsAreListedOnce()
        {
            // Null criteria list the fields of every configuration, yet JBOTHRS, named in '34001,
            // 34002', still appears once.
            var Fields = new AdditionDeductionDAL().GetAdditionDeductionFields(null, Caller.Login());
            Assert.Single(Fields, Field => Field.EntityCode == "JBOTHRS");
        }
    }
}
