/*
 * Round-trip tests for OULevelSettingDAL. Settings are saved for units in the 38000–38999 range
 * and read back through the DAL's get, through the query builder's single-unit HQL, or straight
 * from MOULEVELSETTING. Before each test the constructor's SQL deletes and reinserts two active
 * units, one closed unit and one row in every master table a setting refers to. Setting points
 * each reference id of a DTO at those master rows, so every name the read joins in can be found.
 * Saves and reads run under a login for the unit concerned.
 */
using System.Collections.Generic;
using System.Linq;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.PayrollDAL.CustomeCode.OULevelSetting;
using Evrenia.PayrollDAL.DTO.OULevelSetting;
using Evrenia.PayrollDAL.Query;
using Xunit;

namespace Evrenia.PayrollDAL.Tests
{
    public class OULevelSettingDALTests
    {
        /// <summary>
        /// Created anew with each test's class instance.
        /// </summary>
        private readonly OULevelSettingDAL OULevelSettingDAL = new OULevelSettingDAL();

        // Two active units (38001, 38002) and one closed (38003); every formula, account, business transaction, leave,
        // party, place and field a setting names is row 38001 of its table; formula 38002 is there for one that differs.
        public OULevelSettingDALTests()
        {
            // MOULEVELSETTING is cleared for the range before its units, so each test starts with
            // no saved setting. STATUS 1 marks units 38001 and 38002 active and STATUS 0 closes
            // 38003; the all-units test depends on that split.
            Db.Exec(@"delete from MOULEVELSETTING where OUID between 38000 and 38999;
                delete from MORGANIZATIONUNIT where OUID between 38000 and 38999;
                delete from MBIZTRANSACTION where BIZTRANSACTIONID = 38001;
                delete from MACCOUNT where ACCOUNTID = 38001;
                delete from MFORMULA where FORMULAID in (38001, 38002);
                delete from MPARTY where PARTYID = 38001;
                delete from MPARTYBRANCH where PARTYBRANCHID = 38001;
                delete from MLEAVE where LEAVEID = 38001;
                delete from MLOCATION where LOCATIONID = 38001;
                delete from MCITY where CITYID = 38001;
                delete from MGCM where GCMID = 38001;
                delete from MADDITIONDEDUCTION where FIELDID = 38001;
                insert into MORGANIZATIONUNIT (OUID, ORGANIZATIONUNITCODE, ORGANIZATIONUNITNAME, STATUS) values
                    (38001, 'PN', 'Pune', 1), (38002, 'CH', 'Chennai', 1), (38003, 'OLD', 'Closed unit', 0);
                insert into MBIZTRANSACTION (BIZTRANSACTIONID, BIZTRANSACTIONCODE, BIZTRANSACTIONNAME) values (38001, 'PFP', 'PF posting');
                insert into MACCOUNT (ACCOUNTID, ACCOUNTCODE, ACCOUNTNAME) values (38001, 'SALPAY', 'Salary payable');
                insert into MFORMULA (FORMULAID, FORMULACODE, FORMULANAME) values (38001, 'BASIC', 'Basic pay'), (38002, 'GROSS', 'Gross pay');
                insert into MPARTY (PARTYID, PARTYCODE, PARTYNAME) values (38001, 'SELF', 'Own company');
                insert into MPARTYBRANCH (PARTYBRANCHID, PARTYID, PARTYBRANCHCODE, PARTYBRANCHNAME) values (38001, 38001, 'HQ', 'Head office');
                insert into MLEAVE (LEAVEID, LEAVECODE, LEAVENAME) values (38001, 'LOP', 'Loss of pay');
                insert into MLOCATION (LOCATIONID, LOCATIONCODE, LOCATIONNAME) values (38001, 'PNQ', 'Pune');
                insert into MCITY (CITYID, CITYCODE, CITYNAME) values (38001, 'PNQ', 'Pune');
                insert into MGCM (GCMID, GCMCODE, GCMNAME) values (38001, 'FIELD', 'Field work');
                insert into MADDITIONDEDUCTION (FIELDID, FIELDCODE, FIELDNAME) values (38001, 'LE', 'Leave encashment');");
        }

        /// <summary>
        /// Sets Id to the unit and then, by reflection, every other int property whose name ends in
        /// "Id" to 38001. A reference property added to the DTO later is filled without changing
        /// this helper. Properties of other types, and Id itself, are left alone; only the
        /// retirement age and the PF bank name get explicit values.
        /// </summary>
        private static OULevelSettingDTO Setting(int OUId, decimal RetirementAge)
        {
            var SettingDTO = new OULevelSettingDTO { Id = OUId, OULevelSettingRetirementAge = RetirementAge, OULevelSettingPFBankName = "State Bank" };
            foreach (var Reference in typeof(OULevelSettingDTO).GetProperties().Where(Property => Property.PropertyType == typeof(int) && Property.Name.EndsWith("Id") && Property.Name != "Id"))
            {
                Reference.SetValue(SettingDTO, 38001);
            }
            return SettingDTO;
        }

        // The single-unit read of OULevelSettingQueryBuilder, run as its caller runs it: :ouid bound, HQL through the generic DAL.
        private static List<OULevelSettingDTO> ReadByOUId(int OUId)
        {
            string Hql = new CommonFunctionFrameDAL().ChangedByNamedParam(OULevelSettingQueryBuilder.GET_OULEVELSETTING_BASED_ON_OUID, new[] { "ouid" }, new object[] { OUId });
            // The login is for the same unit the query names, matching how the DAL's callers run
            // this read.
            return new GenericNhibernateFrameDAL().GetDistinctFieldsFromEachTableQuery<OULevelSettingDTO>(Hql, Caller.Login(OUId));
        }

        /// <summary>
        /// The second save of unit 38001 must replace the first rather than add a row, because
        /// Single throws when two rows come back. The names come from joins: formula 38001 for the
        /// EPF employee field and account 38001 for salary payable.
        /// </summary>
        [Fact]
        public void SaveOULevelSettingInsertsThenReplacesTheUnitsRowAndGetReadsIt()
        {
            Assert.True(OULevelSettingDAL.SaveOULevelSetting(Setting(38001, 58), Caller.Login(38001)));
            var Saved = OULevelSettingDAL.GetOULevelSetting(38001, Caller.Login(38001)).Single();
            Assert.Equal((58m, "State Bank", "Basic pay", "Salary payable"), (Saved.OULevelSettingRetirementAge, Saved.OULevelSettingPFBankName, Saved.EPFEmployeeName, Saved.SalaryPayableAccountName));

            Assert.True(OULevelSettingDAL.SaveOULevelSetting(Setting(38001, 60), Caller.Login(38001)));
            Assert.Equal(60m, OULevelSettingDAL.GetOULevelSetting(38001, Caller.Login(38001)).Single().OULevelSettingRetirementAge);
        }

        /// <summary>
        /// CompOffLeaveId 0 names no MLEAVE row, yet both saves succeed and the stored retirement
        /// age is the later 60. RETIREMENTAGE comes back as a floating value, hence 60.0.
        /// </summary>
        [Fact]
        public void SaveOULevelSettingReplacesTheRowOfAUnitWithoutCompOffLeave()
        {
            var SettingDTO = Setting(38002, 58);
            SettingDTO.CompOffLeaveId = 0;
            Assert.True(OULevelSettingDAL.SaveOULevelSetting(SettingDTO, Caller.Login(38002)));
            SettingDTO.OULevelSettingRetirementAge = 60;
            Assert.True(OULevelSettingDAL.SaveOULevelSetting(SettingDTO, Caller.Login(38002)));
            Assert.Equal(60.0, Db.Scalar("select RETIREMENTAGE from MOULEVELSETTING where OUID = 38002"));
        }

        /// <summary>
        /// Assert.All passes on an empty list, so NotEmpty is checked first. Every row the
        /// single-unit read returns must then carry the saved weightage of 0.5.
        /// </summary>
        [Fact]
        public void SingleUnitReadReturnsTheUnitsWeightages()
        {
            var SettingDTO = Setting(38001, 58);
            SettingDTO.OULevelSettingQualityWeightage = 0.5m;
            Assert.True(OULevelSettingDAL.SaveOULevelSetting(SettingDTO, Caller.Login(38001)));
            var Read = ReadByOUId(38001);
            Assert.NotEmpty(Read);
            Assert.All(Read, Row => Assert.Equal(0.5m, Row.OULevelSettingQualityWeightage));
        }

        /// <summary>
        /// Only EPFEmployerId points at formula 38002. The read must return 38002 there and 38001
        /// in the other fields, so a read that swapped formula columns would put one of the two ids
        /// in the wrong place.
        /// </summary>
        [Fact]
        public void SingleUnitReadGivesEachFormulaFieldTheUnitsOwnFormula()
        {
            var SettingDTO = Setting(38001, 58);
            SettingDTO.EPFEmployerId = 38002;
            Assert.True(OULevelSettingDAL.SaveOULevelSetting(SettingDTO, Caller.Login(38001)));
            var Read = ReadByOUId(38001).Single();
            Assert.Equal((38001, 38002, 38001, 38001), (Read.EPFEmployeeId, Read.EPFEmployerId, Read.SalaryPayableAccountId, Read.PFPostingTypeId));
        }

        /// <summary>
        /// Setting(0, 58) carries unit id 0. The call must write one row for each of the two STATUS
        /// 1 units and none for closed unit 38003.
        /// </summary>
        [Fact]
        public void SaveOULevelSettingForAllOuWritesEveryActiveUnit()
        {
            OULevelSettingDAL.SaveOULevelSettingForAllOu(Setting(0, 58), Caller.Login(38001));
            Assert.Equal(2L, Db.Scalar("select count(*) from MOULEVELSETTING where OUID between 38000 and 38999"));
            Assert.Equal(0L, Db.Scalar("select count(*) from MOULEVELSETTING where OUID = 38003"));
        }
    }
}
