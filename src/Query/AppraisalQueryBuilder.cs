/*
 * Holds the appraisal module's SQL as string constants. There are selects that load plans,
 * evaluators, KRA and measure rows for entry screens and reports, a temp-table sequence that
 * rewrites serial numbers, statements that roll detail scores up into KRA and appraisal totals,
 * and a cascading plan delete. Nothing here runs a query: callers bind the :name placeholders, and
 * several texts that end after 'where 1=1' or inside an open derived table need more SQL appended
 * first. The serial-number texts share session temp tables, so the create, insert and update texts
 * must run in that order on one connection.
 */
using System.Linq;
using Evrenia.FrameworkDAL;
using System.Xml.Schema;

namespace Evrenia.PayrollDAL.Query
{
    /// <summary>
    /// The class has only public const strings, so every text is fixed at compile time and is read
    /// through the type name without an instance. The texts use T-SQL forms such as isnull, #temp
    /// tables, DECLARE variables and UPDATE ... FROM, and take values through :name placeholders
    /// that must be bound before execution.
    /// </summary>
    public class AppraisalQueryBuilder
    {
        #region Selects
        /// <summary>
        /// Lists employee-evaluator pairs that have no evaluation yet, one row per KRA measure of
        /// the plan type; an employee with no appraisal still appears, with AppraisalId 0.
        /// Association filter: self (0) only when selfappraisal is 0, peers (2) for nature 0,
        /// reporting-to (1) for nature 1, and both for nature 2; association 3 and associate id -1
        /// never pass. Employeeeslno numbers employees 1, 2, 3 by id, and Evalslno gives the self
        /// row 1 and every other evaluator 2, ties included. :appraisalplanid only selects the
        /// joined appraisal, so any filter on plan a is appended after the text.
        /// </summary>
        public const string LOAD_APPRAISALEMPLOYEE = "select\r\n            isnull(eb.APPRAISALID,0) as AppraisalId,\r\n            a.Appraisalplanid as AppraisalPlanId,\r\n            a.name as AppraisalPlanName,\r\n            a.performancefrom as AppraisalPlanPerformanceFrom, \r\n            a.performanceto as AppraisalPlanPerformanceTo,\r\n            a.entryfrom as AppraisalPlanEntryFrom,\r\n            a.entryto as AppraisalPlanEntryTo,\r\n            a.nature as AppraisalPlanNature,\r\n            a.selfappraisal as AppraisalPlanSelfAppraisal,\r\n            DENSE_RANK()  OVER (ORDER BY emp.employeeid) as Employeeeslno,\r\n            emp.employeeid as EmployeeId,\r\n            DENSE_RANK()  OVER(partition by emp.employeeid ORDER BY case when emp.employeeid= ea.associateemployeeid then 1 else 2 end asc) as Evalslno,\r\n            ea.association as Association,     --0 self 1-repto 2.Peers 3.Subordinate \r\n            ea.associateemployeeid as EvaluatorId ,\r\n            c.slno as TAppraisalEvalKRASlno,\r\n            c.kraid as KRAId,\r\n            e.KRANAme as KRAName,\r\n            c.KRAMeasureWeightage  as KRAKRAMeasureWeightedScore,\r\n            c.KRAGoalWeightage as KRAKRAGoalWeightedScore,\r\n            d.slno as Measureslno,\r\n            d.measureid as MeasureId,\r\n            f.name as MeasureName\r\n            from\r\n              Memployee Emp,\r\n             VemployeeAssociates ea\r\n              left outer join tappraisal eb on (ea.employeeid=eb.employeeid and eb.appraisalplanid=:appraisalplanid)      --selected plan\r\n              left outer join tappraisaleval ec on (eb.appraisalid = ec.appraisalid and   ea.associateemployeeid  = ec.evaluatorid),\r\n              mappraisalPlan a,\r\n              Mappraisaltype b,\r\n              MAPPRAISALTypeKRA c,\r\n              MAPPRAISALTypeMeasure d,\r\n              MKRA  e,\r\n              mmeasure f\r\n            where\r\n             a.appraisaltypeid = b.appraisaltypeid\r\n            and  b.AppraisalTypeId = c.AppraisalTypeId\r\n            and  c.AppraisalTypeKRAId= d.AppraisalTypeKRAId   \r\n            and  c.kraid = e.kraid\r\n            and  d.measureid=f.measureid\r\n            and  emp.employeeid =  ea .employeeid\r\n            and  (\r\n               (ea.association = 0 and a.selfappraisal=0)  or\r\n               (ea.association = 2 and a.nature = 0 )  or\r\n               (ea.association = 1 and a.nature = 1 )  or\r\n               (ea.association in (1,2) and a.nature = 2)\r\n             )\r\n            and ec.appraisalevalid is null \r\n            and  ea.associateemployeeid <>-1\r\n";
        /// <summary>
        /// Lists one row per appraisal and evaluator, with employee and evaluator codes and names
        /// plus the employee's department and designation. All joins are inner, so an appraisal
        /// without an evaluation row, department or designation match is left out. The simple CASE
        /// maps status 0 to 4 to labels, and any other value, null included, reads 'Archived'. The
        /// text ends after its join conditions behind 'where 1=1', so further 'and ...' filters can
        /// be appended.
        /// </summary>
        public const string GET_APPRAISAL_REPORT = @"select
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
        /// <summary>
        /// Loads an appraisal's scored tree, one row per detail score under each evaluator's KRA,
        /// with plan, type, employee, evaluator, department and designation names. Plan flags come
        /// back as text: SELFAPPRAISAL 0 reads 'Self Appraisal - Yes', NATURE 0 and 1 map to peer
        /// and reporting-to labels, and any other nature maps to '360 Degree'.
        /// TAppraisalDetailWeightedScore rescales the score to the configured measure weight: score
        /// 3 on a LOV type whose top score is 5, with weight 20, gives round(3/5*20,2) = 12. The
        /// lovmaxscore derived table turns a zero maximum into 1, keeping the divisor nonzero.
        /// </summary>
        public const string LOAD_APPRAISALEMPLOYEEEVALUATOR = @"select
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
        /// <summary>
        /// Returns the detail rows of one KRA evaluation, chosen by :appraisalevalkraid, with
        /// measure, LOV and KRA names. MaxScore is the raw highest score of the measure's LOV type,
        /// taken without the zero-to-1 replacement used by the other maximum-score subqueries, so
        /// it is 0 when every LOV score of that type is 0. Joins to MLOVTYPE and the maximum table
        /// are inner, so a detail whose measure has no LOV type row is not returned.
        /// </summary>
        public const string LOAD_APPRAISALEVALDETAIL = "select \r\n                b.APPRAISALDETAILID as TAppraisalDetailId,\r\n                b.APPRAISALEVALKRAID as TAppraisalEvalKRAId,\r\n                b.LOVID as LovId,\r\n                b.MEASUREID as MeasureId,\r\n                b.PARTICULARS as TAppraisalDetailParticulars,\r\n                b.SCORE as TAppraisalDetailScore,\r\n                b.SLNO as TAppraisalDetailSlno,\r\n                c.NAME as MeasureName,\r\n                c.DESCRIPTION as MeasureDescription,\r\n                d.LOVCODE as LovCode,\r\n                d.LOVNAME as LovName,\r\n                e.KRANAME as KRAName,\r\n                e.DESCRIPTION as KRADescription,\r\n                c.LOVTYPEID as LOVTypeId,\r\n                g.maxscore as MaxScore\r\n                from \r\n                TAPPRAISALEVALKRA a,\r\n                TAPPRAISALDETAIL b,\r\n                MMEASURE c,\r\n                MLOV d,\r\n                MKRA e,\r\n                MLOVTYPE f,\r\n                (select lovtypeid,max(score) maxscore from mlov  group by lovtypeid ) g\r\n                where \r\n                1=1\r\n                and a.APPRAISALEVALKRAID=b.APPRAISALEVALKRAID\r\n                and b.MEASUREID=c.MEASUREID\r\n                and b.LOVID=d.LOVID\r\n                and e.KRAID=a.KRAID\r\n                and c.LOVTYPEID=f.LOVTYPEID\r\n                and c.LOVTYPEID=g.LOVTYPEID\r\n                and b.APPRAISALEVALKRAID=:appraisalevalkraid\r\n";
        

