/*
 * Holds SQL text as public string constants and runs nothing itself; callers execute the text and
 * bind the named placeholders. The POST_TO_ queries read TTDSCHALLAN and TTDSCHALLANDETAIL and
 * produce rows whose column aliases line up with the columns GET_TDS_POSTED_VERIFICATION_REPORT
 * later reads from TTDSRETURN, TTDSRETURNBATCH, TTDSRETURNCHALLAN, TTDSRETURNEMPLOYEE,
 * TTDSSALARYDETAIL, TTDSSECTION16 and TTDSSECTION6A. Each POST_TO_ query filters on the same four
 * placeholders (:ouid, :periodid, :formtype, :periodtype), so one set of values selects one slice
 * of challans across all of them. The remaining constants are read-only lookups: pay process rows
 * with TDS, a printable challan report, the posted-return report and a return id search. The class
 * keeps no state and needs no call order.
 */
using System;
using System.Xml.XPath;
using System.Data.Common;
using Console = System.Console;
namespace Evrenia.PayrollDAL.Query
{ /// <summary> 
  /// This class  consists of the Query definitions for anything related to TDSChallan selection . 
  /// </summary> 
    public class TDSChallanQueryBuilder
    {
        #region GETLOADTDSCHALLAN

        /// <summary>
        /// Returns one row per pay process whose add-on row has F_TDSTOTALAMOUNT above zero,
        /// carrying employee identity, the IT, surcharge, cess, interest and other TDS parts,
        /// deduction and payment dates from the pay period, and NETSALARY as AmountPaid. The six
        /// tables use comma joins, so a row drops out when any link is missing. That includes pay
        /// processes whose organization unit has no MADDRESS row matching its DEFAULTADDRESSID,
        /// even though no address column is selected. The filter text contains no placeholders, so
        /// the result spans every organization unit and period unless the caller adds conditions.
        /// </summary>
        public const string GET_LOAD_TDS_CHALLAN = @"Declare @ouid int 
             Declare @fromdate date 
             Declare @todate date 
             Declare @tan	nvarchar(100) 
             Declare @payperiodid int 
             Declare @minorheadid  int 
             Declare @formtype	tinyint                 
             Declare @paytaxtypeid   int             
             Select 
                a.employeeid as EmployeeId,
                a.employeecode as EmployeeCode,
                a.employeename as EmployeeName,
                D.F_ITAMOUNT as ITAmount,
                D.F_SCAMOUNT as SCAmount,
                D.F_CESSAMOUNT  as CessAmount,
                D. F_TDSAMOUNT as TDSAmount,
                D.F_TDSINTERESTAMOUNT  as TDSInterestAmount,
                D.F_TDSOTHERAMOUNT      as TDSOtherAmount,
                D.F_TDSTOTALAMOUNT   as  TDSTotalDeductedAmount,
                E.ACCOUNTDATE  as DateOfDeduction,          
                E.PAYDATE     as   DateOfPayment,
                B.NETSALARY   as   AmountPaid
             From 
                memployee a,
                TPAYPROCESS B,
                MORGANIZATIONUNIT C,
                TPAYPROCESSADDON D,
                MPAYPERIOD E,
                MADDRESS F 
             Where 
                A.EMPLOYEEID  = B.EMPLOYEEID 
                AND B.OUID  = C.OUID  
                AND B.PAYPROCESSID  =D.PAYPROCESSID  
                AND B.PAYPERIODID =  E.PAYPERIODID 
                AND C.DEFAULTADDRESSID = F.ADDRESSID  
                AND d.F_TDSTOTALAMOUNT>0  
";

        #endregion

        #region POST_TO_TTDSRETURN
        
        /// <summary>
        /// Builds one row per distinct (OUID, PERIODID, FORMTYPE, PERIODTYPE) group of challans
        /// with TDSCHALLANID other than -1, narrowed to the bound placeholders. With all four
        /// bound, this is usually a single row. TdsReturnId is -1500000001 plus the row number, so
        /// the first row gets -1500000000 and the second -1499999999, while FileSequence is the
        /// plain row number. FileType maps form type 0 to 'SL1', 1 to 'NS1' and 3 to '27EQ'. Any
        /// other value, such as 2, has no branch and yields NULL. TAN and PAN come from the
        /// MADDRESS row whose OBJECTID is the unit and whose OBJECTTYPEID equals the fixed value in
        /// the filter.
        /// </summary>
        public const string POST_TO_TTDSRETURN = @"Select 
               -1500000001 + ROW_NUMBER() over ( order by ch.OUID,ch.PERIODID,ch.FORMTYPE,ch.PERIODTYPE ) as TdsReturnId,
               case when ch.FORMTYPE = 0 then 'SL1' when ch.FORMTYPE =1 then 'NS1' when ch.FORMTYPE =3 then '27EQ' end as FileType, 
               GETDATE() as FileDate, 
               ROW_NUMBER() over (order by ch.OUID,ch.PERIODID,ch.FORMTYPE,ch.PERIODTYPE )  as FileSequence,  
               1 as TotalBatches, 
               address.TAN as TAN,  
               address.PAN as PAN,
               ch.OUID as OUId,
               ch.PERIODID as PeriodId,
               1 as Version,
               1 as Status,
               -1 as CreatedById,
               GETDATE() as CreatedOn,
               -1 as ModifiedById,
               GETDATE() as ModifiedOn           
             from 
               (select distinct OUID,PERIODID,FORMTYPE,PERIODTYPE from TTDSCHALLAN where TDSCHALLANID <> -1) ch, MORGANIZATIONUNIT ou, MADDRESS address
             where 
               ch.OUID = ou.OUID
               and address.OBJECTTYPEID =-1899999977   
               and address.OBJECTID =ou.OUID
               and ch.OUID =:ouid
               and ch.PeriodId =:periodid
               and ch.FORMTYPE =:formtype
               and ch.PERIODTYPE =:periodtype 
";

        #endregion

        #region POST_TO_TTDSRETURNBATCH
        
