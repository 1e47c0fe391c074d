/*
 * Builds a report that sets each employee's details for a chosen pay period beside the same
 * details for the period before it, and returns either one JSON page of rows or a row count. The
 * public method reads the period, pay configuration, unit and employee ids from the first criteria
 * section and cuts each down to id characters with KeepIdCharacters. A first query then finds the
 * previous period. That id and the criteria are filled into a T-SQL batch that builds the rows in
 * temp tables. The SQL is passed through ApplyPreviousandCurrentDetailsReport twice and run on one
 * data-access session, which is committed on success and rolled back on failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Evrenia.PayrollDAL.DTO;
using Evrenia.PayrollDAL.DTO.Employee;
using Evrenia.FrameworkDAL.CustomCode;
using Evrenia.FrameworkDAL.DTO;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionHandlers;
using Evrenia.PayrollDAL.DTO.PayPeriod;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Event;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;


namespace Evrenia.PayrollDAL.CustomeCode.Employee
{
    public partial class EmployeeDAL : IEmployeeDAL
    {

        /// <summary>
        /// Count chooses the result. False returns one page of report rows as JSON, with
        /// FirstNumber and MaxResult passed on as the paging window. True returns the total row
        /// count of the same query as a string. Both paths build exactly the same SQL first, so a
        /// count and a page taken with the same criteria refer to the same row set.
        /// </summary>
        public  string GetCurrentandPreviousPayProcessReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false)
        {
           

            ICommonFunctionFrameDAL commondal = new CommonFunctionFrameDAL();
            // Declared outside the try so the catch block can roll back whatever session was
            // opened. It stays null, and no rollback is tried, if the failure happens before the
            // constructor runs.
            IGenericLazyLoadingFrameDAL generaldal = null;
            try
            {
                // Each id defaults to an empty string when its field is absent from the criteria.
                string sqlstr = "";
                string payperiodid = "";
                string payconfigid = "";
                string ouid = "";
                string EmployeeId = "";
                string replacefilter = "";
                // A null criteria object raises NotFoundException before any session is created,
                // so the catch finds generaldal null and only rethrows.
                if (CriteriaDTO == null)
                {
                    throw new NotFoundException(ExceptionMessages.UNID0172);
                }
               
                if (CriteriaDTO != null)
                {
                    // Only the first section's attribute list is scanned, and field names are
                    // matched case-insensitively by lowering both sides. If a field name appears
                    // more than once, the last value wins for the ids. For employeeid, each
                    // occurrence appends another clause to replacefilter.
                    for (int i = 0; i < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; i++)
                    {
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "payperiodid".ToLower())
                        {
                            // Convert.ToString turns a null FieldValue into an empty string, so an
                            // unset value leaves the id empty rather than null.
                            payperiodid = KeepIdCharacters(Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue));
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "payconfigid".ToLower())
                        {
                            payconfigid = KeepIdCharacters(Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue));
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "ouid".ToLower())
                        {
                            ouid = KeepIdCharacters(Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue));
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "employeeid".ToLower())
                        {
                            EmployeeId = KeepIdCharacters(Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue));
                            // Collects an EmployeeId IN clause. For example, employeeid "12,15"
                            // gives " and  A.EMPLOYEEID in(12,15)".
                            replacefilter += " and  A.EMPLOYEEID in(" + EmployeeId + ")";
                        }
                    }

                }


                 // The session opened here serves both the previous-period lookup and the report
                 // query, and Commit or Rollback is called on it at the end.
                 generaldal = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                // Finds the period before :payperiodid. The first OUTER APPLY takes the latest
                // FROMDATE among periods of the same PERIODTYPE that start earlier, and the second
                // fetches the period row with that FROMDATE. A period counts only if its
                // APPLICABLEPAYCONFIGIDS contains -1, or contains the pay config id as a whole
                // comma-separated item. Wrapping the list in commas makes 5 match "3,5,7" but not
                // "15". For example, with two monthly periods and the later one selected, the
                // result is the earlier one's id.
                sqlstr = @"select
prevperiodname.PAYPERIODID as PayPeriodId 
from
MPAYPERIOD a
outer apply (select MAX(pr.FROMDATE) FROMDATE from MPAYPERIOD pr where pr.PERIODTYPE=a.PERIODTYPE and pr.FROMDATE<a.FROMDATE and (pr.APPLICABLEPAYCONFIGIDS like '%-1%' or  ','+pr.APPLICABLEPAYCONFIGIDS+',' like '%,:payconfigid,%') )pr
outer apply(select prevperiodname.* from MPAYPERIOD prevperiodname where prevperiodname.PERIODTYPE=a.PERIODTYPE and pr.FROMDATE=prevperiodname.FROMDATE and  (prevperiodname.APPLICABLEPAYCONFIGIDS like '%-1%' or  ','+prevperiodname.APPLICABLEPAYCONFIGIDS+',' like '%,:payconfigid,%') )prevperiodname
where a.PAYPERIODID=:payperiodid
and  (a.APPLICABLEPAYCONFIGIDS like '%-1%' or  ','+a.APPLICABLEPAYCONFIGIDS+',' like '%,:payconfigid,%')
";
               
                // paramname and paramvalue are paired by index, so a new parameter must be added
                // at the same position in both arrays. The same pair is reused for the report
                // batch below.
                string[] paramname = { "payperiodid", "payconfigid","ouid","EmployeeId","replacefilter" };
                object[] paramvalue = { payperiodid, payconfigid, ouid, EmployeeId,replacefilter };
                sqlstr = commondal.ChangedByNamedParam(sqlstr, paramname, paramvalue);
                
                int previousPayPeriodId = -1;
                IList<PayPeriodDTO> payPeriodDTOs = generaldal.ExceuteSelectQuery<PayPeriodDTO>(sqlstr, LoginDTO, -1, -1, null);
                // An empty result leaves the id at -1. Otherwise the first row is taken, so if
                // several periods share the latest earlier FROMDATE, whichever row the database
                // returns first is used.
                if (payPeriodDTOs.Count == 0)
                {
                    previousPayPeriodId = -1;
                }
                else
                {
                    // This id also names the previous-side temp table. The batch formats that
                    // period's TODATE as yyyymm after "#MEMPLOYEE_", and with -1 no period row is
                    // found, so the name falls back to "#MEMPLOYEE".
                    previousPayPeriodId = payPeriodDTOs[0].PayPeriodId;
                }


                // Builds one row per employee per compared item and finally selects them from
                // #TEMP. Addon items come from MADDITIONDEDUCTION rows with APPLICABLETYPE 5 and
                // NATURE 0 or 7. A cursor turns them, in SORTORDER, into three CASE expressions
                // over NUMBERTALLY N, so each employee processed in the current period repeats
                // once per item, with SLNO set to N+100. For example, three items give N 1 to 3
                // and SLNO 101 to 103, which sorts them after the 24 fixed attributes. Current
                // values use inner joins and previous values use left joins, so missing previous
                // data shows as NULL.
                sqlstr = @"  DECLARE @OUID  INT
    DECLARE @OUIDS  VARCHAR(MAX)
    DECLARE @PAYCONFIGID INT
    DECLARE @CPAYPERIODID INT
    DECLARE @PPAYPERIODID INT
    ---------------
    DECLARE @CNAME  VARCHAR(100)
    DECLARE @PNAME  VARCHAR(100)
    SET @CPAYPERIODID = :payperiodid    --FILTER
    SET @PPAYPERIODID =:prevpayperiodid
    --FILTER
    SET @OUID  = -1                    --FILTER   
    SET @OUIDS = ':ouid'                  --FILTER  
    SET @PAYCONFIGID=:payconfigid                --FILTER 
    -----------------------------------
    SET @CNAME = 'MEMPLOYEE'
    SET @PNAME = 'MEMPLOYEE'
    DECLARE @SLNO AS SMALLINT
   DECLARE @FIELDCODE VARCHAR(200)
    DECLARE @DISPLAYNAME VARCHAR(200)
    DECLARE @SQL nVARCHAR(MAX)
    DECLARE @DVAL VARCHAR(MAX)
    DECLARE @CVAL VARCHAR(MAX)
    DECLARE @PVAL VARCHAR(MAX)
    DECLARE @CNT AS SMALLINT
    IF OBJECT_ID('TEMPDB..#TEMPCOMPARE','U') IS NOT NULL  DROP TABLE #TEMPCOMPARE 
    CREATE TABLE #TEMPCOMPARE (
    EMPLOYEEID   INT,
    EMPLOYEECODE   NVARCHAR(20),
    EMPLOYEENAME   NVARCHAR(200),
    SLNO	       SMALLINT,
    PARTICULARS    NVARCHAR(200),
    DETAILS        NVARCHAR(200),
    PREVIOUSDETAILS        NVARCHAR(200) 
    )  
    SELECT @CNAME = '#MEMPLOYEE_'+CONVERT(NVARCHAR(6), TODATE, 112)  FROM MPAYPERIOD WHERE PAYPERIODID = @CPAYPERIODID  
    SELECT @PNAME = '#MEMPLOYEE_'+CONVERT(NVARCHAR(6), TODATE, 112)  FROM MPAYPERIOD WHERE PAYPERIODID = @PPAYPERIODID 
     IF @CNAME='MEMPLOYEE'
      BEGIN
      set @CNAME='#MEMPLOYEE'
      END
       IF @PNAME='MEMPLOYEE'  
      BEGIN
      set  @PNAME='#MEMPLOYEE'
      END
          DECLARE CUR CURSOR LOCAL FOR 	
          SELECT ROW_NUMBER() OVER (ORDER BY SORTORDER) AS SLNO ,FIELDCODE,DISPLAYNAME  FROM MADDITIONDEDUCTION WHERE APPLICABLETYPE= 5 AND NATURE IN(0,7) ORDER BY SORTORDER --(EMPLOYEE) AND FIXED,DYNAMIC
          SET @SQL  = ' INSERT INTO #TEMPCOMPARE (EMPLOYEEID,EMPLOYEECODE,EMPLOYEENAME,SLNO,PARTICULARS,DETAILS,PREVIOUSDETAILS)'
          SET @SQL  = @SQL + ' SELECT  A.EMPLOYEEID,A.EMPLOYEECODE,A.EMPLOYEENAME,N.N+100 AS SLNO,'
          SET @DVAL = 'CASE  N.N '
          SET @CVAL = 'CASE  N.N '
          SET @PVAL = 'CASE  N.N '
          SET @CNT  = 0
          OPEN CUR 
          FETCH NEXT FROM CUR INTO @SLNO,@FIELDCODE , @DISPLAYNAME
          WHILE @@FETCH_STATUS = 0
            BEGIN 
                SET @CNT = @CNT+1
                SET @DVAL = @DVAL + ' WHEN '+ CONVERT(VARCHAR,@SLNO) +' THEN '+''''+@DISPLAYNAME+''''
                SET @CVAL = @CVAL + ' WHEN '+ CONVERT(VARCHAR,@SLNO) +' THEN CONVERT(VARCHAR,CPPA.'+@FIELDCODE +')'
                SET @PVAL = @PVAL + ' WHEN '+ CONVERT(VARCHAR,@SLNO) +' THEN CONVERT(VARCHAR,PPPA.'+@FIELDCODE +')'
                 FETCH NEXT FROM CUR INTO @SLNO,@FIELDCODE,@DISPLAYNAME
             END 
           CLOSE CUR 
           DEALLOCATE CUR
           SET @DVAL = @DVAL + ' END AS PARTICULARS,'
           SET @CVAL = @CVAL + ' END AS DETAILS,  '
           SET @PVAL = @PVAL + ' END AS PREVIOUSDETAILS' 	
           SET @SQL = @SQL + @DVAL+  @CVAL +@PVAL
           SET @SQL = @SQL + '   FROM   '
           SET @SQL = @SQL + '   MEMPLOYEE A' 
           SET @SQL = @SQL + '   LEFT OUTER JOIN TPAYPROCESS PPP ON (A.EMPLOYEEID  = PPP.EMPLOYEEID AND PPP.PAYPERIODID='+CONVERT(VARCHAR,@PPAYPERIODID)+')'
           SET @SQL = @SQL + '   LEFT OUTER JOIN TPAYPROCESSADDON PPPA ON (PPP.PAYPROCESSID=PPPA.PAYPROCESSID)' 
           SET @SQL = @SQL + '   ,TPAYPROCESS CPP, TPAYPROCESSADDON CPPA ,NUMBERTALLY N' 
           SET @SQL = @SQL + '   WHERE  CPP.PAYPROCESSID = CPPA.PAYPROCESSID'
           SET @SQL = @SQL + '   AND A.EMPLOYEEID = CPP.EMPLOYEEID'
           SET @SQL = @SQL + '   AND CPP.PAYPERIODID = '+CONVERT(VARCHAR,@CPAYPERIODID) 
           SET @SQL = @SQL + '   AND N.N <= '+CONVERT(VARCHAR , @CNT)
           IF @OUID <> -1 
	                SET @SQL = @SQL + '   AND A.WORKOUID = '+CONVERT(VARCHAR , @OUID)
             IF @OUIDS <> '-1' 
	                SET @SQL = @SQL + '   AND A.WORKOUID IN ( '+ @OUIDS + ')'
              IF @PAYCONFIGID <>-1
		                SET @SQL = @SQL + '   AND A.PAYCONFIGURATIONID = '+CONVERT(VARCHAR , @PAYCONFIGID) 
        --	   SELECT @SQL 
        EXEC (@SQL)   
         IF OBJECT_ID('TEMPDB.DBO.#TEMP', 'U') IS NOT NULL   DROP TABLE #TEMP ;
         SELECT * INTO #TEMP FROM #TEMPCOMPARE WHERE 1<>1
        SET @SQL=''
        SET @SQL = @SQL+  'select a.*,b.BRANCHID as WORKBRANCHID      into '+  @CNAME +' from memployee a, MORGANIZATIONUNIT B where a.WORKOUID=b.OUID   '
        SET @SQL = @SQL  + 'select  a.*,b.BRANCHID as WORKBRANCHID    into '+  @PNAME +' from memployeeversion a, MORGANIZATIONUNIT B where a.WORKOUID=b.OUID and a.EMPLOYEEVERSIONID = (select top 1 v.EMPLOYEEVERSIONID from MEMPLOYEEVERSION v, MPAYPERIOD p where v.EMPLOYEEID = a.EMPLOYEEID and p.PAYPERIODID = '+CONVERT(VARCHAR,@PPAYPERIODID)+' and v.VERSIONFROM <= p.TODATE order by v.VERSIONFROM desc, v.EMPLOYEEVERSIONID desc)   '
       SET @SQL =@SQL  + ' insert into #temp SELECT EMPLOYEEID,EMPLOYEECODE ,EMPLOYEENAME, SLNO,PARTICULARS ,DETAILS , PREVIOUSDETAILS'
       SET @SQL = @SQL + '   FROM  ('
       SET @SQL = @SQL + ' SELECT A.EMPLOYEEID,A.EMPLOYEECODE,A.EMPLOYEENAME,  N.N SLNO, '
       SET @SQL = @SQL + '  CASE N.N WHEN 1 THEN '+''''+ 'EMPLOYEE NAME ' +''''
       SET @SQL = @SQL + '            WHEN 2 THEN '+''''+'FATHER NAME'    +'''' 
       SET @SQL = @SQL + '            WHEN 3 THEN '+'''' +'SEX' +'''' 
       SET @SQL = @SQL + ' 		   WHEN 4 THEN '+'''' +'DOB' +'''' 
       SET @SQL = @SQL + ' 		   WHEN 5 THEN '+'''' +'DOJ' +''''
       SET @SQL = @SQL + ' 		   WHEN 6 THEN  '+'''' +'UNIT CODE' +'''' 
       SET @SQL = @SQL + ' 		   WHEN 7 THEN  '+'''' +'WORKING UNIT' +''''
       SET @SQL = @SQL + ' 		   WHEN 8 THEN  '+'''' +'GRADE' +''''
       SET @SQL = @SQL + ' 		   WHEN 9 THEN  '+'''' +'DESIGNATION' +''''
       SET @SQL = @SQL + ' 		   WHEN 10 THEN  '+'''' +'CONFIRMATION FLAG' +''''
       SET @SQL = @SQL + ' 		   WHEN 11 THEN  '+'''' +'DUE CONFIRMATION' +''''
       SET @SQL = @SQL + ' 		   WHEN 12 THEN  '+'''' +'DUE DATE' +''''
       SET @SQL = @SQL + ' 		   WHEN 13 THEN  '+'''' +'PF FLAG' +''''
       SET @SQL = @SQL + ' 		   WHEN 14 THEN  '+'''' +'PF NUMBER' +''''
       SET @SQL = @SQL + ' 		   WHEN 15 THEN  '+'''' +'PF RATE' +''''
       SET @SQL = @SQL + ' 		   WHEN 16 THEN  '+'''' +'ESI FLAG' +''''
       SET @SQL = @SQL + ' 		   WHEN 17 THEN  '+'''' +'ESI NUMBER' +''''
       SET @SQL = @SQL + ' 		   WHEN 18 THEN  '+'''' +'BANK NAME' +''''
       SET @SQL = @SQL + ' 		   WHEN 19 THEN  '+'''' +'BANK BRANCH' +''''
       SET @SQL = @SQL + ' 		   WHEN 20 THEN  '+'''' +'ACCOUNT NUMBER' +''''
       SET @SQL = @SQL + ' 		   WHEN 21 THEN  '+'''' +'APP GRADE' +''''
       SET @SQL = @SQL + ' 		   WHEN 22 THEN  '+'''' +'COST CENTER' +''''
       SET @SQL = @SQL + ' 		   WHEN 23 THEN  '+'''' +'COST CENTER NAME' +''''
       SET @SQL = @SQL + ' 		   WHEN 24 THEN  '+'''' +'IFSC' +''''  
       SET @SQL = @SQL + ' 		    END   PARTICULARS,'  
       SET @SQL = @SQL + ' 		    CASE N.N WHEN 1 THEN A.EMPLOYEENAME'
       SET @SQL = @SQL + ' 		             WHEN 2 THEN A.FATHERNAME    '
       SET @SQL = @SQL + ' 		             WHEN 3 THEN CASE WHEN A.SEX = 0 THEN'+''''+ 'M'+'''' +' ELSE '+ ''''+ 'F' +'''' +'END'
       SET @SQL = @SQL + ' 		  		   WHEN 4 THEN   CONVERT(VARCHAR,A.DATEOFBIRTH , 106) '
       SET @SQL = @SQL + ' 		  		   WHEN 5 THEN  CONVERT(VARCHAR,A.DATEOFJOINING  , 106)'
       SET @SQL = @SQL + ' 		  		   WHEN 6 THEN   COU.ORGANIZATIONUNITCODE '
       SET @SQL = @SQL + ' 		  		   WHEN 7 THEN  CWOU.ORGANIZATIONUNITCODE'
       SET @SQL = @SQL + ' 		  		   WHEN 8 THEN  CGRADE.GCMNAME '
       SET @SQL = @SQL + ' 		  		   WHEN 9 THEN  CDES.GCMNAME '
       SET @SQL = @SQL + ' 		  		   WHEN 10 THEN CASE WHEN A.ISCONFIRMED = 0 THEN' +''''+'CONF'+''''+ ' ELSE '+''''+' NOT-CONF'+'''' + '  END'
       SET @SQL = @SQL + ' 		  		   WHEN 11 THEN  CONVERT(VARCHAR,A.TRAININGPERIOD )'
       SET @SQL = @SQL + ' 		  		   WHEN 12 THEN  CONVERT(VARCHAR,A.DATEOFCONFIRMATION , 106)'  
       SET @SQL = @SQL + ' 		  		   WHEN 13 THEN CASE WHEN A.ISPFAPPLICABLE = 0 THEN '+''''+'PF'+''''+' ELSE '+''''+'NON-PF'+''''+' END'
       SET @SQL = @SQL + ' 		  		   WHEN 14 THEN A.PFNUMBER  '
       SET @SQL = @SQL + ' 		  		   WHEN 15 THEN CONVERT(VARCHAR,A.EMPLOYEEPFPERCENTAGE )'
       SET @SQL = @SQL + ' 		  		   WHEN 16 THEN CASE WHEN A.ISESIAPPLICABLE  = 0 THEN '+''''+'ESI'+''''+' ELSE '+ ''''+'NON-ESI' +''''+ ' END '
       SET @SQL = @SQL + ' 		  		   WHEN 17 THEN A.ESINUMBER'
       SET @SQL = @SQL + ' 		  		   WHEN 18 THEN BNAME.GCMNAME '
       SET @SQL = @SQL + ' 		  		   WHEN 19 THEN CB.BANKBRANCHNAME '
       SET @SQL = @SQL + ' 		  		   WHEN 20 THEN A.ACCOUNTNUMBER'
       SET @SQL = @SQL + ' 		  		   WHEN 21 THEN CPG.GCMNAME  '
       SET @SQL = @SQL + ' 		  		   WHEN 22 THEN CC.COSTCENTERCODE'
       SET @SQL = @SQL + ' 		  		   WHEN 23 THEN CC.COSTCENTERNAME'
       SET @SQL = @SQL + ' 		  		   WHEN 24 THEN CB.IFSC '
       SET @SQL = @SQL + ' 		    END   DETAILS ,'
       SET @SQL = @SQL + '  CASE N.N WHEN 1 THEN B.EMPLOYEENAME'
       SET @SQL = @SQL + '           WHEN 2 THEN B.FATHERNAME  '   
       SET @SQL = @SQL + '           WHEN 3 THEN CASE WHEN B.SEX = 0 THEN '+''''+'M'+''''+' ELSE '+''''+ 'F' +''''+ ' END '
       SET @SQL = @SQL + '		   WHEN 4 THEN   CONVERT(VARCHAR,B.DATEOFBIRTH , 106) '
       SET @SQL = @SQL + '		   WHEN 5 THEN  CONVERT(VARCHAR,B.DATEOFJOINING  , 106)' 
       SET @SQL = @SQL + '		   WHEN 6 THEN   POU.ORGANIZATIONUNITCODE '
       SET @SQL = @SQL + '		   WHEN 7 THEN  PWOU.ORGANIZATIONUNITCODE'
       SET @SQL = @SQL + '		   WHEN 8 THEN  PGRADE.GCMNAME' 
       SET @SQL = @SQL + '		   WHEN 9 THEN  PDES.GCMNAME '
       SET @SQL = @SQL + '		   WHEN 10 THEN CASE WHEN B.ISCONFIRMED = 0 THEN '+''''+'CONF'+''''+' ELSE '+''''+'NOT-CONF' +''''+' END '
       SET @SQL = @SQL + '		   WHEN 11 THEN  CONVERT(VARCHAR,B.TRAININGPERIOD )'
       SET @SQL = @SQL + '		   WHEN 12 THEN  CONVERT(VARCHAR,B.DATEOFCONFIRMATION , 106)    '
       SET @SQL = @SQL + '		   WHEN 13 THEN CASE WHEN B.ISPFAPPLICABLE = 0 THEN '+''''+ 'PF' +''''+' ELSE '+''''+'NON-PF' +''''+' END'
       SET @SQL = @SQL + '		   WHEN 14 THEN B.PFNUMBER   '
                SET @SQL = @SQL + '		   WHEN 15 THEN CONVERT(VARCHAR,B.EMPLOYEEPFPERCENTAGE )'
       SET @SQL = @SQL + '		   WHEN 16 THEN CASE WHEN B.ISESIAPPLICABLE  = 0 THEN '+''''+ 'ESI'+''''+' ELSE '+''''+ 'NON-ESI' +''''+ ' END'
       SET @SQL = @SQL + '		   WHEN 17 THEN B.ESINUMBER'
       SET @SQL = @SQL + '		   WHEN 19 THEN PB.BANKBRANCHNAME' 
       SET @SQL = @SQL + '		   WHEN 20 THEN B.ACCOUNTNUMBER' 
       SET @SQL = @SQL + '		   WHEN 21 THEN PPG.GCMNAME  '
       SET @SQL = @SQL + '		   WHEN 22 THEN PC.COSTCENTERCODE'
       SET @SQL = @SQL + '		   WHEN 23 THEN PC.COSTCENTERNAME'
       SET @SQL = @SQL + '		   WHEN 24 THEN PB.IFSC ' 
       SET @SQL = @SQL + '  END   PREVIOUSDETAILS    ' 
       SET @SQL = @SQL + '  FROM '
       SET @SQL = @SQL +  @CNAME +' A '
       SET @SQL = @SQL + '    LEFT OUTER JOIN '+@PNAME +' B ON (A.EMPLOYEEID  = B.EMPLOYEEID ) '
       SET @SQL = @SQL + '    LEFT OUTER JOIN MORGANIZATIONUNIT POU ON (B.WORKBRANCHID = POU.OUID)'
       SET @SQL = @SQL + '    LEFT OUTER JOIN MORGANIZATIONUNIT PWOU ON(B.WORKOUID = PWOU.OUID)'
       SET @SQL = @SQL + '    LEFT OUTER JOIN MGCM PGRADE ON (B.SALARYGRADEID = PGRADE.GCMID )'
       SET @SQL = @SQL + '    LEFT OUTER JOIN MGCM PDES ON (B.DESIGNATIONID = PDES.GCMID)'
       SET @SQL = @SQL + '    LEFT OUTER JOIN MGCM PPG ON (B.PAYGROUPID = PPG.GCMID)'
       SET @SQL = @SQL + '    LEFT OUTER JOIN MBANKBRANCH PB ON (B.EMPLOYEEBANKBRANCHID = PB.BANKBRANCHID )'
       SET @SQL = @SQL + '    LEFT OUTER JOIN MCOSTCENTER PC ON (B.COSTCENTERID = PC.COSTCENTERID ),'
       SET @SQL = @SQL + '    MORGANIZATIONUNIT COU,'
       SET @SQL = @SQL + '    MORGANIZATIONUNIT CWOU,'
       SET @SQL = @SQL + '    MGCM CGRADE,'
       SET @SQL = @SQL + '    MGCM CDES,'
       SET @SQL = @SQL + '   MGCM CPG,'
       SET @SQL = @SQL + '    MBANKBRANCH CB,'
       SET @SQL = @SQL + '     MGCM BNAME,' 
       SET @SQL = @SQL + '    MCOSTCENTER CC,'
       SET @SQL = @SQL + '    NUMBERTALLY N'
       SET @SQL = @SQL + '  WHERE'
       SET @SQL = @SQL + '    N.N <25'
       SET @SQL = @SQL + '  AND A.WORKBRANCHID =  COU.OUID' 
       SET @SQL = @SQL + '  AND A.WORKOUID  =CWOU.OUID '
       SET @SQL = @SQL + '  AND A.SALARYGRADEID = CGRADE.GCMID' 
       SET @SQL = @SQL + '  AND A.PAYGROUPID  = CPG.GCMID '
       SET @SQL = @SQL + '  AND A.DESIGNATIONID  =CDES.GCMID '
       SET @SQL = @SQL + '  AND A.EMPLOYEEBANKBRANCHID = CB.BANKBRANCHID '
       SET @SQL = @SQL + '  AND A.COSTCENTERID = CC.COSTCENTERID '
       SET @SQL = @SQL + '  AND CB.BANKID  =BNAME.GCMID '
       SET @SQL = @SQL + '  AND ('+ cast(@OUID as varchar(20))+'=-1 OR ('+cast(@OUID as varchar(20))+' <>-1 AND A.WORKOUID ='+  cast(@OUID as varchar(20))+'))'
       SET @SQL = @SQL + '  AND ('''+@OUIDS+''' = '+''''+'-1' +''''+' OR ('''+@OUIDS+''' <> '+''''+'-1'+''''+'  AND A.WORKOUID IN ('+@OUIDS+'))) '
       SET @SQL = @SQL + '  AND ('+cast(@PAYCONFIGID as varchar(20))+' = -1 OR ('+cast(@PAYCONFIGID as varchar(20))+'<>-1 AND A.PAYCONFIGURATIONID ='+  cast(@PAYCONFIGID as varchar(20))+') ) '
        SET @SQL = @SQL + '  UNION ALL '
        SET @SQL = @SQL + '  SELECT EMPLOYEEID,EMPLOYEECODE ,EMPLOYEENAME, SLNO,PARTICULARS ,DETAILS , PREVIOUSDETAILS FROM '
        SET @SQL = @SQL + '   TEMPDB..#TEMPCOMPARE' 
        SET @SQL = @SQL + '  ) IA'
        --SET @SQL =@SQL + 'employeeid=-1499999513'
        SET @SQL = @SQL + '  ORDER BY '
        SET @SQL = @SQL + '  IA.EMPLOYEECODE,IA.SLNO '
        --SELECT @SQL
        EXEC SP_EXECUTESQL    @SQL
        select a.EmployeeCode, 
a.EmployeeName, 
a.EmployeeId, 
a.SlNo, 
a.Particulars, 
a.Details, 
a.PreviousDetails 
from #temp a
where 1=1
";
                // The previous period id is replaced first, by hand, because ":prevpayperiodid"
                // starts with ":p". If ":payperiodid" were replaced before it, that text would
                // never match and the previous id would be left unfilled. When no earlier period
                // exists, -1 is written in. The joins then find no TPAYPROCESS rows and no
                // employee version for that id, so every previous-period column comes back NULL.
                sqlstr = sqlstr.Replace(":prevpayperiodid", previousPayPeriodId.ToString());
                // Fills :payperiodid, :payconfigid and :ouid in the batch. @OUIDS is set from
                // ':ouid' inside quotes, so an id list such as 3,4 becomes the string '3,4' and
                // then the filter WORKOUID IN (3,4), while '-1' switches that filter off. @OUID
                // itself is fixed at -1 in the batch, so its single-unit filter never applies.
                sqlstr = commondal.ChangedByNamedParam(sqlstr, paramname, paramvalue);
              
                // Applied first with the request's criteria and then with the user's own criteria
                // from LoginDTO, each pass taking the SQL returned by the one before. The batch's
                // final select ends in "where 1=1", which leaves the row set unchanged and lets
                // further conditions follow it.
                sqlstr = ApplyPreviousandCurrentDetailsReport(sqlstr, CriteriaDTO, LoginDTO);
                sqlstr = ApplyPreviousandCurrentDetailsReport(sqlstr, LoginDTO.UserCriteriaDTO, LoginDTO);

                string jsonString = "";
                if (!Count)
                {
                    // Each row is one item for one employee. Particulars names the item, Details
                    // holds the current value and PreviousDetails the previous one. Items 1 to 24
                    // compare the current MEMPLOYEE record with the latest MEMPLOYEEVERSION whose
                    // VERSIONFROM is on or before the previous period's TODATE. The current side
                    // uses inner joins to its unit, grade, designation, pay group, bank branch,
                    // bank and cost center lookups, so an employee lacking any of them gets none
                    // of these 24 rows.
                    List<CurrentAndPreviousPayDetailsDTO> currentAndPreviousPayDetailsDTOs = generaldal.ExceuteSelectQuerySameSession<CurrentAndPreviousPayDetailsDTO>(sqlstr, LoginDTO, FirstNumber, MaxResult, null);
                    jsonString = commondal.SerializeJosn(currentAndPreviousPayDetailsDTOs);
                    // Commit is called only after serialization has succeeded, so a failure there
                    // goes to the catch and rolls back instead.
                    generaldal.Commit();
                    return jsonString;
                }

                else
                {
                    List<CurrentAndPreviousPayDetailsDTO> currentAndPreviousPayDetailsDTOList = new List<CurrentAndPreviousPayDetailsDTO>();
                    CurrentAndPreviousPayDetailsDTO currentAndPreviousPayDetailsDTO = new CurrentAndPreviousPayDetailsDTO();

                    // The count path counts the rows of the report query. The two
                    // objects created above are not used.
                    var resultCount = generaldal.TotalCountSqlSameSession(sqlstr, LoginDTO, false);
                    // As on the page path, Commit follows the count, so a failed count is rolled
                    // back in the catch.
                    generaldal.Commit();
                    return resultCount.ToString();
                }
            }
            catch (Exception ee)
            {
                // Rolls back only when the session was created, then rethrows the same exception
                // object to the caller.
                if (generaldal != null)
                {
                    generaldal.Rollback();
                }
                throw ee;
            }
            finally
            {
                // Clears the local reference on every exit, whether the method returns or throws.
                generaldal = null;
            }
             
        }

        /// <summary>
        /// Applied to every criteria value before it reaches either SQL text, including the id list
        /// placed in replacefilter.
        /// </summary>
        private static string KeepIdCharacters(string value)
        {
            // Strips every character except digits, commas and minus signs before the value is
            // spliced into SQL text. For example "12, 15;--" becomes "12,15--". Lists like "3,4" and
            // the -1 "all" marker pass through unchanged. A null input is returned as null, not as
            // an empty string.
            return value == null ? null : Regex.Replace(value, "[^0-9,-]", "");
        }
    }
}
