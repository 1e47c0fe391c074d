/*
 * Holds SQL Server query text for appraisal data: measures with their KRA and value-list type, a
 * report of each evaluation, two reports of counts by evaluation status, and a two-step
 * consolidated score report. Nothing here opens a connection or binds parameters, so the code that
 * runs these strings supplies any extra conditions, grouping or text substitution. Every query but
 * the last ends its where clause with a complete condition, so further "and" conditions can be
 * appended to it. The two consolidated queries share the session temporary table #temp and must
 * run in that order on one connection.
 */
using System.Linq;

namespace Evrenia.PayrollDAL.Query
{
    /// <summary>
    /// Exposes each query as a public const string, so no instance is needed. C# copies const
    /// values into every assembly that uses them, so a caller in another assembly sees an edited
    /// query only after it is rebuilt.
    /// </summary>
    public class AppraisalTypeQueryBuilder
    {
        /// <summary>
        /// Returns one row per measure, with its KRA id, its value-list type and that type's
        /// ScoreRequired flag. The joins are inner joins written as comma joins, so a measure is
        /// left out when its KRAID has no MKRA row or its LOVTYPEID has no MLOVTYPE row. MKRA adds
        /// no columns and serves only to require that match. The query starts its conditions with
        /// "1=1", so every appended filter can begin with "and".
        /// </summary>
        public const string GET_MEASUREKRA = @"select
                    m.MEASUREID			as MeasureId,
                    m.NAME				as MeasureName,
                    m.DESCRIPTION		as MeasureDescription,
                    m.KRAID				as KRAId,
                    m.LOVTYPEID			as LovTypeId,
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

        /// <summary>
        /// Returns one row per TAPPRAISALEVAL row, which is one evaluation of an appraisal, so an
        /// appraisal with three evaluators gives three rows. MEMPLOYEE, MGCM and MDEPARTMENT each
        /// appear twice: e, n and p describe the appraised employee, and f, o and q describe the
        /// evaluator. All joins are inner, so a row drops out when either person has no matching
        /// designation or department. The case columns turn codes into labels: EVALSTATUS 0 to 6
        /// and SECURITYLEVEL 0 to 2 map to fixed text and any other value, NULL included, gives ''.
        /// NATURE 0 is peer-to-peer, 1 is reporting-to, and any other value is 360 degree.
        /// </summary>
        public const string GET_APPRAISAL_REPORT = @"select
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

        /// <summary>
        /// Returns a single row of counts across all matching evaluations, leaving out APPRAISALID
        /// -1. Each Number column counts evaluation rows in one status, and each Employees column
        /// counts distinct employees, because a case with no else yields NULL and count(distinct)
        /// skips NULL. Example: one employee with two evaluations in status 2 gives
        /// InprogressNumber 2 and InprogressEmployees 1. The overdue columns count any status other
        /// than 3, statuses 4, 5 and 6 included, once the plan's ENTRYTO is earlier than getdate().
        /// PendingNumber has no "else 0", so it sums only matching rows.
        /// </summary>
        public const string GET_APPRAISAL_STATUS_REPORT = @"select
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

        /// <summary>
        /// Uses the same count columns as the status report, but the select list starts with the
        /// token ":replacefilter", which is not valid SQL and must be replaced with column text
        /// before the query runs. Because the other columns are aggregates, every non-aggregate
        /// column put there needs a matching group by, which this text does not contain. The
        /// aliases d, f and gcm give the appraised employee's record, department and designation, e
        /// and g give the evaluator's record and department, and t gives the appraisal type, so
        /// substituted columns can refer to them. Rows whose evaluator id is -1 are left out.
        /// </summary>
        public const string GET_APPRAISAL_SUMMARY_REPORT = @"Select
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

        /// <summary>
        /// Builds #temp with one row per scored measure of each evaluation. The weighted score is
        /// the score divided by the highest value in that measure's value list, times the measure's
        /// weightage for the plan's appraisal type, rounded to 2 places. A list whose highest value
        /// is 0 uses 1 as the divisor, so the division never hits zero. Example: a score of 5 in a
        /// list whose highest value is 5, with weightage 20, gives 20.00. A measure linked through
        /// more than one MAPPRAISALTYPEKRA row of the plan's type gives one row per link. SELECT
        /// INTO fails when #temp already exists in the session, so running it twice on one
        /// connection fails unless #temp is dropped in between.
        /// </summary>
        public const string GET_APPRAISAL_CONSOLIDATED_TEMP_REPORT = @"select 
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

        /// <summary>
        /// Averages each employee's weighted score per measure across every appraisal plan in
        /// #temp: the sum of that employee's weighted scores for the measure divided by the number
        /// of those scores. Example: weighted scores of 6.00 and 8.00 for one measure in two
        /// plans give an average of 14.00 / 2 = 7.00, shown beside each row's ActualScore. The
        /// divisor is never zero, because cross apply only runs for an existing row of #temp, which
        /// itself matches on employee and measure. Must run on the same connection, after
        /// GET_APPRAISAL_CONSOLIDATED_TEMP_REPORT, because #temp is local to that session.
        /// </summary>
        public const string GET_APPRAISAL_CONSOLIDATED_FINAL_TEMP_REPORT = @"select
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
    }
}
