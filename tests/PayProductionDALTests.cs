/*
 * Checks PayProductionDAL's pick list and delete against a shared database that is reset before
 * each test. Keys 44000 to 44999 hold one department, two employees, three production headers and
 * three lines. The pick list yields one row for each employee line of the entries whose business
 * transaction type matches, filtered by search text and optionally paged. The delete must take an
 * entry's lines and header while leaving other entries alone.
 */
using System.Linq;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.PayrollDAL.CustomeCode.PayProduction;
using Xunit;

namespace Evrenia.PayrollDAL.Tests
{
    public class PayProductionDALTests
    {
        private readonly PayProductionDAL PayProductionDAL = new PayProductionDAL();

        // Two production entries of type 7 (one with two employees' lines), one of type 8.
        public PayProductionDALTests()
        {
            Db.Exec(@"delete from TPAYPRODUCTIONDETAIL where PAYPRODUCTIONDETAILID between 44000 and 44999;
                delete from TPAYPRODUCTION where PAYPRODUCTIONID between 44000 and 44999;
                delete from MEMPLOYEE where EMPLOYEEID between 44000 and 44999;
                delete from MDEPARTMENT where DEPARTMENTID between 44000 and 44999;
                insert into MDEPARTMENT (DEPARTMENTID, DEPARTMENTCODE, DEPARTMENTNAME) values (44001, 'SPN', 'Spinning');
                insert into MEMPLOYEE (EMPLOYEEID, EMPLOYEECODE, EMPLOYEENAME, DEPARTMENTID) values
                    (44001, 'P44001', 'Kavya Nair', 44001), (44002, 'P44002', 'Ravi Das', 44001);
                insert into TPAYPRODUCTION (PAYPRODUCTIONID, OUID, BIZTRANSACTIONTYPEID, PAYPRODUCTIONNUMBER, PAYPRODUCTIONDATE, STATUS) values
                    (44001, 1, 7, 'PP-1', '2026-02-01', 1), (44002, 1, 7, 'PP-2', '2026-02-02', 1), (44003, 1, 8, 'PP-3', '2026-02-03', 1);
                insert into TPAYPRODUCTIONDETAIL (PAYPRODUCTIONDETAILID, PAYPRODUCTIONID, EMPLOYEEID, QUANTITY) values
                    (44001, 44001, 44001, 10), (44002, 44001, 44002, 12), (44003, 44002, 44001, 5);");
        }

        [Fact]
        public void PickListGivesOneRowAnEmployeeOfTheTypeMatchingTheSearch()
        {
            var All = PayProductionDAL.GetSelectListPayProduction(-1, -1, Caller.Criteria(("BizTransactionTypeId", 7)), Caller.Login());
            // Type 7 gives PP-1 twice, once per employee line, and PP-2 once, while PP-3, which is
            // type 8, is left out. The results are sorted here because the returned order is not
            // asserted.
            Assert.Equal(new[] { "PP-1/P44001", "PP-1/P44002", "PP-2/P44001" }, All.Select(Production => Production.Number + "/" + Production.EmployeeCode).OrderBy(Entry => Entry));

            // The same lowercase "ravi" in number, code and name finds only Ravi Das's line on
            // PP-1, whose department is Spinning.
            var Ravi = PayProductionDAL.GetSelectListPayProduction(-1, -1, Caller.Criteria(("BizTransactionTypeId", 7), ("Number", "ravi"), ("EmployeeCode", "ravi"), ("EmployeeName", "ravi")), Caller.Login());
            Assert.Equal("Spinning", Assert.Single(Ravi).DepartmentName);
        }

        [Fact]
        public void PickListFindsByTheEmployeeAloneAndGivesTheAskedPage()
        {
            var Ravi = PayProductionDAL.GetSelectListPayProduction(-1, -1, Caller.Criteria(("BizTransactionTypeId", 7), ("EmployeeName", "ravi")), Caller.Login());
            // Searching by employee name alone is enough to find his single line.
            Assert.Equal("PP-1/P44002", Assert.Single(Ravi.Select(Production => Production.Number + "/" + Production.EmployeeCode)));
            // Page arguments 0 and 2 cut the three type-7 rows down to two.
            Assert.Equal(2, PayProductionDAL.GetSelectListPayProduction(0, 2, Caller.Criteria(("BizTransactionTypeId", 7)), Caller.Login()).Count);
        }

        [Fact]
        public void DeletePayProductionGivesTheStatementsThatRemoveTheEntryAndItsLines()
        {
            Caller.Run(PayProductionDAL.DeletePayProduction(44001));
            Assert.Equal(0L, Db.Scalar("select count(*) from TPAYPRODUCTIONDETAIL where PAYPRODUCTIONID = 44001"));
            // The count of 2 across 44001 to 44003 shows that header 44001 is gone and the other
            // two remain.
            Assert.Equal(2L, Db.Scalar("select count(*) from TPAYPRODUCTION where PAYPRODUCTIONID between 44001 and 44003"));
        }
    }
}
