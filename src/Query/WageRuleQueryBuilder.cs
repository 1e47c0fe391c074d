/*
 * Holds wage-rule SQL as string constants for callers to run; nothing here executes a query.
 * Placeholders start with a colon, and the statements use SQL Server features such as DATEADD,
 * GETDATE, ISNULL, OUTER APPLY and TOP. Several constants stop inside a WHERE clause, so further
 * AND filters can be appended. The version picklist has no ORDER BY of its own;
 * GET_WAGE_RULE_VERSION_PICKLIST_ORDER_BY supplies one. Placeholders written inside quotes, such
 * as ':fromdate', sit in string literals and take a value only if the text is replaced before the
 * statement runs.
 */
using Evrenia.PayrollDAL;
using Evrenia.FrameworkDAL;

namespace Evrenia.PayrollDAL.Query
{
    public class WageRuleQueryBuilder
    {
        /// <summary>
        /// Joins are written as a comma list with WHERE conditions, which act as inner joins. A
        /// wage rule whose service rule lacks a matching party, branch or work type row is left
        /// out.
        /// </summary>
        public const string GET_WAGERULE_SELECTLIST = @"select 
                 a.WAGERULEID as Id,b.ServiceRuleId as ServiceRuleId, b.SERVICERULENAME as ServiceRuleName,c.PARTYNAME as PartyName,d.PARTYBRANCHNAME  as PartyBranchName,e.GCMNAME as WorkTypeName
                 from 
                 MWAGERULE a, MSERVICERULE b ,MPARTY c ,MPARTYBRANCH d,MGCM e
                 where a.SERVICERULEID=b.SERVICERULEID
                 and b.PARTYID=c.PARTYID
                 and b.PARTYBRANCHID=d.PARTYBRANCHID
                 and b.WORKTYPEID=e.GCMID
";
        /// <summary>
        /// The subquery takes the highest WAGERULEVERSIONID among versions whose rule matches all
        /// four keys, and the outer query returns that one row. With ids 10, 12 and 15 matching, it
        /// returns 15. The pick goes by id, not by EFFECTIVEFROM. If nothing matches, MAX gives
        /// NULL and no row comes back.
        /// </summary>
        public const string GET_WAGERULE_VERSION = @"SELECT a.WAGERULEVERSIONID as WageRuleVersionId, a.WAGERULEVERSION AS WageRuleVersionOVersion,
            a.EFFECTIVEFROM AS WageRuleVersionEffectiveFrom FROM   MWAGERULEVERSION a,
                    (SELECT Max(A.WAGERULEVERSIONID)WAGERULEVERSIONID
                    FROM   MWAGERULEVERSION a, MWAGERULE B
                     WHERE  A.WAGERULEID=b.WAGERULEID and B.EMPLOYEEID =:employeeid  and B.WORKTYPEID=:worktypeid and A.WORKSUBTYPEID=:worksubtypeid and B.SERVICERULEID=:serviceruleid)sub
                     WHERE  a.WAGERULEVERSIONID = sub.WAGERULEVERSIONID 
";
        /// <summary>
        /// Given the version being edited, c ranges over versions of the same rule that start
        /// before it, and the highest such id is returned. Editing id 15 when ids 10 and 12 start
        /// earlier yields 12. The choice is by id, not by the latest earlier start, and when no
        /// earlier version exists no row is returned.
        /// </summary>
        public const string GET_WAGERULE_VERSION_DURING_UPDATE = @"SELECT a.WAGERULEVERSIONID as WageRuleVersionId, a.WAGERULEVERSION AS WageRuleVersionOVersion,
                 a.EFFECTIVEFROM AS WageRuleVersionEffectiveFrom FROM   MWAGERULEVERSION a,
                 (SELECT Max(c.WAGERULEVERSIONID)WAGERULEVERSIONID
                 FROM   MWAGERULEVERSION a, MWAGERULE B,MWAGERULEVERSION c
                  WHERE  A.WAGERULEID=b.WAGERULEID and B.EMPLOYEEID =:employeeid  and B.WORKTYPEID=:worktypeid and A.WORKSUBTYPEID=:worksubtypeid and B.SERVICERULEID=:serviceruleid and a.WAGERULEVERSIONID=:wageruleversionid and a.wageruleid=c.wageruleid and c.EFFECTIVEFROM<a.EFFECTIVEFROM)sub
                  WHERE  a.WAGERULEVERSIONID = sub.WAGERULEVERSIONID
";
        /// <summary>
        /// Ends one version on the day before :fromdate, so it does not overlap a version starting
        /// that day; a new start on the 10th sets EFFECTIVETO to the 9th. The CAST to date drops
        /// any time part before the day is subtracted.
        /// </summary>
        public const string UPDATE_TO_DATE_FOR_WAGERULE = @"update
            MWAGERULEVERSION
            set
            EFFECTIVETO=DATEADD(day,-1,(cast (':fromdate' as date)))
            where WAGERULEVERSIONID=:wageruleversionid
";
        /// <summary>
        /// Matches a service-rule version only when it starts on or before :effectivefrom and its
        /// EFFECTIVETO equals :effectiveto exactly. A version ending on any other day is not
        /// returned.
        /// </summary>
        public const string SERVICE_RULE_RATE_BASED_ON_WAGE_RULE = @"SELECT BILLRATE as ServiceRuleEnteredRate FROM MSERVICERULEVERSION where   
             SERVICERULEID=:serviceruleid and WORKSUBTYPEID=:worksubtypeid
             and EFFECTIVEFROM<=':effectivefrom' and EFFECTIVETO=':effectiveto'
";
        /// <summary>
        /// Uses an overlap test instead: a version matches when it starts on or before the range's
        /// end and ends on or after its start. A range that spans two versions therefore returns
        /// two BILLRATE rows.
        /// </summary>
        public const string SERVICE_RULE_RATE_BASED_ON_WAGE_RULE_NEW = @"SELECT BILLRATE as ServiceRuleEnteredRate FROM MSERVICERULEVERSION where   
            SERVICERULEID=:serviceruleid and WORKSUBTYPEID=:worksubtypeid
            and EFFECTIVEFROM<=':effectiveto' and EFFECTIVETO>=':effectivefrom'
";
        /// <summary>
        /// DISTINCT drops repeated version rows produced by the joins. The text ends inside the
        /// WHERE clause, so extra filters can be added.
        /// </summary>
        public const string GET_WAGE_RULE_VERSION_PICKLIST = @"SELECT 
             DISTINCT a.WAGERULEVERSION   AS VersionNumber,               
             a.EFFECTIVEFROM   AS VersionFrom,
             a.EFFECTIVETO   AS VersionTo        
             FROM   mwageruleversion a,mwagerule wg,
                   MGCM b
             WHERE  a.WORKSUBTYPEID = b.GCMID and wg.wageruleid=a.wageruleid 
";
        /// <summary>
        /// DESC applies only to EFFECTIVEFROM: rows sort by version ascending, and among rows with
        /// the same version the later start comes first.
        /// </summary>
        public const string GET_WAGE_RULE_VERSION_PICKLIST_ORDER_BY = @"ORDER  BY a.WAGERULEVERSION,a.EFFECTIVEFROM desc
";
        /// <summary>
        /// Returns one WAGERULEID per matching rule; when nothing matches, the result is empty, not
        /// NULL.
        /// </summary>
        public const string GET_WAGE_RULE_BASED_ON_SERVICERULE_EMPLOYEE_WORKTYPEID = "SELECT WAGERULEID FROM MWAGERULE WHERE SERVICERULEID=:serviceruleid and EMPLOYEEID=:employeeid and WORKTYPEID=:worktypeid";