        /// <summary>
        /// Groups challans with id other than -1 by unit, period, form type, period type,
        /// assessment year and financial year. NumberOfChallan counts the challans and
        /// TotalDepositAmount sums TOTALTAXDEPOSITED. Ids start at -1499999999 for the first group,
        /// and SlNo and RunSlNo both equal the row number. AssessmentYear and FinancialYear join
        /// the first four characters of the GCMCODE with characters 8 and 9. For a code of
        /// '2023-2024' that gives '2023' plus '24', cast to 202324. FormNumber maps form types 0 to
        /// 3 to '24Q', '26Q', '27Q' and '27EQ', and Period maps 0 to 3 to 'Q1' to 'Q4'. Unmatched
        /// values yield NULL. The many '' and 0 columns are constant placeholders.
        /// </summary>
        public const string POST_TO_TTDSRETURNBATCH = @"Select            
              -1500000000 + ROW_NUMBER() over (order by ch.OUID,ch.PERIODID,ch.FORMTYPE,ch.PERIODTYPE,ch.ASSESSMENTYEARID,ch.FINANCIALYEARID  ) as    TdsReturnBatchId,           
              -1 as    TdsReturnId,
               ROW_NUMBER() over (order by ch.OUID,ch.PERIODID,ch.FORMTYPE,ch.PERIODTYPE,ch.ASSESSMENTYEARID,ch.FINANCIALYEARID  ) as SlNo,
               ROW_NUMBER() over (order by ch.OUID,ch.PERIODID,ch.FORMTYPE,ch.PERIODTYPE,ch.ASSESSMENTYEARID,ch.FINANCIALYEARID  ) as RunSlNo,
               1 as BatchNumber,
               ch.NUMBEROFCHALLAN as NumberOfChallan, 
               case when ch.FORMTYPE = 0 then '24Q' when ch.FORMTYPE =1 then '26Q' when ch.FORMTYPE =2 then '27Q' when ch.FORMTYPE =3 then '27EQ' end as FormNumber, 
               1 as IsPreviousPeriodOfField, 
               '' as PreviousTokenNumber,
               address.TAN as TAN,
               address.PAN as PAN,           
               cast(substring(cast(assperiod.GCMCODE as nvarchar(10)),1,4)+ substring(cast(assperiod.GCMCODE as nvarchar(10)),8,2) as numeric(8)) as AssessmentYear,         
               cast(substring(cast(finperiod.GCMCODE as nvarchar(10)),1,4)+ substring(cast(finperiod.GCMCODE as nvarchar(10)),8,2) as numeric(8)) as FinancialYear,
               case when ch.PERIODTYPE =0 then 'Q1' when ch.PERIODTYPE =1 then 'Q2' when ch.PERIODTYPE = 2 then 'Q3' when ch.PERIODTYPE = 3 then 'Q4' end as Period,
               comp.COMPANYNAME as Name,
               brch.BRANCHNAME as Branch,
               address.ADDRESSLINE1 as Address1,
               address.ADDRESSLINE2 as Address2,
               address.ADDRESSLINE3 as Address3,
               address.ADDRESSLINE4 as Address4,
               address.ADDRESSLINE5 as Address5,
               stat.GSTSTATECODE as State,
               stat.STATENAME as StateName,
               address.ZIPCODE as PinCode,
               address.MAIL as EMail,
               city.STDCODE as StdCode, 
               address.PHONE as Phone,
               0 as IsAddressChanged, 
               '' as AlternateStdCode,  
               address.PHONE as AlternatePhone,
               address.MAIL as AlternateEMail,
               'K' as DeductorType, 
               '' as PersonName, 
               '' as Designation, 
               '' as PAddress1,
               '' as PAddress2,
               '' as PAddress3,
               '' as PAddress4,
               '' as PAddress5,
               '' as PState,
               '' as PPinCode,
               '' as PEMail,
               '' as PStdCode, 
               '' as PPhone,
               '' as PMobile,
               '' as PPan,
               0 as IsPAddressChanged, 
               '' as PAlternateSTDCode, 
               '' as PAlternatePhone, 
               '' as PAlrernateEMail, 
               ch.SUMOFTOTALTAXDEPOSITED as TotalDepositAmount,
               '0' as CountOfRecords,
               '' as TotalGrossInCome,
               '' as PAOCode, 
               '' as PAORegistrationNumber,    
               '' as DDOCode, 
               '' as DDORegistrationNumber,  
               '' as Ministry, 
               '' as MinistryNameOther,
               '' as AIN,  
               address.GSTIN as GSTIN
             From 
            
               (select  OUID,PERIODID,FORMTYPE,PERIODTYPE,ASSESSMENTYEARID,FINANCIALYEARID,count(TDSCHALLANID) as NUMBEROFCHALLAN,sum(TOTALTAXDEPOSITED) as SUMOFTOTALTAXDEPOSITED from TTDSCHALLAN where TDSCHALLANID <> -1 group by OUID,PERIODID,FORMTYPE,PERIODTYPE,ASSESSMENTYEARID,FINANCIALYEARID) ch,
               MORGANIZATIONUNIT ou, MADDRESS address,           
               MGCM assperiod,MGCM finperiod,
               MCOMPANY comp,MBRANCH brch,MSTATE stat,MCITY city 
             where 1=1 
               and ch.OUID =ou.ouid 
               and address.OBJECTTYPEID =-1899999977 
               and address.OBJECTID =ou.OUID             
               and ch.ASSESSMENTYEARID = assperiod.GCMID 
               and ch.FINANCIALYEARID = finperiod.GCMID 
               and ou.COMPANYID =comp.COMPANYID 
               and ou.BRANCHID = brch.BRANCHID 
               and address.STATEID = stat.STATEID 
               and address.cityid = city.cityid
               and ch.OUID =:ouid
               and ch.PeriodId =:periodid
               and ch.FORMTYPE =:formtype
               and ch.PERIODTYPE =:periodtype 
";

        #endregion

        #region POST_TO_TTDSRETURNCHALLAN
        