        #endregion

        #region temp Table
        /// <summary>
        /// Creates the session temp table #temptappraisaleval with TAPPRAISALEVAL's column types:
        /// SELECT INTO builds the structure, and 'where 1&lt;&gt;1' matches no row, so the table
        /// starts empty. A # table lives only in the session that created it, so
        /// INSERT_APPRAISALEVAL and FINAL_UPDATE_APPRAISALEVAL must run after this on the same
        /// connection. Running this text twice in one session fails because the table already
        /// exists.
        /// </summary>
        public const string TEMP_APPRAISALEVAL = "select \r\n              SLNO,\r\n\t\t      EVALUATORID,\r\n\t\t      EVALREMARKS,\r\n\t\t      APPRAISALEVALID\r\n              into #temptappraisaleval\r\n              from \r\n              TAPPRAISALEVAL\r\n              where 1<>1\r\n";
        /// <summary>
        /// Same pattern for KRA rows: an empty #temptappraisalevalkra with columns in the order
        /// SLNO, KRAID, KRAMEASUREWEIGHTEDSCORE, KRAGOALWEIGHTEDSCORE, APPRAISALEVALKRAID, which is
        /// the order INSERT_APPRAISALEVALKRA relies on.
        /// </summary>
        public const string TEMP_APPRAISALEVALKRA = "select \r\n              SLNO,KRAID,KRAMEASUREWEIGHTEDSCORE,KRAGOALWEIGHTEDSCORE,APPRAISALEVALKRAID\r\n              into #temptappraisalevalkra\r\n              from \r\n              TAPPRAISALEVALKRA\r\n              where 1<>1\r\n";
        /// <summary>
        /// Empty #temptappraisaldetail with columns SLNO, MEASUREID, LOVID, SCORE,
        /// APPRAISALEVALKRAID, APPRAISALDETAILID; the key comes last, and
        /// FINAL_UPDATE_APPRAISALDETAIL matches on it.
        /// </summary>
        public const string TEMP_APPRAISALDETAIL = "select \r\n              SLNO,MEASUREID,LOVID,SCORE,APPRAISALEVALKRAID,APPRAISALDETAILID\r\n              into #temptappraisaldetail\r\n              from \r\n              TAPPRAISALDETAIL\r\n              where 1<>1\r\n";
        #endregion