        /// <summary>
        /// Takes only versions whose range covers the current server date, so a rule with no
        /// version in force today is absent. Every joined lookup is required: a missing city,
        /// country, address or modifying user drops the row. IN (:ouid) accepts a list of unit ids.
        /// CurrRate joins the currency code, a space and the rate cast to varchar(40).
        /// </summary>
        public const string GET_CREW_ADDENDUM_REPORT = @"select
               a.WAGERULEID as  WageRuleId,
             b.wageruleversion as RuleVersion,
               b.EFFECTIVEFROM as EffectiveFrom,
               b.EFFECTIVETO as EffectiveTo,
               a.EMPLOYEEID as EmployeeId,
               c.EMPLOYEECODE as EmployeeCode,
               c.EMPLOYEEname as EmployeeName,
               desg.GCMCODE as DesignationCode,
               desg.GCMNAME as DesignationName,
               d.DEPARTMENTCODE as DepartmentCode,
               d.DEPARTMENTNAME as DepartmentName,
               b.WAGERATE as Rate,
               wt.GCMCODE as WorkTypeCode,
               wt.GCMNAME as WorkTypeName,
               st.GCMcode as SubTypeCode,
               st.GCMNAME as SubTypeName,
               cu.CURRENCYCODE as CurrencyCode,
               cu.CURRENCYname as CurrencyName,
               cu.CURRENCYSYMBOL as CurrencySymbol,
               b.NOOFPERIODS as Period,
               b.DUTYHOURS as DutyHours,
               ou.organizationunitname as OUName,
               ou.displayname as OUDisplayName,
               ou.OULogo1 as Logo1,
               ou.oulogo2 as Logo2,
               ma.addressline1 as Line1,
               ma.addressline2 as Line2,
               ma.addressline3 as Line3,
               ma.addressline4 as Line4,
            ma.GSTIN as GSTIN,
               ma.zipcode as Zipcode,
               ma.Web as Web,
               ma.phone as Phone,
               ma.mobile as Mobile,
               ma.fax as Fax,
               mc.cityname as City,
               co.countryname as Country,
            cr.usercode as CreatedByCode,
            cr.username as CreatedByName,
            md.usercode as ModifiedByCode,
            md.username as ModifiedByName,
            a.Modifiedon as Modifiedon,
            a.Createdon  as Createdon, 
            cu.CURRENCYCODE +' '+ cast(b.WAGERATE as Varchar(40)) as CurrRate 