        /// <summary>
        /// Produces one row per challan matching the placeholders. Inner joins to the detail count,
        /// the bank branch and the count subquery drop any challan without TTDSCHALLANDETAIL rows
        /// or without a matching bank branch. SlNo and RunSlNo hold how many TTDSCHALLAN rows share
        /// the challan's id, and CountOfDeductee counts its detail rows. TdsReturnChallanId starts
        /// at -1499999999 and TdsReturnBatchId at -1500000000, both ordered by TDSCHALLANID.
        /// TotalAmount adds IT, cess, interest, fee and others but leaves out surcharge, while
        /// AnnexureTotal adds IT, surcharge and cess only. In SQL, a NULL in any term makes that
        /// sum NULL. IsBookOrCash is 0 when VOUCHERID is -1 and 1 otherwise.
        /// </summary>
        public const string POST_TO_TTDSRETURNCHALLAN = @"Select 
               -1500000000 + ROW_NUMBER() over (order by ch.TDSCHALLANID ) as    TdsReturnChallanId,
               ch.TDSCHALLANID  as    TdsReturnId,
               -1500000001 + ROW_NUMBER() over (order by ch.TDSCHALLANID ) as    TdsReturnBatchId,
               chcount.total SlNo,
               chcount.total  as RunSlNo,
               chdet.total as CountOfDeductee,
               1 as IsNillChallan, 
               ch.ChallanNumber as ChallanSerialNumber,
               NULL as  LastChallanNumber,
               NULL as DDOSerialNumber,
               bnkbrh.IFSC as BankBranchCode,
               ch.DATEOFCHALLAN as DateOfBankChallan,
               ch.TOTALIT as ITAmount,
               ch.totalsc as SCAmount,
               ch.TOTALCESS as CessAmount,
               ch.TOTALINTEREST as InterestAmount,
               ch.TOTALOTHERS as OtherAmount,
               (ch.TOTALIT + ch.TOTALCESS + ch.TOTALINTEREST + ch.fee + ch.TOTALOTHERS) as TotalAmount,
               ch.TOTALTAXDEPOSITED as AnnexureDeposit,
               ch.TOTALIT as AnnexureIt, 
               ch.totalsc as AnnexureSc, 
               ch.TOTALCESS as AnnexureCess, 
               (ch.TotalIT +ch.TotalSC+ch.TotalCess) as AnnexureTotal, 
               ch.TOTALINTEREST as AnnexureInterest, 
               ch.TOTALOTHERS as AnnexureOthers, 
               case when ch.VOUCHERID = -1 then 0 else 1 end as  IsBookOrCash, 
               ch.FEE as FeeAmount, 
               NULL as MinorChallanHead, 
               ch.TDSCHALLANID  as TdsChallanId 
             From 
               TTDSCHALLAN ch,
               (select TDSCHALLANID,count(*) total from TTDSCHALLAN  GROup by TDSCHALLANID) chcount,
               (select TDSCHALLANID,count(*) total from TTDSCHALLANDETAIL  GROup by TDSCHALLANID) chdet,           
                 MBANKBRANCH bnkbrh
             where 1=1 
               and ch.TDSCHALLANID = chcount.TDSCHALLANID
               and ch.TDSCHALLANID =chdet.tdschallanid          
               and ch.BANKBRANCHID = bnkbrh.BANKBRANCHID
               and ch.OUID =:ouid
               and ch.PeriodId =:periodid
               and ch.FORMTYPE =:formtype
               and ch.PERIODTYPE =:periodtype
";

        #endregion

        #region POST_TO_TTDSRETURNEMPLOYEE
        
        /// <summary>
        /// Produces one row per challan detail line, meaning one per employee on a challan matching
        /// the placeholders, joined to MEMPLOYEE for code, name and PAN. The chcount subquery
        /// numbers every challan with id other than -1 by CHALLANNUMBER across all units and
        /// periods, before the placeholder filter applies. So SlNo is the challan's position in
        /// that global order: with challan numbers 5, 9 and 12, the challan numbered 9 gets SlNo 2.
        /// RunSlNo is the detail line's own SLNO. TdsReturnChallanId is -1500000001 plus the row
        /// number, so it starts at -1500000000, and TdsReturnId is copied from TDSCHALLANID.
        /// </summary>
        public const string POST_TO_TTDSRETURNEMPLOYEE = @"Select 
               -1500000000 + ROW_NUMBER() over (order by ch.TDSCHALLANID ) as    TdsReturnEmployeeId,
               ch.TDSCHALLANID  as    TdsReturnId,
               -1500000001 + ROW_NUMBER() over (order by ch.TDSCHALLANID ) as    TdsReturnChallanId,
               chcount.total SlNo,
               chdet.SLNO  as RunSlNo,
               null as DeducteeCode, 
               emp.EMPLOYEEID as EmployeeId,
               emp.EMPLOYEECODE as ECode,
               emp.EMPLOYEENAME as EName,
               emp.PANNUMBER as EPan,
               '' as EPanRef,
               chdet.IT as IT,
               chdet.SC as SC,
               chdet.CESS as CESS,
               chdet.TOTALTDS as Total,
               chdet.TAXDEPOSITED as TotalDeposited,
               chdet.AMOUNTPAID as AmountPaid,
               chdet.DATEPAYCREDIT as DatePayCredit,
               chdet.DATEDEDUCT as DateDeduct,
               ch.CHALLANDATE as DateDeposit,
               chdet.RATETAXDEDUCTED as RateTaxDeducted,
               chdet.CODEFORLOWERRATE as Remarks1,
               '' as Remarks2,
               '' as Remarks3,
               '' as Section,
               chdet.NONDEDUCTIONCERTIFICATE as CertificateNumber,
                ch.TDSCHALLANID  as    TdsChallanId 
             From 
               TTDSCHALLAN ch,         
               (select tdschallanid,ouid,PeriodId,FORMTYPE,PERIODTYPE,ROW_NUMBER() over (order by CHALLANNUMBER ) as total from TTDSCHALLAN Where TDSCHALLANID <> -1) chcount,
               TTDSCHALLANDETAIL  chdet,MEMPLOYEE emp
               where 1=1
               and ch.TDSCHALLANID = chcount.TDSCHALLANID
               and ch.TDSCHALLANID = chdet.tdschallanid
               and chdet.EMPLOYEEID =emp.EMPLOYEEID
               and ch.OUID =:ouid
               and ch.PeriodId =:periodid
               and ch.FORMTYPE =:formtype
               and ch.PERIODTYPE =:periodtype 
";

