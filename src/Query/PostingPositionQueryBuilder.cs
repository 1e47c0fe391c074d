/*
 * Holds SQL text for posting-position status reports at detail and summary level, each with a
 * count query. All four read contract lines from FNcontractdetail between :periodfromdate and the
 * current date. They left join postings in effect today and the posted employees, and inner join
 * the party branch, party and location of each line. The two report queries also take :fields and
 * :type tokens, which are replaced with column text before they run. They pair cont.ouid with
 * aggregates and have no GROUP BY, so one must be appended after any filters, grouping by ouid and
 * every column put in for :fields.
 */
using System;

namespace Evrenia.PayrollDAL.Query
{
    /// <summary>
    /// Has only const members, used through the type name. Changed values reach calling assemblies
    /// only when those are rebuilt.
    /// </summary>
    public class PostingPositionQueryBuilder
    {
        #region Constant
        /// <summary>
        /// Nothing separates :fields from the next line, so the text put in its place must end with
        /// a comma, or be empty. Left joins keep contract lines with nobody posted, and
        /// count(distinct ...) skips their NULL employee ids. Male and female counts test SEX 0 and
        /// 1, and any other value falls in neither count. NoofTemporaryPosting adds 1 for each
        /// posting whose postingtypeid equals the listed constant.
        /// </summary>
        public const string POSTINGPOSITION_STATUS_DETAIL_REPORT = "Select \r\n" +
                                                    "            cont.ouid as OUId, \r\n" +
                                                    "            :fields\r\n" +
                                                    "            :type as Type, \r\n" +
                                                    "            count(distinct cont.itemid)  NoofRoles,\r\n" +
                                                    "            sum(cont.TRANSACTIONACTUALQUANTITY)  NoofPosts, \r\n" +
                                                    "            count(distinct pp.Employeeid)  NoofEmployeesPosted,\r\n" +
                                                    "            count(distinct case when e.SEX = 0 then  pp.Employeeid end)  NoofMalePosted,\r\n" +
                                                    "            count(distinct case when e.SEX = 1 then  pp.Employeeid end)  NoofFemalePosted, \r\n" +
                                                    "            sum(case when pp.postingtypeid in (-1199999694) then 1 else 0 end) NoofTemporaryPosting \r\n" +
                                                    "            from  \r\n" +
                                                    "            FNcontractdetail (-1,':periodfromdate',getdate()) cont\r\n" +
                                                    "            left outer join TPOSTINGPOSITION pp on (\r\n" +
                                                    "            cont.DOCUMENTDETAILID = pp.MMDETAILID and pp.FROMDATE <=getdate() \r\n" +
                                                    "            and pp.todate > = getdate())\r\n" +
                                                    "            left outer join MEMPLOYEE e on (pp.EMPLOYEEID = e.EMPLOYEEID),\r\n" +
                                                    "            MPARTYBRANCH pb,\r\n" +
                                                    "            mparty p,\r\n" +
                                                    "            mlocation l \r\n" +
                                                    "            Where\r\n" +
                                                    "            cont.PARTYBRANCHID = pb.PARTYBRANCHID \r\n" +
                                                    "            and cont.partyid  = p.partyid\r\n" +
                                                    "            and cont.allocationid = l.LOCATIONID\r\n";

