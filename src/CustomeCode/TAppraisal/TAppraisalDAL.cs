/*
 * Reads and updates employee appraisal data by running hand-written SQL through the framework's
 * NHibernate-based data access classes. Most methods build a SQL string and narrow it through an
 * Apply helper, which maps criteria field names to column expressions. The helper runs twice: once
 * with the caller's CriteriaDTO and once with LoginDTO.UserCriteriaDTO. The method then fills any
 * :name placeholders and executes the SQL. Two loaders nest flat joined rows into appraisal,
 * evaluator, KRA and measure DTO trees. Two report methods return paged rows or a count. One
 * method recomputes KRA scores and writes them back, and another changes evaluation status and may
 * post an alert.
 */
#region Using
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Evrenia.PayrollDAL;
using Evrenia.PayrollDAL.CustomeCode.TAppraisal;
using Evrenia.PayrollDAL.DTO.TAppraisal;
using Evrenia.FrameworkDAL;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Event;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.GenericClassDAL;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionHandlers;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
#endregion

namespace Evrenia.PayrollDAL.CustomeCode.TAppraisal
{
    /// <summary>
    /// The class has no fields. Each method creates its own CommonFunctionFrameDAL and framework
    /// DAL and sets them to null in its finally block, so nothing is carried from one call to the
    /// next. Callers may use one instance for any number of calls.
    /// </summary>
    public class TAppraisalDAL : ITAppraisalDAL
    {
        #region Method - LoadAppraisalEmployee
        /// <summary>
        /// Method LoadAppraisalEmployee
        /// </summary>
        /// <param name="CriteriaDTO">CriteriaDTO</param>
        /// <param name="LoginDTO">LoginDTO</param>
        /// <returns> List<TAppraisalDTO></returns>
        public List<TAppraisalDTO> LoadAppraisalEmployee(int AppraisalPlanId, Evrenia.FrameworkDAL.DTO.Criteria.CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            // Builds empty appraisal trees for one plan, for employees who have no TAPPRAISAL row
            // in that plan yet. Each tree has one entry per evaluator, then per KRA, then per
            // measure. Every id in the tree is 0 and every score is 0, so the caller receives a
            // form ready to fill in rather than stored data.
            IGenericLazyLoadingFrameDAL FrameDAL = null;
            CommonFunctionFrameDAL commonFunctionFrameDAL = new CommonFunctionFrameDAL();

            try
            {
                // The statement below returns one row per employee, evaluator, KRA and measure
                // combination. KRAs and measures come from the appraisal type of the selected
                // plan. The left joins to tappraisal and tappraisaleval keep associates that have
                // nothing saved. isnull turns a missing appraisal into AppraisalId 0. The
                // condition ec.appraisalevalid is null keeps only evaluator pairs with no
                // evaluation row yet.
                string sql = " ";

                // Lazy-loading DAL with logging off and archival filtering on. This method only
                // reads, so it never commits or rolls back.
                FrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, IsSaveLog: false, IsArchivalRequired: true);

                // The association filter picks evaluators by plan settings. The SQL comment gives
                // the codes: 0 self, 1 reporting-to, 2 peers. Self rows appear when selfappraisal
                // is 0. Nature 0 admits peers, nature 1 admits reporting-to, and nature 2 admits
                // both. Example: a plan with nature 2 and selfappraisal 1 yields association 1 and
                // 2 rows only. Associates with id -1 are excluded. The two DENSE_RANK columns rank
                // employees, and rank the self row first within each employee; the C# below
                // numbers evaluators on its own.
                sql = @"select
            isnull(eb.APPRAISALID,0) as AppraisalId,
            a.Appraisalplanid as AppraisalPlanId,
            a.name as AppraisalPlanName,
            a.performancefrom as AppraisalPlanPerformanceFrom, 
            a.performanceto as AppraisalPlanPerformanceTo,
            a.entryfrom as AppraisalPlanEntryFrom,
            a.entryto as AppraisalPlanEntryTo,
            a.nature as AppraisalPlanNature,
            a.selfappraisal as AppraisalPlanSelfAppraisal,
            DENSE_RANK()  OVER (ORDER BY emp.employeeid) as Employeeeslno,
            emp.employeeid as EmployeeId,
            DENSE_RANK()  OVER(partition by emp.employeeid ORDER BY case when emp.employeeid= ea.associateemployeeid then 1 else 2 end asc) as Evalslno,
            ea.association as Association,     --0 self 1-repto 2.Peers 3.Subordinate 
            ea.associateemployeeid as EvaluatorId ,
            c.slno as TAppraisalEvalKRASlno,
            c.kraid as KRAId,
            e.KRANAme as KRAName,
            c.KRAMeasureWeightage  as KRAKRAMeasureWeightedScore,
            c.KRAGoalWeightage as KRAKRAGoalWeightedScore,
            d.slno as Measureslno,
            d.measureid as MeasureId,
            f.name as MeasureName
            from
              Memployee Emp,
             VemployeeAssociates ea
              left outer join tappraisal eb on (ea.employeeid=eb.employeeid and eb.appraisalplanid=:appraisalplanid)      --selected plan
              left outer join tappraisaleval ec on (eb.appraisalid = ec.appraisalid and   ea.associateemployeeid  = ec.evaluatorid),
              mappraisalPlan a,
              Mappraisaltype b,
              MAPPRAISALTypeKRA c,
              MAPPRAISALTypeMeasure d,
              MKRA  e,
              mmeasure f
            where
             a.appraisaltypeid = b.appraisaltypeid
            and  a.appraisalplanid = :appraisalplanid      --selected plan
            and  b.AppraisalTypeId = c.AppraisalTypeId
            and  c.AppraisalTypeKRAId= d.AppraisalTypeKRAId   
            and  c.kraid = e.kraid
            and  d.measureid=f.measureid
            and  emp.employeeid =  ea .employeeid
            and  (
               (ea.association = 0 and a.selfappraisal=0)  or
               (ea.association = 2 and a.nature = 0 )  or
               (ea.association = 1 and a.nature = 1 )  or
               (ea.association in (1,2) and a.nature = 2)
             )
            and ec.appraisalevalid is null 
            and  ea.associateemployeeid <>-1
";

                // Criteria are applied while the text still ends inside the WHERE clause, and
                // before the plan id is substituted. The caller's criteria go first, then the user
                // criteria carried in the login. A null criteria object leaves the SQL unchanged.
                sql = ApplyAppraisalEmployee(sql, CriteriaDTO, LoginDTO);
                sql = ApplyAppraisalEmployee(sql, LoginDTO.UserCriteriaDTO, LoginDTO);

                // The same :appraisalplanid name appears twice, in the left join to tappraisal and
                // in the WHERE clause. Both must receive the value. For plan 7, for example, each
                // occurrence is filled with 7, so the existing-appraisal check and the plan filter
                // refer to the same plan.
                string[] ParamName = { "appraisalplanid" };
                object[] ParamValue = { AppraisalPlanId };
                sql = commonFunctionFrameDAL.ChangedByNamedParam(sql, ParamName, ParamValue);

                // Passing -1 for the first and maximum row requests every row, with no paging.
                // Columns map to AppraisalLoadDTO properties by their aliases.
                List<AppraisalLoadDTO> AppraisalLoadDTOs = FrameDAL.ExceuteSelectQuery<AppraisalLoadDTO>(sql, LoginDTO, -1, -1);

                List<TAppraisalDTO> TAppraisalDTOs = new List<TAppraisalDTO>();

                // Grouping by EmployeeId and taking the first row gives one representative row per
                // employee, in order of first appearance. AppraisalId depends only on the employee
                // and the plan, so the representative row carries the employee's AppraisalId.
                var UniqueAppraisalDTOs = AppraisalLoadDTOs.
                  GroupBy(EmployeeRecords => new { EmployeeRecords.EmployeeId }).
                  Select(EmployeeRecords => EmployeeRecords.First()).
                  ToList();


                for (int i = 0; i < UniqueAppraisalDTOs.Count; i++)
                {
                    // Only employees whose AppraisalId came back as 0 get a tree. An employee who
                    // already has an appraisal in this plan is left out of the result entirely,
                    // even when the query returned new evaluator pairs for them.
                    if (UniqueAppraisalDTOs[i].AppraisalId == 0)
                    {
                        TAppraisalDTO TAppraisalDTO = new TAppraisalDTO();

                        // These are the defaults of an unsaved appraisal. The id is 0, so a save
                        // inserts a new row. Designation and grade ids are -1 with empty codes and
                        // names, and every score and increase is 0. The status is 1 and the
                        // version is 1.
                        TAppraisalDTO.TAppraisalId = 0;
                        TAppraisalDTO.AppraisalPlanId = UniqueAppraisalDTOs[i].AppraisalPlanId;
                        TAppraisalDTO.AppraisalPlanDescription = UniqueAppraisalDTOs[i].AppraisalPlanDescription;
                        TAppraisalDTO.AppraisalPlanName = UniqueAppraisalDTOs[i].AppraisalPlanName;
                        TAppraisalDTO.EmployeeId = UniqueAppraisalDTOs[i].EmployeeId;
                        TAppraisalDTO.EmployeeCode = UniqueAppraisalDTOs[i].EmployeeCode;
                        TAppraisalDTO.EmployeeName = UniqueAppraisalDTOs[i].EmployeeName;
                        TAppraisalDTO.TAppraisalOverAllGoalScore = Convert.ToDouble(0);
                        TAppraisalDTO.TAppraisalOverAllMeasureScore = Convert.ToDouble(0);
                        TAppraisalDTO.TAppraisalEvalRemarks = "";
                        TAppraisalDTO.ToDesignationId = -1;
                        TAppraisalDTO.ToDesignationCode = "";
                        TAppraisalDTO.ToDesignationName = "";
                        TAppraisalDTO.ToGradeId = -1;
                        TAppraisalDTO.ToGradeCode = "";
                        TAppraisalDTO.ToGradeName = "";
                        TAppraisalDTO.TAppraisalPercentIncrease = Convert.ToDouble(0);
                        TAppraisalDTO.TAppraisalAmountIncrease = Convert.ToDouble(0);
                        TAppraisalDTO.TAppraisalStatus = 1;
                        TAppraisalDTO.TAppraisalVersion = 1;

                        // Collects every row of this employee. Grouping those rows by EvaluatorId
                        // below yields each evaluator once, in the order the query returned them.
                        List<AppraisalLoadDTO> EmployeeEvaluators = AppraisalLoadDTOs.FindAll(DTO1 => DTO1.EmployeeId == UniqueAppraisalDTOs[i].EmployeeId);

                        var UniqueEvaluator = EmployeeEvaluators.
                              GroupBy(EmployeeRecords => new { EmployeeRecords.EvaluatorId }).
                              Select(EmployeeRecords => EmployeeRecords.First()).
                              ToList();

                        List<TAppraisalEvalDTO> TAppraisalEvalDTOs = new List<TAppraisalEvalDTO>();
                        for (int j = 0; j < UniqueEvaluator.Count; j++)
                        {
                            TAppraisalEvalDTO TAppraisalEvalDTO = new TAppraisalEvalDTO();

                            TAppraisalEvalDTO.TAppraisalEvalId = 0;
                            TAppraisalEvalDTO.TAppraisalId = 0;
                            // Serial numbers run from 1 in evaluator order. For example, three
                            // evaluators get 1, 2 and 3. The numbering ignores the Evalslno rank
                            // from the query.
                            TAppraisalEvalDTO.TAppraisalEvalSlno = Convert.ToInt16(j + 1);
                            TAppraisalEvalDTO.EvaluatorId = UniqueEvaluator[j].EvaluatorId;
                            TAppraisalEvalDTO.EvaluatorCode = UniqueEvaluator[j].EvaluatorCode;
                            TAppraisalEvalDTO.EvaluatorName = UniqueEvaluator[j].EvaluatorName;
                            TAppraisalEvalDTO.TAppraisalEvalMeasureWeigtedScore = Convert.ToDouble(0);
                            TAppraisalEvalDTO.TAppraisalEvalGoalWeightedScore = Convert.ToDouble(0);
                            TAppraisalEvalDTO.TAppraisalEvalEvalRemarks = "";
                            // A new evaluation starts as UnReviewed, stamped with the current
                            // local time, at version 0. The parent appraisal starts at version 1.
                            TAppraisalEvalDTO.TAppraisalEvalEvalStatus = (int)TAppraisalEvalReviewStatus.UnReviewed;
                            TAppraisalEvalDTO.TAppraisalEvalModifiedOn = System.DateTime.Now;
                            TAppraisalEvalDTO.TAppraisalEvalVersion = 0;


                            // Searches the whole result set by evaluator id, not only this
                            // employee's rows. The KRA and measure columns come from the single
                            // plan's appraisal type, so every employee's rows carry the same KRA
                            // and measure set. Grouping by KRAId therefore lists that set once.
                            List<AppraisalLoadDTO> EvaluatorKRAs = AppraisalLoadDTOs.FindAll(DTO1 => DTO1.EvaluatorId == UniqueEvaluator[j].EvaluatorId);

                            var UniqueKRADTOs = EvaluatorKRAs.
                              GroupBy(EmployeeRecords => new { EmployeeRecords.KRAId }).
                              Select(EmployeeRecords => EmployeeRecords.First()).
                              ToList();

                            List<TAppraisalEvalKRADTO> TAppraisalEvalKRADTOs = new List<TAppraisalEvalKRADTO>();

                            for (int k = 0; k < UniqueKRADTOs.Count; k++)
                            {
                                TAppraisalEvalKRADTO TAppraisalEvalKRADTO = new TAppraisalEvalKRADTO();
                                TAppraisalEvalKRADTO.TAppraisalEvalKRAId = 0;
                                TAppraisalEvalKRADTO.TAppraisalEvalId = 0;
                                // KRA serial numbers restart at 1 for each evaluator, following
                                // the order of first appearance. Both weighted scores start at 0.
                                TAppraisalEvalKRADTO.TAppraisalEvalKRASlno = Convert.ToInt16(k + 1);
                                TAppraisalEvalKRADTO.KRAId = UniqueKRADTOs[k].KRAId;

                                TAppraisalEvalKRADTO.KRAName = UniqueKRADTOs[k].KRAName;
                                TAppraisalEvalKRADTO.KRADescription = UniqueKRADTOs[k].KRADescription;
                                TAppraisalEvalKRADTO.TAppraisalEvalKRAKRAGoalWeightedScore = Convert.ToDouble(0);
                                TAppraisalEvalKRADTO.TAppraisalEvalKRAKRAMeasureWeightedScore = Convert.ToDouble(0);

                                // Again searches the full result set, this time by KRAId. Measures
                                // of a KRA are fixed by the appraisal type, so grouping by
                                // MeasureId gives each of that KRA's measures exactly once,
                                // numbered from 1 below.
                                List<AppraisalLoadDTO> KRAMeasures = AppraisalLoadDTOs.FindAll(DTO1 => DTO1.KRAId == UniqueKRADTOs[k].KRAId);

                                var UniqueMeasures = KRAMeasures.
                                GroupBy(EmployeeRecords => new { EmployeeRecords.MeasureId }).
                                Select(EmployeeRecords => EmployeeRecords.First()).
                                ToList();

                                List<TAppraisalDetailDTO> TAppraisalDetailDTOs = new List<TAppraisalDetailDTO>();
                                for (int l = 0; l < UniqueMeasures.Count; l++)
                                {
                                    TAppraisalDetailDTO TAppraisalDetailDTO = new TAppraisalDetailDTO();
                                    TAppraisalDetailDTO.TAppraisalDetailId = 0;
                                    TAppraisalDetailDTO.TAppraisalDetailSlno = Convert.ToInt16(l + 1);
                                    TAppraisalDetailDTO.MeasureId = UniqueMeasures[l].MeasureId;
                                    TAppraisalDetailDTO.MeasureName = UniqueMeasures[l].MeasureName;
                                    TAppraisalDetailDTO.MeasureDescription = UniqueMeasures[l].MeasureDescription;
                                    // LovId -1 means that no rating value has been chosen yet.
                                    // Particulars are empty and the score is 0 until the evaluator
                                    // fills them in.
                                    TAppraisalDetailDTO.LovId = -1;
                                    TAppraisalDetailDTO.TAppraisalDetailParticulars = "";
                                    TAppraisalDetailDTO.TAppraisalDetailScore = Convert.ToDouble(0);



                                    TAppraisalDetailDTOs.Add(TAppraisalDetailDTO);

                                }
                                // Lists are attached bottom-up: measures to their KRA, then KRAs
                                // to their evaluation, then evaluations to the appraisal. Each
                                // child list is complete before it is attached.
                                TAppraisalEvalKRADTO.TAppraisalDetailDetailArray = TAppraisalDetailDTOs;

                                TAppraisalEvalKRADTOs.Add(TAppraisalEvalKRADTO);



                            }
                            TAppraisalEvalDTO.TAppraisalEvalKRADetailArray = TAppraisalEvalKRADTOs;


                            TAppraisalEvalDTOs.Add(TAppraisalEvalDTO);




                        }
                        TAppraisalDTO.TAppraisalEvalDetailArray = TAppraisalEvalDTOs;
                        TAppraisalDTOs.Add(TAppraisalDTO);

                    }
                }
                // The list is empty when the query returns no rows, or when every returned
                // employee already has an appraisal in the plan.
                return TAppraisalDTOs;
            }
            catch (Exception objExcp)
            {
                // Rethrows to the caller. The finally block only clears local references; no
                // transaction was opened here.
                throw objExcp;
            }
            finally
            {
                FrameDAL = null;
                commonFunctionFrameDAL = null;
            }
        }
        #endregion