        #endregion

        #region POST_TO_TTDSSALARYDETAIL
        
        /// <summary>
        /// Produces one salary-detail row per challan detail line matching the placeholders. Only
        /// employee identity, challan IT, surcharge and cess totals, and the category come from
        /// data; almost every other column is a constant 0, '', NULL, 1 or GETDATE().
        /// TdsReturnEmployeeId is the detail line's EMPLOYEEID, not the id generated by
        /// POST_TO_TTDSRETURNEMPLOYEE.
        /// </summary>
        public const string POST_TO_TTDSSALARYDETAIL = @"Select 
               -1500000000 + ROW_NUMBER() over (order by ch.TDSCHALLANID ) as    TdsSalaryDetailId,
               ch.TDSCHALLANID  as    TdsReturnId,
               -1500000001 + ROW_NUMBER() over (order by ch.TDSCHALLANID ) as    TdsReturnChallanId,
               chdet.EMPLOYEEID AS TdsReturnEmployeeId,
               chdet.SLNO  as SlNo,
               'A' AS Mode,
               emp.PANNUMBER as EPan,
               '' As EPanRefNumber,
               chdet.EMPLOYEEID as EmployeeId,
               emp.EMPLOYEENAME as EName,
               Case when emp.SEX = 1 then 'W' 
                   when DATEDIFF (yy,emp.DATEOFBIRTH,GETDATE())>= 60 and DATEDIFF (yy,emp.DATEOFBIRTH,GETDATE())< 80  then 'S' 
                   when DATEDIFF (yy,emp.DATEOFBIRTH,GETDATE())>= 80 then 'O' 
                   else 'G' end AS ECategory,
               emp.DATEOFJOINING AS EmploymentFrom,
               GETDATE() AS EmploymentTo,
               0 as TotalSalary,  
               0 as CountOfSalaryDetail, 
               0 as TotalDeduction, 
               0 as SalaryIncome, 
               0 as OtherIncome, 
               0 as GrossTotalIncome,
               0 as CountOf6ADetail,
               0 as GrossTotalDeduction6A,
               0 as TotalTaxableIncome,
               ch.TOTALIT as TotalIT,
               ch.TOTALSC as TotalSC,
               ch.TOTALCESS as TotalCess,
               0 as ITRelief,
               0 as NetItPayable,
               0 as TotalTDS,
               0 as ShortOrExcess,
               0 as TotalDeduction80,
               0 as CurrentTaxable,
               0 as PreviousTaxable,
               0 as CurrentTotalTDS,
               0 as PreviousTotalTDS,

               1 as IsHigerRate,
               1 as IsRentAbove,
               0 as CountOfLandLoardPan,
               '' as LL1Pan,
               '' as LL1Name,
               '' as LL2Pan,
               '' as LL2Name,
               '' as LL3Pan,
               '' as LL3Name,
               '' as LL4Pan,
               '' as LL4Name,
               1 as IsInterestPaid,
               0 as CountOfLenderPan,
               '' as Lender1Pan,
               '' as Lender1Name,
               '' as Lender2Pan,
               '' as Lender2Name,
               '' as Lender3Pan,
               '' as Lender3Name,
               '' as Lender4Pan,
               '' as Lender4Name,
               0 as IsSuperAnnuationByTrustees,
               ''  as FundName,
               GETDATE() as ContributionFromDate,
               GETDATE() as ContributionToDate,
               NULL as ContributionAmountRepaid,
               NULL as AvgRateOfTaxDeduction,
               NULL as SuperAnnuationTDS,
               NULL as GrossTotalOfSuperAnnuationFund,
               0 as GrossSalary,
               0 as Perquisites,
               0 as PrfitInLieu,
               0 as Travel,
               0 as Gratuity,
               0 as CommutedPension,
               0 as LeaveSalary,
               0 as HRA,
               0 as OtherExemption,
               0 as TotalExemption,
               0 as IncomeFromOtherResource,
               0 as Rebate,
               ch.TDSCHALLANID  as    TdsChallanId 
             From 
               TTDSCHALLAN ch,
               TTDSCHALLANDETAIL  chdet,MEMPLOYEE emp
             where 1=1
               and ch.TDSCHALLANID = chdet.tdschallanid
               and chdet.EMPLOYEEID =emp.EMPLOYEEID
               and ch.OUID =:ouid
               and ch.PeriodId =:periodid
               and ch.FORMTYPE =:formtype
               and ch.PERIODTYPE =:periodtype
";

        #endregion

        #region POST_TO_TTDSSECTION16
        
        /// <summary>
        /// Produces one Section 16 row per challan detail line matching the placeholders. SectionId
        /// is the MGCM code found through the line's TDSSECTIONID, so a line whose section id has
        /// no MGCM row is dropped. TDSSalaryDetailId is copied from TDSCHALLANID, SlNo holds how
        /// many TTDSCHALLAN rows share that id, and RunningSlNo is the detail line's SLNO. Ids
        /// start at -1499999999 in TDSCHALLANID order, and TotalDeduction is a constant 0.
        /// </summary>
        public const string POST_TO_TTDSSECTION16 = @"Select 
                -1500000000 + ROW_NUMBER() over (order by ch.TDSCHALLANID ) as    TDSSection16Id,
                ch.TDSCHALLANID  as    TDSSalaryDetailId,
                chcount.total  as SlNo,
                chdet.SLNO  as RunningSlNo,
                chdet.EmployeeId as EmployeeId,
                section.gcmcode as SectionId,
                0 as TotalDeduction   
             From
                TTDSCHALLAN ch,(select TDSCHALLANID,count(*) total from TTDSCHALLAN  GROup by TDSCHALLANID) chcount,
                TTDSCHALLANDETAIL  chdet,MGCM section
             where 1=1
                and ch.TDSCHALLANID = chdet.tdschallanid
                and ch.TDSCHALLANID = chcount.TDSCHALLANID
                and chdet.TDSSECTIONID = section.gcmid
               and ch.OUID =:ouid
               and ch.PeriodId =:periodid
               and ch.FORMTYPE =:formtype
               and ch.PERIODTYPE =:periodtype
";

