/*
 * Builds two employee income-tax detail reports as JSON strings. Each report reads filter values
 * from the first section of a CriteriaDTO, fills named placeholders in T-SQL text and runs it
 * through a lazy-loading session. Both work in two steps: a first batch works out the pivot column
 * list and returns generated SQL in a Query column, then a second call in the same session runs
 * that SQL against a temp table the first batch filled. The first report pivots a fixed set of
 * salary fields for one period; the second pivots the detail fields configured for a tax type and
 * rebuilds each row as a name-to-value dictionary. The private helpers filter id lists, quote and
 * escape text and split serialized rows, for the values spliced into the SQL.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;
using Evrenia.FrameworkDAL;
using Evrenia.FrameworkDAL.DTO;
using Evrenia.FrameworkDAL.DTO.Login;
using Newtonsoft.Json;
using System.Xml.Serialization;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.GenericClassDAL;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;

using Evrenia.PayrollDAL.DTO;
using Evrenia.PayrollDAL.DTO.DailyAttendance;



namespace Evrenia.PayrollDAL.CustomeCode.DailyAttendance
{
    public partial class DailyAttendanceDAL:IDailyAttendanceDAL
    {
		/// <summary>
		/// Returns the salary-section tax figures, pivoted to one column per field, as a JSON
		/// array. Throws NotFoundException when the criteria are null, when no periodid is given,
		/// or when the first batch returns no row.
		/// </summary>
		public string GetEmployeeTDSDetailReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL objCommonDAL = new CommonFunctionFrameDAL();
            IGenericLazyLoadingFrameDAL objSession = null;
            IGenericFrameDAL objGenericDAL = new GenericNhibernateFrameDAL();

             string strQuery = "";
             string strEmpCond = "";
             string strOUId = "-1";
             string strEmpId = "";
             string strPeriodId = "";
             string strSection = "";
             string strPayTaxTypeId = "";
             string PeriodFromDate = "";
             string PeriodToDate = "";
             string PostingPositionId = "0";
             string strPayPeriodId = "";
             string resultJSon="";
            
            try
            {
                // Validation runs before the session is created, so for these errors the catch
                // block finds objSession null and skips Rollback.
                if (CriteriaDTO == null)
                {
                    throw new NotFoundException("Criteria Must be supplied");
                }
                // Only the first section's attributes are read, and names match case-insensitively
                // through ToLower. A repeated scalar name keeps its last value, while each
                // repeated employeeid, paytaxtypeid or section entry appends one more AND clause
                // to strEmpCond.
                for (int i = 0; i < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; i++)
                {
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "periodfromdate")
                    {
                        // FieldValue is read as a 64-bit epoch number, turned into a date by
                        // FromEpoch and written as yyyy/MM/dd with the invariant culture, so the
                        // text does not depend on the server's regional settings.
                        PeriodFromDate = (objCommonDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue))).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                    }
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "periodtodate")
                    {
                        PeriodToDate = (objCommonDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue))).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                    }
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "ouid".ToLower())
                    {
                        strOUId = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                    }
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "employeeid".ToLower())
                    {
                        strEmpId = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        // strEmpCond fills the :replacefilter slot, so each clause starts with "
                        // and " to extend the WHERE of the SELECT INTO. For example, 12, 15 yields
                        // " and  a.EMPLOYEEID in(12, 15)".
                        strEmpCond = strEmpCond + " and  a.EMPLOYEEID in(" + SanitizeIdList(strEmpId)   + ")";
                    }
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "periodid".ToLower())
                    {
                        // periodid is spliced straight into the column-list query through
                        // :periodid, so it is first cut down to digits, commas, minus signs and
                        // spaces.
                        strPeriodId = SanitizeIdList(Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue));
                    }
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "paytaxtypeid".ToLower())
                    {
                        strPayTaxTypeId =Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        strEmpCond = strEmpCond + " and  c.PayTaxTypeId in(" + SanitizeIdList(strPayTaxTypeId)   + ")";
                    }
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "section".ToLower())
                    {
                        strSection = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        // Section values are text, so each item is quoted. For example, Salary,
                        // Other becomes 'Salary','Other' inside the IN list.
                        strEmpCond = strEmpCond + " and  c.section in(" + QuoteTextList(strSection)  + ")";
                    }
                }

                // A period is required because the pivot columns are taken from the tax types of
                // that period.
                if (strPeriodId == "")
                {
                    throw new NotFoundException("Please Select Period From Filter..");
                }
                // Missing dates get the widest range, 1899/01/01 to 9999/12/31.
                if (PeriodFromDate == "")
                {
                    PeriodFromDate = "1899/01/01";
                }
                if (PeriodToDate == "")
                {
                    PeriodToDate = "9999/12/31";
                }

                // One session object serves both queries and the final commit or rollback.
                objSession= new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
           
                // The batch drops any leftover #Temptaxdetail and copies one row per employee,
                // period and tax field into it. It then builds @Headercolumns like ", p.[GROSS] as
                // GROSS" and @columns like ", p.[GROSS]" from at most 200 listed salary fields of
                // the period, ordered by SLNO. STUFF(@Headercolumns,1,2,'') drops the leading ",
                // ". REPLACE turns ", p.[GROSS], p.[BENEFITS]" into ",[GROSS],[BENEFITS]", and
                // STUFF(...,1,1,'') leaves "[GROSS],[BENEFITS]" for the PIVOT IN list. The pivot
                // text is returned as one Query row rather than executed.
                strQuery = @"   IF  OBJECT_ID('TEMPDB.DBO.#Temptaxdetail', 'U') IS NOT NULL 
   DROP TABLE #Temptaxdetail; 
   dECLARE @columns NVARCHAR(MAX), @sql NVARCHAR(MAX),@Headercolumns NVARCHAR(MAX)
   SET @columns = N'';
   SET @Headercolumns = N'';
   SELECT
      a.EMPLOYEEID ,d.EMPLOYEECODE ,d.EMPLOYEENAME ,E.WORKINGDAYS ,
      e.PAYPERIODNAME ,c.DISPLAYNAME ,c.FIELDNAME AS Fname,E.FROMDATE,
      isnull(b.NUMERICVALUE ,0) numericvalue
    into 
      #TempTaxdetail
    from 
     TPAYTAXEMPLOYEEPERIODIC a,
     TPAYTAXEMPLOYEEPERIODICdetail b,
     MPAYTAXTYPEDETAIL c,
     MEMPLOYEE d,
     mpayperiod e
   where
       a.PAYTAXEMPLOYEEPERIODICID  = b.PAYTAXEMPLOYEEPERIODICID 
   and b.PAYTAXTYPEDETAILID = c.PAYTAXTYPEDETAILID 
   and a.EMPLOYEEID = d.EMPLOYEEID 
   and a.PAYPERIODID = e.PAYPERIODID 
:replacefilter
   SELECT 
         @Headercolumns+=N', p.'+QUOTENAME(fieldname) +' as '+ UPPER(fieldname),
         @columns+=N', p.'+QUOTENAME(fieldname)
   FROM
   (
       SELECT top(200)
           fieldname
       fROM  
           MPAYTAXTYPE a,
           MPAYTAXTYPEDETAIL b
       where 
           a.PAYTAXTYPEID = b.PAYTAXTYPEID 
           and a.PERIODID = :periodid 
           and B.section = 'Salary'
           and B.FIELDNAME in ('GROSS','TOTALSALARYINCOME','PERQUISITES','PROFITS','BENEFITS','TOTALSALARY',
           'HRAEXEMPTION','OTHEREXEMPTION','CEDUEXEMPTION','LTAEXEMPTION','UNIFORMEXEMPTION',
           'BALANCEAFTEREXEMPT','TOTALSALARYDEDN',	'TOTEXEMPTEDALLOWANCES') 
       order by 
           b.SLNO 
   ) AS x;
   SET @sql = N'SELECT EMPLOYEEID ,EMPLOYEECODE ,EMPLOYEENAME ,PAYPERIODNAME,FROMDATE, '+STUFF(@Headercolumns, 1, 2, '')+' FROM ( 
    Select EMPLOYEEID ,EMPLOYEECODE ,EMPLOYEENAME ,payperiodname,fname,numericvalue,FROMDATE
     from #temptaxdetail ) as J Pivot (Sum(NumericValue) for [FName] in 
          ('+STUFF(REPLACE(@columns, ', p.[', ',['), 1, 1, '')+')) AS p';
   sET @SQL +=  ' ORDER BY EMPLOYEECODE,FROMDATE'
   Select @sql as Query
";
                 
                // Names and values are paired by index, so both arrays must keep the same length
                // and order. The replacefilter entry carries strEmpCond into the :replacefilter
                // slot.
                var lstNameParam = new string[] {  "periodfromdate"
                                                          , "periodtodate"
                                                          , "ouid"
                                                          , "periodid"
                                                          , "postingpositionid"
                                                          ,"replacefilter"
                };
                var lstValueParam = new object[] { PeriodFromDate
                                                    , PeriodToDate
                                                    , strOUId
                                                    , strPeriodId
                                                    , strPayPeriodId
                                                    , strEmpCond
            };
                strQuery = objCommonDAL.ChangedByNamedParam(strQuery, lstNameParam, lstValueParam);



                // This runs the batch and maps its single Query row. An empty list means no
                // generated SQL came back, which is reported as no data.
                IList<EmployeeTDSDetailReportDTO> objEmployeeTDSDetailReportDTOList = objSession.ExceuteSelectQuerySameSession<EmployeeTDSDetailReportDTO>(strQuery, LoginDTO, -1, -1);
                if (objEmployeeTDSDetailReportDTOList.Count == 0)
                {
                    throw new NotFoundException("There is no data found..");
                }
                if(objEmployeeTDSDetailReportDTOList.Count>0)
                {
                     // The generated pivot reads #temptaxdetail, which the first batch created, so
                     // it goes through the same objSession. Each pivoted row maps to
                     // EmployeeTDSDetailFinalReportDTO.
                     IList<EmployeeTDSDetailFinalReportDTO> objEmployeeTDSDetailFinalReportDTOList = objSession.ExceuteSelectQuerySameSession<EmployeeTDSDetailFinalReportDTO>(objEmployeeTDSDetailReportDTOList[0].Query, LoginDTO, -1, -1);
                 resultJSon = objCommonDAL.SerializeJosn(objEmployeeTDSDetailFinalReportDTOList);
               }

                // Commit is reached only after both queries succeed.
                objSession.Commit();
                return resultJSon;
            }
            catch (Exception ex)
            {
                // Rollback runs only when the session was opened, that is, for failures after
                // validation. The exception then goes back to the caller.
                if (objSession != null)
                {
                    objSession.Rollback();
                }
                throw ex;
            }
            finally
            {
                objSession=null;
                objCommonDAL = null;
                objGenericDAL = null;
            }
        }






        /// <summary>
        /// Returns the per-tax-type report as a JSON array of dictionaries, one per pivoted row:
        /// five fixed columns followed by one entry per configured tax field. paytaxtypeid is
        /// required, while payperiodid, paytaxtypedetailid, section and employeeid narrow the rows.
        /// If the data batch yields no Query row, the result is an empty string rather than an
        /// exception. FirstNumber and MaxResult page the final pivot query.
        /// </summary>
        public string GetEmployeeTDSDetailService2Report(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL objCommonDAL = new CommonFunctionFrameDAL();
            IGenericLazyLoadingFrameDAL objSession = null;
            IGenericFrameDAL objGenericDAL = new GenericNhibernateFrameDAL();

            string strQuery = "";
            string strSectionCondition = "";
            string strSetStatements = "";
            string strOUId = "-1";
            string strEmpId = "";
            string strPeriodId = "";
            string strSection = "";
            string strPayTaxTypeId = "";
            string PeriodFromDate = "";
            string PeriodToDate = "";
            string strPayPeriodId = "-1";
            string strPayTaxTypeDetailId = "-1";
            string resultJSon = "";

            try
            {
                if (CriteriaDTO == null)
                {
                    throw new NotFoundException("Criteria Must be supplied");
                }
                // Parsing follows the first report, except that payperiodid and paytaxtypedetailid
                // become SET lines for :replacefilter and section becomes a LIKE condition for
                // :sectionreplace.
                for (int i = 0; i < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; i++)
                {
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "periodfromdate")
                    {
                        PeriodFromDate = (objCommonDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue))).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                    }
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "periodtodate")
                    {
                        PeriodToDate = (objCommonDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue))).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                    }
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "ouid".ToLower())
                    {
                        strOUId = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                    }
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "periodid".ToLower())
                    {
                        strPeriodId = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                    }
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "paytaxtypeid".ToLower())
                    {
                        strPayTaxTypeId = SanitizeIdList(Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue));
                    }
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "employeeid".ToLower())
                    {
                        strEmpId = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                    }
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "payperiodid".ToLower())
                    {
                        strPayPeriodId = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        // Each payperiodid entry adds one SET line; for example, 7 adds "set
                        // @PayPeriodId = (7)". Without one, @PAYPERIODID stays NULL in the batch,
                        // and the test isnull(@PAYPERIODID, -1) = -1 lets every pay period
                        // through.
                        strSetStatements = strSetStatements + "set @PayPeriodId = (" + SanitizeIdList(strPayPeriodId) + ")\r\n";

                    }
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "section".ToLower())
                    {
                        strSection = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        // The section text is escaped and matched as a substring: Sal gives " and
                        // b.section like '%Sal%'". The same condition goes into the column query
                        // and into both column-list subqueries of the batch, so the field count
                        // and the pivot columns select the same fields.
                        strSectionCondition = strSectionCondition + " and  b.section like '%" + EscapeSqlText(strSection) + "%'";
                   }
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "paytaxtypedetailid".ToLower())
                    {
                        strPayTaxTypeDetailId = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        // Without this SET line, @PayTaxTypeDetailId stays NULL and the detail
                        // filter in the batch matches every detail row.
                        strSetStatements = strSetStatements + "set @PayTaxTypeDetailId =(' " + EscapeSqlText(strPayTaxTypeDetailId) + "')\r\n";
                    }
              }

                // The tax type is required because the column query and every part of the batch
                // filter on it.
                if (strPayTaxTypeId == "")
                {
                    throw new NotFoundException("Please Select PayTaxTypeId From Filter..");
                }
                if (PeriodFromDate == "")
                {
                    PeriodFromDate = "1899/01/01";
                }
                if (PeriodToDate == "")
                {
                    PeriodToDate = "9999/12/31";
                }

                objSession = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);

                // Lists the field names the pivot will produce. Their count plus five is the
                // expected number of values in each result row, and their order labels the value
                // columns.
                strQuery = @"SELECT   
   B.FIELDNAME as FieldName
 FROM    
         MPAYTAXTYPEDETAILSETTING A,   
         MPAYTAXTYPEDETAIL B
 WHERE 
     A.PAYTAXTYPEDETAILID = B.PAYTAXTYPEDETAILID  
     AND B.PAYTAXTYPEID =:paytaxtypeid
 --	AND A.POSTTYPE IN ( 1 )    
     AND A.PAYTAXTYPEDETAILSETTINGID <>- 1  
     and a.FIELDCODE <> 'NONAVL'
:sectionreplace
";

                // Of these names, only paytaxtypeid and sectionreplace have placeholders in this
                // query. The same pairs are reused, in the same order, for the second batch.
                var lstNameParam = new string[] {  "periodfromdate"
                                                          , "periodtodate"
                                                          , "ouid"
                                                          , "periodid"
                                                          , "paytaxtypeid"
                                                          ,"replacefilter"
                                                          ,"sectionreplace"
                };
                var lstValueParam = new object[] { PeriodFromDate
                                                    , PeriodToDate
                                                    , strOUId
                                                    , strPeriodId
                                                    , strPayTaxTypeId
                                                    , strSetStatements
                                                    , strSectionCondition
            };
                strQuery = objCommonDAL.ChangedByNamedParam(strQuery, lstNameParam, lstValueParam);

                IList<EmployeeTDSDetailService2ReportDTO> dbstrColumn = objSession.ExceuteSelectQuerySameSession<EmployeeTDSDetailService2ReportDTO>(strQuery, LoginDTO, -1, -1);
                // The batch declares the filter variables, takes the SET lines from
                // :replacefilter, and builds @columns and @Headercolumns by FOR XML PATH
                // concatenation, with STUFF dropping the leading comma. It then returns the pivot
                // text as a Query row and fills #temptds with SELECT INTO. In the generated SQL,
                // PeriodType codes 0 to 3 become REGULAR, ARREARS, BONUS and COSTING.
                strQuery = @"Declare @paytaxtypeid  int
 Declare @ouid          int
 Declare @employeeid    int
 Declare @Ilevel      tinyint 
 Declare @Periodid     int
 DECLARE @PAYPERIODID INT 
 declare @PayTaxTypeDetailId int
  Set @paytaxtypeid = :paytaxtypeid
  set @ouid         = :ouid
  set @iLevel		  =  1
:replacefilter
 DECLARE @columns NVARCHAR(MAX)  
  declare @sql NVARCHAR(MAX)
 DECLARE @Headercolumns NVARCHAR(MAX) 
 SELECT   
  @columns  = stuff((SELECT ','+QUOTENAME (B.FIELDNAME)
  FROM    
         MPAYTAXTYPEDETAILSETTING A,  
         MPAYTAXTYPEDETAIL B
  WHERE 
      A.PAYTAXTYPEDETAILID = B.PAYTAXTYPEDETAILID  
     AND B.PAYTAXTYPEID = @PAYTAXTYPEID  
 --	AND A.POSTTYPE IN ( 1 )     
     AND A.PAYTAXTYPEDETAILSETTINGID <>- 1  
     and a.FIELDCODE <> 'NONAVL'
:sectionreplace
     FOR XML PATH(''), TYPE
            ).value('.', 'NVARCHAR(MAX)') 
        ,1,1,'')
 SELECT   
 @Headercolumns  = stuff((SELECT ','+QUOTENAME (B.FIELDNAME) + ' as '+ UPPER(fieldname)
 FROM    
         MPAYTAXTYPEDETAILSETTING A,  
         MPAYTAXTYPEDETAIL B
 WHERE 
    A.PAYTAXTYPEDETAILID = B.PAYTAXTYPEDETAILID   
    AND B.PAYTAXTYPEID = @PAYTAXTYPEID    
 --	AND A.POSTTYPE IN ( 1 )      
     AND A.PAYTAXTYPEDETAILSETTINGID <>- 1  
    and a.FIELDCODE <> 'NONAVL'
:sectionreplace
     FOR XML PATH(''), TYPE
           ).value('.', 'NVARCHAR(MAX)') 
        ,1,1,'')
if object_id('tempdb..#temptds','U') is not null  drop table #Temptds
set @sql = N'SELECT EMPLOYEECODE,EMPLOYEENAME,MonthYear,FromDate, 
 convert(varchar,(case when PeriodType=0 then ''REGULAR'' WHEN PeriodType=1  
        then ''ARREARS'' WHEN PeriodType=2  
        then ''BONUS'' WHEN PeriodType=3  
        then ''COSTING'' end ))as PeriodType,' + @Headercolumns + N' from 
            (
	            SELECT Employeecode,Employeename,monthyear,fromdate,FIELDNAME,PERIODTYPE,NumericValue  
	            FROM #temptds 
              ) x
            pivot 
            (	
                sum(numericvalue)
                for fieldname in (' + @columns + N')
            ) p 
order by employeecode,fromdate'
    select  @sql as Query
select  
  a.employeeid, a.EMPLOYEECODE ,a.EMPLOYEENAME,
  d.PAYPERIODCODE ,D.PERIODTYPE, d.fromdate,f.MonthYear , 
  e.FIELDname ,
  --e.DISPLAYNAME ,
  pd.NUMERICVALUE   
into
  #temptds
from 
  memployee a,  
 MPAYTAXTYPEDETAILSETTING B,
 TPAYTAXEMPLOYEEPERIODIC p,
 TPAYTAXEMPLOYEEPERIODICDETAIL pd, 
 mpayperiod d, 
 MPAYTAXTYPEDETAIL e,
 dimdate f 
 where
     a.EMPLOYEEID = p.EMPLOYEEID
 and p.PAYTAXTYPEID = @paytaxtypeid 
 and p.PAYPERIODID = d.PAYPERIODID   
 and p.PAYTAXEMPLOYEEPERIODICID = pd.PAYTAXEMPLOYEEPERIODICID 
 and pd.PAYTAXTYPEDETAILID =e.PAYTAXTYPEDETAILID 
 and b.PAYTAXTYPEDETAILID = e.PAYTAXTYPEDETAILID  
 --AND b.POSTTYPE IN ( 1 )   
 AND b.PAYTAXTYPEDETAILSETTINGID <>- 1  
 and B.FIELDCODE <> 'NONAVL'
 and (p.PAYPERIODID = @PAYPERIODID or isnull(@PAYPERIODID, -1) = -1)
 and (pd.PAYTAXTYPEDETAILID = @PayTaxTypeDetailId or isnull(@PayTaxTypeDetailId, -1) = -1)
 and e.PAYTAXTYPEID = @paytaxtypeid
 and d.FROMDATE = f.Date 
 --filter 
--and (a.EMPLOYEEID = @employeeid or @employeeid=-1)
";
                var lstNameParam2 = new string[] {  "periodfromdate"
                                                          , "periodtodate"
                                                          , "ouid"
                                                          , "periodid"
                                                          , "paytaxtypeid"
                                                          ,"replacefilter"
                                                          ,"sectionreplace"
                };
                var lstValueParam2 = new object[] { PeriodFromDate
                                                    , PeriodToDate
                                                    , strOUId
                                                    , strPeriodId
                                                    , strPayTaxTypeId
                                                    , strSetStatements
                                                    , strSectionCondition
            };
                strQuery = objCommonDAL.ChangedByNamedParam(strQuery, lstNameParam2, lstValueParam2);
                // The batch text ends with the WHERE clause of the SELECT INTO. Appending here
                // therefore limits #temptds to the listed employees, for example " and
                // a.employeeid in (12,15)".
                if (strEmpId != "")
                {
                    strQuery = strQuery + " and a.employeeid in (" + SanitizeIdList(strEmpId) + ")";
                }

                // SELECT INTO returns no result set, so this list holds only the row from "select
                // @sql as Query".
                IList<EmployeeTDSDetailReportDTO> objEmployeeTDSDetailReportDTOList = objSession.ExceuteSelectQuerySameSession<EmployeeTDSDetailReportDTO>(strQuery, LoginDTO, -1, -1);


                if (objEmployeeTDSDetailReportDTOList.Count > 0)
                {
                    string[] insertcolum = null;

                    // The generated pivot reads #temptds, so it runs in the same session. Its rows
                    // come back untyped, with FirstNumber and MaxResult as the paging bounds.
                    IList totalemployeelistdata = objSession.ExceuteSelectQuerySameSession(objEmployeeTDSDetailReportDTOList[0].Query, LoginDTO, FirstNumber, MaxResult);

                    List<Dictionary<string, object>> DynamicColumnList = new List<Dictionary<string, object>>();
                    for (int employesize = 0; employesize < totalemployeelistdata.Count; employesize++)
                    {
                        Dictionary<string, object> dynamicField = new Dictionary<string, object>();
                        var dbrecord = totalemployeelistdata[employesize];
                        // Each row is serialized and its brackets removed, leaving comma-separated
                        // values: ["E01","Ann",5] becomes "E01","Ann",5.
                        string recordJson = objCommonDAL.SerializeJson(dbrecord);
                        recordJson = recordJson.Replace("[", "");
                        recordJson = recordJson.Replace("]", "");
                        // Commas inside quoted strings do not split, so a name that contains a
                        // comma stays one value.
                        insertcolum = SplitJsonValues(recordJson);
                        // For example, with three configured fields every row must split into
                        // exactly 8 values. Any other count stops the whole report with
                        // MethodNotAllowedException.
                        if (insertcolum.Length != (dbstrColumn.Count + 5)) /// insertcolum length is the depening on  query select field number.
                                                                    /// here 5 HardCode fields are there in query, named {EMPLOYEECODE,EMPLOYEENAME,MonthYear=TAXPERIOD,FromDate,PeriodType}
                        {
                            throw new MethodNotAllowedException("Field Number mismatched..");
                        }

                        for (int j = 0; j < insertcolum.Length; j++)
                        {
                            var fieldValue = insertcolum[j];
                            // The JSON quotes are stripped, so every value, numeric or text, is
                            // stored as a plain string.
                            fieldValue = fieldValue.Replace("\"", "");
                            if (j <= 4)
                            {
                                /// {EMPLOYEECODE,EMPLOYEENAME,MonthYear=TAXPERIOD,FromDate, PeriodType}
                                if (j == 0)
                                {
                                    dynamicField.Add("EMPLOYEECODE", fieldValue);
                                }
                                else if (j == 1)
                                {
                                    dynamicField.Add("EMPLOYEENAME", fieldValue);
                                }
                                else if (j == 2)
                                {
                                    dynamicField.Add("MonthYear ", fieldValue);
                                }
                                else if (j == 3)
                                {
                                    dynamicField.Add("FromDate", fieldValue);
                                }
                                else if (j == 4)
                                {
                                    dynamicField.Add("PeriodType", fieldValue);
                                }
                            }
                            else
                            {
                                // Value columns are named from dbstrColumn by position. This
                                // relies on the pivot returning them in the same order as the
                                // column query listed them.
                                dynamicField.Add(dbstrColumn[j-5].FieldName, fieldValue);
                            }

                        }
                        DynamicColumnList.Add(dynamicField);
                    }

                    // The dictionaries serialize as a JSON array of objects keyed by column name.
                    resultJSon = objCommonDAL.SerializeJosn(DynamicColumnList);
                }

                objSession.Commit();
                return resultJSon;
            }
            catch (Exception ex)
            {
                // The rollback and rethrow work as in the first report.
                if (objSession != null)
                {
                    objSession.Rollback();
                }
                throw ex;
            }
            finally
            {
                objSession = null;
                objCommonDAL = null;
                objGenericDAL = null;
            }
        }

        /// <summary>
        /// Keeps only digits, commas, minus signs and spaces, so the text can sit in an IN list or
        /// a SET expression. For example, 12, 3a;4 becomes 12, 34. Null or empty input is returned
        /// unchanged.
        /// </summary>
        private static string SanitizeIdList(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            return new string(value.Where(c => (c >= '0' && c <= '9') || c == ',' || c == '-' || c == ' ').ToArray());
        }

        /// <summary>
        /// Splits one serialized row on commas that lie outside double quotes. Quote and backslash
        /// characters stay in the parts, so `"A,B",5` splits into `"A,B"` and `5`.
        /// </summary>
        private static string[] SplitJsonValues(string value)
        {
            List<string> parts = new List<string>();
            System.Text.StringBuilder current = new System.Text.StringBuilder();
            bool inQuotes = false;
            bool escaped = false;
            foreach (char c in value)
            {
                // Inside quotes, a backslash marks the next character as escaped. That character
                // only clears the flag here, so an escaped quote does not end the string.
                if (inQuotes && escaped)
                {
                    escaped = false;
                }
                else if (inQuotes && c == '\\')
                {
                    escaped = true;
                }
                else if (c == '"')
                {
                    inQuotes = !inQuotes;
                }
                // Every character except a separating comma is appended, including the quote
                // characters.
                if (c == ',' && !inQuotes)
                {
                    parts.Add(current.ToString());
                    current.Clear();
                }
                else
                {
                    current.Append(c);
                }
            }
            // The last value has no trailing comma, so it is added after the loop. An empty input
            // yields one empty part.
            parts.Add(current.ToString());
            return parts.ToArray();
        }

        /// <summary>
        /// Doubles single quotes for use inside a T-SQL string literal, so O'Neil becomes O''Neil.
        /// Null is returned as is.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            if (value == null)
            {
                return value;
            }
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Turns a comma-separated list into quoted SQL literals. Each item is trimmed, and an item
        /// already wrapped in single quotes is unwrapped and its doubled quotes undone, so it is
        /// not quoted twice. For example, Salary, 'Other' becomes 'Salary','Other'. Null or empty
        /// input is returned unchanged.
        /// </summary>
        private static string QuoteTextList(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            return string.Join(",", value.Split(',').Select(item =>
            {
                string text = item.Trim();
                if (text.Length >= 2 && text.StartsWith("'") && text.EndsWith("'"))
                {
                    text = text.Substring(1, text.Length - 2).Replace("''", "'");
                }
                return "'" + EscapeSqlText(text) + "'";
            }));
        }
    }
}