               from mwagerule a,mwageruleversion b,MEMPLOYEE c,MGCM desg,MDEPARTMENT d,MGCM wt,MGCM st,MCURRENCY cu,
               MORGANIZATIONUNIT ou
               ,MADDRESS ma
               ,mcity mc
               ,mcountry co
            ,muser cr
            ,muser md

               where 
               1=1
               and a.WAGERULEID =b.WAGERULEID
               and b.EFFECTIVEFROM<=getdate() and b.EFFECTIVETO>=getdate()
               and a.EMPLOYEEID =c.EMPLOYEEID 
               and desg.GCMID =c.DESIGNATIONID 
               and c.DEPARTMENTID =d.DEPARTMENTID 
               and wt.GCMID =a.WORKTYPEID 
               and st.GCMID =b.WORKSUBTYPEID 
               and cu.CURRENCYID =b.WAGEPAYMENTCURRENCYID 
               and c.WORKOUID =ou.OUID 
               and ma.OBJECTID =ou.OUID 
               and ma.OBJECTTYPEID =-1899999977
               and mc.cityid=ma.cityid
               and co.countryid=ma.countryid
               and a.CREATEDBYID=cr.userid
               and a.MODIFIEDBYID=md.userid
               and ou.ouid in(:ouid) 
";

        /// <summary>
        /// WAGERULEVERSION is exposed under two aliases. MCURRENCY is joined twice so that
        /// CURRENCYID and WAGEPAYMENTCURRENCYID each resolve to their own code and name. Decimal
        /// columns are cast to DOUBLE PRECISION so they read as floating-point values.
        /// </summary>
        public const string GET_WAGERULE_VERSIONNO_BASED = @"select 
            a.WAGERULEVERSIONID as WageRuleVersionId,
            a.WAGERULEID as WageRuleId ,
            a.WORKSUBTYPEID as WorkSubTypeId,
            gc.GCMCODE as WorkSubTypeCode,
            gc.GCMNAME as WorkSubTypeName,
            a.WAGERULEVERSION as WageRuleVersionVersion,
            a.WAGERULEVERSION as WageRuleVersionOVersion,
            a.EFFECTIVEFROM as WageRuleVersionEffectiveFrom,
            a.EFFECTIVETO as WageRuleVersionEffectiveTo,
            a.CREATEDBYID as CreatedById,
            cr.USERCODE as CreatedByCode,
            cr.USERNAME as CreatedByName,
            a.CURRENCYID as CurrencyId,
            cur.CURRENCYCODE as CurrencyCode,
            cur.CURRENCYNAME as CurrencyName,
            a.WAGEUOM as WageRuleVersionWageUOM,
            a.WAGEPAYMENTCURRENCYID as WagePaymentCurrencyId,
            wpc.CURRENCYCODE as WagePaymentCurrencyCode,
            wpc.CURRENCYNAME as WagePaymentCurrencyName,
            a.CONVERSIONMETHOD as WageRuleVersionConversionMethod,
            CAST(a.CURRENCYCONVERSION as DOUBLE PRECISION) as WageRuleVersionCurrencyConversion,
            a.NOOFPERIODS as WageRuleVersionNoOfPeriods,
            CAST(a.DUTYHOURS as DOUBLE PRECISION) as WageRuleVersionDutyHours,
            a.OTAPPLICABLE as WageRuleVersionOtApplicable,
            a.STATUS as WageRuleVersionStatus,
            a.CREATEDON as WageRuleVersionCreatedOn,
            a.MODIFIEDBYID as WageRuleVersionModifiedById,
            md.USERNAME as WageRuleVersionModifiedByName,
            a.MODIFIEDON as WageRuleVersionModifiedOn,
            CAST(a.WAGERATE as DOUBLE PRECISION) as WageRuleVersionWageRate
            FROM
            MWAGERULEVERSION a,MGCM gc,MUSER cr,MUSER md,MCURRENCY wpc,MCURRENCY cur,mwagerule wg
            where
            1=1
            and gc.GCMID=a.WORKSUBTYPEID
            and wg.WAGERULEID=a.WAGERULEID
            and cr.USERID=a.CREATEDBYID
            and md.USERID=a.MODIFIEDBYID
            and wpc.CURRENCYID=a.WAGEPAYMENTCURRENCYID
            and cur.CURRENCYID=a.CURRENCYID
";

