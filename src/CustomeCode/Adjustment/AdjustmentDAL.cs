/*
 * Reads adjustment records for two uses: a paged select list of adjustment numbers and a detailed
 * adjustment report. Each query method opens a session from the login and builds SQL text. It
 * narrows that text through its own Apply method, which maps criteria field names to columns for
 * CommonFunctionFrameDAL.ApplyCriteria, then runs it and commits. On an exception it rolls back if
 * the session exists, then rethrows. The select list also reads some criteria values itself for a
 * LIKE search. With IsCount set, the report returns one row holding only the total, built from the
 * same joins and filters as the rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evrenia.PayrollDAL.DTO.Adjustment;
using Evrenia.PayrollDAL.DTO.Employee;
using Evrenia.PayrollDAL.DTO.Leave;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.DTO.Event;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using AdjustmentDTO = Evrenia.PayrollDAL.DTO.Adjustment.AdjustmentDTO;


namespace Evrenia.PayrollDAL.CustomeCode.Adjustment
{
    /// <summary>
    /// Holds no fields; every method creates its own session and helper objects, so nothing is
    /// shared between calls.
    /// </summary>
    public class AdjustmentDAL : IAdjustmentDAL
    {
        #region DAL Methods

        #region Adjustment Number Selectlist
        /// <summary>
        /// AdjustmentNumberSelectlist Method is used to get the Details of the Adjustment Number Selectlist based on the criteria.
        /// </summary>
        /// <returns>The list of AdjustmentPicklistDTO objects</returns>
        public List<AdjustmentPicklistDTO> AdjustmentNumberSelectlist(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            // Stays null until the session is built, so the catch block can tell whether there is
            // anything to roll back.
            IGenericLazyLoadingFrameDAL IGnhibernate = null;
            ICommonFunctionFrameDAL _ICommonFunction = new CommonFunctionFrameDAL();
            try
            {
                IGnhibernate = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                // An empty string or -1 means the criterion was not supplied; the text search
                // below tests the strings against empty.
                string strAdjustmentNumber = "";
                Int32 intAdjustmentBizTransactionTypeId = -1;
                string strEmployeeCode = "";
                string strEmployeeName = "";
                string strAdjustmentUserCode = "";
                string strAdjustmentUserName = "";
                if (CriteriaDTO != null)
                {
                    // Scans every attribute of every section. Field names compare
                    // case-insensitively through ToLower, and if a name appears more than once,
                    // the last value wins. A null FieldName, or a non-numeric biztransactiontypeid
                    // in Convert.ToInt32, throws and ends in the rollback path.
                    for (int sectionCriteriaindex = 0; sectionCriteriaindex < CriteriaDTO.SectionCriteriaList.Count; sectionCriteriaindex++)
                    {
                        for (int Criteriaindex = 0; Criteriaindex < CriteriaDTO.SectionCriteriaList[sectionCriteriaindex].AttributesCriteriaList.Count; Criteriaindex++)
                        {
                            if (CriteriaDTO.SectionCriteriaList[sectionCriteriaindex].AttributesCriteriaList[Criteriaindex].FieldName.ToLower() == "adjustmentnumber")
                            {
                                // Convert.ToString of a null value gives an empty string, so a
                                // null value counts as not supplied.
                                strAdjustmentNumber = Convert.ToString(CriteriaDTO.SectionCriteriaList[sectionCriteriaindex].AttributesCriteriaList[Criteriaindex].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[sectionCriteriaindex].AttributesCriteriaList[Criteriaindex].FieldName.ToLower() == "biztransactiontypeid")
                            {
                                intAdjustmentBizTransactionTypeId = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[sectionCriteriaindex].AttributesCriteriaList[Criteriaindex].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[sectionCriteriaindex].AttributesCriteriaList[Criteriaindex].FieldName.ToLower() == "employeecode")
                            {
                                strEmployeeCode = Convert.ToString(CriteriaDTO.SectionCriteriaList[sectionCriteriaindex].AttributesCriteriaList[Criteriaindex].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[sectionCriteriaindex].AttributesCriteriaList[Criteriaindex].FieldName.ToLower() == "employeename")
                            {
                                strEmployeeName = Convert.ToString(CriteriaDTO.SectionCriteriaList[sectionCriteriaindex].AttributesCriteriaList[Criteriaindex].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[sectionCriteriaindex].AttributesCriteriaList[Criteriaindex].FieldName.ToLower() == "adjustmentusercode")
                            {
                                strAdjustmentUserCode = Convert.ToString(CriteriaDTO.SectionCriteriaList[sectionCriteriaindex].AttributesCriteriaList[Criteriaindex].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[sectionCriteriaindex].AttributesCriteriaList[Criteriaindex].FieldName.ToLower() == "adjustmentusername")
                            {
                                strAdjustmentUserName = Convert.ToString(CriteriaDTO.SectionCriteriaList[sectionCriteriaindex].AttributesCriteriaList[Criteriaindex].FieldValue);
                            }
                        }
                    }
                }

                string sql = "";
                // The comma joins with equality tests act as inner joins. The result has one row
                // per adjustment detail, so an adjustment number repeats once for each detail
                // line. Rows whose employee or creating user has no match are dropped. The 1=1
                // lets every later condition, including the ones appended below, start with and.
                sql = @"select
        a.ADJUSTMENTNUMBER as AdjustmentNumber,
        a.ADJUSTMENTID as AdjustmentId,
        c.EMPLOYEECODE as EmployeeCode,
        c.EMPLOYEENAME as EmployeeName,
        b.ATTENDANCEDATE as AdjustmentAttendanceDate,
        d.USERCODE as AdjustmentUserCode,
        d.USERNAME as AdjustmentUserName
        from 
        TADJUSTMENT a,
        TADJUSTMENTDETAIL b,
        MEMPLOYEE c,
        MUSER d
        where 1=1
        and a.ADJUSTMENTID=b.ADJUSTMENTID 
        and a.CREATEDBYID=d.USERID
        and b.EMPLOYEEID=c.EMPLOYEEID 
";
                // The caller's criteria are applied first, then the login user's own
                // UserCriteriaDTO; either may be null and is then skipped.
                sql = ApplyAdjustmentNumberSelectlist(sql, CriteriaDTO, LoginDTO);
                sql = ApplyAdjustmentNumberSelectlist(sql, LoginDTO.UserCriteriaDTO, LoginDTO);

                // The free-text search runs only when a full set of values is present. If no user
                // code or name is given but adjustment number, employee code and employee name are
                // all filled, it matches any of those three columns; for example, all three set to
                // A12 matches any row whose number, code or name contains A12. Otherwise, the
                // number plus both user values match on number, user code or user name. Any other
                // mix, such as the number alone, adds no text filter.
                if (strAdjustmentUserCode == "" && strAdjustmentUserName == "" && strAdjustmentNumber != "" && strEmployeeCode != "" && strEmployeeName != "")
                {
                    // Doubling single quotes keeps the value inside the SQL literal, so O'Neil
                    // becomes O''Neil. The % on both sides lets the value match anywhere in the
                    // column.
                    sql += " and (a.ADJUSTMENTNUMBER like'%" + strAdjustmentNumber.Replace("'", "''") + "%' or c.employeeCode like'%" + strEmployeeCode.Replace("'", "''") + "%' or c.EmployeeName like '%" + strEmployeeName.Replace("'", "''") + "%')  ";
                }
                else if (strAdjustmentNumber != "" && strAdjustmentUserCode != "" && strAdjustmentUserName != "")
                {
                    sql += " and (a.ADJUSTMENTNUMBER like'%" + strAdjustmentNumber.Replace("'", "''") + "%' or d.USERCODE like '%" + strAdjustmentUserCode.Replace("'", "''") + "%' or d.USERNAME like '%" + strAdjustmentUserName.Replace("'", "''") + "%')  ";
                }
                // Highest adjustment numbers come first, then rows are ordered by employee name
                // and attendance date within each number.
                sql += " order by  a.ADJUSTMENTNUMBER desc,c.EMPLOYEENAME,b.ATTENDANCEDATE";

                // FirstNumber and MaxResult are passed through as the page bounds, unlike the -1
                // values used for unpaged calls.
                var result = IGnhibernate.ExceuteSelectQuery<AdjustmentPicklistDTO>(sql, LoginDTO, FirstNumber, MaxResult, null);
                IGnhibernate.Commit();
                return result;
            }
            catch (Exception ex)
            {
                if (IGnhibernate != null)
                {
                    IGnhibernate.Rollback();
                }
                throw ex;
            }
            finally
            {
                IGnhibernate = null;
            }
        }

        /// <summary>
        /// This method is used to get the filterd data from the main query based on the Criteria
        /// </summary>
        /// <param name="Hql">string Hql</param>
        /// <param name="CriteriaDTO">CriteriaDTO object</param>
        /// <param name="LoginDTO">LoginDTO object</param>
        /// <returns>FilterQuery string</returns>
        public string ApplyAdjustmentNumberSelectlist(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFuntion = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    // Only BizTransactionTypeId is given a column here; the number, employee and
                    // user values are matched by the LIKE search in AdjustmentNumberSelectlist
                    // instead.
                    String[,] FeildDBFeildDetails = { 
                         {  "BizTransactionTypeId", "a.ADJUSTMENTBIZTRANSACTIONTYPEID"}
                    };

                    Hql = CommonFuntion.ApplyCriteria(Hql, FeildDBFeildDetails, CriteriaDTO, LoginDTO);

                }
                return Hql;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                CommonFuntion = null;
            }
        }
        #endregion

        #region GetAdjustmentReport
        /// <summary>
        /// GetAdjustmentReport is used to get the list of AdjustmentReportDTO based on the paging values and CriteriaDTO
        /// </summary>
        /// <param name="FirstNumber">first row to return</param>
        /// <param name="MaxResult">maximum number of rows to return</param>
        /// <param name="CriteriaDTO">CriteriaDTO object</param>
        /// <param name="LoginDTO">LoginDTO object</param>
        /// <param name="IsCount">true to return only the total count</param>
        /// <returns></returns>
        public IList<AdjustmentReportDTO> GetAdjustmentReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool IsCount = false)
        {

            // This stays null if an exception is thrown before either branch fills the list.
            IGenericLazyLoadingFrameDAL IGnhibernate = null;
            IList<AdjustmentReportDTO> AdjustmentReportList = null;
            ICommonFunctionFrameDAL _ICommonFunction = new CommonFunctionFrameDAL();
            try
            {
                string sql = "";
                IGnhibernate = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                // IsCount picks between the paged detail query and a count query over the same
                // tables and filters.
                if (!IsCount)
                {
                    // Each time column is treated as a minute count and shown as H:MM. For
                    // example, InTime 545 gives floor(545/60)=9 and 545-540=5, which is below 10,
                    // so a 0 is prefixed to give 9:05; 600 gives 10:00, because a remainder of 0
                    // also gets the prefix. Day type codes 0 to 10 become labels, such as 8 for
                    // ABSENT, and any other code gives NULL. All thirteen tables are inner-joined,
                    // so a detail row is left out if any lookup has no match: leave, shift,
                    // reason, creating or modifying user, admin reporting user or reporting
                    // employee.
                    sql = @"SELECT 
             b.ADJUSTMENTNUMBER         AS AdjustmentNumber, 
           b.REFERENCEDATE            AS AdjustmentDate, 
           c.ATTENDANCEDATE           AS AttendanceDate, 
           e.REASONID                 AS ReasonId, 
           e.REASONCODE               AS ReasonCode, 
           e.REASONNAME               AS ReasonName, 
           created.USERID             AS CreatedUserId, 
           created.USERCode           AS CreatedUserCode, 
           created.USERName           AS CreatedUserName, 
           Modified.USERID            AS ModifiedUserId, 
           Modified.USERCode          AS ModifiedUserCode, 
           Modified.USERName          AS ModifiedUserName, 
           a.EMPLOYEEID               AS EmployeeId, 
           a.EMPLOYEECODE             AS EmployeeCode, 
           a.EMPLOYEENAME             AS EmployeeName, 
           d.DEPARTMENTID             AS DepartmetId, 
           d.DEPARTMENTCODE           AS DepartmetCode, 
           d.DEPARTMENTNAME           AS DepartmetName, 

            cast(floor(C.PreviousIntime/60) as varchar)+':'+ case when (C.PreviousIntime- 60*floor(C.PreviousIntime/60))<10 then CAST(0 AS varchar)+cast((C.PreviousIntime- 60*floor(C.PreviousIntime/60)) as varchar) else cast( (C.PreviousIntime- 60*floor(C.PreviousIntime/60)) as varchar) end   as PreviousInTime, 
           cast(floor(C.InTime/60) as varchar)+':'+ case when (C.InTime- 60*floor(C.InTime/60))<10 then CAST(0 AS varchar)+cast((C.InTime- 60*floor(C.InTime/60)) as varchar) else cast( (C.InTime- 60*floor(C.InTime/60)) as varchar) end   as InTime, 
           cast(floor(C.PreviousOutTime/60) as varchar)+':'+ case when (C.PreviousOutTime- 60*floor(C.PreviousOutTime/60))<10 then CAST(0 AS varchar)+cast((C.PreviousOutTime- 60*floor(C.PreviousOutTime/60)) as varchar) else cast( (C.PreviousOutTime- 60*floor(C.PreviousOutTime/60)) as varchar) end  as PreviousOutTime, 
           cast(floor(C. OutTime/60) as varchar)+':'+ case when (C. OutTime- 60*floor(C. OutTime/60))<10 then CAST(0 AS varchar)+cast((C. OutTime- 60*floor(C. OutTime/60)) as varchar) else cast( (C. OutTime- 60*floor(C. OutTime/60)) as varchar) end  as OutTime, 

           case  c.PREVIOUSDAYTYPE when 0 then 'FULLWORKINGDAY'  when 1 then 'HALFWORKINGDAY' when 2 then 'WEEKLYOFF'  when 3 then 'OTHERS' 
                                   when 4 then 'LEAVE' when 5 then 'HALFLEAVE' when 6 then 'COMPENSATEWORKING' when 7 then 'COMPENSATEOFF'  
                                   when 8 then 'ABSENT' when 9 then 'HOLIDAY' when 10 then 'HALFLEAVE-ABSENT' end      as PreviousDayType, 
           case c.DAYTYPE  when 0 then 'FULLWORKINGDAY'  when 1 then 'HALFWORKINGDAY' when 2 then 'WEEKLYOFF'  when 3 then 'OTHERS' 
                                   when 4 then 'LEAVE' when 5 then 'HALFLEAVE' when 6 then 'COMPENSATEWORKING' when 7 then 'COMPENSATEOFF'  
                                   when 8 then 'ABSENT' when 9 then 'HOLIDAY' when 10 then 'HALFLEAVE-ABSENT' end  as DayType, 
           prleave.LEAVEID            AS PreviousLeaveId, 
           prleave.LEAVECODE          AS PreviousLeaveCode, 
           prleave.LEAVENAME          AS PreviousLeaveName, 
           currleave.LEAVEID          AS LeaveId, 
           currleave.LEAVECODE        AS LeaveCode, 
           currleave.LEAVENAME        AS LeaveName, 
           prshift.ShiftId            AS PreviousShiftId, 
           prshift.ShiftCode          AS PreviousShiftCode, 
           prshift.SHIFTDESCRIPTION   AS PreviousShiftDescription, 
           currshift.ShiftId          AS ShiftId, 
           currshift.ShiftCode        AS ShiftCode, 
           currshift.SHIFTDESCRIPTION AS ShiftDescription 
           ,b.REMARKS AS Remarks 
           ,CAST (b.CREATEDON AS DATE) AS CreatedOn 
           ,b.ADJUSTMENTID AS AdjustmentId, 
           art.USERCODE as AdminReportingToCode, 
           art.USERNAME as AdminReportingToName, 
           fn.EMPLOYEECODE as FnReportingtoCode, 
           fn.EMPLOYEENAME as FnReportingtoName, 
           currleave.STATUS as Status, 
           b.STATUS as AdjustmentStatus 
		  FROM   MEMPLOYEE a, 
          TADJUSTMENT b, 
          TADJUSTMENTDETAIL c, 
          MDEPARTMENT d, 
          MLEAVE prleave, 
          MLEAVE currleave, 
          MSHIFT prshift, 
          MSHIFT currshift, 
          MREASON e, 
          MUSER created, 
          MUSER Modified, 
          MUSER art, 
          MEMPLOYEE fn 
   WHERE  1 = 1 
          AND b.ADJUSTMENTID = c.ADJUSTMENTID 
          AND a.EMPLOYEEID = c.EMPLOYEEID 
          AND a.DEPARTMENTID = d.DEPARTMENTID 
          AND c.PREVIOUSLEAVEID = prleave.LEAVEID 
          AND c.LEAVEID = currleave.LEAVEID 
          AND c.PREVIOUSSHIFTID = prshift.SHIFTID 
          AND c.SHIFTID = currshift.SHIFTID 
          AND b.REASONID = e.REASONID 
          AND b.CREATEDBYID = created.USERID 
          AND b.MODIFIEDBYID = Modified.USERID  
          AND a.ADMINREPORTINGTOID = art.USERID  
          AND a.REPORTINGTOEMPLOYEEID = fn.EMPLOYEEID
";
                    // Supplies the login's WorkOUId as the value for the named parameter ouid
                    // before criteria are added.
                    sql = _ICommonFunction.ChangedByNamedParam(sql, new string[] { "ouid" }, new object[] { LoginDTO.WorkOUId });
                    // Unlike the select list, only the caller's criteria are applied;
                    // LoginDTO.UserCriteriaDTO is not used by the report.
                    sql = ApplyAdjustmentReportCriteria(sql, CriteriaDTO, LoginDTO);

                    AdjustmentReportList = IGnhibernate.ExceuteSelectQuery<AdjustmentReportDTO>(sql, LoginDTO, FirstNumber, MaxResult, null);
                }
                else
                {
                    // This uses the same FROM and WHERE as the detail query, so the count agrees
                    // with the number of detail rows. COUNT of ADJUSTMENTNUMBER counts joined
                    // detail rows, not distinct adjustments, so one adjustment with three detail
                    // lines counts as 3.
                    sql = @"SELECT
                  count( b.ADJUSTMENTNUMBER)
          FROM   MEMPLOYEE a,
                 TADJUSTMENT b,
                 TADJUSTMENTDETAIL c,
                 MDEPARTMENT d,
                 MLEAVE prleave,
                 MLEAVE currleave,
                 MSHIFT prshift,
                 MSHIFT currshift,
                 MREASON e,
                 MUSER created,
                 MUSER Modified,
                 MUSER art,
                 MEMPLOYEE fn
          WHERE  1 = 1
                 AND b.ADJUSTMENTID = c.ADJUSTMENTID
                 AND a.EMPLOYEEID = c.EMPLOYEEID
                 AND a.DEPARTMENTID = d.DEPARTMENTID
                 AND c.PREVIOUSLEAVEID = prleave.LEAVEID
                 AND c.LEAVEID = currleave.LEAVEID
                 AND c.PREVIOUSSHIFTID = prshift.SHIFTID
                 AND c.SHIFTID = currshift.SHIFTID
                 AND b.REASONID = e.REASONID
                 AND b.CREATEDBYID = created.USERID
                 AND b.MODIFIEDBYID = Modified.USERID 
                 AND a.ADMINREPORTINGTOID = art.USERID 
                 AND a.REPORTINGTOEMPLOYEEID = fn.EMPLOYEEID 
";
                    // Repeating the same two steps as the detail branch keeps both queries
                    // filtered alike.
                    sql = _ICommonFunction.ChangedByNamedParam(sql, new string[] { "ouid" }, new object[] { LoginDTO.WorkOUId });
                    sql = ApplyAdjustmentReportCriteria(sql, CriteriaDTO, LoginDTO);
                    int totalCount = IGnhibernate.TotalCountSql(sql, LoginDTO, true);

                    // The count comes back as a one-element list whose only meaningful field is
                    // TotalCount; every other field keeps its default, so callers read the first
                    // element.
                    AdjustmentReportList = new List<AdjustmentReportDTO>();
                    AdjustmentReportDTO CountRow = new AdjustmentReportDTO();
                    CountRow.TotalCount = totalCount;
                    AdjustmentReportList.Add(CountRow);

                }

                // The session is committed in both branches, even though nothing is written.
                IGnhibernate.Commit();

                return AdjustmentReportList;
            }
            catch (Exception Ex)
            {
                if (IGnhibernate != null)
                {
                    IGnhibernate.Rollback();
                }

                throw Ex;
            }
            finally
            {
                // Clearing the local here doesn't affect the caller, because the return value was
                // already taken before the finally block ran.
                AdjustmentReportList = null;
                IGnhibernate = null;
            }
        }


        /// <summary>
        /// This method is used to get the filtered data from the main query based on the Criteria
        /// </summary>
        /// <param name="Sql">Query as a string</param>
        /// <param name="CriteriaDTO">The criteria data are stored</param>
        /// <param name="LoginDTO">Built and change the query</param>
        /// <returns>Query as a String</returns>
        public string ApplyAdjustmentReportCriteria(string Sql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL FilterFuntion = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    // Each row pairs a criteria field name with the column it filters.
                    // PeriodFromDate and PeriodToDate both target b.CREATEDON, while PeriodFrom
                    // and PeriodTo both target c.ATTENDANCEDATE, so the two date ranges filter
                    // different columns. OUId filters the adjustment's b.OUID, whereas CurrentOUId
                    // filters the employee's a.CurrentOUId.
                    String[,] FeildDBFeildDetails = {
                         {"OUId","b.OUID"},
                         {"AdjustmentId","b.ADJUSTMENTID"},
                         {"PeriodFromDate","b.CREATEDON"},
                         { "PeriodToDate","b.CREATEDON"},
                         {"EmployeeId","a.EmployeeId"},
                         {"DepartmentId","a.DepartmentId"},
                         {"CreatedById","created.UserId"},
                         {"ModifiedById","Modified.UserId"},
                         {"ReasonId","b.ReasonId"},
                         { "PeriodFrom","c.ATTENDANCEDATE"},
                         { "PeriodTo","c.ATTENDANCEDATE"},
                         { "CurrentOUId","a.CurrentOUId"}
                    };

                    Sql = FilterFuntion.ApplyCriteria(Sql, FeildDBFeildDetails, CriteriaDTO, LoginDTO);

                }
                return Sql;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                FilterFuntion = null;
            }
        }
        #endregion



        #endregion
    }
}
