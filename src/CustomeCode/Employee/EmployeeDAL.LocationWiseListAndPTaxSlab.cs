/*
 * Builds two payroll reports by writing raw SQL text, filling its placeholders from the criteria
 * and running it through the lazy-loading NHibernate layer. GETLocationWiseEmployeeListReport
 * works in two steps on one session. The first statement fills the temporary table
 * #tempServiceAttendance with wage, work type and attendance figures for each employee posting in
 * a pay period. The second joins that table to party, branch, employee, service rule and item
 * category data, then returns the rows or their count. The two Apply methods give the
 * criteria-to-column mappings for those two statements, and GetPTaxSlabReport sums professional
 * tax gross and tax per employee and month with one T-SQL batch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evrenia.PayrollDAL;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;
using Evrenia.FrameworkDAL.GenericClassDAL;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionHandlers;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.FrameworkDAL;
using NHibernate.Criterion;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.PayrollDAL.DTO.Employee;
using Evrenia.FrameworkDAL.DTO.Event;

namespace Evrenia.PayrollDAL.CustomeCode.Employee
{
    public partial class EmployeeDAL : IEmployeeDAL
    {
        /// <summary>
        /// Returns the location-wise employee rows for one pay period, or, when Count is true, a
        /// single DTO whose NumberOfRecords holds the row count. A pay period criterion is
        /// required. The temp table made by the first statement lives only in this DAO's session,
        /// so both statements and the count must use the same-session calls.
        /// </summary>
        public List<LocationWiseEmployeeListReportDTO> GETLocationWiseEmployeeListReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false)
        {
            // Supplies epoch conversion, placeholder substitution and criteria application for the
            // SQL built below.
            ICommonFunctionFrameDAL _ICommonFunctionDAO = new CommonFunctionFrameDAL();
            // Opened only after the pay period check passes, so the catch block tests it for null
            // before rolling back.
            IGenericLazyLoadingFrameDAL _IGenericNHibernatetLazyLoadingFrameDAO = null;
            try
            {
                // Holds the first statement and is then reused for the second one.
                string Sql = " ";
                // Stays -1 unless a payperiodid criterion is found. The check below uses that
                // value to reject the call.
                int PayPeriodId = -1;
                string PeriodFromDate = "";
                string PeriodToDate = "";
                string ReplaceDate = "";
                string OUId = "";

                // Only the first section's attributes are read, so a non-null CriteriaDTO must
                // have at least one section. With a null CriteriaDTO every value keeps its default
                // and the pay period check throws.
                if (CriteriaDTO != null)
                {
                    for (int j = 0; j < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; j++)
                    {
                        // Field names are lower-cased before comparison, so "PayPeriodId" and
                        // "payperiodid" both match. When a field appears twice, the later
                        // attribute wins.
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldName.ToLower() == "payperiodid".ToLower())
                        {
                            // The field value must convert to an int. A non-numeric value throws
                            // here and the catch block rethrows it.
                            PayPeriodId = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldName.ToLower() == "ouid")
                        {
                            // The OU value is kept only to decide below whether the login's work
                            // OU filter is added. The OU criterion itself reaches the SQL through
                            // ApplyCriteria.
                            OUId = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldName.ToLower() == "periodtodate")
                        {
                            // The field value is taken as an epoch number, converted by FromEpoch,
                            // and formatted invariantly as four-digit year, month and day
                            // separated by slashes.
                            PeriodToDate = _ICommonFunctionDAO.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldValue)).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldName.ToLower() == "periodfromdate")
                        {
                            PeriodFromDate = _ICommonFunctionDAO.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldValue)).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                        }

                    }
                }

                // Every row in the report depends on one pay period, so a missing pay period stops
                // the call before any session is opened.
                if (PayPeriodId == -1)
                {
                    throw new NotFoundException(ExceptionMessages.UNID0170);

                }

                // Created here, so a failed criteria parse above never opens a session that would
                // need rolling back.
                _IGenericNHibernatetLazyLoadingFrameDAO = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO);

                // Takes each posting that overlaps the pay period and finds its wage rule versions
                // whose effective range holds the period's start or end. The matching monthly
                // attendance is then attached by work type, sub type and dates inside that range.
                // Without attendance, the from date is the later of the period start and the wage
                // start. For a period starting on day 1 and a wage version starting on day 10,
                // that gives day 10. Postings with no wage rule version are dropped by the last
                // condition.
                Sql = @"SELECT 
   Isnull(wagegroup.WAGERULEVERSIONID, -1) as WageRuleVersionId,
   Max(wagegroup.EFFECTIVEFROM) as WageGroupEffectiveFrom,
   Max(wagegroup.EFFECTIVETO) as WageGroupEffectiveTo,
   Isnull(wagegroup.WAGERATE, 0) as WageRate,
   Max(Isnull(monthlyid.MONTHLYATTENDANCEID, 0)) AS MonthlyAttendanceId,
   Max(isnull(monthlyid.MONTHLYATTENDANCENUMBER,'')) as MonthlyAttendanceMonthlyAttendanceNumber,
   Max(Isnull(monthlyid.WORKTYPEID, postposition.WORKTYPEID)) AS WorkTypeId,
   worktype.GCMCODE as WorkTypeCode,
   worktype.GCMNAME as WorkTypeName,
   Isnull(worksubtype.GCMID, -1) AS WorkSubTypeId,
   worksubtype.GCMNAME as WorkSubTypeName,
   -1                                    AS OUId,
   payperiod.PAYPERIODID                             AS PayPeriodId,
   (postposition.employeeid) as EmployeeId,
   CAST(Max(Isnull(monthlyid.WORKEDDAYS, 0)) as DOUBLE PRECISION) as MonthlyAttendanceWorkedDays,
   CAST(Max(Isnull(monthlyid.PRESENTDAYS, 0)) as DOUBLE PRECISION) as MonthlyAttendancePresentDays,
   CAST(Max(Isnull(monthlyid.OTDAYS, 0)) as DOUBLE PRECISION) as MonthlyAttendanceOTDays,
   CAST(Max(Isnull(monthlyid.HOLIDAYS, 0)) as DOUBLE PRECISION) as MonthlyAttendanceHolidays,
   CAST(Max(Isnull(monthlyid.WEEKLYOFF, 0)) as DOUBLE PRECISION) as MonthlyAttendanceWeeklyOff,
   Max(postposition.MMDETAILID) as MMDetailId,
   Max(postposition.POSTINGPOSITIONID) as PostingPositionId,
   Max(Isnull(monthlyid.STATUS, 1)) as MonthlyAttendanceStatus,       
    Case when Max(Isnull(monthlyid.MONTHLYATTENDANCEID, 0)) <>0 then max( monthlyid.AttendancefromDate) else     
       CASE
         WHEN Max(wagegroup.EFFECTIVEFROM) IS NULL THEN Max(payperiod.FROMDATE)
         ELSE
           CASE
             WHEN Max(payperiod.FROMDATE) >= Max(wagegroup.EFFECTIVEFROM) THEN Max(payperiod.FROMDATE)
             ELSE Max(wagegroup.EFFECTIVEFROM)
           END
       END     END                                    AS MonthlyAttendanceAttendanceFromDate,
       Case when Max(Isnull(monthlyid.MONTHLYATTENDANCEID, 0)) <>0 then max( monthlyid.attendancetodate) else    
       CASE
         WHEN Max(wagegroup.EFFECTIVETO) IS NULL THEN Max(payperiod.TODATE)
         ELSE
           CASE
             WHEN Max(payperiod.TODATE) <= Max(wagegroup.EFFECTIVETO) THEN Max(payperiod.TODATE)
             ELSE Max(wagegroup.EFFECTIVETO)
           END
       END   end                                      as MonthlyAttendanceAttendanceToDate
 ,Max(isnull(postposition.POSTINGNUMBER,'')) as PostingNumber
 ,Max(postposition.POSTINGDATE)  as PostingDate
 into #tempServiceAttendance 
FROM   TPOSTINGPOSITION postposition
       LEFT OUTER JOIN TMONTHLYATTENDANCE monthly
         ON ( postposition.EMPLOYEEID = monthly.EMPLOYEEID
              AND postposition.MMDETAILID = monthly.MMDETAILID
              AND postposition.POSTINGPOSITIONID = monthly.POSTINGPOSITIONID
              AND monthly.PAYPERIODID =:payperiodid )
       LEFT OUTER JOIN Mpayperiod payperiod
         ON( payperiod.PAYPERIODID = :payperiodid )
       OUTER apply (SELECT c.WAGERULEVERSIONID,
                           c.EFFECTIVEFROM,
                           c.EFFECTIVETO,c.WAGERATE,C.WORKSUBTYPEID
                    FROM   TMMDETAIL a,
                           --MWAGERULE b,
                           --MWAGERULEVERSION c,
                           VWAGERULEANDDETAIL c,
                           MSERVICERULE d
                    WHERE  a.DOCUMENTDETAILID = postposition.MMDETAILID
                          -- AND b.WAGERULEID = c.WAGERULEID
                           AND a.SERVICERULEID = d.PARENTSERVICERULEID
                           AND c.SERVICERULEID = d.SERVICERULEID
                           AND c.EMPLOYEEID = postposition.EMPLOYEEID
                           AND c.WORKTYPEID = postposition.WORKTYPEID
                           AND ( payperiod.FROMDATE BETWEEN c.EFFECTIVEFROM AND c.EFFECTIVETO
                                  OR payperiod.TODATE BETWEEN c.EFFECTIVEFROM AND c.EFFECTIVETO ))wagegroup
        LEFT OUTER JOIN TMONTHLYATTENDANCE monthlyid
ON ( postposition.EMPLOYEEID = monthlyid.EMPLOYEEID
    AND postposition.MMDETAILID = monthlyid.MMDETAILID
    AND postposition.POSTINGPOSITIONID = monthlyid.POSTINGPOSITIONID
    AND ISNULL(postposition.WORKTYPEID,-1) = monthlyid.WORKTYPEID 
    AND ISNULL(wagegroup.WORKSUBTYPEID,-1) = monthlyid.WORKSUBTYPEID
	   and monthlyid.ATTENDANCEFROMDATE >=  wagegroup.EFFECTIVEFROM
	   and monthlyid.ATTENDANCETODATE <= wagegroup.EFFECTIVETO
	    ),
       MGCM worktype,MGCM worksubtype,MOULEVELSETTING oulevel
WHERE  1 = 1
--and postposition.FROMDATE between payperiod.fromdate and payperiod.todate
--and payperiod.todate between postposition.fromdate and postposition.todate 
 and postposition.FROMDATE <=payperiod.todate
  and postposition.todate>=payperiod.fromdate
 :replacedate 
 AND isnull(monthlyid.WORKTYPEID, postposition.WORKTYPEID)=worktype.GCMID 
  AND ISNULL(MONTHLYID.WORKSUBTYPEID, CASE WHEN  WAGEGROUP.WORKSUBTYPEID=-1 THEN OULEVEL.WORKSUBTYPEID ELSE  WAGEGROUP.WORKSUBTYPEID END )=WORKSUBTYPE.GCMID  
 and  Isnull(wagegroup.WAGERULEVERSIONID, -1)<>-1            
";


                // Fills both :payperiodid placeholders, the monthly join and the pay period join,
                // with the integer as text. For example, 12 gives "monthly.PAYPERIODID =12".
                Sql = Sql.Replace(":payperiodid", PayPeriodId.ToString());
                // Names and values are paired by position, so the two arrays must keep the same
                // order and length.
                string[] SearchCol2 = { "periodfromdate", "periodtodate", "replacedate" };
                object[] ColValue2 = { PeriodFromDate, PeriodToDate, ReplaceDate };


                Sql = _ICommonFunctionDAO.ChangedByNamedParam(Sql, SearchCol2, ColValue2);
                Sql = _ICommonFunctionDAO.ChangedByNamedParam(Sql, SearchCol2, ColValue2);
                // Adds the party, branch, OU, employee and work type criteria to the first
                // statement's WHERE clause, using the mapping in
                // ApplyLocationWiseEmployeeListReport.
                Sql = ApplyLocationWiseEmployeeListReport(Sql, CriteriaDTO, LoginDTO);
                // Without an OU criterion the OU settings are those of the login's work unit, so
                // a posting whose wage rule has no sub type takes one default sub type.
                if (string.IsNullOrWhiteSpace(OUId))
                {
                    Sql += " and oulevel.OUID = " + LoginDTO.WorkOUId.ToString() + "\r\n";
                }

                // Every filter has to be appended before this line, because the GROUP BY and ORDER
                // BY end the statement. One row is kept per employee, wage rule version, rate,
                // work type, sub type and pay period, with the remaining columns taken as MAX.
                Sql += "GROUP  BY postposition.employeeid,Isnull(wagegroup.WAGERULEVERSIONID, -1),Isnull(wagegroup.WAGERATE, 0),worktype.GCMCODE ,worktype.GCMNAME,Isnull(worksubtype.GCMID, -1),worksubtype.GCMNAME,worktype.SORTORDER,payperiod.PAYPERIODID    order by worktype.SORTORDER ";


                // Runs only the temp table fill. No rows come back here; they are read by the next
                // statement on the same session.
                _IGenericNHibernatetLazyLoadingFrameDAO.ExceuteQuery(Sql, LoginDTO);


                // Reads the temp table back and adds service rule, party, branch, employee and
                // item category names through inner joins. A temp row with no match in any of
                // those tables, such as an item without a category, is left out of the report.
                Sql = @" SELECT h.servicerulecode                          AS ServiceRuleCode,
   h.servicerulename                          AS ServiceRuleName,
   a.wageruleversionid                        AS WageRuleVersionId,
   a.wagegroupeffectivefrom                   AS WageGroupEffectiveFrom,
   a.wagegroupeffectiveto                     AS WageGroupEffectiveTo,
   a.wagerate                                 AS WageRate,
   a.monthlyattendanceid                      AS MonthlyAttendanceId,
   a.monthlyattendancemonthlyattendancenumber AS MonthlyAttendanceMonthlyAttendanceNumber,
   a.worktypeid                               AS WorkTypeId,
   a.WorkTypeCode                            as WorkTypeCode,
   a.worktypename                             AS WorkTypeName,
   a.worksubtypeid                            AS WorkSubTypeId,
   a.worksubtypename                          AS WorkSubTypeName,
   a.ouid                                     AS OUId,
   a.payperiodid                              AS PayPeriodId,
   ( a.employeeid )                           AS EmployeeId,
   f.EMPLOYEECODE  as EmployeeCode,
   f.EMPLOYEENAME  as EmployeeName,
  ( a.monthlyattendanceworkeddays )          AS MonthlyAttendanceWorkedDays,
  ( a.monthlyattendancepresentdays )         AS  MonthlyAttendancePresentDays,
  ( a.monthlyattendanceotdays )              AS MonthlyAttendanceOTDays,
  ( a.monthlyattendanceholidays )            AS MonthlyAttendanceHolidays,
  ( a.monthlyattendanceweeklyoff )           AS MonthlyAttendanceWeeklyOff,
  ( a.mmdetailid )                           AS MMDetailId,
  ( a.postingpositionid )                    AS PostingPositionId,
  a.monthlyattendancestatus                  AS MonthlyAttendanceStatus,
  a.monthlyattendanceattendancefromdate      AS MonthlyAttendanceAttendanceFromDate,
  a.monthlyattendanceattendancetodate        AS MonthlyAttendanceAttendanceToDate,
  c.partyid                                  AS PartyId,
  d.partycode                                AS PartyCode,
  d.partyname                                AS PartyName,
  c.partybranchid                            AS PartyBranchId,
  e.partybranchname                          AS PartyBranchName,
  e.partybranchcode                          AS PartyBranchCode,
  a.PostingDate  as PostingDate,
  a.PostingNumber  as PostingNumber
  ,k.ITEMCATEGORYCODE as CategoryCode
 ,k.ITEMCATEGORYNAME as CategoryName
 ,l.ITEMSUBCATEGORYCODE as SubCategoryCode
 ,l.ITEMSUBCATEGORYNAME as SubCategoryName
 FROM #tempserviceattendance a,
  tmmdetail b,
  tmmhead c,
  mparty d,
  mpartybranch e,
  memployee f,
  mwagerule g,
  mservicerule h,
  mwageruleversion i,
  MITEM j,
  MITEMCATEGORY k,
  MITEMSUBCATEGORY l
  WHERE 1 = 1
  AND a.employeeid = f.employeeid
  AND a.mmdetailid = b.documentdetailid
  AND b.documentid = c.documentid
  AND c.partyid = d.partyid
  AND c.partybranchid = e.partybranchid
  AND a.wageruleversionid = i.wageruleversionid
  AND g.wageruleid = i.wageruleid
  AND g.serviceruleid = h.serviceruleid  
  and b.ITEMID=j.ITEMID  
  and j.CATEGORYID=k.ITEMCATEGORYID  
  and j.SUBCATEGORYID=l.ITEMSUBCATEGORYID  
";

                // Adds the pay configuration, category and sub category criteria, which refer to
                // the employee and item aliases of this second statement only.
                Sql = ApplyLocationWiseEmployeeConfigListReport(Sql, CriteriaDTO, LoginDTO);

                if (Count == false)
                {
                    // Uses the same-session call so the temp table created above is still visible.
                    List<LocationWiseEmployeeListReportDTO> LocationWiseEmployeeListReportDTOList = _IGenericNHibernatetLazyLoadingFrameDAO.ExceuteSelectQuerySameSession<LocationWiseEmployeeListReportDTO>(Sql, LoginDTO, -1, -1);
                    // The commit comes only after the read, so the session is still open while the
                    // temp table is queried.
                    _IGenericNHibernatetLazyLoadingFrameDAO.Commit();
                    return LocationWiseEmployeeListReportDTOList;
                }
                else
                {
                    // The count path returns a one-element list. Its only filled field is
                    // NumberOfRecords.
                    List<LocationWiseEmployeeListReportDTO> LocationWiseEmployeeListReportDTOList = new List<LocationWiseEmployeeListReportDTO>();
                    LocationWiseEmployeeListReportDTO LocationWiseEmployeeListReportDTO = new LocationWiseEmployeeListReportDTO();
                    // The count is also taken on the same session, because the query reads the
                    // temp table.
                    int Counts = _IGenericNHibernatetLazyLoadingFrameDAO.TotalCountSqlSameSession(Sql, LoginDTO, false);
                    LocationWiseEmployeeListReportDTO.NumberOfRecords = Counts;
                    LocationWiseEmployeeListReportDTOList.Add(LocationWiseEmployeeListReportDTO);
                    _IGenericNHibernatetLazyLoadingFrameDAO.Commit();
                    return LocationWiseEmployeeListReportDTOList;
                }
            }
            catch (Exception ex)
            {
                // Null when the failure happened before the session was opened, for example when
                // the pay period check threw.
                if (_IGenericNHibernatetLazyLoadingFrameDAO != null)
                {
                    // Undoes the session's open work before the exception leaves the method.
                    _IGenericNHibernatetLazyLoadingFrameDAO.Rollback();
                }
                throw ex;
            }
            finally
            {
                // Only drops the local reference.
                _IGenericNHibernatetLazyLoadingFrameDAO = null;
            }
        }
        /// <summary>
        /// Maps the criterion fields PartyId, PartyBranchId, OUId, EmployeeId and WorkTypeId to the
        /// posting and OU-level columns of the first statement. With null criteria the SQL is
        /// returned unchanged.
        /// </summary>
        public string ApplyLocationWiseEmployeeListReport(string Sql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL _ICommonFunctionDAO = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    // Each row pairs a criterion field name with the SQL column it filters. The
                    // aliases must match those used in the first statement of
                    // GETLocationWiseEmployeeListReport.
                    string[,] Mapping = { { "PartyId", "postposition.PARTYID" }, { "PartyBranchId", "postposition.PARTYBRANCHID" },
                    { "OUId", "oulevel.ouid" },{"EmployeeId", "postposition.EmployeeId"},{"WorkTypeId", "postposition.WORKTYPEID"}
                                      };
                    Sql = _ICommonFunctionDAO.ApplyCriteria(Sql, Mapping, CriteriaDTO, LoginDTO);
                }
                return Sql;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                _ICommonFunctionDAO = null;
            }
        }
        /// <summary>
        /// Maps PayConfigurationId, CategoryId and SubcategoryId to the employee and item aliases f
        /// and j of the second statement. With null criteria the SQL is returned unchanged.
        /// </summary>
        public string ApplyLocationWiseEmployeeConfigListReport(string Sql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL _ICommonFunctionDAO = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    // If an alias in the second statement is renamed, it must be changed in this
                    // mapping too.
                    string[,] Mapping = { { "PayConfigurationId", "f.PAYCONFIGURATIONID" }, { "CategoryId", "j.categoryid" },
                    { "SubcategoryId", "j.subcategoryid" }
                                      };
                    Sql = _ICommonFunctionDAO.ApplyCriteria(Sql, Mapping, CriteriaDTO, LoginDTO);
                }
                return Sql;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                _ICommonFunctionDAO = null;
            }
        }


        /// <summary>
        /// Returns per-employee, per-month sums of PT gross and PT for the half year that contains
        /// the as-on date, or a single DTO with NumberOfRecords when Count is true.
        /// </summary>
        public List<PTaxSlabReportDTO> GetPTaxSlabReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false)
        {
            ICommonFunctionFrameDAL _ICommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            IGenericLazyLoadingFrameDAL _IGenericNHibernatetLazyLoadingFrameDAO = null;
            IGenericFrameDAL _IGenericNHibernateFrameDAO = new GenericNhibernateFrameDAL();
            try
            {
                string Sql = "";
                string PeriodToDate = "";
                // Defaults to the login's work OU. An OUId criterion replaces it.
                string ouid = Convert.ToString(LoginDTO.WorkOUId);
                string filter = "";
                string employeeid = "";
                // With null criteria the as-on date stays empty and no employee filter is built.
                if (CriteriaDTO != null)
                {
                    for (int j = 0; j < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; j++)
                    {

                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldName.ToLower() == "periodtodate")
                        {
                            // Formatted as day, abbreviated month name and four-digit year in the
                            // invariant culture, so the batch's date variable can read it whatever
                            // the server's language.
                            PeriodToDate = _ICommonFunctionFrameDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldValue)).ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldName.ToLower() == "OUId".ToLower())
                        {
                            // The result may be a comma list. The batch splits it with comma2row
                            // to find the OU formula settings.
                            ouid = ToNumericIdList(Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldValue));
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldName.ToLower() == "EmployeeId".ToLower())
                        {
                            employeeid = ToNumericIdList(Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldValue));
                            // Ids pass through ToNumericIdList first, so only numeric values reach the IN
                            // list.
                            filter = filter + " and  a.employeeid in(" + employeeid + ")";
                        }
                    }
                }
                // Opened after the criteria are read, so a conversion failure above leaves nothing
                // to roll back.
                _IGenericNHibernatetLazyLoadingFrameDAO = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO);

                // Reads the OU settings to get the gross and tax formula codes and prefixes each
                // with F_ to name a column of tpayprocessaddon. It then builds and runs dynamic
                // SQL that sums those columns per employee and pay month. Only internal pay
                // process rows count. The window follows the as-on month: April to September,
                // October to December, or January to March plus October to December of the year
                // before. With an as-on month of 2 in year Y, pay dates in Oct–Dec of Y−1 and
                // Jan–Mar of Y are kept.
                Sql = @"Declare @PTGROSSFORMULAcode nvarchar(20)
Declare @PTFORMULACode nvarchar(20)
Declare @ouid varchar(2000)
Declare @ason date
Declare @asonmonth tinyint
Declare @asonyear   int
Declare @ssql nvarchar(max)
SEt @ouid = ':ouid'
Set @ason = ':periodtodate'
set @ssql =''
Set @asonmonth = month(@ason)
Set @asonyear  = year(@ason)
select  
@PTGROSSFORMULAcode  = 'F_'+ptg.formulacode,
@PTFORMULAcode = 'F_'+PT.formulacode
from  MOULEVELSETTING  a , MFORMULA  ptg,  mformula pt
where a.PTGROSSFORMULAID =  ptg.formulaid  
and a.ptformulaid = pt.formulaid
and a.ouid in (select data from comma2row(@ouid))
Set @ssql = 'select a.employeeid as  EmployeeId,a.employeecode as  EmployeeCode,a.employeename as  EmployeeName, '
set @ssql = @ssql + ' mONTH(b.paydate) Month, DATENAME(mONTH,b.paydate) MonthName, year(b.paydate) year,'
set @ssql = @ssql + ' isnull(sum(d.'+@PTGROSSFORMULAcode + '),0) as PTGross,'
set @ssql = @ssql + ' isnull(sum(d.'+@PTFORMULAcode + '),0) as PT '
set @ssql = @ssql + ' from memployee a, mpayperiod b, tpayprocess c, tpayprocessaddon d '
set @ssql = @ssql + ' where b.payperiodid = c.payperiodid and '
set @ssql = @ssql + ' a.employeeid =  c.employeeid and '
set @ssql = @ssql + ' c.payprocessid =  d.payprocessid '
set @ssql = @ssql + ' and c.isinternal = 1 '
set @ssql = @ssql + ':replacefilter'
-- Apr-Sep   or Oct-Mar
set @ssql = @ssql + ' and 1  = case when '+cast(@asonmonth as nvarchar) +'  in (4,5,6,7,8,9)  then '
set @ssql = @ssql + '   case when year(b.paydate) = '+cast(@asonyear as nvarchar)+'  and '
set @ssql = @ssql + '       month(b.paydate) in (4,5,6,7,8,9)  then 1 else 0 end'
set @ssql = @ssql + '   when '+cast (@ASonmonth as nvarchar) +' in  (10,11,12) then '
set @ssql = @ssql + '       case when year(b.paydate) = '+ cast(@asonyear as nvarchar ) +'   and '
set @ssql = @ssql + '     month(b.paydate) in (10,11,12)  then 1 else 0 end '
set @ssql = @ssql + '     else case when (year(b.paydate) = '+cast(@asonyear  as nvarchar) +' and month(b.paydate) in (1,2,3) ) or '
set @ssql = @ssql + '                    (year(b.paydate) = ' + cast(@asonyear - 1 as nvarchar) + ' and month(b.paydate) in (10,11,12)) then 1 else 0 end end' 
set @ssql = @ssql + ' group by a.employeeid,a.employeecode,a.employeename, '
set @ssql = @ssql + ' mONTH(b.paydate),DATENAME(mONTH,b.paydate) , year(b.paydate) '
set @ssql = @ssql + 'order by a.employeecode,mONTH(b.paydate)'
--select @ssql
Exec (@ssql )
";
                // The filter text is inserted at :replacefilter. One employee criterion gives, for
                // example, " and  a.employeeid in(5,9)".
                string[] SearchCol2 = { "periodtodate", "replacefilter", "ouid", "employeeid" };
                object[] ColValue2 = { PeriodToDate, filter, ouid, employeeid };


                // Fills the quoted :ouid and :periodtodate values and the filter inside the batch
                // before it is sent.
                Sql = _ICommonFunctionFrameDAL.ChangedByNamedParam(Sql, SearchCol2, ColValue2);
                if (Count == false)
                {
                    // The batch declares its own variables and ends in Exec, so it is sent as a
                    // single command and its result set is mapped to PTaxSlabReportDTO.
                    List<PTaxSlabReportDTO> PTaxSlabReportDTOList = _IGenericNHibernatetLazyLoadingFrameDAO.ExceuteSelectQuery<PTaxSlabReportDTO>(Sql, LoginDTO);
                    _IGenericNHibernatetLazyLoadingFrameDAO.Commit();
                    return PTaxSlabReportDTOList;
                }
                else
                {
                    List<PTaxSlabReportDTO> PTaxSlabReportDTOList = new List<PTaxSlabReportDTO>();
                    PTaxSlabReportDTO PTaxSlabReportDTO = new PTaxSlabReportDTO();
                    // The count goes through TotalCountSql with the whole batch text.
                    int Counts = _IGenericNHibernatetLazyLoadingFrameDAO.TotalCountSql(Sql, LoginDTO);
                    PTaxSlabReportDTO.NumberOfRecords = Counts;
                    PTaxSlabReportDTOList.Add(PTaxSlabReportDTO);
                    return PTaxSlabReportDTOList;
                }
            }
            catch (Exception ex)
            {
                // Null only when the failure came before the session was opened.
                if (_IGenericNHibernatetLazyLoadingFrameDAO != null)
                {
                    _IGenericNHibernatetLazyLoadingFrameDAO.Rollback();
                }
                throw ex;
            }
            finally
            {
                // The finally block only clears local references. Commit and rollback are handled
                // on the paths above.
                _IGenericNHibernatetLazyLoadingFrameDAO = null;
                _ICommonFunctionFrameDAL = null;
                _IGenericNHibernateFrameDAO = null;
            }
        }
    }
}
