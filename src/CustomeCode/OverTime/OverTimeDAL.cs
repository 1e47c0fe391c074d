/*
 * Builds SQL and object-query text for overtime data and runs report, pick-list and load queries
 * with it. Most query methods share one path: they read chosen field values from the CriteriaDTO
 * sections, build a base query ending in "where 1=1", and pass it to an overload or Apply helper
 * that maps criteria names to query columns through ApplyCriteria. They then run that helper again
 * with the login's UserCriteriaDTO, swap named parameters in with ChangedByNamedParam, and either
 * run a paged select or a count. Minute totals from the database become hh:mm strings afterwards.
 * Methods that open a lazy-loading DAL commit it on success and roll it back on failure, while the
 * two delete methods only return statement text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Collections;
using Evrenia.PayrollDAL.DTO.OverTime;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.GenericClassDAL;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionHandlers;
using Jallario.PayrollDAL.CustomeCode.OverTime;
using System.Linq;



namespace Evrenia.PayrollDAL.CustomeCode.OverTime
{
    /// <summary>
    /// Data access for overtime headers, their detail rows and the attendance data they are loaded
    /// from; it holds no fields, so every method builds its own helper objects and nothing is
    /// shared between calls.
    /// </summary>
    public class OverTimeDAL : IOverTimeDAL
    {
        /// <summary>
        /// Returns, without running it, a two-statement batch joined by a semicolon that clears the
        /// detail rows of one overtime header but keeps the header row. For OverTimeId 42 both
        /// statements end in OVERTIMEID='42', because the int is spliced into the text as a quoted
        /// literal.
        /// </summary>
        public string DeleteOverTimeDetails(int OverTimeId)
        {
            try
            {
                // The add-on rows are found through a subquery on TOVERTIMEDETAIL, so this
                // statement has to come first: once the detail rows were gone, the subquery would
                // match nothing and the add-on rows would stay behind.
                string Hql = "DELETE  FROM TOVERTIMEDETAILADDON WHERE OVERTIMEDETAILID IN(SELECT DISTINCT OVERTIMEDETAILID FROM TOVERTIMEDETAIL WHERE OVERTIMEID='" + OverTimeId.ToString() + "')";
                Hql = Hql + "; DELETE FROM TOVERTIMEDETAIL WHERE OVERTIMEID= '" + OverTimeId.ToString() + "'";
                return Hql;
            }
            catch (Exception ex)
            {
                // Rethrows whatever was caught; string building on an int argument gives this
                // block little to catch.
                throw ex;
            }

        }
        /// <summary>
        /// Returns a three-statement batch that removes a whole overtime entry, children first:
        /// add-ons, then details, then the TOVERTIME header. The caller decides when and how the
        /// batch is executed.
        /// </summary>
        public string DeleteOverTimeDetail(int OverTimeId)
        {
            try
            {
                string Hql = "DELETE  FROM TOVERTIMEDETAILADDON WHERE OVERTIMEDETAILID IN(SELECT DISTINCT OVERTIMEDETAILID FROM TOVERTIMEDETAIL WHERE OVERTIMEID='" + OverTimeId.ToString() + "')";
                Hql = Hql + ";DELETE  FROM TOVERTIMEDETAIL WHERE OVERTIMEID ='" + OverTimeId.ToString() + "' ";
                // The header goes last so no detail or add-on row still points at it when it is
                // removed.
                Hql = Hql + ";DELETE  FROM TOVERTIME WHERE OVERTIMEID ='" + OverTimeId.ToString() + "' ";
                return Hql;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs the overtime analysis report as an object query, with entity names and property
        /// paths, through GenericNhibernateFrameDAL. With Count false it returns one page of rows,
        /// using FirstNumber and MaxResult, with the minute fields also given as hh:mm strings.
        /// With Count true it returns a single DTO whose NumberOfRecords holds the total. LoginDTO
        /// must not be null, because its UserCriteriaDTO is read unconditionally.
        /// </summary>
        public List<OverTimeReportDTO> GetOverTimeReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false)
        {
            // Created outside the try block so the finally block can drop the reference whatever
            // path is taken.
            IGenericFrameDAL objBPODAL = new GenericNhibernateFrameDAL();
            ICommonFunctionFrameDAL _ICommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                string Hql = "";

                string OUIds = "";
                // A null CriteriaDTO is allowed here: OUIds stays empty and the criteria pass
                // below does nothing for it.
                if (CriteriaDTO != null)
                {
                    // A criteria object with no sections is refused with NotFoundException before
                    // any query text is built.
                    if (CriteriaDTO.SectionCriteriaList.Count == 0)
                    {
                        throw new NotFoundException(ExceptionMessages.UNID0173);
                    }
                    // Only the first section is scanned for the ouid field; if it appears more
                    // than once, the last match wins. Only FieldName is lower-cased, so the
                    // compared literal must stay lower case.
                    for (int j = 0; j < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; j++)
                    {
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldName.ToLower() == "ouid".ToLower())
                        {
                            // Convert.ToString turns a null FieldValue into an empty string, so
                            // OUIds is never null.
                            OUIds = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldValue);

                        }

                    }
                }
                else
                {
                }
                // The joins sit in the WHERE clause after "1=1" so every filter appended later can
                // begin with AND. Gcm is joined twice under two aliases, once for designation and
                // once for work type. BIZTransactionType, department and shift are joined so that
                // the criteria map can refer to them. Each alias matches a property of
                // OverTimeReportDTO, which is how rows are mapped back.
                Hql = @"Select 
                  overtime.Id as OverTimeId, 
                  overtime.OverTimeNumber as OverTimeOverTimeNumber, 
                  overtime.ForTheDate as OverTimeForTheDate, 
                  overtimedetail.Employee.Id as EmployeeId, 
                  employee.Code as EmployeeCode, 
                  employee.Name as EmployeeName, 
                  employee.Department.Id as DepartmentId, 
                  employee.Department.Name as DepartmentName, 
                  employee.Designation.Id as DesignationId, 
                  employee.Designation.Name as DesignationName, 
                  employee.WorkType.Id as WorkTypeId, 
                  employee.WorkType.Name as WorkTypeName, 
                  overtime.Remarks as OverTimeRemarks, 
                  overtimedetail.ActualHours as OverTimeDetailActualOTHours, 
                  overtimedetail.Duration as OverTimeDetailDuration, 
                  overtimedetail.Factor as OverTimeDetailFactor, 
                  overtimedetail.FactorHrs as OverTimeDetailFactorHrs, 
                  overtimedetail.FromTime as FromTime, 
                  overtimedetail.ToTime as ToTime, 
	              employee.Shift.Id as ShiftId, 
                  shift.Code as ShiftCode, 
                  shift.Description as ShiftDescription 
                  from 
                      OverTime overtime,
			          OverTimeDetail overtimedetail,
			          BIZTransactionType biztransactiontype,
			          Employee employee,            
                      Department department,
			          Gcm gcm,
			          Shift shift,
			          Gcm gcmworktype            
                 where 1=1 
                     AND overtime.Id=overtimedetail.OverTime.Id 
                     AND overtime.BIZTransactionType.Id=biztransactiontype.Id       
                     AND overtimedetail.Employee.Id =employee.Id 
                     AND employee.Department.Id = department.Id 
                     AND employee.Designation.Id =gcm.Id 
                     and employee.Shift.Id=shift.Id           
                     AND employee.WorkType.Id=gcmworktype.Id
";
                // The caller's criteria are applied first.
                Hql = GetOverTimeAnalysisReport(Hql, CriteriaDTO, LoginDTO);

                // The user-level criteria from the login are then applied the same way, so both
                // restrictions hold together.
                Hql = GetOverTimeAnalysisReport(Hql, LoginDTO.UserCriteriaDTO, LoginDTO);

                // The base text itself holds no :ouid token; this substitution only has an effect
                // if text appended by the criteria passes carries one.
                var Column1 = new[] { "ouid" };
                var Value1 = new object[] { OUIds };

                Hql = _ICommonFunctionFrameDAL.ChangedByNamedParam(Hql, Column1, Value1);
                // The row path and the count path run the same query text, so the count always
                // matches the filters of the rows.
                if (!Count)
                {

                    // Returns at most MaxResult rows starting at FirstNumber.
                    List<OverTimeReportDTO> result = objBPODAL.GetDistinctFieldsFromEachTableQuery<OverTimeReportDTO>(Hql, LoginDTO, FirstNumber, MaxResult);
                    for (int k = 0; k < result.Count; k++)
                    {

                        // Each minute value becomes an hh:mm string through TimeSpan, e.g. 150
                        // minutes gives 02:30. The hh specifier shows only the hours part of the
                        // span, so a value of 1500 minutes prints as 01:00.
                        TimeSpan time = TimeSpan.FromMinutes(result[k].OverTimeDetailFactorHrs);
                        string str = time.ToString(@"hh\:mm");

                        result[k].OverTimeCalFactorHrs = str;

                        TimeSpan time1 = TimeSpan.FromMinutes(result[k].OverTimeDetailDuration);
                        string str1 = time1.ToString(@"hh\:mm");

                        result[k].OverTimeCalDuration = str1;

                        // FromTime and ToTime are minutes from midnight, e.g. 510 gives 08:30.
                        TimeSpan time2 = TimeSpan.FromMinutes(result[k].FromTime);
                        string str2 = time2.ToString(@"hh\:mm");

                        result[k].CallFromTime = str2;

                        TimeSpan time3 = TimeSpan.FromMinutes(result[k].ToTime);
                        string str3 = time3.ToString(@"hh\:mm");

                        result[k].CallToTime = str3;

                        // ActualOTHours is also held in minutes and formatted the same way.
                        TimeSpan time4 = TimeSpan.FromMinutes(result[k].OverTimeDetailActualOTHours);
                        string str4 = time4.ToString(@"hh\:mm");

                        result[k].OverTimeCalActualOTHours = str4;
                    }
                    return result;
                }
                else
                {
                    // The count path returns a one-element list so callers can use the same return
                    // type for both modes.
                    List<Evrenia.PayrollDAL.DTO.OverTime.OverTimeReportDTO> OverTimeReportDTO = new List<Evrenia.PayrollDAL.DTO.OverTime.OverTimeReportDTO>();
                    Evrenia.PayrollDAL.DTO.OverTime.OverTimeReportDTO objOverTimeReportDTO = new Evrenia.PayrollDAL.DTO.OverTime.OverTimeReportDTO();

                    // TotalCount works on the full filtered query text, without paging.
                    int iCount = objBPODAL.TotalCount(Hql, LoginDTO, false);
                    objOverTimeReportDTO.NumberOfRecords = iCount;
                    OverTimeReportDTO.Add(objOverTimeReportDTO);
                    return OverTimeReportDTO;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                // Only the local reference is cleared; the DAL object is not disposed here.
                objBPODAL = null;
            }
        }
        /// <summary>
        /// Appends WHERE conditions for GetOverTimeReport's object query. A null CriteriaDTO
        /// returns the text unchanged, which is what happens when the login has no user criteria.
        /// The right-hand paths use the aliases overtime, overtimedetail, employee and shift, so
        /// this map only fits text that declares those aliases.
        /// </summary>
        public string GetOverTimeAnalysisReport(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL _ICommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    // Each row pairs a criteria field name with the query expression it filters.
                    // PeriodFromDate and PeriodToDate both point at overtime.ForTheDate, and
                    // FromOverTimeId and ToOverTimeId both at overtime.Id, so a from/to pair
                    // bounds the same column. How each bound is compared is left to ApplyCriteria.
                    var ColumnValueCriteriaMap = new string[,]{
                            {"BizTransactionId", "overtime.BIZTransactionType.BIZTransaction.Id"},
                            {"BizTransactionTypeId", "overtime.BIZTransactionType.Id"},
                            {"BizTransactionClassId", "overtime.BIZTransactionType.BIZTransactionTypeClassId"},
                            {"BizTransactionSubClassId", "overtime.BIZTransactionType.BIZTransactionTypeSubClassId"},
                            {"OUId", "overtime.OU.Id"},
                            {"EmployeeId", "overtimedetail.Employee.Id"},
                            {"DepartmentId", "employee.Department.Id"},
                            {"WorkTypeId", "employee.WorkType.Id"},
                            {"StaffTypeId", "employee.StaffType.Id"},
                            {"DesignationId", "employee.Designation.Id"},
                            {"PeriodFromDate", "overtime.ForTheDate"},
                            {"PeriodToDate", "overtime.ForTheDate"},
                            {"FromOverTimeId", "overtime.Id"},
                            {"ToOverTimeId", "overtime.Id"},
                            {"ShiftId", "shift.Id"},
                            {"CurrentOUId", "employee.CurrentOU.Id"},
                            };
                    // ApplyCriteria returns the extended text and does not change the string
                    // passed in, so the result has to be assigned back.
                    Hql = _ICommonFunctionFrameDAL.ApplyCriteria(Hql, ColumnValueCriteriaMap, CriteriaDTO, LoginDTO);
                }
                return Hql;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                _ICommonFunctionFrameDAL = null;
            }
        }
        /// <summary>
        /// Runs the daily overtime pivot in native SQL for one pay period: one row per employee,
        /// with 31 day columns that each sum ACTUALOTHOURS for that day of the month. Count true
        /// returns a single DTO holding the record count instead. Unlike GetOverTimeReport, a null
        /// CriteriaDTO is refused, and every section is scanned rather than only the first.
        /// </summary>
        public List<OverTimeDailyDTO> GetOverTimeDailyReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false)
        {
            IGenericLazyLoadingFrameDAL objBaseDAL = null;
            ICommonFunctionFrameDAL _ICommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                // Stays 0 when no payperiodid field is given, and 0 is then bound into the
                // :payperiodid condition.
                int PayPeriodId = 0;

                string OUIds = "";

                if (CriteriaDTO != null)
                {
                    for (int i = 0; i < CriteriaDTO.SectionCriteriaList.Count; i++)
                    {
                        for (int j = 0; j < CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList.Count; j++)
                        {
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "payperiodid")
                            {
                                // Convert.ToInt32 throws on a value that is not numeric, which
                                // ends up in the catch block before any session exists.
                                PayPeriodId = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);

                            }
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "ouid")
                            {
                                OUIds = Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);

                            }
                        }
                    }
                }
                else
                {
                    // NotFoundException is thrown while objBaseDAL is still null, so the catch
                    // block skips the rollback.
                    throw new NotFoundException(ExceptionMessages.UNID0159);
                }
                string Hql = "";

                // The session is opened only after criteria parsing succeeds, so parsing errors
                // never leave an open session behind.
                objBaseDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);

                // For day k, DayOfDatek is the weekday name of payperiod.FROMDATE plus k-1 days,
                // while DATEk sums the overtime whose FORTHEDATE falls on calendar day k of the
                // month. The two describe the same date only when the pay period starts on the
                // 1st. For a period starting on the 16th, DayOfDate1 names the weekday of the 16th
                // but DATE1 sums overtime dated on the 1st. The BETWEEN condition keeps only
                // overtime dates inside the chosen period.
                Hql = @"Select
                     department.DEPARTMENTID as DepartmentId,
                     department.DEPARTMENTNAME as DepartmentName,
                     employee.EMPLOYEEID as EmployeeId,
                     employee.EMPLOYEECODE as EmployeeCode,
                     employee.EMPLOYEENAME as EmployeeName,
                     gcm.GCMNAME as GcmName ,
                     datename(dw,DATEADD(day,0,payperiod.FROMDATE) ) as DayOfDate1,
                     convert(decimal,sum(CASE WHEN DAY(overtime.FORTHEDATE)=01 then overtimedetail.ACTUALOTHOURS ELSE 0 END))  as DATE1,
                     datename(dw,DATEADD(day,1,payperiod.FROMDATE) ) as DayOfDate2,
                     convert(decimal,sum(CASE WHEN DAY(overtime.FORTHEDATE)=02 then overtimedetail.ACTUALOTHOURS  ELSE 0 END)) as DATE2,
                     datename(dw,DATEADD(day,2,payperiod.FROMDATE) ) as DayOfDate3,
                     convert(decimal,sum(CASE WHEN DAY(overtime.FORTHEDATE)=03 then overtimedetail.ACTUALOTHOURS  ELSE 0 END)) as DATE3,
                     datename(dw,DATEADD(day,3,payperiod.FROMDATE) ) as DayOfDate4,
                     convert(decimal,sum(CASE WHEN DAY(overtime.FORTHEDATE)=04 then overtimedetail.ACTUALOTHOURS  ELSE 0 END)) as DATE4,

                      datename(dw,DATEADD(day,4,payperiod.FROMDATE) ) as DayOfDate5,
                     convert(decimal,sum(CASE WHEN DAY(overtime.FORTHEDATE)=05 then overtimedetail.ACTUALOTHOURS  ELSE 0 END)) as DATE5,

                      datename(dw,DATEADD(day,5,payperiod.FROMDATE) ) as DayOfDate6,
                     convert(decimal,sum(CASE WHEN DAY(overtime.FORTHEDATE)=06 then overtimedetail.ACTUALOTHOURS  ELSE 0 END)) as DATE6,

                      datename(dw,DATEADD(day,6,payperiod.FROMDATE) ) as DayOfDate7,
                     convert(decimal,sum(CASE WHEN DAY(overtime.FORTHEDATE)=07 then overtimedetail.ACTUALOTHOURS  ELSE 0 END)) as DATE7,

                      datename(dw,DATEADD(day,7,payperiod.FROMDATE) ) as DayOfDate8,
                     convert(decimal,sum(CASE WHEN DAY(overtime.FORTHEDATE)=08 then overtimedetail.ACTUALOTHOURS  ELSE 0 END)) as DATE8,

                      datename(dw,DATEADD(day,8,payperiod.FROMDATE) ) as DayOfDate9,
                     convert(decimal,sum(CASE WHEN DAY(overtime.FORTHEDATE)=09 then overtimedetail.ACTUALOTHOURS  ELSE 0 END)) as DATE9,

                      datename(dw,DATEADD(day,9,payperiod.FROMDATE) ) as DayOfDate10,
                     convert(decimal,sum(CASE WHEN DAY(overtime.FORTHEDATE)=10 then overtimedetail.ACTUALOTHOURS  ELSE 0 END)) as DATE10,

                      datename(dw,DATEADD(day,10,payperiod.FROMDATE) ) as DayOfDate11,
                     convert(decimal,sum(CASE WHEN DAY(overtime.FORTHEDATE)=11 then overtimedetail.ACTUALOTHOURS  ELSE 0 END)) as DATE11,

                      datename(dw,DATEADD(day,11,payperiod.FROMDATE) ) as DayOfDate12,
                     convert(decimal,sum(CASE WHEN DAY(overtime.FORTHEDATE)=12 then overtimedetail.ACTUALOTHOURS  ELSE 0 END)) as DATE12,

                      datename(dw,DATEADD(day,12,payperiod.FROMDATE) ) as DayOfDate13,
                     convert(decimal,sum(CASE WHEN DAY(overtime.FORTHEDATE)=13 then overtimedetail.ACTUALOTHOURS  ELSE 0 END)) as DATE13,

                      datename(dw,DATEADD(day,13,payperiod.FROMDATE) ) as DayOfDate14,
                     convert(decimal,sum(CASE WHEN DAY(overtime.FORTHEDATE)=14 then overtimedetail.ACTUALOTHOURS  ELSE 0 END)) as DATE14,

                      datename(dw,DATEADD(day,14,payperiod.FROMDATE) ) as DayOfDate15,
                     convert(decimal,sum(CASE WHEN DAY(overtime.FORTHEDATE)=15 then overtimedetail.ACTUALOTHOURS  ELSE 0 END)) as DATE15,

                      datename(dw,DATEADD(day,15,payperiod.FROMDATE) ) as DayOfDate16,
                     convert(decimal,sum(CASE WHEN DAY(overtime.FORTHEDATE)=16 then overtimedetail.ACTUALOTHOURS  ELSE 0 END)) as DATE16,

                      datename(dw,DATEADD(day,16,payperiod.FROMDATE) ) as DayOfDate17,
                     convert(decimal,sum(CASE WHEN DAY(overtime.FORTHEDATE)=17 then overtimedetail.ACTUALOTHOURS  ELSE 0 END)) as DATE17,

                      datename(dw,DATEADD(day,17,payperiod.FROMDATE) ) as DayOfDate18,
                     convert(decimal,sum(CASE WHEN DAY(overtime.FORTHEDATE)=18 then overtimedetail.ACTUALOTHOURS  ELSE 0 END)) as DATE18,

                      datename(dw,DATEADD(day,18,payperiod.FROMDATE) ) as DayOfDate19,
                     convert(decimal,sum(CASE WHEN DAY(overtime.FORTHEDATE)=19 then overtimedetail.ACTUALOTHOURS  ELSE 0 END)) as DATE19,

                      datename(dw,DATEADD(day,19,payperiod.FROMDATE) ) as DayOfDate20,
                     convert(decimal,sum(CASE WHEN DAY(overtime.FORTHEDATE)=20 then overtimedetail.ACTUALOTHOURS  ELSE 0 END))as DATE20,

                      datename(dw,DATEADD(day,20,payperiod.FROMDATE) ) as DayOfDate21,
                     convert(decimal,sum(CASE WHEN DAY(overtime.FORTHEDATE)=21 then overtimedetail.ACTUALOTHOURS  ELSE 0 END)) as DATE21,

                      datename(dw,DATEADD(day,21,payperiod.FROMDATE) ) as DayOfDate22,
                     convert(decimal,sum(CASE WHEN DAY(overtime.FORTHEDATE)=22 then overtimedetail.ACTUALOTHOURS  ELSE 0 END)) as DATE22,

                      datename(dw,DATEADD(day,22,payperiod.FROMDATE) ) as DayOfDate23,
                     convert(decimal,sum(CASE WHEN DAY(overtime.FORTHEDATE)=23 then overtimedetail.ACTUALOTHOURS  ELSE 0 END)) as DATE23,

                      datename(dw,DATEADD(day,23,payperiod.FROMDATE) ) as DayOfDate24,
                     convert(decimal,sum(CASE WHEN DAY(overtime.FORTHEDATE)=24 then overtimedetail.ACTUALOTHOURS  ELSE 0 END)) as DATE24,

                      datename(dw,DATEADD(day,24,payperiod.FROMDATE) ) as DayOfDate25,
                     convert(decimal,sum(CASE WHEN DAY(overtime.FORTHEDATE)=25 then overtimedetail.ACTUALOTHOURS  ELSE 0 END)) as DATE25,

                      datename(dw,DATEADD(day,25,payperiod.FROMDATE) ) as DayOfDate26,
                     convert(decimal,sum(CASE WHEN DAY(overtime.FORTHEDATE)=26 then overtimedetail.ACTUALOTHOURS  ELSE 0 END)) as DATE26,

                      datename(dw,DATEADD(day,26,payperiod.FROMDATE) ) as DayOfDate27,
                     convert(decimal,sum(CASE WHEN DAY(overtime.FORTHEDATE)=27 then overtimedetail.ACTUALOTHOURS  ELSE 0 END)) as DATE27,

                      datename(dw,DATEADD(day,27,payperiod.FROMDATE) ) as DayOfDate28,
                     convert(decimal,sum(CASE WHEN DAY(overtime.FORTHEDATE)=28 then overtimedetail.ACTUALOTHOURS  ELSE 0 END)) as DATE28,

                      datename(dw,DATEADD(day,28,payperiod.FROMDATE) ) as DayOfDate29,
                     convert(decimal,sum(CASE WHEN DAY(overtime.FORTHEDATE)=29 then overtimedetail.ACTUALOTHOURS  ELSE 0 END)) as DATE29,

                      datename(dw,DATEADD(day,29,payperiod.FROMDATE) ) as DayOfDate30,
                     convert(decimal,sum(CASE WHEN DAY(overtime.FORTHEDATE)=30 then overtimedetail.ACTUALOTHOURS  ELSE 0 END)) as DATE30,
                      datename(dw,DATEADD(day,30,payperiod.FROMDATE) ) as DayOfDate31,
                     convert(decimal,sum(CASE WHEN DAY(overtime.FORTHEDATE)=31 then overtimedetail.ACTUALOTHOURS  ELSE 0 END)) as DATE31
                    from
                     tOverTime overtime,tOverTimeDetail overtimedetail,mEmployee employee,
                     mDepartment department,MPAYPERIOD payperiod,MGCM gcm
                    where 1=1
                      AND overtime.OVERTIMEID=overtimedetail.OverTimeId
                      AND overtimedetail.EmployeeId =employee.EMPLOYEEID
                      AND employee.DepartmentId = department.DEPARTMENTID
                      AND employee.DESIGNATIONID=gcm.GCMID
                      and overtime.FORTHEDATE between payperiod.FROMDATE and payperiod.TODATE
                      and payperiod.PAYPERIODID=:payperiodid
        ";

                // No OU restriction is added when no ouid field was given.
                if (OUIds == "")
                {
                }
                else
                {
                    // Everything but digits and commas is stripped before the list goes into the
                    // IN clause, e.g. "3, 7;x" becomes "3,7". A value with no digits at all leaves
                    // "IN()".
                    Hql += "and overtime.OUId IN(" + new string(OUIds.Where(c => char.IsDigit(c) || c == ',').ToArray()) + ")";
                }

                // The overload with the same name maps criteria to native column names; it runs
                // first with the caller's criteria, then with the login's user criteria.
                Hql = GetOverTimeDailyReport(Hql, CriteriaDTO, LoginDTO);

                Hql = GetOverTimeDailyReport(Hql, LoginDTO.UserCriteriaDTO, LoginDTO);

                // Binds :payperiodid to the parsed id, 0 when absent, and any :ouid token to the
                // raw OUIds text.
                var Column1 = new[] { "payperiodid", "ouid" };
                var Value1 = new object[] { PayPeriodId, OUIds };

                Hql = _ICommonFunctionFrameDAL.ChangedByNamedParam(Hql, Column1, Value1);

                // GROUP BY is appended only after every filter and parameter step, so all
                // conditions land in the WHERE clause; a filter appended after this point would
                // fall inside the GROUP BY.
                Hql += @" group by 
        ";

                // Every column selected outside an aggregate must appear here. payperiod.FROMDATE
                // is included because the DayOfDate columns are computed from it.
                Hql += @"department.DepartmentId,department.DEPARTMENTNAME,employee.EMPLOYEEID,employee.EMPLOYEECODE,employee.EMPLOYEENAME,gcm.GCMNAME,payperiod.FROMDATE
        ";

                // Rows are sorted by department name and then by employee code, so paging is
                // stable for a given data set.
                Hql += @" order by 
        ";
                Hql += @" department.DEPARTMENTNAME,employee.EMPLOYEECODE
        ";


                if (!Count)
                {
                    // The native query is run as a page of MaxResult rows starting at FirstNumber.
                    List<OverTimeDailyDTO> lstOverTimeDailyDTO = objBaseDAL.ExceuteSelectQuery<OverTimeDailyDTO>(Hql, LoginDTO, FirstNumber, MaxResult);

                    if (lstOverTimeDailyDTO.Count > 0)
                    {
                        for (int i = 0; i < lstOverTimeDailyDTO.Count; i++)
                        {
                            // Each summed day value is converted to int and formatted by
                            // MinutesIntoTime; DATE1 through DATE31 map to DateTime1 through
                            // DateTime31 one to one.
                            lstOverTimeDailyDTO[i].DateTime1 = _ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(lstOverTimeDailyDTO[i].DATE1));
                            lstOverTimeDailyDTO[i].DateTime2 = _ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(lstOverTimeDailyDTO[i].DATE2));
                            lstOverTimeDailyDTO[i].DateTime3 = _ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(lstOverTimeDailyDTO[i].DATE3));
                            lstOverTimeDailyDTO[i].DateTime4 = _ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(lstOverTimeDailyDTO[i].DATE4));
                            lstOverTimeDailyDTO[i].DateTime5 = _ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(lstOverTimeDailyDTO[i].DATE5));
                            lstOverTimeDailyDTO[i].DateTime6 = _ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(lstOverTimeDailyDTO[i].DATE6));
                            lstOverTimeDailyDTO[i].DateTime7 = _ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(lstOverTimeDailyDTO[i].DATE7));
                            lstOverTimeDailyDTO[i].DateTime8 = _ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(lstOverTimeDailyDTO[i].DATE8));
                            lstOverTimeDailyDTO[i].DateTime9 = _ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(lstOverTimeDailyDTO[i].DATE9));
                            lstOverTimeDailyDTO[i].DateTime10 = _ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(lstOverTimeDailyDTO[i].DATE10));
                            lstOverTimeDailyDTO[i].DateTime11 = _ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(lstOverTimeDailyDTO[i].DATE11));
                            lstOverTimeDailyDTO[i].DateTime12 = _ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(lstOverTimeDailyDTO[i].DATE12));
                            lstOverTimeDailyDTO[i].DateTime13 = _ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(lstOverTimeDailyDTO[i].DATE13));
                            lstOverTimeDailyDTO[i].DateTime14 = _ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(lstOverTimeDailyDTO[i].DATE14));
                            lstOverTimeDailyDTO[i].DateTime15 = _ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(lstOverTimeDailyDTO[i].DATE15));
                            lstOverTimeDailyDTO[i].DateTime16 = _ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(lstOverTimeDailyDTO[i].DATE16));
                            lstOverTimeDailyDTO[i].DateTime17 = _ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(lstOverTimeDailyDTO[i].DATE17));
                            lstOverTimeDailyDTO[i].DateTime18 = _ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(lstOverTimeDailyDTO[i].DATE18));
                            lstOverTimeDailyDTO[i].DateTime19 = _ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(lstOverTimeDailyDTO[i].DATE19));
                            lstOverTimeDailyDTO[i].DateTime20 = _ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(lstOverTimeDailyDTO[i].DATE20));
                            lstOverTimeDailyDTO[i].DateTime21 = _ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(lstOverTimeDailyDTO[i].DATE21));
                            lstOverTimeDailyDTO[i].DateTime22 = _ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(lstOverTimeDailyDTO[i].DATE22));
                            lstOverTimeDailyDTO[i].DateTime23 = _ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(lstOverTimeDailyDTO[i].DATE23));
                            lstOverTimeDailyDTO[i].DateTime24 = _ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(lstOverTimeDailyDTO[i].DATE24));
                            lstOverTimeDailyDTO[i].DateTime25 = _ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(lstOverTimeDailyDTO[i].DATE25));
                            lstOverTimeDailyDTO[i].DateTime26 = _ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(lstOverTimeDailyDTO[i].DATE26));
                            lstOverTimeDailyDTO[i].DateTime27 = _ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(lstOverTimeDailyDTO[i].DATE27));
                            lstOverTimeDailyDTO[i].DateTime28 = _ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(lstOverTimeDailyDTO[i].DATE28));
                            lstOverTimeDailyDTO[i].DateTime29 = _ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(lstOverTimeDailyDTO[i].DATE29));
                            lstOverTimeDailyDTO[i].DateTime30 = _ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(lstOverTimeDailyDTO[i].DATE30));
                            lstOverTimeDailyDTO[i].DateTime31 = _ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(lstOverTimeDailyDTO[i].DATE31));
                        }
                    }
                    // Commits the read-only session before returning the page.
                    objBaseDAL.Commit();
                    return lstOverTimeDailyDTO;
                }
                else
                {
                    // Builds the one-element result that carries the total count.
                    List<OverTimeDailyDTO> OverTimeReportDTO = new List<OverTimeDailyDTO>();
                    OverTimeDailyDTO objOverTimeDailyDTO = new OverTimeDailyDTO();

                    // TotalCountSql counts the rows of the grouped native query, so the total is
                    // the number of employee rows, not of overtime entries.
                    int iCount = objBaseDAL.TotalCountSql(Hql, LoginDTO, false);
                    objOverTimeDailyDTO.NumberOfRecords = iCount;
                    OverTimeReportDTO.Add(objOverTimeDailyDTO);
                    // The list always holds exactly the one new DTO, so the loop runs once. Its
                    // DATE fields were never loaded from the database, so these strings come from
                    // the DTO's default values.
                    if (OverTimeReportDTO.Count > 0)
                    {
                        for (int i = 0; i < OverTimeReportDTO.Count; i++)
                        {
                            // Convert.ToInt16 accepts only -32768 to 32767 and throws
                            // OverflowException outside that range.
                            TimeSpan t = TimeSpan.FromMinutes(Convert.ToInt16(OverTimeReportDTO[i].DATE1));
                            string answer = t.ToString(@"hh\:mm");
                            OverTimeReportDTO[i].DateTime1 = answer; ;
                            TimeSpan t1 = TimeSpan.FromMinutes(Convert.ToInt16(OverTimeReportDTO[i].DATE2));
                            string answer1 = t1.ToString(@"hh\:mm");
                            OverTimeReportDTO[i].DateTime2 = answer1;
                            TimeSpan t2 = TimeSpan.FromMinutes(Convert.ToInt16(OverTimeReportDTO[i].DATE3));
                            string answer2 = t2.ToString(@"hh\:mm");
                            OverTimeReportDTO[i].DateTime3 = answer2;
                            TimeSpan t3 = TimeSpan.FromMinutes(Convert.ToInt16(OverTimeReportDTO[i].DATE4));
                            string answer3 = t3.ToString(@"hh\:mm");
                            OverTimeReportDTO[i].DateTime4 = answer3;
                            TimeSpan t4 = TimeSpan.FromMinutes(Convert.ToInt16(OverTimeReportDTO[i].DATE5));
                            string answer4 = t4.ToString(@"hh\:mm");
                            OverTimeReportDTO[i].DateTime5 = answer4;
                            TimeSpan t5 = TimeSpan.FromMinutes(Convert.ToInt16(OverTimeReportDTO[i].DATE6));
                            string answer5 = t5.ToString(@"hh\:mm");
                            OverTimeReportDTO[i].DateTime6 = answer5;
                            TimeSpan t6 = TimeSpan.FromMinutes(Convert.ToInt16(OverTimeReportDTO[i].DATE7));
                            string answer6 = t6.ToString(@"hh\:mm");
                            OverTimeReportDTO[i].DateTime7 = answer6;
                            TimeSpan t7 = TimeSpan.FromMinutes(Convert.ToInt16(OverTimeReportDTO[i].DATE8));
                            string answer7 = t7.ToString(@"hh\:mm");
                            OverTimeReportDTO[i].DateTime8 = answer7;
                            TimeSpan t8 = TimeSpan.FromMinutes(Convert.ToInt16(OverTimeReportDTO[i].DATE9));
                            string answer8 = t8.ToString(@"hh\:mm");
                            OverTimeReportDTO[i].DateTime9 = answer8;
                            TimeSpan t9 = TimeSpan.FromMinutes(Convert.ToInt16(OverTimeReportDTO[i].DATE10));
                            string answer9 = t9.ToString(@"hh\:mm");
                            OverTimeReportDTO[i].DateTime10 = answer9;
                            TimeSpan t10 = TimeSpan.FromMinutes(Convert.ToInt16(OverTimeReportDTO[i].DATE11));
                            string answer10 = t10.ToString(@"hh\:mm");
                            OverTimeReportDTO[i].DateTime11 = answer10;
                            TimeSpan t11 = TimeSpan.FromMinutes(Convert.ToInt16(OverTimeReportDTO[i].DATE12));
                            string answer11 = t11.ToString(@"hh\:mm");
                            OverTimeReportDTO[i].DateTime12 = answer11;
                            TimeSpan t12 = TimeSpan.FromMinutes(Convert.ToInt16(OverTimeReportDTO[i].DATE13));
                            string answer12 = t12.ToString(@"hh\:mm");
                            OverTimeReportDTO[i].DateTime13 = answer12;
                            TimeSpan t13 = TimeSpan.FromMinutes(Convert.ToInt16(OverTimeReportDTO[i].DATE14));
                            string answer13 = t13.ToString(@"hh\:mm");
                            OverTimeReportDTO[i].DateTime14 = answer13;
                            TimeSpan t14 = TimeSpan.FromMinutes(Convert.ToInt16(OverTimeReportDTO[i].DATE15));
                            string answer14 = t14.ToString(@"hh\:mm");
                            OverTimeReportDTO[i].DateTime15 = answer14;
                            TimeSpan t15 = TimeSpan.FromMinutes(Convert.ToInt16(OverTimeReportDTO[i].DATE16));
                            string answer15 = t15.ToString(@"hh\:mm");
                            OverTimeReportDTO[i].DateTime16 = answer15;
                            TimeSpan t16 = TimeSpan.FromMinutes(Convert.ToInt16(OverTimeReportDTO[i].DATE17));
                            string answer16 = t16.ToString(@"hh\:mm");
                            OverTimeReportDTO[i].DateTime17 = answer16;
                            TimeSpan t17 = TimeSpan.FromMinutes(Convert.ToInt16(OverTimeReportDTO[i].DATE18));
                            string answer17 = t17.ToString(@"hh\:mm");
                            OverTimeReportDTO[i].DateTime18 = answer17;
                            TimeSpan t18 = TimeSpan.FromMinutes(Convert.ToInt16(OverTimeReportDTO[i].DATE19));
                            string answer18 = t18.ToString(@"hh\:mm");
                            OverTimeReportDTO[i].DateTime19 = answer18;
                            TimeSpan t19 = TimeSpan.FromMinutes(Convert.ToInt16(OverTimeReportDTO[i].DATE20));
                            string answer19 = t19.ToString(@"hh\:mm");
                            OverTimeReportDTO[i].DateTime20 = answer19;
                            TimeSpan t20 = TimeSpan.FromMinutes(Convert.ToInt16(OverTimeReportDTO[i].DATE21));
                            string answer20 = t20.ToString(@"hh\:mm");
                            OverTimeReportDTO[i].DateTime21 = answer20;
                            TimeSpan t21 = TimeSpan.FromMinutes(Convert.ToInt16(OverTimeReportDTO[i].DATE22));
                            string answer21 = t21.ToString(@"hh\:mm");
                            OverTimeReportDTO[i].DateTime22 = answer21;
                            TimeSpan t22 = TimeSpan.FromMinutes(Convert.ToInt16(OverTimeReportDTO[i].DATE23));
                            string answer22 = t22.ToString(@"hh\:mm");
                            OverTimeReportDTO[i].DateTime23 = answer22;
                            TimeSpan t23 = TimeSpan.FromMinutes(Convert.ToInt16(OverTimeReportDTO[i].DATE24));
                            string answer23 = t23.ToString(@"hh\:mm");
                            OverTimeReportDTO[i].DateTime24 = answer23;
                            TimeSpan t24 = TimeSpan.FromMinutes(Convert.ToInt16(OverTimeReportDTO[i].DATE25));
                            string answer24 = t24.ToString(@"hh\:mm");
                            OverTimeReportDTO[i].DateTime25 = answer24;
                            TimeSpan t25 = TimeSpan.FromMinutes(Convert.ToInt16(OverTimeReportDTO[i].DATE26));
                            string answer25 = t25.ToString(@"hh\:mm");
                            OverTimeReportDTO[i].DateTime26 = answer25;
                            TimeSpan t26 = TimeSpan.FromMinutes(Convert.ToInt16(OverTimeReportDTO[i].DATE27));
                            string answer26 = t26.ToString(@"hh\:mm");
                            OverTimeReportDTO[i].DateTime27 = answer26;
                            TimeSpan t27 = TimeSpan.FromMinutes(Convert.ToInt16(OverTimeReportDTO[i].DATE28));
                            string answer27 = t27.ToString(@"hh\:mm");
                            OverTimeReportDTO[i].DateTime28 = answer27;
                            TimeSpan t28 = TimeSpan.FromMinutes(Convert.ToInt16(OverTimeReportDTO[i].DATE29));
                            string answer28 = t28.ToString(@"hh\:mm");
                            OverTimeReportDTO[i].DateTime29 = answer28;
                            TimeSpan t29 = TimeSpan.FromMinutes(Convert.ToInt16(OverTimeReportDTO[i].DATE3));
                            string answer29 = t29.ToString(@"hh\:mm");
                            OverTimeReportDTO[i].DateTime30 = answer29;
                            TimeSpan t30 = TimeSpan.FromMinutes(Convert.ToInt16(OverTimeReportDTO[i].DATE31));
                            string answer30 = t30.ToString(@"hh\:mm");
                            OverTimeReportDTO[i].DateTime31 = answer30;
                        }


                    }
                    // The count path commits the lazy-loading session here before returning.
                    objBaseDAL.Commit();
                    // Returns the single count DTO after the commit that the preceding comment
                    // describes.
                    return OverTimeReportDTO;
                }

            }
            catch (Exception e)
            {
                // objBaseDAL is null if the failure came before the session was opened, and then
                // there is nothing to roll back.
                if (objBaseDAL != null)
                {
                    objBaseDAL.Rollback();
                }
                // Rethrows after the rollback so the caller still sees the failure.
                throw e;
            }
            finally
            {
                // Clears the local references; the session has already been committed or rolled
                // back above.
                objBaseDAL = null;
                _ICommonFunctionFrameDAL = null;
            }
        }
        /// <summary>
        /// Criteria map for the native daily pivot, using column names under the employee and
        /// overtimedetail aliases. Date criteria are not mapped here, because the pay period id
        /// already fixes the date range. A null CriteriaDTO returns the text unchanged.
        /// </summary>
        public string GetOverTimeDailyReport(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL _ICommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    // Column names follow the SQL table columns, not the entity property paths
                    // used by GetOverTimeAnalysisReport, so these two maps cannot be swapped.
                    var ColumnValueCriteriaMap = new string[,]{
                                 {"EmployeeId", "overtimedetail.EmployeeId"},
                                 {"DepartmentId","employee.DepartmentId"},
                                 {"WorkTypeId","employee.WorkTypeId"},
                                 {"DesignationId","employee.DESIGNATIONID"},
                                 {"CurrentOUId", "employee.CurrentOUId"},
                                };
                    // The result is assigned back, as ApplyCriteria returns new text.
                    Hql = _ICommonFunctionFrameDAL.ApplyCriteria(Hql, ColumnValueCriteriaMap, CriteriaDTO, LoginDTO);
                }
                return Hql;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                _ICommonFunctionFrameDAL = null;
            }
        }
        /// <summary>
        /// Lists employees together with the shift and work type from their attendance on one
        /// chosen date, as input for creating overtime entries. The attendance date condition sits
        /// in the LEFT JOIN ON clause, so employees with no attendance that day are still returned,
        /// with -1 ids and 'None' descriptions. It uses GenericNhibernateFrameDAL, so there is no
        /// commit or rollback step.
        /// </summary>
        public List<OverTimeDTO> LoadOvertimeRecords(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            IGenericFrameDAL objBaseDAL = new GenericNhibernateFrameDAL();
            string Hql = "";
            ICommonFunctionFrameDAL _ICommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                // Stays empty when no forthedate field is given.
                String sForTheDate = "";
                if (CriteriaDTO != null)
                {
                    for (int i = 0; i < CriteriaDTO.SectionCriteriaList.Count; i++)
                    {
                        for (int j = 0; j < CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList.Count; j++)
                        {
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "forthedate")
                            {
                                // The field value is an epoch number that FromEpoch turns into a
                                // DateTime. Formatting it with the invariant culture keeps the
                                // slashes of yyyy/MM/dd whatever the server culture is.
                                sForTheDate = _ICommonFunctionFrameDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue)).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                            }
                        }
                    }
                }

                // :forthedate already sits between quotes in the text, so the substituted value
                // has to be the bare date string. isnull supplies -1 and 'None' when the outer
                // joins find no attendance, shift or work type row.
                Hql = @"select emp.EMPLOYEECODE as EmployeeCode,
            emp.EMPLOYEENAME as EmployeeName,
            emp.EMPLOYEEID as EmployeeId,
            isnull(shift.SHIFTID,-1) as ShiftId,
            isnull(shift.SHIFTDESCRIPTION,'None') as ShiftDescription,
            isnull(worktype.WORKTYPEID,-1) as WorkTypeId,
            isnull(worktype.WORKTYPENAME,'None') as WorkTypeName 
            from MEMPLOYEE emp
            left outer join TDAILYATTENDANCE da on (emp.EMPLOYEEID=da.EMPLOYEEID and da.ATTENDANCEDATE=':forthedate')
            left outer join MSHIFT shift on (shift.SHIFTID=da.SHIFTID)
            left outer join MWORKTYPE worktype on (worktype.WORKTYPEID=da.WORKTYPEID)
            where 1=1 
";
                // Binds the formatted date into the attendance join before the criteria are
                // appended.
                var Column = new[] { "forthedate" };
                var Value = new object[] { sForTheDate };
                Hql = _ICommonFunctionFrameDAL.ChangedByNamedParam(Hql, Column, Value);

                // Caller criteria first, then the login's user criteria, both through the same
                // employee-column map.
                Hql = ApplyOvertimeRecords(Hql, CriteriaDTO, LoginDTO);
                Hql = ApplyOvertimeRecords(Hql, LoginDTO.UserCriteriaDTO, LoginDTO);
                // ORDER BY has to come after every appended filter.
                Hql += "order by emp.SORTORDER asc";
                // Both paging arguments are passed as -1.
                List<OverTimeDTO> List = objBaseDAL.ExceuteSelectQuery<OverTimeDTO>(Hql, LoginDTO, -1, -1);
                return List;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                // Clears the local references in every outcome.
                objBaseDAL = null;
                _ICommonFunctionFrameDAL = null;
            }
        }
        /// <summary>
        /// Criteria map used by LoadOvertimeRecords. Every target is a column of the emp alias, so
        /// these filters narrow which employees are listed and never the attendance join. Field
        /// names use the "Entity.Id" form, unlike the flat names in the report maps.
        /// </summary>
        public string ApplyOvertimeRecords(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL _ICommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    // EmployerStatus maps to emp.EMPLOYEESTATUS and Status to emp.STATUS; the two
                    // are separate columns.
                    var ColumnValueCriteriaMap = new string[,]{
                                 {"Department.Id", "emp.DEPARTMENTID"},
                                  {"WorkType.Id", "emp.WORKTYPEID"},
                                  {"EmployeeType.Id", "emp.EMPLOYEETYPEID"},
                                  {"StaffType.Id", "emp.STAFFTYPEID"},
                                  {"OtType", "emp.OTTYPE"},
                                  {"EmployerStatus", "emp.EMPLOYEESTATUS"},
                                  {"Status","emp.STATUS"},
                                  {"WorkOU.Id","emp.WORKOUID"},
                                  {"ReportingTo.Id", "emp.REPORTINGTOEMPLOYEEID"},
                                 };
                    // With a null CriteriaDTO this step is skipped and the text is returned as it
                    // came in.
                    Hql = _ICommonFunctionFrameDAL.ApplyCriteria(Hql, ColumnValueCriteriaMap, CriteriaDTO, LoginDTO);
                }
                return Hql;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                _ICommonFunctionFrameDAL = null;
            }
        }
        /// <summary>
        /// Returns a page of overtime entries for a pick list, filtered by transaction type,
        /// free-text search, date range and employee. A first session is opened and committed right
        /// after the criteria are parsed. A second session, with its last constructor argument set
        /// to true, then runs the query and is committed or rolled back.
        /// </summary>
        public IEnumerable<OverTimePicklistDTO> GetSelectListOverTime(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            IGenericLazyLoadingFrameDAL objBaseLazyLoadDAL = null;
            ICommonFunctionFrameDAL _ICommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                objBaseLazyLoadDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                String Sql = "";

                string OverTimeNumber = "";
                string EmployeeCode = "";
                string EmployeeName = "";
                // When no biztransactiontype.id is given, -1 is bound into the transaction type
                // condition, which is always applied.
                int iBiztransactiontypeId = -1;

                string OverTimeFromDate = "";
                string OverTimeToDate = "";
                // -1 marks "no employee given" for the branch choice further down.
                int EmployeeId = -1;
                if (CriteriaDTO != null)
                {
                    for (int i = 0; i < CriteriaDTO.SectionCriteriaList.Count; i++)
                    {
                        for (int j = 0; j < CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList.Count; j++)
                        {
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "overtimenumber")
                            {
                                OverTimeNumber = Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "employeecode")
                            {
                                EmployeeCode = Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "employeename")
                            {
                                EmployeeName = Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "biztransactiontype.id")
                            {
                                iBiztransactiontypeId = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "overtimefromdate")
                            {
                                // Both date fields go through FromEpoch and the invariant
                                // yyyy/MM/dd format before they are spliced into quoted
                                // comparisons.
                                OverTimeFromDate = _ICommonFunctionFrameDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue)).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                            }
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "overtimetodate")
                            {
                                OverTimeToDate = _ICommonFunctionFrameDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue)).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                            }
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "employeeid")
                            {
                                EmployeeId = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                            }

                        }
                    }
                }
                // Ends the first session before the second one is opened.
                objBaseLazyLoadDAL.Commit();
                objBaseLazyLoadDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, true);
                // The LEFT JOINs keep headers that have no detail rows, with null employee
                // columns. They also return one row per detail, so an entry with three employees
                // appears three times.
                Sql = @"select overtime.OVERTIMEID as Id,
            overtime.OVERTIMENUMBER as OverTimeNumber,
            overtime.OVERTIMEDATE as OverTimeDate,
            overtime.FORTHEDATE as FortheDate,
            employee.EMPLOYEECODE as EmployeeCode,
            employee.EMPLOYEENAME as EmployeeName
            from TOVERTIME overtime
            left outer join TOVERTIMEDETAIL overtimedetail on (overtimedetail.OVERTIMEID=overtime.OVERTIMEID)
            left outer join MEMPLOYEE employee on (employee.EMPLOYEEID=overtimedetail.EMPLOYEEID)
            where overtime.BIZTRANSACTIONTYPEID=:biztransactiontypeid
";
                var Column = new[] { "biztransactiontypeid" };
                var Value = new object[] { iBiztransactiontypeId };
                // Binds :biztransactiontypeid before the search and date conditions are appended.
                Sql = _ICommonFunctionFrameDAL.ChangedByNamedParam(Sql, Column, Value);
                // The three search texts are OR-ed together with single quotes doubled. An empty
                // text is left out of the OR, and when all three are empty the search does not
                // narrow the list.
                bool NoSearchText = string.IsNullOrEmpty(OverTimeNumber) && string.IsNullOrEmpty(EmployeeCode) && string.IsNullOrEmpty(EmployeeName);
                // With OverTimeNumber "O'T" and the other two empty, the appended text is " and
                // (1=0 or overtime.OVERTIMENUMBER like'%O''T%')". With all three empty it is " and
                // (1=1)".
                Sql = Sql + " and (" + (NoSearchText ? "1=1" : "1=0")
                    + (string.IsNullOrEmpty(OverTimeNumber) ? "" : " or overtime.OVERTIMENUMBER like'%" + (OverTimeNumber ?? "").Replace("'", "''") + "%'")
                    + (string.IsNullOrEmpty(EmployeeCode) ? "" : " or employee.EMPLOYEECODE like '%" + (EmployeeCode ?? "").Replace("'", "''") + "%'")
                    + (string.IsNullOrEmpty(EmployeeName) ? "" : " or employee.EMPLOYEENAME like '%" + (EmployeeName ?? "").Replace("'", "''") + "%'")
                    + ")";
                // Dates filter only when both bounds are present, and the employee filter is added
                // only together with both dates; an EmployeeId given without a date range has no
                // effect.
                if (OverTimeFromDate != "" && OverTimeToDate != "" && EmployeeId != -1)
                {
                    Sql = Sql + "and overtime.FORTHEDATE>='" + OverTimeFromDate + "'";
                    Sql = Sql + "and overtime.FORTHEDATE<='" + OverTimeToDate + "'";
                    Sql = Sql + "and overtimedetail.EMPLOYEEID=" + EmployeeId.ToString() + "";
                }
                else if (OverTimeFromDate != "" && OverTimeToDate != "" && EmployeeId == -1)
                {
                    Sql = Sql + "and overtime.FORTHEDATE>='" + OverTimeFromDate + "'";
                    Sql = Sql + "and overtime.FORTHEDATE<='" + OverTimeToDate + "'";
                }

                // Newest numbers first, on the assumption that overtime numbers sort in creation
                // order as text.
                Sql = Sql + " order by overtime.OVERTIMENUMBER desc";
                // The DAL's enumerable is cast to List, so the call fails with
                // InvalidCastException if it returns any other type.
                IEnumerable<OverTimePicklistDTO> result = (List<OverTimePicklistDTO>)objBaseLazyLoadDAL.ExceuteSelectQueryEnum<OverTimePicklistDTO>(Sql, LoginDTO, FirstNumber, MaxResult);
                // Commits the second session once the rows are read.
                objBaseLazyLoadDAL.Commit();
                return result;
            }
            catch (Exception e)
            {
                // Rolls back whichever session is current; a failure during parsing rolls back the
                // first one.
                if (objBaseLazyLoadDAL != null)
                {
                    objBaseLazyLoadDAL.Rollback();
                }
                throw e;
            }
            finally
            {
                objBaseLazyLoadDAL = null;
                _ICommonFunctionFrameDAL = null;
            }
        }
        /// <summary>
        /// Native SQL pivot of DURATION and FACTORHRS per day of the month, one row per employee
        /// per pay period. There is no :payperiodid condition, so it can span several periods,
        /// limited by the period dates in the criteria map. Count true returns a single DTO holding
        /// the total count. A null CriteriaDTO is refused with NotFoundException.
        /// </summary>
        public List<OverTimeDailyDTO> GetOverTimeDetailDailyReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false)
        {
            IGenericLazyLoadingFrameDAL objBaseDAL = null;
            ICommonFunctionFrameDAL _ICommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                // Only the ouid field is read here; every other filter comes through the criteria
                // map.
                string OUIds = "";

                if (CriteriaDTO != null)
                {
                    for (int i = 0; i < CriteriaDTO.SectionCriteriaList.Count; i++)
                    {
                        for (int j = 0; j < CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList.Count; j++)
                        {
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "ouid")
                            {
                                OUIds = Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);

                            }
                        }
                    }
                }
                else
                {
                    // Thrown before the session exists, so the catch block skips the rollback.
                    throw new NotFoundException(ExceptionMessages.UNID0159);
                }
                string Hql = "";
                // Opened after parsing, as in GetOverTimeDailyReport.
                objBaseDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                // DATEk sums DURATION and FactorDATEk sums FACTORHRS for overtime dated on
                // calendar day k. DayOfDatek is the weekday of FROMDATE plus k-1 days, which lines
                // up with day k only for periods that start on the 1st. MPERIOD is joined through
                // PERIODID so that PeriodFromDate and PeriodToDate can filter on its bounds.
                Hql = @"Select
                      payperiod.PAYPERIODNAME as PayPeriodName,
                      payperiod.PAYPERIODID as PayPeriodId, 
                      department.DEPARTMENTNAME as DepartmentName,
                      employee.EMPLOYEECODE as EmployeeCode,
                      employee.EMPLOYEENAME as EmployeeName,
                      gcm.GCMNAME as GcmName ,
                      datename(dw, DATEADD(day,0, payperiod.FROMDATE) ) as DayOfDate1,
                      convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 01 then overtimedetail.DURATION ELSE 0 END))  as DATE1,
                      convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 01 then overtimedetail.FACTORHRS ELSE 0 END))  as FactorDATE1,

                      datename(dw, DATEADD(day,1, payperiod.FROMDATE) ) as DayOfDate2,
                      convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 02 then overtimedetail.DURATION ELSE 0 END)) as DATE2,
                      convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 02 then overtimedetail.FACTORHRS ELSE 0 END))  as FactorDATE2,

                      datename(dw, DATEADD(day,2, payperiod.FROMDATE) ) as DayOfDate3,
                      convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 03 then overtimedetail.DURATION ELSE 0 END)) as DATE3,
                      convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 03 then overtimedetail.FACTORHRS ELSE 0 END))  as FactorDATE3,

                      datename(dw, DATEADD(day,3, payperiod.FROMDATE) ) as DayOfDate4,
                      convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 04 then overtimedetail.DURATION ELSE 0 END)) as DATE4,
                      convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 04 then overtimedetail.FACTORHRS ELSE 0 END))  as FactorDATE4,

                       datename(dw, DATEADD(day,4, payperiod.FROMDATE) ) as DayOfDate5,
                      convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 05 then overtimedetail.DURATION ELSE 0 END)) as DATE5,
                      convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 05 then overtimedetail.FACTORHRS ELSE 0 END))  as FactorDATE5,

                       datename(dw, DATEADD(day,5, payperiod.FROMDATE) ) as DayOfDate6,
                      convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 06 then overtimedetail.DURATION ELSE 0 END)) as DATE6,
                      convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 06 then overtimedetail.FACTORHRS ELSE 0 END))  as FactorDATE6,

                       datename(dw, DATEADD(day,6, payperiod.FROMDATE) ) as DayOfDate7,
                      convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 07 then overtimedetail.DURATION ELSE 0 END)) as DATE7,
                      convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 07 then overtimedetail.FACTORHRS ELSE 0 END))  as FactorDATE7,

                       datename(dw, DATEADD(day,7, payperiod.FROMDATE) ) as DayOfDate8,
                      convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 08 then overtimedetail.DURATION ELSE 0 END)) as DATE8,
                      convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 08 then overtimedetail.FACTORHRS ELSE 0 END))  as FactorDATE8,

                       datename(dw, DATEADD(day,8, payperiod.FROMDATE) ) as DayOfDate9,
                      convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 09 then overtimedetail.DURATION ELSE 0 END)) as DATE9,
                      convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 09 then overtimedetail.FACTORHRS ELSE 0 END))  as FactorDATE9,

                       datename(dw, DATEADD(day,9, payperiod.FROMDATE) ) as DayOfDate10,
                      convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 10 then overtimedetail.DURATION ELSE 0 END)) as DATE10,
                     convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 10 then overtimedetail.FACTORHRS ELSE 0 END))  as FactorDATE10,

                       datename(dw, DATEADD(day,10, payperiod.FROMDATE) ) as DayOfDate11,
                      convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 11 then overtimedetail.DURATION ELSE 0 END)) as DATE11,
                      convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 11 then overtimedetail.FACTORHRS ELSE 0 END))  as FactorDATE11,

                       datename(dw, DATEADD(day,11, payperiod.FROMDATE) ) as DayOfDate12,
                      convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 12 then overtimedetail.DURATION ELSE 0 END)) as DATE12,
                      convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 12 then overtimedetail.FACTORHRS ELSE 0 END))  as FactorDATE12,

                       datename(dw, DATEADD(day,12, payperiod.FROMDATE) ) as DayOfDate13,
                      convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 13 then overtimedetail.DURATION ELSE 0 END)) as DATE13,
                      convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 13 then overtimedetail.FACTORHRS ELSE 0 END))  as FactorDATE13,

                       datename(dw, DATEADD(day,13, payperiod.FROMDATE) ) as DayOfDate14,
                      convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 14 then overtimedetail.DURATION ELSE 0 END)) as DATE14,
                      convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 14 then overtimedetail.FACTORHRS ELSE 0 END))  as FactorDATE14,

                       datename(dw, DATEADD(day,14, payperiod.FROMDATE) ) as DayOfDate15,
                      convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 15 then overtimedetail.DURATION ELSE 0 END)) as DATE15,
                      convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 15 then overtimedetail.FACTORHRS ELSE 0 END))  as FactorDATE15,

                       datename(dw, DATEADD(day,15, payperiod.FROMDATE) ) as DayOfDate16,
                      convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 16 then overtimedetail.DURATION ELSE 0 END)) as DATE16,
                      convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 16 then overtimedetail.FACTORHRS ELSE 0 END))  as FactorDATE16,

                       datename(dw, DATEADD(day,16, payperiod.FROMDATE) ) as DayOfDate17,
                      convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 17 then overtimedetail.DURATION ELSE 0 END)) as DATE17,
                      convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 17 then overtimedetail.FACTORHRS ELSE 0 END))  as FactorDATE17,

                       datename(dw, DATEADD(day,17, payperiod.FROMDATE) ) as DayOfDate18,
                      convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 18 then overtimedetail.DURATION ELSE 0 END)) as DATE18,
                      convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 18 then overtimedetail.FACTORHRS ELSE 0 END))  as FactorDATE18,

                       datename(dw, DATEADD(day,18, payperiod.FROMDATE) ) as DayOfDate19,
                      convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 19 then overtimedetail.DURATION ELSE 0 END)) as DATE19,
                      convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 19 then overtimedetail.FACTORHRS ELSE 0 END))  as FactorDATE19,

                       datename(dw, DATEADD(day,19, payperiod.FROMDATE) ) as DayOfDate20,
                      convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 20 then overtimedetail.DURATION ELSE 0 END))as DATE20,
                      convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 20 then overtimedetail.FACTORHRS ELSE 0 END))  as FactorDATE20,

                       datename(dw, DATEADD(day,20, payperiod.FROMDATE) ) as DayOfDate21,
                      convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 21 then overtimedetail.DURATION ELSE 0 END)) as DATE21,
                      convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 21 then overtimedetail.FACTORHRS ELSE 0 END))  as FactorDATE21,

                       datename(dw, DATEADD(day,21, payperiod.FROMDATE) ) as DayOfDate22,
                      convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 22 then overtimedetail.DURATION ELSE 0 END)) as DATE22,
                      convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 22 then overtimedetail.FACTORHRS ELSE 0 END))  as FactorDATE22,

                       datename(dw, DATEADD(day,22, payperiod.FROMDATE) ) as DayOfDate23,
                      convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 23 then overtimedetail.DURATION ELSE 0 END)) as DATE23,
                      convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 23 then overtimedetail.FACTORHRS ELSE 0 END))  as FactorDATE23,

                       datename(dw, DATEADD(day,23, payperiod.FROMDATE) ) as DayOfDate24,
                      convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 24 then overtimedetail.DURATION ELSE 0 END)) as DATE24,
                      convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 24 then overtimedetail.FACTORHRS ELSE 0 END))  as FactorDATE24,

                       datename(dw, DATEADD(day,24, payperiod.FROMDATE) ) as DayOfDate25,
                      convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 25 then overtimedetail.DURATION ELSE 0 END)) as DATE25,
                      convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 25 then overtimedetail.FACTORHRS ELSE 0 END))  as FactorDATE25,

                       datename(dw, DATEADD(day,25, payperiod.FROMDATE) ) as DayOfDate26,
                      convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 26 then overtimedetail.DURATION ELSE 0 END)) as DATE26,
                      convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 26 then overtimedetail.FACTORHRS ELSE 0 END))  as FactorDATE26,

                       datename(dw, DATEADD(day,26, payperiod.FROMDATE) ) as DayOfDate27,
                      convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 27 then overtimedetail.DURATION ELSE 0 END)) as DATE27,
                      convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 27 then overtimedetail.FACTORHRS ELSE 0 END))  as FactorDATE27,

                       datename(dw, DATEADD(day,27, payperiod.FROMDATE) ) as DayOfDate28,
                      convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 28 then overtimedetail.DURATION ELSE 0 END)) as DATE28,
                      convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 28 then overtimedetail.FACTORHRS ELSE 0 END))  as FactorDATE28,

                       datename(dw, DATEADD(day,28, payperiod.FROMDATE) ) as DayOfDate29,
                      convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 29 then overtimedetail.DURATION ELSE 0 END)) as DATE29,
                      convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 29 then overtimedetail.FACTORHRS ELSE 0 END))  as FactorDATE29,

                       datename(dw, DATEADD(day,29, payperiod.FROMDATE) ) as DayOfDate30,
                      convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 30 then overtimedetail.DURATION ELSE 0 END)) as DATE30,
                      convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 30 then overtimedetail.FACTORHRS ELSE 0 END))  as FactorDATE30,

                       datename(dw, DATEADD(day,30, payperiod.FROMDATE) ) as DayOfDate31,
                      convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 31 then overtimedetail.DURATION ELSE 0 END)) as DATE31,
                      convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 31 then overtimedetail.FACTORHRS ELSE 0 END))  as FactorDATE31

                     from
                      tOverTime overtime, tOverTimeDetail overtimedetail,mEmployee employee,
                      mDepartment department,MPAYPERIOD payperiod, MGCM gcm,MPERIOD period
                     where 1=1
                       AND overtime.OVERTIMEID=overtimedetail.OverTimeId
                       AND overtimedetail.EmployeeId = employee.EMPLOYEEID
                       AND employee.DepartmentId = department.DEPARTMENTID
                       AND employee.DESIGNATIONID= gcm.GCMID
                       and overtime.FORTHEDATE between payperiod.FROMDATE and payperiod.TODATE
                       and period.PERIODID= payperiod.PERIODID
        ";

                // No OU condition when no ouid field was given.
                if (OUIds == "")
                {
                }
                else
                {
                    // Digits and commas only, as in the daily report; "12,a14" becomes "12,14".
                    Hql += "and overtime.OUId IN(" + new string(OUIds.Where(c => char.IsDigit(c) || c == ',').ToArray()) + ")";
                }

                // Caller criteria first, then the user criteria from the login.
                Hql = GetOverTimeDetailDailyReport(Hql, CriteriaDTO, LoginDTO);

                Hql = GetOverTimeDetailDailyReport(Hql, LoginDTO.UserCriteriaDTO, LoginDTO);

                // The parameter name here is "OUId", while the other methods use "ouid".
                var Column1 = new[] { "OUId" };
                var Value1 = new object[] { OUIds };
                Hql = _ICommonFunctionFrameDAL.ChangedByNamedParam(Hql, Column1, Value1);

                // GROUP BY goes after all filters, so every condition stays in the WHERE clause.
                Hql += @" group by 
        ";

                // The pay period name and id are grouped so that each period gives its own row per
                // employee.
                Hql += @"department.DEPARTMENTNAME,employee.EMPLOYEECODE,employee.EMPLOYEENAME,gcm.GCMNAME,payperiod.FROMDATE,payperiod.PAYPERIODNAME,payperiod.PAYPERIODID
        ";

                Hql += @" order by 
        ";
                // Sorting by pay period id only leaves the order of employees within a period to
                // the database.
                Hql += @"payperiod.PAYPERIODID
        ";
                if (!Count)
                {


                    // Returns one page of the grouped rows.
                    List<OverTimeDailyDTO> lstOverTimeDailyDTO = objBaseDAL.ExceuteSelectQuery<OverTimeDailyDTO>(Hql, LoginDTO, FirstNumber, MaxResult);
                    if (lstOverTimeDailyDTO.Count > 0)
                    {
                        for (int i = 0; i < lstOverTimeDailyDTO.Count; i++)
                        {
                            // Only the DURATION sums DATE1 to DATE31 are turned into time strings;
                            // the FactorDATE columns are returned as they are.
                            lstOverTimeDailyDTO[i].DateTime1 = _ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(lstOverTimeDailyDTO[i].DATE1));
                            lstOverTimeDailyDTO[i].DateTime2 = _ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(lstOverTimeDailyDTO[i].DATE2));
                            lstOverTimeDailyDTO[i].DateTime3 = _ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(lstOverTimeDailyDTO[i].DATE3));
                            lstOverTimeDailyDTO[i].DateTime4 = _ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(lstOverTimeDailyDTO[i].DATE4));
                            lstOverTimeDailyDTO[i].DateTime5 = _ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(lstOverTimeDailyDTO[i].DATE5));
                            lstOverTimeDailyDTO[i].DateTime6 = _ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(lstOverTimeDailyDTO[i].DATE6));
                            lstOverTimeDailyDTO[i].DateTime7 = _ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(lstOverTimeDailyDTO[i].DATE7));
                            lstOverTimeDailyDTO[i].DateTime8 = _ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(lstOverTimeDailyDTO[i].DATE8));
                            lstOverTimeDailyDTO[i].DateTime9 = _ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(lstOverTimeDailyDTO[i].DATE9));
                            lstOverTimeDailyDTO[i].DateTime10 = _ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(lstOverTimeDailyDTO[i].DATE10));
                            lstOverTimeDailyDTO[i].DateTime11 = _ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(lstOverTimeDailyDTO[i].DATE11));
                            lstOverTimeDailyDTO[i].DateTime12 = _ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(lstOverTimeDailyDTO[i].DATE12));
                            lstOverTimeDailyDTO[i].DateTime13 = _ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(lstOverTimeDailyDTO[i].DATE13));
                            lstOverTimeDailyDTO[i].DateTime14 = _ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(lstOverTimeDailyDTO[i].DATE14));
                            lstOverTimeDailyDTO[i].DateTime15 = _ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(lstOverTimeDailyDTO[i].DATE15));
                            lstOverTimeDailyDTO[i].DateTime16 = _ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(lstOverTimeDailyDTO[i].DATE16));
                            lstOverTimeDailyDTO[i].DateTime17 = _ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(lstOverTimeDailyDTO[i].DATE17));
                            lstOverTimeDailyDTO[i].DateTime18 = _ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(lstOverTimeDailyDTO[i].DATE18));
                            lstOverTimeDailyDTO[i].DateTime19 = _ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(lstOverTimeDailyDTO[i].DATE19));
                            lstOverTimeDailyDTO[i].DateTime20 = _ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(lstOverTimeDailyDTO[i].DATE20));
                            lstOverTimeDailyDTO[i].DateTime21 = _ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(lstOverTimeDailyDTO[i].DATE21));
                            lstOverTimeDailyDTO[i].DateTime22 = _ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(lstOverTimeDailyDTO[i].DATE22));
                            lstOverTimeDailyDTO[i].DateTime23 = _ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(lstOverTimeDailyDTO[i].DATE23));
                            lstOverTimeDailyDTO[i].DateTime24 = _ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(lstOverTimeDailyDTO[i].DATE24));
                            lstOverTimeDailyDTO[i].DateTime25 = _ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(lstOverTimeDailyDTO[i].DATE25));
                            lstOverTimeDailyDTO[i].DateTime26 = _ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(lstOverTimeDailyDTO[i].DATE26));
                            lstOverTimeDailyDTO[i].DateTime27 = _ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(lstOverTimeDailyDTO[i].DATE27));
                            lstOverTimeDailyDTO[i].DateTime28 = _ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(lstOverTimeDailyDTO[i].DATE28));
                            lstOverTimeDailyDTO[i].DateTime29 = _ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(lstOverTimeDailyDTO[i].DATE29));
                            lstOverTimeDailyDTO[i].DateTime30 = _ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(lstOverTimeDailyDTO[i].DATE30));
                            lstOverTimeDailyDTO[i].DateTime31 = _ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(lstOverTimeDailyDTO[i].DATE31));
                        }
                    }
                    // Commits before returning.
                    objBaseDAL.Commit();
                    return lstOverTimeDailyDTO;
                }
                else
                {
                    List<OverTimeDailyDTO> OverTimeReportDTO = new List<OverTimeDailyDTO>();
                    OverTimeDailyDTO objOverTimeDailyDTO = new OverTimeDailyDTO();

                    // Counts the grouped rows, so the total is the number of employee and pay
                    // period pairs.
                    int iCount = objBaseDAL.TotalCountSql(Hql, LoginDTO, false);
                    objOverTimeDailyDTO.NumberOfRecords = iCount;
                    OverTimeReportDTO.Add(objOverTimeDailyDTO);
                    // The list holds only the new DTO, whose DATE fields were never filled from a
                    // query, so these strings come from its default values.
                    if (OverTimeReportDTO.Count > 0)
                    {
                        for (int i = 0; i < OverTimeReportDTO.Count; i++)
                        {
                            // Convert.ToInt16 limits each value to the range -32768 to 32767.
                            TimeSpan t = TimeSpan.FromMinutes(Convert.ToInt16(OverTimeReportDTO[i].DATE1));
                            string answer = t.ToString(@"hh\:mm");
                            OverTimeReportDTO[i].DateTime1 = answer;

                            TimeSpan t1 = TimeSpan.FromMinutes(Convert.ToInt16(OverTimeReportDTO[i].DATE2));
                            string answer1 = t1.ToString(@"hh\:mm");
                            OverTimeReportDTO[i].DateTime2 = answer1;
                            TimeSpan t2 = TimeSpan.FromMinutes(Convert.ToInt16(OverTimeReportDTO[i].DATE3));
                            string answer2 = t2.ToString(@"hh\:mm");
                            OverTimeReportDTO[i].DateTime3 = answer2;
                            TimeSpan t3 = TimeSpan.FromMinutes(Convert.ToInt16(OverTimeReportDTO[i].DATE4));
                            string answer3 = t3.ToString(@"hh\:mm");
                            OverTimeReportDTO[i].DateTime4 = answer3;
                            TimeSpan t4 = TimeSpan.FromMinutes(Convert.ToInt16(OverTimeReportDTO[i].DATE5));
                            string answer4 = t4.ToString(@"hh\:mm");
                            OverTimeReportDTO[i].DateTime5 = answer4;
                            TimeSpan t5 = TimeSpan.FromMinutes(Convert.ToInt16(OverTimeReportDTO[i].DATE6));
                            string answer5 = t5.ToString(@"hh\:mm");
                            OverTimeReportDTO[i].DateTime6 = answer5;
                            TimeSpan t6 = TimeSpan.FromMinutes(Convert.ToInt16(OverTimeReportDTO[i].DATE7));
                            string answer6 = t6.ToString(@"hh\:mm");
                            OverTimeReportDTO[i].DateTime7 = answer6;
                            TimeSpan t7 = TimeSpan.FromMinutes(Convert.ToInt16(OverTimeReportDTO[i].DATE8));
                            string answer7 = t7.ToString(@"hh\:mm");
                            OverTimeReportDTO[i].DateTime8 = answer7;
                            TimeSpan t8 = TimeSpan.FromMinutes(Convert.ToInt16(OverTimeReportDTO[i].DATE9));
                            string answer8 = t8.ToString(@"hh\:mm");
                            OverTimeReportDTO[i].DateTime9 = answer8;
                            TimeSpan t9 = TimeSpan.FromMinutes(Convert.ToInt16(OverTimeReportDTO[i].DATE10));
                            string answer9 = t9.ToString(@"hh\:mm");
                            OverTimeReportDTO[i].DateTime10 = answer9;
                            TimeSpan t10 = TimeSpan.FromMinutes(Convert.ToInt16(OverTimeReportDTO[i].DATE11));
                            string answer10 = t10.ToString(@"hh\:mm");
                            OverTimeReportDTO[i].DateTime11 = answer10;
                            TimeSpan t11 = TimeSpan.FromMinutes(Convert.ToInt16(OverTimeReportDTO[i].DATE12));
                            string answer11 = t11.ToString(@"hh\:mm");
                            OverTimeReportDTO[i].DateTime12 = answer11;
                            TimeSpan t12 = TimeSpan.FromMinutes(Convert.ToInt16(OverTimeReportDTO[i].DATE13));
                            string answer12 = t12.ToString(@"hh\:mm");
                            OverTimeReportDTO[i].DateTime13 = answer12;
                            TimeSpan t13 = TimeSpan.FromMinutes(Convert.ToInt16(OverTimeReportDTO[i].DATE14));
                            string answer13 = t13.ToString(@"hh\:mm");
                            OverTimeReportDTO[i].DateTime14 = answer13;
                            TimeSpan t14 = TimeSpan.FromMinutes(Convert.ToInt16(OverTimeReportDTO[i].DATE15));
                            string answer14 = t14.ToString(@"hh\:mm");
                            OverTimeReportDTO[i].DateTime15 = answer14;
                            TimeSpan t15 = TimeSpan.FromMinutes(Convert.ToInt16(OverTimeReportDTO[i].DATE16));
                            string answer15 = t15.ToString(@"hh\:mm");
                            OverTimeReportDTO[i].DateTime16 = answer15;
                            TimeSpan t16 = TimeSpan.FromMinutes(Convert.ToInt16(OverTimeReportDTO[i].DATE17));
                            string answer16 = t16.ToString(@"hh\:mm");
                            OverTimeReportDTO[i].DateTime17 = answer16;
                            TimeSpan t17 = TimeSpan.FromMinutes(Convert.ToInt16(OverTimeReportDTO[i].DATE18));
                            string answer17 = t17.ToString(@"hh\:mm");
                            OverTimeReportDTO[i].DateTime18 = answer17;
                            TimeSpan t18 = TimeSpan.FromMinutes(Convert.ToInt16(OverTimeReportDTO[i].DATE19));
                            string answer18 = t18.ToString(@"hh\:mm");
                            OverTimeReportDTO[i].DateTime19 = answer18;
                            TimeSpan t19 = TimeSpan.FromMinutes(Convert.ToInt16(OverTimeReportDTO[i].DATE20));
                            string answer19 = t19.ToString(@"hh\:mm");
                            OverTimeReportDTO[i].DateTime20 = answer19;
                            TimeSpan t20 = TimeSpan.FromMinutes(Convert.ToInt16(OverTimeReportDTO[i].DATE21));
                            string answer20 = t20.ToString(@"hh\:mm");
                            OverTimeReportDTO[i].DateTime21 = answer20;
                            TimeSpan t21 = TimeSpan.FromMinutes(Convert.ToInt16(OverTimeReportDTO[i].DATE22));
                            string answer21 = t21.ToString(@"hh\:mm");
                            OverTimeReportDTO[i].DateTime22 = answer21;
                            TimeSpan t22 = TimeSpan.FromMinutes(Convert.ToInt16(OverTimeReportDTO[i].DATE23));
                            string answer22 = t22.ToString(@"hh\:mm");
                            OverTimeReportDTO[i].DateTime23 = answer22;
                            TimeSpan t23 = TimeSpan.FromMinutes(Convert.ToInt16(OverTimeReportDTO[i].DATE24));
                            string answer23 = t23.ToString(@"hh\:mm");
                            OverTimeReportDTO[i].DateTime24 = answer23;
                            TimeSpan t24 = TimeSpan.FromMinutes(Convert.ToInt16(OverTimeReportDTO[i].DATE25));
                            string answer24 = t24.ToString(@"hh\:mm");
                            OverTimeReportDTO[i].DateTime25 = answer24;
                            TimeSpan t25 = TimeSpan.FromMinutes(Convert.ToInt16(OverTimeReportDTO[i].DATE26));
                            string answer25 = t25.ToString(@"hh\:mm");
                            OverTimeReportDTO[i].DateTime26 = answer25;
                            TimeSpan t26 = TimeSpan.FromMinutes(Convert.ToInt16(OverTimeReportDTO[i].DATE27));
                            string answer26 = t26.ToString(@"hh\:mm");
                            OverTimeReportDTO[i].DateTime27 = answer26;
                            TimeSpan t27 = TimeSpan.FromMinutes(Convert.ToInt16(OverTimeReportDTO[i].DATE28));
                            string answer27 = t27.ToString(@"hh\:mm");
                            OverTimeReportDTO[i].DateTime28 = answer27;
                            TimeSpan t28 = TimeSpan.FromMinutes(Convert.ToInt16(OverTimeReportDTO[i].DATE29));
                            string answer28 = t28.ToString(@"hh\:mm");
                            OverTimeReportDTO[i].DateTime29 = answer28;
                            TimeSpan t29 = TimeSpan.FromMinutes(Convert.ToInt16(OverTimeReportDTO[i].DATE3));
                            string answer29 = t29.ToString(@"hh\:mm");
                            OverTimeReportDTO[i].DateTime30 = answer29;
                            TimeSpan t30 = TimeSpan.FromMinutes(Convert.ToInt16(OverTimeReportDTO[i].DATE31));
                            string answer30 = t30.ToString(@"hh\:mm");
                            OverTimeReportDTO[i].DateTime31 = answer30;
                        }

                    }
                    // Commits the session on the count path as well.
                    objBaseDAL.Commit();
                    return OverTimeReportDTO;

                }
            }
            catch (Exception e)
            {
                // Rolls back only when the session was opened.
                if (objBaseDAL != null)
                {
                    objBaseDAL.Rollback();
                }
                throw e;
            }
            finally
            {
                // Clears the local references in every outcome.
                objBaseDAL = null;
                _ICommonFunctionFrameDAL = null;
            }
        }
        /// <summary>
        /// Criteria map for GetOverTimeDetailDailyReport. It adds PeriodFromDate and PeriodToDate
        /// against the MPERIOD bounds, so the pay periods are chosen through their parent period.
        /// Without those fields every pay period that holds overtime is included.
        /// </summary>
        public string GetOverTimeDetailDailyReport(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL _ICommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    var ColumnValueCriteriaMap = new string[,]{
                                 {"EmployeeId", "overtimedetail.EmployeeId"},
                                 {"DepartmentId","employee.DepartmentId"},
                                 {"WorkTypeId","employee.WorkTypeId"},
                                 {"DesignationId","employee.DESIGNATIONID"},
                                 {"PeriodFromDate", "period.FROMDATE"},
                                 {"PeriodToDate", "period.TODATE"},
                                };
                    // A null CriteriaDTO skips this step and returns the text unchanged.
                    Hql = _ICommonFunctionFrameDAL.ApplyCriteria(Hql, ColumnValueCriteriaMap, CriteriaDTO, LoginDTO);
                }
                return Hql;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                _ICommonFunctionFrameDAL = null;
            }
        }
        /// <summary>
        /// Lists attendance rows with overtime minutes that have no overtime detail yet for the
        /// same employee and date, so they can be loaded into a new overtime entry. Only the first
        /// criteria section is read. From and to dates must be equal, so one load covers a single
        /// day, and results are limited to the login's WorkOUId. The session is committed on
        /// success and rolled back on failure.
        /// </summary>
        public IList<LoadOverTimeFromDailyAttendanceDTO> LoadDailyAttendanceDataToOverTime(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            string Hql = "";
            IList<LoadOverTimeFromDailyAttendanceDTO> objResultList = null;
            IGenericLazyLoadingFrameDAL objBaseDAL = null;
            String PeriodFromDate = "";
            String PeriodToDate = "";
            ICommonFunctionFrameDAL _ICommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    // Only section 0 is scanned, and an empty section list makes the index throw.
                    for (int j = 0; j < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; j++)
                    {
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldName.ToLower() == "periodfromdate")
                        {
                            // The formatted dates are used only for the equality check below; the
                            // actual date filter comes from the criteria map on a.AttendanceDate.
                            // Format "dd-MMM-yyyy" uses the current culture's month names, which
                            // does not matter for an equality test.
                            PeriodFromDate = _ICommonFunctionFrameDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldValue)).ToString("dd-MMM-yyyy");

                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldName.ToLower() == "periodtodate")
                        {
                            PeriodToDate = _ICommonFunctionFrameDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldValue)).ToString("dd-MMM-yyyy");

                        }
                    }
                }
                else
                {
                    // Without any criteria the method refuses to run instead of loading every
                    // attendance row.
                    throw new MethodNotAllowedException("Please select any filter to load records..");
                }
                // If neither date is given, both strings stay empty and compare equal, so the
                // check passes with no date limit.
                if (PeriodFromDate != PeriodToDate)
                {
                    throw new MethodNotAllowedException("Fromdate and ToDate should be same for loading..");
                }
                // The session opens only after both checks pass.
                objBaseDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                // TotalDuration wraps across midnight: IN 1320 and OUT 120 give -1200, plus 1440
                // makes 240 minutes. CompOffDays compares OTHOURS with the shift's FULLDAYMINUTES,
                // where 0 counts as 1. Below half a day gives 0, from half up to a full day gives
                // 0.5, and a full day or more gives 1; e.g. 300 of 480 minutes is 0.625, so 0.5.
                // The OUTER APPLY picks any overtime detail for the same employee and date, and
                // the isnull test keeps only rows where none was found or its DAILYATTENDANCEID is
                // null.
                Hql = @"SELECT B.EMPLOYEEID                                AS EmployeeId,       
            B.EMPLOYEECODE                                     AS EmployeeCode,
            B.EMPLOYEENAME                                     AS EmployeeName,
            A.OTHOURS                                          AS OTHours,
            CASE WHEN A.OUTTIME-A.INTIME >=0 THEN    A.OUTTIME-A.INTIME  ELSE A.OUTTIME-A.INTIME +1440 END    AS TotalDuration,
            Cast(A.OTFACTORHOURS / A.OTHOURS AS NUMERIC(5, 2)) AS FactorPercent,           
            A.OTFACTORHOURS                                    AS FactorHours,
            C.SHIFTID                                          AS ShiftId,
            C.SHIFTCODE                                        AS ShiftCode,
            C.SHIFTDESCRIPTION                                 AS ShiftDescription,
            d.GCMID                                            AS WorkTypeId,
            d.GCMCODE                                          AS WorkTypeCode,
            d.GCMName                                          AS WorkTypeName,
            A.INTIME                                           AS INTIME,
            A.OUTTIME                                          AS OUTTIME,
            CASE OTTYPE
              WHEN 1 THEN 0--OT 
              WHEN 2 THEN
                CASE
                  WHEN Cast(A.OTHOURS AS NUMERIC(18, 4)) / CASE
                                                              WHEN c.FULLDAYMINUTES = 0 THEN 1
                                                              ELSE c.FULLDAYMINUTES
                                                            END < .5 THEN 0
                  ELSE
                    CASE
                     WHEN( Cast(A.OTHOURS AS NUMERIC(18, 4)) / CASE
                                                                  WHEN c.FULLDAYMINUTES = 0 THEN 1
                                                                  ELSE c.FULLDAYMINUTES
                                                                END >= .5
                            AND Cast(A.OTHOURS AS NUMERIC(18, 4)) / CASE
                                                                      WHEN c.FULLDAYMINUTES = 0 THEN 1
                                                                      ELSE c.FULLDAYMINUTES
                                                                    END < 1 ) THEN .5
                      ELSE 1
                    END
                END 
              WHEN 3 THEN 0 
            END                                                AS CompOffDays
     FROM   TDAILYATTENDANCE A
            outer apply (select top(1) DAILYATTENDANCEID from TOVERTIME ,TOVERTIMEDETAIL where TOVERTIME.OVERTIMEID=TOVERTIMEDETAIL.OVERTIMEID and  TOVERTIME.FORTHEDATE=A.ATTENDANCEDATE and TOVERTIMEDETAIL.EMPLOYEEID=A.EMPLOYEEID)vv,
            MEMPLOYEE B,
            MSHIFT c,
            MGCM d
     WHERE  A.EMPLOYEEID = B.EMPLOYEEID
            AND A.SHIFTID = C.SHIFTID
            AND A.WORKTYPEID = D.GCMID
            AND B.OTTYPE <> 0 --0 NOT APPLICABLE, 1 OT ,2 COMPOFF ,3 OT AND COMP   
            And isnull( vv.DAILYATTENDANCEID,-1)=-1
            AND A.OTHOURS > 0 
";
                // Applies only the caller's criteria; this method makes no pass with the login's
                // user criteria.
                Hql = ApplyLoadDailyAttendanceDataToOverTimeFilter(Hql, CriteriaDTO, LoginDTO);
                // Adds the login's work OU after the criteria and before ORDER BY, on a new line
                // of its own.
                Hql = Hql + "\r\n and a.ouid=" + LoginDTO.WorkOUId.ToString();
                Hql += @"
 ORDER BY A.EMPLOYEEID";

                // Returns one page of FirstNumber and MaxResult, sorted by employee id.
                objResultList = objBaseDAL.ExceuteSelectQuery<LoadOverTimeFromDailyAttendanceDTO>(Hql, LoginDTO,FirstNumber,MaxResult);

                // Commits the read session before the list is handed back.
                objBaseDAL.Commit();
                return objResultList;
            }
            catch (Exception ex)
            {
                if (objBaseDAL != null)
                {
                    // Rolls back only when the session was opened; the two validation exceptions
                    // come before it exists.
                    objBaseDAL.Rollback();
                }
                throw ex;
            }
            finally
            {
                // Clearing these locals does not affect the caller, because the return value was
                // taken before the finally block runs.
                objResultList = null;
                objBaseDAL = null;
                Hql = null;
                PeriodFromDate = null;
                PeriodToDate = null;
                _ICommonFunctionFrameDAL = null;
            }


        }
        /// <summary>
        /// Criteria map for LoadDailyAttendanceDataToOverTime, using its aliases a for attendance
        /// and b for employee. PeriodFromDate and PeriodToDate both map to a.AttendanceDate, and
        /// since the caller requires them to be equal they select a single attendance day.
        /// PayConfigurationId filters on the employee, not on the attendance row.
        /// </summary>
        public string ApplyLoadDailyAttendanceDataToOverTimeFilter(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL _ICommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    var ColumnValueCriteriaMap = new string[,]{
                         {"EmployeeId", "a.EMPLOYEEID"},
                {"ShiftId", "a.ShiftId"},
                {"PayConfigurationId", "b.PAYCONFIGURATIONID"},
                {"PeriodFromDate", "a.AttendanceDate"},
                {"PeriodToDate", "a.AttendanceDate"},
                                };
                    // With a null CriteriaDTO the text comes back unchanged, but the caller has
                    // already refused null criteria.
                    Hql = _ICommonFunctionFrameDAL.ApplyCriteria(Hql, ColumnValueCriteriaMap, CriteriaDTO, LoginDTO);
                }
                return Hql;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                _ICommonFunctionFrameDAL = null;
            }
        }
    }
}