        #region Method - ApplyAppraisalEmployee
        /// <summary>
        /// Narrows the LoadAppraisalEmployee query. Each pair maps a criteria field name to a
        /// column of that query: emp is the employee, ea the associate view, and a the plan. Adding
        /// a key requires its alias to exist in that query. A null CriteriaDTO returns the SQL
        /// untouched.
        /// </summary>
        private string ApplyAppraisalEmployee(string Hql, Evrenia.FrameworkDAL.DTO.Criteria.CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            CommonFunctionFrameDAL commonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    string[,] Keys = new string[,]
                            {                                
                              {"OUId","emp.workouid"},
                              {"DepartmentId","emp.departmentid"},
                              {"EmployeeId","emp.employeeid"},
                              {"AssociateEmployeeId","ea.associateemployeeid"},
                              {"AppraisalPlanId","a.appraisalplanid"},
                              {"EmployeeStatus","emp.EmployeeStatus"},
                              {"Status","emp.Status"}
                            };
                    // ApplyCriteria returns a new SQL string. Each caller appends GROUP BY or
                    // ORDER BY only after this returns.
                    Hql = commonFunctionFrameDAL.ApplyCriteria(Hql, Keys, CriteriaDTO, LoginDTO);
                }
                return Hql;

            }
            catch (Exception objExcp)
            {
                throw objExcp;
            }
            finally
            {
                commonFunctionFrameDAL = null;
            }
        }
        #endregion

        #region Method - GetAppraisalReport
        /// <summary>
        /// GetAppraisalReport
        /// </summary>
        /// <param name="FirstNumber"></param>
        /// <param name="MaxResult"></param>
        /// <param name="CriteriaDTO"></param>
        /// <param name="LoginDTO"></param>
        /// <returns></returns>
        public List<AppraisalLoadDTO> GetAppraisalReport(int FirstNumber, int MaxResult, Evrenia.FrameworkDAL.DTO.Criteria.CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, Boolean Count = false)
        {
            // This report uses the non-lazy GenericNhibernateFrameDAL, created before the try
            // block. In list mode it returns one page of rows. In count mode it returns a single
            // DTO that holds only the total.
            IGenericFrameDAL FrameDAL = new GenericNhibernateFrameDAL();
            CommonFunctionFrameDAL commonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                string sql = " ";

                // One row per appraisal and evaluator pair, with names, department and
                // designation. All joins are inner joins, so an appraisal drops out when it has no
                // evaluation row or when a department or designation match is missing. The status
                // number becomes text: 0 Pending, 1 Active, 2 Deleted, 3 Amended, 4 InActive, and
                // any other value Archived. Example: status 3 becomes 'Amended'.
                sql = @"select
                tapp.APPRAISALID as AppraisalId,
                appplan.NAME as AppraisalPlanName,
                appplan.DESCRIPTION as AppraisalPlanDescription,
                tapp.APPRAISALPLANID as AppraisalPlanId,
                tappeval.EVALUATORID as EvaluatorId,
                tapp.EMPLOYEEID as EmployeeId,
                emp.EMPLOYEECODE as EmployeeCode,
                emp.EMPLOYEENAME as EmployeeName,
                eval.EMPLOYEECODE as EvaluatorCode,
                eval.EMPLOYEENAME as EvaluatorName,
                emp.DEPARTMENTID as DepartmentId,
                dep.DEPARTMENTCODE as DepartmentCode,
                dep.DEPARTMENTNAME as DepartmentName,
                desig.GCMCODE as DesignationCode,
                desig.GCMNAME as DesignationName,
                emp.DESIGNATIONID as DesignationId,
                case tapp.STATUS  when 0 then 'Pending' when 1 then 'Active' when 2 then 'Deleted' when 3 then 'Amended' when 4 then 'InActive' else 'Archived' end as AppraisalStatus
                from
                TAPPRAISAL tapp,
                TAPPRAISALEVAL tappeval,
                MEMPLOYEE emp,
                MEMPLOYEE eval,
                MAPPRAISALPLAN appplan,
                MDEPARTMENT dep,
                MGCM desig 
                where 
                1=1
                and tapp.APPRAISALID=tappeval.APPRAISALID
                and tapp.APPRAISALPLANID=appplan.APPRAISALPLANID
                and tappeval.EVALUATORID=eval.EMPLOYEEID
                and tapp.EMPLOYEEID=emp.EMPLOYEEID
                and emp.DEPARTMENTID=dep.DEPARTMENTID
                and emp.DESIGNATIONID=desig.GCMID 
";

                // Caller criteria first, then the login's user criteria. Both are added to the
                // WHERE clause through the ApplyAppraisalReport key map.
                sql = ApplyAppraisalReport(sql, CriteriaDTO, LoginDTO);
                sql = ApplyAppraisalReport(sql, LoginDTO.UserCriteriaDTO, LoginDTO);

                if (!Count)
                {
                    // FirstNumber and MaxResult are passed through as the page window. The other
                    // loaders pass -1 to fetch every row.
                    List<AppraisalLoadDTO> AppraisalLoadDTOs = FrameDAL.ExceuteSelectQuery<AppraisalLoadDTO>(sql, LoginDTO, FirstNumber, MaxResult);
                    return AppraisalLoadDTOs;
                }
                else
                {
                    List<AppraisalLoadDTO> AppraisalLoadDTOs = new List<AppraisalLoadDTO>();
                    AppraisalLoadDTO loadDTO = new AppraisalLoadDTO();
                    // Counts the same filtered SQL, with IgnoreArchival false, and wraps the total
                    // in a one-item list. Example: 42 matching rows return one DTO whose
                    // NumberOfRecords is 42 and whose other fields keep their defaults.
                    int count = FrameDAL.TotalCountSql(sql, LoginDTO, IgnoreArchival: false);
                    loadDTO.NumberOfRecords = count;
                    AppraisalLoadDTOs.Add(loadDTO);
                    return AppraisalLoadDTOs;
                }
            }
            catch (Exception objExcp)
            {
                throw objExcp;
            }
            finally
            {
                FrameDAL = null;
                commonFunctionFrameDAL = null;
            }
        }
        #endregion

        #region Method - ApplyAppraisalReport
        /// <summary>
        /// ApplyAppraisalReport
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="CriteriaDTO"></param>
        /// <param name="LoginDTO"></param>
        /// <returns></returns>
        public string ApplyAppraisalReport(string sql, Evrenia.FrameworkDAL.DTO.Criteria.CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            // Maps report criteria names to aliases of the GetAppraisalReport query: tapp, emp,
            // eval and appplan. Evaluator criteria use the second MEMPLOYEE alias, eval, so an
            // employee's department and the evaluator's department filter separately.
            // PeriodFromDate and PeriodToDate both target the plan's performance dates. How each
            // date is compared is decided by ApplyCriteria.
            CommonFunctionFrameDAL commonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    string[,] Keys = new string[,]
                    {
                      {"AppraisalPlanId","tapp.APPRAISALPLANID"},
                      {"EmployeeId","tapp.EmployeeId"},
                      {"DepartmentId","emp.DEPARTMENTID"},
                      {"EmployeeWorkOUId","emp.WORKOUID"},
                      {"EvaluatorId","eval.EMPLOYEEID"},
                      {"EvaluatorDepartmentId","eval.DEPARTMENTID"},
                      {"EvaluatorWorkOUId","eval.WORKOUID"},
                      {"Status","tapp.STATUS"},
                      {"PeriodFromDate","appplan.PERFORMANCEFROM"},
                      {"PeriodToDate","appplan.PERFORMANCETo"}
                    };
                    sql = commonFunctionFrameDAL.ApplyCriteria(sql, Keys, CriteriaDTO, LoginDTO);
                }
                return sql;

            }
            catch (Exception objExcp)
            {
                throw objExcp;
            }
            finally
            {
                commonFunctionFrameDAL = null;
            }
        }
        #endregion

        #region Method - AppraisalEvaluatorLoading

        /// <summary>
        /// AppraisalEvaluatorLoading
        /// </summary>
        /// <param name="CriteriaDTO"></param>
        /// <param name="LoginDTO"></param>
        /// <returns></returns>
        public List<TAppraisalDTO> AppraisalEvaluatorLoading(Evrenia.FrameworkDAL.DTO.Criteria.CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            // Loads saved appraisals with their stored evaluations, KRAs and measure details, in
            // the same nested DTO shape that LoadAppraisalEmployee builds. Here the trees hold
            // real ids, serial numbers and scores. No paging is applied.
            IGenericLazyLoadingFrameDAL FrameDAL = null;
            CommonFunctionFrameDAL commonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                string sql = " ";
                FrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, IsSaveLog: false, IsArchivalRequired: true);

                // Every table is inner-joined, so an appraisal appears only when it reaches down
                // to at least one detail row, with a matching LOV value, designations and
                // departments for both people, and master weightage rows. R and S tie each measure
                // to the plan's appraisal type and supply the current master weightages. NATURE
                // and SELFAPPRAISAL are returned as display text rather than codes.
                sql = @"select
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
                   --g.SELFAPPRAISAL                                           as AppraisalPlanSelfAppraisal,
                   --g.NATURE                                                  as AppraisalPlanNature,
                   case g.SELFAPPRAISAL when 0 then 'Self Appraisal - Yes' else 'Self Appraisal - No' end         as  AppraisalPlanSelfAppraisal,
                   case g.NATURE when 0 then 'Peer-to-Peer' when 1 then 'Reporting-To' else '360 Degree' end       as AppraisalPlanNature,
                   b.APPRAISALEVALID                                           as TAppraisalEvalId,
                   c.APPRAISALEVALKRAID                                        as TAppraisalEvalKRAId,
                   c.KRAGOALWEIGHTEDSCORE                                      as TAppraisalEvalKRAKRAGoalWeightedScore,
                   c.KRAID                                                     as KRAId,
                   c.KRAMEASUREWEIGHTEDSCORE                                   as TAppraisalEvalKRAKRAMeasureWeightedScore,
                   c.SLNO                                                      as TAppraisalEvalKRASlno,
                   b.EVALREMARKS                                               as TAppraisalEvalEvalRemarks,
                   b.EVALSTATUS                                                as TAppraisalEvalEvalStatus,
                   b.GOALWEIGHTEDSCORE                                         as TAppraisalEvalGoalWeightedScore,
                   b.MEASUREWEIGHTEDSCORE                                      as TAppraisalEvalMeasureWeigtedScore,
                   b.MODIFIEDBYID                                              as TAppraisalEvalModifiedById,
                   b.MODIFIEDON                                                as TAppraisalEvalModifiedOn,
                   b.SLNO                                                      as TAppraisalEvalSlno,
                   b.VERSION                                                   as TAppraisalEvalVersion,
                   d.APPRAISALDETAILID                                         as TAppraisalDetailId,
                   d.LOVID                                                     as LovId,
                   d.MEASUREID                                                 as MeasureId,
                   d.PARTICULARS                                               as TAppraisalDetailParticulars,
                   d.SCORE                                                     as TAppraisalDetailScore,
                   Round((d.SCORE/lovmaxscore.maxscore )*R.WEIGHTAGE,2)        as TAppraisalDetailWeightedScore,
                   d.SLNO                                                      as TAppraisalDetailSlno,
                   i.KRANAME                                                   as KRAName,
                   i.DESCRIPTION                                               as KRADescription,
                   j.NAME                                                      as MeasureName,
                   j.DESCRIPTION                                               as MeasureDescription,
                   m.LOVCODE                                                   as LovCode,
                   m.LOVNAME                                                   as LovName,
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
                   d.APPRAISALEVALKRAID                                        as TAppraisalEvalKRAId,
                   a.STATUS                                                    as TAppraisalStatus,
                   a.VERSION                                                   as TAppraisalVersion,
                   j.LOVTYPEID                                                 as LOVTypeId,
                   s.KRAMEASUREWEIGHTAGE                                       as NewKRAMeasaureWeightage,
                   R.WEIGHTAGE                                                 as NewMeasaureWeightage
                from
                   TAPPRAISAL a,
                   TAPPRAISALEVAL b,
                   TAPPRAISALEVALKRA c,
                   TAPPRAISALDETAIL d,
                   MEMPLOYEE e,
                   MEMPLOYEE f,
                   MAPPRAISALPLAN g,
                   MAPPRAISALTYPE h,
                   MKRA i,
                   MMEASURE j,              
                   (select lovtypeid,case when max(score) =0 then 1 else MAX(score) end maxscore from mlov  group by lovtypeid ) lovmaxscore,
                   MLOV m,
                   MGCM n,
                   MGCM o,
                   MDEPARTMENT p,
                   MDEPARTMENT q,
                   MAPPRAISALTYPEMEASURE R,
                   MAPPRAISALTYPEKRA S
                where
                   1=1
                   and a.APPRAISALID=b.APPRAISALID
                   and b.APPRAISALEVALID=c.APPRAISALEVALID
                   and c.APPRAISALEVALKRAID=d.APPRAISALEVALKRAID
                   and a.APPRAISALPLANID=g.APPRAISALPLANID
                   and a.EMPLOYEEID=e.EMPLOYEEID
                   and f.EMPLOYEEID=b.EVALUATORID
                   and g.APPRAISALTYPEID=h.APPRAISALTYPEID
                   and i.KRAID=c.KRAID
                   and d.MEASUREID=j.MEASUREID
                   and j.MEASUREID=d.MEASUREID                
                   and j.LOVTYPEID=lovmaxscore.LOVTYPEID
                   and m.LOVID=d.LOVID
                   and e.DESIGNATIONID=n.GCMID
                   and f.DESIGNATIONID=o.GCMID
                   and e.DEPARTMENTID=p.DEPARTMENTID
                   and q.DEPARTMENTID=f.DEPARTMENTID
                   and j.MEASUREID=R.MEASUREID
                   and R.APPRAISALTYPEKRAID=s.APPRAISALTYPEKRAID
                   and c.KRAID=s.KRAID
                   and g.APPRAISALTYPEID=s.APPRAISALTYPEID