        /// <summary>
        /// Pairs the creator's user name with the rule's ModifiedOn value, so the time returned is
        /// the last modification, not the creation.
        /// </summary>
        public const string GET_WAGERULE_CREATED_BY_NAME = @"Select b.UserName as UserName ,a.ModifiedOn as UserModifiedOn  from MWAGERULE a, Muser b where a.WAGERULEID=:wageruleid and a.createdbyid=b.userid";

        /// <summary>
        /// The derived table A joins each rule to all of its versions. The result has one row per
        /// version for the given employee, ordered by start date and then end date.
        /// </summary>
        public const string GET_WAGE_RULE_HISTORY = @"SELECT A.WAGERULEID      AS WAGERULEID,
               D.EMPLOYEEID      AS EMPLOYEEID,
               D.EMPLOYEECODE    AS EMPLOYEECODE,
               D.EMPLOYEENAME    AS EMPLOYEENAME,
               C.SERVICERULEID   AS SERVICERULEID,
               C.SERVICERULECODE AS SERVICERULECODE,
               C.SERVICERULENAME AS SERVICERULENAME,
               I.PARTYID         AS PARTYID,
               I.PARTYCODE       AS PARTYCODE,
               I.PARTYNAME       AS PARTYNAME,
               J.PARTYBRANCHID   AS PARTYBRANCHID,
               J.PARTYBRANCHCODE AS PARTYBRANCHCODE,
               J.PARTYBRANCHNAME AS PARTYBRANCHNAME,
               E.GCMID           AS WORKTYPEID,
               E.GCMCODE         AS WORKTYPECODE,
               E.GCMNAME         AS WORKTYPENAME,
               F.GCMID           AS WORKSUBTYPEID,
               F.GCMCODE         AS WORKTYPESUBCODE,
               F.GCMNAME         AS WORKSUBTYPENAME,
               A.EFFECTIVEFROM   AS EFFECTIVEFROM,
               A.EFFECTIVETO     AS EFFECTIVETO,
               A.WAGERATE        AS WAGERATE
            FROM   (select a.SERVICERULEID,a.EMPLOYEEID,a.WORKTYPEID, b.* from MWAGERULE a,MWAGERULEVERSION  b where a.WAGERULEID=b.WAGERULEID) A,
                   MSERVICERULE C,
                   MEMPLOYEE D,
                   MGCM E,
                   MGCM F, 
                   MPARTY I,
                   MPARTYBRANCH J
            WHERE  1 = 1
                   AND A.SERVICERULEID = C.SERVICERULEID
                   AND A.EMPLOYEEID = D.EMPLOYEEID
                   AND A.WORKTYPEID = E.GCMID
                   AND A.WORKSUBTYPEID = F.GCMID  
                   AND C.PARTYID = I.PARTYID
                   AND C.PARTYBRANCHID = J.PARTYBRANCHID
                   AND D.EMPLOYEEID =:employeeid
            ORDER  BY D.EMPLOYEEID,
                      a.EFFECTIVEFROM,
                      a.EFFECTIVETO
";

