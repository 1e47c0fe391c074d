/*
 * Provides data access for manpower contract reports and for deleting manpower detail rows,
 * running raw SQL through a lazy-loading NHibernate DAL. Each report method reads filter values
 * from the first section of a CriteriaDTO, picks or builds a SQL text, and narrows it twice
 * through a matching Apply… helper: first with the request criteria, then with the user criteria
 * carried on LoginDTO. After that, named :tokens in the text are resolved through
 * ChangedByNamedParam, and the query runs either as a row select or through TotalCountSql. A Count
 * flag makes each report return a one-element list whose NumberOfRecords holds the total instead
 * of rows.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionHandlers;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.PayrollDAL.DTO.ManPower;

namespace Evrenia.PayrollDAL.CustomeCode.ManPower
{
    /// <summary>
    /// Each public method creates its own CommonFunctionFrameDAL and
    /// GenericNhibernateLazyLoadingFrameDAL, so no state is shared between calls.
    /// </summary>
    public class ManPowerDAL : IManPowerDAL
    {
        /// <summary>
        /// Deletes every MMANPOWERDETAIL row for the given id and commits. It returns true on
        /// success and never returns false; any failure is rethrown after a rollback.
        /// </summary>
        public bool DeleteManPowerDetail(int ManPowerId, LoginDTO LoginDTO)
        {
            // Declared outside the try so the catch can tell whether the DAL was created before
            // the failure.
            IGenericLazyLoadingFrameDAL GenericLazyLoadingFrameDAL = null;
            try
            {
                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO);

                // ManPowerId is an int, so the text placed between the quotes is only an optional
                // minus sign and digits.
                string StrQuery = "DELETE FROM MMANPOWERDETAIL WHERE MANPOWERID='" + ManPowerId.ToString() + "'";
                GenericLazyLoadingFrameDAL.ExceuteUpdateQuery(StrQuery, LoginDTO, null);

                // The delete takes effect only once Commit is called on the same DAL instance that
                // ran it.
                GenericLazyLoadingFrameDAL.Commit();

                return true;
            }
            catch(Exception Ex)
            {
                // If the DAL constructor itself threw, the reference is still null and there is
                // nothing to roll back.
                if (GenericLazyLoadingFrameDAL != null)
                {
                    GenericLazyLoadingFrameDAL.Rollback();
                }
                throw Ex;
            }
            finally
            {
                // Only drops the local reference; nothing is disposed here.
                GenericLazyLoadingFrameDAL = null;
            }
        }

        /// <summary>
        /// Type picks the report: 0 compares contracted posts plus relievers against postings, 1
        /// compares calculated days against paid days for a pay period, and any other value lists
        /// bill lines due within the window. From and to dates are required in the criteria. ouid
        /// and payperiodid are optional and stay -1 when absent.
        /// </summary>
        public List<ContractvsPostingReportDTO> GetContractvsPostingReport(int Type,int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            IGenericLazyLoadingFrameDAL GenericNhibernateLazyLoadingFrameDAL = null;
            try
            {
                string StrQuery = "", payperiodid = "-1", periodfromdate = "", periodtodate = "";
                int ouid = -1, reportType = 0;

                // A null CriteriaDTO is rejected before the DAL exists, so the catch below skips
                // the rollback for this case.
                if (CriteriaDTO == null)
                {
                    throw new NotFoundException(ExceptionMessages.UNID0172);
                }

                if (CriteriaDTO != null)
                {
                    // Only SectionCriteriaList[0] is scanned. If a field name appears twice, the
                    // last occurrence wins.
                    for (int count = 0; count < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; count++)
                    {

                        // Names are compared after lowercasing, so "PayPeriodId" and "payperiodid"
                        // both match.
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[count].FieldName.ToLower() == "payperiodid".ToLower())
                        {

                            // The value goes through Int32 and back to text, so non-numeric input
                            // throws a FormatException here and the token later receives plain
                            // integer text.
                            payperiodid = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[count].FieldValue).ToString();
                        }

                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[count].FieldName.ToLower() == "reporttype".ToLower())
                        {

                            // Parsed the same way as the other integer fields; a null FieldValue
                            // converts to 0.
                            reportType = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[count].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[count].FieldName.ToLower() == "ouid".ToLower())
                        {

                            // Stays -1 when the criteria carry no ouid.
                            ouid = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[count].FieldValue);
                        }

                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[count].FieldName.ToLower() == "periodtodate")
                        {
                            // The value is epoch-based and goes through Convert.ToInt64 and
                            // FromEpoch. It is then formatted as yyyy/MM/dd with the invariant
                            // culture, so the digits and separators don't depend on the server's
                            // culture.
                            periodtodate = CommonFunctionFrameDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[count].FieldValue)).ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
                        }

                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[count].FieldName.ToLower() == "periodfromdate")
                        {
                            periodfromdate = CommonFunctionFrameDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[count].FieldValue)).ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
                        }
                    }
                }

                // Created before the date check, so a missing date raises the exception with a
                // live DAL and the catch rolls it back.
                GenericNhibernateLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO);

                // Both dates must be present for every report type, because each query text uses
                // both date tokens.
                if (periodfromdate == "" || periodtodate == "")
                {
                    throw new NotFoundException("Please Select From and To Date From Filter");
                }

                // Posting report: contracted quantity plus relievers, minus postings that overlap
                // the window.
                if (Type == 0)
                {
                    #region Contract vs Posting Wise Report

                    // Relievers are 0 below a quantity of 6, otherwise the quantity divided by 6,
                    // rounded up. Example: quantity 12 gives 2 relievers; with 10 postings
                    // counted, Shortage is 12 + 2 - 10 = 4. A posting counts only if its planned
                    // period overlaps the window with strict bounds and its postingstatus is 0 or
                    // 1. A posting whose plantodate equals the from date is therefore excluded.
                    StrQuery = @"Declare @ouid int
            Declare @fromdate date
            Declare @todate date

            Set @ouid = (:ouid)
            Set @fromdate = ':periodfromdate'
            Set @todate   = ':periodtodate'

            select
            a.documentid as DocumentId,
            b.Documentnumber as DocumentNumber,
            b.DOCUMENTDATE as DocumentDate,
            d.partycode as PartyCode,
            d.partyname as PartyName,
            d.partyshortname as PartyShortName,
            c.PARTYBRANCHCODE as PartyBranchCode ,
            c.PARTYBRANCHNAME as PartyBranchName,
            c.PARTYBRANCHSHORTNAME as PartyBranchShortName,
            e.itemcode as ItemCode,
            e.ITEMNAME as ItemName,
            a.TRANSACTIONACTUALQUANTITY as Quantity,
            case when a.TRANSACTIONACTUALQUANTITY <6 then 0 else
             ceiling(a.TRANSACTIONACTUALQUANTITY/6)  end Relivers,
            isnull(pp.posted,0)   Posted,
            (a.TRANSACTIONACTUALQUANTITY + (
            case when a.TRANSACTIONACTUALQUANTITY <6 then 0 else
             ceiling(a.TRANSACTIONACTUALQUANTITY/6)end ) - isnull(pp.posted,0) )  Shortage  
             from
            FNcontractdetail (@ouid,@fromdate,@todate) a
            left outer join  (    select
            mmdetailid,count(PostingPositionId) Posted from  TPOSTINGPOSITION
                where
               planfromdate<@todate
            and plantodate >@fromdate
            and postingstatus in (0,1)
            group by mmdetailid
            ) pp on (a.DOCUMENTDETAILID =  pp.MMDETAILID ),
            tmmhead b,
            mpartybranch c,
            mparty d,
            mitem e
            where
                a.documentid = b.DOCUMENTID
            and b.PARTYBRANCHID = c.PARTYBRANCHID
            and c.partyid  = d.partyid
             and a.itemid    = e.itemid 
";
                    // Request criteria are applied first, then the user criteria from LoginDTO. A
                    // null set on either pass leaves the text unchanged.
                    StrQuery = ApplyContractvsPostingReport(StrQuery, CriteriaDTO, LoginDTO);
                    // Runs before ChangedByNamedParam, so the :ouid, :periodfromdate and
                    // :periodtodate tokens are still unresolved at this point.
                    StrQuery = ApplyContractvsPostingReport(StrQuery, LoginDTO.UserCriteriaDTO, LoginDTO);
                    #endregion
                }
                else if (Type == 1)
                {
                    #region Contract vs Paid Days Report

                    // @ouid is fixed at -1 here, so an ouid in the criteria does not reach the
                    // function call in this query. Attendance rows are grouped per detail: the
                    // largest WORKEDDAYS and the summed paiddays. Example: quantity 3 with 30
                    // worked days gives CalculatedDays 90, and 85 paid days leaves Shortage 5.
                    StrQuery = @"Declare @ouid int
                Declare @fromdate date
                Declare @todate date
                Declare @payperiodid int

                Set @ouid = -1
                Set @fromdate = ':periodfromdate'
                Set @todate   = ':periodtodate'
                Set @payperiodid = (:payperiodid)

                select
                a.documentid as DocumentId,
                b.Documentnumber as DocumentNumber,
                b.DOCUMENTDATE as DocumentDate,
                d.partycode as PartyCode,
                d.partyname as PartyName,
                d.partyshortname as PartyShortName,
                c.PARTYBRANCHCODE as PartyBranchCode,
                c.PARTYBRANCHNAME as PartyBranchName ,
                c.PARTYBRANCHSHORTNAME as PartyBranchShortName,
                e.itemcode as ItemCode,e.ITEMNAME as ItemName,
                a.TRANSACTIONACTUALQUANTITY as Quantity,
                case when a.TRANSACTIONACTUALQUANTITY <6 then 0 else
                 ceiling(a.TRANSACTIONACTUALQUANTITY/6)  end Relivers,
                a.TRANSACTIONACTUALQUANTITY * isnull(pp.workeddays,0) CalculatedDays ,
                isnull(pp.paiddays,0)   PaidDays,
                (a.TRANSACTIONACTUALQUANTITY * isnull(pp.workeddays,0)) - isnull(pp.paiddays,0) Shortage  
                 from
                FNcontractdetail (@ouid,@fromdate,@todate) a
                left outer join  (    select
                mmdetailid,max(WORKEDDAYS ) workeddays ,sum(paiddays) paiddays from  TMONTHLYATTENDANCE
                    where
                     PAYPERIODID = @payperiodid  
                group by mmdetailid
                ) pp on (a.DOCUMENTDETAILID =  pp.MMDETAILID ),
                tmmhead b,
                mpartybranch c,
                mparty d,
                mitem e      
                where
                    a.documentid = b.DOCUMENTID
                and b.PARTYBRANCHID = c.PARTYBRANCHID
                and c.partyid  = d.partyid
                and a.itemid    = e.itemid
";
                    // Uses the same column mapping as the posting report, because both queries
                    // alias the contract rows as a, tmmhead as b and mparty as d.
                    StrQuery = ApplyContractvsPostingReport(StrQuery, CriteriaDTO, LoginDTO);
                    StrQuery = ApplyContractvsPostingReport(StrQuery, LoginDTO.UserCriteriaDTO, LoginDTO);
                    #endregion
                }
                else
                {
                    #region Contract vs Posting Bill Report

                    // Bill report: the function takes :ouid and the two dates directly, and only
                    // lines whose nextdate is on or before the to date are kept. The date tokens
                    // sit inside single quotes, so they resolve to text literals in yyyy/MM/dd
                    // form.
                    StrQuery = @"select
                 a.documentid as DocumentId,
                 a.documentdate as DocumentDate,
                 b.documentnumber as DocumentNumber,
                 d.partyid as PartyId,
                 d.PARTYCODE as PartyCode ,
                 d.PARTYNAME as PartyName,
                 d.PARTYSHORTNAME as PartyShortName ,
                 e.PARTYBRANCHNAME as PartyBranchName ,
                 e.PARTYBRANCHCODE as PartyBranchCode,
                 e.PARTYBRANCHSHORTNAME as PartyBranchShortName,
                 a.slno as SlNo,
                 a.itemid as ItemId,
                 a.skuid as SKUId,
                 f.itemcode as ItemCode,
                 f.itemname as ItemName,
                 f.ITEMDESCRIPTION as ItemDescription ,
                 a.transactionactualquantity Quantity,
                 a.rate as Rate,
                 a.ratefc as RateFc,
                 a.transactioncurrencyid as CurrencyId, 
                 a.remarks as Remarks,
                 a.applicablefrom as ApplicableFrom,
                 a.applicableto as ApplicableTo,
                 a.processedtill as ProcessedTill, 
                 a.billingtype as BillingType,
                 a.frequency as Frequency,
                 a.textbillingtype as TextBillingType,
                 a.textfrequency as TextFrequency,
                 a.nextdate as NextDate 

                from
                FNcontractdetail (:ouid,':periodfromdate',':periodtodate') a,
                tmmhead b,
                tmmdetail c,
                mparty d,
                mpartybranch e,
                mitem f
                where
                     a.documentid = b.documentid
                and a.documentdetailid = c.DOCUMENTDETAILID
                and a.partyid  = d.PARTYID
                and b.PARTYBRANCHID  = e.PARTYBRANCHID
                and a.itemid = f.itemid
                and a.nextdate <=':periodtodate'
";
                    // Uses the BILL mapping, which points PartyId at a.partyid instead of
                    // d.partyid.
                    StrQuery = ApplyContractvsPostingBILLReport(StrQuery, CriteriaDTO, LoginDTO);
                    StrQuery = ApplyContractvsPostingBILLReport(StrQuery, LoginDTO.UserCriteriaDTO, LoginDTO);
                    #endregion
                }

                // The token names listed here are matched by position to the values array, so both
                // arrays must stay in the same order. All four are passed whichever query was
                // chosen.
                StrQuery = CommonFunctionFrameDAL.ChangedByNamedParam(StrQuery,
                    new string[] { "payperiodid",
                        "periodfromdate",
                        "periodtodate","ouid" }, new object[] { payperiodid,
                                                                periodfromdate,
                                                                periodtodate, ouid});

                // Row path. No paging arguments are passed to ExceuteSelectQuery in this method.
                if (Count == false)
                {

                    // Rows map onto ContractvsPostingReportDTO through the column aliases, so
                    // renaming an alias changes which property gets the value.
                    List<ContractvsPostingReportDTO> ContractvsPostingReportList = GenericNhibernateLazyLoadingFrameDAL.ExceuteSelectQuery<ContractvsPostingReportDTO>(StrQuery, LoginDTO);

                    GenericNhibernateLazyLoadingFrameDAL.Commit();

                    return ContractvsPostingReportList;
                }
                else
                {
                    // Count path: returns a single DTO whose only meaningful value is
                    // NumberOfRecords.
                    List<ContractvsPostingReportDTO> ContractvsPostingReportDTOList = new List<ContractvsPostingReportDTO>();

                    ContractvsPostingReportDTO ContractvsPostingReportDTO = new ContractvsPostingReportDTO();

                    // TotalCountSql gets the fully resolved row query, the same text the row path
                    // would run.
                    int TotalCount = GenericNhibernateLazyLoadingFrameDAL.TotalCountSql(StrQuery, LoginDTO);

                    ContractvsPostingReportDTO.NumberOfRecords = TotalCount;

                    ContractvsPostingReportDTOList.Add(ContractvsPostingReportDTO);

                    GenericNhibernateLazyLoadingFrameDAL.Commit();

                    return ContractvsPostingReportDTOList;
                }
            }
            catch (Exception Ex)
            {
                // Any failure after the DAL exists, including the date check, rolls back before
                // rethrowing.
                if (GenericNhibernateLazyLoadingFrameDAL != null)
                {
                    GenericNhibernateLazyLoadingFrameDAL.Rollback();
                }
                throw Ex;
            }
            finally
            {
                GenericNhibernateLazyLoadingFrameDAL = null;
            }
        }

        /// <summary>
        /// Narrows the posting and paid-days queries with a criteria set. It maps criteria
        /// attribute names to the query's column aliases, and a null criteria set returns the text
        /// unchanged.
        /// </summary>
        public string ApplyContractvsPostingReport(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    // Each row pairs an attribute name from the criteria with the qualified column
                    // in the query text. The aliases must match the query that this helper is used
                    // on.
                    string[,] CriteriaParamName = new string[,]{{"DocumentId", "a.documentid"},
                        {"PartyBranchId", "b.PARTYBRANCHID"},
                        {"PartyId", "d.partyid"},
                        {"ItemId", "a.itemid"}
                        };

                    // A fresh CommonFunctionFrameDAL is created per call, and its reference is
                    // dropped in the finally.
                    Hql = CommonFunctionFrameDAL.ApplyCriteria(Hql, CriteriaParamName, CriteriaDTO, LoginDTO);
                }

                return Hql;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                CommonFunctionFrameDAL = null;
            }
        }

        /// <summary>
        /// Same shape as ApplyContractvsPostingReport, but PartyId maps to a.partyid to suit the
        /// bill query's joins.
        /// </summary>
        public string ApplyContractvsPostingBILLReport(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    // These aliases follow the bill query: a is the contract function, b is
                    // tmmhead.
                    string[,] CriteriaParamName = new string[,]{{"DocumentId", "a.documentid"},
                        {"PartyBranchId", "b.PARTYBRANCHID"},
                        {"PartyId", "a.partyid"},
                        {"ItemId", "a.itemid"}};

                    Hql = CommonFunctionFrameDAL.ApplyCriteria(Hql, CriteriaParamName, CriteriaDTO, LoginDTO);
                }

                return Hql;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                CommonFunctionFrameDAL = null;
            }
        }

        /// <summary>
        /// Lists contract detail lines for the date window, or counts them when Count is true. The
        /// function is always called with -1 as its first argument. ouid and payperiodid are read
        /// as text without numeric conversion, defaulting to "-1" and "" respectively.
        /// </summary>
        public List<ContractDetailRegisterDTO> GetContractDetailRegister(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            IGenericLazyLoadingFrameDAL GenericNhibernateLazyLoadingFrameDAL = null;
            try
            {
                // Unlike the posting report, payperiodid defaults to an empty string here.
                string StrQuery = "", payperiodid = "", periodfromdate = "", periodtodate = "";
                string ouid = "-1";

                int reportType = 0;

                // A null CriteriaDTO throws before any DAL exists.
                if (CriteriaDTO == null)
                {
                    throw new NotFoundException(ExceptionMessages.UNID0172);
                }

                if (CriteriaDTO != null)
                {
                    // Same scan as in GetContractvsPostingReport: only the first section is read,
                    // and later duplicates overwrite earlier values.
                    for (int count = 0; count < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; count++)
                    {

                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[count].FieldName.ToLower() == "payperiodid".ToLower())
                        {

                            // Convert.ToString keeps the raw text, so no numeric check happens for
                            // this field.
                            payperiodid = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[count].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[count].FieldName.ToLower() == "reporttype".ToLower())
                        {

                            reportType = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[count].FieldValue);
                        }

                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[count].FieldName.ToLower() == "ouid".ToLower())
                        {
                            // Kept as text, so whatever the criteria hold becomes the token value
                            // unchanged.
                            ouid = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[count].FieldValue);
                        }

                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[count].FieldName.ToLower() == "periodtodate")
                        {
                            periodtodate = CommonFunctionFrameDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[count].FieldValue)).ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
                        }

                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[count].FieldName.ToLower() == "periodfromdate")
                        {
                            periodfromdate = CommonFunctionFrameDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[count].FieldValue)).ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
                        }
                    }
                }

                // Created before the date check, so a missing-date exception is followed by a
                // rollback in the catch.
                GenericNhibernateLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO);

                // Both dates are required even for the count query, because its FROM clause also
                // uses both tokens.
                if (periodfromdate == "" || periodtodate == "")
                {
                    throw new NotFoundException("Please Select From and To Date From Filter");
                }

                // The query text is chosen before the criteria are applied. Both texts share the
                // same FROM and WHERE lines, so each criteria pass narrows them the same way.
                if (Count == false)
                {

                    // where 1=1 keeps the clause valid while every join condition, and any added
                    // line, starts with and. Nine sources are inner-joined, so a detail line
                    // missing any currency, allocation or SKU match drops out of the result.
                    StrQuery = @"select
               a.documentid as DocumentId,
               b.DOCUMENTNUMBER as DocumentNumber,
               b.DOCUMENTDATE as DocumentDate,
               p.PARTYCODE as PartyCode,
               p.PARTYNAME as PartyName,
               pb.PARTYBRANCHCODE as PartyBranchCode,
               pb.PARTYBRANCHNAME as PartyBranchName,
               i.ITEMCODE as ItemCode,
               i.ITEMNAME as ItemName,
               mc.CURRENCYCODE as Currency,
               s.SKUCODE as SKUCode,
               s.SKUNAME as SKUName,
               a.TRANSACTIONACTUALQUANTITY as Quantity,
               a.ratefc as RateFc,
               a.RATE as Rate,
               a.ITEMNETvalue as ItemNetValue,
               a.remarks as Remarks,
               a.PROCESSEDTILL as ProcessedTill,
               ma.ALLOCATIONNAME as AllocationName,
               ma.ALLOCATIONSHORTNAME as AllocationShortName,
               a.TextBILLINGTYPE as BillingType,
               a.TextFrequency as Frequency,
               a.TextPriceType as PriceType,
               a.TexTPRICEFIXTYPE as PriceFixType,
               a.TextPREPOSTTYPE as PrePostType,
               a.TextPartialperiod as PartialPeriod,
               a.APPLICABLEFROM as ApplicableFrom,
               a.APPLICABLETO as ApplicableTo,
               a.periodfrom as PeriodFrom,
               a.periodto as PeriodTo,
               a.DOCUMENTSTATUS as DocumentStatus,
               a.Textdocumentstatus as TextDocumentStatus,
               a.BILLVALUEDETAIL as BillValueDetail,
               a.nextdate as NextDate
               from 
               FNcontractdetail (-1,':periodfromdate',':periodtodate') a,
               tmmhead b,
               TMMDETAIL c,
               MPARTY p,
               MPARTYBRANCH pb,
               MITEM i,
               MSKU s,
               MCURRENCY mc,
               MALLOCATION ma
               where 1=1
               and a.documentid =b.DOCUMENTID 
               and a.DOCUMENTDETAILID =c.DOCUMENTDETAILID 
               and b.DOCUMENTID =c.DOCUMENTID 
               and a.PARTYBRANCHID =pb.PARTYBRANCHID 
               and a.PARTYID =p.PARTYID 
               and i.ITEMID =a.itemid 
               and a.TRANSACTIONCURRENCYID =mc.CURRENCYID 
               and a.allocationid =ma.ALLOCATIONID 
               and s.SKUID =a.skuid
";

                }

                else
                {
                    // Counting a.documentid over the same joins. The result column is aliased
                    // DocumentId but holds the count.
                    StrQuery = @"select
               count(a.documentid) as DocumentId
                    from 
               FNcontractdetail (-1,':periodfromdate',':periodtodate') a,
               tmmhead b,
               TMMDETAIL c,
               MPARTY p,
               MPARTYBRANCH pb,
               MITEM i,
               MSKU s,
               MCURRENCY mc,
               MALLOCATION ma
               where 1=1
               and a.documentid =b.DOCUMENTID 
               and a.DOCUMENTDETAILID =c.DOCUMENTDETAILID 
               and b.DOCUMENTID =c.DOCUMENTID 
               and a.PARTYBRANCHID =pb.PARTYBRANCHID 
               and a.PARTYID =p.PARTYID 
               and i.ITEMID =a.itemid 
               and a.TRANSACTIONCURRENCYID =mc.CURRENCYID 
               and a.allocationid =ma.ALLOCATIONID 
               and s.SKUID =a.skuid 
";
                }

                // Request criteria first, then the user criteria from LoginDTO; a null set on
                // either pass is skipped.
                StrQuery = ApplyContractDetailRegisterReport(StrQuery, CriteriaDTO, LoginDTO);
                StrQuery = ApplyContractDetailRegisterReport(StrQuery, LoginDTO.UserCriteriaDTO, LoginDTO);

                // The same four token names are passed as in the posting report, in the same order
                // as the values array.
                StrQuery = CommonFunctionFrameDAL.ChangedByNamedParam(StrQuery,
                    new string[] { "payperiodid",
                        "periodfromdate",
                        "periodtodate","ouid" }, new object[] { payperiodid,
                                                                periodfromdate,
                                                                periodtodate,ouid});


                if (Count == false)
                {

                    // This report passes FirstNumber and MaxResult, so the row path is paged.
                    List<ContractDetailRegisterDTO> ContractDetailRegister = GenericNhibernateLazyLoadingFrameDAL.ExceuteSelectQuery<ContractDetailRegisterDTO>(StrQuery, LoginDTO, FirstNumber, MaxResult);

                    GenericNhibernateLazyLoadingFrameDAL.Commit();

                    return ContractDetailRegister;
                }
                else
                {
                    List<ContractDetailRegisterDTO> ContractDetailRegisterDTOList = new List<ContractDetailRegisterDTO>();

                    ContractDetailRegisterDTO ContractDetailRegisterDTO = new ContractDetailRegisterDTO();

                    // TotalCountSql receives the count-shaped text chosen above, not the row
                    // query.
                    int TotalCount = GenericNhibernateLazyLoadingFrameDAL.TotalCountSql(StrQuery, LoginDTO);

                    ContractDetailRegisterDTO.NumberOfRecords = TotalCount;

                    ContractDetailRegisterDTOList.Add(ContractDetailRegisterDTO);

                    GenericNhibernateLazyLoadingFrameDAL.Commit();

                    return ContractDetailRegisterDTOList;
                }
            }
            catch (Exception Ex)
            {
                if (GenericNhibernateLazyLoadingFrameDAL != null)
                {
                    GenericNhibernateLazyLoadingFrameDAL.Rollback();
                }
                throw Ex;
            }
            finally
            {
                GenericNhibernateLazyLoadingFrameDAL = null;
            }
        }

        /// <summary>
        /// Maps register criteria to the contract function's columns. A null criteria set leaves
        /// the text unchanged.
        /// </summary>
        public string ApplyContractDetailRegisterReport(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    string[,] CriteriaParamName = new string[,]{

                        {"PeriodFromDate","a.periodfrom"},
                        {"PeriodToDate","a.periodto"},
                       {"OUId","a.OUID"},
                        {"FromDocumentId","a.documentid"},
                        {"ToDocumentId","a.documentid"},
                         {"PartyBranchId","b.PARTYBRANCHID"},
                         {"PartyId","a.partyid"},
                         {"ItemId","a.itemid"},
                         {"SKUId","a.SKUId"},
                         {"AllocationId","a.AllocationId"},
                         {"BillingType","a.BillingType"},
                         {"Frequency","a.Frequency"},
                         {"PriceType","a.PriceType"},
                         {"PrePostType","a.PrePostType"},
                         {"PartialPeriod","a.PartialPeriod"},
                         {"PriceFixType","a.PriceFixType"},
                         {"DocumentStatus","a.DocumentStatus"}
                    };

                    Hql = CommonFunctionFrameDAL.ApplyCriteria(Hql, CriteriaParamName, CriteriaDTO, LoginDTO);
                }

                return Hql;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                CommonFunctionFrameDAL = null;
            }
        }

        /// <summary>
        /// Type selects the grouping: 0 is client plus site, 1 is location, 2 is client, 3 is site.
        /// SubType 0 gives the summary columns; any other SubType adds client and site counts.
        /// Postings and employees are taken as of the current server time.
        /// </summary>
        public List<PostingSummaryStatusReportDTO> GetPostingDetailSummaryStatusReport(int Type, int SubType, int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            IGenericLazyLoadingFrameDAL GenericNhibernateLazyLoadingFrameDAL = null;
            try
            {
                // Created before the null check, and this method never calls Commit or Rollback;
                // its catch only rethrows.
                GenericNhibernateLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO);

                // Dates here are formatted dd/MMM/yyyy, with the month as an invariant-culture
                // abbreviation, not the yyyy/MM/dd used by the other reports.
                string StrQuery = "", periodfromdate = "", periodtodate = "", ougroupid = "";
                string fields = "";

                // Null criteria fail with a different message code from the other reports.
                if (CriteriaDTO == null)
                {
                    throw new NotFoundException(ExceptionMessages.UNID0077);
                }

                // Only the first section is scanned; a later duplicate field overwrites an earlier
                // value.
                for (int count = 0; count < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; count++)
                {


                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[count].FieldName.ToLower() == "periodfromdate")
                    {
                        periodfromdate = CommonFunctionFrameDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[count].FieldValue)).ToString("dd/MMM/yyyy", CultureInfo.InvariantCulture);
                    }

                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[count].FieldName.ToLower() == "periodtodate")
                    {
                        periodtodate = CommonFunctionFrameDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[count].FieldValue)).ToString("dd/MMM/yyyy", CultureInfo.InvariantCulture);
                    }

                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[count].FieldName.ToLower() == "ougroupid".ToLower())
                    {
                        ougroupid = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[count].FieldValue);
                    }
                }

                // fields is inserted at :fields and ends with a comma and newline, so the :type
                // column follows it directly. A Type outside 0–3 leaves fields empty.
                if (Type == 0)
                {
                    fields = @"p.partyid as Id,p.partycode as Code,p.partyname  as Name,pb.partybranchid as SiteId,pb.partybranchcode as SiteCode,pb.partybranchname  as SiteName,
";
                }

                if (Type == 1)
                {
                    fields = @"l.locationid as Id,l.locationcode as Code,l.locationname  as Name,
";
                }

                if (Type == 2)
                {
                    fields = @"p.partyid as Id,p.partycode as Code,p.partyname  as Name,
";
                }

                if (Type == 3)
                {
                    fields = @"pb.partybranchid as Id,pb.partybranchcode as Code,pb.partybranchname  as Name,
";
                }

                // Both SubType branches use the same joins; they differ only in the selected
                // aggregates.
                if (Count == false)
                {
                    if (SubType == 0)
                    {
                        #region Summary Status report
                        // Postings join only when active at getdate(), meaning FROMDATE on or
                        // before now and todate on or after now. Employees are counted with
                        // distinct, so several postings for one employee count once. Male and
                        // female counts split on SEX 0 and 1, and temporary postings are counted
                        // by a fixed postingtypeid.
                        StrQuery = @"Select 
            cont.ouid as OUId, 
            :fields
            :type as Type, 
            count(distinct cont.itemid)  NoofRoles,
            sum(cont.TRANSACTIONACTUALQUANTITY)  NoofPosts, 
            count(distinct pp.Employeeid)  NoofEmployeesPosted,
            count(distinct case when e.SEX = 0 then  pp.Employeeid end)  NoofMalePosted,
            count(distinct case when e.SEX = 1 then  pp.Employeeid end)  NoofFemalePosted, 
            sum(case when pp.postingtypeid in (-1199999694) then 1 else 0 end) NoofTemporaryPosting 
            from  
            FNcontractdetail (-1,':periodfromdate',getdate()) cont
            left outer join TPOSTINGPOSITION pp on (
            cont.DOCUMENTDETAILID = pp.MMDETAILID and pp.FROMDATE <=getdate() 
            and pp.todate > = getdate())
            left outer join MEMPLOYEE e on (pp.EMPLOYEEID = e.EMPLOYEEID),
            MPARTYBRANCH pb,
            mparty p,
            mlocation l 
            Where
            cont.PARTYBRANCHID = pb.PARTYBRANCHID 
            and cont.partyid  = p.partyid
            and cont.allocationid = l.LOCATIONID
";
                        #endregion
                    }
                    else
                    {
                        #region Detail Status report

                        // Adds NoofClients and NoofSites as distinct counts on top of the summary
                        // columns. The date window starts at :periodfromdate and ends at
                        // getdate().
                        StrQuery = @"Select 
              cont.ouid as OUId, 
                :fields
             :type as Type, 
              count(distinct cont.partyid)  NoofClients,
              count(distinct cont.partybranchid)  NoofSites,  
              count(distinct cont.itemid)  NoofRoles,
              sum(cont.TRANSACTIONACTUALQUANTITY)  NoofPosts, 
              count(distinct pp.Employeeid)  NoofEmployeesPosted,  count(distinct case when e.SEX = 0 then  pp.Employeeid end)  NoofMalePosted,
              count(distinct case when e.SEX = 1 then  pp.Employeeid end)  NoofFemalePosted, 
              sum(case when pp.postingtypeid in (-1199999694) then 1 else 0 end) NoofTemporaryPosting 
             from  
              FNcontractdetail (-1,':periodfromdate',getdate()) cont
              left outer join TPOSTINGPOSITION pp on (
              cont.DOCUMENTDETAILID = pp.MMDETAILID and pp.FROMDATE <=getdate() 
              and pp.todate > = getdate())
              left outer join MEMPLOYEE e on (pp.EMPLOYEEID = e.EMPLOYEEID),
              MPARTYBRANCH pb,
              mparty p,
              mlocation l 
             Where
              cont.PARTYBRANCHID = pb.PARTYBRANCHID 
              and cont.partyid  = p.partyid
              and cont.allocationid = l.LOCATIONID
";
                        #endregion
                    }
                }
                else
                {
                    // Count path. The same grouping is appended below, so each COUNT(*) query
                    // returns one row per group.
                    if (SubType == 0)
                    {
                        #region Summary Status report count

                        StrQuery = @"Select 
               COUNT(*)           
               from  
               FNcontractdetail (-1,':periodfromdate',getdate()) cont
               left outer join TPOSTINGPOSITION pp on (
               cont.DOCUMENTDETAILID = pp.MMDETAILID and pp.FROMDATE <=getdate() 
               and pp.todate > = getdate())
               left outer join MEMPLOYEE e on (pp.EMPLOYEEID = e.EMPLOYEEID),
               MPARTYBRANCH pb,
               mparty p,
               mlocation l 
               Where
               cont.PARTYBRANCHID = pb.PARTYBRANCHID 
               and cont.partyid  = p.partyid
               and cont.allocationid = l.LOCATIONID
";
                        #endregion
                    }
                    else
                    {
                        #region Detail status count

                        StrQuery = @"Select 
               COUNT(*)       
               from  
               FNcontractdetail (-1,':periodfromdate',getdate()) cont
               left outer join TPOSTINGPOSITION pp on (
               cont.DOCUMENTDETAILID = pp.MMDETAILID and pp.FROMDATE <=getdate() 
               and pp.todate > = getdate())
               left outer join MEMPLOYEE e on (pp.EMPLOYEEID = e.EMPLOYEEID),
               MPARTYBRANCH pb,
               mparty p,
               mlocation l 
               Where
                  cont.PARTYBRANCHID = pb.PARTYBRANCHID 
              and cont.partyid  = p.partyid
              and cont.allocationid = l.LOCATIONID 
";

                        #endregion
                    }
                }

                // Criteria are applied before the group by is added, so the group by ends the
                // statement.
                StrQuery = ApplyPostingSummaryStatusReport(StrQuery, CriteriaDTO, LoginDTO);
                StrQuery = ApplyPostingSummaryStatusReport(StrQuery, LoginDTO.UserCriteriaDTO, LoginDTO);

                {
                    // Each group by lists cont.ouid plus exactly the columns that fields selected
                    // for the same Type. Changing one side requires changing the other. A Type
                    // outside 0–3 appends nothing.
                    if (SubType == 0)
                    {
                        if (Type == 0)
                        {
                            StrQuery += @"group by  cont.ouid,p.partyid,p.partycode,p.partyname,pb.partybranchid ,pb.partybranchcode ,pb.partybranchname  
";
                        }

                        if (Type == 1)
                        {
                            StrQuery += @"group by  cont.ouid,l.locationid,l.locationcode,l.locationname 
";
                        }

                        if (Type == 2)
                        {
                            StrQuery += @"group by  cont.ouid,p.partyid,p.partycode,p.partyname 
";
                        }

                        if (Type == 3)
                        {
                            StrQuery += @"group by  cont.ouid,pb.partybranchid,pb.partybranchcode,pb.partybranchname
";
                        }
                    }
                    else
                    {
                        if (Type == 0)
                        {
                            StrQuery += @"group by  cont.ouid,p.partyid,p.partycode,p.partyname,pb.partybranchid ,pb.partybranchcode ,pb.partybranchname  
";
                        }

                        if (Type == 1)
                        {
                            StrQuery += @"group by  cont.ouid,l.locationid,l.locationcode,l.locationname 
";
                        }

                        if (Type == 2)
                        {
                            StrQuery += @"group by  cont.ouid,p.partyid,p.partycode,p.partyname 
";
                        }

                        if (Type == 3)
                        {
                            StrQuery += @"group by  cont.ouid,pb.partybranchid,pb.partybranchcode,pb.partybranchname
";
                        }
                    }
                }

                // Values are matched to token names by position. :type receives the integer Type,
                // and :fields receives the fragment chosen above.
                StrQuery = CommonFunctionFrameDAL.ChangedByNamedParam(StrQuery,
                    new string[] { "periodfromdate",
                        "periodtodate","fields","type","ougroupid"}, new object[] { 
                                                          periodfromdate,
                                                          periodtodate, fields,Type,ougroupid});

                // The row path is paged with FirstNumber and MaxResult.
                if (Count == false)
                {
                    List<PostingSummaryStatusReportDTO> PostingSummaryStatusReportList = GenericNhibernateLazyLoadingFrameDAL.ExceuteSelectQuery<PostingSummaryStatusReportDTO>(StrQuery, LoginDTO, FirstNumber, MaxResult);

                    return PostingSummaryStatusReportList;
                }
                else
                {
                    List<PostingSummaryStatusReportDTO> PostingSummaryStatusReportDTOList = new List<PostingSummaryStatusReportDTO>();

                    PostingSummaryStatusReportDTO PostingSummaryStatusReportDTO = new PostingSummaryStatusReportDTO();

                    // This is the only report that calls TotalCountSql with the extra true
                    // argument, which it needs because the count text here is grouped.
                    int TotalCount = GenericNhibernateLazyLoadingFrameDAL.TotalCountSql(StrQuery, LoginDTO, true);

                    PostingSummaryStatusReportDTO.NumberOfRecords = TotalCount;

                    PostingSummaryStatusReportDTOList.Add(PostingSummaryStatusReportDTO);

                    return PostingSummaryStatusReportDTOList;
                }
            }
            catch (Exception Ex)
            {
                // Rethrows without a rollback; no transaction calls are made anywhere in this
                // method.
                throw Ex;
            }
            finally
            {
                GenericNhibernateLazyLoadingFrameDAL = null;
            }
        }

        /// <summary>
        /// Maps status-report criteria to columns of the contract function, location and site
        /// aliases. A null criteria set leaves the text unchanged.
        /// </summary>
        public string ApplyPostingSummaryStatusReport(string sql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    // InchargeId filters on the site's incharge column through alias pb, so this
                    // mapping only works on queries that join MPARTYBRANCH as pb.
                    string[,] CriteriaParamName = new string[,]{{"OUId", "cont.OUID"},
                        {"LocationId", "l.locationid"},
                        {"PartyBranchId", "cont.PARTYBRANCHID"},
                        {"PartyId", "cont.partyid"},
                        {"InchargeId", "pb.inchargeid"}                       
                    };

                    sql = CommonFunctionFrameDAL.ApplyCriteria(sql, CriteriaParamName, CriteriaDTO, LoginDTO);
                }

                return sql;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                CommonFunctionFrameDAL = null;
            }
        }
    }
}
