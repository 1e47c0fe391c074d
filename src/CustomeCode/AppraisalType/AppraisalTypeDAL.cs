/*
 * Builds SQL text for measure lookups and appraisal reports, narrows it with filter criteria and
 * runs it through the framework DAL classes. Each query method writes a base query whose tables
 * are joined in the where clause. It passes that text through its own criteria helper twice, first
 * with the caller's CriteriaDTO and then with LoginDTO.UserCriteriaDTO, and runs the result. The
 * report methods also take a Count flag that swaps the page of rows for a single DTO holding
 * NumberOfRecords. The consolidated report stages rows in a session temp table, so its statements
 * share one DAL session.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Evrenia.FrameworkDAL.GenericClassDAL;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.DTO.Event;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.PayrollDAL.DTO.Measure;
using Evrenia.PayrollDAL.DTO.AppraisalType;

namespace Evrenia.PayrollDAL.CustomeCode.AppraisalType
{
    /// <summary>
    /// Has no fields, so calls share no state. Each query method creates its own lazy-loading DAL,
    /// and each criteria helper creates its own CommonFunctionFrameDAL for the one ApplyCriteria
    /// call it makes.
    /// </summary>
    public class AppraisalTypeDAL : IAppraisalTypeDAL
    {
        //GOAL KRA

        public List<MeasureDTO> GetMeasureKRA(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            // GetMeasureKRA returns measures with their KRA and LOV type, and takes ScoreRequired
            // from the LOV type row. All three tables are inner-joined in the where clause, so a
            // measure whose KRAID or LOVTYPEID finds no match is left out. The DAL variable starts
            // null and is only set inside try.
            IGenericLazyLoadingFrameDAL GenericLazyLoadingFrameDAL = null;
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                string Sql = "";
                // This constructor call passes two extra flags that the report methods do not
                // pass. What they change is decided by the framework class. This method ends with
                // CloseConnection rather than Commit.
                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, true);
                
                // The where clause opens with 1=1 so the join conditions and anything added after
                // them can each begin with and. The aliases m, k and lv are the names the map in
                // ApplyMeasureKRA must use.
                Sql = @"select
                    m.MEASUREID		as MeasureId,
                    m.NAME			as MeasureName,
                    m.DESCRIPTION		as MeasureDescription,
                    m.KRAID			as KRAId,
                    m.LOVTYPEID		as LovTypeId,
                    lv.SCOREREQUIRED	as ScoreRequired
             from
                MMEASURE m,
                MKRA k,
                MLOVTYPE lv
             where 
                1=1
                and k.KRAID=m.KRAID
                and m.LOVTYPEID=lv.LOVTYPEID
";

                // The first pass applies the caller's filters. A null CriteriaDTO leaves Sql as it
                // is, because ApplyMeasureKRA checks for null before building its map.
                Sql = ApplyMeasureKRA(Sql, CriteriaDTO, LoginDTO);

                // The second pass applies the filters attached to the logged-in user through the
                // same key-to-column map. LoginDTO itself must not be null here, since its
                // UserCriteriaDTO is read directly.
                Sql = ApplyMeasureKRA(Sql, LoginDTO.UserCriteriaDTO, LoginDTO);

                // This call takes no FirstNumber or MaxResult, unlike the report methods, which
                // page their results.
                List<MeasureDTO> MeasureKRAList =
                      GenericLazyLoadingFrameDAL.ExceuteSelectQuery<MeasureDTO>(
                      Sql, LoginDTO);

                GenericLazyLoadingFrameDAL.CloseConnection();

                return MeasureKRAList;

            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                GenericLazyLoadingFrameDAL = null;
                CommonFunctionFrameDAL = null;
            }
        }

        /// <summary>
        /// Builds the filters for GetMeasureKRA by giving ApplyCriteria a map from criteria key to
        /// column. KRAId targets m.KRAID and Status targets m.Status, so the map only fits SQL that
        /// defines the alias m. The result is the new SQL string, and the caller must assign it
        /// back.
        /// </summary>
        public string ApplyMeasureKRA(string Sql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                // A null CriteriaDTO skips the map and ApplyCriteria entirely. This makes the
                // user-criteria pass a no-op when LoginDTO carries no user filters.
                if (CriteriaDTO != null)
                {
                    string[,] SqlFeild;

                    // Each row pairs a criteria key with the SQL column it filters. Adding a
                    // filter means adding a row whose column uses an alias that exists in the
                    // query this helper serves.
                    SqlFeild = new string[,]
                {
                    {"KRAId","m.KRAID"},
                    {"Status","m.Status"},                              

                };

                    Sql = CommonFunctionFrameDAL.ApplyCriteria(Sql, SqlFeild, CriteriaDTO, LoginDTO);
                }
                return Sql;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                CommonFunctionFrameDAL = null;
            }
        }

        /// <summary>
        /// Lists one row per evaluation of an appraisal, combining the plan, appraisal type,
        /// appraised employee and evaluator with their designations and departments. With Count
        /// false, it passes FirstNumber and MaxResult to the framework to fetch one page and
        /// commits. With Count true, it returns a one-element list whose NumberOfRecords comes from
        /// TotalCountSql over the same filtered SQL.
        /// </summary>
        public List<AppraisalReportDTO> GetAppraisalReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false)
        {

            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            // Stays null until it is created inside try, so the catch block can tell whether there
            // is anything to roll back.
            IGenericLazyLoadingFrameDAL GenericLazyLoadingFrameDAL = null;
            // This second, separate DAL is used only by the count branch.
            IGenericFrameDAL GenericNhibernateFrameDAL = new GenericNhibernateFrameDAL();

            try
            {
                // The select also turns codes into text: EVALSTATUS 3 reads 'Submitted',
                // SECURITYLEVEL 1 reads 'Can View', NATURE 1 reads 'Reporting-To' and
                // SELFAPPRAISAL 0 reads 'Self Appraisal Only'. An EVALSTATUS or SECURITYLEVEL
                // outside its listed values gives an empty string. Any NATURE other than 0 or 1
                // reads '360 Degree', and any SELFAPPRAISAL other than 0 reads 'Non Self Appraisal
                // Only'.
                string Sql = "";

                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO);

                // MEMPLOYEE, MGCM and MDEPARTMENT each appear twice. The aliases e, n and p are
                // for the appraised employee, and f, o and q are for the evaluator. Every join is
                // an inner join in the where clause, so an evaluation appears only if all of them
                // resolve. For example, an evaluator whose DEPARTMENTID has no MDEPARTMENT row
                // drops that evaluation from the report.
                Sql = @"select
               a.APPRAISALID                                               as TAppraisalId,
               a.APPRAISALPLANID                                           as AppraisalPlanId,
               g.NAME                                                      as AppraisalPlanName,
               g.DESCRIPTION                                               as AppraisalPlanDescription,
               g.APPRAISALTYPEID                                           as AppraisalTypeId,
               h.APPRAISALTYPECODE                                         as AppraisalTypeCode,
               h.APPRAISALTYPENAME                                         as AppraisalTypeName,
               a.EMPLOYEEID                                                as EmployeeId,
               e.EMPLOYEECODE                                              as EmployeeCode,
               e.EMPLOYEENAME                                              as EmployeeName,
               b.EVALUATORID                                               as EvaluatorId,
               f.EMPLOYEECODE                                              as EvaluatorCode,
               f.EMPLOYEENAME                                              as EvaluatorName,
               g.PERFORMANCEFROM                                           as AppraisalPlanPerformanceFrom,
               g.PERFORMANCETO                                             as AppraisalPlanPerformanceTo,
               g.SELFAPPRAISAL                                           as AppraisalPlanSelfAppraisal,
               g.NATURE                                                  as AppraisalPlanNature,
               case g.SELFAPPRAISAL when 0 then 'Self Appraisal Only' else 'Non Self Appraisal Only' end as StringAppraisalPlanSelfAppraisal,
               case g.NATURE when 0 then 'Peer-to-Peer' when 1 then 'Reporting-To' else '360 Degree' end as StringAppraisalPlanNature,
               b.APPRAISALEVALID                                           as TAppraisalEvalId,   
               b.EVALREMARKS                                               as TAppraisalEvalEvalRemarks,
               b.EVALSTATUS                                                as TAppraisalEvalEvalStatus,
               b.GOALWEIGHTEDSCORE                                         as TAppraisalEvalGoalWeightedScore,
               b.MEASUREWEIGHTEDSCORE                                      as TAppraisalEvalMeasureWeigtedScore,
               b.MODIFIEDBYID                                              as TAppraisalEvalModifiedById,
               b.MODIFIEDON                                                as TAppraisalEvalModifiedOn,
               b.SLNO                                                      as TAppraisalEvalSlno,
               b.VERSION                                                   as TAppraisalEvalVersion,
               e.DESIGNATIONID                                             as DesignationId,
               f.DESIGNATIONID                                             as EvaluatorDesignationId,
               n.GCMCODE                                                   as DesignationCode,
               n.GCMNAME                                                   as DesignationName,
               o.GCMCODE                                                   as EvaluatorDesignationCode,
               o.GCMNAME                                                   as EvaluatorDesignationName,
               e.DEPARTMENTID                                              as DepartmentId,
               f.DEPARTMENTID                                              as EvaluatorDepartmentId,
               p.DEPARTMENTCODE                                            as DepartmentCode,
               p.DEPARTMENTNAME                                            as DepartmentName,
               q.DEPARTMENTCODE                                            as EvaluatorDepartmentCode,
               q.DEPARTMENTNAME                                            as EvaluatorDepartmentName,
               a.STATUS                                                    as TAppraisalStatus,
               a.VERSION                                                   as TAppraisalVersion,
               g.SECURITYLEVEL as SecurityLevel,
               case when g.SECURITYLEVEL=0 then 'Can View and appeal' 
               when g.SECURITYLEVEL= 1 then 'Can View' 
               when g.SECURITYLEVEL= 2 then 'Can Not View' else '' end as StringSecurityLevel,
               case when b.EVALSTATUS=0 then 'InPreparation'
               when b.EVALSTATUS= 1 then 'Release'
               when b.EVALSTATUS= 2 then 'InProgress'
               when b.EVALSTATUS= 3 then 'Submitted'
               when b.EVALSTATUS= 4 then 'Appealed'
               when b.EVALSTATUS= 5 then 'Accepted'
               when b.EVALSTATUS= 6 then 'Closed'
               else '' end as StringEvalStatus
            from
               TAPPRAISAL a,
               TAPPRAISALEVAL b,
               MEMPLOYEE e,
               MEMPLOYEE f,
               MAPPRAISALPLAN g,
               MAPPRAISALTYPE h,
               MGCM n,
               MGCM o,
               MDEPARTMENT p,
               MDEPARTMENT q
            where
               1=1
               and a.APPRAISALID=b.APPRAISALID
               and a.APPRAISALPLANID=g.APPRAISALPLANID
               and a.EMPLOYEEID=e.EMPLOYEEID
               and f.EMPLOYEEID=b.EVALUATORID
               and g.APPRAISALTYPEID=h.APPRAISALTYPEID
               and e.DESIGNATIONID=n.GCMID
               and f.DESIGNATIONID=o.GCMID
               and e.DEPARTMENTID=p.DEPARTMENTID
               and q.DEPARTMENTID=f.DEPARTMENTID
";

                // Caller filters go first and user filters second, both through the alias map in
                // ApplyAppraisalReport. Either set may be null and is then skipped.
                Sql = ApplyAppraisalReport(Sql, CriteriaDTO, LoginDTO);

                // LoginDTO must be non-null here, because its UserCriteriaDTO is read without a
                // check.
                Sql = ApplyAppraisalReport(Sql, LoginDTO.UserCriteriaDTO, LoginDTO);


                // Count chooses between the paged rows and a one-element list that carries only
                // the total.
                if (!Count)
                {
                    List<AppraisalReportDTO> AppraisalReportEnum =
                        GenericLazyLoadingFrameDAL.ExceuteSelectQuery<AppraisalReportDTO>(
                                Sql, LoginDTO, FirstNumber, MaxResult);

                    // Ends the unit of work opened by the lazy-loading DAL before the page is
                    // returned.
                    GenericLazyLoadingFrameDAL.Commit();
                    return AppraisalReportEnum;
                }
                else
                {
                    int cnt;
                    List<AppraisalReportDTO> objlist = new List<AppraisalReportDTO>();
                    AppraisalReportDTO objdto = new AppraisalReportDTO();
                    // The total is taken from the text after both criteria passes, so it counts
                    // the same filtered evaluations the page branch would list.
                    cnt = GenericNhibernateFrameDAL.TotalCountSql(Sql, LoginDTO, false);

                    // The DTO carries only NumberOfRecords, and its other properties keep their
                    // defaults. Callers must read the count from this single element.
                    objdto.NumberOfRecords = cnt;
                    objlist.Add(objdto);
                    return objlist;
                }


            }


            catch (Exception Ex)
            {
                // The null check covers a failure in the constructor itself, when no DAL exists to
                // roll back.
                if (GenericLazyLoadingFrameDAL != null)
                {

                    GenericLazyLoadingFrameDAL.Rollback();
                }
                throw Ex;
            }
            finally
            {
                GenericLazyLoadingFrameDAL = null;
                CommonFunctionFrameDAL = null;
                GenericNhibernateFrameDAL = null;
            }
        }
        //ApplyCriteria is used if more than one parameter
        public string ApplyAppraisalReport(string Sql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            // Supplies the criteria map for GetAppraisalReport, whose columns use that query's
            // aliases a, b, e, f and g. For instance, EvaluatorDepartmentId filters on the
            // evaluator's department f.DepartmentId, while EmployeeDepartmentId filters on the
            // appraised employee's e.DepartmentId.
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                // When there are no criteria, this pass adds nothing and the report runs with only
                // the filters from the other pass.
                if (CriteriaDTO != null)
                {
                    string[,] SqlFeild;
                    // PeriodFromDate and PeriodToDate both point at the plan's performance range
                    // on g, not at columns of the appraisal rows. Status filters the plan's
                    // status, while EvalStatus filters the evaluation's status.
                    SqlFeild = new string[,]
                {
                    {"AppraisalPlanId","a.APPRAISALPLANID"},
                    {"EvaluatorDepartmentId","f.DepartmentId"},
                    {"EvaluatorId","b.EvaluatorId"},
                    {"EmployeeDepartmentId","e.DepartmentId"},
                    {"EmployeeId","a.EmployeeId"},
                    {"Status","g.Status"},
                    {"PeriodFromDate","g.PerformanceFrom"},
                    {"PeriodToDate","g.PerformanceTo"},
                    {"AppraisalTypeId","g.AppraisalTypeId"},
                    {"SelfAppraisal","g.SelfAppraisal"},
                    {"EvalStatus","b.EvalStatus"},
                };

                    Sql = CommonFunctionFrameDAL.ApplyCriteria(Sql, SqlFeild, CriteriaDTO, LoginDTO);
                }
                return Sql;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                CommonFunctionFrameDAL = null;
            }
        }
        /// <summary>
        /// Sums all matching evaluations into one row of totals. Number counts joined evaluation
        /// rows, Employees counts distinct appraised employees, and each status gets both figures.
        /// For example, one employee reviewed by two evaluators, one at status 3 and one at status
        /// 1, gives Number 2, Employees 1, CompletedNumber 1 and OpenNumber 1.
        /// </summary>
        public List<AppraisalStatusReportDTO> GetAppraisalStatusReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false)
        {

            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            IGenericLazyLoadingFrameDAL GenericLazyLoadingFrameDAL = null;
            IGenericFrameDAL GenericNhibernateFrameDAL = new GenericNhibernateFrameDAL();

            try
            {
                string Sql = "";

                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO);

                // There is no group by, so the aggregates cover every row left after filtering.
                // Overdue counts any evaluation whose status is not 3 once the plan's ENTRYTO is
                // before getdate(). An appealed or closed evaluation can therefore also count as
                // overdue. Rows with appraisal id -1 are excluded.
                Sql = @"select
              count(a.appraisalid) as Number,
              count(distinct a.employeeid) as Employees,
              sum(case when b.evalstatus = 0 then 1 end) as PendingNumber,
              count(distinct case when b.evalstatus = 0 then a.EMPLOYEEID end) as PendingEmployees,
              sum(case when b.evalstatus = 1 then 1 else 0 end) as OpenNumber,
              count(distinct case when b.evalstatus = 1 then a.EMPLOYEEID end) as OpenEmployees,
              sum(case when b.evalstatus = 2 then 1 else 0 end)  inprogressNumber,
              count(distinct case when b.evalstatus = 2 then a.EMPLOYEEID end) as  InprogressEmployees,
              sum(case when b.evalstatus = 3 then 1 else 0 end) as CompletedNumber,
              count(distinct case when b.evalstatus = 3 then a.EMPLOYEEID end) as CompletedEmployees,
              sum(case when b.evalstatus <> 3  and c.ENTRYTO <getdate() then 1 else 0 end) as OverdueNumber,
              count(distinct case when b.evalstatus <> 3   and c.ENTRYTO <getdate() then a.EMPLOYEEID end) as OverdueEmployees,
              sum(case when b.evalstatus = 4 then 1 else 0 end) as AppealedNumber,
              count(distinct case when b.evalstatus = 4 then a.EMPLOYEEID end) as AppealedEmployees,
              sum(case when b.evalstatus = 5 then 1 else 0 end) as AcceptedNumber,
              count(distinct case when b.evalstatus = 5 then a.EMPLOYEEID end) as AcceptedEmployees,
              sum(case when b.evalstatus = 6 then 1 else 0 end) as ClosedNumber,
              count(distinct case when b.evalstatus = 6 then a.EMPLOYEEID end) as ClosedEmployees
        from
             TAPPRAISAL  a,
             TAPPRAISALEVAL b,
             MAPPRAISALPLAN c
        where
            a.APPRAISALID = b.APPRAISALID
            and a.APPRAISALPLANID = c.APPRAISALPLANID 
             and a.APPRAISALID<>-1
";



                // This call resolves to the string-returning overload with the same name, which
                // only adds criteria. It is not a recursive call to this report method.
                Sql = GetAppraisalStatusReport(Sql, CriteriaDTO, LoginDTO);

                // Same overload, this time with the user's criteria. LoginDTO must be non-null
                // here.
                Sql = GetAppraisalStatusReport(Sql, LoginDTO.UserCriteriaDTO, LoginDTO);


                if (!Count)
                {
                    // FirstNumber and MaxResult are passed even though this query produces a
                    // single aggregate row.
                    List<AppraisalStatusReportDTO> AppraisalStatusReportEnum =
                        GenericLazyLoadingFrameDAL.ExceuteSelectQuery<AppraisalStatusReportDTO>(
                                Sql, LoginDTO, FirstNumber, MaxResult);

                    GenericLazyLoadingFrameDAL.Commit();
                    return AppraisalStatusReportEnum;
                }
                else
                {
                    int cnt;
                    List<AppraisalStatusReportDTO> objlist = new List<AppraisalStatusReportDTO>();
                    AppraisalStatusReportDTO objdto = new AppraisalStatusReportDTO();
                    cnt = GenericNhibernateFrameDAL.TotalCountSql(Sql, LoginDTO, false);

                    objdto.NumberOfRecords = cnt;
                    objlist.Add(objdto);
                    return objlist;
                }


            }


            catch (Exception Ex)
            {
                if (GenericLazyLoadingFrameDAL != null)
                {
                    GenericLazyLoadingFrameDAL.Rollback();
                }
                throw Ex;
            }
            finally
            {

                GenericLazyLoadingFrameDAL = null;
                CommonFunctionFrameDAL = null;
                GenericNhibernateFrameDAL = null;
            }
        }
        //ApplyCriteria is used if more than one parameter
        public string GetAppraisalStatusReport(string Sql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            // Despite sharing its name with the report method, this overload only maps criteria
            // keys to columns of the status query. AppraisalPlanId maps to the plan alias c, and
            // EmployeeId and AppraisalId map to the appraisal alias a. Its map is the same as
            // ApplyAppraisalSummaryReport's, because both queries give those tables the same
            // aliases.
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    string[,] SqlFeild;
                    SqlFeild = new string[,]
                {
                    {"AppraisalPlanId","c.AppraisalPlanId"},
                    {"EmployeeId","a.EmployeeId"},
                    {"AppraisalId","a.AppraisalId"},
                };

                    Sql = CommonFunctionFrameDAL.ApplyCriteria(Sql, SqlFeild, CriteriaDTO, LoginDTO);
                }
                return Sql;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                CommonFunctionFrameDAL = null;
            }
        }

        /// <summary>
        /// Returns the same per-status totals as GetAppraisalStatusReport, grouped by the group
        /// that Type picks. Type 0 groups by the evaluator (e), 1 by the appraised employee (d), 2
        /// by that employee's department (f), 3 by the evaluator's department (g), 4 by the
        /// appraised employee's designation (gcm) and 5 by the appraisal type (t). Each row carries
        /// that group's Id, Code and Name.
        /// </summary>
        public List<AppraisalSummaryReportDTO> GetAppraisalSummaryReport(int Type, int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false)
        {

            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            IGenericLazyLoadingFrameDAL GenericLazyLoadingFrameDAL = null;
            IGenericFrameDAL GenericNhibernateFrameDAL = new GenericNhibernateFrameDAL();

            try
            {
                // ReplaceFilter holds the Id, Code and Name columns for the chosen group. The base
                // select leaves a :replacefilter marker where those columns belong.
                string Sql = "", ReplaceFilter = "";


                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO);
                // Type 0 uses e, which is joined through b.EVALUATORID, so these are the
                // evaluator's columns.
                if (Type == 0)
                {
                    // Sql is still empty at this point, so ReplaceFilter ends up as just the
                    // column list.
                    ReplaceFilter = Sql + "e.employeeid as Id, e.employeecode as Code, e.EMPLOYEENAME  as Name";
                    // The from list joins the appraised employee d and the evaluator e, with their
                    // departments f and g, d's designation gcm and the appraisal type t, all as
                    // inner joins. Evaluations whose evaluator id is -1 are excluded. This text is
                    // the same in all six branches; only ReplaceFilter and the group by differ.
                    Sql = @"Select
            :replacefilter, 
              count(a.appraisalid) as Number,
              count(distinct a.employeeid) as Employees,
              sum(case when b.evalstatus = 0 then 1 end) as PendingNumber,
              count(distinct case when b.evalstatus = 0 then a.EMPLOYEEID end) as PendingEmployees,
              sum(case when b.evalstatus = 1 then 1 else 0 end) as OpenNumber,
              count(distinct case when b.evalstatus = 1 then a.EMPLOYEEID end) as OpenEmployees,
              sum(case when b.evalstatus = 2 then 1 else 0 end) as InprogressNumber,
              count(distinct case when b.evalstatus = 2 then a.EMPLOYEEID end) as InprogressEmployees,
              sum(case when b.evalstatus = 3 then 1 else 0 end) as CompletedNumber,
              count(distinct case when b.evalstatus = 3 then a.EMPLOYEEID end) as CompletedEmployees,
              sum(case when b.evalstatus <> 3  and c.ENTRYTO <getdate() then 1 else 0 end) as  OverdueNumber,
              count(distinct case when b.evalstatus <> 3   and c.ENTRYTO <getdate() then a.EMPLOYEEID end) as OverdueEmployees,
              sum(case when b.evalstatus = 4 then 1 else 0 end) as AppealedNumber,
              count(distinct case when b.evalstatus = 4 then a.EMPLOYEEID end) as AppealedEmployees,
              sum(case when b.evalstatus = 5 then 1 else 0 end) as AcceptedNumber,
              count(distinct case when b.evalstatus = 5 then a.EMPLOYEEID end) as AcceptedEmployees,
              sum(case when b.evalstatus = 6 then 1 else 0 end) as ClosedNumber,
              count(distinct case when b.evalstatus = 6 then a.EMPLOYEEID end) as ClosedEmployees
            from
             TAPPRAISAL  a,
             TAPPRAISALEVAL b,
             MAPPRAISALPLAN c,
             memployee d,
             memployee e,
             MDEPARTMENT f,
             MDEPARTMENT g,
             MGCM gcm,MAPPRAISALTYPE t
            where
              a.APPRAISALID = b.APPRAISALID
               and a.APPRAISALPLANID = c.APPRAISALPLANID
               and a.EMPLOYEEID = d.EMPLOYEEID
               and b.EVALUATORID = e.EMPLOYEEID
               and d.DEPARTMENTID = f.DEPARTMENTID
               and e.DEPARTMENTID = g.DEPARTMENTID
               and d.DESIGNATIONID=gcm.gcmid
               and t.APPRAISALTYPEID=c.APPRAISALTYPEID
               AND e.employeeid<>-1 
";
                    // Hands ReplaceFilter to ChangedByNamedParam under the name replacefilter,
                    // matching the :replacefilter marker in the select list, before any criteria
                    // are added.
                    Sql = CommonFunctionFrameDAL.ChangedByNamedParam(Sql, new string[] { "replacefilter" }, new object[] { ReplaceFilter });
                    // Both criteria passes run before the group by is appended, so any conditions
                    // they add stay in the where part of the text.
                    Sql = ApplyAppraisalSummaryReport(Sql, CriteriaDTO, LoginDTO);
                    Sql = ApplyAppraisalSummaryReport(Sql, LoginDTO.UserCriteriaDTO, LoginDTO);
                    // The group by must list exactly the three non-aggregated columns in
                    // ReplaceFilter. Changing one without the other makes the grouped select
                    // invalid.
                    Sql = Sql + "group by e.employeeid, e.employeecode, e.EMPLOYEENAME ";
                }

                // Type 1 groups by the appraised employee d, who is joined through a.EMPLOYEEID.
                if (Type == 1)
                {
                    ReplaceFilter = Sql + "d.employeeid as Id, d.employeecode as Code, d.EMPLOYEENAME as Name";
                    Sql = @"Select
            :replacefilter, 
              count(a.appraisalid) as Number,
              count(distinct a.employeeid) as Employees,
              sum(case when b.evalstatus = 0 then 1 end) as PendingNumber,
              count(distinct case when b.evalstatus = 0 then a.EMPLOYEEID end) as PendingEmployees,
              sum(case when b.evalstatus = 1 then 1 else 0 end) as OpenNumber,
              count(distinct case when b.evalstatus = 1 then a.EMPLOYEEID end) as OpenEmployees,
              sum(case when b.evalstatus = 2 then 1 else 0 end) as InprogressNumber,
              count(distinct case when b.evalstatus = 2 then a.EMPLOYEEID end) as InprogressEmployees,
              sum(case when b.evalstatus = 3 then 1 else 0 end) as CompletedNumber,
              count(distinct case when b.evalstatus = 3 then a.EMPLOYEEID end) as CompletedEmployees,
              sum(case when b.evalstatus <> 3  and c.ENTRYTO <getdate() then 1 else 0 end) as  OverdueNumber,
              count(distinct case when b.evalstatus <> 3   and c.ENTRYTO <getdate() then a.EMPLOYEEID end) as OverdueEmployees,
              sum(case when b.evalstatus = 4 then 1 else 0 end) as AppealedNumber,
              count(distinct case when b.evalstatus = 4 then a.EMPLOYEEID end) as AppealedEmployees,
              sum(case when b.evalstatus = 5 then 1 else 0 end) as AcceptedNumber,
              count(distinct case when b.evalstatus = 5 then a.EMPLOYEEID end) as AcceptedEmployees,
              sum(case when b.evalstatus = 6 then 1 else 0 end) as ClosedNumber,
              count(distinct case when b.evalstatus = 6 then a.EMPLOYEEID end) as ClosedEmployees
            from
             TAPPRAISAL  a,
             TAPPRAISALEVAL b,
             MAPPRAISALPLAN c,
             memployee d,
             memployee e,
             MDEPARTMENT f,
             MDEPARTMENT g,
             MGCM gcm,MAPPRAISALTYPE t
            where
              a.APPRAISALID = b.APPRAISALID
               and a.APPRAISALPLANID = c.APPRAISALPLANID
               and a.EMPLOYEEID = d.EMPLOYEEID
               and b.EVALUATORID = e.EMPLOYEEID
               and d.DEPARTMENTID = f.DEPARTMENTID
               and e.DEPARTMENTID = g.DEPARTMENTID
               and d.DESIGNATIONID=gcm.gcmid
               and t.APPRAISALTYPEID=c.APPRAISALTYPEID
               AND e.employeeid<>-1 
";
                    Sql = CommonFunctionFrameDAL.ChangedByNamedParam(Sql, new string[] { "replacefilter" }, new object[] { ReplaceFilter });
                    Sql = ApplyAppraisalSummaryReport(Sql, CriteriaDTO, LoginDTO);
                    Sql = ApplyAppraisalSummaryReport(Sql, LoginDTO.UserCriteriaDTO, LoginDTO);
                    Sql = Sql + "group by d.employeeid, d.employeecode, d.EMPLOYEENAME";
                }
                // Type 2 groups by f, the department of the appraised employee.
                if (Type == 2)
                {
                    ReplaceFilter = Sql + "f.departmentid as Id, f.departmentcode as Code, f.departmentname as Name";
                    Sql = @"Select
            :replacefilter, 
              count(a.appraisalid) as Number,
              count(distinct a.employeeid) as Employees,
              sum(case when b.evalstatus = 0 then 1 end) as PendingNumber,
              count(distinct case when b.evalstatus = 0 then a.EMPLOYEEID end) as PendingEmployees,
              sum(case when b.evalstatus = 1 then 1 else 0 end) as OpenNumber,
              count(distinct case when b.evalstatus = 1 then a.EMPLOYEEID end) as OpenEmployees,
              sum(case when b.evalstatus = 2 then 1 else 0 end) as InprogressNumber,
              count(distinct case when b.evalstatus = 2 then a.EMPLOYEEID end) as InprogressEmployees,
              sum(case when b.evalstatus = 3 then 1 else 0 end) as CompletedNumber,
              count(distinct case when b.evalstatus = 3 then a.EMPLOYEEID end) as CompletedEmployees,
              sum(case when b.evalstatus <> 3  and c.ENTRYTO <getdate() then 1 else 0 end) as  OverdueNumber,
              count(distinct case when b.evalstatus <> 3   and c.ENTRYTO <getdate() then a.EMPLOYEEID end) as OverdueEmployees,
              sum(case when b.evalstatus = 4 then 1 else 0 end) as AppealedNumber,
              count(distinct case when b.evalstatus = 4 then a.EMPLOYEEID end) as AppealedEmployees,
              sum(case when b.evalstatus = 5 then 1 else 0 end) as AcceptedNumber,
              count(distinct case when b.evalstatus = 5 then a.EMPLOYEEID end) as AcceptedEmployees,
              sum(case when b.evalstatus = 6 then 1 else 0 end) as ClosedNumber,
              count(distinct case when b.evalstatus = 6 then a.EMPLOYEEID end) as ClosedEmployees
            from
             TAPPRAISAL  a,
             TAPPRAISALEVAL b,
             MAPPRAISALPLAN c,
             memployee d,
             memployee e,
             MDEPARTMENT f,
             MDEPARTMENT g,
             MGCM gcm,MAPPRAISALTYPE t
            where
              a.APPRAISALID = b.APPRAISALID
               and a.APPRAISALPLANID = c.APPRAISALPLANID
               and a.EMPLOYEEID = d.EMPLOYEEID
               and b.EVALUATORID = e.EMPLOYEEID
               and d.DEPARTMENTID = f.DEPARTMENTID
               and e.DEPARTMENTID = g.DEPARTMENTID
               and d.DESIGNATIONID=gcm.gcmid
               and t.APPRAISALTYPEID=c.APPRAISALTYPEID
               AND e.employeeid<>-1 
";
                    Sql = CommonFunctionFrameDAL.ChangedByNamedParam(Sql, new string[] { "replacefilter" }, new object[] { ReplaceFilter });
                    Sql = ApplyAppraisalSummaryReport(Sql, CriteriaDTO, LoginDTO);
                    Sql = ApplyAppraisalSummaryReport(Sql, LoginDTO.UserCriteriaDTO, LoginDTO);
                    Sql = Sql + "group by f.departmentid, f.departmentcode, f.departmentname ";
                }
                // Type 3 groups by g, the department of the evaluator.
                if (Type == 3)
                {
                    ReplaceFilter = Sql + "g.departmentid as Id, g.departmentcode as Code, g.departmentname as Name";
                    Sql = @"Select
            :replacefilter, 
              count(a.appraisalid) as Number,
              count(distinct a.employeeid) as Employees,
              sum(case when b.evalstatus = 0 then 1 end) as PendingNumber,
              count(distinct case when b.evalstatus = 0 then a.EMPLOYEEID end) as PendingEmployees,
              sum(case when b.evalstatus = 1 then 1 else 0 end) as OpenNumber,
              count(distinct case when b.evalstatus = 1 then a.EMPLOYEEID end) as OpenEmployees,
              sum(case when b.evalstatus = 2 then 1 else 0 end) as InprogressNumber,
              count(distinct case when b.evalstatus = 2 then a.EMPLOYEEID end) as InprogressEmployees,
              sum(case when b.evalstatus = 3 then 1 else 0 end) as CompletedNumber,
              count(distinct case when b.evalstatus = 3 then a.EMPLOYEEID end) as CompletedEmployees,
              sum(case when b.evalstatus <> 3  and c.ENTRYTO <getdate() then 1 else 0 end) as  OverdueNumber,
              count(distinct case when b.evalstatus <> 3   and c.ENTRYTO <getdate() then a.EMPLOYEEID end) as OverdueEmployees,
              sum(case when b.evalstatus = 4 then 1 else 0 end) as AppealedNumber,
              count(distinct case when b.evalstatus = 4 then a.EMPLOYEEID end) as AppealedEmployees,
              sum(case when b.evalstatus = 5 then 1 else 0 end) as AcceptedNumber,
              count(distinct case when b.evalstatus = 5 then a.EMPLOYEEID end) as AcceptedEmployees,
              sum(case when b.evalstatus = 6 then 1 else 0 end) as ClosedNumber,
              count(distinct case when b.evalstatus = 6 then a.EMPLOYEEID end) as ClosedEmployees
            from
             TAPPRAISAL  a,
             TAPPRAISALEVAL b,
             MAPPRAISALPLAN c,
             memployee d,
             memployee e,
             MDEPARTMENT f,
             MDEPARTMENT g,
             MGCM gcm,MAPPRAISALTYPE t
            where
              a.APPRAISALID = b.APPRAISALID
               and a.APPRAISALPLANID = c.APPRAISALPLANID
               and a.EMPLOYEEID = d.EMPLOYEEID
               and b.EVALUATORID = e.EMPLOYEEID
               and d.DEPARTMENTID = f.DEPARTMENTID
               and e.DEPARTMENTID = g.DEPARTMENTID
               and d.DESIGNATIONID=gcm.gcmid
               and t.APPRAISALTYPEID=c.APPRAISALTYPEID
               AND e.employeeid<>-1 
";
                    Sql = CommonFunctionFrameDAL.ChangedByNamedParam(Sql, new string[] { "replacefilter" }, new object[] { ReplaceFilter });
                    Sql = ApplyAppraisalSummaryReport(Sql, CriteriaDTO, LoginDTO);
                    Sql = ApplyAppraisalSummaryReport(Sql, LoginDTO.UserCriteriaDTO, LoginDTO);
                    Sql = Sql + "group by g.departmentid , g.departmentcode , g.departmentname ";
                }
                // Type 4 groups by gcm, the designation of the appraised employee.
                if (Type == 4)
                {
                    ReplaceFilter = Sql + "gcm.GCMID as Id, gcm.GCMCode as Code, gcm.GCMNAME as Name";
                    Sql = @"Select
            :replacefilter, 
              count(a.appraisalid) as Number,
              count(distinct a.employeeid) as Employees,
              sum(case when b.evalstatus = 0 then 1 end) as PendingNumber,
              count(distinct case when b.evalstatus = 0 then a.EMPLOYEEID end) as PendingEmployees,
              sum(case when b.evalstatus = 1 then 1 else 0 end) as OpenNumber,
              count(distinct case when b.evalstatus = 1 then a.EMPLOYEEID end) as OpenEmployees,
              sum(case when b.evalstatus = 2 then 1 else 0 end) as InprogressNumber,
              count(distinct case when b.evalstatus = 2 then a.EMPLOYEEID end) as InprogressEmployees,
              sum(case when b.evalstatus = 3 then 1 else 0 end) as CompletedNumber,
              count(distinct case when b.evalstatus = 3 then a.EMPLOYEEID end) as CompletedEmployees,
              sum(case when b.evalstatus <> 3  and c.ENTRYTO <getdate() then 1 else 0 end) as  OverdueNumber,
              count(distinct case when b.evalstatus <> 3   and c.ENTRYTO <getdate() then a.EMPLOYEEID end) as OverdueEmployees,
              sum(case when b.evalstatus = 4 then 1 else 0 end) as AppealedNumber,
              count(distinct case when b.evalstatus = 4 then a.EMPLOYEEID end) as AppealedEmployees,
              sum(case when b.evalstatus = 5 then 1 else 0 end) as AcceptedNumber,
              count(distinct case when b.evalstatus = 5 then a.EMPLOYEEID end) as AcceptedEmployees,
              sum(case when b.evalstatus = 6 then 1 else 0 end) as ClosedNumber,
              count(distinct case when b.evalstatus = 6 then a.EMPLOYEEID end) as ClosedEmployees
            from
             TAPPRAISAL  a,
             TAPPRAISALEVAL b,
             MAPPRAISALPLAN c,
             memployee d,
             memployee e,
             MDEPARTMENT f,
             MDEPARTMENT g,
             MGCM gcm,MAPPRAISALTYPE t
            where
              a.APPRAISALID = b.APPRAISALID
               and a.APPRAISALPLANID = c.APPRAISALPLANID
               and a.EMPLOYEEID = d.EMPLOYEEID
               and b.EVALUATORID = e.EMPLOYEEID
               and d.DEPARTMENTID = f.DEPARTMENTID
               and e.DEPARTMENTID = g.DEPARTMENTID
               and d.DESIGNATIONID=gcm.gcmid
               and t.APPRAISALTYPEID=c.APPRAISALTYPEID
               AND e.employeeid<>-1 
";
                    Sql = CommonFunctionFrameDAL.ChangedByNamedParam(Sql, new string[] { "replacefilter" }, new object[] { ReplaceFilter });
                    Sql = ApplyAppraisalSummaryReport(Sql, CriteriaDTO, LoginDTO);
                    Sql = ApplyAppraisalSummaryReport(Sql, LoginDTO.UserCriteriaDTO, LoginDTO);
                    Sql = Sql + "group by gcm.GCMID, gcm.GCMCode, gcm.GCMNAME";
                }
                // Type 5 groups by t, the appraisal type of the plan.
                if (Type == 5)
                {
                    ReplaceFilter = Sql + "t.APPRAISALTYPEID as Id, t.APPRAISALTYPECODE as Code, t.APPRAISALTYPENAME as Name";
                    Sql = @"Select
            :replacefilter, 
              count(a.appraisalid) as Number,
              count(distinct a.employeeid) as Employees,
              sum(case when b.evalstatus = 0 then 1 end) as PendingNumber,
              count(distinct case when b.evalstatus = 0 then a.EMPLOYEEID end) as PendingEmployees,
              sum(case when b.evalstatus = 1 then 1 else 0 end) as OpenNumber,
              count(distinct case when b.evalstatus = 1 then a.EMPLOYEEID end) as OpenEmployees,
              sum(case when b.evalstatus = 2 then 1 else 0 end) as InprogressNumber,
              count(distinct case when b.evalstatus = 2 then a.EMPLOYEEID end) as InprogressEmployees,
              sum(case when b.evalstatus = 3 then 1 else 0 end) as CompletedNumber,
              count(distinct case when b.evalstatus = 3 then a.EMPLOYEEID end) as CompletedEmployees,
              sum(case when b.evalstatus <> 3  and c.ENTRYTO <getdate() then 1 else 0 end) as  OverdueNumber,
              count(distinct case when b.evalstatus <> 3   and c.ENTRYTO <getdate() then a.EMPLOYEEID end) as OverdueEmployees,
              sum(case when b.evalstatus = 4 then 1 else 0 end) as AppealedNumber,
              count(distinct case when b.evalstatus = 4 then a.EMPLOYEEID end) as AppealedEmployees,
              sum(case when b.evalstatus = 5 then 1 else 0 end) as AcceptedNumber,
              count(distinct case when b.evalstatus = 5 then a.EMPLOYEEID end) as AcceptedEmployees,
              sum(case when b.evalstatus = 6 then 1 else 0 end) as ClosedNumber,
              count(distinct case when b.evalstatus = 6 then a.EMPLOYEEID end) as ClosedEmployees
            from
             TAPPRAISAL  a,
             TAPPRAISALEVAL b,
             MAPPRAISALPLAN c,
             memployee d,
             memployee e,
             MDEPARTMENT f,
             MDEPARTMENT g,
             MGCM gcm,MAPPRAISALTYPE t
            where
              a.APPRAISALID = b.APPRAISALID
               and a.APPRAISALPLANID = c.APPRAISALPLANID
               and a.EMPLOYEEID = d.EMPLOYEEID
               and b.EVALUATORID = e.EMPLOYEEID
               and d.DEPARTMENTID = f.DEPARTMENTID
               and e.DEPARTMENTID = g.DEPARTMENTID
               and d.DESIGNATIONID=gcm.gcmid
               and t.APPRAISALTYPEID=c.APPRAISALTYPEID
               AND e.employeeid<>-1 
";
                    Sql = CommonFunctionFrameDAL.ChangedByNamedParam(Sql, new string[] { "replacefilter" }, new object[] { ReplaceFilter });
                    Sql = ApplyAppraisalSummaryReport(Sql, CriteriaDTO, LoginDTO);
                    Sql = ApplyAppraisalSummaryReport(Sql, LoginDTO.UserCriteriaDTO, LoginDTO);
                    Sql = Sql + "group by t.APPRAISALTYPEID, t.APPRAISALTYPECODE,t.APPRAISALTYPENAME";
                }

                // Each result row here is one group, so MaxResult limits how many groups come
                // back.
                if (!Count)
                {
                    List<AppraisalSummaryReportDTO> AppraisalSummaryReportEnum =
                        GenericLazyLoadingFrameDAL.ExceuteSelectQuery<AppraisalSummaryReportDTO>(
                                Sql, LoginDTO, FirstNumber, MaxResult);

                    GenericLazyLoadingFrameDAL.Commit();
                    return AppraisalSummaryReportEnum;
                }
                else
                {
                    int cnt;
                    List<AppraisalSummaryReportDTO> objlist = new List<AppraisalSummaryReportDTO>();
                    AppraisalSummaryReportDTO objdto = new AppraisalSummaryReportDTO();
                    cnt = GenericNhibernateFrameDAL.TotalCountSql(Sql, LoginDTO, false);

                    objdto.NumberOfRecords = cnt;
                    objlist.Add(objdto);
                    return objlist;
                }


            }


            catch (Exception Ex)
            {
                if (GenericLazyLoadingFrameDAL != null)
                {
                    GenericLazyLoadingFrameDAL.Rollback();
                }
                throw Ex;
            }
            finally
            {
                GenericLazyLoadingFrameDAL = null;
                CommonFunctionFrameDAL = null;
                GenericNhibernateFrameDAL = null;
            }
        }
        //ApplyCriteria is used if more than one parameter
        public string ApplyAppraisalSummaryReport(string Sql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            // Its map is the same as the status report's. Aliases c and a mean the plan and the
            // appraisal in the summary query too, so an AppraisalPlanId filter narrows rows before
            // they are grouped.
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    string[,] SqlFeild;
                    SqlFeild = new string[,]
                {
                    {"AppraisalPlanId","c.AppraisalPlanId"},
                    {"EmployeeId","a.EmployeeId"},
                    {"AppraisalId","a.AppraisalId"},
                };

                    Sql = CommonFunctionFrameDAL.ApplyCriteria(Sql, SqlFeild, CriteriaDTO, LoginDTO);
                }
                return Sql;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                CommonFunctionFrameDAL = null;
            }
        }


        /// <summary>
        /// Lists each measure score of each evaluation with its weighted score and the employee's
        /// average for that measure. It does this in two statements on one session: the first
        /// selects filtered rows into #temp, and the second reads #temp back with a cross apply.
        /// Count works as in the other reports but uses TotalCountSqlSameSession.
        /// </summary>
        public IEnumerable<AppraisalConsolidatedReportDTO> GetAppraisalConsolidatedReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false)
        {

            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            // Declared outside try so that both branches assign it and a single Commit and return
            // follow.
            IEnumerable<AppraisalConsolidatedReportDTO> AppraisalConsolidatedReportEnum = null;
            IGenericLazyLoadingFrameDAL GenericLazyLoadingFrameDAL = null;


            string Sql = "", Type = "";
            try
            {

                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO);

                // The weighted score is Round((score / highest score in the measure's LOV type) *
                // weightage, 2), and a LOV type whose highest score is 0 uses 1 instead. For
                // example, a score of 5 where the highest is 5, with weightage 20, gives 20.
                // Weightage comes from MAPPRAISALTYPEMEASURE for the measure, limited through
                // MAPPRAISALTYPEKRA to the plan's appraisal type. SELECT INTO creates #temp, so
                // the table must not already exist on the session.
                Sql = @"select 
              a.Employeeid as EmployeeId, 
              e.EMPLOYEECODE as EmployeeCode, 
              e.EMPLOYEENAME as EmployeeName, 
              b.APPRAISALEVALID as AppraisalEvalId, 
              b.EVALUATORID as EvaluatorId, 
              ev.EMPLOYEECODE as EvaluatorCode, 
              ev.EMPLOYEENAME as EvalutorName, 
              p.PERFORMANCETO as PerformanceTo, 
              c.SLNO as EvalSlNo, 
              c.KRAID as KRAID, 
              k.KRANAME as KRAName, 
              d.slno as SlNo, 
              m.MEASUREID as MeasureId, 
              m.NAME as MeasureName, 
              d.SCORE as Score, 
              p.AppraisalPlanId as AppraisalPlanId, 
              p.Name as AppraisalPlanName ,
              Round((d.SCORE/lovmaxscore.maxscore )*R.WEIGHTAGE,2) as TAppraisalDetailWeightedScore
              into #temp
            from 
              TAPPRAISAL a, 
              memployee e, 
              TAPPRAISALEVAL b, 
              memployee ev, 
              TAPPRAISALEVALKRA c, 
              MKRA k, 
              TAPPRAISALDETAIL d, 
              mappraisalplan p, 
              MMEASURE m ,
             (select lovtypeid,case when max(score) =0 then 1 else MAX(score) end maxscore from mlov  group by lovtypeid ) lovmaxscore,
              MAPPRAISALTYPEMEASURE  R,
              MAPPRAISALTYPEKRA S
             where  
              a.APPRAISALID = b.APPRAISALID 
              and a.EMPLOYEEID = e.EMPLOYEEID 
              and b.EVALUATORID = ev.EMPLOYEEID 
              and b.APPRAISALEVALID = c.APPRAISALEVALID 
              and c.APPRAISALEVALKRAID = d.APPRAISALEVALKRAID 
              and c.KRAID = k.KRAID 
              and d.MEASUREID = m.MEASUREID 
              and a.APPRAISALPLANID = p.APPRAISALPLANID 
              and m.LOVTYPEID=lovmaxscore.LOVTYPEID
              and m.MEASUREID=R.MEASUREID
              and R.APPRAISALTYPEKRAID=s.APPRAISALTYPEKRAID
              and p.APPRAISALTYPEID=s.APPRAISALTYPEID
";



                // Criteria are applied only to the step that fills #temp. The filter aliases must
                // match this first query.
                Sql = ApplyAppraisalConsolidatedReport(Sql, CriteriaDTO, LoginDTO);

                Sql = ApplyAppraisalConsolidatedReport(Sql, LoginDTO.UserCriteriaDTO, LoginDTO);

                // Runs the select-into as a plain statement with no result mapping. It must finish
                // before the second query, which reads #temp.
                GenericLazyLoadingFrameDAL.ExceuteQuery(Sql, LoginDTO);

                // Average is the sum of the weighted scores for the same employee and measure,
                // divided by the number of those scores. For example, 12 in one plan and 8 in
                // another gives (12+8)/2 = 10, and so do 12 and 8 from two evaluators in one plan.
                Sql = @"select
              a.Employeeid as EmployeeId,
              a.EMPLOYEECODE as EmployeeCode,
              a.EMPLOYEENAME as EmployeeName,
              a.APPRAISALEVALID as AppraisalEvalId,
              a.EVALUATORID as EvaluatorId,
              a.EvaluatorCode as EvaluatorCode,
              a.EvalutorName as EvalutorName,
              a.PERFORMANCETO as PerformanceTo,
              a.EvalSlNo as EvalSlNo,
              a.KRAID as KRAID,
              a.KRANAME as KRAName,
              a.slno as SlNo,
              a.MEASUREID as MeasureId,
              a.MeasureName as MeasureName,
              a.SCORE as Score,
              a.AppraisalPlanId as AppraisalPlanId,
              a.AppraisalPlanName as AppraisalPlanName, 
              a.TAppraisalDetailWeightedScore AS ActualScore, 
               bb.TAppraisalDetailWeightedScore as Average 
               from
               #temp a 
               cross  apply(select SUM(BB.TAppraisalDetailWeightedScore)/ COUNT(*) TAppraisalDetailWeightedScore from #temp bb  where a.employeeid=bb.employeeid AND A.MEASUREID=BB.MEASUREID) bb 
";

                // The select is executed here once and then again in the next call, which returns
                // the paged rows, or their count when Count is true.
                GenericLazyLoadingFrameDAL.ExceuteQuery(Sql, LoginDTO);

                // The SameSession variants are needed so the select and the count see #temp, which
                // was created on this session.
                if (!Count)
                {
                    // FirstNumber and MaxResult page the rows read from #temp, where each row is
                    // one measure score from one evaluation.
                    AppraisalConsolidatedReportEnum =
                          GenericLazyLoadingFrameDAL.ExceuteSelectQuerySameSessionEnum<AppraisalConsolidatedReportDTO>(
                          Sql, LoginDTO, FirstNumber, MaxResult);
                }
                else
                {
                    // A single DTO carrying only NumberOfRecords, wrapped in a list to fit the
                    // IEnumerable return type.
                    AppraisalConsolidatedReportDTO objdto = new AppraisalConsolidatedReportDTO();
                    objdto.NumberOfRecords = GenericLazyLoadingFrameDAL.TotalCountSqlSameSession(Sql, LoginDTO, false);
                    AppraisalConsolidatedReportEnum = new List<AppraisalConsolidatedReportDTO> { objdto };
                }



                // Unlike the other reports, Commit here runs after both the row branch and the
                // count branch.
                GenericLazyLoadingFrameDAL.Commit();

                return AppraisalConsolidatedReportEnum;
            }
            catch (Exception Ex)
            {
                if (GenericLazyLoadingFrameDAL != null)
                {

                    GenericLazyLoadingFrameDAL.Rollback();
                }
                throw Ex;
            }
            finally
            {
                CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
                AppraisalConsolidatedReportEnum = null;
                GenericLazyLoadingFrameDAL = null;
                Sql = ""; Type = "";


            }
        }
        //ApplyCriteria is used if more than one parameter
        public string ApplyAppraisalConsolidatedReport(string Sql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            // Map for the query that fills #temp. PeriodFromDate and PeriodToDate target the plan
            // p; AppraisalPlanId, AppraisalId and Employeeid target the appraisal a; EvaluatorId
            // targets the evaluation b. These aliases exist only in the first query, not in the
            // one that reads #temp.
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    string[,] SqlFeild;
                    SqlFeild = new string[,]
                {
                    {"PeriodFromDate","p.PerformanceFrom"},
                    {"PeriodToDate","P.PerformanceTo"},
                    {"AppraisalPlanId","a.AppraisalPlanId"},
                    {"AppraisalId","a.AppraisalId"},
                    {"EvaluatorId","b.EvaluatorId"},
                    {"Employeeid","a.Employeeid"},

                };

                    Sql = CommonFunctionFrameDAL.ApplyCriteria(Sql, SqlFeild, CriteriaDTO, LoginDTO);
                }
                return Sql;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                CommonFunctionFrameDAL = null;
            }
        }


    }

}
