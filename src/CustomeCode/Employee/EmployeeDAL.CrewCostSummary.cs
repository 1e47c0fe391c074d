/*
 * Builds a crew cost summary for employees and returns it as a JSON string, using four SQL passes
 * run through one lazy-loading DAL object. The first three passes total document expenses, claims
 * and payroll per employee and reference document detail into the temp tables #temp, #temp1 and
 * #temp2. The fourth pass joins those totals to the employees and their reference documents and
 * returns one page of rows. Each pass gets its filters from its own helper, which maps the request
 * criteria and then the user's own criteria onto that pass's columns. The passes must run in this
 * order because the last one reads the tables the others create.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionHandlers;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Event;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.PayrollDAL.DTO.Employee;

namespace Evrenia.PayrollDAL.CustomeCode.Employee
{
    public partial class EmployeeDAL : IEmployeeDAL
    {

        #region GetCrewCostReportSummary

        /// <summary>
        /// Returns a JSON array of CrewCostSheetReportDTO rows. FirstNumber and MaxResult page only
        /// the final select, so the temp-table passes always run over all matching data. A null
        /// CriteriaDTO throws NotFoundException before any connection is opened.
        /// </summary>
        public string GetCrewCostReportSummary(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            // Declared outside the try so the catch can close its connection if a pass fails. It
            // stays null while the criteria are read, so a failure at that stage has nothing to
            // close.
            IGenericLazyLoadingFrameDAL GenericNhibernateLazyLoadingFrameDAL = null;
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();

            try
            {
                string Hql = " ";
                string EmployeeId = "";
                string Type = "0";
                string Result = "";

                string fromdate = "";
                string todate = "";

                if (CriteriaDTO == null)
                {
                    throw new NotFoundException(ExceptionMessages.UNID0077); //No Criteria Found
                }
                //Get the filter from CriteriaDTO.
                for (int index = 0; index < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; index++)
                {
                    // Only the first criteria section is read, and field names are compared
                    // case-insensitively. If a name appears twice, the last value wins. With no
                    // attributes, every filter string stays empty.
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[index].FieldName.ToLower() == "employeeid".ToLower())
                    {
                        EmployeeId = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[index].FieldValue);
                    }
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[index].FieldName.ToLower() == "type".ToLower())
                    {
                        Type = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[index].FieldValue);
                    }
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[index].FieldName.ToLower() == "periodfromdate")
                    {
                        // Period dates arrive as epoch numbers. They are printed as day,
                        // three-letter month and four-digit year using the invariant culture, so
                        // the month names do not depend on the server locale. A value that is not
                        // a whole number makes Convert.ToInt64 throw into the catch below.
                        fromdate = CommonFunctionFrameDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[index].FieldValue)).ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
                    }
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[index].FieldName.ToLower() == "periodtodate")
                    {
                        todate = CommonFunctionFrameDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[index].FieldValue)).ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
                    }
                }

                // SQL Server keeps #temp tables only for the session that created them, so all
                // four passes go through this one object.
                GenericNhibernateLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);

                // Pass 1 of 4. For each employee and each distinct reference detail that names
                // them, sums expense lines from documents of a single business transaction class
                // into #temp. Recovery type 0 counts the recovered share as ClaimPurchase, while
                // types 1 and 2 count the full value negated as NonClaimPurchase. Any other type
                // gives NULL, which sum skips. For example, a GC value of 200 at 25 percent gives
                // 50 with type 0 and -200 with type 1.
                Hql = @"select
sorefdocdtl.ReferenceDocumentdetailid as ReferenceDocumentDetailId,
refdoc.Referencenumber as ReferenceNumber,
a.EMPLOYEEID as EmployeeId,
refdoc.productdescription as ProductDescription,
sum (expense.ItemNetvalueFC) as ItemNetValueFC,
 sum (case  expense.recoverytype
 when 0 then expense.ItemNetValueGC*expense.recoveryPercentage/100
 when 1 then  -1*expense.ItemNetValueGC
 when 2 then  -1*expense.ItemNetValueGC
 end) ItemNetValueGC,
 sum (case  expense.recoverytype
 when 0 then expense.ItemNetValueGC*expense.recoveryPercentage/100
 end) ClaimPurchase,
 sum (case  expense.recoverytype
 when 1 then  -1*expense.ItemNetValueGC
 when 2 then  -1*expense.ItemNetValueGC
 end) NonClaimPurchase
into #temp
 from
Memployee a
outer apply (
select  distinct ReferenceDocumentdetailid
From tmmdetail  
  where  referenceemployeeid=a.employeeid
 )sorefdocdtl
 outer apply (
select   b.Referencenumber,a.productdescription
From tmmdetail a, Tmmhead b     where
  a.documentid=b.documentid
  and a.documentdetailid=sorefdocdtl.ReferenceDocumentdetailid
 )refdoc
 outer apply
 ( select aa.* ,bb.documentnumber ,bb.documentdate from Tmmdetail aa, Tmmhead bb, MbiztransactionType cc where
     aa.referencedocumentdetailid=sorefdocdtl.ReferenceDocumentdetailid
 and aa.referenceemployeeid=a.employeeid
 and aa.documentid=bb.documentid
 and bb.biztransactionTypeid=cc.biztransactionTypeid
 and cc.BiztransactionClassid=-1499999974
 )expense
 where 1=1
";

                // Filters are added twice: first from the request, then from the logged-in user's
                // own criteria.
                Hql = ApplyCrewCostReportSummaryDocument(Hql, CriteriaDTO, LoginDTO);
                Hql = ApplyCrewCostReportSummaryDocument(Hql, LoginDTO.UserCriteriaDTO, LoginDTO);



                // Every non-aggregated column in the select list must appear here, or SQL Server
                // rejects the query.
                Hql += @"group by sorefdocdtl.ReferenceDocumentdetailid,refdoc.Referencenumber,a.EMPLOYEEID,refdoc.productdescription 
";





                // Returns no rows; it only fills #temp for the final select.
                GenericNhibernateLazyLoadingFrameDAL.ExceuteQuery(Hql, LoginDTO, (EventLogDTO)null);


                // Pass 2 of 4. Sums claim detail amounts per claim employee, reference detail and
                // product into #temp1, using the same recovery-type split as pass 1.
                // ClaimClaimAmount holds the type 0 share, and NonClaimAmount holds the negated
                // amounts for types 1 and 2. The comma after the outer apply joins tclaimdetail,
                // and the where clause keeps only each claim's own details. A claim amount of 80
                // at 50 percent with type 0 adds 40.
                Hql = @"select  
aa.employeeid as EmployeeId, 
refdoc.Referencenumber as ReferenceNumber,
refdoc.productdescription as ProductDescription,
sum (case  bb.recoverytype
when 0 then bb.claimamount*bb.recoveryPercentage/100
when 1 then  -1*bb.claimamount
when 2 then  -1*bb.claimamount
end) ClaimAmount,
sum (case  bb.recoverytype
when 0 then bb.claimamount*bb.recoveryPercentage/100
end) ClaimClaimAmount,
sum (case  bb.recoverytype
when 1 then  -1*bb.claimamount
when 2 then  -1*bb.claimamount
end) NonClaimAmount,
aa.MMDETAILID as ReferenceDocumentDetailId
into #temp1
 from tclaim aa 
outer apply (
select   b.Referencenumber,a.productdescription
From tmmdetail a, Tmmhead b     where
a.documentid=b.documentid
and a.documentdetailid=aa.MMDETAILID 
)refdoc,
 tclaimdetail bb 
where aa.claimid=bb.claimid 
";

                // Claims are filtered on the claim's own OU and claim date, so a period on the
                // request limits claims by when they were made.
                Hql = ApplyCrewCostReportSummaryClaim(Hql, CriteriaDTO, LoginDTO);
                Hql = ApplyCrewCostReportSummaryClaim(Hql, LoginDTO.UserCriteriaDTO, LoginDTO);



                Hql += @"group by aa.employeeid,refdoc.Referencenumber,refdoc.productdescription,aa.MMDETAILID
";





                GenericNhibernateLazyLoadingFrameDAL.ExceuteQuery(Hql, LoginDTO, (EventLogDTO)null);
                // Pass 3 of 4. Builds payroll totals into #temp2. Net salary is negated so that it
                // adds in as a cost. PayPeriodValue is bill value plus that negated salary, so
                // bill 5000 and salary 3000 give 5000 + (-3000) = 2000. Bill value is taken only
                // from a rule version whose effective range covers the whole pay period. When
                // there is none, BillValue is NULL and so is PayPeriodValue.
                Hql = @" select
    sum(aa.Netsalary)*-1 as NetSalary,
    aa.employeeid as EmployeeId, 
    mmdetailid as ReferenceDocumentDetailId,
'' as ProductDescription,
    sum(billvalue) as BillValue ,
     sum(billvalue) +  (sum(aa.Netsalary)*-1) as PayPeriodValue
into #temp2
from tpayprocess aa
    cross apply (select *from mpayperiod bb where 1=1 and aa.payperiodid=bb.payperiodid) bb
    outer apply
    (select
    ( aa.billdays*srver.BILLRATE) as BillValue
    from
    mservicerule sr,mserviceruleVersion srver where sr.serviceruleid=aa.ruleid
    and sr.serviceruleid=srver.serviceruleid
    and srver.worksubtypeid=aa.worksubtypeid
    and srver.EFFECTIVEFROM<=bb.fromdate
    and srver.EFFECTIVETO>=bb.todate
    ) vv 
where 1=1
 and aa.netsalary<>0
";

                // Pay records are filtered by their pay period. The from bound is matched to the
                // period start and the to bound to the period end, whereas the other passes use
                // one date column for both bounds.
                Hql = ApplyCrewCostReportSummaryPayProcess(Hql, CriteriaDTO, LoginDTO);
                Hql = ApplyCrewCostReportSummaryPayProcess(Hql, LoginDTO.UserCriteriaDTO, LoginDTO);



                // Grouping leaves out the product, so #temp2 has one row per employee and
                // reference detail. Its blank ProductDescription is why the final join does not
                // match it on product.
                Hql += @"group by aa.employeeid,aa.MMDETAILID
";





                GenericNhibernateLazyLoadingFrameDAL.ExceuteQuery(Hql, LoginDTO, (EventLogDTO)null);



                // Pass 4 of 4. Lists each employee's distinct reference details with their
                // document, party and project names, and attaches the three totals by left join,
                // so a detail with no totals still appears with NULL amounts. Total adds all six
                // amounts, treating NULL as 0. For example, 50, 30, a bill of 5000, -200 and a net
                // salary of -3000 give 1880. An employee with no reference detail gets NULL, and
                // NULL <> -1 is not true, so such employees are dropped.
                Hql = @"select 
    sorefdocdtl.ReferenceDocumentdetailid as ReferenceDocumentDetailId,
    refdoc.PRODUCTDESCRIPTION as ProductDescription ,
   a.employeeid as EmployeeId,
    a.employeecode as EmployeeCode,
    a.employeename as EmployeeName ,
    refdoc.Referencenumber as ReferenceNumber,
    refdoc.partyid as PartyId,
    refdoc.documentdate as DocumentDate,
refdoc.allocationname as ProjectName,
refdoc.partyname as PartyName,
    p.ItemNetValueGC,
    py.PayPeriodValue,
    claim.ClaimAmount,
py.NetSalary,
py.BillValue,
p.ClaimPurchase,
p.NonClaimPurchase,
    claim.NonClaimAmount,
    claim.ClaimClaimAmount,
(isnull(p.ClaimPurchase,0)+(isnull(claim.ClaimClaimAmount,0))+isnull(py.BillValue,0))+(isnull(p.NonClaimPurchase,0)+isnull(claim.NonClaimAmount,0)+isnull(py.NetSalary,0)) as Total,
':periodfromdate' as FromDate,
':periodtodate' as ToDate
from
    Memployee a
    outer apply (
    select  distinct ReferenceDocumentdetailid
    --PRODUCTDESCRIPTION 
    From tmmdetail  
      where  referenceemployeeid=a.employeeid
     )sorefdocdtl
     outer apply (
    select   b.Referencenumber,a.productdescription,b.partyid,b.documentdate,m.allocationname,p.partyname
    From tmmdetail a, Tmmhead b,mparty p,mallocation m     where
      a.documentid=b.documentid
    and b.partyid=p.partyid
   and m.allocationid=a.allocationid
      and a.documentdetailid=sorefdocdtl.ReferenceDocumentdetailid
     )refdoc
     left outer join #temp p on (p.ReferenceDocumentdetailid=sorefdocdtl.ReferenceDocumentdetailid and p.employeeid=a.employeeid and refdoc.PRODUCTDESCRIPTION=p.PRODUCTDESCRIPTION)
     left outer join #temp2 py on (py.ReferenceDocumentdetailid=sorefdocdtl.ReferenceDocumentdetailid and py.employeeid=a.employeeid) 
     left outer join #temp1 claim on (claim.ReferenceDocumentdetailid=sorefdocdtl.ReferenceDocumentdetailid and claim.employeeid=a.employeeid and refdoc.PRODUCTDESCRIPTION=claim.PRODUCTDESCRIPTION)
where 1=1
and sorefdocdtl.ReferenceDocumentdetailid<>-1
";

                // This pass has no period mapping, so the dates limit only the three totals, not
                // which details are listed.
                Hql = ApplyCrewCostReportSummary(Hql, CriteriaDTO, LoginDTO);
                Hql = ApplyCrewCostReportSummary(Hql, LoginDTO.UserCriteriaDTO, LoginDTO);
                long ParsedEmployeeId;
                // Only a parsed long reaches the text replacement below. For example, "42" stays
                // "42", while "4x" or an empty value becomes an empty string.
                EmployeeId = long.TryParse(EmployeeId, out ParsedEmployeeId) ? ParsedEmployeeId.ToString() : "";
                // Any :ouid token still left in the query text is replaced as plain text with the
                // user's work OU id.
                Hql = Hql.Replace(":ouid", LoginDTO.WorkOUId.ToString() ?? "");
                Hql = Hql.Replace(":employeeid", EmployeeId ?? "");

                // Names and values are paired by position: fromdate goes to periodfromdate, todate
                // to periodtodate, and EmployeeId to employeeid. The quoted FromDate and ToDate
                // columns in the select list carry these tokens.
                string[] Name = { "periodfromdate", "periodtodate", "employeeid" };
                object[] Valu = { fromdate, todate, EmployeeId };

                Hql = CommonFunctionFrameDAL.ChangedByNamedParam(Hql, Name, Valu);


                // Runs through the same object that created the temp tables. FirstNumber and
                // MaxResult limit the rows read from the joined result.
                IList<CrewCostSheetReportDTO> CrewCostSheetReportDTOList = GenericNhibernateLazyLoadingFrameDAL.ExceuteSelectQuerySameSession<CrewCostSheetReportDTO>(Hql, LoginDTO, FirstNumber, MaxResult, (EventLogDTO)null);






                // The connection is closed before returning, so the caller receives only the
                // serialized text.
                Result = CommonFunctionFrameDAL.SerializeJosn(CrewCostSheetReportDTOList);

                GenericNhibernateLazyLoadingFrameDAL.CloseConnection();

                return Result;

            }
            catch (Exception ex)
            {

                // Closes the connection on any failure after it was opened, then passes the
                // exception on to the caller.
                if (GenericNhibernateLazyLoadingFrameDAL != null)
                { GenericNhibernateLazyLoadingFrameDAL.CloseConnection(); }
                throw ex;
            }
            finally
            {
                CommonFunctionFrameDAL = null;
                GenericNhibernateLazyLoadingFrameDAL = null;

            }
        }

        /// <summary>
        /// Pass 1 filter helper. A null criteria object returns the query unchanged, which covers a
        /// user who has no criteria of their own.
        /// </summary>
        public string ApplyCrewCostReportSummaryDocument(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    // Each row pairs a criteria field name with the column it filters. Both period
                    // bounds point to the expense document date.
                    string[,] CriteriaMap = { { "OUId", "a.workOUId" }, { "PeriodFromDate",  "expense.documentdate" }, { "PeriodToDate",  "expense.documentdate" }, { "EmployeeId", "a.EmployeeId" } };
                    Hql = CommonFunctionFrameDAL.ApplyCriteria(Hql, CriteriaMap, CriteriaDTO, LoginDTO);
                }

                return Hql;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {

                CommonFunctionFrameDAL = null;
            }
        }
        /// <summary>
        /// Pass 2 filter helper. It maps the OU and employee to the claim's own columns and both
        /// period bounds to the claim date.
        /// </summary>
        public string ApplyCrewCostReportSummaryClaim(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    string[,] CriteriaMap = { { "OUId", "aa.ouid" }, { "PeriodFromDate", "aa.claimdate" }, { "PeriodToDate", "aa.claimdate" }, { "EmployeeId", "aa.EmployeeId" } };
                    Hql = CommonFunctionFrameDAL.ApplyCriteria(Hql, CriteriaMap, CriteriaDTO, LoginDTO);
                }

                return Hql;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {

                CommonFunctionFrameDAL = null;
            }
        }
        /// <summary>
        /// Pass 3 filter helper. It is the only mapping where the two period bounds go to different
        /// columns: the pay period's start and end.
        /// </summary>
        public string ApplyCrewCostReportSummaryPayProcess(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    string[,] CriteriaMap = { { "OUId", "aa.ouid" }, { "PeriodFromDate", "bb.fromdate" }, { "PeriodToDate", "bb.todate" }, { "EmployeeId", "aa.EmployeeId" } };
                    Hql = CommonFunctionFrameDAL.ApplyCriteria(Hql, CriteriaMap, CriteriaDTO, LoginDTO);
                }

                return Hql;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {

                CommonFunctionFrameDAL = null;
            }
        }
        /// <summary>
        /// Final-pass filter helper. It adds PartyId, which filters on the reference document's
        /// party, and has no period entries, so period criteria have no effect here.
        /// </summary>
        public string ApplyCrewCostReportSummary(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    string[,] CriteriaMap = { { "OUId", "a.workOUId" }, { "PartyId", "refdoc.PartyId" }, { "EmployeeId", "a.EmployeeId" } };
                    Hql = CommonFunctionFrameDAL.ApplyCriteria(Hql, CriteriaMap, CriteriaDTO, LoginDTO);
                }

                return Hql;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {

                CommonFunctionFrameDAL = null;
            }
        }

        #endregion

    }
}