";

                // Only the evaluator, employee and plan ids can narrow this query. Both criteria
                // sets go into the WHERE clause before execution.
                sql = ApplyAppraisalLoadEmployee(sql, CriteriaDTO, LoginDTO);
                sql = ApplyAppraisalLoadEmployee(sql, LoginDTO.UserCriteriaDTO, LoginDTO);

                List<AppraisalEvaluatorDTO> AppraisalEvaluatorDTOs = FrameDAL.ExceuteSelectQuery<AppraisalEvaluatorDTO>(sql, LoginDTO, -1, -1);
                List<TAppraisalDTO> TAppraisalDTOs = new List<TAppraisalDTO>();


                // One representative row per saved appraisal id. Header fields are copied from
                // that row, because they repeat on every row of the appraisal.
                var UniqueAppraisalDTOs = AppraisalEvaluatorDTOs.
                  GroupBy(EmployeeRecords => new { EmployeeRecords.TAppraisalId }).
                  Select(EmployeeRecords => EmployeeRecords.First()).
                  ToList();


                for (int i = 0; i < UniqueAppraisalDTOs.Count; i++)
                {
                    TAppraisalDTO TAppraisalDTO = new TAppraisalDTO();
                    TAppraisalDTO.TAppraisalId = UniqueAppraisalDTOs[i].TAppraisalId;
                    TAppraisalDTO.AppraisalPlanId = UniqueAppraisalDTOs[i].AppraisalPlanId;
                    TAppraisalDTO.AppraisalPlanDescription = UniqueAppraisalDTOs[i].AppraisalPlanDescription;
                    TAppraisalDTO.AppraisalPlanName = UniqueAppraisalDTOs[i].AppraisalPlanName;
                    TAppraisalDTO.EmployeeId = UniqueAppraisalDTOs[i].EmployeeId;
                    TAppraisalDTO.EmployeeCode = UniqueAppraisalDTOs[i].EmployeeCode;
                    TAppraisalDTO.EmployeeName = UniqueAppraisalDTOs[i].EmployeeName;
                    TAppraisalDTO.TAppraisalOverAllGoalScore = Convert.ToDouble(UniqueAppraisalDTOs[i].TAppraisalOverAllGoalScore);
                    TAppraisalDTO.TAppraisalOverAllMeasureScore = Convert.ToDouble(UniqueAppraisalDTOs[i].TAppraisalOverAllMeasureScore);
                    TAppraisalDTO.TAppraisalEvalRemarks = UniqueAppraisalDTOs[i].TAppraisalEvalRemarks;
                    TAppraisalDTO.ToDesignationId = UniqueAppraisalDTOs[i].ToDesignationId;
                    TAppraisalDTO.ToDesignationCode = UniqueAppraisalDTOs[i].ToDesignationCode;
                    TAppraisalDTO.ToDesignationName = UniqueAppraisalDTOs[i].ToDesignationName;
                    TAppraisalDTO.ToGradeId = UniqueAppraisalDTOs[i].ToGradeId;
                    TAppraisalDTO.ToGradeCode = UniqueAppraisalDTOs[i].ToGradeCode;
                    TAppraisalDTO.ToGradeName = UniqueAppraisalDTOs[i].ToGradeName;
                    TAppraisalDTO.TAppraisalPercentIncrease = Convert.ToDouble(UniqueAppraisalDTOs[i].TAppraisalPercentIncrease);
                    TAppraisalDTO.TAppraisalAmountIncrease = Convert.ToDouble(UniqueAppraisalDTOs[i].TAppraisalAmountIncrease);
                    TAppraisalDTO.TAppraisalCreatedById = UniqueAppraisalDTOs[i].TAppraisalCreatedById;
                    TAppraisalDTO.TAppraisalCreatedOn = UniqueAppraisalDTOs[i].TAppraisalCreatedOn;
                    TAppraisalDTO.TAppraisalModifiedById = UniqueAppraisalDTOs[i].TAppraisalModifiedById;
                    TAppraisalDTO.TAppraisalModifiedOn = UniqueAppraisalDTOs[i].TAppraisalModifiedOn;
                    TAppraisalDTO.TAppraisalStatus = UniqueAppraisalDTOs[i].TAppraisalStatus;
                    TAppraisalDTO.TAppraisalVersion = UniqueAppraisalDTOs[i].TAppraisalVersion;
                    TAppraisalDTO.AppraisalTypeCode = UniqueAppraisalDTOs[i].AppraisalTypeCode;
                    TAppraisalDTO.AppraisalTypeName = UniqueAppraisalDTOs[i].AppraisalTypeName;

                    TAppraisalDTO.DesignationCode = UniqueAppraisalDTOs[i].DesignationCode;
                    TAppraisalDTO.DesignationName = UniqueAppraisalDTOs[i].DesignationName;
                    TAppraisalDTO.DepartmentCode = UniqueAppraisalDTOs[i].DepartmentCode;
                    TAppraisalDTO.DepartmentName = UniqueAppraisalDTOs[i].DepartmentName;
                    TAppraisalDTO.AppraisalPlanPerformanceFrom = UniqueAppraisalDTOs[i].AppraisalPlanPerformanceFrom;
                    TAppraisalDTO.AppraisalPlanPerformanceTo = UniqueAppraisalDTOs[i].AppraisalPlanPerformanceTo;
                    TAppraisalDTO.AppraisalPlanEntryFrom = UniqueAppraisalDTOs[i].AppraisalPlanEntryFrom;
                    TAppraisalDTO.AppraisalPlanEntryTo = UniqueAppraisalDTOs[i].AppraisalPlanEntryTo;

                    // Unlike LoadAppraisalEmployee, each level below filters the rows of the level
                    // above. Appraisal rows narrow to evaluator rows, then to KRA rows, so rows of
                    // different appraisals or evaluators never mix.
                    List<AppraisalEvaluatorDTO> AppraisalEvaluators = AppraisalEvaluatorDTOs.FindAll(DTO1 => DTO1.TAppraisalId == UniqueAppraisalDTOs[i].TAppraisalId);

                    var UniqueEvaluator = AppraisalEvaluators.
                          GroupBy(EmployeeRecords => new { EmployeeRecords.EvaluatorId }).
                          Select(EmployeeRecords => EmployeeRecords.First()).
                          ToList();

                    List<TAppraisalEvalDTO> TAppraisalEvalDTOs = new List<TAppraisalEvalDTO>();
                    for (int j = 0; j < UniqueEvaluator.Count; j++)
                    {
                        TAppraisalEvalDTO TAppraisalEvalDTO = new TAppraisalEvalDTO();
                        TAppraisalEvalDTO.TAppraisalEvalId = UniqueEvaluator[j].TAppraisalEvalId;
                        TAppraisalEvalDTO.TAppraisalId = UniqueEvaluator[j].TAppraisalId;
                        // Serial numbers, status, remarks and version are taken as stored, not
                        // renumbered.
                        TAppraisalEvalDTO.TAppraisalEvalSlno = UniqueEvaluator[j].TAppraisalEvalSlno;
                        TAppraisalEvalDTO.EvaluatorId = UniqueEvaluator[j].EvaluatorId;
                        TAppraisalEvalDTO.EvaluatorCode = UniqueEvaluator[j].EvaluatorCode;
                        TAppraisalEvalDTO.EvaluatorName = UniqueEvaluator[j].EvaluatorName;
                        TAppraisalEvalDTO.TAppraisalEvalMeasureWeigtedScore = Convert.ToDouble(UniqueEvaluator[j].TAppraisalEvalMeasureWeigtedScore);
                        TAppraisalEvalDTO.TAppraisalEvalGoalWeightedScore = Convert.ToDouble(UniqueEvaluator[j].TAppraisalEvalGoalWeightedScore);
                        TAppraisalEvalDTO.TAppraisalEvalEvalRemarks = UniqueEvaluator[j].TAppraisalEvalEvalRemarks;
                        TAppraisalEvalDTO.TAppraisalEvalEvalStatus = UniqueEvaluator[j].TAppraisalEvalEvalStatus;
                        TAppraisalEvalDTO.TAppraisalEvalModifiedOn = UniqueEvaluator[j].TAppraisalEvalModifiedOn;
                        TAppraisalEvalDTO.TAppraisalEvalVersion = UniqueEvaluator[j].TAppraisalEvalVersion;

                        TAppraisalEvalDTO.EvaluatorDesignationCode = UniqueEvaluator[j].EvaluatorDesignationCode;
                        TAppraisalEvalDTO.EvaluatorDesignationName = UniqueEvaluator[j].EvaluatorDesignationName;
                        TAppraisalEvalDTO.EvaluatorDepartmentCode = UniqueEvaluator[j].EvaluatorDepartmentCode;
                        TAppraisalEvalDTO.EvaluatorDepartmentName = UniqueEvaluator[j].EvaluatorDepartmentName;
                        // These arrive as text from the CASE expressions. Nature 0 reads
                        // 'Peer-to-Peer', 1 'Reporting-To', and any other value '360 Degree'.
                        // Self-appraisal 0 reads 'Self Appraisal - Yes'.
                        TAppraisalEvalDTO.AppraisalPlanNature = UniqueEvaluator[j].AppraisalPlanNature;
                        TAppraisalEvalDTO.AppraisalPlanSelfAppraisal = UniqueEvaluator[j].AppraisalPlanSelfAppraisal;

                        List<AppraisalEvaluatorDTO> EvaluatorKRAs = AppraisalEvaluators.FindAll(DTO1 => DTO1.EvaluatorId == UniqueEvaluator[j].EvaluatorId);

                        var UniqueKRADTOs = EvaluatorKRAs.
                          GroupBy(EmployeeRecords => new { EmployeeRecords.KRAId }).
                          Select(EmployeeRecords => EmployeeRecords.First()).
                          ToList();

                        List<TAppraisalEvalKRADTO> TAppraisalEvalKRADTOs = new List<TAppraisalEvalKRADTO>();

                        for (int k = 0; k < UniqueKRADTOs.Count; k++)
                        {
                            TAppraisalEvalKRADTO TAppraisalEvalKRADTO = new TAppraisalEvalKRADTO();
                            TAppraisalEvalKRADTO.TAppraisalEvalKRAId = UniqueKRADTOs[k].TAppraisalEvalKRAId;
                            TAppraisalEvalKRADTO.TAppraisalEvalId = UniqueKRADTOs[k].TAppraisalEvalId;
                            TAppraisalEvalKRADTO.TAppraisalEvalKRASlno = UniqueKRADTOs[k].TAppraisalEvalKRASlno;
                            TAppraisalEvalKRADTO.KRAId = UniqueKRADTOs[k].KRAId;

                            TAppraisalEvalKRADTO.KRAName = UniqueKRADTOs[k].KRAName;
                            TAppraisalEvalKRADTO.KRADescription = UniqueKRADTOs[k].KRADescription;
                            TAppraisalEvalKRADTO.TAppraisalEvalKRAKRAGoalWeightedScore = Convert.ToDouble(UniqueKRADTOs[k].TAppraisalEvalKRAKRAGoalWeightedScore);
                            TAppraisalEvalKRADTO.TAppraisalEvalKRAKRAMeasureWeightedScore = Convert.ToDouble(UniqueKRADTOs[k].TAppraisalEvalKRAKRAMeasureWeightedScore);

                            // The new weightage is the current master KRA measure weightage from
                            // MAPPRAISALTYPEKRA. It is returned next to the stored scores, so the
                            // caller holds both.
                            TAppraisalEvalKRADTO.NewKRAMeasaureWeightage = UniqueKRADTOs[k].NewKRAMeasaureWeightage;
                            // Filters EvaluatorKRAs, which is already limited to this appraisal
                            // and evaluator. Measures of the same KRA under other evaluators stay
                            // out.
                            List<AppraisalEvaluatorDTO> KRAMeasures = EvaluatorKRAs.FindAll(DTO1 => DTO1.KRAId == UniqueKRADTOs[k].KRAId);

                            var UniqueMeasures = KRAMeasures.
                              GroupBy(EmployeeRecords => new { EmployeeRecords.MeasureId }).
                              Select(EmployeeRecords => EmployeeRecords.First()).
                              ToList();

                            List<TAppraisalDetailDTO> TAppraisalDetailDTOs = new List<TAppraisalDetailDTO>();

                            for (int l = 0; l < UniqueMeasures.Count; l++)
                            {
                                TAppraisalDetailDTO TAppraisalDetailDTO = new TAppraisalDetailDTO();
                                TAppraisalDetailDTO.TAppraisalDetailId = UniqueMeasures[l].TAppraisalDetailId;
                                TAppraisalDetailDTO.TAppraisalEvalKRAId = UniqueMeasures[l].TAppraisalEvalKRAId;
                                TAppraisalDetailDTO.TAppraisalDetailSlno = UniqueMeasures[l].TAppraisalDetailSlno;
                                TAppraisalDetailDTO.MeasureId = UniqueMeasures[l].MeasureId;
                                TAppraisalDetailDTO.MeasureName = UniqueMeasures[l].MeasureName;
                                TAppraisalDetailDTO.MeasureDescription = UniqueMeasures[l].MeasureDescription;
                                TAppraisalDetailDTO.LovId = UniqueMeasures[l].LovId;
                                TAppraisalDetailDTO.LovCode = UniqueMeasures[l].LovCode;

                                TAppraisalDetailDTO.LovName = UniqueMeasures[l].LovName;
                                TAppraisalDetailDTO.LovTypeId = UniqueMeasures[l].LOVTypeId;

                                TAppraisalDetailDTO.TAppraisalDetailParticulars = UniqueMeasures[l].TAppraisalDetailParticulars;
                                TAppraisalDetailDTO.TAppraisalDetailScore = Convert.ToDouble(UniqueMeasures[l].TAppraisalDetailScore);
                                // The weighted score is computed in SQL as the score divided by
                                // the highest score of the measure's LOV type, times the measure
                                // weightage, rounded to 2 places. Example: score 3, highest 5,
                                // weightage 20 gives 0.6 × 20 = 12.00. A type whose highest score
                                // is 0 divides by 1 instead, so its weighted scores are 0.
                                TAppraisalDetailDTO.TAppraisalDetailWeightedScore = Convert.ToDouble(UniqueMeasures[l].TAppraisalDetailWeightedScore);
                                TAppraisalDetailDTO.NewMeasaureWeightage = UniqueMeasures[l].NewMeasaureWeightage;

                                TAppraisalDetailDTOs.Add(TAppraisalDetailDTO);
                            }
                            TAppraisalEvalKRADTO.TAppraisalDetailDetailArray = TAppraisalDetailDTOs;
                            TAppraisalEvalKRADTOs.Add(TAppraisalEvalKRADTO);
                        }
                        TAppraisalEvalDTO.TAppraisalEvalKRADetailArray = TAppraisalEvalKRADTOs;
                        TAppraisalEvalDTOs.Add(TAppraisalEvalDTO);
                    }
                    TAppraisalDTO.TAppraisalEvalDetailArray = TAppraisalEvalDTOs;
                    TAppraisalDTOs.Add(TAppraisalDTO);
                }
                return TAppraisalDTOs;
            }
            catch (Exception objExcp)
            {
                throw objExcp;
            }
            finally
            {
                FrameDAL = null;
                commonFunctionFrameDAL = null;
            }
        }
        #endregion

        #region Method - ApplyAppraisalLoadEmployee
        /// <summary>
        /// AppraisalLoadEmployee
        /// </summary>
        /// <param name="CriteriaDTO"></param>
        /// <param name="LoginDTO"></param>
        /// <returns></returns>
        private string ApplyAppraisalLoadEmployee(string Hql, Evrenia.FrameworkDAL.DTO.Criteria.CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            // Criteria map for AppraisalEvaluatorLoading. Aliases a and b are TAPPRAISAL and
            // TAPPRAISALEVAL in that query. A null CriteriaDTO leaves the SQL as it is.
            CommonFunctionFrameDAL commonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    string[,] Keys = new string[,]
                            {                                
                                {"EvaluatorId","b.EVALUATORID"},
                                {"EmployeeId","a.EMPLOYEEID"},
                                {"AppraisalPlanId","a.APPRAISALPLANID"}
                            };
                    Hql = commonFunctionFrameDAL.ApplyCriteria(Hql, Keys, CriteriaDTO, LoginDTO);
                }
                return Hql;

            }
            catch (Exception objExcp)
            {
                throw objExcp;
            }
            finally
            {
                commonFunctionFrameDAL = null;
            }
        }
        #endregion

        #region Method - LoadAppraisalEvalKRADetail
        /// <summary>
        /// LoadAppraisalEvalKRADetail
        /// </summary>
        /// <param name="AppraisalEvalKRAId"></param>
        /// <param name="LoginDTO"></param>
        /// <returns></returns>
        public List<AppraisalEvaluatorDTO> LoadAppraisalEvalKRADetail(int AppraisalEvalKRAId, LoginDTO LoginDTO)
        {
            // Returns the flat detail rows of one evaluation KRA, with measure, LOV and KRA names.
            // It also returns MaxScore, the highest score defined for the measure's LOV type. No
            // criteria helpers are used; the only filter is the KRA id.
            IGenericLazyLoadingFrameDAL FrameDAL = null;
            CommonFunctionFrameDAL commonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                string sql = " ";

                FrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, IsSaveLog: false, IsArchivalRequired: true);

                sql = @"select 
                b.APPRAISALDETAILID as TAppraisalDetailId,
                b.APPRAISALEVALKRAID as TAppraisalEvalKRAId,
                b.LOVID as LovId,
                b.MEASUREID as MeasureId,
                b.PARTICULARS as TAppraisalDetailParticulars,
                b.SCORE as TAppraisalDetailScore,
                b.SLNO as TAppraisalDetailSlno,
                c.NAME as MeasureName,
                c.DESCRIPTION as MeasureDescription,
                d.LOVCODE as LovCode,
                d.LOVNAME as LovName,
                e.KRANAME as KRAName,
                e.DESCRIPTION as KRADescription,
                c.LOVTYPEID as LOVTypeId,
                g.maxscore as MaxScore
                from 
                TAPPRAISALEVALKRA a,
                TAPPRAISALDETAIL b,
                MMEASURE c,
                MLOV d,
                MKRA e,
                MLOVTYPE f,
                (select lovtypeid,max(score) maxscore from mlov  group by lovtypeid ) g
                where 
                1=1
                and a.APPRAISALEVALKRAID=b.APPRAISALEVALKRAID
                and b.MEASUREID=c.MEASUREID
                and b.LOVID=d.LOVID
                and e.KRAID=a.KRAID
                and c.LOVTYPEID=f.LOVTYPEID
                and c.LOVTYPEID=g.LOVTYPEID
                and b.APPRAISALEVALKRAID=:appraisalevalkraid