        #region Insert

        /// <summary>
        /// The insert has no column list, so values fill the temp columns by position: :slno to
        /// SLNO, :evaluatorid to EVALUATORID, :remarks to EVALREMARKS and :evalid to
        /// APPRAISALEVALID. Reordering the columns in TEMP_APPRAISALEVAL without reordering this
        /// list puts values in the wrong columns or fails on type conversion. Each execution adds
        /// one row, and the temp table has no key, so a repeated :evalid yields two rows for one
        /// evaluation.
        /// </summary>
        public const string INSERT_APPRAISALEVAL = "insert into #temptappraisaleval values (:slno,:evaluatorid,:remarks,:evalid)";
        /// <summary>
        /// Positional insert into #temptappraisalevalkra: :measureweight and :goalweight land in
        /// the weighted-score columns, and :evalkraid lands in the key that
        /// FINAL_UPDATE_APPRAISALEVALKRA joins on. That update copies only SLNO back to the real
        /// table.
        /// </summary>
        public const string INSERT_APPRAISALEVALKRA = "insert into #temptappraisalevalkra values (:slno,:kraid,:measureweight,:goalweight,:evalkraid)";
        /// <summary>
        /// Positional insert into #temptappraisaldetail. :detailid has to be an existing
        /// APPRAISALDETAILID; otherwise the row matches nothing in FINAL_UPDATE_APPRAISALDETAIL and
        /// changes nothing.
        /// </summary>
        public const string INSERT_APPRAISALDETAIL = "insert into #temptappraisaldetail values (:slno,:measureid,:lovid,:score,:evalkraid,:detailid)";
        
        #endregion