        /// <summary>
        /// Holds the same columns as the detail report plus distinct counts of clients (partyid)
        /// and sites (partybranchid), so the grouping chosen through :fields decides the level each
        /// count is taken at.
        /// </summary>
        public const string POSTINGPOSITION_STATUS_SUMMARY_REPORT = "Select \r\n" +
                                                    "              cont.ouid as OUId, \r\n" +
                                                    "                :fields\r\n" +
                                                    "             :type as Type, \r\n" +
                                                    "              count(distinct cont.partyid)  NoofClients,\r\n" +
                                                    "              count(distinct cont.partybranchid)  NoofSites,  \r\n" +
                                                    "              count(distinct cont.itemid)  NoofRoles,\r\n" +
                                                    "              sum(cont.TRANSACTIONACTUALQUANTITY)  NoofPosts, \r\n" +
                                                    "              count(distinct pp.Employeeid)  NoofEmployeesPosted,  count(distinct case when e.SEX = 0 then  pp.Employeeid end)  NoofMalePosted,\r\n" +
                                                    "              count(distinct case when e.SEX = 1 then  pp.Employeeid end)  NoofFemalePosted, \r\n" +
                                                    "              sum(case when pp.postingtypeid in (-1199999694) then 1 else 0 end) NoofTemporaryPosting \r\n" +
                                                    "             from  \r\n" +
                                                    "              FNcontractdetail (-1,':periodfromdate',getdate()) cont\r\n" +
                                                    "              left outer join TPOSTINGPOSITION pp on (\r\n" +
                                                    "              cont.DOCUMENTDETAILID = pp.MMDETAILID and pp.FROMDATE <=getdate() \r\n" +
                                                    "              and pp.todate > = getdate())\r\n" +
                                                    "              left outer join MEMPLOYEE e on (pp.EMPLOYEEID = e.EMPLOYEEID),\r\n" +
                                                    "              MPARTYBRANCH pb,\r\n" +
                                                    "              mparty p,\r\n" +
                                                    "              mlocation l \r\n" +
                                                    "             Where\r\n" +
                                                    "              cont.PARTYBRANCHID = pb.PARTYBRANCHID \r\n" +
                                                    "              and cont.partyid  = p.partyid\r\n" +
                                                    "              and cont.allocationid = l.LOCATIONID\r\n";

        /// <summary>
        /// Has the same FROM and WHERE text as the detail report without its grouping, so COUNT(*)
        /// counts joined contract and posting rows, not report rows. Appended filters must use the
        /// same aliases, cont, pp, e, pb, p and l.
        /// </summary>
        public const string POSTINGPOSITION_STATUS_DETAIL_REPORT_COUNT = "Select \r\n" +
                                                    "               COUNT(*)           \r\n" +
                                                    "               from  \r\n" +
                                                    "               FNcontractdetail (-1,':periodfromdate',getdate()) cont\r\n" +
                                                    "               left outer join TPOSTINGPOSITION pp on (\r\n" +
                                                    "               cont.DOCUMENTDETAILID = pp.MMDETAILID and pp.FROMDATE <=getdate() \r\n" +
                                                    "               and pp.todate > = getdate())\r\n" +
                                                    "               left outer join MEMPLOYEE e on (pp.EMPLOYEEID = e.EMPLOYEEID),\r\n" +
                                                    "               MPARTYBRANCH pb,\r\n" +
                                                    "               mparty p,\r\n" +
                                                    "               mlocation l \r\n" +
                                                    "               Where\r\n" +
                                                    "               cont.PARTYBRANCHID = pb.PARTYBRANCHID \r\n" +
                                                    "               and cont.partyid  = p.partyid\r\n" +
                                                    "               and cont.allocationid = l.LOCATIONID\r\n";

        /// <summary>
        /// Has the same join and filter text as the detail count, so both return the same number
        /// for the same appended filters and :periodfromdate.
        /// </summary>
        public const string POSTINGPOSITION_STATUS_SUMMARY_REPORT_COUNT = "Select \r\n" +
                                                    "               COUNT(*)       \r\n" +
                                                    "               from  \r\n" +
                                                    "               FNcontractdetail (-1,':periodfromdate',getdate()) cont\r\n" +
                                                    "               left outer join TPOSTINGPOSITION pp on (\r\n" +
                                                    "               cont.DOCUMENTDETAILID = pp.MMDETAILID and pp.FROMDATE <=getdate() \r\n" +
                                                    "               and pp.todate > = getdate())\r\n" +
                                                    "               left outer join MEMPLOYEE e on (pp.EMPLOYEEID = e.EMPLOYEEID),\r\n" +
                                                    "               MPARTYBRANCH pb,\r\n" +
                                                    "               mparty p,\r\n" +
                                                    "               mlocation l \r\n" +
                                                    "               Where\r\n" +
                                                    "                  cont.PARTYBRANCHID = pb.PARTYBRANCHID \r\n" +
                                                    "              and cont.partyid  = p.partyid\r\n" +
                                                    "              and cont.allocationid = l.LOCATIONID \r\n";
        #endregion
    }
}