";
                // Fills :appraisalevalkraid with the given id. An id with no detail rows gives an
                // empty list.
                string[] ParamName = { "appraisalevalkraid" };
                object[] ParamValue = { AppraisalEvalKRAId };
                sql = commonFunctionFrameDAL.ChangedByNamedParam(sql, ParamName, ParamValue);

                List<AppraisalEvaluatorDTO> AppraisalEvaluatorDTOs = FrameDAL.ExceuteSelectQuery<AppraisalEvaluatorDTO>(sql, LoginDTO, -1, -1);

                return AppraisalEvaluatorDTOs;
            }
            catch (Exception objExcp)
            {
                throw objExcp;
            }
            finally
            {
                FrameDAL = null;
                commonFunctionFrameDAL = null;
            }

        }
        #endregion

        #region SUMOFAPPRAISALEVALKRADETAIL

        #region Method - SumofAppraisalEvalKRADetail
        /// <summary>
        /// SumofAppraisalEvalKRADetail
        /// </summary>
        /// <param name="CriteriaDTO"></param>
        /// <param name="LoginDTO"></param>
        /// <returns></returns>
        public List<AppraisalEvaluatorDTO> SumofAppraisalEvalKRADetail(Evrenia.FrameworkDAL.DTO.Criteria.CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            // Rolls detail scores up to the KRA level and stores them on TAPPRAISALEVALKRA. It
            // returns the computed rows as well. Archival filtering is off for this DAL, unlike
            // the read-only loaders.
            IGenericLazyLoadingFrameDAL FrameDAL = null;
            CommonFunctionFrameDAL commonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                string sql = " ";

                FrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, IsSaveLog: false, IsArchivalRequired: false);

                // The inner query sums, per evaluation KRA, each measure's rounded score/maxscore
                // × weightage, and also sums the weightages. The outer query scales the combined
                // KRA weightage (measure plus goal) by the ratio of those two sums. Example:
                // measures weighted 40 and 60 scoring 4/5 and 3/5 give 32 + 36 = 68 of 100. With a
                // KRA measure weightage of 30 and goal weightage of 20, WeightageScore is 50 × 68
                // / 100 = 34.00.
                sql = @"select 
             a.AppraisalEvalKRAId   as    TAppraisalEvalKRAId,
             KRAMEASUREWEIGHTAGE as KRAMeasureWeightage,
             round(max(a.measurescorepercent),2) as TotalMeasureScore,
            round(max(a.measurescoretotalweightage), 2) as MeasureScoreTotalWeightage,
             Round(a.KRAMEASUREWEIGHTAGE * (sum(a.measurescorepercent) / round(max(a.measurescoretotalweightage), 2)), 2)  WeightageScore
            from
            ( 
            select 
            b.APPRAISALEVALKRAID as AppraisalEvalKRAId,
            j.KRAMEASUREWEIGHTAGE +j.KRAGOALWEIGHTAGE  KRAMEASUREWEIGHTAGE , 
            SUM(round(b.score / g.maxscore * m.weightage, 2)) measurescorePErcent,  
            sum(m.weightage) measurescoretotalweightage
            from 
            TAPPRAISALEVALKRA a,
            TAPPRAISALDETAIL b,
            MMEASURE c,
            MLOV d,
            MKRA e,
            MLOVTYPE f,
            (select lovtypeid,case when max(score) =0 then 1 else MAX(score) end maxscore from mlov  group by lovtypeid ) g,
            MAPPRAISALPLAN h,
            MAPPRAISALTYPE i,
            MAPPRAISALTYPEKRA j,
            TAPPRAISAL k,
            tappraisaleval l,
            MAPPRAISALTYPEMEASURE m 
            where 
            1=1
            and a.APPRAISALEVALKRAID=b.APPRAISALEVALKRAID
            and b.MEASUREID=c.MEASUREID
            and b.LOVID=d.LOVID
            and e.KRAID=a.KRAID
            and c.LOVTYPEID=f.LOVTYPEID
            and c.LOVTYPEID=g.LOVTYPEID
            and a.APPRAISALEVALID = l.APPRAISALEVALID 
            and l.APPRAISALID = k.APPRAISALID 
            and k.APPRAISALPLANID = h.APPRAISALPLANID 
            and h.APPRAISALTYPEID  =   i.APPRAISALTYPEID 
            and i.APPRAISALTYPEID = j.APPRAISALTYPEID 
            and j.KRAID = a.KRAID 
              and m.measureid  = c.measureid
            and m.APPRAISALTYPEKRAId  = j.APPRAISALTYPEKRAId
";

                // Criteria must go in before the GROUP BY is appended, because ApplyCriteria adds
                // conditions to the inner query's WHERE clause. When both criteria objects are
                // null, the roll-up and the update cover every evaluation KRA the joins reach.
                sql = ApplySumofAppraisalEval(sql, CriteriaDTO, LoginDTO);
                sql = ApplySumofAppraisalEval(sql, LoginDTO.UserCriteriaDTO, LoginDTO);

                // Closes the inner query and groups its result again by KRA id and combined
                // weightage. This gives one row per evaluation KRA, with the aliases that the
                // UPDATE below reads.
                sql += @"group by
b.APPRAISALEVALKRAID ,j.KRAMEASUREWEIGHTAGE,j.KRAGOALWEIGHTAGE  
) a
group by 
AppraisalEvalKRAId, KRAMEASUREWEIGHTAGE
";
                // The select runs once on its own so the computed values can be returned to the
                // caller. The same text is then embedded in the update.
                List<AppraisalEvaluatorDTO> AppraisalEvaluatorDTOs = FrameDAL.ExceuteSelectQuery<AppraisalEvaluatorDTO>(sql, LoginDTO, -1, -1);

                // The update joins TAPPRAISALEVALKRA to the derived table sub by KRA id.
                // KRAMEASUREWEIGHTEDSCORE takes TotalMeasureScore (68 in the example above), and
                // KRAGOALWEIGHTEDSCORE takes WeightageScore (34).
                string UpdateHql = @"UPDATE  TAPPRAISALEVALKRA 
                 SET KRAMEASUREWEIGHTEDSCORE=sub.TotalMeasureScore,	
                     KRAGOALWEIGHTEDSCORE=sub.WeightageScore
                     from(:hql) sub 
                 WHERE 1=1 
                 AND TAPPRAISALEVALKRA.APPRAISALEVALKRAID =sub.TAppraisalEvalKRAId 