        #endregion

        #region POST_TO_TTDSSECTION6A
        
        /// <summary>
        /// Mirrors POST_TO_TTDSSECTION16 row for row: it uses the same tables, joins, filters and
        /// numbering, so for the same bound values both return the same number of rows with the
        /// same ids. It differs only in its alias names (TDSSection6AId, Section6AId, TotalAmount).
        /// Section6AId is likewise resolved through the detail line's TDSSECTIONID, not a separate
        /// column.
        /// </summary>
        public const string POST_TO_TTDSSECTION6A = @"Select 
                -1500000000 + ROW_NUMBER() over (order by ch.TDSCHALLANID ) as    TDSSection6AId,
                ch.TDSCHALLANID  as    TDSSalaryDetailId,
                chcount.total  as SlNo,
                chdet.SLNO  as RunningSlNo,
                chdet.EmployeeId as EmployeeId,
                section.gcmcode as Section6AId,
                0 as TotalAmount
             From 
                TTDSCHALLAN ch,(select TDSCHALLANID,count(*) total from TTDSCHALLAN  GROup by TDSCHALLANID) chcount,
                TTDSCHALLANDETAIL  chdet,MGCM section
             where 1=1 
                and ch.TDSCHALLANID = chdet.tdschallanid
                and ch.TDSCHALLANID = chcount.TDSCHALLANID
                and chdet.TDSSECTIONID = section.gcmid
               and ch.OUID =:ouid
               and ch.PeriodId =:periodid
               and ch.FORMTYPE =:formtype
               and ch.PERIODTYPE =:periodtype
";

        #endregion

        #region GETTDSCHALLANREPORT
        
        /// <summary>
        /// Returns one printable row per challan joined to its assessment year, unit, company,
        /// default address, city, country, bank and bank branch. There are no placeholders, so
        /// every challan with all these links appears. FromAssessmentYear and ToAssessmentYear are
        /// the first four and last two characters of the year code. The Crores to Units columns
        /// slice the text form of TOTALTAXDEPOSITED from the right, and each case tests the length
        /// to avoid reading past the start. For the text '45678.0000' (length 10), Crores and Lacs
        /// are empty, Thousands is '45', Hundreds '6', Tens '78' and Units '0000'. For
        /// '123456789.0000', Crores is '12' and Lacs '34'.
        /// </summary>
        public const string GET_TDS_CHALLAN_REPORT = @"Select 
               tds.TDSCHALLANID as TdsChallanId,
               tds.ChallanNumber as ChallanNumber,
               tds.ChallanDate as ChallanDate,
               tds.ReferenceNumber as ReferenceNumber,
               tds.ReferenceDate as ReferenceDate,
               case when tds.FORMTYPE=0 then '24Q'
                when tds.FORMTYPE=1 then '26Q'
                when tds.FORMTYPE=2 then '27Q'
                when tds.FORMTYPE=3 then '27EQ'
               end as FormType,
               case when tds.PeriodType=0 then 'Q1'
                when tds.PeriodType=1 then 'Q2'
                when tds.PeriodType=2 then 'Q3'
                when tds.PeriodType=3 then 'Q4'
               end as PeriodType,
               tds.DATEDEPOSIT as DateDeposit,
               tds.DETAILNUMBERS as DetailNumbers,
               tds.DATEOFCHALLAN as DateofChallan,
               '0' as TypeOfDeductees, 
               tds.ASSESSMENTYEARID as AssessmentYearId,
               LEFT(gcm.GCMCODE,4) as  FromAssessmentYear,
               RIGHT(gcm.GCMCODE,2) as  ToAssessmentYear,
               tds.OUID as OUId,
               ou.ORGANIZATIONUNITCODE as OUCode,
               ou.ORGANIZATIONUNITNAME as OUName,
               ou.ORGANIZATIONUNITSHORTNAME as OUShortName,
               ou.COMPANYID as CompanyId,
               comp.COMPANYCODE as CompanyCode,
               comp.COMPANYNAME as CompanyName,
               comp.COMPANYSHORTNAME as CompanyShortName,
               ou.DEFAULTADDRESSID as OUDefaultAddressId,
               madd.ADDRESSLINE1 as AddressLine1,
               madd.ADDRESSLINE2 as AddressLine2,
               madd.ADDRESSLINE3 as AddressLine3,
               madd.ADDRESSLINE4 as AddressLine4,
               madd.ADDRESSLINE5 as AddressLine5,
               madd.ZIPCODE as ZipCode,
               madd.CITYID as CityId,
               city.CITYCODE as CityCode,
               city.CITYNAME as CityName,
               madd.COUNTRYID as CountryId,
               cntry.COUNTRYCODE as CountryCode,
               cntry.COUNTRYNAME as CountryName,
               madd.PHONE as Phone,
               madd.MOBILE as Mobile,
               madd.FAX as Fax,
               madd.WEB as Web,
               madd.MAIL as Mail,
               madd.TAN as CompanyTan,
               '92B' as TypeOfPaymentCode, 
               tds.TOTALIT as IncomeTax,
               tds.TOTALSC as Surcharge,
               tds.TOTALCESS as EducationCess,
               tds.TOTALINTEREST as Interest,
               tds.TOTALOTHERS as Penalty,
               tds.FEE as FEE,
               tds.TOTALTAXDEPOSITED as Total,
               case when LEN(tds.TOTALTAXDEPOSITED) >=14 then SUBSTRING(RIGHT(tds.TOTALTAXDEPOSITED,14),1,2)
                   when LEN(tds.TOTALTAXDEPOSITED) =13 then SUBSTRING(RIGHT(tds.TOTALTAXDEPOSITED,13),1,1)
                   when LEN(tds.TOTALTAXDEPOSITED) <13 then ''
                   end as Crores,
               case when LEN(tds.TOTALTAXDEPOSITED) >=12 then SUBSTRING(RIGHT(tds.TOTALTAXDEPOSITED,12),1,2)
                  when LEN(tds.TOTALTAXDEPOSITED) =11 then SUBSTRING(RIGHT(tds.TOTALTAXDEPOSITED,11),1,1)
                  when LEN(tds.TOTALTAXDEPOSITED) <11 then ''
                  end as Lacs,
               case when LEN(tds.TOTALTAXDEPOSITED) >=10 then SUBSTRING(RIGHT(tds.TOTALTAXDEPOSITED,10),1,2)
                  when LEN(tds.TOTALTAXDEPOSITED) =9 then SUBSTRING(RIGHT(tds.TOTALTAXDEPOSITED,9),1,1)
                  when LEN(tds.TOTALTAXDEPOSITED) <9 then ''
                  end as Thousands,
               SUBSTRING(RIGHT(tds.TOTALTAXDEPOSITED,8),1,1) as Hundreds,
               SUBSTRING(RIGHT(tds.TOTALTAXDEPOSITED,7),1,2) as Tens,
               RIGHT(tds.TOTALTAXDEPOSITED,4) as Units,
               tds.ACKNOWLEDGEMENTNUMBER AS AcknowledgementNumber,
               tds.INSTRUMENTNUMBER as InstrumentNumber,
               tds.INSTRUMENTDATE as InstrumentDate,
               tds.BANKID  as BankId,
               bnk.GCMCODE as BankCode,
               bnk.GCMNAME as BankName,
               tds.BANKBRANCHID  as BankBranchId,            
               bnkbr.IFSC as BankBranchCode,
               bnkbr.BANKBRANCHNAME as BankBranchName
             from 
               TTDSCHALLAN tds, MGCM gcm,MORGANIZATIONUNIT ou, MCOMPANY comp,MADDRESS madd,
               MCITY city,MCOUNTRY cntry,MGCM bnk,MBANKBRANCH bnkbr
            
