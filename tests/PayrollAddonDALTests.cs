/*
 * Checks the two delete calls of PayrollAddonDAL, using header 32000 with two addon rows and
 * header 32001 with one. Each call's result is handed to Run to execute it. Db.Keys then reads
 * back which ids are left in the range 32000 to 33999 of each table.
 */
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.PayrollDAL.CustomeCode.PayrollAddon;
using Xunit;

using static Evrenia.PayrollDAL.Tests.Caller;

namespace Evrenia.PayrollDAL.Tests
{
    public class PayrollAddonDALTests
    {
        private readonly PayrollAddonDAL PayrollAddonDAL = new PayrollAddonDAL();

        public PayrollAddonDALTests()
        {
            Db.Exec(@"delete from MPAYROLLADDONADDON where PAYROLLADDONADDONID between 32000 and 33999;
                delete from MPAYROLLADDON where PAYROLLADDONID between 32000 and 33999;
                insert into MPAYROLLADDON (PAYROLLADDONID, REVISION) values (32000, 'R1'), (32001, 'R2');
                insert into MPAYROLLADDONADDON (PAYROLLADDONADDONID, PAYROLLADDONID) values (32000, 32000), (32001, 32000), (32002, 32001);");
        }

        [Fact]
        public void DeletePayrollAddonKeepsTheHeader()
        {
            // Both headers are expected to remain. Only the addon rows of header 32000 go, which
            // leaves 32002 of header 32001.
            Run(PayrollAddonDAL.DeletePayrollAddon(32000));
            Assert.Equal(("32000,32001", "32002"), (Db.Keys("MPAYROLLADDON", "PAYROLLADDONID", 32000, 33999), Db.Keys("MPAYROLLADDONADDON", "PAYROLLADDONADDONID", 32000, 33999)));
        }

        [Fact]
        public void DeletePayrollAddonDetailRemovesTheHeaderToo()
        {
            // Header 32000 is expected to go together with its addon rows, while header 32001 and
            // its row 32002 stay untouched.
            Run(PayrollAddonDAL.DeletePayrollAddonDetail(32000));
            Assert.Equal(("32001", "32002"), (Db.Keys("MPAYROLLADDON", "PAYROLLADDONID", 32000, 33999), Db.Keys("MPAYROLLADDONADDON", "PAYROLLADDONADDONID", 32000, 33999)));
        }
    }
}
