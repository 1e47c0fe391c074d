/*
 * Checks the two delete calls of PayrollOUDAL, using header 32000 with two addon rows and header
 * 32001 with one. Each call's result runs through Run, and Db.Keys then reads back the ids left in
 * the range 32000 to 33999 of each table.
 */
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.PayrollDAL.CustomeCode.PayrollOU;
using Xunit;

using static Evrenia.PayrollDAL.Tests.Caller;

namespace Evrenia.PayrollDAL.Tests
{
    public class PayrollOUDALTests
    {
        private readonly PayrollOUDAL PayrollOUDAL = new PayrollOUDAL();

        public PayrollOUDALTests()
        {
            Db.Exec(@"delete from MPAYROLLOUADDON where PAYROLLOUADDONID between 32000 and 33999;
                delete from MPAYROLLOU where PAYROLLOUID between 32000 and 33999;
                insert into MPAYROLLOU (PAYROLLOUID, REVISION) values (32000, 'R1'), (32001, 'R2');
                insert into MPAYROLLOUADDON (PAYROLLOUADDONID, PAYROLLOUID) values (32000, 32000), (32001, 32000), (32002, 32001);");
        }

        [Fact]
        public void DeletePayrollOUKeepsTheHeader()
        {
            // Both headers are expected to remain, and only the addon rows of header 32000 are
            // removed.
            Run(PayrollOUDAL.DeletePayrollOU(32000));
            Assert.Equal(("32000,32001", "32002"), (Db.Keys("MPAYROLLOU", "PAYROLLOUID", 32000, 33999), Db.Keys("MPAYROLLOUADDON", "PAYROLLOUADDONID", 32000, 33999)));
        }

        [Fact]
        public void DeletePayrollOUDetailRemovesTheHeaderToo()
        {
            // Header 32000 is expected to go along with its addon rows, while header 32001 and its
            // row 32002 remain.
            Run(PayrollOUDAL.DeletePayrollOUDetail(32000));
            Assert.Equal(("32001", "32002"), (Db.Keys("MPAYROLLOU", "PAYROLLOUID", 32000, 33999), Db.Keys("MPAYROLLOUADDON", "PAYROLLOUADDONID", 32000, 33999)));
        }
    }
}
