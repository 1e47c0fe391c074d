/*
 * Checks that PayTaxTypeDetailSettingDAL returns the settings stored for one tax type detail
 * field, together with that field's display name. Two fields with one setting each are seeded in
 * ids 31750 to 31999.
 */
using System.Linq;
using Evrenia.PayrollDAL.CustomeCode.PayTaxTypeDetailSetting;
using Xunit;

namespace Evrenia.PayrollDAL.Tests
{
    public class PayTaxTypeDetailSettingDALTests
    {
        public PayTaxTypeDetailSettingDALTests()
        {
            Db.Exec(@"delete from MPAYTAXTYPEDETAILSETTING where PAYTAXTYPEDETAILSETTINGID between 31750 and 31999;
                delete from MPAYTAXTYPEDETAIL where PAYTAXTYPEDETAILID between 31750 and 31999;
                insert into MPAYTAXTYPEDETAIL (PAYTAXTYPEDETAILID, FIELDNAME, DISPLAYNAME) values (31751, 'HRA', 'H.R.A'), (31752, 'RENT', 'Rent');
                insert into MPAYTAXTYPEDETAILSETTING (PAYTAXTYPEDETAILSETTINGID, PAYTAXTYPEDETAILID, TYPE, FIELDTYPE, FIELDCODE, POSTTYPE, ISSAMEPERIOD, ISREADONLY)
                    values (31761, 31751, 1, 2, 'HRA', 1, 0, 1), (31762, 31752, 2, 2, 'RENTPAID', 2, 1, 0);");
        }

        [Fact]
        public void GetPayTaxTypeDetailSettingGivesTheSettingsOfOneField()
        {
            // Detail 31751 has exactly one setting, 31761, so Single fails if the RENT field's
            // setting 31762 is returned too.
            var Setting = new PayTaxTypeDetailSettingDAL().GetPayTaxTypeDetailSetting(31751, Caller.Login()).Single();
            // Field type 2 and read-only 1 are the values inserted for 31761. The int casts let
            // them compare with the int members of the expected tuple.
            Assert.Equal((31761, "HRA", "H.R.A", 2, 1), (Setting.PayTaxTypeDetailSettingId, Setting.PayTaxTypeDetailSettingFieldCode,
                Setting.PayTaxTypeDetailDisplayName, (int)Setting.PayTaxTypeDetailSettingFieldType, (int)Setting.PayTaxTypeDetailSettingIsReadOnly));
        }
    }
}