             where 1=1 
               and tds.ASSESSMENTYEARID = gcm.GCMID 
               and tds.OUID = ou.OUID
               and ou.COMPANYID = comp.COMPANYID
               and ou.DEFAULTADDRESSID = madd.ADDRESSID
               and madd.CITYID = city.cityid
               and madd.COUNTRYID = cntry.COUNTRYID
               and tds.BANKID = bnk.GCMID
               and tds.BANKBRANCHID = bnkbr.BANKBRANCHID 
";

        #endregion

        #region GETTDSPOSTEDVERIFICATIONREPORT
        
        /// <summary>
        /// Reads posted returns back as flat rows and takes no placeholders. It excludes only
        /// TDSRETURNID -1. Each salary-detail row joins to both section tables at once, so its data
        /// repeats once for every pairing of its Section 16 and Section 6A rows: two of one and
        /// three of the other give six rows. Challan, employee and salary rows must all carry the
        /// same TDSRETURNID as the return to be included. The prefixed aliases (TDSReturn,
        /// SalaryDetail, TDSSection16, TDSSection6A) keep columns of the same name from different
        /// tables apart in the result.
        /// </summary>
        public const string GET_TDS_POSTED_VERIFICATION_REPORT = @"Select           
               ret.TDSRETURNID as TDSReturnId,
               ret.FILETYPE as TDSReturnFileType,
               ret.FILEDATE as TDSReturnFileDate,
               ret.FILESEQUENCE as TDSReturnFileSequence,
               ret.TOTALBATCHES as TDSReturnTotalBatches,
               ret.TAN as TDSReturnTAN,
               ret.OUID as TDSReturnOUId,
               ou.ORGANIZATIONUNITCODE as TDSReturnOUCode,
               OU.ORGANIZATIONUNITNAME as TDSReturnOUName,
               ret.PERIODID as TDSReturnPeriodId,
               per.PERIODCODE as TDSReturnPeriodCode,
               per.PERIODNAME As TDSReturnPeriodName,
               ret.PAN as TDSReturnPAN,
               bat.TDSRETURNBATCHID AS  TDSReturnBatchId,
               bat.SLNO AS TDSRetunBatchSlNo,
               bat.RUNSLNO AS TDSReturnBatchRunSlNo,
               bat.BATCHNUMBER AS BatchNumber,
               bat.NUMBEROFCHALLAN AS NumberOfChallan,
               bat.FORMNUMBER AS FormNumber,
               bat.ISPREVIOUSPERIODFILED AS IsPreviousPeriodOfField,
               bat.PREVIOUSTOKENNUMBER AS PreviousTokenNumber,
               bat.TAN AS TAN,
               bat.PAN AS PAN,
               bat.ASSESMENTYEAR AS AssesmentYear,
               bat.FINANCIALYEAR AS FinancialYear,
               bat.PERIOD As Period,
               bat.NAME AS Name,
               bat.BRANCH AS Branch,
               bat.ADDRESS1 AS Address1,
               bat.ADDRESS2 AS Address2,
               bat.ADDRESS3 AS Address3,
               bat.ADDRESS4 AS Address4,
               bat.ADDRESS5 AS Address5,
               bat.STATE as State,
               bat.STATENAME as StateName,
               bat.PINCODE as PinCode,
               bat.EMAIL as EMail,
               bat.STDCODE as StdCode,
               bat.PHONE as Phone,
               bat.ISADDRESSCHANGED as IsAddressChanged,
               bat.ALTERNATESTDCODE as AlternateStdCode,
               bat.ALTERNATEPHONE as AlternatePhone,
               bat.ALTERNATEEMAIL as AlternateEMail,
               bat.DEDUCTORTYPE as DeductorType,
               bat.PERSONNAME as PersonName,
               bat.DESIGNATION as Designation,
               bat.PADDRESS1 as PAddress1,
               bat.PADDRESS2 as PAddress2,
               bat.PADDRESS3 as PAddress3,
               bat.PADDRESS4 as PAddress4,
               bat.PADDRESS5 as PAddress5,
               bat.PSTATE as PState,
               bat.PPINCODE as PPinCode,
               bat.PEMAIL as PEMail,
               bat.PSTDCODE as PStdCode,
               bat.PPHONE as PPhone,
               bat.PMOBILE as PMobile,
               bat.PPAN as PPan,
               bat.ISPADDRESSCHANGED as IsPAddressChanged,
               bat.PALTERNATESTDCODE as PAlternateSTDCode,
               bat.PALTERNATEPHONE as PAlternatePhone,
               bat.PALTERNATEEMAIL as PAlrernateEMail,
               bat.TOTALDEPOSITAMOUNT as TotalDepositAmount,
               bat.COUNTOFRECORDS as CountOfRecords,
               bat.TOTALGROSSINCOME as TotalGrossInCome,
               bat.PAOCODE as PAOCode,
               bat.PAOREGISTRATIONNUMBER as PAORegistrationNumber,
               bat.DDOCODE as DDOCode,
               bat.DDOREGISTRATIONNUMBER as DDORegistrationNumber,
               bat.MINISTRYNAME as Ministry,
               bat.MINISTRYNAMEOTHER as MinistryNameOther,
               bat.AIN as AIN,
               bat.GSTIN as GSTIN,           
               ch.TDSRETURNCHALLANID as  TDSReturnChallanId,
               ch.SLNO as TDSReturnChallanSlNo,
               ch.RUNSLNO as TDSReturnChallanRunSlNo,
               ch.COUNTOFDEDUCTEE as CountOfDeductee,
               ch.ISNILLCHALLAN as IsNillChallan,
               ch.CHALLANSERIALNUMBER as ChallanSerialNumber,
               ch.LASTCHALLANNUMBER as LastChallanNumber,
               ch.DDOSERIALNUMBER as DDOSerialNumber,
               ch.BANKBRANCHCODE as BankBranchCode,
               ch.DATEOFBANKCHALLAN as DateOfBankChallan,
               ch.ITAMOUNT as ITAmount,
               ch.SCAMOUNT as SCAmount,
               ch.CESSAMOUNT as CessAmount,
               ch.INTERESTAMOUNT as InterestAmount,
               ch.OTHERAMOUNT as OtherAmount,
               ch.TOTALAMOUNT as TotalAmount,
               ch.ANNEXUREDEPOSIT as AnnexureDeposit,
               ch.ANNEXUREIT as AnnexureIt,
               ch.ANNEXURESC as AnnexureSc,
               ch.ANNEXURECESS as AnnexureCess,
               ch.ANNEXURETOTAL as AnnexureTotal,
               ch.ANNEXUREINTEREST as AnnexureInterest,
               ch.ANNEXUREOTHERS as AnnexureOthers,
               ch.ISBOOKORCASH as IsBookOrCash,
               ch.FEEAMOUNT as FeeAmount,
               ch.MINORCHALLANHEAD as MinorChallanHead,        
               emp.TDSRETURNEMPLOYEEID as TDSReturnEmployeeId,
               emp.SLNO as TDSReturnEmployeeSlNo,
               emp.RUNSLNO TDSReturnEmployeeRunSlNo,
               emp.DEDUCTEECODE as DeducteeCode,
               emp.ECODE as ECode,
               emp.ENAME as EName,
               emp.EPAN as EPan,
               emp.EPANREF as EPanRef,
               emp.IT as IT,
               emp.SC as SC,
               emp.CESS as CESS,
               emp.TOTAL as Total,
               emp.TOTALDEPOSITED as TotalDeposited,
               emp.AMOUNTPAID as AmountPaid,
               emp.DATEPAYCREDIT as DatePayCredit,
               emp.DATEDEDUCT as DateDeduct,
               emp.DATEDEPOSIT as DateDeposit,
               emp.RATETAXDEDUCTED as RateTaxDeducted,
               emp.REMARKS1 as Remarks1,
               emp.REMARKS2 as Remarks2,
               emp.REMARKS3 as Remarks3,
               emp.SECTION as Section,
               emp.CERTIFICATENUMBER as CertificateNumber,
               sal.TDSSALARYDETAILID AS TDSSalaryDetailId,
               sal.SLNO as TDSSalaryDetailSlNo,
               sal.MODE as SalaryDetailMode,
               sal.EPAN as SalaryDetailEPan,
               sal.EPANREFNUMBER SalaryDetailEPanRefNumber,
               sal.ENAME as SalaryDetailEName,
               sal.ECategory as SalaryDetailECategory,
               sal.EMPLOYMENTFROM as SalaryDetailEmploymentFrom,
               sal.EMPLOYMENTTO as SalaryDetailEmploymentTo,
               sal.TOTALSALARY as SalaryDetailTotalSalary,
               sal.COUNTOFSALARYDETAIL as SalaryDetailCountOfSalaryDetail,
               sal.TOTALDEDUCTION as SalaryDetailTotalDeduction,
               sal.SALARYINCOME as SalaryDetailSalaryIncome,
               sal.OTHERINCOME as SalaryDetailOtherIncome,
               sal.GROSSTOTALINCOME as SalaryDetailGrossTotalIncome,
               sal.COUNTOF6ADETAIL as SalaryDetailCountOf6ADetail,
               sal.GROSSTOTALDEDUCTION6A as SalaryDetailGrossTotalDeduction6A,
               sal.TOTALTAXABLEINCOME as SalaryDetailTotalTaxableIncome,
               sal.TOTALIT as SalaryDetailTotalIT,
               sal.TOTALSC as SalaryDetailTotalSC,
               sal.TOTALCESS as SalaryDetailTotalCESS,
               sal.ITRELIEF as SalaryDetailITReliff,
               sal.NETITPAYABLE as SalaryDetailNetITPayable,
               sal.TOTALTDS as SalaryDetailTotalTDS,
               sal.SHORTOREXCESS as SalaryDetailShortOrExcess,
               sal.TOTALDEDUCTION80 as SalaryDetailTotalDeduction80,
               sal.CURRENTTAXABLE as SalaryDetailCurrentTaxable,
               sal.PREVIOUSTAXABLE as SalaryDetailPreviousTaxable,
               sal.CURRENTTOTALTDS as SalaryDetailCurrentTotalTDS,
               sal.PREVIOUSTOTALTDS as SalaryDetailPreviousTotalTDS,
               sal.ISHIGHERRATE as SalaryDetailIsHigerRate,
               sal.ISRENTABOVE as SalaryDetailIsRentAbove,
               sal.COUNTOFLANDLOARDPAN as SalaryDetailCountOfLandLordPAN,
               sal.LL1PAN as SalaryDetailLL1PAN,
               sal.LL1NAME as SalaryDetailLL1NAME,
               sal.LL2PAN as SalaryDetailLL2PAN,
               sal.LL2NAME as SalaryDetailLL2NAME,
               sal.LL3PAN as SalaryDetailLL3PAN,
               sal.LL3NAME as SalaryDetailLL3NAME,
               sal.LL4PAN as SalaryDetailLL4PAN,
               sal.LL4NAME as SalaryDetailLL4NAME,
               sal.ISINTERESTPAID as SalaryDetailIsInterestPaid,
               sal.COUNTOFLENDERPAN as SalaryDetailCountOfLenderPAN,
               sal.LENDER1PAN  as SalaryDetailLender1PAN,
               sal.LENDER1NAME as SalaryDetailLender1Name,
               sal.LENDER2PAN as SalaryDetailLender2PAN,
               sal.LENDER2NAME as SalaryDetailLender2Name,
               sal.LENDER3PAN as SalaryDetailLender3PAN,
               sal.LENDER3NAME as SalaryDetailLender3Name,
               sal.LENDER4PAN as SalaryDetailLender4PAN,
               sal.LENDER4NAME as SalaryDetailLender4Name,
               sal.ISSUPERANNUATIONBYTRUSTEES as SalaryDetailIsSuperAnnuationByTrustees,
               sal.FUNDNAME as SalaryDetailFundName,
               sal.CONTRIBUTIONFROMDATE as SalaryDetailContributionFromDate,
               sal.CONTRIBUTIONTODATE as SalaryDetailContributionToDate,
               sal.CONTRIBUTIONAMOUNTREPAID as SalaryDetailContributionAmountRepaid,
               sal.AVGRATEOFTAXDEDUCTION as SalaryDetailAvgRateOfTaxDeduction,
               sal.SUPERANNUATIONTDS as SalaryDetailSuperAnnuationTDS,
               sal.GROSSTOTALOFSUPERANNUATIONFUND as SalaryDetailGrossTotalOfSuperAnnuationFund,
               sal.GROSSSALARY as SalaryDetailGrossSalary,
               sal.PERQUISITES as SalaryDetailPerquisites,
               sal.PROFITINLIEU as SalaryDetailPrfitInLieu,
               sal.TRAVEL as SalaryDetailTravel,
               sal.GRATUITY as SalaryDetailGratuity,
               sal.COMMUTEDPENSION as SalaryDetailCommutedPension,
               sal.LEAVESALARY as SalaryDetailLeaveSalary,
               sal.HRA as SalaryDetailHRA,
               sal.OTHEREXEMPTION as SalaryDetailOtherExemption,
               sal.TOTALEXCEMPTION as SalaryDetailTotalExemption,
               sal.INCOMEFROMOTHERSOURCE as SalaryDetailIncomeFromOtherResource,
               sal.REBATE as SalaryDetailRebate,
               sec16.TDSSECTION16ID as TDSSection16Id,
               sec16.SLNO as TDSSection16SlNo,
               sec16.RUNNINGSLNO as TDSSection16RunningSlNo,
               sec16.SECTIONID as SectionId,
               sec16.TOTALDEDUCTION as TDSSection16TotalDeduction,
               sec6A.TDSSECTION6AID as TDSSection6AId,
               sec6A.SLNO as TDSSection6ASlNo,
               sec6A.RUNNINGSLNO as TDSSection6ARunningSlNo,
               sec6A.SECTION6AID as Section6AId,
               sec6A.TOTALAMOUNT as TDSSection6ATotalAmount

