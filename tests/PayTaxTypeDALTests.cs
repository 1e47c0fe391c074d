/*
 * Checks the tax-type data layer against rows the constructor rebuilds in the key range
 * 31000–31499. The seed holds a tax type with two pay-period fields and one employee field, a
 * calculation, a payroll map for one field, one employee's yearly value, and pay-period values for
 * two employees. The load tests read fields and values back through criteria. The report tests
 * check the labels and counts of three report kinds, and the period-wise salary tests parse the
 * JSON text that report returns to find rows per employee and pay period.
 */
using System.Linq;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.PayrollDAL.CustomeCode.PayTaxType;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Evrenia.PayrollDAL.Tests
{
    /// <summary>
    /// xUnit runs the constructor again for each test, so every test starts from the same seed even
    /// when another test deleted fields or moved an employee.
    /// </summary>
    public class PayTaxTypeDALTests
    {
        private readonly PayTaxTypeDAL PayTaxTypeDAL = new PayTaxTypeDAL();

        // Tax type 31001 with fields Basic and H.R.A (pay-period values, H.R.A read-only) and Rent (employee value);
        // two employees of unit 1 with values for April and May, one of them zero.
        public PayTaxTypeDALTests()
        {
            // Deletes run from value and setting tables to the masters they point at, then the
            // inserts run the other way. H.R.A has DISPLAYORDER 1 and Basic has 2, so a list in
            // display order puts H.R.A first despite its higher SLNO. The only setting row, 31051,
            // belongs to H.R.A. May's H.R.A value for the first employee is stored as 0, which the
            // tests expect to see kept. Unit 1 lies outside the key range and is not recreated;
            // the employees only refer to it.
            Db.Exec(@"delete from TPAYTAXEMPLOYEEPERIODICDETAIL where PAYTAXEMPLOYEEPERIODICDETAILID between 31000 and 31499;
                delete from TPAYTAXEMPLOYEEPERIODIC where PAYTAXEMPLOYEEPERIODICID between 31000 and 31499;
                delete from TPAYTAXEMPLOYEEDETAIL where PAYTAXEMPLOYEEDETAILID between 31000 and 31499;
                delete from TPAYTAXEMPLOYEE where PAYTAXEMPLOYEEID between 31000 and 31499;
                delete from MPAYTAXTYPECALCULATION where PAYTAXTYPECALCULATIONID between 31000 and 31499;
                delete from MPAYTAXTYPEDETAILSETTING where PAYTAXTYPEDETAILSETTINGID between 31000 and 31499;
                delete from MPAYTAXTYPEDETAIL where PAYTAXTYPEDETAILID between 31000 and 31499;
                delete from MPAYTAXTYPE where PAYTAXTYPEID between 31000 and 31499;
                delete from MPAYPERIOD where PAYPERIODID between 31000 and 31499;
                delete from MPERIOD where PERIODID between 31000 and 31499;
                delete from MEMPLOYEE where EMPLOYEEID between 31000 and 31499;
                insert into MPERIOD (PERIODID, PERIODCODE, PERIODNAME) values (31001, 'FY26', 'Year 2026-27');
                insert into MPAYPERIOD (PAYPERIODID, PAYPERIODCODE, PAYPERIODNAME) values (31011, 'APR26', 'April 2026'), (31012, 'MAY26', 'May 2026');
                insert into MEMPLOYEE (EMPLOYEEID, EMPLOYEECODE, EMPLOYEENAME, WORKOUID) values (31021, 'E31021', 'Asha Rao', 1), (31022, 'E31022', 'Bala Iyer', 1);
                insert into MPAYTAXTYPE (PAYTAXTYPEID, PAYTAXTYPECODE, PAYTAXTYPENAME, REMARKS, PERIODID) values (31031, 'IT', 'Income tax', 'Old regime', 31001);
                insert into MPAYTAXTYPEDETAIL (PAYTAXTYPEDETAILID, PAYTAXTYPEID, SLNO, SECTION, FIELDNAME, DISPLAYNAME, DETAILTYPE, DATATYPE, DETAILSIZE,
                    ISDETAIL, ISATTACHMENT, DISPLAYORDER, DEFAULTVALUE) values
                    (31041, 31031, 1, 'Salary', 'BASIC', 'Basic', 4, 2, 12, 0, 1, 2, 0),
                    (31042, 31031, 2, 'Salary', 'HRA', 'H.R.A', 4, 2, 12, 1, 1, 1, 0),
                    (31043, 31031, 3, 'Deduction', 'RENT', 'Rent', 2, 2, 12, 1, 0, 3, 100);
                insert into MPAYTAXTYPEDETAILSETTING (PAYTAXTYPEDETAILSETTINGID, PAYTAXTYPEDETAILID, TYPE, FIELDTYPE, FIELDCODE, POSTTYPE, ISSAMEPERIOD, ISREADONLY)
                    values (31051, 31042, 1, 1, 'HRA', 2, 0, 1);
                insert into MPAYTAXTYPECALCULATION (PAYTAXTYPECALCULATIONID, PAYTAXTYPEID, SLNO, CODE, PHASE, PARTICULARS, FIELDNAME, FORMULA, NATURE,
                    MAXLIMIT, VIEWTYPE, DATASOURCE, ISZEROSUPPRESS) values (31056, 31031, 1, 'C1', 2, 'Taxable income', 'TAXABLE', 'BASIC+HRA', 0, 500000, 2, 1, 0);
                insert into TPAYTAXEMPLOYEE (PAYTAXEMPLOYEEID, PERIODID, PAYTAXTYPEID, EMPLOYEEID, STATUS, VERSION) values (31061, 31001, 31031, 31021, 1, 1);
                insert into TPAYTAXEMPLOYEEDETAIL (PAYTAXEMPLOYEEDETAILID, PAYTAXEMPLOYEEID, SLNO, PAYTAXTYPEDETAILID, NUMERICVALUE, REMARKS)
                    values (31071, 31061, 1, 31043, 60000, 'Lease');
                insert into TPAYTAXEMPLOYEEPERIODIC (PAYTAXEMPLOYEEPERIODICID, PERIODID, PAYTAXTYPEID, EMPLOYEEID, PAYPERIODID, STATUS, VERSION) values
                    (31081, 31001, 31031, 31021, 31011, 1, 1), (31082, 31001, 31031, 31021, 31012, 1, 1), (31083, 31001, 31031, 31022, 31011, 1, 1);
                insert into TPAYTAXEMPLOYEEPERIODICDETAIL (PAYTAXEMPLOYEEPERIODICDETAILID, PAYTAXEMPLOYEEPERIODICID, SLNO, PAYTAXTYPEDETAILID, NUMERICVALUE) values
                    (31091, 31081, 1, 31041, 30000), (31092, 31081, 2, 31042, 12000), (31093, 31082, 1, 31041, 31000),
                    (31094, 31082, 2, 31042, 0), (31095, 31083, 1, 31041, 25000);");
        }

        [Fact]
        public void LoadPayTaxTypeDetailsListsTheFieldsOfADetailTypeInDisplayOrder()
        {
            // Detail type 4 holds Basic and H.R.A; Rent is type 2 and is left out.
            var Fields = PayTaxTypeDAL.LoadPayTaxTypeDetails(Caller.Criteria(("PeriodId", 31001), ("PayTaxTypeDetailType", 4)), Caller.Login());
            Assert.Equal(new[] { "H.R.A", "Basic" }, Fields.Select(Field => Field.PayTaxTypeDetailDisplayName));
            // IsReadonly comes back as a byte: 1 for H.R.A from its setting row, and 0 for Basic,
            // which has no setting row.
            Assert.Equal(new byte[] { 1, 0 }, Fields.Select(Field => Field.IsReadonly));
        }

        [Fact]
        public void LoadPayTaxEmployeeGivesAnEmployeesValues()
        {
            // Employee 31021 has one yearly value, Rent 60000 with the remark 'Lease', joined to
            // the field's display name and the employee code.
            var Values = PayTaxTypeDAL.LoadPayTaxEmployee(Caller.Criteria(("EmployeeId", 31021)), Caller.Login()).Single();
            Assert.Equal(("E31021", "Rent", 60000m, "Lease"), (Values.EmployeeCode, Values.PayTaxTypeDetailDisplayName, Values.PayTaxEmployeeDetailNumericValue, Values.PayTaxEmployeeDetailRemarks));
        }

        [Fact]
        public void LoadPayTaxEmployeePeriodicGivesAnEmployeesValuesOfAPayPeriod()
        {
            // Pay period 31012 holds two values for employee 31021, Basic 31000 and H.R.A 0; the
            // zero still comes back as a row. The test sorts by SlNo itself rather than relying on
            // the method's order.
            var Values = PayTaxTypeDAL.LoadPayTaxEmployeePeriodic(Caller.Criteria(("EmployeeId", 31021), ("PayPeriodId", 31012)), Caller.Login());
            Assert.Equal(new[] { 31000m, 0m }, Values.OrderBy(Value => Value.PayTaxEmployeePeriodicDetailSlNo).Select(Value => Value.PayTaxEmployeePeriodicDetailNumericValue));
            Assert.All(Values, Value => Assert.Equal("May 2026", Value.PayPeriodName));
        }

        [Fact]
        public void DeletePayTaxTypeDetailRemovesTheFieldsAndTheirSettings()
        {
            // The call returns true and removes all three fields of the tax type, along with the
            // H.R.A setting row that hangs off one of them.
            Assert.True(PayTaxTypeDAL.DeletePayTaxTypeDetail(31031, Caller.Login()));
            Assert.Equal(0L, Db.Scalar("select count(*) from MPAYTAXTYPEDETAIL where PAYTAXTYPEID = 31031"));
            Assert.Equal(0L, Db.Scalar("select count(*) from MPAYTAXTYPEDETAILSETTING where PAYTAXTYPEDETAILSETTINGID = 31051"));
        }

        [Fact]
        public void PayTaxTypeReportsShowTheFieldsCalculationsOrMapsAndCountThem()
        {
            var TaxTypeCriteria = Caller.Criteria(("PayTaxTypeId", 31031));
            // Report kind 0 lists the fields; the names are sorted before comparing, so the test
            // does not depend on the report's order.
            var General = PayTaxTypeDAL.GetPayTaxTypeReports(0, -1, -1, TaxTypeCriteria, Caller.Login());
            Assert.Equal(new[] { "Basic", "H.R.A", "Rent" }, General.Select(Row => Row.DisplayName).OrderBy(Name => Name));
            // Stored codes come back as text: the period name comes from MPERIOD, and DETAILTYPE 2
            // reads 'Employee Value'.
            Assert.Equal(("Year 2026-27", "Employee Value", "Yes"), General.Where(Row => Row.FieldName == "RENT").Select(Row => (Row.PeriodName, Row.DetailType, Row.IsAttachment)).Single());

            var Calculation = PayTaxTypeDAL.GetPayTaxTypeReports(1, -1, -1, TaxTypeCriteria, Caller.Login()).Single();
            // Kind 1 lists calculations: VIEWTYPE 2 reads 'Formula' and DATASOURCE 1 reads 'N',
            // while the phase and the limit stay numbers.
            Assert.Equal(("BASIC+HRA", 2, 500000m, "Formula", "N"), (Calculation.CalculationFormula, Calculation.Phase, Calculation.MaxLimit, Calculation.ViewType, Calculation.DataSource));

            var Map = PayTaxTypeDAL.GetPayTaxTypeReports(2, -1, -1, TaxTypeCriteria, Caller.Login()).Single();
            // Kind 2 lists the payroll maps, one per setting row: TYPE 1 reads 'PayProcess Map'
            // and POSTTYPE 2 reads 'To Payroll'.
            Assert.Equal(("H.R.A", "PayProcess Map", "To Payroll", "No"), (Map.DisplayName, Map.SettingType, Map.PostType, Map.IsReadOnly));

            // With the trailing true the report returns a single row whose NumberOfRecords counts
            // the three fields.
            Assert.Equal(3, PayTaxTypeDAL.GetPayTaxTypeReports(0, -1, -1, TaxTypeCriteria, Caller.Login(), true).Single().NumberOfRecords);
        }

        [Fact]
        public void PayTaxTypeReportsCountTheCalculationsAndTheMaps()
        {
            var TaxTypeCriteria = Caller.Criteria(("PayTaxTypeId", 31031));
            // Count mode of kinds 1 and 2 counts the one calculation and the one map.
            Assert.Equal((1, 1), (PayTaxTypeDAL.GetPayTaxTypeReports(1, -1, -1, TaxTypeCriteria, Caller.Login(), true).Single().NumberOfRecords,
                PayTaxTypeDAL.GetPayTaxTypeReports(2, -1, -1, TaxTypeCriteria, Caller.Login(), true).Single().NumberOfRecords));
        }

        [Fact]
        public void PeriodWiseSalaryDetailReportPivotsTheFieldsOfAnEmployeeWithACommaInTheName()
        {
            // A comma inside the employee name must not shift the pivoted columns: this employee's
            // April values still land under Basic and HRA.
            Db.Exec("update MEMPLOYEE set EMPLOYEENAME = 'Rao, Asha' where EMPLOYEEID = 31021");
            // The report returns JSON text. Rows are picked with Contains, so only part of the
            // code and period cells is pinned.
            var AprilOfAsha = JArray.Parse(PayTaxTypeDAL.GetPeriodWiseSalaryDetailReport(-1, -1, null, Caller.Login()))
                .Single(Row => ((string)Row["EmployeeCode"]).Contains("E31021") && ((string)Row["PayperiodCode"]).Contains("April"));
            Assert.Equal((30000m, 12000m), ((decimal)AprilOfAsha["Basic"], (decimal)AprilOfAsha["HRA"]));
        }

        [Fact]
        public void PeriodWiseSalaryDetailReportPivotsTheFieldsPerEmployeeAndPayPeriod()
        {
            // Pivoting gives one row per employee and pay period, so the three periodic headers
            // give three rows; other employees in the database are filtered out by code.
            var Rows = JArray.Parse(PayTaxTypeDAL.GetPeriodWiseSalaryDetailReport(-1, -1, null, Caller.Login()))
                .Where(Row => ((string)Row["EmployeeCode"]).Contains("E3102")).ToList();
            Assert.Equal(3, Rows.Count);
            var AprilOfAsha = Rows.Single(Row => ((string)Row["EmployeeCode"]).Contains("E31021") && ((string)Row["PayperiodCode"]).Contains("April"));
            Assert.Equal((30000m, 12000m), ((decimal)AprilOfAsha["Basic"], (decimal)AprilOfAsha["HRA"]));
            // Only employee 31021 has a May row, and its stored zero H.R.A comes out as 0 rather
            // than being left out.
            Assert.Equal(0m, (decimal)Rows.Single(Row => ((string)Row["PayperiodCode"]).Contains("May"))["HRA"]);

            var AllRows = JArray.Parse(PayTaxTypeDAL.GetPeriodWiseSalaryDetailReport(-1, -1, null, Caller.Login()));
            // In count mode the report returns the number of rows as text, equal to the length of
            // the full list.
            Assert.Equal(AllRows.Count.ToString(), PayTaxTypeDAL.GetPeriodWiseSalaryDetailReport(-1, -1, null, Caller.Login(), true));
        }

        [Fact]
        public void PeriodWiseSalaryDetailReportKeepsToTheUnitAndTheEmployeeAsked()
        {
            // Moves the second employee to unit 31002 to show that the report keeps to one unit.
            Db.Exec("update MEMPLOYEE set WORKOUID = 31002 where EMPLOYEEID = 31022");
            // Joins the codes of this test's employees from the report, run with the given
            // criteria and a login for the given unit. Each code string carries its own quote
            // characters, hence the quoted expected values.
            string Codes(CriteriaDTO Criteria, int OUId = 1)
            {
                return string.Join(",", JArray.Parse(PayTaxTypeDAL.GetPeriodWiseSalaryDetailReport(-1, -1, Criteria, Caller.Login(OUId)))
                    .Select(Row => (string)Row["EmployeeCode"]).Where(Code => Code.Contains("E3102")));
            }
            // With no criteria the login's unit 1 decides: only 31021 is left, once for April and
            // once for May.
            Assert.Equal("\"E31021\",\"E31021\"", Codes(null));
            // An OUId criterion picks the other unit even though the login is for unit 1.
            Assert.Equal("\"E31022\"", Codes(Caller.Criteria(("OUId", 31002))));
            // A login for unit 31002 with no criteria also selects that unit.
            Assert.Equal("\"E31022\"", Codes(null, 31002));
            Db.Exec("update MEMPLOYEE set WORKOUID = 1 where EMPLOYEEID = 31022");
            // Back in unit 1, an EmployeeId criterion narrows the report to that one employee.
            Assert.Equal("\"E31022\"", Codes(Caller.Criteria(("EmployeeId", 31022))));
        }
    }
}