        /// <summary>
        /// For each version number, finds the WAGERULEVERSIONID of the earliest-starting version of
        /// the same rule among those that start later. OUTER APPLY keeps the current row when no later version exists,
        /// and ISNULL then yields -1.
        /// </summary>
        public const string GET_WAGE_RULE_VERSION_NEXT_WAGERULEVERSION_ID = @"SELECT a.WAGERULEVERSIONID             AS CurrentWageRuleVersionId,
            Max(Isnull(b.WAGERULEVERSIONID, -1)) AS NextWageRuleVersionId
            FROM   MWAGERULEVERSION a
               OUTER apply (SELECT TOP 1 *
                           FROM   MWAGERULEVERSION b
                          WHERE  a.WAGERULEID = b.WAGERULEID
                                AND b.EFFECTIVEFROM > a.EFFECTIVEFROM
                          ORDER BY b.EFFECTIVEFROM, b.WAGERULEVERSIONID)b 
            WHERE  a.WageRuleId = :wageruleid
              AND a.WAGERULEVERSION = :version
              group by  a.WAGERULEVERSIONID
";

        /// <summary>
        /// OUTER APPLY here keeps every earlier-starting version, and MAX picks the highest id
        /// among them, not the one starting latest. With earlier ids 10 and 12 the answer is 12.
        /// The first version gives -1, because ISNULL turns the missing match into -1. GROUP BY
        /// folds the applied rows back to one row per current version.
        /// </summary>
        public const string GET_WAGE_RULE_VERSION_PREVIOUS_WAGERULEVERSION_ID = @"SELECT a.WAGERULEVERSIONID             AS CurrentWageRuleVersionId,
               Max(Isnull(b.WAGERULEVERSIONID, -1)) AS PreviousWageRuleVersionId
                FROM   MWAGERULEVERSION a
                OUTER apply (SELECT *
                           FROM   MWAGERULEVERSION b
                          WHERE  a.WAGERULEID = b.WAGERULEID
                               AND b.EFFECTIVEFROM < a.EFFECTIVEFROM)b 
                WHERE  a.WageRuleId = :wageruleid 
                AND a.WAGERULEVERSION =:version
                group by  a.WAGERULEVERSIONID
";

    }
}
