/*
 * Loads employee attendance and two reports by building raw SQL text and running it through the
 * framework's NHibernate-based data access objects. Each public method first reads its filters
 * from a CriteriaDTO, turning epoch values into formatted date strings. It then builds a query
 * string, swaps in the filter values through ChangedByNamedParam, and runs it either as a row list
 * or as a row count. A GenericNhibernateLazyLoadingFrameDAL session is committed after a
 * successful list read and rolled back in the catch block if one was opened, and the error is
 * passed on. GetRandomAlertReport and GetJOBDetailReport apply criteria twice, first from the
 * request and then from LoginDTO.UserCriteriaDTO, before placeholder substitution.
 */
namespace Evrenia.PayrollDAL.CustomeCode.Employee
{
    using System;
    using System.Collections.Generic;
    using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;
    using Evrenia.FrameworkDAL.CustomCode.GenericClass;
    using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
    using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
    using Evrenia.FrameworkDAL.DTO.Criteria;
    using Evrenia.FrameworkDAL.DTO.Login;
    using Evrenia.FrameworkDAL.GenericClassDAL;
    using Evrenia.PayrollDAL.DTO.Employee;

    public partial class EmployeeDAL : IEmployeeDAL 
    {

        /// <summary>
        /// Returns rows per DateTally day for an employee's posting in a date window, joined to any
        /// daily attendance recorded that day. The caller must give either a posting position id or
        /// both an employee id and an mmdetail id, plus fromdate and todate. When a posting
        /// position is given, ids that are still missing are read from TPOSTINGPOSITION.
        /// FirstNumber and MaxResult page the final query.
        /// </summary>
        public List<EmployeeDailyAttendanceLoadDTO> EmployeeDailyAttendanceLoad(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
         // Stays null until validation passes, so the catch block rolls back only once a session
         // exists.
         IGenericLazyLoadingFrameDAL _GenericDAL = null ;
        ICommonFunctionFrameDAL _ICommonFunctionFrameDAL = new CommonFunctionFrameDAL();
        string _SqlText = "";
            try
            {
                string fromdate = "";
                string todate = "";
                // -1 marks an id the criteria did not supply; the checks and the posting lookup
                // below test against it.
                int mmdetailid = -1;
                int employeeId = -1;
                int postingpositionid = -1;

                // Every section and attribute is scanned, and field names are compared
                // lower-cased, so "FromDate" and "fromdate" both match; when a name appears more
                // than once, the last value wins.
                if(CriteriaDTO != null)
                {

                    for(int i=0; i<CriteriaDTO.SectionCriteriaList.Count; i++)
                    {
                        for(int j =0; j<CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList.Count; j++)
                        {
                            if(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "mmdetailid")
                            {
                                mmdetailid = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                            }

                            if(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower()=="employeeid")
                            {
                                employeeId = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                            }

                            if(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower()=="fromdate")
                            {                                
                                // FieldValue is read as an epoch number and written as
                                // "dd-MMM-yyyy" with the invariant culture, so month abbreviations
                                // do not follow the server culture; this text is later quoted into
                                // the SQL as a date literal.
                                fromdate = _ICommonFunctionFrameDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue)).ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
                            }
                            if(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower()=="todate")
                            {                                
                                todate = _ICommonFunctionFrameDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue)).ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
                            }
                            if(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower()=="postingpositionid")
                            {
                                postingpositionid = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                            }
                            
                        }                        
                    }
                }

                // A posting position alone is enough, since employee and mmdetail can be read from
                // it; without one, both ids are needed. For example, employeeid 7 with no
                // mmdetailid and no posting position throws here.
                if(postingpositionid == -1 && (employeeId == -1 || mmdetailid == -1))
                {
                     throw new MethodNotAllowedException("Either posting postion or Employee and MMdetail is required..");
                }

                // Checked before any session opens, so these failures need no rollback.
                if(fromdate == "" || todate == "")
                {
                     throw new MethodNotAllowedException("From Date and To Date is required..");
                }


                _GenericDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO,false,false);


                if(postingpositionid != -1)
                {
                    // The id is an int, so replacing the marker with its ToString form yields a
                    // plain numeric literal.
                    _SqlText = "select EmployeeId as EmployeeId,MMdetailid as MMDetailId from TPOSTINGPOSITION where postingpositionid=:postingpositionid\r\n";
                    _SqlText = _SqlText.Replace(":postingpositionid",postingpositionid.ToString());

                    // Passing -1, -1 asks for all matching rows; only the first is used below.
                    var postings = _GenericDAL.ExceuteSelectQuery<EmployeePostingSelectListDTO>(_SqlText,LoginDTO,-1,-1,null);

                    if(postings.Count==0)
                    {
                        throw new MethodNotAllowedException("There is no record found for given positing postion..");
                    }

                    // Ids given explicitly in the criteria win over those stored on the posting;
                    // only ids still at -1 are filled from it.
                    if(mmdetailid==-1)
                    {
                        mmdetailid = postings[0].MMDetailId;
                    }
                    if(employeeId == -1)
                    {
                        employeeId = postings[0].EmployeeId;
                    }

                }
                // The first session is committed and a fresh one is opened for the main query,
                // even when no posting lookup ran.
                _GenericDAL.Commit();

                _GenericDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO,false,false);


                // DateTally supplies the days, and each posting row is paired with each day and
                // then narrowed in the WHERE clause. The left join keeps days with no
                // TDAILYATTENDANCE row, where ISNULL gives defaults such as 0 for
                // DailyAttendanceId and -1 for WorkTypeId. The two CASE bounds clip days to the
                // overlap of the period and the posting's FROMDATE..TODATE: with a period from the
                // 1st to the 31st and a posting running from the 10th into next month, rows cover
                // the 10th through the 31st. OUTER APPLY takes at most one monthly timesheet per
                // TimeSheetId.
                _SqlText = "SELECT\r\nd.D  as AttendanceDate,\r\nisnull(a.DAILYATTENDANCEID ,0) as DailyAttendanceId,\r\nISNULL(a.daytype,0)  as DayType,\r\nisnull(a.WORKTYPEID ,-1) as WorkTypeId,\r\nISNULL(h.GCMCODE , '') as WorkTypeCode,\r\nISNULL(h.GCMname , '') as WorkTypeName, \r\nisnull(a.WORKSUBTYPEID ,-1) as WorkSubTypeId,\r\nISNULL(g.GCMCODE , '') as WorkSubTypeCode,\r\nISNULL(g.GCMname , '') as WorkSubTypeName, \r\nisnull(a.REMARKS ,'' ) as Remarks,\r\nisnull(a.LOCATION,'') as Location,\r\na.supervisor as Supervisor ,\r\na.workdone as Workdone,   \r\nisnull(a.version,0) as Version,\r\nisnull(a.TimeSheetId,-1) as TimeSheetId,\r\nisnull(vv.TimeSheetNumber,'') as TimeSheetNumber,\r\nisnull(vv.BIZTRANSACTIONTYPEID,-1) as BiztransactionTypeId,\r\nisnull(vv.BiztransactionTypeName,'') as BiztransactionTypeName,\r\nisnull(vv.STATUS,0) as TimeSheetStatus,\r\nparty.PARTYID as PartyId,\r\nparty.PARTYCODE as PartyCode,\r\nparty.PARTYNAME as PartyName,\r\npartyBranch.PARTYBRANCHID as PartyBranchId,\r\npartyBranch.PARTYBRANCHCODE as PartyBranchCode,\r\npartyBranch.PARTYBRANCHNAME as PartyBranchName,\r\nIsnull(a.status,0) as DailyAttendanceStatus,\r\np.PostingPositionId as PostingPositionId\r\nfrom\r\nDateTally        D\r\ninner join Tpostingposition P on (1=1)\r\nleft outer join  TDAILYATTENDANCE  a on (p.mmdetailid  = a.mmdetailid and d.D = a.ATTENDANCEDATE and p.EMPLOYEEID=a.EMPLOYEEID and p.POSTINGPOSITIONID=a.POSTINGPOSITIONID )\r\n outer apply (Select top (1) MONTHLYATTENDANCENUMBER  as TimeSheetNumber,MBIZTRANSACTIONTYPE.BIZTRANSACTIONTYPEID as BiztransactionTypeId,MBIZTRANSACTIONTYPE.BIZTRANSACTIONTYPENAME as BiztransactionTypeName,TMONTHLYATTENDANCE.STATUS from TMONTHLYATTENDANCE ,MBIZTRANSACTIONTYPE where TIMESHEETID=a.TIMESHEETID and TMONTHLYATTENDANCE.BIZTRANSACTIONTYPEID=MBIZTRANSACTIONTYPE.BIZTRANSACTIONTYPEID)vv\r\nleft outer join mgcm g on (a.WORKSUBTYPEID = g.GCMID ) \r\nleft outer join mgcm h on (a.worktypeid = h.GCMID ), \r\nTMMDETAIL mmdtl,\r\nTMMHEAD mmhead,\r\nMPARTY party,\r\nMPARTYBRANCH partybranch\r\nwhere\r\n    1=1\r\nand   d.d  between ':periodfromdate' and ':periodtodate'    \r\n--and d.d<=cast(getdate() as date)\r\n and   d.D  >= CASE when p.FROMDATE >= ':periodfromdate' then  p.FROMDATE else ':periodfromdate' end   \r\n and   d.D  <= CASE when p.todate   >= ':periodtodate' then  ':periodtodate' else p.todate end \r\nand  p.EMPLOYEEID  =:employeeid\r\nand  p.mmdetailid   =:mmdetailid\r\nand  p.FROMDATE <=':periodtodate'\r\nand  p.toDATE >=':periodfromdate'\r\nand p.MMDETAILID=mmdtl.DOCUMENTDETAILID\r\nand mmdtl.DOCUMENTID=mmhead.DOCUMENTID\r\nand mmhead.partyid=party.partyid\r\nand mmhead.partybranchid=partybranch.partybranchid\r\n";
                


                // The two arrays pair by position, so a name and its value must be added or
                // removed together; the names match the :periodfromdate, :periodtodate,
                // :employeeid and :mmdetailid markers in the query.
                String[] namedParams = { "periodfromdate", "periodtodate", "mmdetailid", "employeeid" };
                Object[] paramValues = { fromdate, todate , mmdetailid, employeeId};
                _SqlText = _ICommonFunctionFrameDAL.ChangedByNamedParam(_SqlText, namedParams, paramValues);


                // This filter is added after substitution as a literal number, and before ORDER BY
                // so it lands in the WHERE clause; it keeps only the chosen posting when several
                // postings share that employee and mmdetail.
                if(postingpositionid != -1)
                {
                    _SqlText = _SqlText + "\r\n and P.PostingPositionId="+postingpositionid.ToString()+"\r\n";
                }

                // Sorting by day means pages taken with FirstNumber and MaxResult follow date
                // order.
                _SqlText = _SqlText + " order by d.D ";

                
               List<EmployeeDailyAttendanceLoadDTO> _EmployeeDailyAttendanceLoadDTOList = _GenericDAL.ExceuteSelectQuery<EmployeeDailyAttendanceLoadDTO>(_SqlText,LoginDTO,FirstNumber,MaxResult);	

               _GenericDAL.Commit();
                return _EmployeeDailyAttendanceLoadDTOList;	
            }
            catch (Exception _Exception)
            {
                // _GenericDAL is null if validation failed; otherwise it is whichever session was
                // open when the error occurred, the first or the second.
                if (_GenericDAL != null)
                {
                    _GenericDAL.Rollback();
                }
                // Rethrown so the caller sees the original exception type, such as the
                // MethodNotAllowedException from the checks above.
                throw _Exception;
            }
            finally
            {
                _GenericDAL = null;
                _ICommonFunctionFrameDAL = null;
            }
        }

        /// <summary>
        /// Reports verification request punches against their matching responses in a date window.
        /// Type 1 gives one summary row per employee with total, success and failure counts and a
        /// failure percentage; any other Type lists each request punch with its outcome. With Count
        /// true, only the row total is returned, in the NumberOfRecords of a single DTO.
        /// </summary>
        public List<RandomAlertReportDTO> GetRandomAlertReport(int Type, int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false)
        {
            ICommonFunctionFrameDAL _ICommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            IGenericLazyLoadingFrameDAL _IGenericLazyLoadingFrameDAL = null; 
            IGenericFrameDAL _GenericDAL = new GenericNhibernateFrameDAL();
            
            try
            {
                string _SqlText = "";
                string fromDate = "";
                string toDate = "";
                int minutes = 0;
                
                // Checked first because the loop below reads SectionCriteriaList[0] directly.
                if(CriteriaDTO == null)
                {
                    throw new NotFoundException("Criteria Must be supplied");
                }

                // Only the first section is scanned, unlike the attendance load; a later duplicate
                // name overwrites an earlier one.
                for(int i=0; i<CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; i++)
                {
                    if(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "periodtodate")
                    {
                        // Dates become "yyyy/MM/dd" text, which the SQL quotes inside a BETWEEN on
                        // attendancedate.
                        toDate =  _ICommonFunctionFrameDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue)).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                    }
                    if(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "periodfromdate")
                    {
                        fromDate =  _ICommonFunctionFrameDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue)).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                    }
                    if(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "minutes")
                    {
                        // minutes stays 0 when not supplied, which sets @gap to 0, so only a
                        // response at exactly the request's punch time counts as success.
                        minutes =  Convert.ToInt32(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                    }
                }

                _IGenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO,false,false);

                if(Type ==1)
                {
                   // Each request row a is left-joined to response rows b for the same employee
                   // and attendance date whose punchtime falls between a.punchtime and a.punchtime
                   // plus @gap. With @gap 5 and a request at 600, a response at 604 counts as
                   // success, while one at 606 leaves b null, a failure. FailurePercent is worked
                   // out in integers before ROUND, so 1 failure in 3 gives 33, and the CASE on the
                   // count avoids dividing by zero.
                   _SqlText = "declare @gap smallint \r\nSet @gap = :minutes -- minutes \r\nselect \r\nf.organizationunitcode as OUCode, \r\nf.organizationunitname as OUName, \r\nc.EMPLOYEECODE as EmployeeCode, \r\nc.EMPLOYEENAME as EmployeeName, \r\nd.gcmname as Designation,\r\ne.departmentcode as DepartmentCode,\r\ne.departmentname as DepartmentName,\r\ncount(a.punchid) Total, \r\nsum(case isnull(b.punchtime,0) when 0 then 0 else 1 end) Success, \r\nsum(case isnull(b.punchtime,0) when 0 then 1 else 0 end) Failure, \r\ncase count(a.punchid) when 0 then 0 else \r\nround(sum(case isnull(b.punchtime,0) when 0 then 1 else 0 end)*100 / count(a.punchid) ,2) end FailurePercent \r\nfrom \r\ntpunch a \r\nleft outer join tpunch b on (a.employeeid = b.employeeid \r\nand a.attendancedate = b.attendancedate \r\nand b.punchtype = 1 \r\nand b.punchtime >= a.punchtime \r\nand b.punchstatus =1 \r\nand (b.punchtime - a.punchtime) <= @gap ) \r\nleft outer join mlocation l on (b.siteid = l.locationid) , \r\nmemployee c, \r\nmgcm d, \r\nmdepartment e, \r\nmorganizationunit f \r\nwhere \r\na.employeeid = c.employeeid\r\nand c.designationid = d.gcmid\r\nand c.departmentid = e.departmentid \r\nand a.punchtype = 1 --verification \r\nand a.punchstatus = 0 -- request \r\nand c.workouid = f.ouid \r\n and a.attendancedate between ':periodfromdate' and ':periodtodate'\r\n";
                }
                else
                {
                    // Uses the same join as the summary but returns one row per request punch: SF
                    // reads 'Failed' when no response matched, VerifiedTime falls back to 0, and
                    // Locationname comes from the response's site, so it is empty on failure.
                    _SqlText = " declare @gap smallint\r\nSet @gap = :minutes -- minutes\r\n --- query for Verification Punch Register\r\n select \r\n f.organizationunitcode as OUCode, \r\nf.organizationunitname as OUName, \r\nc.EMPLOYEECODE as EmployeeCode, \r\nc.employeename as EmployeeName, \r\nd.gcmname as Designation, \r\ne.departmentname as DepartmentName, \r\ne.departmentcode as DepartmentCode, \r\na.attendanceDate as AttendanceDate, \r\na.punchdate as PunchDate, \r\na.punchtime as PunchTime, \r\ncase isnull(b.punchtime,0) when 0 then 'Failed' else 'Success' end SF, \r\nisnull(b.punchtime,0) VerifiedTime, \r\nisnull(l.locationname,'') Locationname \r\nfrom \r\ntpunch a \r\nleft outer join tpunch b on (a.employeeid = b.employeeid \r\nand a.attendancedate = b.attendancedate \r\nand b.punchtype = 1 \r\nand b.punchtime >= a.punchtime \r\nand b.punchstatus =1 \r\nand (b.punchtime - a.punchtime) <= @gap ) \r\nleft outer join mlocation l on (b.siteid = l.locationid) , \r\nmemployee c, \r\nmgcm d, \r\nmdepartment e, \r\nmorganizationunit f \r\nwhere \r\na.employeeid = c.employeeid \r\nand c.designationid = d.gcmid \r\nand c.departmentid = e.departmentid \r\nand a.punchtype = 1 --verification \r\nand a.punchstatus = 0 -- request \r\nand c.workouid = f.ouid \r\n and a.attendancedate between ':periodfromdate' and ':periodtodate'\r\n";
                }
                
                // Request criteria are applied first and then the user's own criteria from
                // LoginDTO, both before GROUP BY or ORDER BY is appended, while the text still
                // ends inside the WHERE clause.
                _SqlText = ApplyRandomAlertReport(_SqlText, CriteriaDTO, LoginDTO);
                _SqlText = ApplyRandomAlertReport(_SqlText, LoginDTO.UserCriteriaDTO, LoginDTO);

                {
                    if(Type ==1)
                    {
                         // The GROUP BY lists every non-aggregate column of the summary select, so
                         // any column added to that select must be added here too.
                         _SqlText +=  "group by f.organizationunitcode,f.organizationunitname,c.EMPLOYEECODE,c.EMPLOYEENAME,d.gcmname,e.departmentcode,e.departmentname\r\n" ;
                    }
                    else
                    {                        
                        _SqlText +=  "order by c.EMPLOYEECODE\r\n";
                    }
                }
                
                
                
                // Substitution runs after the grouping or ordering text is added; :minutes sits
                // unquoted in the declare and takes the int, while the date markers are already
                // inside quotes in the SQL.
                String[] namedParams = {"minutes","periodfromdate","periodtodate"};
                Object[] paramValues = {minutes,fromDate,toDate};
                _SqlText = _ICommonFunctionFrameDAL.ChangedByNamedParam(_SqlText, namedParams, paramValues);


                if(!Count)
                {
                    // Every row is fetched with -1, -1; FirstNumber and MaxResult take no part in
                    // this report.
                    List<RandomAlertReportDTO> _RandomAlertReportDTOList = _IGenericLazyLoadingFrameDAL.ExceuteSelectQuery<RandomAlertReportDTO>(_SqlText, LoginDTO, -1, -1);
                    foreach(var _RandomAlertReportDTO in _RandomAlertReportDTOList)
                    {
                        // MinutesIntoTime turns VerifiedTime into display text; for a failed punch
                        // in the detail query, VerifiedTime is 0 from the ISNULL.
                        _RandomAlertReportDTO.CallVerifiedTime = _ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(_RandomAlertReportDTO.VerifiedTime));
                    }
                    _IGenericLazyLoadingFrameDAL.Commit();
                    return _RandomAlertReportDTOList;
                }
                else
                {
                    List<RandomAlertReportDTO> _RandomAlertReportDTOList= new List<RandomAlertReportDTO>();
                    RandomAlertReportDTO _RandomAlertReportDTO = new RandomAlertReportDTO();
                    // The finished query, grouping included, goes to TotalCountSql; the list path
                    // is skipped, so no MinutesIntoTime conversion runs here.
                    int s = _IGenericLazyLoadingFrameDAL.TotalCountSql(_SqlText, LoginDTO);
                    _RandomAlertReportDTO.NumberOfRecords = s;
                    _RandomAlertReportDTOList.Add(_RandomAlertReportDTO);
                    return _RandomAlertReportDTOList;
                }                
            }
            catch (Exception _Exception)
            {
                // The session exists only after the criteria have been read, so a null CriteriaDTO
                // or an unparsable FieldValue throws without a rollback.
                if (_IGenericLazyLoadingFrameDAL != null)
                {
                    _IGenericLazyLoadingFrameDAL.Rollback();
                }
                throw _Exception;
            }
            finally
            {
                _IGenericLazyLoadingFrameDAL = null;
                _ICommonFunctionFrameDAL = null;
                _GenericDAL = null;
            } 
        }

        /// <summary>
        /// Adds criteria filters to a random-alert query and returns Sql unchanged when CriteriaDTO
        /// is null, as when LoginDTO carries no UserCriteriaDTO.
        /// </summary>
        public string ApplyRandomAlertReport(string Sql,CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL _ICommonFunctionFrameDAL = new CommonFunctionFrameDAL();                        
            try
            {

                if(CriteriaDTO != null)
                {
                    // Each pair maps a criteria field name to the column it filters: EmployeeId
                    // and LocationId use the request punch a, while DepartmentId, DesignationId
                    // and OUId use the employee row c. These aliases exist only in the
                    // random-alert queries.
                    string[,] ReplaceField =
				        {
						    {"EmployeeId","a.EmployeeId"},
                            {"DepartmentId","c.DepartmentId"},
                            {"DesignationId","c.DESIGNATIONID"},
                            {"OUId","c.workouid"},
                            {"LocationId","a.siteid"}                                
					};                        
                        Sql = _ICommonFunctionFrameDAL.ApplyCriteria(Sql, ReplaceField, CriteriaDTO, LoginDTO);
                    }
                    return Sql;
                }
                catch (Exception _Exception)
                {
                    throw _Exception;
                }
                finally
                {
                    _ICommonFunctionFrameDAL = null;            
                }
            }

            /// <summary>
            /// Lists job records from TJOB with their lookup codes and names, status labels and
            /// recruitment details, or only their count when Count is true. Request and user
            /// criteria go through ApplyJOBDetailReport before the named values are substituted,
            /// and FirstNumber and MaxResult page the list.
            /// </summary>
            public List<JOBDetailReportDTO> GetJOBDetailReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false)
            {
                ICommonFunctionFrameDAL _ICommonFunctionFrameDAL = new CommonFunctionFrameDAL();
                IGenericLazyLoadingFrameDAL _IGenericLazyLoadingFrameDAL = null; 
                IGenericFrameDAL _GenericDAL = new GenericNhibernateFrameDAL();
                
                try
                {
                    string _SqlText = "";
                    string fromDate = "";
                    string toDate = "";
                    int minutes = 0;
                    // jobstatus is 3 unless the criteria supply one; in the query's JobStatus
                    // CASE, 3 reads 'Open'.
                    int jobstatus = 3;
                    
                    // The loop below indexes SectionCriteriaList[0], so criteria must be present.
                    if(CriteriaDTO == null)                    {
                        throw new NotFoundException("Criteria Must be supplied");
                    }

                    for(int i=0; i<CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; i++)
                    {
                        if(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "periodtodate")
                        {
                            toDate =  _ICommonFunctionFrameDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue)).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                        }
                        if(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "periodfromdate")
                        {
                            fromDate =  _ICommonFunctionFrameDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue)).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                        }
                        if(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "minutes")
                        {
                            minutes =  Convert.ToInt32(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                        if(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "jobstatus")
                        {
                            jobstatus =  Convert.ToInt32(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                    }

                    _IGenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO,false,false);

                    // Every related table is joined through an equality in the WHERE clause, which
                    // makes these inner joins: a job missing any one referenced row, such as a
                    // period or skill set, is left out. The CASE expressions turn codes into
                    // labels, and any value past the listed ones takes the last label, so
                    // JOBSTATUS 7 gives 'Closed' and STATUS 9 gives 'Archived'; StatusofJob keeps
                    // the raw number. The text ends inside the WHERE clause so filters can follow
                    // it.
                    _SqlText = "select \r\na.JOBID as JobId,\r\na.JOBNUMBER as JobNumber,\r\na.JOBDATE as JobDate,\r\na.REFERENCENUMBER as ReferenceNumber,\r\na.REFERENCEDATE as ReferenceDate,\r\ncase when a.JOBFORTYPE =0 then 'Internal Need' else 'Third Party'  end as JobForType,\r\nb.BIZTRANSACTIONTYPECODE as BIZTransactionTypeCode,\r\nb.BIZTRANSACTIONTYPENAME as BIZTransactionTypeName,\r\nc.PARTYID AS PartyId,\r\nc.PARTYCODE as PartyCode,\r\nc.PARTYNAME as PartyName,\r\na.TITLE as Title,\r\na.DESCRIPTION as Description,\r\na.REQUIREMENTS as Requirements,\r\na.PLACEOFWORK as PlaceOfWork,\r\netype.GCMcode as EmployementTypeCode,\r\netype.GCMNAME as EmployementTypeName,\r\nexpr.GCMcode as ExperianceCode,\r\nexpr.GCMNAME as ExperianceName,\r\ndesg.GCMcode as DesignationCode,\r\ndesg.GCMNAME as DesignationName,\r\njobf.GCMcode as JobFunctionCode,\r\njobf.GCMNAME as JobFunctionName,\r\nedu.GCMcode as EducationLevelCode,\r\nedu.GCMNAME as EducationLevelName,\r\ndept.DEPARTMENTNAME as DepartmentName,\r\nrdesg.GCMcode as ReportingToDesignationCode,\r\nrdesg.GCMNAME as ReportingToDesignationName,\r\nhm.EMPLOYEEcode as HiringManagerCode,\r\nhm.EMPLOYEENAME as HiringManagerName,\r\nhr.EMPLOYEEcode as HRInchargeCode,\r\nhr.EMPLOYEENAME as HRInchargeName,\r\ngr.GCMcode as GradeCode,\r\ngr.GCMNAME as GradeName,\r\nmsc.SELECTIONCYCLECODE as SelectionCycleTypeCode,\r\nmsc.SELECTIONCYCLENAME as SelectionCycleTypeName,\r\nploc.LOCATIONcode as PrimaryLocationCode,\r\nploc.LOCATIONNAME as PrimaryLocationName,\r\nforou.ORGANIZATIONUNITCODE as ForOUCode,\r\nforou.ORGANIZATIONUNITNAME as ForOUName,\r\nma.ALLOCATIONNAME as AllocationName,\r\nmp.PARTYBRANCHCODE AS PartyBranchCode,\r\nmp.PARTYBRANCHNAME as PartyBranchName,\r\nmr.REASONcode as ReasonCode,\r\nmr.REASONNAME as ReasonName,\r\nrpt.EMPLOYEEcode as ReportingToEmployeeCode,\r\nrpt.EMPLOYEENAME as ReportingToEmployeeName,\r\nmks.SKILLSETNAME as SkillsetName,\r\nmks.SKILLSETCODE as SkillsetCode,\r\nsp.WORKTYPECODE as WorkTypeCode,\r\nsp.WORKTYPENAME as WorkTypeName,\r\np.PERIODNAME as PeriodName,\r\na.RECRUITMENTSTARTDATE as JobRecruitmentStartDate,\r\na.RECRUITMENTENDDATE as JobRecruitmentEndDate,\r\na.SALARYMINIMUM  as JobSalaryMinimum,\r\na.SALARYMAXIMUM as JobSalaryMaximum,\r\na.SALARYPARTICULARS as JobSalaryParticulars,\r\na.BENEFITS as JobBenifits,\r\na.NOOFREQUIREMENTS as JobNoOfRequirements,\r\na.RESPONSIBILITIES as JobResponsibilities,\r\na.REMARKS as JobRemarks,\r\ncase when a.JOBSTATUS =0 then 'Draft'\r\n     when a.JOBSTATUS =1 then 'Pending'\r\n     when a.JOBSTATUS =2 then 'Approved'\r\n     when a.JOBSTATUS =3 then 'Open'\r\n     when a.JOBSTATUS =4 then 'InProgress'\r\n     else 'Closed' end as JobStatus,\r\ncase when a.STATUS  =0 then 'Pending'\r\n     when a.STATUS =1 then 'Active'\r\n     when a.STATUS =2 then 'Deleted'\r\n     when a.STATUS =3 then 'Amended'\r\n     when a.STATUS =4 then 'Inactive'\r\n     else 'Archived' end as Status,\r\na.REQUIREMENTBEFORE as RequirementBefore,\r\na.REQUIREDFROMDATE as RequiredFromDate,\r\na.REQUIREDTODATE as RequiredToDate,\r\na.REASONFOROPENING as ReasonForOpening, \r\na.SEARCHTYPE as SearchType,\r\na.ADDITIONALINFORMATION as AdditionalInformation,\r\na.OTHERATTRACTIONS as OtherAttractions,\r\na.JOBSTATUS as StatusofJob\r\nfrom \r\nTJOB a,\r\nMBIZTRANSACTIONTYPE b,\r\nMPARTY c,\r\nMGCM etype,\r\nMGCM expr,\r\nMGCM desg,\r\nMGCM jobf,\r\nMGCM edu,\r\nMDEPARTMENT dept,\r\nMGCM rdesg,\r\nMEMPLOYEE hm,\r\nMEMPLOYEE hr,\r\nMGCM gr,\r\nMSELECTIONCYCLE msc,\r\nMLOCATION ploc,\r\nMORGANIZATIONUNIT forou,\r\nMALLOCATION ma,\r\nMPARTYBRANCH mp,\r\nMREASON mr,\r\nMEMPLOYEE rpt,\r\nMSKILLSET mks,\r\nMWORKTYPE sp,\r\nMPERIOD p\r\nwhere 1=1\r\nand a.BIZTRANSACTIONTYPEID =b.BIZTRANSACTIONTYPEID \r\nand a.partyid=c.PARTYID \r\nand a.EMPLOYMENTTYPE =etype.GCMID \r\nand a.EXPERIENCE =expr.GCMID\r\nand a.DESIGNATIONID =desg.GCMID \r\nand a.JOBFUNCTION =jobf.GCMID \r\nand a.DEPARTMENTID =dept.DEPARTMENTID \r\nand a.EDUCATIONLEVEL =edu.GCMID \r\nand rdesg.GCMID =a.REPORTINGTODESIGNATIONID \r\nand a.HIRINGMANAGERID =hm.EMPLOYEEID \r\nand a.HRINCHARGEID =hr.EMPLOYEEID \r\nand a.GRADEID =gr.GCMID \r\nand a.SELECTIONCYCLETYPEID =msc.SELECTIONCYCLEID  \r\nand a.PRIMARYLOCATIONID =ploc.LOCATIONID \r\nand a.FOROUID =forou.OUID \r\nand a.ALLOCATIONID =ma.ALLOCATIONID \r\nand a.PARTYBRANCHID =mp.PARTYBRANCHID \r\nand a.REASONID =mr.REASONID \r\nand a.REPORTINGTOEMPLOYEEID =rpt.EMPLOYEEID \r\nand a.SKILLSETID =mks.SKILLSETID \r\nand a.SELECTIONPROCESSID =sp.WORKTYPEID \r\nand a.PERIODID =p.PERIODID \r\n";

                    // As in the random-alert report, request criteria go first and the user's
                    // criteria second.
                    _SqlText = ApplyJOBDetailReport(_SqlText, CriteriaDTO, LoginDTO);
                    _SqlText = ApplyJOBDetailReport(_SqlText, LoginDTO.UserCriteriaDTO, LoginDTO);
                    
                    // Names and values pair by position, so they must change together.
                    String[] namedParams = {"minutes","periodfromdate","periodtodate","jobstatus"};
                Object[] paramValues = {minutes,fromDate,toDate,jobstatus};
                    _SqlText = _ICommonFunctionFrameDAL.ChangedByNamedParam(_SqlText, namedParams, paramValues);
                    if(!Count)
                    {
                        // Unlike the random-alert list, this call passes FirstNumber and
                        // MaxResult, so the caller gets one page.
                        List<JOBDetailReportDTO> _JOBDetailReportDTOList = _IGenericLazyLoadingFrameDAL.ExceuteSelectQuery<JOBDetailReportDTO>(_SqlText, LoginDTO, FirstNumber, MaxResult);
                        _IGenericLazyLoadingFrameDAL.Commit();
                        return _JOBDetailReportDTOList;
                    }
                    else
                    {
                        List<JOBDetailReportDTO> _JOBDetailReportDTOList= new List<JOBDetailReportDTO>();
                        JOBDetailReportDTO _JOBDetailReportDTO = new JOBDetailReportDTO();
                        // The count runs through the GenericNhibernateFrameDAL created at the
                        // start rather than the lazy session, and its result comes back in the
                        // NumberOfRecords of a single DTO.
                        int s = _GenericDAL.TotalCountSql(_SqlText, LoginDTO, false);
                        _JOBDetailReportDTO.NumberOfRecords = s;
                        _JOBDetailReportDTOList.Add(_JOBDetailReportDTO);
                        return _JOBDetailReportDTOList;
                    }        			             
                }
                catch (Exception _Exception)
                {
                    // Rollback applies only to the lazy session; nothing is rolled back when the
                    // failure came before that session was opened.
                    if (_IGenericLazyLoadingFrameDAL != null)
                    {
                        _IGenericLazyLoadingFrameDAL.Rollback();
                    }
                    throw _Exception;
                }
                finally
                {
                    // The finally block clears the references on every path, including the early
                    // returns.
                    _IGenericLazyLoadingFrameDAL = null;
                    _ICommonFunctionFrameDAL = null;
                    _GenericDAL = null;
                }
        }
        
    }
}
