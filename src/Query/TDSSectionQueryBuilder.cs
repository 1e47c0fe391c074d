/*
 * Holds SQL text that lists TDS section details joined to their section and pay tax type; it has
 * no methods and keeps no state beyond this constant.
 */
using System.Linq;
using Evrenia.PayrollDAL.Query;
using Evrenia.PayrollDAL;
namespace Evrenia.PayrollDAL.Query
{
    public class TDSSectionQueryBuilder
    {
        public TDSSectionQueryBuilder()
        {
        }
        /// <summary>
        /// Inner joins through the WHERE clause, so a detail row appears only when its section
        /// exists and that section's PAYTAXTYPEID matches an MPAYTAXTYPE row, even though c adds no
        /// columns.
        /// </summary>
        public const string GET_SELECTLISTTDSSECTIONDETAIL = @"select
                    b.TDSSECTIONID			as TDSSectionId,
                    b.TDSSECTIONDETAILID	as TDSSectionDetailId,
                    b.SECTIONDETAIL		as TDSSectionDetailSectionDetail,
                    b.REMARKS				as TDSSectionDetailRemarks,
                    b.PARTICULARS				as TDSSectionDetailParticulars
                from
                MTDSSECTION a,
                MTDSSECTIONDETAIL b,  MPAYTAXTYPE c
                where
                1=1
              AND a.TDSSECTIONID = b.TDSSECTIONID
              AND a.PAYTAXTYPEID = c.PAYTAXTYPEID
";
    }
}