               From 
               TTDSRETURN ret,
               morganizationunit ou,
               mperiod per,
               TTDSRETURNBATCH bat,
               TTDSRETURNCHALLAN ch,
               TTDSRETURNEMPLOYEE emp,
               TTDSSALARYDETAIL sal
                   left outer join TTDSSECTION16 sec16 on (sal.TDSSALARYDETAILID =sec16.TDSSALARYDETAILID)
                   left outer join TTDSSECTION6A sec6A on (sal.TDSSALARYDETAILID = sec6A.TDSSALARYDETAILID)
               where 1=1           
               and ret.OUID = ou.OUID
               and ret.PERIODID = per.PERIODID
               and ret.TDSRETURNID <> -1
               and ret.TDSRETURNID = bat.TDSRETURNID
               and bat.TDSRETURNBATCHID = ch.TDSRETURNBATCHID
               and ch.TDSRETURNID =ret.TDSRETURNID
               and ch.TDSRETURNCHALLANID = emp.TDSRETURNCHALLANID
               and emp.TDSRETURNID =ret.TDSRETURNID
               and emp.TDSRETURNEMPLOYEEID = sal.TDSRETURNEMPLOYEEID
               and sal.TDSRETURNCHALLANID =ch.TDSRETURNCHALLANID
               and sal.TDSRETURNID = ret.TDSRETURNID
               and sal.TDSSALARYDETAILID =sec16.TDSSALARYDETAILID
               and sal.TDSSALARYDETAILID = sec6A.TDSSALARYDETAILID 
";

        #endregion

        #region GETTDSRETURN
        
        /// <summary>
        /// Looks up return ids for a unit and period whose file type is 'SL1' and whose batch form
        /// number is '24Q'. These are the values POST_TO_TTDSRETURN and POST_TO_TTDSRETURNBATCH
        /// produce for form type 0, so this query finds returns built from form type 0 challans.
        /// The caller binds :ouid and :periodid. A return with several matching batch rows comes
        /// back once per batch, so a caller expecting one id should take the first or check for
        /// duplicates.
        /// </summary>
        public const string GET_TDS_RETURN = @"SELECT ret.tdsreturnid AS TDSReturnId
            FROM ttdsreturn ret,
               ttdsreturnbatch retbat
            WHERE ret.tdsreturnid = retbat.tdsreturnid
               AND ret.ouid = :ouid
               AND ret.periodid = :periodid
               AND ret.filetype = 'SL1'
               AND retbat.formnumber = '24Q'
               AND retbat.period = ':returnperiod' 
";

        #endregion
    }
}