        #region update
        /// <summary>
        /// Copies the staged serial numbers into TAPPRAISALEVAL with UPDATE ... FROM, joined on
        /// APPRAISALEVALID. Only SLNO changes, and evaluations without a temp row keep their
        /// number. If the temp table holds two rows for one id, SQL Server applies one of them with
        /// no defined choice. The temp table must still exist in this session, so this runs after
        /// the insert calls and before the connection closes.
        /// </summary>
        public const string FINAL_UPDATE_APPRAISALEVAL = "update \r\n             TAPPRAISALEVAL\r\n             set\r\n             SLNO=#temptappraisaleval.slno\r\n             from\r\n             #temptappraisaleval\r\n             where  \r\n             TAPPRAISALEVAL.APPRAISALEVALID=#temptappraisaleval.APPRAISALEVALID\r\n";
        /// <summary>
        /// KRA counterpart: sets TAPPRAISALEVALKRA.SLNO from #temptappraisalevalkra by
        /// APPRAISALEVALKRAID; rows without a staged entry are untouched.
        /// </summary>
        public const string FINAL_UPDATE_APPRAISALEVALKRA = "update \r\n             TAPPRAISALEVALKRA\r\n             set\r\n             SLNO=#temptappraisalevalkra.slno\r\n             from\r\n             #temptappraisalevalkra\r\n             where  \r\n             TAPPRAISALEVALKRA.APPRAISALEVALKRAID=#temptappraisalevalkra.APPRAISALEVALKRAID\r\n";
        /// <summary>
        /// Detail counterpart: sets TAPPRAISALDETAIL.SLNO from #temptappraisaldetail by
        /// APPRAISALDETAILID.
        /// </summary>
        public const string FINAL_UPDATE_APPRAISALDETAIL = "update \r\n             TAPPRAISALDETAIL\r\n             set\r\n             SLNO=#temptappraisaldetail.slno\r\n             from\r\n             #temptappraisaldetail\r\n             where  \r\n             TAPPRAISALDETAIL.APPRAISALDETAILID=#temptappraisaldetail.APPRAISALDETAILID\r\n";
        /// <summary>
        /// Rolls detail scores up per KRA evaluation. The inner select sums
        /// round(score/maxscore*weightage,2) and the configured measure weights, and adds the KRA's
        /// measure and goal weightages into one KRAMEASUREWEIGHTAGE. Example: measures weighted 60
        /// and 40, scored 4/5 and 3/5, give 48+24 = 72 against total weight 100. With KRA weights
        /// 30+10, WeightageScore is round(40*(72/100),2) = 28.8 and TotalMeasureScore is 72. The
        /// text ends inside the open derived table, so a filter, GROUP BY clauses, the closing
        /// parenthesis and an alias must follow. Its output columns match what
        /// UPDATE_SUMOF_APPRAISALEVALDETAIL reads from sub.
        /// </summary>
        public const string SUMOF_APPRAISALEVALDETAIL = "select \r\n             a.AppraisalEvalKRAId   as    TAppraisalEvalKRAId,\r\n             KRAMEASUREWEIGHTAGE as KRAMeasureWeightage,\r\n             round(max(a.measurescorepercent),2) as TotalMeasureScore,\r\n            round(max(a.measurescoretotalweightage), 2) as MeasureScoreTotalWeightage,\r\n             Round(a.KRAMEASUREWEIGHTAGE * (sum(a.measurescorepercent) / round(max(a.measurescoretotalweightage), 2)), 2)  WeightageScore\r\n            from\r\n            ( \r\n            select \r\n            b.APPRAISALEVALKRAID as AppraisalEvalKRAId,\r\n            j.KRAMEASUREWEIGHTAGE +j.KRAGOALWEIGHTAGE  KRAMEASUREWEIGHTAGE , \r\n            SUM(round(b.score / g.maxscore * m.weightage, 2)) measurescorePErcent,  \r\n            sum(m.weightage) measurescoretotalweightage\r\n            from \r\n            TAPPRAISALEVALKRA a,\r\n            TAPPRAISALDETAIL b,\r\n            MMEASURE c,\r\n            MLOV d,\r\n            MKRA e,\r\n            MLOVTYPE f,\r\n            (select lovtypeid,case when max(score) =0 then 1 else MAX(score) end maxscore from mlov  group by lovtypeid ) g,\r\n            MAPPRAISALPLAN h,\r\n            MAPPRAISALTYPE i,\r\n            MAPPRAISALTYPEKRA j,\r\n            TAPPRAISAL k,\r\n            tappraisaleval l,\r\n            MAPPRAISALTYPEMEASURE m \r\n            where \r\n            1=1\r\n            and a.APPRAISALEVALKRAID=b.APPRAISALEVALKRAID\r\n            and b.MEASUREID=c.MEASUREID\r\n            and b.LOVID=d.LOVID\r\n            and e.KRAID=a.KRAID\r\n            and c.LOVTYPEID=f.LOVTYPEID\r\n            and c.LOVTYPEID=g.LOVTYPEID\r\n            and a.APPRAISALEVALID = l.APPRAISALEVALID \r\n            and l.APPRAISALID = k.APPRAISALID \r\n            and k.APPRAISALPLANID = h.APPRAISALPLANID \r\n            and h.APPRAISALTYPEID  =   i.APPRAISALTYPEID \r\n            and i.APPRAISALTYPEID = j.APPRAISALTYPEID \r\n            and j.KRAID = a.KRAID \r\n              and m.measureid  = c.measureid\r\n            and m.APPRAISALTYPEKRAId  = j.APPRAISALTYPEKRAId\r\n";
        /// <summary>
        /// :hql is a text slot, not a value. It sits inside from(...) as a derived table aliased
        /// sub, so it must be replaced with a complete select returning TAppraisalEvalKRAId,
        /// TotalMeasureScore and WeightageScore; a bound parameter cannot stand as a table source.
        /// Each matched KRA evaluation gets KRAMEASUREWEIGHTEDSCORE = TotalMeasureScore and
        /// KRAGOALWEIGHTEDSCORE = WeightageScore, which is 72 and 28.8 in the SUMOF example.
        /// </summary>
        public const string UPDATE_SUMOF_APPRAISALEVALDETAIL = "UPDATE  TAPPRAISALEVALKRA \r\n                 SET KRAMEASUREWEIGHTEDSCORE=sub.TotalMeasureScore,\t\r\n                     KRAGOALWEIGHTEDSCORE=sub.WeightageScore\r\n                     from(:hql) sub \r\n                 WHERE 1=1 \r\n                 AND TAPPRAISALEVALKRA.APPRAISALEVALKRAID =sub.TAppraisalEvalKRAId \r\n";
        #endregion

