/*
 * Checks the two delete methods of PayConfigurationDAL on a shared database. Before each test,
 * keys 32000 to 33999 are cleared and two configurations are seeded: 32000 with two detail rows
 * and 32001 with one, each with one addon.
 */
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.PayrollDAL.CustomeCode.PayConfiguration;
using Xunit;

using static Evrenia.PayrollDAL.Tests.Caller;

namespace Evrenia.PayrollDAL.Tests
{
    public class PayConfigurationDALTests
    {
        private readonly PayConfigurationDAL PayConfigurationDAL = new PayConfigurationDAL();

        public PayConfigurationDALTests()
        {
            Db.Exec(@"delete from MPAYCONFIGURATIONADDON where PAYCONFIGURATIONADDONID between 32000 and 33999;
                delete from MPAYCONFIGURATIONDETAIL where PAYCONFIGURATIONDETAILID between 32000 and 33999;
                delete from MPAYCONFIGURATION where PAYCONFIGURATIONID between 32000 and 33999;
                insert into MPAYCONFIGURATION (PAYCONFIGURATIONID, PAYCONFIGURATIONCODE) values (32000, 'PC1'), (32001, 'PC2');
                insert into MPAYCONFIGURATIONDETAIL (PAYCONFIGURATIONDETAILID, PAYCONFIGURATIONID, SLNO) values (32000, 32000, 1), (32001, 32000, 2), (32002, 32001, 1);
                insert into MPAYCONFIGURATIONADDON (PAYCONFIGURATIONADDONID, PAYCONFIGURATIONID) values (32000, 32000), (32001, 32001);");
        }

        [Fact]
        public void DeletePayConfigurationDetailsKeepsTheHeader()
        {
            Run(PayConfigurationDAL.DeletePayConfigurationDetails(32000));
            // Db.Keys gives the surviving keys in the range as a comma-joined string. Both headers
            // remain, as do detail 32002 and addon 32001 of configuration 32001, while
            // configuration 32000's details and addon are gone.
            Assert.Equal(("32000,32001", "32002", "32001"), (Db.Keys("MPAYCONFIGURATION", "PAYCONFIGURATIONID", 32000, 33999), Db.Keys("MPAYCONFIGURATIONDETAIL", "PAYCONFIGURATIONDETAILID", 32000, 33999),
                Db.Keys("MPAYCONFIGURATIONADDON", "PAYCONFIGURATIONADDONID", 32000, 33999)));
        }

        [Fact]
        public void DeletePayConfigurationDetailRemovesTheHeaderToo()
        {
            Run(PayConfigurationDAL.DeletePayConfigurationDetail(32000));
            // The same rows go as above, plus header 32000, which leaves only configuration 32001
            // with its detail and addon.
            Assert.Equal(("32001", "32002", "32001"), (Db.Keys("MPAYCONFIGURATION", "PAYCONFIGURATIONID", 32000, 33999), Db.Keys("MPAYCONFIGURATIONDETAIL", "PAYCONFIGURATIONDETAILID", 32000, 33999),
                Db.Keys("MPAYCONFIGURATIONADDON", "PAYCONFIGURATIONADDONID", 32000, 33999)));
        }
    }
}
