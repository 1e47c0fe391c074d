/*
 * Two paged payroll reads for relieved employees (settlement type 1 or 2 in TRELIEVING). One read
 * expands each gratuity-eligible employee into monthly rows with gratuity days. The other totals
 * each employee's bonus base since their last processed pay and applies the unit's bonus
 * percentage. Each method builds raw SQL, substitutes named values, appends the request criteria
 * and then the user's own criteria, and runs the query through a new lazy-loading DAL built from
 * the login. With IsCount false it returns one page of DTOs; with IsCount true the list holds a
 * single DTO carrying only TotalCount.
 */
#region Added Namespaces
using System;
using System.Collections.Generic;
using System.Linq;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.PayrollDAL.DTO.PayProcess;

#endregion

namespace Evrenia.PayrollDAL.CustomeCode.PayProcess
{
    public partial class PayProcessDAL : IPayProcessDAL
    {

        /// <summary>
        ///  Get Employee Service Break Up Details
        /// </summary>
        /// <param name="FromNumber"></param>
        /// <param name="MaxResult"></param>
        /// <param name="LoginDTO"></param>
        /// <returns></returns>

        public IList<EmployeeServiceBreakupDetailsDTO> GetServiceBreakUpDetails(int FromNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, Boolean IsCount = false)
        {
            // Initialised to null so the catch and finally blocks can refer to every local,
            // whichever step failed.
            IList<EmployeeServiceBreakupDetailsDTO> ServiceBreakUpList = null;
            IGenericLazyLoadingFrameDAL LazyLoadingFrameDAL = null;
            ICommonFunctionFrameDAL CFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                // Opened inside the try so a failing constructor leaves it null, and the catch
                // then skips Rollback.
                LazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO);
                // Two separate queries share the same joins and filters: the detail query returns
                // paged rows and the count query returns only a total for the pager.
                if (IsCount == false)
                {
                    // Each employee/month row is numbered per employee (rn). MonthOrder is rn%12,
                    // with 0 shown as 12. Year is a "J-(J+1)" label, where J is the joining year:
                    // rn=5 gives MonthOrder 5 and J-(J+1); rn=12 gives MonthOrder 12 and
                    // 12/12-1=0, so still J-(J+1); rn=13 gives MonthOrder 1 and (J+1)-(J+2).
                    // Sub-periods must start on or after the first day of the joining month and
                    // end on or before the last day of the resignation month. The rounded service
                    // from Getagesplit must reach ELIGIBILITYYEARS: 4 years 7 months counts as 5,
                    // and 4 years 6 months 0 days stays 4.
                    string sql = @" SELECT A.EMPLOYEEID as EmployeeId,
A.EMPLOYEECODE as EmployeeCode,
A.EMPLOYEENAME as EmployeeName,
ou.OUID  as OUId,
ou.ORGANIZATIONUNITCODE  as OUCode,
ou.ORGANIZATIONUNITNAME  as OUName,
e.GCMID             AS DesignationId,
e.GCMCODE           AS DesignationCode,
e.GCMNAME           AS DesignationName,
f.DEPARTMENTID      AS DepartmentId,
f.DEPARTMENTCODE    AS DepartmentCode,
f.DEPARTMENTNAME    AS DepartmentName,
g.GCMID             AS UnitId,
g.GCMCODE           AS UnitCode,
g.GCMNAME           AS UnitName,
a.dateofjoining     AS DateOfJoining,
a.dateofresignation AS DateofResignation,
a.dateofjoining     AS DateofConfirmation,
c.SUBPERIODFROMDATE as FromDate,
CASE
 WHEN CASE
        WHEN Row_number () OVER( partition BY A.EMPLOYEEID ORDER BY a.EMPLOYEEID)%12 > 0 THEN ( Row_number () OVER( partition BY A.EMPLOYEEID ORDER BY a.EMPLOYEEID)%12 )
        ELSE 12
      END <= 11 THEN Cast(( Row_number () OVER( partition BY A.EMPLOYEEID ORDER BY a.EMPLOYEEID) / 12 ) + joining.DATEOFJOINING AS VARCHAR(20)) + '-' + Cast(( Row_number () OVER( partition BY A.EMPLOYEEID ORDER BY a.EMPLOYEEID) / 12 ) + joining.DATEOFJOINING + 1 AS VARCHAR(20))
 ELSE Cast(( Row_number () OVER( partition BY A.EMPLOYEEID ORDER BY a.EMPLOYEEID) / 12 ) - 1 + joining.DATEOFJOINING AS VARCHAR(20)) + '-' + Cast(( Row_number () OVER( partition BY A.EMPLOYEEID ORDER BY a.EMPLOYEEID) / 12 ) - 1 + joining.DATEOFJOINING + 1 AS VARCHAR(20))
END                                            Year,
Convert(char(3),c.SUBPERIODFROMDATE) as Month,
  CASE
 WHEN Row_number () OVER( partition BY A.EMPLOYEEID ORDER BY a.EMPLOYEEID)%12 > 0 THEN ( Row_number () OVER( partition BY A.EMPLOYEEID ORDER BY a.EMPLOYEEID)%12 )
 ELSE 12
END                                            AS MonthOrder,
isnull(d.GratuityDays,0) as GratuityDays
FROM   MEMPLOYEE A
       CROSS apply dbo.Getagesplit(a.employeeid, a.dateofjoining, a.dateofresignation) gratuity
 CROSS apply (SELECT Year(DATEOFJOINING) DATEOFJOINING
            FROM   MEMPLOYEE
            WHERE  a.EMPLOYEEID = EMPLOYEEID) joining
       LEFT OUTER JOIN MGBPERIOD B
         ON( 1 = 1 )
       LEFT OUTER JOIN MGBPERIODDETAIL C
         ON ( B.GBPERIODID = C.GBPERIODID
              AND B.PERIODTYPE = 2 )
       LEFT OUTER JOIN Memployeesalary D
         ON ( A.employeeid = d.employeeid
              AND D.TODATE BETWEEN C.SUBPERIODFROMDATE AND C.SUBPERIODTODATE AND D.TYPE = 0 ),
       MGCM e,
       MDEPARTMENT f,
       MGCM g,
       MORGANIZATIONUNIT ou,TRELIEVING rel,MGRATUITYGROUP vvv
WHERE  1 = 1
      -- AND A.WORKOUID =:ouid
       AND A.WORKOUID =ou.OUID
       AND a.DESIGNATIONID = e.GCMID
       AND a.DEPARTMENTID = f.DEPARTMENTID
       AND a.UNITID = g.GCMID 
       AND A.GRATUITYGROUPID=vvv.GRATUITYGROUPID
       and CASE
  WHEN ( gratuity.years + CASE
                     WHEN gratuity.months > 6 THEN 1
                     WHEN gratuity.months = 6
                          AND gratuity.days > 0 THEN 1
                     ELSE 0
                   END ) >= vvv.ELIGIBILITYYEARS THEN ( gratuity.years + CASE
                                                 WHEN gratuity.months > 6 THEN 1
                                                 WHEN gratuity.months = 6
                                                      AND gratuity.days > 0 THEN 1
                                                 ELSE 0
                                               END )
  ELSE 0
END>=vvv.ELIGIBILITYYEARS
       and c.SUBPERIODFROMDATE>=DATEADD(month, DATEDIFF(month, 0, a.DATEOFJOINING), 0) 
       and c.SUBPERIODTODATE<= DATEADD(day,-1,DATEADD(mm, DATEDIFF(m,0,a.dateofresignation)+1,0))       AND rel.EMPLOYEEID=a.employeeId and rel.SETTLEMENTTYPE in (1,2)
";
                    // The name and value arrays are matched by position, so both must keep the
                    // same order and length.
                    String[] name = new String[] { "ouid" };
                    object[] value = new object[] { LoginDTO.WorkOUId };

                    // Named values are substituted into the SQL text before the criteria text is
                    // added.
                    sql = CFrameDAL.ChangedByNamedParam(sql, name, value);
                    // The request criteria are applied first and the logged-in user's own criteria
                    // second, so the WHERE clause carries both sets of restrictions.
                    sql = this.ApplyEmployeeServiceBreakUpSqlCriteria(sql, CriteriaDTO, LoginDTO);
                    sql = this.ApplyEmployeeServiceBreakUpSqlCriteria(sql, LoginDTO.UserCriteriaDTO, LoginDTO);
                    // Appended only after all criteria, because ORDER BY must follow every WHERE
                    // condition; rows come out grouped by employee code and then in sub-period
                    // order.
                    sql += "\r\norder by A.EMPLOYEECODE,SUBPERIODFROMDATE ";
                    // FromNumber and MaxResult are passed through for paging, and columns are
                    // mapped to DTO properties by the SQL aliases.
                    ServiceBreakUpList = LazyLoadingFrameDAL.ExceuteSelectQuery<EmployeeServiceBreakupDetailsDTO>(sql, LoginDTO, FromNumber, MaxResult);
                }
                else
                {
                    // Uses the same joins and eligibility filter as the detail query, so the total
                    // matches the rows that paging walks through.
                    string sql = @" SELECT count(A.EMPLOYEEID)
FROM   MEMPLOYEE A
       CROSS apply dbo.Getagesplit(a.employeeid, a.dateofjoining, a.dateofresignation) gratuity
       LEFT OUTER JOIN MGBPERIOD B
         ON( 1 = 1 )
       LEFT OUTER JOIN MGBPERIODDETAIL C
         ON ( B.GBPERIODID = C.GBPERIODID
              AND B.PERIODTYPE = 2 )
       LEFT OUTER JOIN Memployeesalary D
         ON ( A.employeeid = d.employeeid
              AND D.TODATE BETWEEN C.SUBPERIODFROMDATE AND C.SUBPERIODTODATE ),
       MGCM e,
       MDEPARTMENT f,
       MGCM g,TRELIEVING rel
        ,MORGANIZATIONUNIT ou,MGRATUITYGROUP vvv
WHERE  1 = 1
       ---AND A.WORKOUID =:ouid
       AND A.GRATUITYGROUPID=vvv.GRATUITYGROUPID
       and CASE
  WHEN ( gratuity.years + CASE
                     WHEN gratuity.months > 6 THEN 1
                     WHEN gratuity.months = 6
                          AND gratuity.days > 0 THEN 1
                     ELSE 0
                   END ) >= vvv.ELIGIBILITYYEARS THEN ( gratuity.years + CASE
                                                 WHEN gratuity.months > 6 THEN 1
                                                 WHEN gratuity.months = 6
                                                      AND gratuity.days > 0 THEN 1
                                                 ELSE 0
                                               END )
  ELSE 0
END>=vvv.ELIGIBILITYYEARS
       AND a.DESIGNATIONID = e.GCMID
       AND a.DEPARTMENTID = f.DEPARTMENTID
       AND a.UNITID = g.GCMID 
       and c.SUBPERIODFROMDATE>=DATEADD(month, DATEDIFF(month, 0, a.DATEOFJOINING), 0) 
       and c.SUBPERIODTODATE<= DATEADD(day,-1,DATEADD(mm, DATEDIFF(m,0,a.dateofresignation)+1,0))        and a.WORKOUID=ou.OUID 
       AND rel.EMPLOYEEID=a.employeeId and rel.SETTLEMENTTYPE in (1,2)
";
                    String[] name = new String[] { "ouid" };
                    object[] value = new object[] { LoginDTO.WorkOUId };

                    sql = CFrameDAL.ChangedByNamedParam(sql, name, value);
                    sql = this.ApplyEmployeeServiceBreakUpSqlCriteria(sql, CriteriaDTO, LoginDTO);
                    sql = this.ApplyEmployeeServiceBreakUpSqlCriteria(sql, LoginDTO.UserCriteriaDTO, LoginDTO);
                    // The count travels back as a one-element list so both modes share the same
                    // return type.
                    int count = LazyLoadingFrameDAL.TotalCountSql(sql, LoginDTO, true);
                    ServiceBreakUpList = new List<EmployeeServiceBreakupDetailsDTO>();
                    EmployeeServiceBreakupDetailsDTO CountDTO = new EmployeeServiceBreakupDetailsDTO();
                    CountDTO.TotalCount = count;
                    ServiceBreakUpList.Add(CountDTO);
                }
                // Committed before returning; a failure in either branch goes to the catch
                // instead.
                LazyLoadingFrameDAL.Commit();
                return ServiceBreakUpList;
            }
            catch (Exception ex)
            {
                // Rollback runs only if the DAL was created; a failure before that point is
                // rethrown without it.
                if (LazyLoadingFrameDAL != null)
                    LazyLoadingFrameDAL.Rollback();

                throw ex;
            }
            finally
            {
                // Clearing ServiceBreakUpList here does not affect the caller, because the return
                // value was already captured before finally runs.
                LazyLoadingFrameDAL = null;
                ServiceBreakUpList = null;
                CFrameDAL = null;

            }
        }
        #region _GetEmployeeBonusDetails_

        /// <summary>
        /// Get Employee Bonus Details
        /// </summary>
        /// <param name="FromNumber"></param>
        /// <param name="MaxResult"></param>
        /// <param name="LoginDTO"></param>
        /// <returns></returns>

        public IList<EmployeeBonusDTO> GetBonusDetails(int FromNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, Boolean IsCount = false)
        {
            // Declared outside the try so the catch and finally blocks can reach them.
            IList<EmployeeBonusDTO> EmployeeBonusList = null;
            IGenericLazyLoadingFrameDAL LazyLoadingFrameDAL = null;
            ICommonFunctionFrameDAL CFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                string Fromdate = "";
                string Todate = "";
                // A null CriteriaDTO skips date parsing, but a non-null one must carry at least
                // one section, or NotFoundException is thrown.
                if (CriteriaDTO != null)
                {
                    if (CriteriaDTO.SectionCriteriaList.Count == 0)
                        throw new NotFoundException(Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionHandlers.ExceptionMessages.UNID0159); ;

                    // Only the first section's attributes are scanned, and field names are matched
                    // case-insensitively through ToLower.
                    for (int i = 0; i < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; i++)
                    {
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "periodfromdate")
                        {
                            // FieldValue is read as an epoch number. A non-numeric value makes
                            // Convert.ToInt64 throw before the DAL exists, so the error is
                            // rethrown without a rollback.
                            Fromdate = CFrameDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue)).ToString("dd/MMM/yyyy");
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "periodtoate")
                        {
                            Todate = CFrameDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue)).ToString("dd/MMM/yyyy");
                        }

                    }
                }
                // Created only after the criteria are read, so a bad criteria value never opens a
                // DAL.
                LazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO);
                if (IsCount == false)
                {
                    // Per employee, sums BONUSONAMOUNT over TYPE 0 salary rows whose FROMDATE is
                    // on or after the latest ToDate of that employee's processed pay periods with
                    // periodType 2. A fixed early fallback date applies when none exist.
                    // BonusAmount is ROUND(sum * BONUSPER / 100, 0): a sum of 25000 at 8.33 gives
                    // 2082.5, which rounds to 2083. The :tablename placeholder sits in the select
                    // list, after the last column.
                    string sql = @"  SELECT 
A.EMPLOYEEID as EmployeeId, 
A.EMPLOYEECODE as EmployeeCode, 
A.EMPLOYEENAME as EmployeeName, 
e.GCMID            AS DesignationId, 
e.GCMCODE           AS DesignationCode, 
e.GCMNAME           AS DesignationName, 
f.DEPARTMENTID      AS DepartmentId, 
f.DEPARTMENTCODE    AS DepartmentCode, 
f.DEPARTMENTNAME    AS DepartmentName, 
g.GCMID             AS UnitId, 
g.GCMCODE           AS UnitCode, 
g.GCMNAME           AS UnitName, 
a.dateofjoining     AS DateOfJoining, 
a.dateofresignation AS DateofResignation, 
a.dateofjoining     AS DateofConfirmation, 
cast(h.BONUSPER as Numeric(5,2))     as  BonusonPercentage, 
Isnull(vvv.ToDate,'01-Jan-1899') as BonusPaidTill, 
SUM(c.BONUSONAMOUNT) as BonusonAmount, 
ROUND(SUM(c.BONUSONAMOUNT)*cast(h.BONUSPER as Numeric(5,2))/100,0)  as  BonusAmount 
:tablename
FROM   MEMPLOYEE A,     
       MEMPLOYEESALARY C 
       outer apply (SELECt EMPLOYEEID,MAX(ToDate) as ToDate from TPAYPROCESS a, MPAYPERIOD b  where EMPLOYEEID=c.EMPLOYEEID and  a.PAYPERIODID=b.PAYPERIODID and b.periodType=2 GROUP by EMPLOYEEID )vvv,      
       MGCM e, 
       MDEPARTMENT f, 
       MGCM g,  
       MORGANIZATIONUNITADDON h,TRELIEVING rel 
      , MORGANIZATIONUNIT ou 
WHERE  A.EMPLOYEEID = C.EMPLOYEEID   
       AND C.TYPE = 0     
       AND a.DESIGNATIONID = e.GCMID 
       AND a.DEPARTMENTID = f.DEPARTMENTID 
       AND a.UNITID = g.GCMID       
      and a.WORKOUID=h.ORGANIZATIONUNITID 
      and c.FROMDATE>= Isnull(vvv.ToDate,'01-Jan-1899')
  -- and a.WORKOUID IN(:ouid)  
       AND rel.EMPLOYEEID=a.employeeId and rel.SETTLEMENTTYPE in (1,2)
     and a.WORKOUID=ou.OUID
  -- and a.EmployeeId IN(15002352)  
";

                    // Positions match: "tablename" receives an empty string, so the select list
                    // ends at BonusAmount.
                    String[] name = new String[] { "ouid", "tablename" };
                    object[] value = new object[] { LoginDTO.WorkOUId, "" };

                    sql = CFrameDAL.ChangedByNamedParam(sql, name, value);
                    // Criteria are appended before GROUP BY so that whatever they add stays inside
                    // the WHERE part.
                    sql = this.ApplyEmployeeBonusSqlCriteria(sql, CriteriaDTO, LoginDTO);
                    sql = this.ApplyEmployeeBonusSqlCriteria(sql, LoginDTO.UserCriteriaDTO, LoginDTO);

                    // Every non-aggregated select column is listed, as SUM requires, including the
                    // same Isnull expression used for BonusPaidTill.
                    sql += @"
 group by 
 A.EMPLOYEEID ,
 A.EMPLOYEECODE ,
 A.EMPLOYEENAME ,
 e.GCMID,
 e.GCMCODE  ,   
 e.GCMNAME  ,       
 f.DEPARTMENTID,    
 f.DEPARTMENTCODE ,
 f.DEPARTMENTNAME,   
 g.GCMID ,           
 g.GCMCODE ,      
 g.GCMNAME  ,      
 a.dateofjoining  , 
 a.dateofresignation,
 a.dateofjoining    ,
 Isnull(vvv.ToDate,'01-Jan-1899'),
 h.BONUSPER 
";
                    sql += @"
 Order by A.EMPLOYEEID";



                    // Paging runs over grouped rows, so each page entry is one employee's bonus
                    // line.
                    EmployeeBonusList = LazyLoadingFrameDAL.ExceuteSelectQuery<EmployeeBonusDTO>(sql, LoginDTO, FromNumber, MaxResult);

                }
                else
                {
                    string sql = @" SELECT 
COUNT(A.EMPLOYEEID)
FROM   MEMPLOYEE A,     
       MEMPLOYEESALARY C 
       outer apply (SELECt EMPLOYEEID,MAX(ToDate) as ToDate from TPAYPROCESS a, MPAYPERIOD b  where EMPLOYEEID=c.EMPLOYEEID and  a.PAYPERIODID=b.PAYPERIODID and b.periodType=2 GROUP by EMPLOYEEID )vvv,      
       MGCM e, 
       MDEPARTMENT f, 
       MGCM g,  
       MORGANIZATIONUNITADDON h,TRELIEVING rel 
       ,MORGANIZATIONUNIT ou 
WHERE  A.EMPLOYEEID = C.EMPLOYEEID   
       AND C.TYPE = 0     
       AND a.DESIGNATIONID = e.GCMID 
       AND a.DEPARTMENTID = f.DEPARTMENTID 
       AND a.UNITID = g.GCMID       
      and a.WORKOUID=h.ORGANIZATIONUNITID 
      and c.FROMDATE>= Isnull(vvv.ToDate,'01-Jan-1899')
   ---and a.WORKOUID IN(:ouid)  
       AND rel.EMPLOYEEID=a.employeeId and rel.SETTLEMENTTYPE in (1,2)
      and a.WORKOUID=ou.OUID
  -- and a.EmployeeId IN(15002352)  
";

                    String[] name = new String[] { "ouid" };
                    object[] value = new object[] { LoginDTO.WorkOUId };

                    sql = CFrameDAL.ChangedByNamedParam(sql, name, value);
                    sql = this.ApplyEmployeeBonusSqlCriteria(sql, CriteriaDTO, LoginDTO);
                    sql = this.ApplyEmployeeBonusSqlCriteria(sql, LoginDTO.UserCriteriaDTO, LoginDTO);
                    // The same grouping is appended so the counted set is built from the same
                    // employee groups as the detail query.
                    sql += @"
 group by 
 A.EMPLOYEEID ,
 A.EMPLOYEECODE ,
 A.EMPLOYEENAME ,
 e.GCMID,
 e.GCMCODE  ,   
 e.GCMNAME  ,       
 f.DEPARTMENTID,    
 f.DEPARTMENTCODE ,
 f.DEPARTMENTNAME,   
 g.GCMID ,           
 g.GCMCODE ,      
 g.GCMNAME  ,      
 a.dateofjoining  , 
 a.dateofresignation,
 a.dateofjoining    ,
 Isnull(vvv.ToDate,'01-Jan-1899'),
 h.BONUSPER 
";
                    // The result is wrapped in a single DTO with only TotalCount set, matching the
                    // shape the service break-up count returns.
                    int count = LazyLoadingFrameDAL.TotalCountSql(sql, LoginDTO, true);
                    EmployeeBonusList = new List<EmployeeBonusDTO>();
                    EmployeeBonusDTO CountDTO = new EmployeeBonusDTO();
                    CountDTO.TotalCount = count;
                    EmployeeBonusList.Add(CountDTO);
                }
                LazyLoadingFrameDAL.Commit();
                return EmployeeBonusList;
            }
            catch (Exception ex)
            {
                // Rolls back only a DAL that was opened, then rethrows to the caller.
                if (LazyLoadingFrameDAL != null)
                    LazyLoadingFrameDAL.Rollback();

                throw ex;
            }
            finally
            {
                // Clearing the locals here leaves the already-returned list untouched.
                LazyLoadingFrameDAL = null;
                EmployeeBonusList = null;
                CFrameDAL = null;

            }
        }

        #endregion _GetEmployeeBonusDetails_
    }
}