";
                // Plain text replacement places the whole select, criteria included, inside the
                // FROM clause. This keeps the update's rows the same as the rows returned to the
                // caller.
                UpdateHql = UpdateHql.Replace(":hql", sql);
                FrameDAL.ExceuteQuery(UpdateHql, LoginDTO);
                // The update is committed before returning. On any earlier exception, the catch
                // block rolls back if the DAL was created.
                FrameDAL.Commit();

                return AppraisalEvaluatorDTOs;
            }
            catch (Exception objExcp)
            {
                if (FrameDAL != null)
                {
                    FrameDAL.Rollback();
                }
                throw objExcp;
            }
            finally
            {
                FrameDAL = null;
                commonFunctionFrameDAL = null;
            }
        }
        #endregion

        #region Method - ApplySumofAppraisalEval
        /// <summary>
        /// ApplySumofAppraisalEval
        /// </summary>
        /// <param name="CriteriaDTO"></param>
        /// <param name="LoginDTO"></param>
        /// <returns></returns>
        private string ApplySumofAppraisalEval(string Hql, Evrenia.FrameworkDAL.DTO.Criteria.CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            // Two narrowing keys: one evaluation KRA through b, or all KRAs of one evaluation
            // through l (TAPPRAISALEVAL). Both aliases belong to the inner query of
            // SumofAppraisalEvalKRADetail.
            CommonFunctionFrameDAL commonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    string[,] Keys = new string[,]
                            {                                
                                {"AppraisalEvalKRAId","b.APPRAISALEVALKRAID"},
                                {"AppraisalEvalId","l.APPRAISALEVALID"}
                            };
                    Hql = commonFunctionFrameDAL.ApplyCriteria(Hql, Keys, CriteriaDTO, LoginDTO);
                }
                return Hql;

            }
            catch (Exception objExcp)
            {
                throw objExcp;
            }
            finally
            {
                commonFunctionFrameDAL = null;
            }
        }

        #endregion
        #endregion

        #region Method - GetOverAllScorePerformanceAppraisalReport
        /// <summary>
        /// GetOverAllScorePerformanceAppraisalReport
        /// </summary>
        /// <param name="FirstNumber"></param>
        /// <param name="MaxResult"></param>
        /// <param name="CriteriaDTO"></param>
        /// <param name="LoginDTO"></param>
        /// <returns></returns>
        public List<OverAllScorePerformanceAppraisalReportDTO> GetOverAllScorePerformanceAppraisalReport(int FirstNumber, int MaxResult, Evrenia.FrameworkDAL.DTO.Criteria.CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, Boolean Count = false)
        {
            // Serves three report layouts selected by a criteria attribute. Type 0 returns one row
            // per measure detail. Type 1 returns one row per evaluation KRA, limited to KRAs with
            // nonzero goal scores and appraisals with nonzero overall scores. Type 2 returns one
            // row per evaluation KRA with KRA details and summed maximum scores. It returns a page
            // of rows, or a count wrapped in a single DTO.
            IGenericFrameDAL FrameDAL = new GenericNhibernateFrameDAL();
            CommonFunctionFrameDAL commonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                string sql = " ";
                // Report type 0 is used when no appraisalreporttype attribute is supplied.
                string ReportType = "0";

                #region CriteriaDTO
                // A criteria object with at least one section is required, because the report type
                // is read from it. Without one, NotFoundException is raised with message UNID0077.
                if (CriteriaDTO == null)
                {
                    throw new NotFoundException(ExceptionMessages.UNID0077);
                }
                if (CriteriaDTO.SectionCriteriaList == null)
                {
                    throw new NotFoundException(ExceptionMessages.UNID0077);
                }
                // Only the first section is searched. The field name is lower-cased, so its case
                // does not matter. If the attribute appears more than once, the last match wins. A
                // value of 1 becomes the string "1".
                for (int i = 0; i < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; i++)
                {
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "appraisalreporttype")
                    {
                        ReportType = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                    }
                }
                #endregion

                #region BigIf

                #region AppraisalOverallScoreReport
                // Detail layout with one row per measure detail, carrying appraisal, plan, type,
                // employee, evaluator, KRA, measure and LOV columns. Inner joins to MGCM on the
                // target designation and grade drop appraisals without matching rows. Sex 0 reads
                // 'Male' and any other value 'Female'. The weighted score follows the score /
                // highest score × weightage rule. For example, score 2 of a highest 4 with
                // weightage 50 gives 25.00.
                if (ReportType == "0")
                {
                    sql = @"select 
           --Appraisal
           tapp.APPRAISALID as AppraisalId,
           tapp.AMOUNTINCREASE as AmountIncrease,
           tapp.PERCENTINCREASE as PercentIncrease,
           tapp.OVERALLGOALSCORE as OverAllGoalScore,
           tapp.OVERALLMEASURESCORE as OverAllMeasureScore,
           tapp.REMARKS as Remarks,
           --AppraisalPlan
           tapp.APPRAISALPLANID as AppraisalPlanId,
           appplan.DESCRIPTION AppraisalPlanDescription,
           appplan.ENTRYFROM as AppraisalPlanEntryFrom,
           appplan.ENTRYTO as AppraisalPlanEntryTo,
           appplan.NAME as AppraisalPlanName,
           appplan.NATURE as AppraisalPlanNature,
           appplan.PERFORMANCEFROM as AppraisalPlanPerformanceFrom,
           appplan.PERFORMANCETO as AppraisalPlanPerformanceTo,
           appplan.SELFAPPRAISAL as AppraisalPlanSelfAppraisal,
           --AppraisalType
           appplan.APPRAISALTYPEID as AppraisalTypeId,
           apptype.APPRAISALTYPECODE as AppraisalTypeCode,
           apptype.APPRAISALTYPENAME as AppraisalTypeName,
           apptype.DESCRIPTION as AppraisalTypeDescription,
           apptype.GOALWEIGHTAGE as AppraisalTypeGoalWeightage,
           apptype.MEASUREWEIGHTAGE as AppraisalTypeMeasureWeightage,
           apptype.REMARKS as AppraisalTypeRemarks,
           --employee
           tapp.EMPLOYEEID as EmployeeId,
           emp.EMPLOYEECODE as EmployeeCode,
           emp.EMPLOYEENAME as EmployeeName,
           emp.EMPLOYEESTATUS as EmployeeStatus,
           case when emp.Sex =0 then 'Male' else 'Female'end as EmployeeSex,
           emp.EMPLOYEETYPEID as EmployeeTypeId,
           emp.STAFFTYPEID as StaffTypeId,
           emp.WORKTYPEID as WorkTypeId,
           emp.DESIGNATIONID as DesignationId, 
           --Department
           emp.DEPARTMENTID as DepartmentId,
           dept.departmentname as DepartmentName,
           emp.SHIFTID as ShiftId,
           ou.DIVISIONID as DivisionId,
           ou.BRANCHID as OurBranchId,
           emp.LOCATIONID as LoctionId,
           emp.UNITID as UnitId,
           emp.PAYGROUPID as PayGroupId,
           --gcm designation
           tapp.TODESIGNATIONID as ToDesignationId, 
           designation.GCMCODE as ToDesignationCode,
           designation.GCMNAME as ToDesignationName,
           -- gcm tograde
           tapp.TOGRADEID as ToGradeId, 
           grade.GCMCODE as ToGradeCode,
           grade.GCMNAME as ToGradeName,
           --AppraisalEval
           taapeval.APPRAISALEVALID as AppraisalEvalId,
           taapeval.SLNO as AppraisalEvalSlNo,
           taapeval.MEASUREWEIGHTEDSCORE as MeasureWeightScore,
           taapeval.GOALWEIGHTEDSCORE as GoalWeightedScore,
           taapeval.EVALREMARKS as AppraisalEvalRemarks,
           taapeval.EVALSTATUS as AppraisalEvalStatus,
           -- employee evaluator
           taapeval.EVALUATORID as EvaluatorId, 
           evaluator.EMPLOYEECODE as EvaluatorEmployeeCode,
           evaluator.EMPLOYEENAME as EvaluatorEmployeeName,
           evaluator.EMPLOYEESTATUS as EvaluatorEmployeeStatus,
           evaluator.EMPLOYEETYPEID as EvaluatorEmployeeTypeId,
           evaluator.STAFFTYPEID as EvaluatorStaffTypeId,
           evaluator.WORKTYPEID as EvaluatorWorkTypeId,
           evaluator.DESIGNATIONID as EvaluatorDesignationId, 
           evaluator.DEPARTMENTID as EvaluatorDepartmentId,
           evaluator.SHIFTID as EvaluatorShiftId,
           evaluator.LOCATIONID as EvaluatorLoctionId,
           evaluator.UNITID as EvaluatorUnitId,
           evaluator.PAYGROUPID as EvaluatorPayGroupId,
           --AppraisalEvalKRA
           taaevalkra.APPRAISALEVALKRAID as AppraisalEvalKRAId,
           taaevalkra.SLNO as AppraisalEvalKRASlNo,
           taaevalkra.KRAMEASUREWEIGHTEDSCORE as KRAMeasureWeightScore,
           taaevalkra.KRAGOALWEIGHTEDSCORE as KRAGoalWeightedScore,
           -- MKRA
           taaevalkra.KRAID as KRAId, 
           kra.KRANAME as KRAName,
           kra.DESCRIPTION as KRADescription,
           kra.DEPARTMENTID as KRADepartment,
           kra.NATURE as Nature,
           kra.REMARKS as KRARemarks,
           --AppraisalDetail
           tappdetail.APPRAISALDETAILID as AppraisalDetailId,
           tappdetail.SLNO as AppraisalDetailSlNo,
           tappdetail.PARTICULARS as Particulars,
           tappdetail.SCORE as Score,
           tappdetail.APPRAISALEVALKRAID as AppraisalDetailEvalKRAID,
           --MMEASURE
           tappdetail.MEASUREID as AppraisalDetailMeasureId, 
           measure.NAME as MeasureName,
           measure.DESCRIPTION as MeasureDescription,
           measure.KRAID as MeasureKRAId,
           measure.ISTEXT as IsText,
           measure.REMARKS as MeasureRemarks,
           -- Mlov
           tappdetail.LOVID as LOVId,
           lov.LOVCODE as LOVCode,
           lov.LOVNAME as LOVName,
           cast(lov.SCORE AS DOUBLE PRECISION) as LOVScore,
           --LOVTypeId
           measure.LOVTYPEID as LOVTypeId,
           lovtype.LOVTYPECODE as LOVTypeCode,
           lovtype.LOVTYPENAME as LOVTypeName,
           lovtype.SCOREREQUIRED as LOVTypeScoreRequired
           ,cast(vlovmax.maxscore AS DOUBLE PRECISION) as MaxScore,
           maaevalkra.KRAMEASUREWEIGHTAGE as KRAMeasureWeightage,
           Round((tappdetail.SCORE / lovmaxscore.maxscore) * apptypemeasure.WEIGHTAGE, 2) as TAppraisalDetailWeightedScore,
           apptypemeasure.WEIGHTAGE as Weightage
           from 
           tappraisal tapp,
           TAPPRAISALEVAL taapeval,
           TAPPRAISALEVALKRA taaevalkra,
           tappraisaldetail tappdetail,
           memployee emp,
           mdepartment dept,
           memployee evaluator,
           MGCM designation,
           MGCM grade,
           MKRA kra,
           MMEASURE measure,
            (select lovtypeid,case when max(score) =0 then 1 else MAX(score) end maxscore from mlov  group by lovtypeid ) lovmaxscore,
           MLOV lov,
           MAPPRAISALPLAN appplan,
           MAPPRAISALTYPE apptype,
           MLOVTYPE lovtype
           ,vlovmax  
           ,MORGANIZATIONUNIT ou,MAPPRAISALTYPEKRA maaevalkra,MAPPRAISALTYPEMEASURE apptypemeasure
           where 1=1
           and tapp.APPRAISALID = taapeval.APPRAISALID
           and taapeval.APPRAISALEVALID = taaevalkra.APPRAISALEVALID
           and taaevalkra.APPRAISALEVALKRAID = tappdetail.APPRAISALEVALKRAID
           and tapp.EMPLOYEEID = emp.EMPLOYEEID
           and emp.departmentid=dept.departmentid
           and taapeval.EVALUATORID = evaluator.EMPLOYEEID
           and tapp.TODESIGNATIONID = designation.GCMID
           and tapp.TOGRADEID = grade.GCMID
           and taaevalkra.KRAID = kra.KRAID
           and tappdetail.MEASUREID = measure.MEASUREID
           and tappdetail.LOVID = lov.LOVID
           and tapp.APPRAISALPLANID = appplan.APPRAISALPLANID
           and appplan.APPRAISALTYPEID = apptype.APPRAISALTYPEID
           and lov.LOVTYPEID = lovtype.LOVTYPEID
           and emp.WORKOUID=ou.OUID
           and lovtype.lovtypeid = vlovmax.lovtypeid
           and taaevalkra.KRAID=maaevalkra.KRAID
           and apptype.APPRAISALTYPEID=maaevalkra.APPRAISALTYPEID
           and measure.MEASUREID=apptypemeasure.MEASUREID
           and maaevalkra.APPRAISALTYPEKRAID=apptypemeasure.APPRAISALTYPEKRAID
           and measure.LOVTYPEID=lovmaxscore.LOVTYPEID
";
                }
                #endregion

                #region AppraisalOverallListReport
                // List layout with no measure or LOV columns in the select. The detail table is
                // still joined, so each evaluation KRA repeats once per detail row until the GROUP
                // BY appended later collapses them. Rows with a zero KRA goal score or a zero
                // overall measure score are left out.
                if (ReportType == "1")
                {
                    sql = @"select 
                tapp.OVERALLMEASURESCORE as OverAllMeasureScore,
               --AppraisalType
                appplan.APPRAISALTYPEID as AppraisalTypeId,
                apptype.APPRAISALTYPECODE as AppraisalTypeCode,
                apptype.APPRAISALTYPENAME as AppraisalTypeName,
                apptype.DESCRIPTION as AppraisalTypeDescription,
                apptype.REMARKS as AppraisalTypeRemarks,
                appplan.PERFORMANCEFROM as AppraisalPlanEntryFrom ,
                appplan.PERFORMANCETo as AppraisalPlanEntryTo ,
                --employee
                tapp.EMPLOYEEID as EmployeeId,
                emp.EMPLOYEECODE as EmployeeCode,
                emp.EMPLOYEENAME as EmployeeName,
                emp.EMPLOYEESTATUS as EmployeeStatus,
                case when emp.Sex =0 then 'Male' else 'Female'end as EmployeeSex,
                dept.departmentname as DepartmentName,
                designation.GCMNAME as ToDesignationName,
                -- gcm tograde
                grade.GCMNAME as ToGradeName,
                -- employee evaluator
                taapeval.EVALUATORID as EvaluatorId,
                evaluator.EMPLOYEECODE as EvaluatorEmployeeCode,
                evaluator.EMPLOYEENAME as EvaluatorEmployeeName,
                --AppraisalEvalKRA
                taaevalkra.APPRAISALEVALKRAID as AppraisalEvalKRAId,
                taaevalkra.SLNO as AppraisalEvalKRASlNo,
                (taaevalkra.KRAMEASUREWEIGHTEDSCORE) as KRAMeasureWeightScore, 
                (taaevalkra.KRAGOALWEIGHTEDSCORE) as KRAGoalWeightedScore,
                appplan.APPRAISALPLANID as AppraisalPlanId,
                appplan.NAME as AppraisalPlanName,
                appplan.DESCRIPTION as AppraisalPlanDescription
                from
                tappraisal tapp,
                TAPPRAISALEVAL taapeval,
                TAPPRAISALEVALKRA taaevalkra,
                tappraisaldetail tappdetail,
                memployee emp,
                mdepartment dept,
                memployee evaluator,
                MGCM designation,
                MGCM grade,
                MKRA kra,
                MMEASURE measure,
                MLOV lov,
                MAPPRAISALPLAN appplan,
                MAPPRAISALTYPE apptype,
                MLOVTYPE lovtype
                ,vlovmax
                where 1=1
                and tapp.APPRAISALID = taapeval.APPRAISALID
                and taapeval.APPRAISALEVALID = taaevalkra.APPRAISALEVALID
                and taaevalkra.APPRAISALEVALKRAID = tappdetail.APPRAISALEVALKRAID
                and tapp.EMPLOYEEID = emp.EMPLOYEEID
                and emp.departmentid=dept.departmentid
                and taapeval.EVALUATORID = evaluator.EMPLOYEEID
                and tapp.TODESIGNATIONID = designation.GCMID
                and tapp.TOGRADEID = grade.GCMID
                and taaevalkra.KRAID = kra.KRAID
                and tappdetail.MEASUREID = measure.MEASUREID
                and tappdetail.LOVID = lov.LOVID
                and tapp.APPRAISALPLANID = appplan.APPRAISALPLANID
                and appplan.APPRAISALTYPEID = apptype.APPRAISALTYPEID
                and lov.LOVTYPEID = lovtype.LOVTYPEID
				and taaevalkra.KRAGOALWEIGHTEDSCORE<>0
				and tapp.OVERALLMEASURESCORE<>0
                and lovtype.lovtypeid = vlovmax.lovtypeid
";
                }
                #endregion

                #region AppraisalOverallListWithGoalReport

                // Adds KRA columns and two sums. The detail table is joined, so each SUM adds one
                // term per detail row of the evaluation KRA. Example: three detail rows, measure
                // weightage 50 and KRA measure score 40 give AppraisalTypeMeasureWeightage 150 and
                // OverallMaxScore 3 × (40 / 50) × maxscore. The case expression yields 0 when the
                // weightage is 0.
                if (ReportType == "2")
                {
                    sql = @"select 
                   tapp.OVERALLMEASURESCORE as OverAllMeasureScore,
                  --AppraisalType
                   appplan.APPRAISALTYPEID as AppraisalTypeId,
                   apptype.APPRAISALTYPECODE as AppraisalTypeCode,
                   apptype.APPRAISALTYPENAME as AppraisalTypeName,
                   apptype.DESCRIPTION as AppraisalTypeDescription,
                   apptype.REMARKS as AppraisalTypeRemarks,           
                   appplan.PERFORMANCEFROM as AppraisalPlanPerformanceFrom ,
                   appplan.PERFORMANCETo as AppraisalPlanPerformanceTo ,
                   appplan.ENTRYFROM as AppraisalPlanEntryFrom,
                   appplan.ENTRYTO as AppraisalPlanEntryTo,
                   --employee
                   tapp.EMPLOYEEID as EmployeeId,
                   emp.EMPLOYEECODE as EmployeeCode,
                   emp.EMPLOYEENAME as EmployeeName,
                   emp.EMPLOYEESTATUS as EmployeeStatus,
                   case when emp.Sex =0 then 'Male' else 'Female'end as EmployeeSex,
                   dept.departmentname as DepartmentName,
                   designation.GCMNAME as ToDesignationName,
                   -- gcm tograde
                   grade.GCMNAME as ToGradeName,
                   -- employee evaluator
                   taapeval.EVALUATORID as EvaluatorId,
                   evaluator.EMPLOYEECODE as EvaluatorEmployeeCode,
                   evaluator.EMPLOYEENAME as EvaluatorEmployeeName,
                   --AppraisalEvalKRA
                   taaevalkra.APPRAISALEVALKRAID as AppraisalEvalKRAId,
                   taaevalkra.SLNO as AppraisalEvalKRASlNo,      
                   -- MKRA
                   taaevalkra.KRAID as KRAId, 
                   kra.KRANAME as KRAName,
                   kra.DESCRIPTION as KRADescription,
                   kra.DEPARTMENTID as KRADepartment,
                   kra.NATURE as Nature,
                   kra.REMARKS as KRARemarks,
                   sum(apptype.MEASUREWEIGHTAGE) as AppraisalTypeMeasureWeightage,
                   (taaevalkra.KRAMEASUREWEIGHTEDSCORE) as KRAMeasureWeightScore,
                   (taaevalkra.KRAGOALWEIGHTEDSCORE) as KRAGoalWeightedScore,
                   sum (case when apptype.MEASUREWEIGHTAGE=0 then 0 else 
                   (taaevalkra.KRAMEASUREWEIGHTEDSCORE/apptype.MEASUREWEIGHTAGE)* cast(vlovmax.maxscore AS DOUBLE PRECISION)end ) as OverallMaxScore,
                   appplan.APPRAISALPLANID as AppraisalPlanId,
                   appplan.NAME as AppraisalPlanName,
                   appplan.DESCRIPTION as AppraisalPlanDescription 
               from
               tappraisal tapp,
               TAPPRAISALEVAL taapeval,
               TAPPRAISALEVALKRA taaevalkra,
               tappraisaldetail tappdetail,
               memployee emp,
               mdepartment dept,
               memployee evaluator,
               MGCM designation,
               MGCM grade,
               MKRA kra,
               MMEASURE measure,
               MLOV lov,
               MAPPRAISALPLAN appplan,
               MAPPRAISALTYPE apptype,
               MLOVTYPE lovtype
               ,vlovmax
               where 1=1
               and tapp.APPRAISALID = taapeval.APPRAISALID
               and taapeval.APPRAISALEVALID = taaevalkra.APPRAISALEVALID
               and taaevalkra.APPRAISALEVALKRAID = tappdetail.APPRAISALEVALKRAID
               and tapp.EMPLOYEEID = emp.EMPLOYEEID
			   and emp.departmentid=dept.departmentid
               and taapeval.EVALUATORID = evaluator.EMPLOYEEID
               and tapp.TODESIGNATIONID = designation.GCMID
               and tapp.TOGRADEID = grade.GCMID
               and taaevalkra.KRAID = kra.KRAID
               and tappdetail.MEASUREID = measure.MEASUREID
               and tappdetail.LOVID = lov.LOVID
               and tapp.APPRAISALPLANID = appplan.APPRAISALPLANID
               and appplan.APPRAISALTYPEID = apptype.APPRAISALTYPEID
               and lov.LOVTYPEID = lovtype.LOVTYPEID
               and lovtype.lovtypeid = vlovmax.lovtypeid 
";
                }
                #endregion

                #endregion

                // Every alias in the ApplyPerformanceAppraisalReport key map exists in all three
                // layouts, so any criterion works with any report type. The criteria land in the
                // WHERE clause ahead of the GROUP BY and ORDER BY added below.
                sql = ApplyPerformanceAppraisalReport(sql, CriteriaDTO, LoginDTO);
                sql = ApplyPerformanceAppraisalReport(sql, LoginDTO.UserCriteriaDTO, LoginDTO);

                #region AppraisalOverallScoreReportOrder
                // ORDER BY is added only when listing. The GROUP BY of the aggregated report types
                // "1" and "2" is added in count mode too, so the count counts the listed rows.
                {
                    // Layout 0 has no aggregates, so it needs only ordering, and only when
                    // listing.
                    if (ReportType == "0" && !Count)
                    {
                        sql += @"order by apptype.APPRAISALTYPECODE,dept.departmentname,emp.EMPLOYEECODE,evaluator.EMPLOYEECODE
";
                    }
                    #endregion

                    #region AppraisalOverallListReportOrder
                    // The GROUP BY must repeat every selected column of layout 1 that is not
                    // aggregated, including the Sex CASE expression written out exactly as in the
                    // select. Leaving a selected column out makes the statement invalid.
                    if (ReportType == "1")
                    {
                        sql += @"group by tapp.OVERALLMEASURESCORE,appplan.APPRAISALTYPEID,apptype.APPRAISALTYPECODE ,apptype.APPRAISALTYPENAME,apptype.DESCRIPTION ,apptype.REMARKS ,tapp.EMPLOYEEID ,emp.EMPLOYEECODE ,emp.EMPLOYEENAME ,emp.EMPLOYEESTATUS ,case when emp.Sex =0 then 'Male' else 'Female'end ,
";
                        sql += @" designation.GCMNAME ,grade.GCMNAME ,taapeval.EVALUATORID ,evaluator.EMPLOYEECODE ,evaluator.EMPLOYEENAME ,taaevalkra.APPRAISALEVALKRAID ,taaevalkra.SLNO,dept.departmentname,appplan.PERFORMANCEFROM ,appplan.PERFORMANCETO,appplan.APPRAISALPLANID,appplan.NAME,appplan.DESCRIPTION ,taaevalkra.KRAGOALWEIGHTEDSCORE ,taaevalkra.KRAMEASUREWEIGHTEDSCORE
";
                        if (!Count)
                        {
                            sql += @"order by apptype.APPRAISALTYPECODE,dept.departmentname,emp.EMPLOYEECODE,evaluator.EMPLOYEECODE
";
                        }
                    }
                    #endregion

                    #region AppraisalOverallListWithGoalReportOrder
                    // Layout 2 groups by the KRA columns as well, so each evaluation KRA forms its
                    // own row. Its order adds the KRA name between employee and evaluator.
                    if (ReportType == "2")
                    {
                        sql += @"group by tapp.OVERALLMEASURESCORE,appplan.APPRAISALTYPEID,apptype.APPRAISALTYPECODE ,apptype.APPRAISALTYPENAME,apptype.DESCRIPTION ,apptype.REMARKS ,dept.departmentname,tapp.EMPLOYEEID ,emp.EMPLOYEECODE ,emp.EMPLOYEENAME ,emp.EMPLOYEESTATUS ,case when emp.Sex =0 then 'Male' else 'Female'end ,
";
                        sql += @" designation.GCMNAME ,grade.GCMNAME ,taapeval.EVALUATORID ,evaluator.EMPLOYEECODE ,evaluator.EMPLOYEENAME ,taaevalkra.APPRAISALEVALKRAID ,taaevalkra.SLNO,taaevalkra.KRAID,kra.KRANAME,kra.DESCRIPTION,kra.DEPARTMENTID,kra.NATURE,kra.REMARKS,appplan.PERFORMANCEFROM,appplan.PERFORMANCETO,
appplan.ENTRYFROM,appplan.ENTRYTO ,taaevalkra.KRAMEASUREWEIGHTEDSCORE,taaevalkra.KRAGOALWEIGHTEDSCORE,appplan.APPRAISALPLANID,appplan.NAME,appplan.DESCRIPTION
";
                        if (!Count)
                        {
                            sql += @"order by apptype.APPRAISALTYPECODE,dept.departmentname,emp.EMPLOYEECODE,kra.KRANAME,evaluator.EMPLOYEECODE
";
                        }
                    }
                    #endregion
                }
                string[] ParamName = { "appraisalreporttype" };
                object[] ParamValue = { ReportType };
                sql = commonFunctionFrameDAL.ChangedByNamedParam(sql, ParamName, ParamValue);

                #region List
                if (!Count)
                {
                    // Fetches one page, FirstNumber onward up to MaxResult rows, mapped by alias
                    // onto OverAllScorePerformanceAppraisalReportDTO.
                    List<OverAllScorePerformanceAppraisalReportDTO> AppraisalLoadDTOs = FrameDAL.ExceuteSelectQuery<OverAllScorePerformanceAppraisalReportDTO>(sql, LoginDTO, FirstNumber, MaxResult);
                    return AppraisalLoadDTOs;
                }
                #endregion

                #region Count
                else
                {
                    List<OverAllScorePerformanceAppraisalReportDTO> AppraisalLoadDTOs = new List<OverAllScorePerformanceAppraisalReportDTO>();
                    OverAllScorePerformanceAppraisalReportDTO loadDTO = new OverAllScorePerformanceAppraisalReportDTO();
                    // Counts the final SQL, grouped for layouts 1 and 2, with IgnoreArchival true.
                    // The total travels in NumberOfRecords of a single DTO.
                    int count = FrameDAL.TotalCountSql(sql, LoginDTO, IgnoreArchival: true);
                    loadDTO.NumberOfRecords = count;
                    AppraisalLoadDTOs.Add(loadDTO);
                    return AppraisalLoadDTOs;
                }
                #endregion

            }
            catch (Exception objExcp)
            {
                throw objExcp;
            }
            finally
            {
                FrameDAL = null;
                commonFunctionFrameDAL = null;
            }
        }
        #endregion

        #region Method - ApplyPerformanceAppraisalReport
        /// <summary>
        /// ApplyPerformanceAppraisalReport
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="CriteriaDTO"></param>
        /// <param name="LoginDTO"></param>
        /// <returns></returns>
        public string ApplyPerformanceAppraisalReport(string sql, Evrenia.FrameworkDAL.DTO.Criteria.CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            // Public map of report criteria names to columns of the three performance report
            // queries. The evaluator can be filtered through evaluator.EmployeeId or through
            // taapeval.EvaluatorId. KRAId targets the evaluation KRA, not the master MKRA row. A
            // null CriteriaDTO returns the SQL unchanged.
            CommonFunctionFrameDAL commonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    string[,] Keys = new string[,]
                    {
                        {"AppraisalPlanId","tapp.APPRAISALPLANID"},
                        {"AppraisalId","tapp.AppraisalId"},
                        {"ToDesignationId","tapp.ToDesignationId"},
                        {"ToGradeId","tapp.ToGradeId"},
                        {"LOVId","tappdetail.LOVId"},
                        {"AppraisalTypeId","appplan.AppraisalTypeId"},
                        {"LOVTypeId","lov.LOVTypeId"},
                        {"AppraisalEvalId","taapeval.APPRAISALEVALID"},
                        {"AppraisalEvalKRAId","taaevalkra.APPRAISALEVALKRAID"},
                        {"EmployeeId","tapp.EmployeeId"},
                        {"DepartmentId","emp.DEPARTMENTID"},
                        {"EmployeeWorkOUId","emp.WORKOUID"},
                        {"PeriodFromDate","appplan.PERFORMANCEFROM"},
                        {"PeriodToDate","appplan.PERFORMANCETo"},
                        {"EvaluatorEmployeeId","evaluator.EmployeeId"},
                        {"EvaluatorId","taapeval.EvaluatorId"},
                        {"KRAId","taaevalkra.kraid"}
                    };

                    sql = commonFunctionFrameDAL.ApplyCriteria(sql, Keys, CriteriaDTO, LoginDTO);
                }
                return sql;
            }
            catch (Exception objExcp)
            {
                throw objExcp;
            }
            finally
            {
                commonFunctionFrameDAL = null;
            }
        }
        #endregion

        #region Method - UpdateAppraislEval
        /// <summary>
        /// UpdateAppraislEval
        /// </summary>
        /// <param name="CriteriaDTO"></param>
        /// <param name="loginDTO"></param>
        /// <returns></returns>
        public bool UpdateAppraislEval(Evrenia.FrameworkDAL.DTO.Criteria.CriteriaDTO CriteriaDTO, LoginDTO loginDTO)
        {
            // Sets EVALSTATUS on the evaluations picked by the plan, evaluator, employee and
            // department criteria, and commits. For statuses 4 and 5 on a single evaluation, it
            // then posts an alert. It returns true when nothing throws.
            CommonFunctionFrameDAL commonFunctionFrameDAL = new CommonFunctionFrameDAL();
            IGenericLazyLoadingFrameDAL FrameDAL = null;
            TAppraisalDTO TAppraisalDTO = new TAppraisalDTO();
            try
            {
                // "-1" marks a value that was not supplied. The plan filter is always written into
                // the statement. With no plan given it becomes IN (-1), which matches only a plan
                // whose id is -1.
                string evalstatus = "-1";
                string appraisalplanid = "-1";
                string evaluatorids = "-1";
                string employeeids = "-1";
                string departmentids = "-1";

                if (CriteriaDTO != null)
                {
                    // Every section and attribute is searched, and the last match of each name
                    // wins. Values can be comma-separated id lists, for example "3,8".
                    for (int j = 0; j < CriteriaDTO.SectionCriteriaList.Count; j++)
                    {
                        for (int i = 0; i < CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList.Count; i++)
                        {
                            if (CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[i].FieldName.ToLower() == "evalstatus")
                            {
                                evalstatus = Convert.ToString(CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[i].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[i].FieldName.ToLower() == "appraisalplanid")
                            {
                                appraisalplanid = Convert.ToString(CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[i].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[i].FieldName.ToLower() == "evaluatorids")
                            {
                                evaluatorids = Convert.ToString(CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[i].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[i].FieldName.ToLower() == "employeeids")
                            {
                                employeeids = Convert.ToString(CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[i].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[i].FieldName.ToLower() == "departmentids")
                            {
                                departmentids = Convert.ToString(CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[i].FieldValue);
                            }
                        }
                    }
                }

                // The positional arguments turn off logging and archival filtering for this write.
                FrameDAL = new GenericNhibernateLazyLoadingFrameDAL(loginDTO, false, false);

                // Evaluations are selected through their appraisal's plan. The optional filters
                // below are ANDed to this base, so each one narrows the set.
                string sql = @"UPDATE
                    TAPPRAISALEVAL
                 SET EVALSTATUS=:evalstatus
                  WHERE 1=1
                  AND APPRAISALID IN ( select APPRAISALID from TAPPRAISAL where APPRAISALPLANID in 
                        (select  APPRAISALPLANID from MAPPRAISALPLAN where APPRAISALPLANID in ( :appraisalplanid ))
                 ) 
";
                // Each filter is appended only when its value was supplied. Example: evaluatorids
                // "12" with departmentids "4,5" adds the evaluator clause and the department
                // subquery, and skips the employee clause.
                if (evaluatorids != "-1")
                {
                    sql += @" AND  EvaluatorId in (:evaluatorids) 
";
                }

                if (employeeids != "-1")
                {
                    sql += @" AND APPRAISALID IN ( select APPRAISALID from TAPPRAISAL where EMPLOYEEID in (:employeeids)) 
";
                }

                if (departmentids != "-1")
                {
                    sql += @" AND APPRAISALID IN ( select APPRAISALID from TAPPRAISAL where EMPLOYEEID in (Select EmployeeId from MEMPLOYEE where DEPARTMENTID in (:departmentids ))) 
";
                }

                // Runs before any value enters the SQL text. Only digits, minus signs, commas and
                // spaces can reach the statement. A failed check throws ArgumentException. The DAL
                // already exists, so the catch block calls Rollback before rethrowing.
                if (!IsIdList(evalstatus) || !IsIdList(appraisalplanid) || !IsIdList(evaluatorids) || !IsIdList(employeeids) || !IsIdList(departmentids))
                {
                    throw new ArgumentException("Invalid appraisal evaluation criteria.");
                }

                string[] ParamName = { "evalstatus", "appraisalplanid", "evaluatorids", "employeeids", "departmentids" };
                object[] ParamValue = { evalstatus, appraisalplanid, evaluatorids, employeeids, departmentids };
                // All five values replace their :name placeholders as text, which is why IsIdList
                // has to pass first.
                sql = commonFunctionFrameDAL.ChangedByNamedParam(sql, ParamName, ParamValue);
                FrameDAL.ExceuteSelectQuery(sql, loginDTO, -1, -1);
                // The status change is committed here, before any alert work. A later failure
                // rolls back only the second DAL's session, so the status change stays saved.
                FrameDAL.Commit();


                // Statuses 4 and 5 are the only ones that raise an alert. Only for these are the
                // employee, plan and evaluator loaded to fill the alert payload. The alert names one
                // employee, one plan and one evaluator, so it is raised only when the update named
                // exactly one of each; a list or an absent filter ("-1") updates without an alert.
                bool SingleEvaluation = new[] { employeeids, appraisalplanid, evaluatorids }.All(Id => int.TryParse(Id, out int SingleId) && SingleId > 0);
                if ((evalstatus == "4" || evalstatus == "5") && SingleEvaluation)
                {

                    // A new DAL is opened for the lookups, because the previous one has already
                    // committed.
                    FrameDAL = new GenericNhibernateLazyLoadingFrameDAL(loginDTO, false, false);

                    // Convert.ToInt32 accepts a single ID only, which SingleEvaluation ensures.
                    TAppraisalDTO.EmployeeId = Convert.ToInt32(employeeids);
                    // Loads the employee, plan and evaluator records by id. Their names, primary
                    // e-mail and primary mobile fill the DTO that the alert carries.
                    PayrollDAL.Poco.Employee EmployeePoco = FrameDAL.Get<PayrollDAL.Poco.Employee>(TAppraisalDTO.EmployeeId, loginDTO);
                    TAppraisalDTO.EmployeeName = EmployeePoco.Name;
                    TAppraisalDTO.EmployeeMailId = EmployeePoco.PrimaryEMailId;
                    TAppraisalDTO.EmployeeMobile = EmployeePoco.PrimaryMobile;

                    TAppraisalDTO.AppraisalPlanId = Convert.ToInt32(appraisalplanid);
                    PayrollDAL.Poco.AppraisalPlan AppraisalPlanPoco = FrameDAL.Get<PayrollDAL.Poco.AppraisalPlan>(TAppraisalDTO.AppraisalPlanId, loginDTO);
                    TAppraisalDTO.AppraisalPlanName = AppraisalPlanPoco.Name;

                    TAppraisalDTO.EvaluatorId = Convert.ToInt32(evaluatorids);
                    PayrollDAL.Poco.Employee EvaluatorPoco = FrameDAL.Get<PayrollDAL.Poco.Employee>(TAppraisalDTO.EvaluatorId, loginDTO);
                    TAppraisalDTO.EvaluatorName = EvaluatorPoco.Name;
                    TAppraisalDTO.EvaluatorMailId = EvaluatorPoco.PrimaryEMailId;
                    TAppraisalDTO.EvaluatorMobile = EvaluatorPoco.PrimaryMobile;

                    FrameDAL.Commit();

                }
                // Status 4 posts EvaluationRejected and status 5 posts Evaluated, using the DTO
                // filled above. Both require SingleEvaluation.
                if (evalstatus == "4" && SingleEvaluation)
                {
                    //Trigger the email Alert
                    commonFunctionFrameDAL.PostEventTrigger(TAppraisalDTO, (int)AppraisalEvaluation.EvaluationRejected, loginDTO);
                }
                if (evalstatus == "5" && SingleEvaluation)
                {
                    //Trigger the email Alert
                    commonFunctionFrameDAL.PostEventTrigger(TAppraisalDTO, (int)AppraisalEvaluation.Evaluated, loginDTO);
                }
                // The number of rows the update changed is not checked, so a filter that matches
                // nothing still returns true.
                return true;
            }
            catch (Exception objExcp)
            {
                if (FrameDAL != null)
                {
                    FrameDAL.Rollback();
                }
                throw objExcp;
            }
            finally
            {
                commonFunctionFrameDAL = null;
                FrameDAL = null;
            }
        }

        /// <summary>
        /// Accepts null, an empty string, or integers separated by commas, each with an optional
        /// minus sign and surrounding spaces. For example, "-1", " 3, 8 " and "12" pass, while
        /// "3;8" and "12a" fail.
        /// </summary>
        private static bool IsIdList(string Value)
        {
            return string.IsNullOrEmpty(Value) || System.Text.RegularExpressions.Regex.IsMatch(Value, @"^\s*-?\d+(\s*,\s*-?\d+)*\s*$");
        }
        #endregion

    }
}