        #region AppraisalPerformanceReport

        /// <summary>
        /// Flattens an appraisal into report rows, one per detail score, with appraisal, plan,
        /// type, employee, evaluator, KRA, measure and LOV columns. Every join is inner, so a row
        /// appears only if TODESIGNATIONID and TOGRADEID match MGCM rows, the employee's WORKOUID
        /// matches an organization unit, and the measure is configured for the plan's type.
        /// MaxScore comes from vlovmax, while the weighted score divides by the zero-guarded
        /// lovmaxscore: score 2 of top 4 at weight 50 gives 25. Sex 0 reads 'Male'; any other
        /// value, null included, reads 'Female'. More filters can follow 'where 1=1'.
        /// </summary>
        public const string GET_OVERALL_SCORE_PERFORMANCE_APPRAISAL_REPORT = @"select 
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
           taaevalkra.KRAID as AppraisalEvalKRAId, 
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
        /// <summary>
        /// Still joins down to detail rows but selects only appraisal, employee, evaluator and
        /// KRA-level columns, so the same KRA values repeat once for each measure under it;
        /// DISTINCT or grouping reduces them to one row per KRA evaluation. Rows are kept only when
        /// both the KRA goal weighted score and the appraisal's overall measure score are nonzero,
        /// which drops unscored appraisals. AppraisalPlanEntryFrom and AppraisalPlanEntryTo carry
        /// PERFORMANCEFROM and PERFORMANCETO, not the entry dates.
        /// </summary>
        public const string GET_OVERALL_SCORE_PERFORMANCE_REPORT =@"select 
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
        /// <summary>
        /// Mixes plain columns with SUM aggregates and ends without GROUP BY, so a GROUP BY over
        /// the plain columns has to follow the text before it runs. The sums count once per joined
        /// detail row. OverallMaxScore adds, per row, the KRA measure weighted score divided by the
        /// type's measure weightage, times the LOV type maximum, and uses 0 when the weightage is 0
        /// to avoid dividing by zero. Example: score 30, weightage 60, maximum 5 gives 2.5 per row,
        /// or 7.5 over three rows; AppraisalTypeMeasureWeightage likewise becomes 180 over those
        /// rows.
        /// </summary>
        public const string GET_KRA_MEASURCE_SCORE_PERFORMANCE_REPORT = @"select 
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
                   taaevalkra.KRAID as AppraisalEvalKRAId, 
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

