/*
 * Tests the gate entry DAL's delete, its ginning update and its link of material receipt heads,
 * against gate entries 32000 and 32001 and heads 32000–32002 that the constructor reseeds before
 * each test. Each check reads the stored columns straight back through Db, often folded into one
 * string with concat_ws or string_agg, so a single assertion covers every field and shows which
 * rows were left untouched.
 */
using System;
using System.Globalization;
using Evrenia.PayrollDAL.CustomeCode.GateEntry;
using Evrenia.PayrollDAL.DTO.GateEntry;
using Xunit;

namespace Evrenia.PayrollDAL.Tests
{
    public class GateEntryDALTests
    {
        private readonly GateEntryDAL GateEntryDAL = new GateEntryDAL();

        public GateEntryDALTests()
        {
            Db.Exec(@"delete from TGATEENTRY where GATEENTRYID between 32000 and 33999;
                delete from TMMHEAD where DOCUMENTID between 32000 and 33999;
                insert into TGATEENTRY (GATEENTRYID, NUMBER, ENTRYSTATUS) values (32000, 'GE1', 0), (32001, 'GE2', 0);
                insert into TMMHEAD (DOCUMENTID) values (32000), (32001), (32002);");
        }

        [Fact]
        public void DeleteGateEntrysRemovesOnlyThatEntry()
        {
            Assert.True(GateEntryDAL.DeleteGateEntrys(32000, Caller.Login()));
            // string_agg over what remains in the range yields only GE2; it would be null if both
            // entries had been deleted.
            Assert.Equal("GE2", Db.Scalar("select string_agg(NUMBER, ',') from TGATEENTRY where GATEENTRYID between 32000 and 33999"));
        }

        [Fact]
        public void UpdateGinningWritesTheWeighmentOfThatEntry()
        {
            var Entry = new GateEntryDTO
            {
                GateEntryId = 32000, GateEntryDate = new DateTime(2026, 3, 5, 14, 30, 0), VehicleId = 32010, AssignedStoreId = 32020,
                GateEntryEntryStatus = 2, ItemId = 32030, GateEntryLoadingWeight = 500, GateEntryUnloadingWeight = 120, GateEntryGrossWeight = 620,
                GateEntryRateFinalize = 1, GateEntryValues = 7, GateEntryFirstWeightment = 1500.5, GateEntrySecondWeightment = 880.25
            };
            GateEntryDAL.UpdateGinning(Entry, Caller.Login());
            // concat_ws renders each stored column as text, so the expected string pins both the
            // values written from the DTO and the timestamp's text form, seconds included.
            Assert.Equal("2026-03-05 14:30:00 32010 32020 2 32030 500 120 620 1 7 1500.5 880.25", Db.Scalar(@"select concat_ws(' ', DATE, VEHICLEID, ASSIGNEDSTOREID,
                ENTRYSTATUS, ITEMID, LOADINGWEIGHT, UNLOADINGWEIGHT, GROSSWEIGHT, RATEFINALIZE, VALUES, FIRSTWEIGHTMENT, SECONDWEIGHTMENT) from TGATEENTRY where GATEENTRYID = 32000"));
            // Entry 32001 keeps its seeded status 0, so the update touched only the row keyed by
            // GateEntryId 32000.
            Assert.Equal(0, Db.Scalar("select ENTRYSTATUS from TGATEENTRY where GATEENTRYID = 32001"));
        }

        [Fact]
        public void UpdateGinningWritesTheDateUnderACultureWithOtherSeparators()
        {
            // The Finnish culture writes dates and times with other separators than the ones
            // expected below, so this test shows that the stored timestamp does not depend on
            // CurrentCulture at the time of the call.
            var Culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("fi-FI");
            try
            {
                GateEntryDAL.UpdateGinning(new GateEntryDTO { GateEntryId = 32000, GateEntryDate = new DateTime(2026, 3, 5, 14, 30, 0) }, Caller.Login());
            }
            finally
            {
                // Restored in finally, so a failing call cannot leave the changed culture on the
                // thread for later tests.
                CultureInfo.CurrentCulture = Culture;
            }
            Assert.Equal("2026-03-05 14:30:00", Db.Scalar("select DATE::text from TGATEENTRY where GATEENTRYID = 32000"));
        }

        [Fact]
        public void UpdateDocumentLinksTheListedReceiptsToTheEntry()
        {
            // The id list starts with a comma, so an empty first item has to be tolerated; heads
            // 32000 and 32002 receive gate entry 32001 and receipt status 1, while the unlisted
            // head 32001 keeps null in both columns, shown as nothing between the colons.
            GateEntryDAL.UpdateDocument(",32000,32002", 32001, Caller.Login());
            Assert.Equal("32000:32001:1,32001::,32002:32001:1", Db.Scalar(@"select string_agg(concat_ws(':', DOCUMENTID, coalesce(GATEENTRYID::text, ''), coalesce(MATERIALRECEIPTSTATUS::text, '')), ',' order by DOCUMENTID)
                from TMMHEAD where DOCUMENTID between 32000 and 33999"));
        }
    }
}
