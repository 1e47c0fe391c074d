/*
 * Builds SQL report and sync queries over employee, attendance, pay-revision and shift-pattern
 * data. The Apply* methods each pair criteria field names with alias-qualified columns and pass
 * that table, the criteria and the login to ApplyCriteria, whose result becomes the new query
 * text; a null criteria returns the text unchanged. Each report method builds its base SQL, runs
 * its Apply* method first with the request criteria and then with LoginDTO.UserCriteriaDTO, fills
 * named placeholders, and executes through a lazy-loading generic DAL. That DAL is committed after
 * a successful list query and rolled back when an exception is caught. A Count flag switches two
 * of the reports to returning one DTO that carries only NumberOfRecords.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.PayrollDAL.DTO.Employee;
using Evrenia.PayrollDAL.DTO.DailyAttendance;
using Evrenia.FrameworkDAL.GenericClassDAL;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;
using NHibernate;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.DTO.Event;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
namespace Evrenia.PayrollDAL.CustomeCode.Employee
{
    public partial class EmployeeDAL:IEmployeeDAL
    {
        /// <summary>
        /// Maps transfer-report criteria onto columns under the aliases a, b, c and l, so the query
        /// passed in must define all four aliases. EmployeeTransferId, FromEmployeeTransferId and
        /// ToEmployeeTransferId all map to a.employeetransferid, and both period fields map to
        /// a.transferdate. This lets a single id or date column take both bounds of a range.
        /// TransferStatus maps to a.Status.
        /// </summary>
        public string ApplyEmployeeTransferReport(string Sql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            // A new common-function object is created per call, and the finally block drops the
            // local reference whether the call succeeds or throws.
            ICommonFunctionFrameDAL ObjCommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {

                    string[,] ComparingHqlFields;
                    // Each row pairs a criteria field name (left) with the column it filters
                    // (right); the order of rows carries no meaning of its own.
                    ComparingHqlFields = new string[,]{
                { "DepartmentId", "b.DepartmentId"},
                { "DesignationId", "b.DESIGNATIONID" },
                { "OUId" ,"a.ouid"},
                { "BIZtransactionTypeId","a.BIZtransactionTypeId" },
                { "BIZtransactionId","c.BIZtransactionId" },
                { "BIZtransactionClassId", "c.BIZtransactionClassId" },
                { "BIZtransactionSubClassId", "c.BIZtransactionSubClassId"},
                { "EmployeeTransferId","a.employeetransferid" },
                { "FromEmployeeTransferId","a.employeetransferid" },
                { "ToEmployeeTransferId","a.employeetransferid" },
                { "LocationId","l.LOCATIONID" },
                { "GradeId","b.GRADEID" },
                { "ReporttingToId","b.REPORTINGTOID" },
                { "EmployeeTypeId","b.EMPLOYEETYPEID" },
                { "StaffTypeId","b.STAFFTYPEID" },
                { "TransferTypeId","a.TransferTypeId" },
                { "PayGroupId","b.PAYGROUPID" },
                { "WorkTypeId","b.WORKTYPEID" },
                { "SegmentId","b.SEGMENTID" },
                { "UnitId","b.UNITID" },
                { "TransferStatus","a.Status"},
                { "PeriodFromDate","a.transferdate" },
                { "PeriodToDate","a.transferdate"},
             };

                    Sql = ObjCommonFunctionFrameDAL.ApplyCriteria(Sql, ComparingHqlFields, CriteriaDTO, LoginDTO);
                  
                }
                return Sql;
            }
            catch (Exception excDal)
            {
                throw excDal;
            }
            finally
            {
                ObjCommonFunctionFrameDAL = null;
            }
        }

        /// <summary>
        /// Maps job-detail criteria almost entirely onto alias a. The exception is the three
        /// BIZtransaction id/class/subclass fields, which go to alias b, so the job query must join
        /// that table as b. Both period fields map to a.jobdate, giving a date range over the job
        /// date.
        /// </summary>
        public string ApplyJOBDetailReport(string Sql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL ObjCommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {

                    string[,] ComparingHqlFields;
                    ComparingHqlFields = new string[,]{
                { "DepartmentId", "a.DepartmentId"},
                { "DesignationId", "a.DESIGNATIONID" },
                { "OUId" ,"a.ouid"},
                { "BIZtransactionTypeId","a.BIZtransactionTypeId" },
                { "JOBId" ,"a.JOBId"},
                { "PartyId" ,"a.PartyId"},
                { "PartyBranchId" ,"a.PartyBranchId"},
                { "AllocationId" ,"a.ALLOCATIONID"},
                { "EmploymentType" ,"a.EmploymentType"},
                { "Experience" ,"a.Experience"},
                { "JOBFunction" ,"a.JOBFunction"},
                { "ReportingToDesignationId" ,"a.ReportingToDesignationId"},
                { "HiringManagerId" ,"a.HiringManagerId"},
                { "HRInchargeId" ,"a.HRInchargeId"},
                { "ReportingToEmployeeId" ,"a.ReportingToEmployeeId"},
                { "SkillSetId" ,"a.SkillSetId"},
                { "SelectionProcessId","a.SELECTIONPROCESSID" },
                { "JOBStatus","a.JOBStatus" },
                { "JOBForType" ,"a.JOBFORTYPE"},
                { "BIZtransactionId","b.BIZtransactionId" },
                { "BIZtransactionClassId", "b.BIZtransactionClassId" },
                { "BIZtransactionSubClassId", "b.BIZtransactionSubClassId"},
                { "PeriodFromDate","a.jobdate" },
                { "PeriodToDate","a.jobdate"},
             };

                    Sql = ObjCommonFunctionFrameDAL.ApplyCriteria(Sql, ComparingHqlFields, CriteriaDTO, LoginDTO);
                   
                }
                return Sql;
            }
            catch (Exception excDal)
            {
                throw excDal;
            }
            finally
            {
                ObjCommonFunctionFrameDAL = null;
            }
        }

        /// <summary>
        /// Maps canteen criteria onto aliases e, b and p. The Time field filters p.punchtime, OUId
        /// filters b.ouid, and CurrentOUId filters e.CurrentOUId, so the two organisation-unit
        /// filters act on different tables.
        /// </summary>
        public string ApplyCanteenReport(string Sql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL ObjCommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    string[,] ComparingHqlFields;
                    ComparingHqlFields = new string[,]{
                    { "DepartmentId", "e.DepartmentId"},
                    { "DesignationId", "e.DESIGNATIONID" },
                    { "OUId" ,"b.ouid"},
                    { "EmployeeId" ,"p.EmployeeId"},
                    { "Time","p.punchtime"},
                    { "CurrentOUId","e.CurrentOUId"},
                 };
                    Sql = ObjCommonFunctionFrameDAL.ApplyCriteria(Sql, ComparingHqlFields, CriteriaDTO, LoginDTO);
                }
                return Sql;
            }
            catch (Exception excDal)
            {
                throw excDal;
            }
            finally
            {
                ObjCommonFunctionFrameDAL = null;
            }
        }

        /// <summary>
        /// Returns attendance rows for one posting (an employee and an MMDetail) across a date
        /// range, one candidate row per calendar date, for syncing after save. It first resolves
        /// missing ids from the posting position when one is given. It then pages the per-date
        /// query and keeps only rows that have both a work type and a sub-type.
        /// </summary>
        public List<DailyAttendanceSynchReturnSimpleDTO> GetDailyAttendanceAfterSaveForSync(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            IGenericLazyLoadingFrameDAL ObjGenericDal = null;
            ICommonFunctionFrameDAL _CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            string HQL = "";
            List<DailyAttendanceSynchReturnSimpleDTO> DailyAttendanceSynchReturnSimpleDTOList = null;
            try
            {
                // Empty strings and -1 act as "not supplied" markers. A criteria value of -1
                // therefore counts the same as an absent field.
                string FromDate ="";
                string ToDate ="";
                int MMDetailId = -1;
                int EmployeeId = -1;
                int PostingPositionId = -1;
                if (CriteriaDTO != null)
                {
                    // Every attribute in every section is scanned, and field names are compared in
                    // lower case, so "EmployeeId" and "employeeid" both match. If a name appears
                    // more than once, the last value read wins.
                    for (int counter1 = 0; counter1 < CriteriaDTO.SectionCriteriaList.Count; counter1++)
                    {
                        for (int counter2 = 0; counter2 < CriteriaDTO.SectionCriteriaList[counter1].AttributesCriteriaList.Count; counter2++)
                        {
                            if (CriteriaDTO.SectionCriteriaList[counter1].AttributesCriteriaList[counter2].FieldName.ToLower() == "mmdetailid")
                            {
                                MMDetailId = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[counter1].AttributesCriteriaList[counter2].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[counter1].AttributesCriteriaList[counter2].FieldName.ToLower() == "employeeid")
                            {
                                EmployeeId = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[counter1].AttributesCriteriaList[counter2].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[counter1].AttributesCriteriaList[counter2].FieldName.ToLower() == "fromdate")
                            {
                                // Dates arrive as epoch numbers; FromEpoch turns them into
                                // DateTime values, formatted with the invariant culture so month
                                // abbreviations do not depend on the thread culture.
                                FromDate = _CommonFunctionFrameDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[counter1].AttributesCriteriaList[counter2].FieldValue)).ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
                            }
                            if (CriteriaDTO.SectionCriteriaList[counter1].AttributesCriteriaList[counter2].FieldName.ToLower() == "todate")
                            {
                                ToDate = _CommonFunctionFrameDAL.FromEpoch( Convert.ToInt64(CriteriaDTO.SectionCriteriaList[counter1].AttributesCriteriaList[counter2].FieldValue)).ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
                            }

                            if (CriteriaDTO.SectionCriteriaList[counter1].AttributesCriteriaList[counter2].FieldName.ToLower() == "postingpositionid")
                            {
                                PostingPositionId = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[counter1].AttributesCriteriaList[counter2].FieldValue);
                            }
                        }
                    }
                }
                // Either a posting position, or both an employee id and an MMDetail id, must be
                // present. For example, EmployeeId alone with no posting position throws
                // MethodNotAllowedException.
                if (PostingPositionId == -1)
                {
                    if (EmployeeId == -1 || MMDetailId == -1)
                    {
                        throw new MethodNotAllowedException("Either posting postion or Employee and MMdetail is required..");
                    }
                }

                // Both ends of the date range are mandatory, even when the ids are complete.
                if (FromDate == "" || ToDate == "")
                {
                    throw new MethodNotAllowedException("From Date and To Date is required..");
                }

               
                // This first DAL instance serves only the posting lookup; it is committed below
                // and a fresh instance runs the main query.
                ObjGenericDal = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO);
                if (PostingPositionId != -1)
                {
                    // The posting id is an int, so the text substituted for the placeholder is
                    // always a plain integer.
                    HQL = @"select EmployeeId as EmployeeId,MMdetailid as MMDetailId from TPOSTINGPOSITION where postingpositionid=:postingpositionid
";
                    HQL = HQL.Replace(":postingpositionid", PostingPositionId.ToString());
                    IList<EmployeePostingSelectListDTO> PostingRows =ObjGenericDal.ExceuteSelectQuery<EmployeePostingSelectListDTO>(HQL, LoginDTO);
                    // An unknown posting position stops the call here. When the lookup returns
                    // several rows, only the first row is used.
                    if (PostingRows.Count == 0)
                    {
                        throw new MethodNotAllowedException("There is no record found for given positing postion..");
                    }
                    // Values from the posting row fill only ids that are still -1, so an explicit
                    // EmployeeId or MMDetailId in the criteria takes precedence over the posting's
                    // own values.
                    if (MMDetailId == -1)
                    {
                        MMDetailId = PostingRows[0].MMDetailId;
                    }
                    if (EmployeeId == -1)
                    {
                        EmployeeId = PostingRows[0].EmployeeId;
                    }
                }
                // The commit runs even when no lookup happened; the new instance then takes over,
                // and the catch block can only roll back that newer instance.
                ObjGenericDal.Commit();
                ObjGenericDal = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO);
                // DateTally supplies one row per date as d.D, and TDAILYATTENDANCE is left-joined,
                // so dates with no saved attendance still appear with the isnull defaults (0, -1
                // or empty text). The CASE bounds clip the dates to the overlap of the requested
                // period and the posting's FROMDATE/TODATE. For example, a period covering days
                // 1–31 and a posting from day 10 to day 20 yields days 10 through 20. The
                // comma-joined TMMDETAIL, TMMHEAD, MPARTY and MPARTYBRANCH tables act as inner
                // joins through the where clause. A posting whose MMDetail does not chain through
                // head, party and branch therefore returns nothing. OUTER APPLY takes at most one
                // timesheet number per row.
                HQL = @"SELECT
d.D  as DailyAttendanceAttendanceDate,
isnull(a.DAILYATTENDANCEID ,0) as DailyAttendanceId,
ISNULL(a.daytype,0)  as DailyAttendanceDayType,
isnull(a.WORKTYPEID ,-1) as WorkTypeId,
ISNULL(h.GCMCODE , '') as WorkTypeCode,
ISNULL(h.GCMname , '') as WorkTypeName, 
isnull(a.WORKSUBTYPEID ,-1) as WorkSubTypeId,
ISNULL(g.GCMCODE , '') as WorkSubTypeCode,
ISNULL(g.GCMname , '') as WorkSubTypeName, 
isnull(emp.EMPLOYEEID ,-1) as EmployeeId,
ISNULL(emp.EMPLOYEECODE , '') as EmployeeCode,
ISNULL(emp.EMPLOYEENAME , '') as EmployeeName, 
isnull(a.REMARKS ,'' ) as DailyAttendanceRemarks,
isnull(a.LOCATION,'') as DailyAttendanceLocation,
isnull(a.supervisor,'') as DailyAttendanceSupervisor ,
isnull(a.workdone,'') as DailyAttendanceWorkDone,   
isnull(a.version,0) as DailyAttendanceVersion,
isnull(a.TimeSheetId,-1) as TimeSheetId,
isnull(vv.TimeSheetNumber,'') as TimeSheetNumber,
isnull(a.MODIFIEDON,'01-Jan-1899') as DailyAttendanceModifiedOn,
isnull(p.PostingPositionId,-1) as PostingPositionId,
isnull(p.mmdetailid,-1) as MMDetailId
from
DateTally        D
inner join Tpostingposition P on (1=1)
left outer join  TDAILYATTENDANCE  a on (p.mmdetailid  = a.mmdetailid and d.D = a.ATTENDANCEDATE and p.EMPLOYEEID=a.EMPLOYEEID and p.POSTINGPOSITIONID=a.POSTINGPOSITIONID )
left outer join  MEMPLOYEE  emp on ( emp.EMPLOYEEID=a.EMPLOYEEID )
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
--and d.d<=cast(getdate() as date)
 and   d.D  >= CASE when p.FROMDATE >= ':periodfromdate' then  p.FROMDATE else ':periodfromdate' end   
 and   d.D  <= CASE when p.todate   >= ':periodtodate' then  ':periodtodate' else p.todate end 
and  p.EMPLOYEEID  =:employeeid
and  p.mmdetailid   =:mmdetailid
and  p.FROMDATE <=':periodtodate'
and  p.toDATE >=':periodfromdate'
and p.MMDETAILID=mmdtl.DOCUMENTDETAILID
and mmdtl.DOCUMENTID=mmhead.DOCUMENTID
and mmhead.partyid=party.partyid
and mmhead.partybranchid=partybranch.partybranchid
";
                // Names and values pair by position. The date values are already wrapped in quotes
                // inside the SQL text, while the two id placeholders are not quoted.
                string[] ReplaceString1 = new string[] { "periodfromdate", "periodtodate", "mmdetailid", "employeeid" };
                object[] ReplaceString2 = new object[] {
                  FromDate
                 ,ToDate
                 ,MMDetailId
                ,EmployeeId
                 };

                HQL = _CommonFunctionFrameDAL.ChangedByNamedParam(HQL, ReplaceString1, ReplaceString2);
                // This extra filter narrows the result to the chosen posting when the
                // employee/MMDetail pair has more than one posting that overlaps the range.
                if (PostingPositionId != -1)
                {
                    HQL = HQL + @"
 and P.PostingPositionId=" + PostingPositionId.ToString() + @"
";
                }
                // Ordering by date keeps the FirstNumber/MaxResult paging consistent from one call
                // to the next.
                HQL += " order by d.D ";
               
                DailyAttendanceSynchReturnSimpleDTOList =ObjGenericDal.ExceuteSelectQuery<DailyAttendanceSynchReturnSimpleDTO>(HQL, LoginDTO, FirstNumber, MaxResult);
                // The filter runs after paging, so a page can hold fewer than MaxResult rows.
                // Dates with no attendance row carry WorkTypeId -1 from isnull and are always
                // dropped here.
                DailyAttendanceSynchReturnSimpleDTOList =DailyAttendanceSynchReturnSimpleDTOList.FindAll(DTO => DTO.WorkTypeId != -1 && DTO.WorkSubTypeId != -1);
                ObjGenericDal.Commit();
                return DailyAttendanceSynchReturnSimpleDTOList;
            }
            catch (Exception ex)
            {
                // ObjGenericDal is null only if the exception came before the first DAL was
                // created, such as a validation failure, so there is nothing to roll back then.
                if (ObjGenericDal != null)
                {
                    ObjGenericDal.Rollback();
                }
                throw ex;
            }
            finally
            {
                // The return value was already taken before finally runs, so clearing the local
                // list reference does not affect what the caller receives.
                ObjGenericDal = null;
				_CommonFunctionFrameDAL = null;
				DailyAttendanceSynchReturnSimpleDTOList = null;
            }
        }

        /// <summary>
        /// Lists active employees (STATUS 0 or 1 and EMPLOYEESTATUS 0) whose latest pay revision is
        /// more than the given number of years before the period end date. Each row reports
        /// department, dates and the years and months since that revision. With Count set, the
        /// method returns a single DTO holding the row count instead.
        /// </summary>
        public List<IncrementListDTO> GetEmployeeIncrementListReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false)
        {
            ICommonFunctionFrameDAL CommonDAL = new CommonFunctionFrameDAL();
            IGenericLazyLoadingFrameDAL generic = null;
            IGenericFrameDAL ObjDAL = new GenericNhibernateFrameDAL();
            try
            {
                string HQL = "";
                string FromDate = "";
                string Todate = "";
                string Ouids = "";
                int Year = 1;
                // Unlike the Apply* helpers, this method rejects null criteria. Only the first
                // section is read, so an empty SectionCriteriaList throws an index error.
                if (CriteriaDTO == null)
                {
                    throw new NotFoundException("Criteria Must be supplied");
                }
                for (int counter = 0; counter < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; counter++)
                {
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[counter].FieldName.ToLower() == "periodtodate")
                    {
                        // The yyyy/MM/dd format is written into quoted SQL literals by the
                        // placeholder replacement below.
                        Todate = CommonDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[counter].FieldValue)).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                    }
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[counter].FieldName.ToLower() == "periodfromdate")
                    {
                        FromDate = CommonDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[counter].FieldValue)).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                    }
                    // The field named "minutes" supplies the year threshold. It defaults to 1 when
                    // absent.
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[counter].FieldName.ToLower() == "minutes")
                    {
                        Year = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[counter].FieldValue);
                    }
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[counter].FieldName.ToLower() == "ouid")
                    {
                        // The OU list is normalised into plain comma-separated integers before
                        // substitution, for example "12, 5," becomes "12,5".
                        Ouids = ToIdListSkippingEmpty(Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[counter].FieldValue));
                    }
                }
                generic = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO);

                {
                    // TPAYREVISION is left-joined and reduced to max(EFFECTIVEFROM) per employee.
                    // GETAGESPLIT measures years and months from that latest revision to the
                    // current date.
                    HQL = @"select
    d.DEPARTMENTID as DepartmentId,
    d.DEPARTMENTCODE  as DepartmentCode,
    d.DEPARTMENTNAME as DepartmentName,
    b.EMPLOYEEID as EmployeeId,
    b.EMPLOYEECODE as EmployeeCode,
    b.EMPLOYEENAME as EmployeeName,
case when b.SEX=0 Then 'M' else 'F' end as Sex,
CONVERT(varchar, (b.DATEOFBIRTH ), 106) DOB,
    CONVERT(varchar, (b.DATEOFJOINING), 106) DOJ,
    CONVERT(varchar, max(a.EFFECTIVEFROM), 106) LastRevisionDate,
(select years from GETAGESPLIT(0, max(a.EFFECTIVEFROM), GETDATE())) as NoofYears,
(select months from GETAGESPLIT(0, max(a.EFFECTIVEFROM), GETDATE())) as Months
    from  MEMPLOYEE b
    left outer join TPAYREVISION a on (a.EMPLOYEEID =b.EMPLOYEEID ),
    MDEPARTMENT d
    where 1=1
    and d.DEPARTMENTID =b.DEPARTMENTID 
    and b.STATUS in (0,1)
    and b.EMPLOYEESTATUS =0
";
                }
                // Request criteria are applied first, then the user's own criteria, with the same
                // column mapping; a null UserCriteriaDTO leaves the text as it is.
                HQL = ApplyIncrementList(HQL, CriteriaDTO, LoginDTO);
                HQL = ApplyIncrementList(HQL, LoginDTO.UserCriteriaDTO, LoginDTO);
                {
                    // GROUP BY, HAVING and ORDER BY are added only after both criteria passes. The
                    // HAVING test uses DATEDIFF(year), which counts calendar-year boundaries. With
                    // noofyears 1, a last revision two calendar years before the period end gives
                    // 2 and the employee is kept, while one year gives 1 and is dropped. An
                    // employee with no revision has a null max, so the comparison is not true and
                    // that employee is excluded.
                    HQL += "group by b.EMPLOYEEID,b.EMPLOYEECODE ,b.EMPLOYEENAME,d.DEPARTMENTID,d.DEPARTMENTCODE,d.DEPARTMENTNAME,b.DATEOFJOINING,b.SORTORDER,b.SEX,b.DATEOFBIRTH \r\n";
                    HQL += "having DATEDIFF(year, max(a.EFFECTIVEFROM), ':periodtodate')> :noofyears\r\n";
                    HQL += "order by d.DEPARTMENTCODE,b.SORTORDER\r\n";
                }
                // Placeholder names and values pair by position: noofyears with Year, the two
                // dates with their formatted strings, and ouid with the normalised id list.
                string[] ReplaceColumn1 = new string[] { "noofyears", "periodfromdate", "periodtodate", "ouid" }; ;
                object[] ReplaceColumn2 = new object[] { Year, FromDate, Todate, Ouids };

                HQL = CommonDAL.ChangedByNamedParam(HQL, ReplaceColumn1, ReplaceColumn2);
                HQL = CommonDAL.ChangedByNamedParam(HQL, ReplaceColumn1, ReplaceColumn2);
              
                List<IncrementListDTO> IncrementList;
                // The list query runs with -1, -1 as its paging arguments. The count branch wraps
                // the TotalCountSql result in one DTO whose only filled field is NumberOfRecords.
                if (!Count)
                {
                    IncrementList = generic.ExceuteSelectQuery<IncrementListDTO>(HQL, LoginDTO, -1, -1);
                    generic.Commit();
                    return IncrementList;
                }
                else
                {
                    List<IncrementListDTO> IncrementCountList = new List<IncrementListDTO>();
                    IncrementListDTO IncrementListDTO = new IncrementListDTO();
                    int Count1 = generic.TotalCountSql(HQL, LoginDTO);
                    IncrementListDTO.NumberOfRecords = Count1;
                    IncrementCountList.Add(IncrementListDTO);

                    return IncrementCountList;
                }

            }
            catch (Exception ex)
            {
                if (generic != null)
                {
                    generic.Rollback();
                }
                throw ex;
            }
            finally
            {
                generic = null;
                CommonDAL = null;
                ObjDAL = null;
            }
        }

        /// <summary>
        /// Returns null, empty or whitespace-only input unchanged. Otherwise it splits on commas,
        /// drops empty entries, trims each part, parses it as an int and rejoins the results. So "
        /// 7 ,,007" gives "7,7". A part that is only spaces, such as the middle of "3, ,7", trims
        /// to empty and Convert.ToInt32 throws FormatException, as it does for any non-numeric
        /// part.
        /// </summary>
        private static string ToIdListSkippingEmpty(string Value)
        {
            if (string.IsNullOrWhiteSpace(Value))
            {
                return Value;
            }
            return string.Join(",", Value.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(Id => Convert.ToInt32(Id.Trim()).ToString()));
        }

        /// <summary>
        /// Every increment-list criterion targets the employee alias b, and OUId filters the
        /// employee's work OU (b.workouid) rather than a department or transaction OU.
        /// </summary>
        public string ApplyIncrementList(string Sql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL ObjCommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {

                    string[,] ComparingHqlFields;
                    ComparingHqlFields = new string[,]{
                    {"EmployeeId","b.EmployeeId"},
                    { "DepartmentId", "b.DepartmentId"},
                    { "DesignationId", "b.DESIGNATIONID"},
                    { "LocationId", "b.LOCATIONID"},
                    {"OUId","b.workouid" }
          };

                    Sql = ObjCommonFunctionFrameDAL.ApplyCriteria(Sql, ComparingHqlFields, CriteriaDTO, LoginDTO);
                   
                }
                return Sql;
            }
            catch (Exception excDal)
            {
                throw excDal;
            }
            finally
            {
                ObjCommonFunctionFrameDAL = null;
            }
        }

        /// <summary>
        /// Lists employees with their shift pattern, department, pattern date and labelled punch,
        /// attendance and geofencing settings, paged by FirstNumber/MaxResult. With Count set, it
        /// builds a Count(*) query over the same joins and returns one DTO carrying
        /// NumberOfRecords. Both variants go through the same two criteria passes, so a filter
        /// affects the list and the count alike.
        /// </summary>
        public List<EmployeeVsShiftPatternDTO> GetEmployeeVsShiftPattern(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false)
        {
            ICommonFunctionFrameDAL _CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            IGenericLazyLoadingFrameDAL ObjGenericDAL = null;
            try
            {
                string Sql = "";
                ObjGenericDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO);
                if (!Count)
                {
                    // Each CASE turns a stored code into its label and gives an empty string for
                    // any code it does not list. The GeoFencing label reads db, an alias that
                    // appears only in the text appended for the list query.
                    Sql = @"SELECT   
             A.EMPLOYEECODE as EmployeeCode ,
             A.EMPLOYEENAME as EmployeeName,
             D.SHIFTPATTERNCODE as ShiftPatternCode,
             D.SHIFTPATTERNNAME as ShiftPatternName, 
             DEPT.DEPARTMENTCODE as DepartmentCode,
             DEPT.DEPARTMENTNAME as DepartmentName,
             A.PATTERNDATE as PatternDate,
             case when A.PUNCHTYPE=0 then 'Not Required'
			 when A.PUNCHTYPE= 1 then 'Punch Hours(First IN and Last OUT)'
			 when A.PUNCHTYPE= 2 then 'Login/Out'
			 when A.PUNCHTYPE= 3 then 'Only Attendnace'
			 when A.PUNCHTYPE= 4 then 'Punch Work Hourse(Same Date)'
			 when A.PUNCHTYPE= 5 then 'Punch Work Hourse(Across Date)'
			 else '' end as PunchType,
			 case when A.ATTENDANCETYPE= 0 then 'Not Required'
			 when A.ATTENDANCETYPE= 1 then 'Organization'
			 when A.ATTENDANCETYPE= 2 then 'Location'
			 when A.ATTENDANCETYPE= 3 then 'On Field'
			 when A.ATTENDANCETYPE= 4 then 'Onsite'
			 else '' end as AttendanceType,
			  case when db.GEOFENCING= 0 then 'Not Required'
			 when db.GEOFENCING= 1 then 'Warning'
			 when db.GEOFENCING= 2 then 'Error'
			 else '' end as GeoFencing
             from MEMPLOYEE A 
             INNER JOIN MSHIFTPATTERNDETAIL B ON A.SHIFTPATTERNDETAILID = B.SHIFTPATTERNDETAILID 
             INNER JOIN MSHIFTPATTERNDAYS C ON C.SHIFTPATTERNDAYSID = B.SHIFTPATTERNDAYSID
             INNER JOIN MSHIFTPATTERN D ON D.SHIFTPATTERNID = C.SHIFTPATTERNID
             INNER JOIN MDEPARTMENT DEPT ON A.DEPARTMENTID = DEPT.DEPARTMENTID
";
                }
                else
                {
                    // The count variant has no select-list columns or ORDER BY and never
                    // references db, so it needs none of the text appended for the list query.
                    Sql = @"Select Count(*) From 
MEMPLOYEE A 
INNER JOIN MSHIFTPATTERNDETAIL B ON A.SHIFTPATTERNDETAILID = B.SHIFTPATTERNDETAILID 
INNER JOIN MSHIFTPATTERNDAYS C ON C.SHIFTPATTERNDAYSID = B.SHIFTPATTERNDAYSID
INNER JOIN MSHIFTPATTERN D ON D.SHIFTPATTERNID = C.SHIFTPATTERNID
INNER JOIN MDEPARTMENT DEPT ON A.DEPARTMENTID = DEPT.DEPARTMENTID 
";
                }
                // Request criteria are applied first, then the logged-in user's criteria, with the
                // same column mapping.
                Sql = ApplyEmployeeVsShiftPattern(Sql, CriteriaDTO, LoginDTO);
                Sql = ApplyEmployeeVsShiftPattern(Sql, LoginDTO.UserCriteriaDTO, LoginDTO);
                if (!Count)
                {
                    // MDBLEVELSETTING is added as db only for the list query, together with the
                    // sort by shift pattern code, department code and employee code.
                    Sql = Sql + @",MDBLEVELSETTING db  order by D.SHIFTPATTERNCODE,DEPT.DEPARTMENTCODE,A.EMPLOYEECODE
";
                }
                if (!Count)
                {
                    List<EmployeeVsShiftPatternDTO> EmployeeVsShiftPatternDTOList = ObjGenericDAL.ExceuteSelectQuery<EmployeeVsShiftPatternDTO>(Sql, LoginDTO, FirstNumber, MaxResult);
                    ObjGenericDAL.Commit();
                    return EmployeeVsShiftPatternDTOList;
                }
                else
                {
                    List<EmployeeVsShiftPatternDTO> EmployeeVsShiftPatternDTOList = new List<EmployeeVsShiftPatternDTO>();
                    EmployeeVsShiftPatternDTO objEmployeeVsShiftPatternDTO = new EmployeeVsShiftPatternDTO();
                    // The count is wrapped in a single DTO so callers get the same list type in
                    // both modes.
                    int NoOfRecords = ObjGenericDAL.TotalCountSql(Sql, LoginDTO, true);
                    objEmployeeVsShiftPatternDTO.NumberOfRecords = NoOfRecords;
                    EmployeeVsShiftPatternDTOList.Add(objEmployeeVsShiftPatternDTO);
                    ObjGenericDAL.Commit();
                    return EmployeeVsShiftPatternDTOList;
                }
            }
            catch (Exception ex)
            {
                if (ObjGenericDAL != null)
                {
                    ObjGenericDAL.Rollback();
                }
                throw ex;
            }
            finally
            {
                ObjGenericDAL = null;
				_CommonFunctionFrameDAL = null;
            }
        }

        /// <summary>
        /// Keys here are upper case, unlike the other Apply* maps. Most map to employee alias A,
        /// but SHIFTPATTERNID filters D.SHIFTPATTERNID, the pattern table reached through the
        /// detail and days joins.
        /// </summary>
        public string ApplyEmployeeVsShiftPattern(string Sql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL ObjCommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {

                    string[,] ComparingHqlFields;
                    ComparingHqlFields = new string[,]{
                { "EMPLOYEEID", "A.EMPLOYEEID"},
                { "DEPARTMENTID", "A.DEPARTMENTID" },
                { "PAYCONFIGURATIONID" ,"A.PAYCONFIGURATIONID"},
                { "EMPLOYEETYPEID","A.EMPLOYEETYPEID" },
                { "UNITID","A.UNITID" },
                { "STAFFTYPEID","A.STAFFTYPEID" },
                 { "SHIFTPATTERNID","D.SHIFTPATTERNID" },
                { "EMPLOYEESTATUS","A.EMPLOYEESTATUS" },
                { "WORKOUID" ,"A.WORKOUID"},
                { "CurrentOUId","a.CurrentOUId"},
                 { "PunchType","A.PunchType"},
          };
                    Sql = ObjCommonFunctionFrameDAL.ApplyCriteria(Sql, ComparingHqlFields, CriteriaDTO, LoginDTO);                   
                }
                return Sql;
            }
            catch (Exception excDal)
            {
                throw excDal;
            }
            finally
            {
                ObjCommonFunctionFrameDAL = null;
            }
        }
    }
}
