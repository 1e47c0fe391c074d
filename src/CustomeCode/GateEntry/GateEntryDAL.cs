/*
 * Changes gate-entry records in the database: deleting an entry, rewriting its fields from a
 * GateEntryDTO, and tying TMMHEAD documents to an entry. The raw SQL paths open a
 * GenericNhibernateLazyLoadingFrameDAL on each call, commit on success, and roll back then rethrow
 * on failure. The field rewrite runs HQL through GenericNhibernateFrameDAL and makes no Commit
 * call in this class. No state is shared between calls, and both update paths return the statement
 * text they executed.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.GenericClassDAL;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.PayrollDAL.DTO.GateEntry;

using Evrenia.FrameworkDAL.DTO.Login;

namespace Evrenia.PayrollDAL.CustomeCode.GateEntry
{
    public class GateEntryDAL : IGateEntryDAL
    {
        public bool DeleteGateEntrys(int GateEntryId, LoginDTO LoginDTO)
        {
            IGenericLazyLoadingFrameDAL GenericLoadingFrameDAL = null;
            try
            {
                // This is created inside the try, so if the constructor throws, the variable stays
                // null and the catch skips Rollback.
                GenericLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);

                // GateEntryId is an int, so only its numeric text is concatenated into the
                // statement.
                string Query = "DELETE FROM TGATEENTRY WHERE GATEENTRYID=" + GateEntryId.ToString();
                GenericLoadingFrameDAL.ExceuteUpdateQuery(Query, LoginDTO, null);
                // The delete is committed here; returning true means both the statement and the
                // commit finished without an exception.
                GenericLoadingFrameDAL.Commit();

                return true;
            }
            catch (Exception ex)
            {
                if (GenericLoadingFrameDAL != null)
                {
                    GenericLoadingFrameDAL.Rollback();
                }
                throw ex;
            }
            finally
            {
                GenericLoadingFrameDAL = null;
            }
        }


        /// <summary>
        /// Rewrites twelve properties of one gate entry from the DTO, matching the row by
        /// GateEntryId, and returns the HQL after the named values have been placed in it.
        /// </summary>
        public string UpdateGinning(GateEntryDTO GateEntryDTO, LoginDTO LoginDTO)
        {
            IGenericFrameDAL GenericDAL = new GenericNhibernateFrameDAL();
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                string Sql = @"UPDATE GateEntry gateentry SET gateentry.Date=':parkingdate',
             gateentry.Vehicle.Id=:vehicleid,
             gateentry.AssignedStore.Id=:allocatedto,
             gateentry.EntryStatus=:status,
             gateentry.Item.Id=:varites,
             gateentry.LoadingWeight=:loadweight,
             gateentry.UnloadingWeight=:unloadweight,
             gateentry.GrossWeight=:grossweight,
             gateentry.RateFinalize=:rate,
             gateentry.FirstWeightment=:firstweightment,
              gateentry.SecondWeightment=:secondweightment,
             gateentry.Values=:value
             where gateentry.Id=:gateentryid 
";

                string GateInDatetime = "";
                // InvariantCulture fixes the '/' and ':' separators whatever the server culture
                // is; month and day have no leading zeros, so month 3 day 5 prints as 3/5, while
                // the time is 24-hour with two digits per part.
                GateInDatetime = string.Format(CultureInfo.InvariantCulture, "{0:yyyy/M/d HH:mm:ss}", GateEntryDTO.GateEntryDate);

                // Fields and Values are parallel arrays, so each name must keep the same index as
                // its value; their order need not follow the order of the HQL.
                string[] Fields = { "parkingdate", "vehicleid", "allocatedto", "status", "varites", "loadweight", "unloadweight", "grossweight", "rate", "value", "gateentryid","firstweightment","secondweightment"};
                object[] Values = { GateInDatetime, GateEntryDTO.VehicleId, GateEntryDTO.AssignedStoreId, GateEntryDTO.GateEntryEntryStatus, GateEntryDTO.ItemId, GateEntryDTO.GateEntryLoadingWeight, GateEntryDTO.GateEntryUnloadingWeight, GateEntryDTO.GateEntryGrossWeight, GateEntryDTO.GateEntryRateFinalize, GateEntryDTO.GateEntryValues, GateEntryDTO.GateEntryId, GateEntryDTO.GateEntryFirstWeightment, GateEntryDTO.GateEntrySecondWeightment };
                Sql = CommonFunctionFrameDAL.ChangedByNamedParam(Sql, Fields, Values);

                GenericDAL.ExceuteUpdateHqlQuery(Sql, LoginDTO, null);
                return Sql;

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                GenericDAL = null;
                CommonFunctionFrameDAL = null;
            }

        }
        /// <summary>
        /// Points every TMMHEAD row whose DOCUMENTID is listed in DocumentIds at the given gate
        /// entry, sets MATERIALRECEIPTSTATUS to 1, commits, and returns the SQL it ran.
        /// </summary>
        public string UpdateDocument(string DocumentIds, int GateEntryId, LoginDTO LoginDTO)
        {
            IGenericLazyLoadingFrameDAL GenericLoadingFrameDAL = null;

            try
            {
                GenericLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                // The first character of DocumentIds is dropped, and then everything but digits
                // and commas is removed, so ',12,34' gives '12,34' and '[5, 6]' gives '5,6'; a
                // null or empty DocumentIds throws here, and the catch rolls back.
                string Ids = new string(DocumentIds.Substring(1).Where(c => char.IsDigit(c) || c == ',').ToArray());
                string Query = "UPDATE TMMHEAD SET GATEENTRYID =" + GateEntryId.ToString() + ", MATERIALRECEIPTSTATUS=1 where DOCUMENTID IN (" + Ids + ")";
                GenericLoadingFrameDAL.ExceuteUpdateQuery(Query, LoginDTO, null);
                GenericLoadingFrameDAL.Commit();

                return Query;
            }
            catch (Exception ex)
            {
                if (GenericLoadingFrameDAL != null)
                {
                    GenericLoadingFrameDAL.Rollback();
                }
                throw ex;
            }
            finally
            {
                GenericLoadingFrameDAL = null;
            }
        }
    }
}
