/*
 * Reads monthly attendance and crew timesheet data for payroll screens and approval workflows,
 * mostly by building SQL or entity query text and running it through a
 * GenericNhibernateLazyLoadingFrameDAL opened per call from the caller's LoginDTO. Most reading
 * methods commit that QueryLoad after their last read, roll it back when a step throws, and then
 * rethrow. The two delete methods only return SQL text for the caller to run. Filter criteria
 * arrive in a CriteriaDTO: some fields are read by hand from its first section, and the rest go to
 * the Apply helpers, which pass a field-to-column table to ApplyCriteria. Several listings stage
 * rows in a session temp table with one statement, then page over it with a second call on the
 * same QueryLoad, and literal text is spliced in through EscapeSqlLiteral.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Event;
using Evrenia.FrameworkDAL.DTO.Login;
using ApplicationConstants = Evrenia.FrameworkDAL.CustomCode.ErrorHandling.Constants.ApplicationConstants;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.FrameworkDAL.Poco.User;
using Evrenia.FrameworkDAL.DTO.Gcm;
using Evrenia.FrameworkDAL.DTO.UploadDownloadFile;
using Evrenia.FrameworkBLL.FileUplaod.Alfresco;
using Evrenia.PayrollDAL.DTO.Employee;
using Evrenia.AdminDAL.Poco;
using Evrenia.FrameworkDAL.Poco.Gcm;
using Evrenia.PayrollDAL.Poco;
using Evrenia.PayrollDAL.DTO;
using Evrenia.PayrollDAL.DTO.MonthlyAttendance;
using Evrenia.AccountsDAL.Poco;

namespace Evrenia.PayrollDAL.CustomeCode.MonthlyAttendance
{
    /// <summary>
    /// Has no fields, so instances keep no state between calls. Every method builds what it needs
    /// from its arguments, and each method that reads opens and drops its own QueryLoad.
    /// </summary>
    public class MonthlyAttendanceDAL : IMonthlyAttendanceDAL
    {

        /// <summary>
        /// Returns one detail row per monthly attendance record that meets all of these: it belongs
        /// to the login's work OU, its employee code lies between FromCode and ToCode inclusive,
        /// and its pay period is PayPeriodId or unset. Rows are ordered by the employee sorting
        /// key. Two reads share one QueryLoad: a column projection into MonthlyAttendanceDetailDTO,
        /// then a load of whole MonthlyAttendance entities. After that, each entity's first addon
        /// FeAddon is copied onto the DTO with the same id, and only then is the session committed.
        /// </summary>
        public List<MonthlyAttendanceDetailDTO> GetMonthlyAttendanceDetail(string FromCode, string ToCode, int PayPeriodId, LoginDTO LoginDTO)
        {
            IGenericLazyLoadingFrameDAL IGenericLazyLoadingFrameDAL = null;
            ICommonFunctionFrameDAL ICommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                IGenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                string queryStr = "";

                //query for monthlyattendance records

                queryStr = @"Select monthlyattendance.Employee.Id as EmployeeId,
               monthlyattendance.Employee.Code as EmployeeCode,
               monthlyattendance.Employee.Name as EmployeeName, 
               monthlyattendance.Id as MonthlyAttendanceId,
               monthlyattendance.PresentDays as MonthlyAttendancePresentDays, 
               monthlyattendance.WeeklyOff as MonthlyAttendanceWeeklyOff, 
               monthlyattendance.Holidays as MonthlyAttendanceHolidays, 
               monthlyattendance.PaidDays as MonthlyAttendancePaidDays, 
               monthlyattendance.LeaveDays as MonthlyAttendanceLeaveDays, 
               monthlyattendance.WorkedDays as MonthlyAttendanceWorkedDays, 
               monthlyattendance.WorkedHours as MonthlyAttendanceWorkedHours, 
               monthlyattendance.PaidHours as MonthlyAttendancePaidHours,
               monthlyattendance.OfficialPermissionHours as MonthlyAttendanceOfficialPermissionHours, 
               monthlyattendance.PersonalPermissionHours as MonthlyAttendancePersonalPermissionHours,
               monthlyattendance.EarlyOut as MonthlyAttendanceEarlyOut, 
               monthlyattendance.EarlyIn as MonthlyAttendanceEarlyIn,
               monthlyattendance.LateIn as MonthlyAttendanceLateIn, 
               monthlyattendance.LateOut as MonthlyAttendanceLateOut, 
               monthlyattendance.ShortageHours as MonthlyAttendanceShortageHours, 
               monthlyattendance.ExtraHours as MonthlyAttendanceExtraHours,
               monthlyattendance.OTHours as MonthlyAttendanceOTHours, 
               monthlyattendance.OTFactorHours as MonthlyAttendanceOTFactorHours
             from 
               MonthlyAttendance monthlyattendance
             where 1=1 
               and monthlyattendance.Employee.Code >=':fromempcode' and monthlyattendance.Employee.Code<=':toempcode' and monthlyattendance.OU.Id=:ouid 
               and (monthlyattendance.PayPeriod.Id=:payperiodid or 
               monthlyattendance.PayPeriod.Id is null)
";

                // The query above puts the code placeholders inside quotes, so the range is
                // compared as text in string order. With FromCode A100 and ToCode A200, a code
                // A1500 is included because it sorts between them. The pay-period test also admits
                // rows whose pay period is null. The name and value arrays are index-aligned:
                // fromempcode goes with FromCode, toempcode with ToCode, and so on.
                string[] param1 = { "fromempcode", "toempcode", "payperiodid", "ouid" };
                object[] values1 = { FromCode.ToString(), ToCode.ToString(), PayPeriodId, LoginDTO.WorkOUId };
                queryStr += @" order by 
";
                queryStr += @"monthlyattendance.Employee.SortingEmployee
";
                queryStr = ICommonFunctionFrameDAL.ChangedByNamedParam(queryStr, param1, values1);
                // Runs the projection. The list it returns is the method's result, once FeAddon
                // has been filled in below.
                List<MonthlyAttendanceDetailDTO> MonthlyAttendanceDetailDTOs = IGenericLazyLoadingFrameDAL.GetDistinctFieldsFromEachTableQuery<MonthlyAttendanceDetailDTO>(queryStr, LoginDTO);

                //query for feaddon records
                queryStr = @"Select
                   monthlyattendance
                from
                   MonthlyAttendance monthlyattendance
                where
                monthlyattendance.Employee.Code>=':fromempcode' and monthlyattendance.Employee.Code<=':toempcode' and monthlyattendance.OU.Id=:ouid
               and monthlyattendance.PayPeriod.Id=:payperiodid
";
                // The query just built loads whole MonthlyAttendance entities rather than columns,
                // because FeAddon lives on each entity's TMonthlyAttendanceAddon list. Unlike the
                // first query it needs an exact pay-period match. A detail row whose pay period is
                // null therefore finds no entity here and keeps the FeAddon it got from the
                // projection.
                string[] param2 = { "fromempcode", "toempcode", "payperiodid", "ouid" };
                object[] values2 = { FromCode.ToString(), ToCode.ToString(), PayPeriodId, LoginDTO.WorkOUId };
                queryStr += @" order by 
";
                queryStr += @"monthlyattendance.Employee.SortingEmployee
";
                queryStr = ICommonFunctionFrameDAL.ChangedByNamedParam(queryStr, param1, values1);
                IList<Evrenia.PayrollDAL.Poco.MonthlyAttendance> MonthlyAttendances = IGenericLazyLoadingFrameDAL.GetGenericCriteriaLoadQuery<Evrenia.PayrollDAL.Poco.MonthlyAttendance>(queryStr, LoginDTO);

                // A nested scan pairs each DTO with the entity of the same id, so the cost is DTO
                // count times entity count: 500 of each means 250,000 comparisons. Only the first
                // addon's FeAddon is copied. An entity whose addon list is empty leaves its DTO
                // untouched.
                for (int k = 0; k < MonthlyAttendanceDetailDTOs.Count; k++)
                {
                    for (int n = 0; n < MonthlyAttendances.Count; n++)
                    {
                        if (MonthlyAttendanceDetailDTOs[k].MonthlyAttendanceId == MonthlyAttendances[n].Id)
                        {
                            if (MonthlyAttendances[n].TMonthlyAttendanceAddon.Count > 0)
                            {
                                MonthlyAttendanceDetailDTOs[k].FeAddon = MonthlyAttendances[n].TMonthlyAttendanceAddon[0].FeAddon;
                            }
                        }
                    }
                }

                // Commit ends the session after both reads. The catch below calls Rollback only
                // when the QueryLoad was created, because its constructor may itself be what
                // threw.
                IGenericLazyLoadingFrameDAL.Commit();
                return MonthlyAttendanceDetailDTOs;
            }
            catch (Exception exc)
            {
                if (IGenericLazyLoadingFrameDAL != null)
                    IGenericLazyLoadingFrameDAL.Rollback();
                throw exc;
            }
            finally
            {
                IGenericLazyLoadingFrameDAL = null;
                ICommonFunctionFrameDAL = null;
            }
        }


        /// <summary>
        /// Runs nothing. It returns one string holding two DELETE statements for the caller to
        /// execute. The addon rows of the given attendance id come first and the attendance row
        /// second, so the addon rows are gone before the row they belong to. The integer id is
        /// written inside quotes; SQL Server converts such text to the column's type when the
        /// column is numeric.
        /// </summary>
        public string DeleteMonthlyAttendnaceDetails(int MonthlyAttendanceId, LoginDTO LoginDTO)
        {
            try
            {
                string queryStr = "DELETE  FROM TMONTHLYATTENDANCEADDON WHERE MONTHLYATTENDANCEID ='" + MonthlyAttendanceId.ToString() + "' ";
                queryStr += " DELETE FROM TMONTHLYATTENDANCE WHERE MONTHLYATTENDANCEID= '" + MonthlyAttendanceId.ToString() + "'";
                return queryStr;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Builds the text of four attendance formulas from the leave master and returns them in a
        /// list with one element. Each formula is a string of {{token}} placeholders joined by plus
        /// or minus signs, with one {{L_code}} token per leave code of the chosen leave types; the
        /// text is not evaluated here. Each query has its own QueryLoad and commits as soon as its
        /// read is done. If a later query fails, the earlier ones have already committed before the
        /// catch rolls back.
        /// </summary>
        public List<MonthlyAttendanceFormulaDTO> GetMonthlyAttendanceDetailFormula(LoginDTO LoginDTO)
        {
            IGenericLazyLoadingFrameDAL QueryLoad1 = null;
            IGenericLazyLoadingFrameDAL QueryLoad2 = null;
            IGenericLazyLoadingFrameDAL QueryLoad3 = null;
            IGenericLazyLoadingFrameDAL QueryLoad4 = null;
            try
            {
                string queryString1 = "";
                string queryString2 = "";
                string queryString3 = "";
                string queryString4 = "";

                QueryLoad1 = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                QueryLoad2 = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                QueryLoad3 = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                QueryLoad4 = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                List<MonthlyAttendanceFormulaDTO> MonthlyAttendanceFormulaDTOs = new List<MonthlyAttendanceFormulaDTO>();
                List<MonthlyAttendanceFormulaDTO> PresentDaysFormulaDTOs = new List<MonthlyAttendanceFormulaDTO>();
                // FOR XML PATH('') joins one '- {{L_code}}' per qualifying leave row, and STUFF
                // replaces the first two characters with a space. With leave codes CL and SL the
                // subquery gives '- {{L_CL}}- {{L_SL}}', STUFF turns it into ' {{L_CL}}-
                // {{L_SL}}', and PresentDays ends with '{{MonthlyAttendanceCompOff}}- {{L_CL}}-
                // {{L_SL}}'. TYPE with .value() returns characters such as & unescaped. If no
                // leave row qualifies the subquery is NULL, so under SQL Server's default null
                // concatenation the whole formula is NULL. Leave types 0 to 4 are subtracted here.
                queryString1 = @"SELECT '{{PayPeriodTotalDays}}-{{MonthlyAttendanceCompWork}}-{{MonthlyAttendanceWeeklyOff}}-{{MonthlyAttendanceHolidays}}-{{MonthlyAttendanceCompOff}}-'+
               STUFF((SELECT '- ' + '{{L_'+leavecode+'}}' [text()]
               FROM MLEAVE   where   LEAVEID <>-1   
               and  LEAVETYPE in (0,1,2,3,4)   
               FOR XML PATH(''), TYPE) 
              .value('.','NVARCHAR(MAX)'),1,2,' ') as PresentDays
";

                PresentDaysFormulaDTOs = QueryLoad1.ExceuteSelectQuery<MonthlyAttendanceFormulaDTO>(queryString1, LoginDTO);
                QueryLoad1.Commit();

                List<MonthlyAttendanceFormulaDTO> WorkDaysFormulaDTOs = new List<MonthlyAttendanceFormulaDTO>();
                // WorkDays differs from PresentDays in two ways. CompWork is added instead of
                // subtracted, and leave type 0 is left out of the leave list, so only types 1 to 4
                // reduce it.
                queryString2 = @"SELECT '{{PayPeriodTotalDays}}+{{MonthlyAttendanceCompWork}}-{{MonthlyAttendanceWeeklyOff}}-{{MonthlyAttendanceHolidays}}-{{MonthlyAttendanceCompOff}}-'+
                  STUFF((SELECT '- ' + '{{L_'+leavecode+'}}' [text()]
                  FROM MLEAVE   where   LEAVEID <>-1  
                  and  LEAVETYPE in (1,2,3,4) 
                  FOR XML PATH(''), TYPE) 
                  .value('.','NVARCHAR(MAX)'),1,2,' ') as WorkDays
";

                WorkDaysFormulaDTOs = QueryLoad2.ExceuteSelectQuery<MonthlyAttendanceFormulaDTO>(queryString2, LoginDTO);
                QueryLoad2.Commit();

                List<MonthlyAttendanceFormulaDTO> AbsentFormulaDTOs = new List<MonthlyAttendanceFormulaDTO>();
                // Absent has no leading terms and joins the type 2 leave tokens with '+ '. With a
                // single qualifying code AB the result is just ' {{L_AB}}', because the first '+ '
                // becomes a space.
                queryString3 = @"SELECT 
             STUFF((SELECT '+ ' + '{{L_'+leavecode+'}}' [text()] 
             FROM MLEAVE   where   LEAVEID <>-1   
             and  LEAVETYPE in (2)       
             FOR XML PATH(''), TYPE) 
            .value('.','NVARCHAR(MAX)'),1,2,' ') as Absent
";

                AbsentFormulaDTOs = QueryLoad3.ExceuteSelectQuery<MonthlyAttendanceFormulaDTO>(queryString3, LoginDTO);
                QueryLoad3.Commit();

                List<MonthlyAttendanceFormulaDTO> LeaveDaysFormulaDTOs = new List<MonthlyAttendanceFormulaDTO>();
                // LeaveDays joins the tokens for leave types 1 and 4 with plus signs. A type-1
                // leave code therefore counts towards LeaveDays and is also subtracted in both
                // PresentDays and WorkDays.
                queryString4 = @"SELECT 
                  STUFF((SELECT '+ ' + '{{L_'+leavecode+'}}' [text()]
                  FROM MLEAVE   where   LEAVEID <>-1    
                  and  LEAVETYPE in (1,4)       
                  FOR XML PATH(''), TYPE)
                 .value('.','NVARCHAR(MAX)'),1,2,' ') as LeaveDays
";

                LeaveDaysFormulaDTOs = QueryLoad4.ExceuteSelectQuery<MonthlyAttendanceFormulaDTO>(queryString4, LoginDTO);
                QueryLoad4.Commit();

                // One DTO carries all four formulas. Each outer SELECT has no FROM clause, so in
                // SQL it yields exactly one row. If a list still comes back empty, its property
                // keeps the DTO default instead of causing an index error.
                MonthlyAttendanceFormulaDTO MonthlyFormulaDTOobj = new MonthlyAttendanceFormulaDTO();

                if (PresentDaysFormulaDTOs.Count != 0)
                {
                    MonthlyFormulaDTOobj.PresentDays = PresentDaysFormulaDTOs[0].PresentDays;
                }
                if (WorkDaysFormulaDTOs.Count != 0)
                {
                    MonthlyFormulaDTOobj.WorkDays = WorkDaysFormulaDTOs[0].WorkDays;
                }
                if (AbsentFormulaDTOs.Count != 0)
                {
                    MonthlyFormulaDTOobj.Absent = AbsentFormulaDTOs[0].Absent;
                }
                if (LeaveDaysFormulaDTOs.Count != 0)
                {
                    MonthlyFormulaDTOobj.LeaveDays = LeaveDaysFormulaDTOs[0].LeaveDays;
                }
                MonthlyAttendanceFormulaDTOs.Add(MonthlyFormulaDTOobj);


                return MonthlyAttendanceFormulaDTOs;
            }
            catch (Exception exc)
            {
                if (QueryLoad1 != null)
                    QueryLoad1.Rollback();
                if (QueryLoad2 != null)
                    QueryLoad2.Rollback();
                if (QueryLoad3 != null)
                    QueryLoad3.Rollback();
                if (QueryLoad4 != null)
                    QueryLoad4.Rollback();
                throw exc;
            }
            finally
            {
                QueryLoad1 = null;
                QueryLoad2 = null;
                QueryLoad3 = null;
                QueryLoad4 = null;
            }
        }
        /// <summary>
        /// Returns SQL, without running it, that removes every monthly attendance row and its addon
        /// rows for one pay period and one pay configuration. Only the first DTO's PayPeriodId and
        /// PayConfigurationId are read: a list covering two pay periods still yields statements for
        /// the first one only. An empty list throws NotFoundException, and a null list fails on
        /// Count before that check.
        /// </summary>
        public string BulkDeleteTMonthlyAttendance(List<MonthlyAttendanceDTO> MonthlyAttendanceDTOs)
        {

            try
            {
                int payperiodid = -1;
                int payconfigurationid = -1;
                if (MonthlyAttendanceDTOs.Count != 0)
                {
                    payperiodid = MonthlyAttendanceDTOs[0].PayPeriodId;
                    payconfigurationid = MonthlyAttendanceDTOs[0].PayConfigurationId;
                }
                else
                {
                    throw new Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes.NotFoundException("No data found for Deleting");
                }

                // Addon rows are deleted first because their subquery finds attendance ids in
                // TMONTHLYATTENDANCE itself. If the attendance rows went first, that subquery
                // would match nothing and the addon rows would stay. Both subqueries repeat the
                // same join, so both statements target the same set of ids, and a SQL Server batch
                // needs no separator between them.
                string queryStr = "DELETE FROM TMONTHLYATTENDANCEADDON where MONTHLYATTENDANCEID in";
                queryStr += "(SELECT MONTHLYATTENDANCEID from TMONTHLYATTENDANCE a inner join MEMPLOYEE b on a.EMPLOYEEID = b.EMPLOYEEID  and";
                queryStr += " a.PAYPERIODID =" + "'" + payperiodid.ToString() + "'" + " and b.PAYCONFIGURATIONID ='" + payconfigurationid.ToString() + "')";
                queryStr += "DELETE FROM TMONTHLYATTENDANCE where MONTHLYATTENDANCEID in";
                queryStr += "(SELECT MONTHLYATTENDANCEID from TMONTHLYATTENDANCE a inner join MEMPLOYEE b on a.EMPLOYEEID = b.EMPLOYEEID  and";
                queryStr += " a.PAYPERIODID =" + "'" + payperiodid.ToString() + "'" + " and b.PAYCONFIGURATIONID ='" + payconfigurationid.ToString() + "')";
                return queryStr;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Hands the whole call to CrewTimeSheetStatusTuned and returns its result. Any exception
        /// it raises passes through the catch here and is rethrown.
        /// </summary>
        public CrewTimeSheetFullDTO CrewTimeSheetStatus(int ClientId, int ClientLocationId, int ClientContactId, int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            IGenericLazyLoadingFrameDAL QueryLoad = null;
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            List<CrewTimesheetStatusDTO> CrewTimesheetStatusDTOs = null;
            List<CrewTimesheetStatusDTO> CrewTimesheetStatusDTOsx = new List<CrewTimesheetStatusDTO>();
            List<CrewTimesheetActivitiDTO> CrewTimesheetActivitiDTOs = null;
            List<CrewTimesheetActivitiDTO> CrewTimesheetActivitiDTOsx = null;
            string sqlQuery = "";
            string countQuery = "";
            string fromdateperiod = "";
            string todateperiod = "";
            string search = "";
            string sortby = "";
            string sort = "";
            string status = "";
            string sqlQuery3 = "";
            string clientcode = "";
            string order = "";
            IAlfrescoFileUpload IAlfrescoFileUpload = new AlfrescoFileUpload();
            List<FileDownloadDTO> FileDownloadDTO = null;
            int count1 = 0;
            int count2 = 0;
            int count3 = 0;
            CrewTimeSheetFullDTO CrewTimeSheetFullDTO = new CrewTimeSheetFullDTO();
            try
            {
                return CrewTimeSheetStatusTuned(ClientId, ClientLocationId, ClientContactId, FirstNumber, MaxResult, CriteriaDTO, LoginDTO);
            }
            catch (Exception exc)
            {
                if (QueryLoad != null)
                    QueryLoad.Rollback();
                throw exc;
            }
            finally
            {
                QueryLoad = null;
                CommonFunctionFrameDAL = null;
                sqlQuery = null;
                fromdateperiod = null;
                todateperiod = null;
                status = null;
                sortby = null;
                sort = null;
                search = null;
                order = null;
                clientcode = null;
                sqlQuery3 = null;
                CrewTimesheetActivitiDTOs = null;
                IAlfrescoFileUpload = null;
                FileDownloadDTO = null;
                CrewTimeSheetFullDTO = null;
            }
        }

        /// <summary>
        /// Lists crew timesheets in one client contact's approval task list, paged by FirstNumber
        /// and MaxResult, with totals per approval status. First the contact's workflow tasks are
        /// copied from FNPENDINGAPPROVAL into the session temp table #tempactiviti. Attendance rows
        /// are then joined to that table, so only timesheets with a task appear. Criteria, client,
        /// branch, period and search text narrow both the row query and the count query; the Status
        /// criterion narrows only the rows. Finally each row's status and process instance id are
        /// refreshed from its matching task.
        /// </summary>
        public CrewTimeSheetFullDTO CrewTimeSheetStatusTuned(int ClientId, int ClientLocationId, int ClientContactId, int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            IGenericLazyLoadingFrameDAL QueryLoad = null;
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            List<CrewTimesheetStatusDTO> CrewTimesheetStatusDTOs = null;
            List<CrewTimesheetStatusDTO> CrewTimesheetStatusDTOsx = new List<CrewTimesheetStatusDTO>();
            List<CrewTimesheetActivitiDTO> CrewTimesheetActivitiDTOs = null;
            List<CrewTimesheetActivitiDTO> CrewTimesheetActivitiDTOsx = null;
            string sqlQuery = "";
            string countQuery = "";
            string fromdateperiod = "";
            string todateperiod = "";
            string search = "";
            string sortby = "";
            string sort = "";
            string status = "";
            string sqlQuery3 = "";
            string clientcode = "";
            string order = "";
            IAlfrescoFileUpload IAlfrescoFileUpload = new AlfrescoFileUpload();
            List<FileDownloadDTO> FileDownloadDTO = null;
            int rejectedCount;
            int approvedCount;
            int pendingCount;
            CrewTimeSheetFullDTO CrewTimeSheetFullDTO = new CrewTimeSheetFullDTO();
            try
            {
                // The whole listing depends on the contact's task list, so -1 (no contact) is
                // rejected before any session is opened, and this failure needs no rollback.
                if (ClientContactId == -1)
                {
                    throw new Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes.MethodNotAllowedException("ClientContactId is required for filteration..");
                }
                QueryLoad = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                if (CriteriaDTO != null)
                {
                    // Only the first criteria section is scanned. Field names are compared
                    // lower-cased, so periodfrom and PeriodFrom both match. A CriteriaDTO with no
                    // sections fails on the index, and a later duplicate field overwrites an
                    // earlier one.
                    for (int k = 0; k < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; k++)
                    {
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[k].FieldName.ToLower() == "PeriodFrom".ToLower())
                        {
                            fromdateperiod = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[k].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[k].FieldName.ToLower() == "PeriodTo".ToLower())
                        {
                            todateperiod = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[k].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[k].FieldName.ToLower() == "Status".ToLower())
                        {
                            status = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[k].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[k].FieldName.ToLower() == "SortBy".ToLower())
                        {
                            sortby = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[k].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[k].FieldName.ToLower() == "Sort".ToLower())
                        {
                            sort = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[k].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[k].FieldName.ToLower() == "Search".ToLower())
                        {
                            search = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[k].FieldValue);
                        }
                    }
                }
                // Maps the SortBy keyword to a column or aggregate of the main query. The
                // day-count keys use the same Max() expressions as the select list, which is
                // allowed after GROUP BY because they are aggregates. Sort adds a direction only
                // when SortBy is also set; without SortBy the Sort value is ignored.
                if (sortby != "")
                {
                    order = " order by ";
                    if (sortby.ToLower() == "crewid")
                    {
                        order += " b.Employeecode";
                    }
                    if (sortby.ToLower() == "crew")
                    {
                        order += " b.EmployeeName";
                    }
                    if (sortby.ToLower() == "project")
                    {
                        order += " e.DESCRIPTION";
                    }
                    if (sortby.ToLower() == "role")
                    {
                        order += " f.GCMName";
                    }
                    if (sortby.ToLower() == "hitch")
                    {
                        order += " Replace(CONVERT (VARCHAR(20), c.FromDate, 106), ' ', '-') + ' - ' + Replace(CONVERT (VARCHAR(20), c.TODATE, 106), ' ', '-')  ";
                    }
                    if (sortby.ToLower() == "timesheet")
                    {
                        order += " Replace(CONVERT (VARCHAR(20), Min(A.ATTENDANCEFROMDATE), 106), ' ', '-') + ' - ' + Replace(CONVERT (VARCHAR(20), Max(A.ATTENDANCETODATE), 106), ' ', '-')";
                    }
                    if (sortby.ToLower() == "sitedays")
                    {
                        order += " Max(sub.SiteDays)";
                    }
                    if (sortby.ToLower() == "yarddays")
                    {
                        order += " Max(sub.YardDays)";
                    }
                    if (sortby.ToLower() == "totaldays")
                    {
                        order += " Max(sub.SiteDays + sub.YardDays) ";
                    }
                    if (sort != "")
                    {
                        // The direction is trimmed and upper-cased before the check, so ' desc '
                        // becomes DESC. Anything other than ASC or DESC throws, so only those two
                        // words can reach the ORDER BY clause.
                        string sortDirection = sort.Trim().ToUpper();
                        if (sortDirection != "ASC" && sortDirection != "DESC")
                        {
                            throw new Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes.MethodNotAllowedException("Only Asc or Desc sort are supported..");
                        }
                        order = order + " " + sortDirection;
                    }
                }
                // This check always holds here, because -1 was rejected at the top of the method.
                // The contact's user code decides which workflow tasks are loaded.
                if (ClientContactId != -1)
                {
                    User ClientContactUser = QueryLoad.Get<User>(ClientContactId, LoginDTO);
                    clientcode = ClientContactUser.Code;
                    // FNPENDINGAPPROVAL is called with user code NONE and object id -1. Its rows
                    // are then narrowed by ASSIGNEE, written as database name, two dots, user
                    // code: database PAY and contact code C01 give ASSIGNEE='PAY..C01'.
                    // ACTIONDATEANDTIME comes back as text. It is empty when its year equals the
                    // year tested in the CASE. Otherwise it is the style-6 date with spaces turned
                    // into dashes, then the style-108 time cut to hours and minutes by VARCHAR(5).
                    sqlQuery3 = @"select PROC_INST_ID_,OBJECTID,DOCUMENTNUMBER,STATUS,LEVELWISESTATUS,ASSIGNEE,CASE WHEN YEAR(ACTIONDATEANDTIME)=1899 then '' else  Replace(CONVERT (VARCHAR(20), ACTIONDATEANDTIME, 6), ' ', '-') + ' ' + CONVERT(VARCHAR(5),ACTIONDATEANDTIME, 108)  end as ACTIONDATEANDTIME  FROM FNPENDINGAPPROVAL(':usercode', ':dbname','TIMESHEETDTO',:objectid) 
";
                    sqlQuery3 = sqlQuery3.Replace(":usercode", "NONE");
                    sqlQuery3 = sqlQuery3.Replace(":dbname", LoginDTO.DatabaseName);
                    sqlQuery3 = sqlQuery3.Replace(":objectid", "-1");
                    sqlQuery3 = sqlQuery3 + " where  ASSIGNEE='" + LoginDTO.DatabaseName + ".." + EscapeSqlLiteral(clientcode) + "'";
                    sqlQuery3 += @"
  order by slno";
                    // The task list kept here is used twice: to fill #tempactiviti below, and to
                    // refresh each listed timesheet's status after the main read.
                    CrewTimesheetActivitiDTOs = QueryLoad.ExceuteSelectQueryForActiviti<CrewTimesheetActivitiDTO>(sqlQuery3, LoginDTO);

                    // SELECT INTO with the always-false 1<>1 creates #tempactiviti empty. It has
                    // seven columns, each a varchar as long as its literal string of x characters.
                    // MITEM only supplies a FROM clause and no rows are copied. The table exists
                    // only on this session's connection, which is why every later query that joins
                    // it runs through the same QueryLoad.
                    sqlQuery3 = @"select 
'xxxxxxxxxxxxxxxxxxxxxxxxxxxxxx' as PROC_INST_ID_,
'xxxxxxxxxxxxxxxxxxxxxxxxxxxxxx' as OBJECTID,
'xxxxxxxxxxxxxxxxxxxxxxxxxxxxxx' as DOCUMENTNUMBER,
'xxxxxxxxxxxxxxxxxxxxxxxxxxxxxx' as STATUS,
'xxxxxxxxxxxxxxxxxxxxxxxxxxxxxx' as LEVELWISESTATUS,
'xxxxxxxxxxxxxxxxxxxxxxxxxxxxxx' as ASSIGNEE,
'xxxxxxxxxxxxxxxxxxxxxxxxxxxxxx' as ACTIONDATEANDTIME
into #tempactiviti
from MITEM
where 1<>1
";
                    QueryLoad.ExceuteQuery(sqlQuery3, LoginDTO);

                    // Copies each task into #tempactiviti with its own INSERT. Every value passes
                    // through EscapeSqlLiteral before it lands between quotes. A null field makes
                    // Replace remove its placeholder, so that field is stored as an empty string.
                    // Values longer than the column widths set by the SELECT INTO above do not
                    // fit.
                    for (int d = 0; d < CrewTimesheetActivitiDTOs.Count; d++)
                    {
                        sqlQuery3 = "INSERT INTO  #tempactiviti (PROC_INST_ID_,OBJECTID,DOCUMENTNUMBER,STATUS,LEVELWISESTATUS,ASSIGNEE,ACTIONDATEANDTIME) values(':proc_inst_id_',':objectid',':documentnumber',':status',':levelwisestatus',':assignee',':actiondateandtime')";
                        sqlQuery3 = sqlQuery3.Replace(":proc_inst_id_", EscapeSqlLiteral(CrewTimesheetActivitiDTOs[d].PROC_INST_ID_));
                        sqlQuery3 = sqlQuery3.Replace(":objectid", EscapeSqlLiteral(CrewTimesheetActivitiDTOs[d].OBJECTID));
                        sqlQuery3 = sqlQuery3.Replace(":documentnumber", EscapeSqlLiteral(CrewTimesheetActivitiDTOs[d].DOCUMENTNUMBER));
                        sqlQuery3 = sqlQuery3.Replace(":status", EscapeSqlLiteral(CrewTimesheetActivitiDTOs[d].STATUS));
                        sqlQuery3 = sqlQuery3.Replace(":levelwisestatus", EscapeSqlLiteral(CrewTimesheetActivitiDTOs[d].LEVELWISESTATUS));
                        sqlQuery3 = sqlQuery3.Replace(":assignee", EscapeSqlLiteral(CrewTimesheetActivitiDTOs[d].ASSIGNEE));
                        sqlQuery3 = sqlQuery3.Replace(":actiondateandtime", EscapeSqlLiteral(CrewTimesheetActivitiDTOs[d].ACTIONDATEANDTIME));
                        QueryLoad.ExceuteQuery(sqlQuery3, LoginDTO);
                    }
                }
                // The main query joins each attendance row of a timesheet listed in #tempactiviti
                // to its employee, posting position, allocation, role, pay period, client, branch,
                // branch country, and submitting and verifying users. The CROSS APPLY sums present
                // days per timesheet: the first constant subtype feeds SiteDays and the second
                // feeds YardDays. Every row of a timesheet carries the same pair, so Max() returns
                // it once: three rows sharing 4 site days give 4, whereas Sum would give 12.
                // A.STATUS 1 maps to APPROVED, 3 to REJECTED, and anything else to PENDING.
                sqlQuery = @"SELECT A.TIMESHEETID  AS TimeSheetId,
             A.MONTHLYATTENDANCENUMBER  AS TimeSheetNumber,
             b.EmployeeId AS EmployeeId,
             b.EmployeeCode AS CrewId,
             b.EmployeeName AS Crew,
             e.DESCRIPTION  AS Project,
             f.GCMCODE AS RoleCode,
             f.GCMName AS RoleName,
             Replace(CONVERT (VARCHAR(20), c.FromDate, 6), ' ', '-') + ' - ' + Replace(CONVERT (VARCHAR(20), c.TODATE, 6), ' ', '-') AS HitchDate,
             Replace(CONVERT (VARCHAR(20), Min(A.ATTENDANCEFROMDATE), 6), ' ', '-') + ' - ' + Replace(CONVERT (VARCHAR(20), Max(A.ATTENDANCETODATE), 6), ' ', '-') AS TimeSheetDate,
             Max(sub.SiteDays)  AS SiteDays,
             Max(sub.YardDays)  AS YardDays,
             Max(sub.SiteDays + sub.YardDays) AS TotalDays,
             CASE A.STATUS WHEN 1 THEN 'APPROVED' WHEN 3 THEN 'REJECTED' else 'PENDING'  END AS Status,
             party.PARTYNAME as Client ,
             ADDRESS.COUNTRYNAME as ClientLocation,
             i.USERNAME as SubmittedByUser,
             Replace(CONVERT (VARCHAR(20), a.CREATEDON, 6), ' ', '-') + ' ' + CONVERT(VARCHAR(5), a.CREATEDON, 108) as SubmittedDateTime,
             j.USERNAME as VerifiedByUser,
             Replace(CONVERT (VARCHAR(20), a.MODIFIEDON, 6), ' ', '-') + ' ' + CONVERT(VARCHAR(5), a.MODIFIEDON, 108) as VerifiedDateTime,
             party.PartyId as PartyId,partybranch.PartyBranchId as PartyBranchId,e.AllocationId as AllocationId

      FROM   #tempactiviti actobj,   Tmonthlyattendance a
             CROSS apply (SELECT Sum(CASE
                                       WHEN worksubtypeid = 1100001015 THEN PRESENTDAYS
                                       ELSE 0
                                     END) AS SiteDays,
                                 Sum(CASE
                                       WHEN worksubtypeid = 1100001014 THEN PRESENTDAYS
                                       ELSE 0
                                     END) AS YardDays
                          FROM   Tmonthlyattendance
                          WHERE  Timesheetid = A.Timesheetid)sub,
             Memployee b,
             TPOSTINGPOSITION c,
             TMMDetail d,
             Mallocation e,
             MGCM f,
             TMMHEAD g,
             Mpayperiod h,
             MPARTY party,
             MPARTYBRANCH partybranch
             OUTER APPLY(SELECT TOP(1) MCOUNTRY.COUNTRYNAME FROM MADDRESS ,MCOUNTRY WHERE OBJECTID= partybranch.PARTYBRANCHID AND OBJECTTYPEID=-1899999839 AND MADDRESS.COUNTRYID=MCOUNTRY.COUNTRYID) ADDRESS,
             MUSER i,MUSER j
      WHERE   1=1
             AND actobj.OBJECTID=a.TIMESHEETID
             AND A.employeeid = b.employeeid
             AND A.POSTINGPOSITIONID = C.POSTINGPOSITIONID
             AND c.MMdetailid = d.DOCUMENTDETAILID
             AND d.allocationid = E.allocationid
             AND A.workTypeid = f.GCMID
             AND A.TIMESHEETID <> -1
             AND d.DOCUMENTID =g.DOCUMENTID
             AND a.Payperiodid =h.Payperiodid
             AND g.PARTYID =party.PARTYID 
             AND g.PARTYBRANCHID =partybranch.PARTYBRANCHID 
             and a.CREATEDBYID=i.USERID
             and a.MODIFIEDBYID=j.USERID
";
                // Counts distinct timesheet ids over the same core joins, so a timesheet with
                // several attendance rows or tasks counts once. It has no GROUP BY or ORDER BY, so
                // status conditions can later be appended as plain AND clauses.
                countQuery = @"SELECT COUNT(DISTINCT A.TIMESHEETID)  
              FROM   #tempactiviti actobj,Tmonthlyattendance a,
                     Memployee b,
                     TPOSTINGPOSITION c,
                     TMMDetail d,
                     Mallocation e,
                     MGCM f,
                     TMMHEAD g,
                     Mpayperiod h,
                     MPARTY party,
                     MPARTYBRANCH partybranch,
                     MUSER i
              WHERE  1=1
                     AND actobj.OBJECTID=a.TIMESHEETID
                     AND A.employeeid = b.employeeid
                     AND A.POSTINGPOSITIONID = C.POSTINGPOSITIONID
                     AND c.MMdetailid = d.DOCUMENTDETAILID
                     AND d.allocationid = E.allocationid
                     AND A.workTypeid = f.GCMID
                     AND A.TIMESHEETID <> -1
                     AND d.DOCUMENTID =g.DOCUMENTID
                     AND a.Payperiodid =h.Payperiodid
                     AND g.PARTYID =party.PARTYID 
                     AND g.PARTYBRANCHID =partybranch.PARTYBRANCHID 
                     and a.MODIFIEDBYID=i.USERID
";

                // Criteria filters go onto both queries first, so the two stay in step. Each text
                // still ends inside its WHERE clause, which is why every later filter is appended
                // starting with 'and'.
                sqlQuery = ApplyClientCrewStatusFilter(sqlQuery, CriteriaDTO, LoginDTO);
                countQuery = ApplyClientCrewStatusFilter(countQuery, CriteriaDTO, LoginDTO);
                // ClientId and ClientLocationId are ints, so they are written into the text
                // directly; -1 skips the filter.
                if (ClientId != -1)
                {
                    sqlQuery = sqlQuery + @"
 and g.PartyId=" + ClientId.ToString() + @"
";
                    countQuery = countQuery + @"
 and g.PartyId=" + ClientId.ToString() + @"
";
                }
                if (ClientLocationId != -1)
                {
                    sqlQuery = sqlQuery + @"
 and g.PartyBranchId=" + ClientLocationId.ToString() + @"
";
                    countQuery = countQuery + @"
 and g.PartyBranchId=" + ClientLocationId.ToString() + @"
";
                }

                // Period bounds are quoted and escaped, then compared with the pay period dates.
                // SQL Server converts the text to a date for the comparison, so it must be in a
                // format the server reads. A PeriodFrom alone keeps pay periods that start on or
                // after it.
                if (fromdateperiod != "")
                {
                    sqlQuery = sqlQuery + @"
 and h.FROMDATE>='" + EscapeSqlLiteral(fromdateperiod) + @"'
";
                    countQuery = countQuery + @"
 and h.FROMDATE>='" + EscapeSqlLiteral(fromdateperiod) + @"'
";
                }


                if (todateperiod != "")
                {
                    sqlQuery = sqlQuery + @"
 and h.TODATE<='" + EscapeSqlLiteral(todateperiod) + @"'
";
                    countQuery = countQuery + @"
 and h.TODATE<='" + EscapeSqlLiteral(todateperiod) + @"'
";
                }
                // The search text reaches every LIKE pattern through the :search placeholder,
                // which is replaced after the clause is appended. EscapeSqlLiteral doubles single
                // quotes, but % and _ in the search keep their LIKE meaning.
                if (search != "")
                {
                    sqlQuery += @"
 and (b.EmployeeCode like '%:search%' or  b.EmployeeName like '%:search%' or e.AllocationName like '%:search%'  or f.gcmname like '%:search%') 
";
                    sqlQuery = sqlQuery.Replace(":search", EscapeSqlLiteral(search));
                    countQuery += @"
 and (b.EmployeeCode like '%:search%' or  b.EmployeeName like '%:search%' or e.DESCRIPTION like '%:search%'  or f.gcmname like '%:search%') 
";
                    countQuery = countQuery.Replace(":search", EscapeSqlLiteral(search));

                }
                // The Status criterion filters only the listed rows, never countQuery, so the
                // approved, rejected and pending totals stay the same whichever status is shown.
                // An empty status lists everything; values are compared lower-cased, and any other
                // value throws.
                if (status.ToLower() == "")
                {
                }
                else if (status.ToLower() == "approved")
                {
                    sqlQuery += @"
 and actobj.LEVELWISESTATUS='APPROVED'
";

                }
                else if (status.ToLower() == "pending")
                {
                    sqlQuery += @"
 and actobj.LEVELWISESTATUS='PENDING'
";
                }
                else if (status.ToLower() == "rejected")
                {
                    sqlQuery += @"
 and actobj.LEVELWISESTATUS='REJECTED'
";

                }
                else
                {
                    throw new Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes.MethodNotAllowedException("Only Approved or Rejected status are supported..");
                }
                // GROUP BY reduces the attendance rows, and any duplicates from several task rows
                // sharing an OBJECTID, to one row per timesheet. Every non-aggregated column in
                // the select list must appear here, so a column added above must be added here
                // too.
                sqlQuery = sqlQuery + @"
GROUP  BY A.TIMESHEETID,
                      A.MONTHLYATTENDANCENUMBER,
                      B.EmployeeId,
                      B.EmployeeCode,
                      B.EmployeeName,
                      e.DESCRIPTION,
                      f.GCMCODE,
                      f.GCMName,
                      c.FromDate,
                      C.TODATE,
                      party.PARTYNAME,
                      address.COUNTRYNAME,
                      i.USERNAME,
                      a.CREATEDON,
                      j.USERNAME,
                      a.MODIFIEDON,
                      a.STATUS,party.PartyId ,partybranch.PartyBranchId,e.AllocationId
";
                // ORDER BY must come after GROUP BY, which is why it was built in its own string
                // while the filters were being appended.
                if (order != "")
                {
                    sqlQuery = sqlQuery + @"
" + order;
                }
                // The paged read uses the QueryLoad that created #tempactiviti, since a local temp
                // table is visible only on the connection that created it. FirstNumber and
                // MaxResult are handed to this call for paging.
                CrewTimesheetStatusDTOs = QueryLoad.ExceuteSelectQuerySameSession<CrewTimesheetStatusDTO>(sqlQuery, LoginDTO, FirstNumber, MaxResult);
                // Each status total appends one LEVELWISESTATUS condition to the filtered count
                // text. countQuery itself is never changed, so each of the three counts carries
                // exactly one status condition.
                string statusCountQuery = countQuery + @"
 and actobj.LEVELWISESTATUS='APPROVED'
";
                approvedCount = QueryLoad.TotalCountSqlSameSession(statusCountQuery, LoginDTO, true);
                statusCountQuery = countQuery + @"
 and actobj.LEVELWISESTATUS='REJECTED'
";
                rejectedCount = QueryLoad.TotalCountSqlSameSession(statusCountQuery, LoginDTO, true);
                statusCountQuery = countQuery + @"
 and actobj.LEVELWISESTATUS='PENDING'
";
                pendingCount = QueryLoad.TotalCountSqlSameSession(statusCountQuery, LoginDTO, true);
                CrewTimeSheetFullDTO.PendingCount = pendingCount;
                CrewTimeSheetFullDTO.RejectedCount = rejectedCount;
                CrewTimeSheetFullDTO.ApprovalCount = approvedCount;

                // Matches each listed timesheet to its tasks by comparing OBJECTID with the
                // timesheet id as text. On a match, a status already resolved to APPROVED or
                // REJECTED from A.STATUS is kept; any other status is replaced by the first task's
                // STATUS. PROC_INST_ID_ is parsed from the first task's text with Convert.ToInt32,
                // which throws on non-numeric text.
                for (int i = 0; i < CrewTimesheetStatusDTOs.Count; i++)
                {
                    List<CrewTimesheetActivitiDTO> TimesheetActivitiDTOs = CrewTimesheetActivitiDTOs.FindAll(DTO =>
                    {
                        return DTO.OBJECTID == CrewTimesheetStatusDTOs[i].TimeSheetId.ToString();
                    });
                    if (TimesheetActivitiDTOs.Count > 0)
                    {
                        if (CrewTimesheetStatusDTOs[i].Status != "APPROVED" && CrewTimesheetStatusDTOs[i].Status != "REJECTED")
                        {
                            CrewTimesheetStatusDTOs[i].Status = TimesheetActivitiDTOs[0].STATUS;
                        }
                        CrewTimesheetStatusDTOs[i].PROC_INST_ID_ = Convert.ToInt32(TimesheetActivitiDTOs[0].PROC_INST_ID_);
                    }
                }


                // Every row gets an empty, non-null file list; attachments are not loaded for the
                // listing.
                for (int p = 0; p < CrewTimesheetStatusDTOs.Count; p++)
                {
                    CrewTimesheetStatusDTOs[p].FileDownloadDTOs = new List<FileDownloadDTO>();
                }

                string JsonString = CommonFunctionFrameDAL.SerializeJosn(CrewTimesheetStatusDTOs);
                // Commit runs after the last read and the in-memory merge. The returned object
                // carries the page of rows and the three totals set above.
                QueryLoad.Commit();
                CrewTimeSheetFullDTO.CrewTimesheetStatusDTOs = CrewTimesheetStatusDTOs;
                return CrewTimeSheetFullDTO;
            }
            catch (Exception exc)
            {
                if (QueryLoad != null)
                    QueryLoad.Rollback();
                throw exc;
            }
            finally
            {
                QueryLoad = null;
                CommonFunctionFrameDAL = null;
                sqlQuery = null;
                fromdateperiod = null;
                todateperiod = null;
                status = null;
                sortby = null;
                sort = null;
                order = null;
                search = null;
                clientcode = null;
                CrewTimesheetActivitiDTOs = null;
                IAlfrescoFileUpload = null;
                FileDownloadDTO = null;
                CrewTimeSheetFullDTO = null;
            }
        }

        /// <summary>
        /// Passes the query text to ApplyCriteria with a table pairing criteria field names to
        /// columns of the crew status queries. EmployeeId and CrewId both map to a.EmployeeId. The
        /// columns rely on the aliases a, e and f used in CrewTimeSheetStatusTuned, and a null
        /// CriteriaDTO returns the text unchanged.
        /// </summary>
        public string ApplyClientCrewStatusFilter(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    string[,] Prop = { { "ProjectId", "e.AllocationId" }, { "RoleId", "f.GCMID" } ,{"EmployeeId","a.EmployeeId"}, {"CrewId","a.EmployeeId" }};
                    Hql = CommonFunctionFrameDAL.ApplyCriteria(Hql, Prop, CriteriaDTO, LoginDTO);
                }
                return Hql;
            }
            catch (Exception exc)
            {
                throw exc;
            }
            finally
            {
                CommonFunctionFrameDAL = null;
            }
        }


        /// <summary>
        /// Builds the full view of one timesheet: its summary row, attached files, number of
        /// matching workflow rules, approver list with labels, and the crew member's daily
        /// attendance over the timesheet's date range. Every read except the daily attendance goes
        /// through one QueryLoad, committed at the end; the daily attendance is loaded through
        /// EmployeeDAL with the same LoginDTO. It throws when the timesheet, any task assignee's
        /// user record, or the timesheet's attendance entities cannot be found.
        /// </summary>
        public CrewTimesheetStatusDTO GetCrewTimeSheet(int TimeSheetId, LoginDTO LoginDTO)
        {
            IGenericLazyLoadingFrameDAL QueryLoad = null;
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            string queryStr = "";
            List<CrewTimesheetStatusDTO> CrewTimesheetStatusDTOs = null;
            List<CrewTimesheetActivitiDTO> CrewTimesheetActivitiDTOs = new List<CrewTimesheetActivitiDTO>();
            CrewTimesheetStatusDTO CrewTimesheetStatusDTO = null;
            CriteriaDTO CriteriaDTO = new CriteriaDTO();
            SectionCriteriaDTO SectionCriteriaDTO = new SectionCriteriaDTO();
            AttributesCriteriaDTO AttributesCriteriaDTO = new AttributesCriteriaDTO();
            List<SectionCriteriaDTO> SectionCriteriaDTOList = new List<SectionCriteriaDTO>();
            List<AttributesCriteriaDTO> AttributesCriteriaDTOList = new List<AttributesCriteriaDTO>();
            string ruleCondition = "";
            Evrenia.PayrollDAL.CustomeCode.Employee.IEmployeeDAL EmployeeDAL = new Evrenia.PayrollDAL.CustomeCode.Employee.EmployeeDAL();
            List<EmployeeDailyAttendanceLoadDTO> EmployeeDailyAttendanceLoadDTOs = new List<EmployeeDailyAttendanceLoadDTO>();
            IAlfrescoFileUpload IAlfrescoFileUpload = new AlfrescoFileUpload();
            List<FileDownloadDTO> FileDownloadDTO = null;
            try
            {
                QueryLoad = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                //get timesheet details

                queryStr = @"SELECT A.TIMESHEETID AS TimeSheetId,
             A.MONTHLYATTENDANCENUMBER                                                                                                                                 AS TimeSheetNumber,
             b.EmployeeId                                                                                                                                              AS EmployeeId,
             b.EmployeeCode                                                                                                                                            AS CrewId,
             b.EmployeeName                                                                                                                                            AS Crew,
             e.DESCRIPTION                                                                                                                                             AS Project,
             f.GCMCODE                                                                                                                                                 AS RoleCode,
             f.GCMName                                                                                                                                                 AS RoleName,
             Replace(CONVERT (VARCHAR(20), c.FromDate, 6), ' ', '-') + ' - ' + Replace(CONVERT (VARCHAR(20), c.TODATE, 6), ' ', '-')                               AS HitchDate,
             Replace(CONVERT (VARCHAR(20), Min(A.ATTENDANCEFROMDATE), 6), ' ', '-') + ' - ' + Replace(CONVERT (VARCHAR(20), Max(A.ATTENDANCETODATE), 6), ' ', '-') AS TimeSheetDate,
             Max(sub.SiteDays) AS SiteDays,
             Max(sub.YardDays)  AS YardDays,
             Max(sub.SiteDays + sub.YardDays)                                                                                                                   AS TotalDays,
             CASE A.STATUS WHEN 1 THEN 'APPROVED' WHEN 3 THEN 'REJECTED' else 'PENDING'  END                                                                           AS Status,
             party.PARTYNAME as Client ,
             ADDRESS.COUNTRYNAME as ClientLocation,
             i.USERNAME as SubmittedByUser,
             Replace(CONVERT (VARCHAR(20), a.CREATEDON, 6), ' ', '-') + ' ' + CONVERT(VARCHAR(5), a.CREATEDON, 108) as SubmittedDateTime,
             j.USERNAME as VerifiedByUser,
             Replace(CONVERT (VARCHAR(20), a.MODIFIEDON, 6), ' ', '-') + ' ' + CONVERT(VARCHAR(5), a.MODIFIEDON, 108) as VerifiedDateTime,
             party.PartyId as PartyId,partybranch.PartyBranchId as PartyBranchId,e.AllocationId as AllocationId

             FROM   Tmonthlyattendance a
             CROSS apply (SELECT Sum(CASE
                                       WHEN worksubtypeid = 1100001015 THEN PRESENTDAYS
                                       ELSE 0
                                     END) AS SiteDays,
                                 Sum(CASE
                                       WHEN worksubtypeid = 1100001014 THEN PRESENTDAYS
                                       ELSE 0
                                     END) AS YardDays
                          FROM   Tmonthlyattendance
                          WHERE  Timesheetid = A.Timesheetid)sub,
             Memployee b,
             TPOSTINGPOSITION c,
             TMMDetail d,
             Mallocation e,
             MGCM f,
             TMMHEAD g,
             Mpayperiod h,
             MPARTY party,
             MPARTYBRANCH partybranch
             OUTER APPLY(SELECT TOP(1) MCOUNTRY.COUNTRYNAME FROM MADDRESS ,MCOUNTRY WHERE OBJECTID= partybranch.PARTYBRANCHID AND OBJECTTYPEID=-1899999839 AND MADDRESS.COUNTRYID=MCOUNTRY.COUNTRYID) ADDRESS,
             MUSER i,MUSER j,MPAYPERIOD payperiod
      WHERE  A.employeeid = b.employeeid
             AND A.POSTINGPOSITIONID = C.POSTINGPOSITIONID
             AND c.MMdetailid = d.DOCUMENTDETAILID
             AND d.allocationid = E.allocationid
             AND A.workTypeid = f.GCMID
             AND A.TIMESHEETID <> -1
             AND d.DOCUMENTID =g.DOCUMENTID
             AND a.Payperiodid =h.Payperiodid
             AND g.PARTYID =party.PARTYID 
             AND g.PARTYBRANCHID =partybranch.PARTYBRANCHID 
             and a.CREATEDBYID=i.USERID
             and a.MODIFIEDBYID=j.USERID
             and a.PAYPERIODID=payperiod.PAYPERIODID
             and a.POSTEDFROMTYPE=3--Always TimeSheet
";
                // TimeSheetId is an int, so concatenating it cannot break the quoting. The filter
                // is appended before GROUP BY so that it lands in the WHERE clause, next to the
                // fixed POSTEDFROMTYPE=3 condition.
                queryStr = queryStr + @"
 and A.TIMESHEETID in(" + TimeSheetId.ToString() + @")
";
                queryStr = queryStr + @"
GROUP  BY A.TIMESHEETID,
                      A.MONTHLYATTENDANCENUMBER,
                      B.EmployeeId,
                      B.EmployeeCode,
                      B.EmployeeName,
                      e.DESCRIPTION,
                      f.GCMCODE,
                      f.GCMName,
                      c.FromDate,
                      C.TODATE,
                      party.PARTYNAME,
                      address.COUNTRYNAME,
                      i.USERNAME,
                      a.CREATEDON,
                      j.USERNAME,
                      a.MODIFIEDON,
                      a.STATUS,party.PartyId ,partybranch.PartyBranchId,e.AllocationId
";


                // Grouping yields at most one row per timesheet id. The first row is used, and an
                // empty result throws.
                CrewTimesheetStatusDTOs = QueryLoad.ExceuteSelectQuery<CrewTimesheetStatusDTO>(queryStr, LoginDTO);

                if (CrewTimesheetStatusDTOs.Count == 0)
                {
                    throw new Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes.MethodNotAllowedException("TimeSheet is not found..");
                }
                CrewTimesheetStatusDTO = CrewTimesheetStatusDTOs[0];

                // get file attachment metadata
                string filedata = IAlfrescoFileUpload.FileListWithMetaData(CrewTimesheetStatusDTO.TimeSheetId, -1397776239, LoginDTO);
                // The JSON text returned by FileListWithMetaData above is deserialized into the
                // attachment list. The numeric argument passed there is the same entity id that
                // the workflow rule queries below filter on.
                FileDownloadDTO = CommonFunctionFrameDAL.JsonDeserializerString<List<FileDownloadDTO>>(filedata);
                CrewTimesheetStatusDTO.FileDownloadDTOs = FileDownloadDTO;


                //timesheet condition
                queryStr = @"select count(a.WORKFLOWRULEID)
              from
             MWORKFLOWRULE a,MWORKFLOWRULEDETAIL b 
             where a.WORKFLOWRULEID=b.WORKFLOWRULEID
             and a.ENTITYID=-1397776239
             and a.EVALCONDITION=':condtion'
";
                // The rule condition is rebuilt as text so it can match EVALCONDITION exactly.
                // PartyId 5, PartyBranchId 7 and AllocationId 9 give
                // {PartyId}==5&{PartyBranchId}==7&{ProjectId}==9. Any difference in order or
                // spacing from the stored text makes the queries below find nothing, which leaves
                // a zero approver count and empty label lists.
                ruleCondition = "{PartyId}==" + CrewTimesheetStatusDTO.PartyId.ToString() + "&{PartyBranchId}==" + CrewTimesheetStatusDTO.PartyBranchId.ToString() + "&{ProjectId}==" + CrewTimesheetStatusDTO.AllocationId.ToString();
                queryStr = queryStr.Replace(":condtion", ruleCondition);
                CrewTimesheetStatusDTO.NumberofApprover = QueryLoad.TotalCountSqlNew(queryStr, LoginDTO, true);

                //Label Name
                queryStr = @"select  
              e.Data as GcmCode, b.GCMNAME as GcmName 	
              from  
                 MWORKFLOWDEPLOYMENTDETAIL a, MGCM b,MWORKFLOWRULE c , MWORKFLOWRULEDETAIL d cross apply comma2row(d.APPROVEREXPRESSION) e
               where a.DisplayLabelId=b.GCMID 
                and a.WORKFLOWDEPLOYMENTID=c.WORKFLOWDEPLOYMENTERPID 
                and c.WORKFLOWRULEID=d.WORKFLOWRULEID
                and a.slno=d.slno
                and c.EVALCONDITION=':condtion'
                order by a.slno
";
                queryStr = queryStr.Replace(":condtion", ruleCondition);
                // Each row pairs a Data value from comma2row over APPROVEREXPRESSION with the
                // label name of the same step, matched on slno and ordered by slno. The loop below
                // compares GcmCode with each approver's user code to pick the label.
                List<GcmDTO> GcmDTOs = QueryLoad.ExceuteSelectQuery<GcmDTO>(queryStr, LoginDTO);

                queryStr = @" select  
 b.GCMNAME as LabelName 	
 from  
  MWORKFLOWDEPLOYMENTDETAIL a, MGCM b,MWORKFLOWRULE c , MWORKFLOWRULEDETAIL d
where a.DisplayLabelId=b.GCMID 
and a.WORKFLOWDEPLOYMENTID=c.WORKFLOWDEPLOYMENTERPID 
and c.WORKFLOWRULEID=d.WORKFLOWRULEID
and a.slno=d.slno
and c.EVALCONDITION=':condtion'
order by a.slno
";
                queryStr = queryStr.Replace(":condtion", ruleCondition);
                // The label names alone, one per rule step in slno order, are attached to the DTO
                // as CrewApprovalLabelNameDTOs.
                List<CrewApprovalLabelNameDTO> CrewApprovalLabelNameDTOs = QueryLoad.ExceuteSelectQuery<CrewApprovalLabelNameDTO>(queryStr, LoginDTO);
                CrewTimesheetStatusDTO.CrewApprovalLabelNameDTOs = CrewApprovalLabelNameDTOs;

                //get activiti details
                queryStr = @"select PROC_INST_ID_,OBJECTID,DOCUMENTNUMBER,STATUS,LEVELWISESTATUS,ASSIGNEE,CASE WHEN YEAR(ACTIONDATEANDTIME)=1899 then '' else  Replace(CONVERT (VARCHAR(20), ACTIONDATEANDTIME, 6), ' ', '-') + ' ' + CONVERT(VARCHAR(5),ACTIONDATEANDTIME, 108)  end as ACTIONDATEANDTIME  FROM FNPENDINGAPPROVAL(':usercode', ':dbname','TIMESHEETDTO',:objectid) 
";
                queryStr += @"
  order by slno";
                queryStr = queryStr.Replace(":usercode", "NONE");
                queryStr = queryStr.Replace(":dbname", LoginDTO.DatabaseName);
                queryStr = queryStr.Replace(":objectid", TimeSheetId.ToString());
                // Unlike the listing, the task function is called here with this timesheet's id as
                // object id and without an assignee filter, so all of its tasks come back in slno
                // order.
                CrewTimesheetActivitiDTOs = QueryLoad.ExceuteSelectQueryForActiviti<CrewTimesheetActivitiDTO>(queryStr, LoginDTO);

                List<CrewApprovalListDTO> CrewApprovalListDTOs = new List<CrewApprovalListDTO>();

                for (int d = 0; d < CrewTimesheetActivitiDTOs.Count; d++)
                {
                    // ASSIGNEE is stored as database name, two dots, user code. Upper-casing both
                    // sides before removing the prefix makes the strip ignore case: pay..c01 under
                    // database PAY becomes C01. The code is then looked up in the user master, and
                    // a missing user aborts the whole call.
                    string assigneeUserCode = CrewTimesheetActivitiDTOs[d].ASSIGNEE.ToUpper().Replace(LoginDTO.DatabaseName.ToUpper() + "..", "");
                    IList<User> Users = QueryLoad.GetCondition<User>("Code", assigneeUserCode, Evrenia.FrameworkDAL.Criteria.CommonCriteria.OperationType.Equal, LoginDTO);
                    if (Users.Count == 0)
                    {
                        throw new Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes.MethodNotAllowedException(assigneeUserCode + " is not found in user master..");
                    }
                    // Users is known to be non-empty at this point, so this check always passes.
                    // UserType 2 labels the approver Client, and every other type labels it GET.
                    string crewname = "";
                    string usertype = "";
                    if (Users.Count > 0)
                    {
                        crewname = Users[0].Name;
                        if (Users[0].UserType == 2)
                        {
                            usertype = "Client";
                        }
                        else
                        {
                            usertype = "GET";
                        }
                    }

                    CrewApprovalListDTO CrewApprovalListDTO = new CrewApprovalListDTO();
                    CrewApprovalListDTO.UserId = Users[0].Id;
                    CrewApprovalListDTO.Approver = crewname;
                    CrewApprovalListDTO.UserType = usertype;
                    CrewApprovalListDTO.ApproverStatus = CrewTimesheetActivitiDTOs[d].LEVELWISESTATUS;
                    CrewApprovalListDTO.ApproverDateAndTime = CrewTimesheetActivitiDTOs[d].ACTIONDATEANDTIME;
                    // The label is the one whose approver code equals the user's Code. When no
                    // step lists that user, Label is set to an empty string.
                    List<GcmDTO> UserLabelGcmDTOs = GcmDTOs.FindAll(DTO =>
                    {
                        return DTO.GcmCode == Users[0].Code;
                    });
                    if (UserLabelGcmDTOs.Count > 0)
                    {
                        CrewApprovalListDTO.Label = UserLabelGcmDTOs[0].GcmName;
                    }
                    else
                    {
                        CrewApprovalListDTO.Label = "";
                    }
                    CrewApprovalListDTOs.Add(CrewApprovalListDTO);

                }

                //Get timesheet Detail
                queryStr = @"Select 
               monthlyattendance 
            from 
               MonthlyAttendance monthlyattendance
            where 1=1 
             and  monthlyattendance.TimeSheetId=:timesheetid
";
                // The timesheet's attendance entities supply the employee, deployment line and
                // posting position for the daily attendance filter. Only the first entity's ids
                // are used, and an empty list throws.
                queryStr = queryStr.Replace(":timesheetid", TimeSheetId.ToString());
                IList<Evrenia.PayrollDAL.Poco.MonthlyAttendance> MonthlyAttendances = QueryLoad.GetGenericCriteriaLoadQuery<Evrenia.PayrollDAL.Poco.MonthlyAttendance>(queryStr, LoginDTO);
                if (MonthlyAttendances.Count == 0)
                {
                    throw new Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes.MethodNotAllowedException("There is no record found to show..");
                }

                // The criteria built here is exactly what EmployeeDailyAttendanceLoad receives:
                // equality on EmployeeId, MMDetailId and PostingPositionId, plus a FromDate lower
                // bound and a ToDate upper bound. OperationType is reached through the CriteriaDTO
                // type name even though a local variable has the same name, which C# resolves to
                // the type.
                AttributesCriteriaDTO = new AttributesCriteriaDTO();
                AttributesCriteriaDTO.FieldName = "EmployeeId";
                AttributesCriteriaDTO.OperationType = CriteriaDTO.OperationType.Equal;
                AttributesCriteriaDTO.FieldValue = MonthlyAttendances[0].Employee.Id;
                AttributesCriteriaDTOList.Add(AttributesCriteriaDTO);

                AttributesCriteriaDTO = new AttributesCriteriaDTO();
                AttributesCriteriaDTO.FieldName = "MMDetailId";
                AttributesCriteriaDTO.OperationType = CriteriaDTO.OperationType.Equal;
                AttributesCriteriaDTO.FieldValue = MonthlyAttendances[0].MMDetail.Id;
                AttributesCriteriaDTOList.Add(AttributesCriteriaDTO);

                AttributesCriteriaDTO = new AttributesCriteriaDTO();
                AttributesCriteriaDTO.FieldName = "PostingPositionId";
                AttributesCriteriaDTO.OperationType = CriteriaDTO.OperationType.Equal;
                AttributesCriteriaDTO.FieldValue = MonthlyAttendances[0].PostingPositionId;
                AttributesCriteriaDTOList.Add(AttributesCriteriaDTO);

                // The lower bound is the earliest AttendanceFromDate across all entities, each
                // shifted by LoginDTO.DatabaseOffset minutes. From dates on day 3, day 1 and day
                // 10 with an offset of 330 give 05:30 on day 1. DateTime.Now is only a starting
                // value, since the list is non-empty and its first entry always replaces it.
                DateTime fromdate = DateTime.Now;
                for (int d = 0; d < MonthlyAttendances.Count; d++)
                {
                    if (d == 0)
                    {
                        fromdate = MonthlyAttendances[d].AttendanceFromDate.AddMinutes(LoginDTO.DatabaseOffset);
                    }
                    else
                    {
                        if (MonthlyAttendances[d].AttendanceFromDate.AddMinutes(LoginDTO.DatabaseOffset) <= fromdate)
                        {
                            fromdate = MonthlyAttendances[d].AttendanceFromDate.AddMinutes(LoginDTO.DatabaseOffset);
                        }

                    }

                }

                AttributesCriteriaDTO = new AttributesCriteriaDTO();
                AttributesCriteriaDTO.FieldName = "FromDate";
                AttributesCriteriaDTO.OperationType = CriteriaDTO.OperationType.GreaterThanEqual;
                AttributesCriteriaDTO.FieldValue = CommonFunctionFrameDAL.ToEpoch(fromdate);
                AttributesCriteriaDTOList.Add(AttributesCriteriaDTO);

                // The upper bound mirrors the lower one, using the latest AttendanceToDate.
                // Because the test is >=, an equal later date replaces the current one, which
                // leaves the value unchanged.
                DateTime todate = DateTime.Now;
                for (int d = 0; d < MonthlyAttendances.Count; d++)
                {
                    if (d == 0)
                    {
                        todate = MonthlyAttendances[d].AttendanceToDate.AddMinutes(LoginDTO.DatabaseOffset);
                    }
                    else
                    {
                        if (MonthlyAttendances[d].AttendanceToDate.AddMinutes(LoginDTO.DatabaseOffset) >= todate)
                        {
                            todate = MonthlyAttendances[d].AttendanceToDate.AddMinutes(LoginDTO.DatabaseOffset);
                        }
                    }

                }
                AttributesCriteriaDTO = new AttributesCriteriaDTO();
                AttributesCriteriaDTO.FieldName = "ToDate";
                AttributesCriteriaDTO.OperationType = CriteriaDTO.OperationType.LessThanEqual;
                AttributesCriteriaDTO.FieldValue = CommonFunctionFrameDAL.ToEpoch(todate);
                AttributesCriteriaDTOList.Add(AttributesCriteriaDTO);

                // All five conditions sit in one section, and the local criteria's section list is
                // assigned here, so none of a caller's criteria reach EmployeeDailyAttendanceLoad.
                SectionCriteriaDTO.AttributesCriteriaList = AttributesCriteriaDTOList;
                SectionCriteriaDTO.OperationType = CriteriaDTO.SectionOperationType.Equal;
                SectionCriteriaDTOList.Add(SectionCriteriaDTO);

                CriteriaDTO.SectionCriteriaList = SectionCriteriaDTOList;


                // Loaded through EmployeeDAL rather than QueryLoad, before Commit, with -1 passed
                // for both leading int arguments.
                EmployeeDailyAttendanceLoadDTOs = EmployeeDAL.EmployeeDailyAttendanceLoad(-1, -1, CriteriaDTO, LoginDTO);

                QueryLoad.Commit();
                CrewTimesheetStatusDTO.EmployeeDailyAttendanceLoadDTOs = EmployeeDailyAttendanceLoadDTOs;
                CrewTimesheetStatusDTO.CrewApprovalListDTOs = CrewApprovalListDTOs;
                string JsonString = CommonFunctionFrameDAL.SerializeJosn(CrewTimesheetStatusDTO);
                return CrewTimesheetStatusDTO;

            }


            catch (Exception exc)
            {
                if (QueryLoad != null)
                    QueryLoad.Rollback();
                throw exc;
            }
            finally
            {
                QueryLoad = null;
                CommonFunctionFrameDAL = null;
                queryStr = null;
                CrewTimesheetStatusDTOs = null;
                CrewTimesheetStatusDTO = null;
                CriteriaDTO = null;
                SectionCriteriaDTO = null;
                AttributesCriteriaDTO = null;
                SectionCriteriaDTOList = null;
                AttributesCriteriaDTOList = null;
                ruleCondition = null;
                EmployeeDAL = null;
                EmployeeDailyAttendanceLoadDTOs = null;
                CrewTimesheetActivitiDTOs = null;
                IAlfrescoFileUpload = null;
                FileDownloadDTO = null;
            }
        }


        /// <summary>
        /// Approves or rejects workflow tasks for a batch of timesheets, one request at a time.
        /// Each request is validated, its process instance is fetched with
        /// GetProcessInstanceForSpecificId, and the instance variables are copied into a
        /// StatusChangeOfEntityDTO. That one-entry list goes to WorkFlowBLL.ApproveEntity or
        /// RejectEntity. Each request is sent before the next is checked, so a failure on the third
        /// request happens after the first two have reached WorkFlowBLL. QueryLoad only looks up
        /// the sending user, and a null request list throws on Count.
        /// </summary>
        public string UpdateTimeSheetStatusInActiviti(List<CrewTimesheetActivitiRequestDTO> CrewTimesheetActivitiRequestDTOs, LoginDTO LoginDTO)
        {
            IGenericLazyLoadingFrameDAL QueryLoad = null;
            List<Evrenia.FrameworkDAL.DTO.ActivitiWorkflow.StatusChangeOfEntityDTO> StatusChangeOfEntityDTOList = null;
            Evrenia.FrameworkDAL.CustomCode.ActivitiWorkflow.IActivitiWorkflowDAL ActivitiWorkflowDAL = new Evrenia.FrameworkDAL.CustomCode.ActivitiWorkflow.ActivitiWorkflowDAL();
            Evrenia.FrameworkBLL.WorkFlow.IWorkFlowBLL WorkFlowBLL = new Evrenia.FrameworkBLL.WorkFlow.WorkFlowBLL();
            try
            {
                QueryLoad = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);

                for (int i = 0; i < CrewTimesheetActivitiRequestDTOs.Count; i++)
                {

                    StatusChangeOfEntityDTOList = new List<Evrenia.FrameworkDAL.DTO.ActivitiWorkflow.StatusChangeOfEntityDTO>();

                    // A zero TimeSheetId or PROC_INST_ID_ counts as not supplied. Status must be
                    // non-empty and, compared lower-cased, either approved or rejected.
                    if (CrewTimesheetActivitiRequestDTOs[i].TimeSheetId == 0)
                    {
                        throw new Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes.MethodNotAllowedException("Time SheetId must be given..");
                    }
                    if (CrewTimesheetActivitiRequestDTOs[i].PROC_INST_ID_ == 0)
                    {
                        throw new Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes.MethodNotAllowedException("PROC_INST_ID_ must be given..");
                    }
                    if (CrewTimesheetActivitiRequestDTOs[i].Status == "" || CrewTimesheetActivitiRequestDTOs[i].Status == null)
                    {
                        throw new Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes.MethodNotAllowedException("Status must be given..");
                    }
                    if (CrewTimesheetActivitiRequestDTOs[i].Status.ToLower() == "approved" || CrewTimesheetActivitiRequestDTOs[i].Status.ToLower() == "rejected")
                    {
                    }
                    else
                    {
                        throw new Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes.MethodNotAllowedException("Status can be Approved or Rejected..");
                    }


                    Evrenia.FrameworkDAL.DTO.ActivitiWorkflow.StatusChangeOfEntityDTO StatusChangeOfEntityDTO = new Evrenia.FrameworkDAL.DTO.ActivitiWorkflow.StatusChangeOfEntityDTO();



                    // The instance id is passed as text. An instance whose variables list is null
                    // means no pending workflow, and the request throws.
                    Evrenia.FrameworkDAL.DTO.ActivitiWorkflow.ProcessInstanceDetailsResponseDTO ProcessInstanceDetailsResponseDTO = ActivitiWorkflowDAL.GetProcessInstanceForSpecificId(CrewTimesheetActivitiRequestDTOs[i].PROC_INST_ID_.ToString(), LoginDTO);
                    if (ProcessInstanceDetailsResponseDTO.variables == null)
                    {
                        throw new Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes.MethodNotAllowedException("There is no pending workflow found for approval..");
                    }

                    // Variables are matched by lower-cased name and converted with Convert, which
                    // throws when an int field's text is not a number. The objectid variable must
                    // equal the request's TimeSheetId, otherwise the request throws Approval
                    // conflict; an instance without an objectid variable skips this check.
                    // fromuserid is turned into the sending user's code by loading that User.
                    for (int k = 0; k < ProcessInstanceDetailsResponseDTO.variables.Count; k++)
                    {
                        if (ProcessInstanceDetailsResponseDTO.variables[k].variableName.ToLower() == "documentnumber")
                        {
                            StatusChangeOfEntityDTO.DocumentNumber = Convert.ToString(ProcessInstanceDetailsResponseDTO.variables[k].variableValue);
                        }
                        if (ProcessInstanceDetailsResponseDTO.variables[k].variableName.ToLower() == "biztransactiontypeid")
                        {
                            StatusChangeOfEntityDTO.BizTransactionTypeId = Convert.ToInt32(ProcessInstanceDetailsResponseDTO.variables[k].variableValue);
                        }
                        if (ProcessInstanceDetailsResponseDTO.variables[k].variableName.ToLower() == "objectid")
                        {
                            StatusChangeOfEntityDTO.ObjectId = Convert.ToInt32(ProcessInstanceDetailsResponseDTO.variables[k].variableValue);
                            if (StatusChangeOfEntityDTO.ObjectId != CrewTimesheetActivitiRequestDTOs[i].TimeSheetId)
                            {
                                throw new Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes.MethodNotAllowedException("Approval conflict..");
                            }
                        }
                        if (ProcessInstanceDetailsResponseDTO.variables[k].variableName.ToLower() == "displayvalue")
                        {
                            StatusChangeOfEntityDTO.DisplayValue = Convert.ToString(ProcessInstanceDetailsResponseDTO.variables[k].variableValue);
                        }
                        if (ProcessInstanceDetailsResponseDTO.variables[k].variableName.ToLower() == "fromuserid")
                        {
                            int userid = Convert.ToInt32(ProcessInstanceDetailsResponseDTO.variables[k].variableValue);
                            User FromUser = QueryLoad.Get<User>(userid, LoginDTO);
                            StatusChangeOfEntityDTO.FromUserCode = FromUser.Code;

                        }
                        if (ProcessInstanceDetailsResponseDTO.variables[k].variableName.ToLower() == "inchargemail")
                        {
                            StatusChangeOfEntityDTO.InchargeMail = Convert.ToString(ProcessInstanceDetailsResponseDTO.variables[k].variableValue);
                        }
                        if (ProcessInstanceDetailsResponseDTO.variables[k].variableName.ToLower() == "version")
                        {
                            StatusChangeOfEntityDTO.Version = Convert.ToInt32(ProcessInstanceDetailsResponseDTO.variables[k].variableValue);
                        }
                        if (ProcessInstanceDetailsResponseDTO.variables[k].variableName.ToLower() == "partybranchid")
                        {
                            StatusChangeOfEntityDTO.PartyBranchId = Convert.ToInt32(ProcessInstanceDetailsResponseDTO.variables[k].variableValue);
                        }
                    }
                    // The instance id, entity code and remarks come from the request rather than
                    // the instance variables. Each loop round starts a new list, so every
                    // WorkFlowBLL call carries exactly this one entry.
                    StatusChangeOfEntityDTO.ProcessInstanceId = Convert.ToString(CrewTimesheetActivitiRequestDTOs[i].PROC_INST_ID_);
                    StatusChangeOfEntityDTO.EntityCode = "TimeSheetDTO";
                    StatusChangeOfEntityDTO.Remarks = CrewTimesheetActivitiRequestDTOs[i].Remarks;
                    StatusChangeOfEntityDTOList.Add(StatusChangeOfEntityDTO);

                    // Validation above ensures exactly one of these two branches runs for each
                    // request.
                    if (CrewTimesheetActivitiRequestDTOs[i].Status.ToLower() == "approved")
                    {
                        WorkFlowBLL.ApproveEntity(StatusChangeOfEntityDTOList, LoginDTO);
                    }
                    if (CrewTimesheetActivitiRequestDTOs[i].Status.ToLower() == "rejected")
                    {
                        WorkFlowBLL.RejectEntity(StatusChangeOfEntityDTOList, LoginDTO);
                    }

                }

                // Commit runs only after every request has been sent. The reply text is the same
                // however many requests there were, including zero.
                QueryLoad.Commit();

                return "All request processed..";
            }


            catch (Exception exc)
            {
                if (QueryLoad != null)
                    QueryLoad.Rollback();
                throw exc;
            }
            finally
            {
                QueryLoad = null;
                QueryLoad = null;
                StatusChangeOfEntityDTOList = null;
                ActivitiWorkflowDAL = null;
                WorkFlowBLL = null;
            }
        }

        /// <summary>
        /// Returns the comment history of one timesheet in descending slno order, with each entry's
        /// author name and organisation. The timesheet must exist either as a grouped timesheet row
        /// or, failing that, in TDAILYATTENDANCE. The method throws only when both checks find
        /// nothing.
        /// </summary>
        public List<CrewTimesheetHistoryOutPutDTO> CrewCommentHistory(int TimeSheetId, LoginDTO LoginDTO)
        {
            IGenericLazyLoadingFrameDAL QueryLoad = null;
            List<CrewTimesheetStatusDTO> CrewTimesheetStatusDTOs = null;
            List<CrewTimesheetActivitiHistoryDTO> CrewTimesheetActivitiHistoryDTOs = null;
            List<CrewTimesheetHistoryOutPutDTO> CrewTimesheetHistoryOutPutDTOs = new List<CrewTimesheetHistoryOutPutDTO>();
            string queryStr = "";
            try
            {
                QueryLoad = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);

                //get timesheet details
                queryStr = @"SELECT A.TIMESHEETID AS TimeSheetId,
             A.MONTHLYATTENDANCENUMBER                                                                                                                                 AS TimeSheetNumber,
             b.EmployeeId                                                                                                                                              AS EmployeeId,
             b.EmployeeCode                                                                                                                                            AS CrewId,
             b.EmployeeName                                                                                                                                            AS Crew,
             e.DESCRIPTION                                                                                                                                             AS Project,
             f.GCMCODE                                                                                                                                                 AS RoleCode,
             f.GCMName                                                                                                                                                 AS RoleName,
             Replace(CONVERT (VARCHAR(20), c.FromDate, 6), ' ', '-') + ' - ' + Replace(CONVERT (VARCHAR(20), c.TODATE, 6), ' ', '-')                               AS HitchDate,
             Replace(CONVERT (VARCHAR(20), Min(A.ATTENDANCEFROMDATE), 6), ' ', '-') + ' - ' + Replace(CONVERT (VARCHAR(20), Max(A.ATTENDANCETODATE), 6), ' ', '-') AS TimeSheetDate,
             Max(sub.SiteDays) AS SiteDays,
             Max(sub.YardDays)  AS YardDays,
             Max(sub.SiteDays + sub.YardDays)                                                                                                                   AS TotalDays,
             CASE A.STATUS WHEN 1 THEN 'APPROVED' WHEN 3 THEN 'REJECTED' else 'PENDING'  END                                                                           AS Status,
             party.PARTYNAME as Client ,
             ADDRESS.COUNTRYNAME as ClientLocation,
             i.USERNAME as SubmittedByUser,
             Replace(CONVERT (VARCHAR(20), a.CREATEDON, 6), ' ', '-') + ' ' + CONVERT(VARCHAR(5), a.CREATEDON, 108) as SubmittedDateTime,
             j.USERNAME as VerifiedByUser,
             Replace(CONVERT (VARCHAR(20), a.MODIFIEDON, 6), ' ', '-') + ' ' + CONVERT(VARCHAR(5), a.MODIFIEDON, 108) as VerifiedDateTime,
             party.PartyId as PartyId,partybranch.PartyBranchId as PartyBranchId,e.AllocationId as AllocationId

             FROM   Tmonthlyattendance a
             CROSS apply (SELECT Sum(CASE
                                       WHEN worksubtypeid = 1100001015 THEN PRESENTDAYS
                                       ELSE 0
                                     END) AS SiteDays,
                                 Sum(CASE
                                       WHEN worksubtypeid = 1100001014 THEN PRESENTDAYS
                                       ELSE 0
                                     END) AS YardDays
                          FROM   Tmonthlyattendance
                          WHERE  Timesheetid = A.Timesheetid)sub,
             Memployee b,
             TPOSTINGPOSITION c,
             TMMDetail d,
             Mallocation e,
             MGCM f,
             TMMHEAD g,
             Mpayperiod h,
             MPARTY party,
             MPARTYBRANCH partybranch
             OUTER APPLY(SELECT TOP(1) MCOUNTRY.COUNTRYNAME FROM MADDRESS ,MCOUNTRY WHERE OBJECTID= partybranch.PARTYBRANCHID AND OBJECTTYPEID=-1899999839 AND MADDRESS.COUNTRYID=MCOUNTRY.COUNTRYID) ADDRESS,
             MUSER i,MUSER j,MPAYPERIOD payperiod
      WHERE  A.employeeid = b.employeeid
             AND A.POSTINGPOSITIONID = C.POSTINGPOSITIONID
             AND c.MMdetailid = d.DOCUMENTDETAILID
             AND d.allocationid = E.allocationid
             AND A.workTypeid = f.GCMID
             AND A.TIMESHEETID <> -1
             AND d.DOCUMENTID =g.DOCUMENTID
             AND a.Payperiodid =h.Payperiodid
             AND g.PARTYID =party.PARTYID 
             AND g.PARTYBRANCHID =partybranch.PARTYBRANCHID 
             and a.CREATEDBYID=i.USERID
             and a.MODIFIEDBYID=j.USERID
             and a.PAYPERIODID=payperiod.PAYPERIODID
             and a.POSTEDFROMTYPE=3--Always TimeSheet
";
                queryStr = queryStr + @"
 and A.TIMESHEETID in(" + TimeSheetId.ToString() + @")
";
                queryStr = queryStr + @"
GROUP  BY A.TIMESHEETID,
                      A.MONTHLYATTENDANCENUMBER,
                      B.EmployeeId,
                      B.EmployeeCode,
                      B.EmployeeName,
                      e.DESCRIPTION,
                      f.GCMCODE,
                      f.GCMName,
                      c.FromDate,
                      C.TODATE,
                      party.PARTYNAME,
                      address.COUNTRYNAME,
                      i.USERNAME,
                      a.CREATEDON,
                      j.USERNAME,
                      a.MODIFIEDON,
                      a.STATUS,party.PartyId ,partybranch.PartyBranchId,e.AllocationId
";

                CrewTimesheetStatusDTOs = QueryLoad.ExceuteSelectQuery<CrewTimesheetStatusDTO>(queryStr, LoginDTO);
                // The grouped query needs every joined master row and POSTEDFROMTYPE 3. A
                // timesheet lacking either yields no row there but may still have daily
                // attendance, and the fallback count lets its history be read.
                if (CrewTimesheetStatusDTOs.Count == 0)
                {
                    // validation to check record in payroll tool
                    queryStr = @"	select count(TIMESHEETID) from TDAILYATTENDANCE  where TIMESHEETID=:timesheetid";
                    queryStr = queryStr.Replace(":timesheetid", TimeSheetId.ToString());
                    int count = QueryLoad.TotalCountSqlNew(queryStr, LoginDTO, true);

                    if (count == 0)
                    {
                        throw new Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes.MethodNotAllowedException("TimeSheet is not found..");
                    }
                }
                // Fnactivitihistory is called with user code NONE and this timesheet's id, and
                // rows come back ordered by ObjectId, then Slno descending. COMMENTTIME is the
                // style-6 date with dashes, a space, and hours and minutes.
                queryStr = @"SELECT PROC_INST_ID_,
            OBJECTID,
            DOCUMENTNUMBER,
            ASSIGNEE,
            STATUS,
            COMMENT,
            Replace(CONVERT (VARCHAR(20), CommentTime, 6), ' ', '-') + ' ' + CONVERT(VARCHAR(5), CommentTime, 108) as COMMENTTIME,
            SlNO 
		    FROM   Fnactivitihistory(':usercode', ':dbname', 'TIMESHEETDTO', :objectid)
		    ORDER  BY ObjectId,
                  Slno DESC
";
                queryStr = queryStr.Replace(":usercode", "NONE");
                queryStr = queryStr.Replace(":dbname", LoginDTO.DatabaseName);
                queryStr = queryStr.Replace(":objectid", TimeSheetId.ToString());
                CrewTimesheetActivitiHistoryDTOs = QueryLoad.ExceuteSelectQueryForActiviti<CrewTimesheetActivitiHistoryDTO>(queryStr, LoginDTO);

                for (int d = 0; d < CrewTimesheetActivitiHistoryDTOs.Count; d++)
                {
                    CrewTimesheetHistoryOutPutDTO CrewTimesheetHistoryOutPutDTO = new CrewTimesheetHistoryOutPutDTO();
                    // The assignee prefix is stripped as in GetCrewTimeSheet. Here, though, an
                    // unknown user does not throw: the entry leaves Name and Organisation unset
                    // and still receives its comment, status and time.
                    string assigneeUserCode = CrewTimesheetActivitiHistoryDTOs[d].ASSIGNEE.ToUpper().Replace(LoginDTO.DatabaseName.ToUpper() + "..", "");
                    IList<User> Users = QueryLoad.GetCondition<User>("Code", assigneeUserCode, Evrenia.FrameworkDAL.Criteria.CommonCriteria.OperationType.Equal, LoginDTO);
                    if (Users.Count > 0)
                    {
                        CrewTimesheetHistoryOutPutDTO.Name = Users[0].Name;
                        // Organisation depends on UserType. Type 0 uses the user's own work OU.
                        // Type 1 loads the Employee whose id equals the user id and uses that
                        // employee's work OU. Type 2 uses the party of the user's work party
                        // branch. Any other type leaves Organisation unset.
                        if (Users[0].UserType == 0)
                        {
                            OrganizationUnit OrganizationUnit = QueryLoad.Get<OrganizationUnit>(Users[0].WorkOuId, LoginDTO);
                            CrewTimesheetHistoryOutPutDTO.Organisation = OrganizationUnit.Name;
                        }
                        else if (Users[0].UserType == 1)
                        {
                            Evrenia.PayrollDAL.Poco.Employee Employee = QueryLoad.Get<Evrenia.PayrollDAL.Poco.Employee>(Users[0].Id, LoginDTO);
                            OrganizationUnit OrganizationUnit = QueryLoad.Get<OrganizationUnit>(Employee.WorkOU.Id, LoginDTO);
                            CrewTimesheetHistoryOutPutDTO.Organisation = OrganizationUnit.Name;
                        }
                        else if (Users[0].UserType == 2)
                        {
                            Evrenia.AccountsDAL.Poco.PartyBranch PartyBranch = QueryLoad.Get<Evrenia.AccountsDAL.Poco.PartyBranch>(Users[0].WorkPartyBranchId, LoginDTO);
                            CrewTimesheetHistoryOutPutDTO.Organisation = PartyBranch.PartyBranchParty.Name;
                        }
                    }

                    CrewTimesheetHistoryOutPutDTO.Comment = CrewTimesheetActivitiHistoryDTOs[d].COMMENT;
                    CrewTimesheetHistoryOutPutDTO.Status = CrewTimesheetActivitiHistoryDTOs[d].STATUS;
                    CrewTimesheetHistoryOutPutDTO.TimeStamp = CrewTimesheetActivitiHistoryDTOs[d].COMMENTTIME;
                    CrewTimesheetHistoryOutPutDTOs.Add(CrewTimesheetHistoryOutPutDTO);
                }


                return CrewTimesheetHistoryOutPutDTOs;


            }


            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Returns a paged, de-duplicated list of crew members with timesheet attendance under one
        /// client. The list can be narrowed by branch, project, crew name, project name and a
        /// period. PartyId must be in the first criteria section; it is read here only to enforce
        /// that, while ApplyCrewSeleclistFilter adds the actual party filter. Rows are first
        /// written into the session temp table #temp, then paged from it with a second call on the
        /// same QueryLoad.
        /// </summary>
        public IList<EmployeePicklistDTO> CrewSelectListBasedOnClient(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)

        {
            IGenericLazyLoadingFrameDAL QueryLoad = null;
            int PartyId = -1;
            string queryStr = "";
            string fromdateperiod = "";
            string todateperiod = "";
            IList<EmployeePicklistDTO> PicklistDTO = null;

            try
            {
                // fetch partyid from criteria
                if (CriteriaDTO != null)
                {
                    for (int j = 0; j < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; j++)
                    {
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldName.ToLower() == "partyid".ToLower())
                        {
                            PartyId = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldName.ToLower() == "PeriodFrom".ToLower())
                        {
                            fromdateperiod = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldName.ToLower() == "PeriodTo".ToLower())
                        {
                            todateperiod = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldValue);
                        }
                    }

                }
                // PartyId stays -1 when CriteriaDTO is null or lacks the field, so the list is
                // never built across all clients.
                if (PartyId == -1)
                {
                    throw new Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes.MethodNotAllowedException("Party must be sent for getting employee..");
                }
                //get crew details
                QueryLoad = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                // The inner select joins each timesheet attendance row a to every attendance row c
                // on the same posting position. Through c it reaches the deployment line, its
                // header (party and branch), the posting position's plan dates and the allocation.
                // DISTINCT on the three employee columns collapses the many rows each employee
                // produces, so someone working several projects for the client appears once.
                queryStr = @"SELECT DISTINCT EmployeeId,
              EmployeeCode,
              EmployeeName
              into #temp
		        FROM   (SELECT b.EmployeeId,
                                   b.EmployeeCode,
                                   b.EmployeeName,
                                   e.PARTYID,
                                   e.PARTYBRANCHID,
                                   d.ALLOCATIONID,
                                   ALLOC.ALLOCATIONNAME,
                                   ALLOC.DESCRIPTION,
    					           f.PLANFROMDATE,
    					           f.PLANTODATE
               FROM   Tmonthlyattendance a,
                     Memployee b,
                     TMONTHLYATTENDANCE c,
                     TMMDetail d,
                     TMMHEAD e,
    	             TPOSTINGPOSITION f,
    	             MALLOCATION ALLOC
            WHERE  A.employeeid = b.employeeid
                   AND A.POSTINGPOSITIONID = C.POSTINGPOSITIONID
                   AND c.MMdetailid = d.DOCUMENTDETAILID
                   AND d.DOCUMENTID = e.DOCUMENTID
                   AND c.POSTINGPOSITIONID = f.POSTINGPOSITIONID
                   AND D.ALLOCATIONID = ALLOC.ALLOCATIONID
                   AND a.TIMESHEETID<>-1
               )vvv
             WHERE 1=1 
";
                // The criteria columns use the derived-table alias vvv, so the filters must go on
                // the outer WHERE; that is why this call comes after the closing vvv WHERE 1=1.
                queryStr = ApplyCrewSeleclistFilter(queryStr, CriteriaDTO, LoginDTO);
                // Overlap test: the posting ends on or after the period starts and starts on or
                // before the period ends, as written with PeriodFrom against PLANTODATE.
                if (fromdateperiod != "")
                {
                    queryStr = queryStr + @"
 and vvv.PLANTODATE>='" + EscapeSqlLiteral(fromdateperiod) + @"'
";
                }

                if (todateperiod != "")
                {
                    queryStr = queryStr + @"
 and vvv.PLANFROMDATE<='" + EscapeSqlLiteral(todateperiod) + @"'
";
                }
                // The SELECT INTO returns no rows. #temp then exists only on this session's
                // connection, and the paged read below relies on that.
                QueryLoad.ExceuteQuery(queryStr, LoginDTO);

                queryStr = @"SELECT EmployeeId as Id,
             EmployeeCode as Code,
             EmployeeName as Name
             from #temp
";
                // Paging runs on #temp after DISTINCT, so FirstNumber and MaxResult count distinct
                // employees rather than raw attendance rows.
                PicklistDTO = QueryLoad.ExceuteSelectQuerySameSession<EmployeePicklistDTO>(queryStr, LoginDTO, FirstNumber, MaxResult);

                QueryLoad.Commit();
                return PicklistDTO;
            }
            catch (Exception exc)
            {
                if (QueryLoad != null)
                    QueryLoad.Rollback();
                throw exc;
            }
            finally
            {
                QueryLoad = null;
                queryStr = null;
                fromdateperiod = null;
                todateperiod = null;
                PicklistDTO = null;

            }
        }
        /// <summary>
        /// Maps criteria fields to columns of the derived table vvv for the three select-list
        /// builders. ProjectId filters by allocation id and ProjectName by allocation name.
        /// PeriodFrom and PeriodTo are not in the table, so callers apply them by hand. A null
        /// CriteriaDTO returns the text unchanged.
        /// </summary>
        public string ApplyCrewSeleclistFilter(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    string[,] Prop = { { "PartyId", "vvv.PartyId" }, { "PartyBranchId", "vvv.PartyBranchId" }, { "ProjectId", "vvv.AllocationId" },{"CrewName", "vvv.EmployeeName" }, { "ProjectName", "vvv.ALLOCATIONNAME" } };
                    Hql = CommonFunctionFrameDAL.ApplyCriteria(Hql, Prop, CriteriaDTO, LoginDTO);
                }
                return Hql;
            }
            catch (Exception exc)
            {
                throw exc;
            }
            finally
            {
                CommonFunctionFrameDAL = null;
            }
        }

        /// <summary>
        /// Same flow as CrewSelectListBasedOnClient, except the distinct rows are allocations (id,
        /// name, description) that the client's timesheet attendance was booked against. The same
        /// PartyId requirement, filters, period overlap and temp-table paging apply.
        /// </summary>
        public IList<Evrenia.AdminDAL.DTO.MAllocation.MAllocationPicklistDTO> ProjectSelectListBasedOnClient(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            IGenericLazyLoadingFrameDAL QueryLoad = null;
            int PartyId = -1;
            string queryStr = "";
            string fromdateperiod = "";
            string todateperiod = "";
            IList<Evrenia.AdminDAL.DTO.MAllocation.MAllocationPicklistDTO> PicklistDTO = null;

            try
            {
                // fetch partyid from criteria
                if (CriteriaDTO != null)
                {
                    for (int j = 0; j < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; j++)
                    {
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldName.ToLower() == "partyid".ToLower())
                        {
                            PartyId = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldName.ToLower() == "PeriodFrom".ToLower())
                        {
                            fromdateperiod = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldName.ToLower() == "PeriodTo".ToLower())
                        {
                            todateperiod = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldValue);
                        }
                    }

                }
                if (PartyId == -1)
                {
                    throw new Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes.MethodNotAllowedException("Party must be sent for getting employee..");
                }
                QueryLoad = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                // Only the outer column list differs from the crew query. DISTINCT now runs on
                // allocation id, name and description, so a project worked by many crew members
                // appears once.
                queryStr = @"SELECT DISTINCT ALLOCATIONID,
               ALLOCATIONNAME,
               DESCRIPTION
               into #temp
             FROM   (SELECT b.EmployeeId,
                                    b.EmployeeCode,
                                    b.EmployeeName,
                                    e.PARTYID,
                                    e.PARTYBRANCHID,
                                    d.ALLOCATIONID,
                                    ALLOC.ALLOCATIONNAME,
                                    ALLOC.DESCRIPTION,
         					        f.PLANFROMDATE,
         					        f.PLANTODATE
                FROM   Tmonthlyattendance a,
                      Memployee b,
                      TMONTHLYATTENDANCE c,
                      TMMDetail d,
                      TMMHEAD e,
         	          TPOSTINGPOSITION f,
         	          MALLOCATION ALLOC
             WHERE  A.employeeid = b.employeeid
                    AND A.POSTINGPOSITIONID = C.POSTINGPOSITIONID
                    AND c.MMdetailid = d.DOCUMENTDETAILID
                    AND d.DOCUMENTID = e.DOCUMENTID
                    AND c.POSTINGPOSITIONID = f.POSTINGPOSITIONID
                    AND D.ALLOCATIONID = ALLOC.ALLOCATIONID
                    AND a.TIMESHEETID<>-1
                )vvv
              WHERE 1=1
";
                queryStr = ApplyCrewSeleclistFilter(queryStr, CriteriaDTO, LoginDTO);
                if (fromdateperiod != "")
                {
                    queryStr = queryStr + @"
 and vvv.PLANTODATE>='" + EscapeSqlLiteral(fromdateperiod) + @"'
";
                }

                if (todateperiod != "")
                {
                    queryStr = queryStr + @"
 and vvv.PLANFROMDATE<='" + EscapeSqlLiteral(todateperiod) + @"'
";
                }
                // The INTO statement and the paged read stay on the same QueryLoad, as in the crew
                // list, because #temp lives only on that session.
                QueryLoad.ExceuteQuery(queryStr, LoginDTO);

                queryStr = @"SELECT ALLOCATIONID as Id,
                 ALLOCATIONNAME as Name,
                 DESCRIPTION as Description
                 from #temp
";
                PicklistDTO = QueryLoad.ExceuteSelectQuerySameSession<Evrenia.AdminDAL.DTO.MAllocation.MAllocationPicklistDTO>(queryStr, LoginDTO, FirstNumber, MaxResult);

                QueryLoad.Commit();
                return PicklistDTO;
            }
            catch (Exception exc)
            {
                if (QueryLoad != null)
                    QueryLoad.Rollback();
                throw exc;
            }
            finally
            {
                QueryLoad = null;
                queryStr = null;
                fromdateperiod = null;
                todateperiod = null;
                PicklistDTO = null;

            }
        }

        /// <summary>
        /// Same flow again, returning the distinct work types of the client's timesheet attendance.
        /// Each comes from attendance row c's WORKTYPEID, looked up in MGCM.
        /// </summary>
        public IList<GcmPicklistDTO> WorkTypeSelectListBasedOnClient(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            IGenericLazyLoadingFrameDAL QueryLoad = null;
            int PartyId = -1;
            string queryStr = "";
            string fromdateperiod = "";
            string todateperiod = "";
            IList<GcmPicklistDTO> PicklistDTO = null;

            try
            {
                // fetch partyid from criteria
                if (CriteriaDTO != null)
                {
                    for (int j = 0; j < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; j++)
                    {
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldName.ToLower() == "partyid".ToLower())
                        {
                            PartyId = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldName.ToLower() == "PeriodFrom".ToLower())
                        {
                            fromdateperiod = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldName.ToLower() == "PeriodTo".ToLower())
                        {
                            todateperiod = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldValue);
                        }
                    }

                }
                if (PartyId == -1)
                {
                    throw new Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes.MethodNotAllowedException("Party must be sent for getting employee..");
                }
                QueryLoad = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                // A work type is included only when its MGCM row carries the GcmTypeId in the
                // join, so a WORKTYPEID pointing at a master row of another type drops out.
                // ALLOCATIONID stays in vvv, so a ProjectId criterion still applies.
                queryStr = @"SELECT DISTINCT GCMID,
             GCMCODE,
             GCMName
              into #temp
           FROM   (SELECT b.EmployeeId,
                                  b.EmployeeCode,
                                  b.EmployeeName,
                                  e.PARTYID,
                                  e.PARTYBRANCHID,
                                  d.ALLOCATIONID,
                                  c.WORKTYPEID as GCMID,
                                  gcm.GCMCODE,
                                  gcm.GCMNAME,
       					          f.PLANFROMDATE,
       					          f.PLANTODATE
              FROM   Tmonthlyattendance a,
                    Memployee b,
                    TMONTHLYATTENDANCE c,
                    TMMDetail d,
                    TMMHEAD e,
       	         TPOSTINGPOSITION f,
       	         MGCM gcm
           WHERE  A.employeeid = b.employeeid
                  AND A.POSTINGPOSITIONID = C.POSTINGPOSITIONID
                  AND c.MMdetailid = d.DOCUMENTDETAILID
                  AND d.DOCUMENTID = e.DOCUMENTID
                  AND c.POSTINGPOSITIONID = f.POSTINGPOSITIONID
                  AND C.WORKTYPEID = gcm.GCMID and gcm.GcmTypeId=-1399999995
                  AND a.TIMESHEETID<>-1
              )vvv
            WHERE 1=1
";
                queryStr = ApplyCrewSeleclistFilter(queryStr, CriteriaDTO, LoginDTO);
                if (fromdateperiod != "")
                {
                    queryStr = queryStr + @"
 and vvv.PLANTODATE>='" + EscapeSqlLiteral(fromdateperiod) + @"'
";
                }

                if (todateperiod != "")
                {
                    queryStr = queryStr + @"
 and vvv.PLANFROMDATE<='" + EscapeSqlLiteral(todateperiod) + @"'
";
                }
                QueryLoad.ExceuteQuery(queryStr, LoginDTO);

                queryStr = @"SELECT GCMID as Id,
             GCMCODE as Code,
             GCMNAME as Name
             from #temp
";
                PicklistDTO = QueryLoad.ExceuteSelectQuerySameSession<GcmPicklistDTO>(queryStr, LoginDTO, FirstNumber, MaxResult);

                QueryLoad.Commit();
                return PicklistDTO;
            }
            catch (Exception exc)
            {
                if (QueryLoad != null)
                    QueryLoad.Rollback();
                throw exc;
            }
            finally
            {
                QueryLoad = null;
                queryStr = null;
                fromdateperiod = null;
                todateperiod = null;
                PicklistDTO = null;

            }
        }

        /// <summary>
        /// Builds the monthly attendance grid for one pay period. Each row is one combination of
        /// employee, wage rule version, work type and work subtype, taken from posting positions
        /// that overlap the period and have a wage rule in force. Each row carries any attendance
        /// already saved for that combination. PayPeriodId must come from the criteria. The first
        /// query writes the grid into #tempServiceAttendance; the second adds employee code and
        /// name, applies the pay configuration filter and pages. Rows with a saved record then
        /// receive that record's addon list.
        /// </summary>
        public IList<MonthlyAttendanceDTO> GetPostingPositionBasedMonthlyAttendaceWithWageRule(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            IGenericLazyLoadingFrameDAL QueryLoad = null;
            int PayPeriodId = -1;
            string queryStr = "";
            IList<MonthlyAttendanceDTO> MonthlyAttendanceDTOxs = null;
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                // fetch payperiodid from criteria
                if (CriteriaDTO != null)
                {
                    for (int j = 0; j < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; j++)
                    {
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldName.ToLower() == "payperiodid".ToLower())
                        {
                            PayPeriodId = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldValue);
                        }
                    }

                }
                // PayPeriodId fills the query placeholders directly, so a missing one stops the
                // call before a session is opened.
                if (PayPeriodId == -1)
                {
                    throw new Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes.MethodNotAllowedException("PayPeriod must be mandatory..");
                }
                QueryLoad = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                // The wage group OUTER APPLY finds wage rule lines for the posting position's
                // employee and work type under the child service rules of the deployment line's
                // service rule. It keeps versions whose effective window contains the pay period's
                // first or last day. The final WHERE condition on WAGERULEVERSIONID drops posting
                // positions for which no version is found.
                queryStr = @"SELECT 
             Isnull(wagegroup.WAGERULEVERSIONID, -1) as WageRuleVersionId,
             Max(wagegroup.EFFECTIVEFROM) as WageGroupEffectiveFrom,
             Max(wagegroup.EFFECTIVETO) as WageGroupEffectiveTo,
             Isnull(wagegroup.WAGERATE, 0) as WageRate,
             Max(Isnull(monthlyid.MONTHLYATTENDANCEID, 0)) AS MonthlyAttendanceId,
             Max(isnull(monthlyid.MONTHLYATTENDANCENUMBER,'')) as MonthlyAttendanceMonthlyAttendanceNumber,
             Max(Isnull(monthlyid.WORKTYPEID, postposition.WORKTYPEID)) AS WorkTypeId,
             worktype.GCMNAME as WorkTypeName,
             Isnull(worksubtype.GCMID, -1) AS WorkSubTypeId,
             worksubtype.GCMNAME as WorkSubTypeName,
             :ouid                                 AS OUId,
             :payperiodid                                 AS PayPeriodId,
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
                 END   END                                      AS MonthlyAttendanceAttendanceToDate
           into #tempServiceAttendance 
          FROM   TPOSTINGPOSITION postposition
                   cross apply(select bbb.CATEGORYID from Tmmdetail aaa,MITEM bbb where aaa.documentdetailid=postposition.MMDetailid and aaa.itemid=bbb.itemid) cat
                 LEFT OUTER JOIN TMONTHLYATTENDANCE monthly
                   ON ( postposition.EMPLOYEEID = monthly.EMPLOYEEID
                        AND postposition.MMDETAILID = monthly.MMDETAILID
                        AND postposition.POSTINGPOSITIONID = monthly.POSTINGPOSITIONID
                        AND monthly.PAYPERIODID = :payperiodid )
                 LEFT OUTER JOIN Mpayperiod payperiod
                   ON( payperiod.PAYPERIODID = :payperiodid )
                 OUTER apply (SELECT c.WAGERULEVERSIONID,
                                     c.EFFECTIVEFROM,
                                     c.EFFECTIVETO,c.WAGERATE,C.WORKSUBTYPEID
                              FROM   TMMDETAIL a,                                    
                                     VWAGERULEANDDETAIL c,
                                     MSERVICERULE d          
                              WHERE  a.DOCUMENTDETAILID = postposition.MMDETAILID                                   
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
              AND monthlyid.PAYPERIODID = :payperiodid
		  	   and monthlyid.ATTENDANCEFROMDATE >=  wagegroup.EFFECTIVEFROM
		  	   and monthlyid.ATTENDANCETODATE <= wagegroup.EFFECTIVETO
          	    ),
                 MGCM worktype,MGCM worksubtype,MOULEVELSETTING oulevel
          WHERE  1 = 1
            and postposition.FROMDATE <=payperiod.todate
            and postposition.todate>=payperiod.fromdate
           AND oulevel.OUID=:ouid
           AND isnull(monthlyid.WORKTYPEID, postposition.WORKTYPEID)=worktype.GCMID 
            AND ISNULL(MONTHLYID.WORKSUBTYPEID, CASE WHEN  WAGEGROUP.WORKSUBTYPEID=-1 THEN OULEVEL.WORKSUBTYPEID ELSE  WAGEGROUP.WORKSUBTYPEID END )=WORKSUBTYPE.GCMID  
           and  Isnull(wagegroup.WAGERULEVERSIONID, -1)<>-1
";
                // An existing attendance row keeps its own dates. Otherwise the from date is the
                // later of the pay period start and the wage version start, and the to date is the
                // earlier of the period end and the version end. For a period of days 1 to 30 and
                // a version starting on day 10, a new row spans day 10 to day 30. Missing values
                // default to MonthlyAttendanceId 0, an empty number, status 1 and zero day counts.
                queryStr = queryStr.Replace(":ouid", LoginDTO.WorkOUId.ToString());
                // Both placeholders appear in several places, in the select list and in the joins,
                // and Replace substitutes every occurrence with the int's text.
                queryStr = queryStr.Replace(":payperiodid", PayPeriodId.ToString());

                // A saved row's own work subtype wins. Otherwise the wage line's subtype is used,
                // unless it is -1, in which case this OU's default subtype from MOULEVELSETTING
                // applies. Criteria go in here, before GROUP BY is appended, because their columns
                // (postposition and cat) exist only in this first query.
                queryStr = ApplyGetPostingPositionBasedMonthlyAttendaceWithWageRule(queryStr, CriteriaDTO, LoginDTO);

                // Grouping by employee, version, rate, work type and subtype gives one grid row
                // per combination. MMDetailId, posting position and saved values are reduced with
                // Max.
                queryStr = queryStr + @"GROUP  BY postposition.employeeid,Isnull(wagegroup.WAGERULEVERSIONID, -1),Isnull(wagegroup.WAGERATE, 0),worktype.GCMNAME,Isnull(worksubtype.GCMID, -1),worksubtype.GCMNAME,worktype.SORTORDER order by worktype.SORTORDER ";
                
                // Runs the SELECT INTO. The second query then reads #tempServiceAttendance through
                // the same QueryLoad.
                QueryLoad.ExceuteQuery(queryStr, LoginDTO);

                queryStr = @"SELECT 
              a.WageRuleVersionId as  WageRuleVersionId,
              a.WageGroupEffectiveFrom as WageGroupEffectiveFrom,
              a.WageGroupEffectiveTo  as WageGroupEffectiveTo,
              a.WageRate  as WageRate,
              a.MonthlyAttendanceId AS MonthlyAttendanceId,
              a.MonthlyAttendanceMonthlyAttendanceNumber as MonthlyAttendanceMonthlyAttendanceNumber,
              a.WorkTypeId  AS WorkTypeId,
              a.WorkTypeName as WorkTypeName,
              a.WorkSubTypeId AS WorkSubTypeId,
              a.WorkSubTypeName as WorkSubTypeName,
              a.OUId                              AS OUId,
              a.PayPeriodId                       AS PayPeriodId,
              emp.EMPLOYEECODE as EmployeeCode,
              emp.EMPLOYEENAME as EmployeeName,
              a.EmployeeId as EmployeeId,
              CAST((Isnull(a.MonthlyAttendanceWorkedDays, 0)) as DOUBLE PRECISION) as MonthlyAttendanceWorkedDays,
              CAST((Isnull(a.MonthlyAttendancePresentDays, 0)) as DOUBLE PRECISION) as MonthlyAttendancePresentDays,
              CAST((Isnull(a.MonthlyAttendanceOTDays, 0)) as DOUBLE PRECISION) as MonthlyAttendanceOTDays,
              CAST((Isnull(a.MonthlyAttendanceHolidays, 0)) as DOUBLE PRECISION) as MonthlyAttendanceHolidays,
              CAST((Isnull(a.MonthlyAttendanceWeeklyOff, 0)) as DOUBLE PRECISION) as MonthlyAttendanceWeeklyOff,
              a.MMDetailId as MMDetailId,
              a.POSTINGPOSITIONID as PostingPositionId,
              a.MonthlyAttendanceStatus as MonthlyAttendanceStatus,                   
              a.MonthlyAttendanceAttendanceFromDate       AS MonthlyAttendanceAttendanceFromDate,
              a.MonthlyAttendanceAttendanceToDate         AS MonthlyAttendanceAttendanceToDate
            from #tempServiceAttendance a, Memployee emp 
            Where 1=1 
            and a.EmployeeId=emp.EmployeeId 
";

                // PayConfigurationId can be filtered only here, where Memployee emp is joined; the
                // first query has no emp alias.
                queryStr = ApplyGetPostingPositionBasedMonthlyAttendaceWithWageRuleSecondQuery(queryStr, CriteriaDTO, LoginDTO);

                MonthlyAttendanceDTOxs = QueryLoad.ExceuteSelectQuerySameSession<Evrenia.PayrollDAL.DTO.MonthlyAttendance.MonthlyAttendanceDTO>(queryStr, LoginDTO, FirstNumber, MaxResult);

                // For rows with a saved record (id not 0), the entity is loaded and converted with
                // GenericConversionPocoToDTo to obtain its addon list. FeAddon is set from the
                // entity's GetAddon by index, which assumes the converted list has the same order
                // and length as the entity's list. The grid row's addon list is then replaced with
                // the converted one.
                for (int i = 0; i < MonthlyAttendanceDTOxs.Count; i++)
                {
                    if (MonthlyAttendanceDTOxs[i].MonthlyAttendanceId != 0)
                    {
                        Evrenia.PayrollDAL.Poco.MonthlyAttendance MonthlyAttendancex = QueryLoad.Get<Evrenia.PayrollDAL.Poco.MonthlyAttendance>(MonthlyAttendanceDTOxs[i].MonthlyAttendanceId, LoginDTO);

                        MonthlyAttendanceDTO MonthlyAttendanceDTOx = CommonFunctionFrameDAL.GenericConversionPocoToDTo<MonthlyAttendanceDTO>(MonthlyAttendancex);

                        for (int arr = 0; arr < MonthlyAttendanceDTOx.TMonthlyAttendanceAddon.Count; arr++)
                        {
                            MonthlyAttendanceDTOx.TMonthlyAttendanceAddon[arr].FeAddon = MonthlyAttendancex.TMonthlyAttendanceAddon[arr].GetAddon;
                        }
                        MonthlyAttendanceDTOxs[i].TMonthlyAttendanceAddon = MonthlyAttendanceDTOx.TMonthlyAttendanceAddon;
                    }
                }
                QueryLoad.Commit();

                return MonthlyAttendanceDTOxs;

            }
            catch (Exception exc)
            {
                if (QueryLoad != null)
                    QueryLoad.Rollback();
                throw exc;
            }
            finally
            {
                QueryLoad = null;
                queryStr = null;
                MonthlyAttendanceDTOxs = null;
                CommonFunctionFrameDAL = null;
            }
        }


        /// <summary>
        /// Returns saved monthly attendance rows joined to employee, work type, work subtype, wage
        /// rule version and deployment header, without building a grid from posting positions.
        /// PayPeriodId must be among the criteria, but the period filter itself comes from the
        /// PayperiodId entry in ApplyGetPostingPositionBasedMonthlyAttendaceStandardDataLoad. Saved
        /// rows then receive their addon lists the same way as in
        /// GetPostingPositionBasedMonthlyAttendaceWithWageRule.
        /// </summary>
        public IList<MonthlyAttendanceDTO> GetMonthlyAttendaceStandardDataLoad(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            IGenericLazyLoadingFrameDAL QueryLoad = null;
            int PayPeriodId = -1;
            string queryStr = "";
            IList<MonthlyAttendanceDTO> MonthlyAttendanceDTOxs = null;
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                // fetch payperiodid from criteria
                if (CriteriaDTO != null)
                {
                    for (int j = 0; j < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; j++)
                    {
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldName.ToLower() == "payperiodid".ToLower())
                        {
                            PayPeriodId = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldValue);
                        }
                    }

                }
                if (PayPeriodId == -1)
                {
                    throw new Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes.MethodNotAllowedException("PayPeriod must be mandatory..");
                }
                // In the query below, effective dates come from the wage rule version when
                // WAGERULEVERSIONID is not -1, and fall back to the row's own attendance dates
                // otherwise. The cat CROSS APPLY exposes the item category of the deployment line
                // so a CategoryId criterion can filter on it. A row whose line finds no item
                // category is dropped, since CROSS APPLY keeps only rows with a match.
                QueryLoad = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);

                // Query 1

                queryStr = @"SELECT
               a.WageRuleVersionId as  WageRuleVersionId, 
               case when a.WAGERULEVERSIONID<>-1 then  e.EFFECTIVEFROM else a.ATTENDANCEFROMDATE  end  as WageGroupEffectiveFrom, 
               case when a.WAGERULEVERSIONID<>-1 then  e.EFFECTIVETO else a.ATTENDANCETODATE  end  as WageGroupEffectiveTo,       
               e.WageRate  as WageRate, 
               a.MonthlyAttendanceId AS MonthlyAttendanceId, 
               a.MONTHLYATTENDANCENUMBER as MonthlyAttendanceMonthlyAttendanceNumber, 
               a.WorkTypeId  AS WorkTypeId, 
               c.GCMNAME as WorkTypeName, 
               a.WorkSubTypeId AS WorkSubTypeId, 
               d.GCMNAME as WorkSubTypeName, 
               a.OUId                              AS OUId, 
               a.PayPeriodId                       AS PayPeriodId, 
               emp.EMPLOYEECODE as EmployeeCode, 
               emp.EMPLOYEENAME as EmployeeName, 
               a.EmployeeId as EmployeeId, 
               CAST((Isnull(a.WORKEDDAYS, 0)) as DOUBLE PRECISION) as MonthlyAttendanceWorkedDays, 
               CAST((Isnull(a.PRESENTDAYS, 0)) as DOUBLE PRECISION) as MonthlyAttendancePresentDays, 
               CAST((Isnull(a.OTDAYS, 0)) as DOUBLE PRECISION) as MonthlyAttendanceOTDays, 
               CAST((Isnull(a.HOLIDAYS, 0)) as DOUBLE PRECISION) as MonthlyAttendanceHolidays, 
               CAST((Isnull(a.WEEKLYOFF, 0)) as DOUBLE PRECISION) as MonthlyAttendanceWeeklyOff, 
               a.MMDetailId as MMDetailId, 
               a.POSTINGPOSITIONID as PostingPositionId, 
               a.STATUS as MonthlyAttendanceStatus,      
               a.ATTENDANCEFROMDATE       AS MonthlyAttendanceAttendanceFromDate, 
               a.ATTENDANCETODATE         AS MonthlyAttendanceAttendanceToDate 
             from TMONTHLYATTENDANCE a
              cross apply(select bbb.CATEGORYID from Tmmdetail aaa,MITEM bbb where aaa.documentdetailid=a.MMDetailId and aaa.itemid=bbb.itemid) cat
              ,Memployee emp,MGCM c,MGCM d,MWAGERULEVERSION e,TMMDETAIL f,TMMHEAD G
             Where 1=1
              and a.EmployeeId=emp.EmployeeId  
              and a.WORKTYPEID=c.GCMID
              and a.WORKSUBTYPEID=d.GCMID
              and a.WAGERULEVERSIONID=e.WAGERULEVERSIONID
              and a.MMDETAILID=f.DOCUMENTDETAILID
              and f.DOCUMENTID=g.DOCUMENTID
";

                queryStr = ApplyGetPostingPositionBasedMonthlyAttendaceStandardDataLoad(queryStr, CriteriaDTO, LoginDTO);

                // Paging is applied to this single query directly; there is no grouping step, so
                // no temp table is needed.
                MonthlyAttendanceDTOxs = QueryLoad.ExceuteSelectQuerySameSession<Evrenia.PayrollDAL.DTO.MonthlyAttendance.MonthlyAttendanceDTO>(queryStr, LoginDTO, FirstNumber, MaxResult);

                for (int i = 0; i < MonthlyAttendanceDTOxs.Count; i++)
                {
                    if (MonthlyAttendanceDTOxs[i].MonthlyAttendanceId != 0)
                    {
                        Evrenia.PayrollDAL.Poco.MonthlyAttendance MonthlyAttendancex = QueryLoad.Get<Evrenia.PayrollDAL.Poco.MonthlyAttendance>(MonthlyAttendanceDTOxs[i].MonthlyAttendanceId, LoginDTO);
                        MonthlyAttendanceDTO MonthlyAttendanceDTOx = CommonFunctionFrameDAL.GenericConversionPocoToDTo<MonthlyAttendanceDTO>(MonthlyAttendancex);
                        for (int arr = 0; arr < MonthlyAttendanceDTOx.TMonthlyAttendanceAddon.Count; arr++)
                        {
                            MonthlyAttendanceDTOx.TMonthlyAttendanceAddon[arr].FeAddon = MonthlyAttendancex.TMonthlyAttendanceAddon[arr].GetAddon;
                        }
                        MonthlyAttendanceDTOxs[i].TMonthlyAttendanceAddon = MonthlyAttendanceDTOx.TMonthlyAttendanceAddon;
                    }
                }
                QueryLoad.Commit();

                return MonthlyAttendanceDTOxs;

            }
            catch (Exception exc)
            {
                if (QueryLoad != null)
                    QueryLoad.Rollback();
                throw exc;
            }
            finally
            {
                QueryLoad = null;
                queryStr = null;
                MonthlyAttendanceDTOxs = null;
                CommonFunctionFrameDAL = null;
            }
        }

        /// <summary>
        /// Filter map for the grid's first query. Party, branch and deployment line come from the
        /// posting position, and the category comes from the cat apply.
        /// </summary>
        public string ApplyGetPostingPositionBasedMonthlyAttendaceWithWageRule(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    string[,] Prop = { { "PartyId", "postposition.PARTYID" }, { "PartyBranchId", "postposition.PARTYBRANCHID" }, { "MMDetailId", "postposition.MMDETAILID" }, { "CategoryId", "cat.CATEGORYID" } };
                    Hql = CommonFunctionFrameDAL.ApplyCriteria(Hql, Prop, CriteriaDTO, LoginDTO);
                }
                return Hql;
            }
            catch (Exception exc)
            {
                throw exc;
            }
            finally
            {
                CommonFunctionFrameDAL = null;
            }
        }


        /// <summary>
        /// Filter map for the grid's second query, the only one that joins Memployee, so
        /// PayConfigurationId is its single entry.
        /// </summary>
        public string ApplyGetPostingPositionBasedMonthlyAttendaceWithWageRuleSecondQuery(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    string[,] Prop = { { "PayConfigurationId", "emp.PAYCONFIGURATIONID" } };
                    Hql = CommonFunctionFrameDAL.ApplyCriteria(Hql, Prop, CriteriaDTO, LoginDTO);
                }
                return Hql;
            }
            catch (Exception exc)
            {
                throw exc;
            }
            finally
            {
                CommonFunctionFrameDAL = null;
            }
        }

        /// <summary>
        /// Filter map for the standard load. Party and branch come from the deployment header g.
        /// Pay configuration and pay period are filtered here as well, because this load has a
        /// single query.
        /// </summary>
        public string ApplyGetPostingPositionBasedMonthlyAttendaceStandardDataLoad(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    string[,] Prop = { { "PartyId", "g.PARTYID" }, { "PartyBranchId", "g.PARTYBRANCHID" }, { "MMDetailId", "a.MMDETAILID" }, { "CategoryId", "cat.CATEGORYID" }, { "PayConfigurationId", "emp.PAYCONFIGURATIONID" }, { "PayperiodId", "a.PAYPERIODID" } };
                    Hql = CommonFunctionFrameDAL.ApplyCriteria(Hql, Prop, CriteriaDTO, LoginDTO);
                }
                return Hql;
            }
            catch (Exception exc)
            {
                throw exc;
            }
            finally
            {
                CommonFunctionFrameDAL = null;
            }
        }
        /// <summary>
        /// For one crew account, lists each posting position that overlaps a monthly pay period in
        /// the requested range, clipped to that month, with the status of any timesheet filed
        /// inside the month. Dates are returned as day-month-year text with dashes. CrewAccountId,
        /// FromDate and ToDate are spliced in as literals through EscapeSqlLiteral, and a null
        /// argument fails on ToString before the query runs.
        /// </summary>
        public IList<CrewTimeSheetBasedonDateDTO> TimeSheetStatusBasedOnDeployerInput(string CrewAccountId, string FromDate, string ToDate, LoginDTO LoginDTO)
        {
            IList<CrewTimeSheetBasedonDateDTO> CrewTimeSheetBasedonDateDTOs = new List<CrewTimeSheetBasedonDateDTO>();
            IGenericLazyLoadingFrameDAL QueryLoad = null;
            string queryStr = "";
            try
            {
                // In the query below, wrapping APPLICABLEPAYCONFIGIDS in commas before the LIKE
                // makes each list entry match exactly. For the list 5,15 the test text is ,5,15,:
                // configuration 15 finds ,15,, configuration 5 finds ,5,, and configuration 1
                // finds no ,1,. Only pay periods with periodType 0 are considered.
                QueryLoad = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                // Dateadd(mm, Datediff(mm, 0, d), 0) rounds d down to the first of its month, and
                // the Dateadd(dd, -1, ...) form gives the last day of d's month. So a from date of
                // the 17th widens to the 1st, and a to date of the 17th widens to the month's end.
                // The output dates are clipped again to the pay period's month bounds. Status
                // codes map as follows: none shows Not Prepared, 0 Pending Verification, 1
                // Approved, 6 Pending Approval, 3 Rejected, and anything else '*'.
                queryStr = @"SELECT 
          isnull(postpos.postingpositionId,-1) as PostingPositionId,
          cast( b.DEPCODE as int)  AS CrewId,
          cast(b.CREWACCOUNTID   as varchar(30))     AS CrewAccountId,
          a.FIRSTNAME          AS FirstName,
          a.MIDDLENAME         AS MiddleName,
          a.LASTNAME           AS LastName,
          Replace(CONVERT(varchar, case when postpos.FromDate>=postpos.MonthFromDate then postpos.FromDate else postpos.MonthFromDate end  ,106),' ','-')  AS FromDate,
          Replace(CONVERT(varchar,case when postpos.ToDate<=postpos.MonthToDate then postpos.ToDate else postpos.MonthToDate end ,  106),' ','-')    AS ToDate,
          CASE Isnull(st.status, 99) WHEN 99 then 'Not Prepared' WHEN 0 THEN 'Pending Verification' WHEN 1 THEN 'Approved' WHEN 6 then 'Pending Approval' WHEN 3 then 'Rejected' else '*' end TimeSheetStatus,

         Replace(CONVERT(varchar, postpos.HitchStartDate ,106),' ','-')  AS HitchStartDate,
         Replace(CONVERT(varchar, postpos.HitchEndDate   ,106),' ','-')  AS HitchEndDate,

         Replace(CONVERT(varchar, isnull(vv.ATTENDANCEFROMDATE,'01-Jan-1899')  ,106),' ','-')  AS TimeSheetFilledFromDate,
         Replace(CONVERT(varchar, isnull(vv.ATTENDANCETODATE,'01-Jan-1899') ,  106),' ','-')   AS TimeSheetFilledToDate

        FROM   MEMPLOYEE a,
               MEMPLOYEEADDON b
               CROSS apply(SELECT aa.postingpositionId,
                                  CASE
                                    WHEN aa.FROMDATE >= Dateadd(mm, Datediff(mm, 0, ':fromdate'), 0) THEN aa.FROMDATE
                                    ELSE Dateadd(mm, Datediff(mm, 0, ':fromdate'), 0)
                                  END AS FromDate,
                                  CASE
                                    WHEN aa.TODATE <= Dateadd (dd, -1, Dateadd(mm, Datediff(mm, 0, ':todate') + 1, 0)) THEN aa.TODATE
                                    ELSE Dateadd (dd, -1, Dateadd(mm, Datediff(mm, 0, ':todate') + 1, 0))
                                  END AS ToDate,
                                 bb.FromDate as MonthFromDate,
                                 bb.ToDate as MonthToDate,
                                 aa.FROMDATE  as HitchStartDate,
                                 aa.TODATE    as HitchEndDate     
                           FROM   TPOSTINGPOSITION aa, Mpayperiod bb ,Memployee cc,  TMMDETAIL dd,TMMHEAD ee
                            WHERE  1=1
                            and aa.EMPLOYEEID =b.EMPLOYEEID
                            and aa.employeeid=cc.employeeid
                            and bb.fromdate<=':todate'
                            and bb.todate>=':fromdate'
                            and bb.periodType=0
                            and aa.MMDETAILID=dd.DOCUMENTDETAILID 
		                    and dd.DOCUMENTID=ee.DOCUMENTID      
		                  -- and b.PAYPERIODID=-1499999899
                           and ','+bb.APPLICABLEPAYCONFIGIDS+',' like '%,'+ cast(cc.payconfigurationid as varchar(20))+',%'
                            and bb.applicableouids like '%'+ cast(ee.ouid as varchar(20))+'%'        
               )postpos

               OUTER apply (SELECT TimeSheetId,
                                   Min(ATTENDANCEFROMDATE) AS ATTENDANCEFROMDATE,
                                   Max(ATTENDANCETODATE)   AS ATTENDANCETODATE
                            FROM   TMONTHLYATTENDANCE
                            WHERE  EMPLOYEEID = b.EMPLOYEEID
                                   AND postingpositionId = postpos.postingpositionId
                                   and WORKSUBTYPEID<>-1
                            GROUP  BY TIMESHEETID
                            HAVING Min(ATTENDANCEFROMDATE) >= postpos.Monthfromdate
                                   AND Max(ATTENDANCETODATE) <= postpos.MonthToDate)vv
               OUTER apply (SELECT TOP(1) aa.Status
                            FROM   TMONTHLYATTENDANCE aa
                            WHERE  aa.TIMESHEETID = vv.TIMESHEETID
                                   AND aa.POSTINGPOSITIONID = postpos.postingpositionId)st
        WHERE  a.EMPLOYEEID = b.EMPLOYEEID
               AND b.CREWACCOUNTID =:crewaccountid
        ORDER  BY postpos.FromDate
";
                long crewAccountNumber;
                // A crew account id that parses as a long is written unquoted, so 12345 stays
                // 12345. Anything else, such as AB12, becomes the quoted and escaped literal
                // 'AB12'.
                string crewAccountLiteral = long.TryParse(CrewAccountId.ToString(), out crewAccountNumber) ? crewAccountNumber.ToString() : "'" + EscapeSqlLiteral(CrewAccountId.ToString()) + "'";
                queryStr = queryStr.Replace(":crewaccountid", crewAccountLiteral);
                // The from and to dates land inside quotes that are already in the query text, so
                // quote escaping is all they need. The text must be a date format SQL Server can
                // convert.
                queryStr = queryStr.Replace(":fromdate", EscapeSqlLiteral(FromDate.ToString()));
                queryStr = queryStr.Replace(":todate", EscapeSqlLiteral(ToDate.ToString()));
                // Each timesheet whose whole date range lies inside the month yields its own row
                // through the vv apply, so one posting position can appear several times. A
                // posting position with no such timesheet appears once, showing the isnull default
                // for the filled dates.
                CrewTimeSheetBasedonDateDTOs = QueryLoad.ExceuteSelectQuery<CrewTimeSheetBasedonDateDTO>(queryStr, LoginDTO);
                QueryLoad.Commit();
                return CrewTimeSheetBasedonDateDTOs;

            }
            catch (Exception exc)
            {
                if (QueryLoad != null)
                    QueryLoad.Rollback();
                throw exc;
            }
            finally
            {
                CrewTimeSheetBasedonDateDTOs = null;
                QueryLoad = null;
            }

        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL string literal: ab'c
        /// becomes ab''c. It leaves % and _ alone and returns null for null. When that null is then
        /// passed to string.Replace as the new value, the placeholder is simply removed.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }
    }
}
