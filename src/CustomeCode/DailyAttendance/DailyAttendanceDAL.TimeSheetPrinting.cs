/*
 * Builds and runs the time sheet printing report for daily attendance and returns it as a JSON
 * string. GETEmployeeTimeSheetPrintingReport reads filter values from the first criteria section
 * and uses the Type value to pick one of two SQL shapes. It narrows that SQL through one of the
 * Apply helpers and runs a header query. When headers come back, it runs a matching day-by-day
 * detail query and attaches each detail row to its header by key fields. Each helper pairs
 * criteria field names with column expressions for ApplyCriteria, so those expressions must match
 * the table aliases of the query they are applied to.
 */
using System;
using System.Collections.Generic;
using Evrenia.FrameworkDAL.GenericClassDAL;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.PayrollDAL.DTO.DailyAttendance;

namespace Evrenia.PayrollDAL.CustomeCode.DailyAttendance
{
    public partial class DailyAttendanceDAL : IDailyAttendanceDAL
    {
        /// <summary>
        /// Narrows a query supplied by the caller using the criteria in CriteriaDTO; a null
        /// CriteriaDTO returns the query unchanged. The right-hand expressions name aliases (datt,
        /// b, c, ts, A) that must exist in the query passed in.
        /// </summary>
        public string ApplyEmployeePendingTimeSheet(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    string[,] Values = new string[,] { 
                        { "ShiftId", "datt.SHIFTID" },
                        { "DepartmentId", "b.DEPARTMENTID" },
                        { "WorkTypeId", "b.WORKTYPEID" },
                        { "EmployeeTypeId", "b.EMPLOYEETYPEID" },
                        { "PayGroupId", "b.PAYGROUPID" },
                        { "ItemId", "c.itemid" },
                        { "FromDocumentId", "c.documentid" },
                        { "ToDocumentId", "c.documentid" },
                        { "TimeSheetStatus", " CASE WHEN ts.status IS NULL THEN 0 WHEN ts.status = 0 THEN 1 WHEN ts.status = 1 THEN 2 END" },
                        {"AllocationId", "c.AllocationId"},
                        { "PostingStatus", "A.pOSTINGSTATUS" }
                    };
                    Hql = CommonFunctionFrameDAL.ApplyCriteria(Hql, Values, CriteriaDTO, LoginDTO);
                }
                return Hql;
            }
            catch (Exception Exception)
            {
                throw Exception;
            }
            finally
            {
                CommonFunctionFrameDAL = null;
            }
        }

        /// <summary>
        /// Requires a non-null CriteriaDTO with at least one section, because filter values are
        /// read only from SectionCriteriaList[0]. All queries run on one lazy-loading session,
        /// which is committed on success and rolled back on failure.
        /// </summary>
        public string GETEmployeeTimeSheetPrintingReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            IGenericLazyLoadingFrameDAL GenericLazyLoadingFrameDAL = null;
            IGenericFrameDAL GenericFrameDAL = new GenericNhibernateFrameDAL();
            try
            {
                string Hql = "";
                string replaceTextFilter = "";
                // OUId starts at -1 because the posting position query treats -1 as no operating
                // unit filter, through its (c.ouid = :ouid and :ouid <> -1) or (:ouid = -1)
                // condition.
                string OUId = "-1";
                string FromDate = "";
                string ToDate = "";
                string EmployeeId = "";
                string MMDetailId = "";
                string PayPeriodId = "";
                string TimeSheetId = "";
                // Type defaults to "0", so the monthly time sheet path runs when no type field is
                // sent. Only the exact string "1" selects the posting position path.
                string Type = "0";
                string PostingPositionId = "";
                // This is thrown before the session exists, so the catch block has nothing to roll
                // back.
                if (CriteriaDTO == null)
                {
                    throw new NotFoundException("Criteria Must be supplied");
                }

                // Field names are matched case-insensitively by lowering them. If a name appears
                // twice, the later value wins, because each match simply overwrites the variable.
                // Fields not recognised here are still passed on later, since the whole
                // CriteriaDTO goes to the Apply helpers.
                for (int vCount = 0; vCount < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; vCount++)
                {

                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[vCount].FieldName.ToLower() == "periodfromdate")
                    {
                        // The field value is an epoch number. It is turned into a date string in
                        // year/month/day form with the invariant culture, so the text does not
                        // depend on the server's culture settings.
                        FromDate = CommonFunctionFrameDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[vCount].FieldValue)).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                    }
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[vCount].FieldName.ToLower() == "periodtodate")
                    {
                        ToDate = CommonFunctionFrameDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[vCount].FieldValue)).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                    }
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[vCount].FieldName.ToLower() == "ouid".ToLower())
                    {
                        long OUIdValue;
                        // A value that does not parse as a long falls back to -1. For example,
                        // "42" gives "42", while "abc" or an empty value gives "-1", which
                        // switches the operating unit filter off.
                        OUId = long.TryParse(Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[vCount].FieldValue), out OUIdValue) ? OUIdValue.ToString() : "-1";
                    }
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[vCount].FieldName.ToLower() == "employeeid".ToLower())
                    {
                        EmployeeId = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[vCount].FieldValue);
                    }
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[vCount].FieldName.ToLower() == "mmdetailid".ToLower())
                    {
                        MMDetailId = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[vCount].FieldValue);
                    }
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[vCount].FieldName.ToLower() == "payperiodid".ToLower())
                    {
                        PayPeriodId = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[vCount].FieldValue);
                    }
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[vCount].FieldName.ToLower() == "timesheetid".ToLower())
                    {
                        TimeSheetId = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[vCount].FieldValue);
                    }
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[vCount].FieldName.ToLower() == "type".ToLower())
                    {
                        Type = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[vCount].FieldValue);
                    }
                }

                // Missing period limits are replaced with very early and very late bounds, so an
                // absent date leaves that side of the range open.
                if (FromDate == "") FromDate = "1899/01/01";
                if (ToDate == "") ToDate = "9999/12/31";

                // The session is created only after validation, and both the header and detail
                // queries below run through it.
                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO);
                // This is the posting position path, which returns one header row per posting
                // (hitch) that overlaps the period.
                if (Type == "1")
                {
                    // Placeholders sit inside quotes, so the substituted date text becomes a SQL
                    // string literal. DRFrom and DRTo clip the posting range to the report period:
                    // a posting from day 5 to day 40, read for days 1 to 30, gives DRFrom day 5
                    // and DRTo day 30. HitchStatus compares the posting dates with today's date.
                    // Because of the inner join to td on the period's first date, a posting
                    // appears only when its employee has an attendance row on exactly that date.
                    Hql = @"SELECT
a.POSTINGPOSITIONID as PostingPositionId,
a.MMDETAILID as DocumentDetailId,
f.PARTYID as PartyId,
f.PARTYCODE as PartyCode,
f.PARTYNAME as PartyName,
g.PARTYBRANCHID as PartyBranchId,
g.PARTYBRANCHCODE as PartyBranchCode,
g.PARTYBRANCHNAME as PartyBranchName,
e.GCMID as RoleId,
e.GCMCODE as RoleCode,
e.GCMNAME as RoleName,  
a.HITCHSLNO as HitchSlNo,
a.FROMDATE as  HitchStart,
a.TODATE  as   HitchEnd,
a.remarks as Remarks, 
CASE when a.FROMDATE >= ':periodfromdate' then  a.FROMDATE else ':periodfromdate' end as  DRFrom,  
CASE when a.todate   >= ':periodtodate' then  ':periodtodate' else a.todate end as  DRTo,
C.DocumentNumber as DocumentNumber,
C.REFERENCENUMBER as ReferenceNumber,
pbaddcountry.CountryId as CountryId,
pbaddcountry.CountryName as CountryName,
employee.EmployeeId as EmployeeId,
employee.EmployeeCode as EmployeeCode,
employee.EmployeeName as EmployeeName,
employee.dateofjoining as DOJ,
shiftpatt.SHIFTPATTERNID as RotationId,
shiftpatt.SHIFTPATTERNNAME as RotationName,
allocation.AllocationId  as ProjectId,
allocation.AllocationName as ProjectName,
CASE when CAST (getdate() as DATE)>=a.FROMDATE and CAST (getdate() as DATE)<=a.TODATE then 'CURRENT'
 else CASE when a.TODATE>CAST (getdate() as DATE) then 'FUTURE' else 'PREVIOUS' end 
 end as  HitchStatus
from
TpostingPosition a,
TMMDETAIL b,
TMMHEAD c,
mitem d ,
MGCM e,
MPARTY f,
MPARTYBRANCH g,
MADDRESS pbadd,
MCOUNTRY pbaddcountry,
MEmployee employee,
MSHIFTPATTERN shiftpatt,
MALLOCATION allocation,
TDAILYATTENDANCE td
where
     a.MMDETAILID = b.DOCUMENTDETAILID
and  b.DOCUMENTID = c.DOCUMENTID
and  b.ITEMID     = d.ITEMID
and  d.itemcode   = e.GCMCODE
and  c.PARTYID       = f.partyid
and  c.PARTYBRANCHID = g.partybranchid
and  e.GCMTYPEID=-1399999995 
and  ( (c.ouid = :ouid  and :ouid <>-1) or   (:ouid=-1)  )
and  a.toDATE >= ':periodfromdate'
and  a.FROMDATE <= ':periodtodate'
and  g.DEFAULTADDRESSID=pbadd.AddressId
and  pbadd.COUNTRYID=pbaddcountry.COUNTRYID
and  a.EmployeeId=employee.EmployeeId
 and a.POSTINGSTATUS not in(4,5)---3-CLOSED,4-HOLD,5-DROP
and  a.SHIFTPATTERNID=shiftpatt.SHIFTPATTERNID
and  b.AllocationId=allocation.AllocationId
and td.EMPLOYEEID =a.EMPLOYEEID
 and td.ATTENDANCEDATE =':periodfromdate'
";
                    // Names and Objects are positional pairs: the value at each index goes with
                    // the placeholder name at the same index. On this path, substitution happens
                    // before any criteria are applied.
                    string[] Names = { "periodfromdate", "periodtodate", "ouid", "employeeid", "postingpositionid" };
                    object[] Objects = { FromDate, ToDate, OUId, EmployeeId, PostingPositionId };
                    Hql = CommonFunctionFrameDAL.ChangedByNamedParam(Hql, Names, Objects);
                    // Criteria are applied twice: first the request's criteria, then the login's
                    // UserCriteriaDTO. A null one is skipped by the null check inside
                    // ApplyEmployeeDailyReport. Its column map uses this query's aliases (a, b, e,
                    // f, g, employee, allocation).
                    Hql = ApplyEmployeeDailyReport(Hql, CriteriaDTO, LoginDTO);
                    Hql = ApplyEmployeeDailyReport(Hql, LoginDTO.UserCriteriaDTO, LoginDTO);
                    // ORDER BY is appended last so that anything the criteria add stays inside the
                    // WHERE clause.
                    Hql += "order by employee.EmployeeCode\r\n";
                }
                else
                {
                    // This is the monthly time sheet path. It returns one row per time sheet,
                    // employee, document line and pay period, and the attendance range is the
                    // earliest start and latest end across the grouped rows. Status 0 reads as
                    // Pending and every other value as Approved. Rows whose biztransactiontypeid
                    // is -1 are left out, and bt is joined so the BIZTransaction criteria have a
                    // table to refer to.
                    Hql = @"select A.timesheetid             AS TimeSheetId,
       A.monthlyattendancenumber AS TimeSheetNumber,
       A.timesheetdate           AS TimeSheetDate,
       B.employeeid              AS EmployeeId,
       B.employeecode            AS EmployeeCode,
       B.employeename            AS EmployeeName,
b.dateofjoining as DOJ,
       D.documentnumber          AS DocumentNumber,
       e.partyid                 AS PartyId,
       e.partyname               AS PartyName,
       f.partybranchid           AS PartyBranchId,
       f.partybranchname         AS PartyBranchName,
       g.gcmid                   AS RoleId,
       g.gcmname                 AS RoleName,
       Min(a.attendancefromdate) AS AttendanceFromDate,
       Max(a.attendancetodate)   AS AttendanceToDate,
       CASE
         WHEN a.status = 0 THEN 'Pending'
         ELSE 'Approved'
       END                       AS Status,
       a.payperiodid             AS PayperiodId,
       h.payperiodname           AS PayperiodName,
       pbaddcountry.countryid    AS CountryId,
       pbaddcountry.countryname  AS CountryName,
      c.documentdetailid as DocumentDetailId
from   tmonthlyattendance a,
       memployee b,
       tmmdetail C,
      tmmhead d,
      mparty e,
      mpartybranch f,
      mgcm g,
      mpayperiod h,
      maddress pbadd,
      mcountry pbaddcountry,
      MBIZTRANSACTIONTYPE bt
where  a.biztransactiontypeid <> -1
      AND a.employeeid = b.employeeid
      AND a.mmdetailid = C.documentdetailid
      AND C.documentid = D.documentid
      AND D.partyid = E.partyid
      AND D.partybranchid = F.partybranchid
      AND a.worktypeid = g.gcmid
      AND a.payperiodid = h.payperiodid
      AND f.defaultaddressid = pbadd.addressid
      AND pbadd.countryid = pbaddcountry.countryid
     and  bt.BIZTRANSACTIONTYPEID =a.BIZTRANSACTIONTYPEID 
";
                    // Criteria go in before GROUP BY is appended, so whatever ApplyCriteria adds
                    // stays in the WHERE clause. As on the other path, the request's criteria come
                    // first and then the login's UserCriteriaDTO.
                    Hql = ApplyEmployeeTimeSheetPrinting(Hql, CriteriaDTO, LoginDTO);
                    Hql = ApplyEmployeeTimeSheetPrinting(Hql, LoginDTO.UserCriteriaDTO, LoginDTO);
                    // The GROUP BY list must name every non-aggregated column of the select. If a
                    // selected column is added to the query, it must be added here too.
                    Hql += "group by  A.timesheetid,A.monthlyattendancenumber,A.timesheetdate,B.employeeid,B.employeecode,B.employeename,D.documentnumber,e.partyid,e.partyname,f.partybranchid,f.partybranchname,b.dateofjoining,\r\n";
                    Hql += "g.gcmid,g.gcmname,a.status,a.payperiodid,h.payperiodname,pbaddcountry.countryid,pbaddcountry.countryname ,c.documentdetailid \r\n";
                    string[] Names = { "periodtodate", "periodfromdate", "replacefilter", "MMDetailId", "employeeid" };
                    object[] Objects = { FromDate, ToDate, replaceTextFilter, MMDetailId, EmployeeId };
                    Hql = CommonFunctionFrameDAL.ChangedByNamedParam(Hql, Names, Objects);
                }

                // The select aliases use the same names as the DTO properties read later
                // (DocumentDetailId, EmployeeId, PostingPositionId, TimeSheetId), and the matching
                // step relies on those values.
                List<TimeSheetPrintingReportDTO> TimeSheetPrintingReportDTOs =
                    GenericLazyLoadingFrameDAL
                        .ExceuteSelectQuery<TimeSheetPrintingReportDTO>(Hql, LoginDTO);



                // The detail query runs only when headers exist. With no headers, the empty list
                // is serialized directly.
                if (TimeSheetPrintingReportDTOs.Count > 0)
                {
                    List<TimeSheetDetailPrintingReportDTO> TimeSheetDetailPrintingReportDTOs = new List<TimeSheetDetailPrintingReportDTO>();
                    if (Type == "1")
                    {
                        // DateTally supplies one candidate row per calendar day for every posting
                        // position. Only days inside both the period and the posting's own range
                        // are kept, and never days later than today. Attendance is left-joined on
                        // detail line, date, employee and posting position, but the final
                        // isnull(a.WORKTYPEID,-1) <> -1 condition drops days without an attendance
                        // row that has a work type. The outer apply takes a single time sheet
                        // number and transaction type for the attendance row's time sheet, so
                        // several monthly rows cannot multiply one day.
                        Hql = @"SELECT
d.D  as AttendanceDate,
isnull(a.DAILYATTENDANCEID ,0) as DailyAttendanceId,
(a.daytype)  as DayType,
isnull(a.WORKTYPEID ,-1) as WorkTypeId,
ISNULL(h.GCMCODE , '') as WorkTypeCode,
ISNULL(h.GCMname , '') as WorkTypeName, 
isnull(a.WORKSUBTYPEID ,-1) as WorkSubTypeId,
ISNULL(g.GCMCODE , '') as WorkSubTypeCode,
ISNULL(g.GCMname , '') as WorkSubTypeName, 
isnull(a.REMARKS ,'' ) as Remarks,
isnull(a.LOCATION,'') as Location,
a.supervisor as Supervisor ,
a.workdone as Workdone,   
isnull(a.version,0) as Version,
isnull(a.TimeSheetId,-1) as TimeSheetId,
isnull(vv.TimeSheetNumber,'') as TimeSheetNumber,
isnull(vv.BIZTRANSACTIONTYPEID,-1) as BiztransactionTypeId,
isnull(vv.BiztransactionTypeName,'') as BiztransactionTypeName,
      p.MMDETAILID as DocumentDetailId,
p.EMPLOYEEID as EmployeeId,
p.PostingPositionId as PostingPositionId
from
DateTally        D
inner join Tpostingposition P on (1=1)
left outer join  TDAILYATTENDANCE  a on (p.mmdetailid  = a.mmdetailid and d.D = a.ATTENDANCEDATE and p.EMPLOYEEID=a.EMPLOYEEID and p.POSTINGPOSITIONID=a.POSTINGPOSITIONID )
 outer apply (Select top (1) MONTHLYATTENDANCENUMBER  as TimeSheetNumber,MBIZTRANSACTIONTYPE.BIZTRANSACTIONTYPEID as BiztransactionTypeId,MBIZTRANSACTIONTYPE.BIZTRANSACTIONTYPENAME as BiztransactionTypeName from TMONTHLYATTENDANCE ,MBIZTRANSACTIONTYPE where TIMESHEETID=a.TIMESHEETID and TMONTHLYATTENDANCE.BIZTRANSACTIONTYPEID=MBIZTRANSACTIONTYPE.BIZTRANSACTIONTYPEID)vv
left outer join mgcm g on (a.WORKSUBTYPEID = g.GCMID ) 
left outer join mgcm h on (a.worktypeid = h.GCMID ), 
TMMDETAIL mmdtl,
TMMHEAD mmhead,
MPARTY party,
MPARTYBRANCH partybranch
where
    1=1
and   d.d  between ':periodfromdate' and ':periodtodate'    
and d.d<=cast(getdate() as date)
 and   d.D  >= CASE when p.FROMDATE >= ':periodfromdate' then  p.FROMDATE else ':periodfromdate' end   
 and   d.D  <= CASE when p.todate   >= ':periodtodate' then  ':periodtodate' else p.todate end 
and  p.FROMDATE <=':periodtodate'
and  p.toDATE >=':periodfromdate'
and p.MMDETAILID=mmdtl.DOCUMENTDETAILID
and mmdtl.DOCUMENTID=mmhead.DOCUMENTID
and mmhead.partyid=party.partyid
and mmhead.partybranchid=partybranch.partybranchid
and isnull(a.WORKTYPEID ,-1) <>-1
";
                        // The detail column map uses this query's aliases (party, PARTYBRANCH, p).
                        // The same request and login criteria as the header are applied, so the
                        // detail rows are narrowed by the same sources.
                        Hql = ApplyEmployeeDailyReportDetail(Hql, CriteriaDTO, LoginDTO);
                        Hql = ApplyEmployeeDailyReportDetail(Hql, LoginDTO.UserCriteriaDTO, LoginDTO);
                        // Days come back in date order, and FindAll below keeps that order inside
                        // each header's list.
                        Hql += "Order by d.D\r\n";
                        string[] Names1 = { "postingpositionid", "periodfromdate", "periodtodate" };
                        object[] Objects2 = { PostingPositionId, FromDate, ToDate };
                        Hql = CommonFunctionFrameDAL.ChangedByNamedParam(Hql, Names1, Objects2);
                    }
                    else
                    {
                        // The monthly path uses the same day-by-day expansion, but attendance is
                        // joined only on detail line and date, and DRFrom and DRTo are returned
                        // for every day. No Apply helper runs on this query, so only its fixed
                        // conditions and substituted dates limit the rows.
                        Hql = @"select
d.D  as AttendanceDate,
isnull(a.DAILYATTENDANCEID ,0) as DailyAttendanceId,
ISNULL(a.daytype,0)  as DayType,
isnull(a.WORKSUBTYPEID ,-1) as WorkSubTypeId,
ISNULL(g.GCMCODE , '') as WorkSubTypeCode,
ISNULL(g.GCMname , '') as WorkSubTypeName, 
isnull(a.REMARKS ,'' ) as Remarks,
isnull(a.LOCATION,'') as Location,
a.supervisor as Supervisor ,
a.workdone as Workdone,   
CASE when p.FROMDATE >= ':periodfromdate' then  p.FROMDATE else ':periodfromdate' end as  DRFrom,  
CASE when p.todate   >= ':periodtodate' then  ':periodtodate' else p.todate end as  DRTo,
isnull(a.version,0) as Version,
isnull(a.TimeSheetId,-1) as TimeSheetId,
isnull(vv.TimeSheetNumber,'') as TimeSheetNumber,
      p.MMDETAILID as DocumentDetailId,
p.EMPLOYEEID as EmployeeId
from
DateTally        D
inner join Tpostingposition P on (1=1)
left outer join  TDAILYATTENDANCE  a on (p.mmdetailid  = a.mmdetailid and d.D = a.ATTENDANCEDATE )
 outer apply (Select top (1) MONTHLYATTENDANCENUMBER as TimeSheetNumber from TMONTHLYATTENDANCE where TIMESHEETID=a.TIMESHEETID)vv
left outer join mgcm g on (a.WORKSUBTYPEID = g.GCMID ) 
where
    1=1
and   d.d  between ':periodfromdate' and ':periodtodate'    
and d.d<=cast(getdate() as date)
 and   d.D  >= CASE when p.FROMDATE >= ':periodfromdate' then  p.FROMDATE else ':periodfromdate' end   
 and   d.D  <= CASE when p.todate   >= ':periodtodate' then  ':periodtodate' else p.todate end 
and  p.FROMDATE <=':periodtodate'
and  p.toDATE >=':periodfromdate'
and isnull(a.WORKTYPEID ,-1) <>-1
";
                        string[] Names1 = { "timesheetid", "periodfromdate", "periodtodate" };
                        object[] Objects2 = { TimeSheetId, FromDate, ToDate };
                        Hql = CommonFunctionFrameDAL.ChangedByNamedParam(Hql, Names1, Objects2);
                    }
                    TimeSheetDetailPrintingReportDTOs =
                        GenericLazyLoadingFrameDAL
                        .ExceuteSelectQuery<TimeSheetDetailPrintingReportDTO>(Hql, LoginDTO);

                    // Each header gets the detail rows that share its key. On the posting path the
                    // key is document line, employee and posting position; on the monthly path it
                    // is document line, employee and time sheet id. A detail row can appear under
                    // several headers that share a key, and a header with no matches gets an empty
                    // list.
                    if (Type == "1")
                    {
                        for (int vCount = 0; vCount < TimeSheetPrintingReportDTOs.Count; vCount++)
                        {
                            // The lambda reads vCount, but FindAll runs immediately within the
                            // same iteration, so each search compares against the current header.
                            TimeSheetPrintingReportDTOs[vCount].TimeSheetDetailArray =
                                TimeSheetDetailPrintingReportDTOs.FindAll((TimeSheetDetailPrintingReportDTO DTO) =>
                                {
                                    return DTO.DocumentDetailId == TimeSheetPrintingReportDTOs[vCount].DocumentDetailId
                                    && DTO.EmployeeId == TimeSheetPrintingReportDTOs[vCount].EmployeeId
                                    && DTO.PostingPositionId == TimeSheetPrintingReportDTOs[vCount].PostingPositionId;
                                });
                        }
                    }
                    else
                    {
                        for (int vCount = 0; vCount < TimeSheetPrintingReportDTOs.Count; vCount++)
                        {
                            TimeSheetPrintingReportDTOs[vCount].TimeSheetDetailArray =
                                TimeSheetDetailPrintingReportDTOs.FindAll((TimeSheetDetailPrintingReportDTO DTO) =>
                                {
                                    return DTO.DocumentDetailId == TimeSheetPrintingReportDTOs[vCount].DocumentDetailId
                                    && DTO.EmployeeId == TimeSheetPrintingReportDTOs[vCount].EmployeeId
                                    && DTO.TimeSheetId == TimeSheetPrintingReportDTOs[vCount].TimeSheetId;
                                });
                        }
                    }
                    // Both branches leave JSON text in Hql, which is reused as the method's
                    // result.
                    Hql = CommonFunctionFrameDAL.SerializeJosn(TimeSheetPrintingReportDTOs);
                }
                else
                {
                    Hql = CommonFunctionFrameDAL.SerializeJson<List<TimeSheetPrintingReportDTO>>(TimeSheetPrintingReportDTOs);
                }
                // Commit closes out the read session before the JSON is returned. If any step
                // throws, the catch block rolls back instead.
                GenericLazyLoadingFrameDAL.Commit();
                return Hql;
            }
            catch (Exception Exception)
            {
                // The session is null only when the failure happened before it was created, as in
                // the missing-criteria case.
                if (GenericLazyLoadingFrameDAL != null) GenericLazyLoadingFrameDAL.Rollback();
                throw Exception;
            }
            finally
            {
                GenericLazyLoadingFrameDAL = null;
                CommonFunctionFrameDAL = null;
                GenericFrameDAL = null;
            }
        }

        public string ApplyEmployeeTimeSheetPrinting(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    var Values = new[,] { 
                        { "EmployeeId", "b.EMPLOYEEID" },
                        { "ShiftId", "b.SHIFTID" },
                        { "DepartmentId", "b.DEPARTMENTID" },
                        { "WorkTypeId", "a.WORKTYPEID" },
                        { "PayGroupId", "b.PAYGROUPID" },
                        { "PartyBranchId", "d.partybranchid" },
                        { "PartyId", "e.partyid " },
                        { "PayPeriodId", "a.PayPeriodId" },
                        { "FromDocumentId", "A.timesheetid"},
                        { "ToDocumentId", "A.timesheetid"},
                        { "FromDocumentNumber", "A.MONTHLYATTENDANCENUMBER"},
                        { "ToDocumentNumber", "A.MONTHLYATTENDANCENUMBER" },
                        { "BIZTransactionId", "bt.BIZTransactionId" },
                        { "BIZTransactionTypeId", "bt.BizTransactionTypeId" },
                        { "BIZTransactionClassId", "bt.BIZTransactionClassId" },
                        { "BIZTransactionSubClassId", "bt.BIZTransactionSubClassId" },
                        { "OUId", "a.ouid" }
                    };
                    Hql = CommonFunctionFrameDAL.ApplyCriteria(Hql, Values, CriteriaDTO, LoginDTO);
                }
                return Hql;
            }
            catch (Exception Exception)
            {
                throw Exception;
            }
            finally
            {
                CommonFunctionFrameDAL = null;
            }
        }

        /// <summary>
        /// Column map for the posting position header query, keyed to its aliases: f for party, g
        /// for party branch, e for the role, b for the document line, a for the posting, and
        /// employee and allocation for their own tables. Null criteria leave the SQL unchanged.
        /// </summary>
        public string ApplyEmployeeDailyReport(string Sql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    string[,] Values = new string[,] { 
                        { "PartyId", "f.PARTYID" },
                        { "PartyCode", "f.PARTYCODE" },
                        { "PartyName", "f.PARTYNAME" },
                        { "PostingPositionId", " a.POSTINGPOSITIONID" },
                        { "EmployeeId", "employee.EmployeeId" },
                        { "AllocationId", "allocation.AllocationId" },
                        { "DepartmentId", "b.DEPARTMENTID" },
                        { "WorkTypeId", "e.GCMID" },
                        { "PayGroupId", "employee.PAYGROUPID" },
                        { "PartyBranchId", "g.PARTYBRANCHID" },
                        { "PartyId", "f.PARTYID" }
                    };
                    Sql = CommonFunctionFrameDAL.ApplyCriteria(Sql, Values, CriteriaDTO, LoginDTO);
                }
                return Sql;
            }
            catch (Exception Exception)
            {
                throw Exception;
            }
            finally
            {
                CommonFunctionFrameDAL = null;
            }
        }

        /// <summary>
        /// Column map for the posting position detail query. Here p is the posting position, and
        /// party and PARTYBRANCH are the joined master tables. Null criteria leave the SQL
        /// unchanged.
        /// </summary>
        public string ApplyEmployeeDailyReportDetail(string Sql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    string[,] Values = new string[,] { 
                        { "PartyId", "party.PARTYID" },
                        { "PostingPositionId", " a.POSTINGPOSITIONID" },
                        { "EmployeeId", "p.EmployeeId" },
                        { "PartyBranchId", "PARTYBRANCH.PARTYBRANCHID" }
                    };
                    Sql = CommonFunctionFrameDAL.ApplyCriteria(Sql, Values, CriteriaDTO, LoginDTO);
                }
                return Sql;
            }
            catch (Exception Exception)
            {
                throw Exception;
            }
            finally
            {
                CommonFunctionFrameDAL = null;
            }
        }
    }
}