        #endregion

        #region ModifyAppraisalPlan
        /// <summary>
        /// Sets an appraisal's overall scores to the plain average of its evaluations'
        /// MEASUREWEIGHTEDSCORE and GOALWEIGHTEDSCORE: evaluators scoring 70 and 80 give 75.
        /// :appraisalid appears twice, in the grouping subquery and in the outer WHERE, and both
        /// take the same value. AVG skips null scores, so an unscored evaluation does not pull the
        /// average down. If the appraisal has no evaluation rows, the subquery is empty and nothing
        /// is updated.
        /// </summary>
        public const string UPDATE_TAPPRAISAL_OVERALLSCORES = @"update
                     tappraisal
                 set
                     overallmeasurescore =  a.overallmeasurescore,
                     overallgoalscore =    a.overallgoalscore
                 from
                     tappraisal ,
                     (select
                         appraisalid,
                         avg(measureweightedscore) overallmeasurescore ,
                         avg(goalweightedscore)    overallgoalscore
                     from
                         tappraisaleval
                     where
                        appraisalid = :appraisalid
                     group by
                         appraisalid ) a
                 where
                        tappraisal.appraisalid =  a.appraisalid  
                        and tappraisal.appraisalid = :appraisalid
";
        /// <summary>
        /// Sets one EVALSTATUS on every evaluation of every appraisal under the given plans. IN (
        /// :appraisalplanid ) takes one id, or a list if the placeholder is expanded to several
        /// values. The inner MAPPRAISALPLAN select means only plan ids present there take effect.
        /// 'where 1=1' leaves room for appended 'and' conditions.
        /// </summary>
        public const string UPDATE_TAPPRAISALEVAL_EVALSTATUS = "UPDATE\r\n                    TAPPRAISALEVAL\r\n                 SET EVALSTATUS=:evalstatus\r\n                  WHERE 1=1\r\n                  AND APPRAISALID IN ( select APPRAISALID from TAPPRAISAL where APPRAISALPLANID in \r\n                        (select  APPRAISALPLANID from MAPPRAISALPLAN where APPRAISALPLANID in ( :appraisalplanid ))\r\n                 ) \r\n";

        /// <summary>
        /// Counts the plan's evaluations whose EVALSTATUS is not 0. A result of 0 means every
        /// evaluation of the plan still has status 0, or that the plan has none, and the result can
        /// be checked before DELETE_APPARAISAL_PLAN runs. Null statuses fail the &lt;&gt; test and
        /// are not counted.
        /// </summary>
        public const string CHECK_APPARAISAL_PLAN_DELETE_CONDITION = "select  COUNT(*) from TAPPRAISALEVAL where  EVALSTATUS<>0 and APPRAISALID in(select APPRAISALID from TAPPRAISAL where APPRAISALPLANID=:appraisalplanid   )\r\n";
        public const string DELETE_APPARAISAL_PLAN = @"declare @APPRAISALPLANID INT
            set @APPRAISALPLANID=:appraisalplanid
            DELETE  FROM TAPPRAISALDETAIL WHERE APPRAISALEVALKRAID IN ( 
            select APPRAISALEVALKRAID  FROM TAPPRAISALEVALKRA WHERE APPRAISALEVALID IN (
            select APPRAISALEVALID FROM TAPPRAISALEVAL WHERE APPRAISALID IN ( select APPRAISALID from TAPPRAISAL where APPRAISALPLANID=@APPRAISALPLANID)
            ))
            DELETE FROM TAPPRAISALEVALKRA WHERE APPRAISALEVALID IN (
            select APPRAISALEVALID FROM TAPPRAISALEVAL WHERE APPRAISALID IN ( select APPRAISALID from TAPPRAISAL where APPRAISALPLANID=@APPRAISALPLANID)
            )
            DELETE FROM TAPPRAISALEVAL WHERE APPRAISALID IN ( select APPRAISALID from TAPPRAISAL where APPRAISALPLANID=@APPRAISALPLANID)
            DELETE FROM TAPPRAISAL WHERE APPRAISALPLANID=@APPRAISALPLANID
";
        #endregion
    }
}
