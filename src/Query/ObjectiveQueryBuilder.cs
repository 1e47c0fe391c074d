/*
 * Holds the SQL text used to read, score and report on objectives and their goals, with each
 * constant passed whole to a caller that runs it. Many statements only make sense as steps in a
 * sequence, because they share SQL Server session temp tables. Goal lookups create and fill
 * #temp1, then collect the goal tree into #temp2 and read it. Percentage roll-ups write goal
 * percentages, list the sibling goals into #temp, fold them into the objective, then find the root
 * into #temp2 and recompute every ancestor. The summary and detail queries read objectives that an
 * earlier statement copied into #tempOKR.
 */
using System;

namespace Evrenia.PayrollDAL.Query
{
    /// <summary>
    /// Every member is a public const string, so C# copies each value into any calling assembly at
    /// compile time. Callers therefore see a changed query only after they are recompiled.
    /// Statements ending in WHERE 1=1 take extra AND clauses appended to the text without needing
    /// further syntax changes.
    /// </summary>
    public class ObjectiveQueryBuilder
    {
        /// <summary>
        /// Projects objectives into the generic Id/Description/Name shape for selection lists. The
        /// row with OBJECTIVEID -1 is left out. The roll-up queries below treat -1 as the
        /// PARENTOBJECTIVEID of root objectives, so that id never stands for a real objective in a
        /// list.
        /// </summary>
        public const string GET_OBJECTIVE_SELECTLIST = @"SELECT obj.OBJECTIVEID AS Id,
              obj.DESCRIPTION AS Description,
              obj.OBJECTIVENAME AS Name
            FROM 
              MOBJECTIVE obj 
            WHERE 1=1 and obj.OBJECTIVEID<>-1
";

        /// <summary>
        /// Builds the objective view into #temp1 and returns no rows itself. Every CASE maps codes
        /// 0 to 6 to labels, and any other code gives NULL. Each of the six LEFT JOINs also tests
        /// its own FORLEVEL value, so at most one target table matches. For example, FORLEVEL 2
        /// with FOROBJECTID 15 takes the name of department 15, or '' if that department is
        /// missing. The comma-joined tables act as inner joins, so an objective that lacks a
        /// domain, section, period, perspective, owner or owner department is dropped.
        /// </summary>
        public const string GET_OBJECTIVE_VIEW_OKR_1 = @" SELECT a.objectiveid   AS ObjectiveId,
        a.PARENTOBJECTIVEID as ParentObjectiveId,
      a.objectivename AS ObjectiveName,
      a.description AS ObjectiveDescription,
      domain.gcmname AS DomnainName,
      section.gcmname AS SectionName,
      CASE a.forlevel
        WHEN 0 THEN 'OverAll'
        WHEN 1 THEN 'Company'
        WHEN 2 THEN 'Department'
        WHEN 3 THEN 'UserGroup'
        WHEN 4 THEN 'Employee'
        WHEN 5 THEN 'PartyBranch'
        WHEN 6 THEN 'Contact'
      END AS ForLevel,
      a.FOROBJECTID as ForObjectId,
      CASE a.forlevel
        WHEN 0 THEN 'OverAll'

        WHEN 1 THEN Isnull(com.companyname, '')
         WHEN 2 THEN Isnull(dept.departmentname, '')
         WHEN 3 THEN Isnull(usergrp.usergroupname, '')
         WHEN 4 THEN Isnull(emp.employeename, '')
         WHEN 5 THEN Isnull(parb.partybranchname, '')
         WHEN 6 THEN Isnull(contact.NAME, '')
       END AS ForLevelName,
       CASE a.forperiodtype
         WHEN 0 THEN 'OverAll'
         WHEN 1 THEN 'Annual'
         WHEN 2 THEN 'Half Yearly'
         WHEN 3 THEN 'Quaterly'
         WHEN 4 THEN 'Monthly'
         WHEN 5 THEN 'Weekly'
         WHEN 6 THEN 'Daily'
       END AS ForPeriodType,
       c.subperiodname AS ForPeriodName,
       pers.gcmname AS Perspective,
       d.employeeId AS InchargeId,
       d.employeename AS Incharge,
       a.percentage AS Percentage,
       a.duedate AS DueDate,
       CASE a.objectivestatus
         WHEN 0 THEN 'Not Started'
         WHEN 1 THEN 'Dropped'
         WHEN 2 THEN 'Achieved'
         WHEN 3 THEN 'Off Track'
         WHEN 4 THEN 'On Track'
         WHEN 5 THEN 'Needs Work'
         WHEN 6 THEN 'Not Achieved'
       END AS ObjectiveStatus,
       E.DEPARTMENTID as InchargeDepartmentId,
       E.DEPARTMENTCODE AS InchargeDepartmentCode,
       E.DEPARTMENTNAME as InchargeDepartmentName
      into #temp1
FROM   MOBJECTIVE A
       LEFT OUTER JOIN MCOMPANY COM
                    ON (A.FORLEVEL = 1
                         AND A.FOROBJECTID = COM.COMPANYID)
       LEFT OUTER JOIN MDEPARTMENT DEPT
                    ON(A.FORLEVEL = 2
                         AND A.FOROBJECTID = DEPT.DEPARTMENTID)
       LEFT OUTER JOIN MUSERGROUP USERGRP
                    ON(A.FORLEVEL = 3
                         AND A.FOROBJECTID = USERGRP.USERGROUPID)
       LEFT OUTER JOIN MEMPLOYEE EMP
                    ON(A.FORLEVEL = 4
                         AND A.FOROBJECTID = EMP.EMPLOYEEID)
       LEFT OUTER JOIN MPARTYBRANCH PARB
                    ON(A.FORLEVEL = 5
                         AND A.FOROBJECTID = PARB.PARTYBRANCHID)
       LEFT OUTER JOIN MCONTACT CONTACT
                    ON(A.FORLEVEL = 6
                         AND A.FOROBJECTID = CONTACT.CONTACTID),
       MGCM DOMAIN,
       MGCM SECTION,
       MGBPERIODDETAIL C,
       MGCM PERS,
       MEMPLOYEE D,
       MDEPARTMENT E
WHERE  1 = 1
       AND A.DOMAINID = DOMAIN.GCMID
       AND A.SECTIONID = SECTION.GCMID
       AND A.FORPERIODID = C.GBPERIODDETAILID
       AND A.PERSPECTIVEID = PERS.GCMID
       AND A.OWNERID = D.EMPLOYEEID
       and D.DEPARTMENTID=E.DEPARTMENTID
       AND A.OBJECTIVEID<>-1
";

        /// <summary>
        /// Returns the rows that GET_OBJECTIVE_VIEW_OKR_1 wrote into #temp1. It must run in the
        /// same session, because a #temp table is visible only to the session that created it.
        /// </summary>
        public const string GET_OBJECTIVE_VIEW_OKR_2 = @"SELECT * from #temp1";
        /// <summary>
        /// Drops #temp1. This must happen before #temp1 is created again in the same session,
        /// because SELECT ... INTO fails when the target table already exists.
        /// GET_OBJECTIVE_VIEW_OKR_1 and CREATE_TEMP_OBJECTIVE_VIEW_OKR_4 both create #temp1, each
        /// with a different column set.
        /// </summary>
        public const string DELETE_OBJECTIVE_VIEW_OKR_3 = @"DROP TABLE #temp1";

        /// <summary>
        /// The condition 1&lt;&gt;1 is never true, so this creates an empty #temp1 whose single
        /// ObjectiveId column takes the type of MOBJECTIVE.OBJECTIVEID. INSERT_OBJECTIVE_VIEW_OKR_5
        /// then fills it one id at a time.
        /// </summary>
        public const string CREATE_TEMP_OBJECTIVE_VIEW_OKR_4 = @"SELECT  ObjectiveId into #temp1 from MOBJECTIVE WHERE 1<>1";

        /// <summary>
        /// Adds one objective id per run, taken from the :objectiveid placeholder. The table has no
        /// key, so the same id can be inserted twice. The DISTINCT in GET_GOAL_VIEW_OKR_1 then
        /// keeps each goal only once.
        /// </summary>
        public const string INSERT_OBJECTIVE_VIEW_OKR_5 = @"INSERT INTO #temp1(ObjectiveId) values(:objectiveid)";

        /// <summary>
        /// A recursive CTE collects the whole goal tree. The anchor takes every goal whose
        /// objective is in #temp1. Each recursive pass then adds goals whose PARENTGOALID is a goal
        /// already found, to any depth. For example, with objective 7 in #temp1, goal 10 under it,
        /// goal 11 whose parent is 10 and goal 12 whose parent is 11, the result is 10, 11 and 12.
        /// SELECT DISTINCT INTO #temp2 removes repeats. A cycle in PARENTGOALID keeps recursing
        /// until SQL Server's default recursion limit of 100 raises an error.
        /// </summary>
        public const string GET_GOAL_VIEW_OKR_1 = @" WITH cte
             AS(SELECT a.goalid,
                        a.parentgoalid
                 FROM   mgoal a,#temp1 b
                 WHERE a.objectiveid = b.objectiveid         
                 UNION ALL
                 SELECT a.goalid,
                        a.parentgoalid
                 FROM   mgoal a,
                        cte b
                 WHERE  1 = 1
                        AND a.parentgoalid = b.goalid)
        SELECT distinct GoalId into #temp2
        FROM   cte";

        /// <summary>
        /// Returns one row per goal in #temp2, ordered by KRA name. The six LEFT JOINs follow MGOAL
        /// e, which is listed last before them, so ForLevel, ForObjectId and ForLevelName describe
        /// the goal rather than its objective. Domain, section and perspective come from the parent
        /// objective. Period, person in charge, status and the percentages come from the goal. A
        /// goal is dropped when its objective, period, employee, that employee's department or its
        /// KRA has no matching row.
        /// </summary>
        public const string GET_GOAL_VIEW_OKR_2 = @"  SELECT  a.objectiveid AS ObjectiveId,
       a.objectivename AS ObjectiveName,
       a.description AS ObjectiveDescription,
       e.GOALNAME as GoalName,
       e.DESCRIPTION as GoalDescription,       
       domain.gcmname AS DomnainName,
       section.gcmname AS SectionName,
       f.KRANAME as KraName,
       CASE e.forlevel
         WHEN 0 THEN 'OverAll'
         WHEN 1 THEN 'Company'
         WHEN 2 THEN 'Department'
         WHEN 3 THEN 'UserGroup'
         WHEN 4 THEN 'Employee'
         WHEN 5 THEN 'PartyBranch'
         WHEN 6 THEN 'Contact'
       END AS ForLevel,
       e.FOROBJECTID as ForObjectId,
       CASE e.forlevel
         WHEN 0 THEN 'OverAll'
         WHEN 1 THEN Isnull(com.companyname, '')
         WHEN 2 THEN Isnull(dept.departmentname, '')
         WHEN 3 THEN Isnull(usergrp.usergroupname, '')
         WHEN 4 THEN Isnull(emp.employeename, '')
         WHEN 5 THEN Isnull(parb.partybranchname, '')
         WHEN 6 THEN Isnull(contact.NAME, '')
       END AS ForLevelName,
       CASE e.forperiodtype
         WHEN 0 THEN 'OverAll'
         WHEN 1 THEN 'Annual'
         WHEN 2 THEN 'Half Yearly'
         WHEN 3 THEN 'Quaterly'
         WHEN 4 THEN 'Monthly'
         WHEN 5 THEN 'Weekly'
         WHEN 6 THEN 'Daily'
       END AS ForPeriodType,
       c.subperiodname AS ForPeriodName,
       pers.gcmname AS Perspective,
       e.EmployeeId as InchargeId,
       d.employeename AS Incharge,
       e.percentage AS Percentage,
       e.PlanDate AS DueDate,
       CASE e.GOALSTATUS
         WHEN 0 THEN 'Not Started'
         WHEN 1 THEN 'Dropped'
         WHEN 2 THEN 'Achieved'
         WHEN 3 THEN 'Off Track'
         WHEN 4 THEN 'On Track'
         WHEN 5 THEN 'Needs Work'
         WHEN 6 THEN 'Not Achieved'
       END AS GoalStatus,
       e.GoalId        as GoalId,
       e.PARENTGOALID  as ParentGoalId,
       e.SELFPERCENTAGE as SelfPercentage,
       e.EVALUATORPERCENTAGE as  EvaluatorPercentage,
       dep.DEPARTMENTID as InchargeDepartmentId,
       dep.DEPARTMENTCODE AS InchargeDepartmentCode,
       dep.DEPARTMENTNAME as InchargeDepartmentName
        FROM   MOBJECTIVE A,
               MGCM DOMAIN,
               MGCM SECTION,
               MGBPERIODDETAIL C,
               MGCM PERS,
               MEMPLOYEE D,
               MDEPARTMENT dep,
               MGOAL e
                LEFT OUTER JOIN MCOMPANY COM
                            ON (e.FORLEVEL = 1
                                 AND e.FOROBJECTID = COM.COMPANYID)
               LEFT OUTER JOIN MDEPARTMENT DEPT
                            ON(e.FORLEVEL = 2
                                 AND e.FOROBJECTID = DEPT.DEPARTMENTID)
               LEFT OUTER JOIN MUSERGROUP USERGRP
                            ON(e.FORLEVEL = 3
                                 AND e.FOROBJECTID = USERGRP.USERGROUPID)
               LEFT OUTER JOIN MEMPLOYEE EMP
                            ON(e.FORLEVEL = 4
                                 AND e.FOROBJECTID = EMP.EMPLOYEEID)
               LEFT OUTER JOIN MPARTYBRANCH PARB
                            ON(e.FORLEVEL = 5
                                 AND e.FOROBJECTID = PARB.PARTYBRANCHID)
               LEFT OUTER JOIN MCONTACT CONTACT
                            ON(e.FORLEVEL = 6
                                 AND e.FOROBJECTID = CONTACT.CONTACTID),
        MKRA f,
        #temp2 g
        WHERE  1 = 1
               AND A.DOMAINID = DOMAIN.GCMID
               AND A.SECTIONID = SECTION.GCMID
               AND e.FORPERIODID = C.GBPERIODDETAILID
               AND A.PERSPECTIVEID = PERS.GCMID
               AND e.EMPLOYEEID = D.EMPLOYEEID
               and a.OBJECTIVEID= e.objectiveid
               and e.GOALID= g.goalid
               and e.KRAID= f.KRAID
               and d.DEPARTMENTID=dep.DEPARTMENTID order by f.KRANAME
";

        /// <summary>
        /// Fetches the number and description of the single task given by :taskid.
        /// </summary>
        public const string GET_TASK_DETAIL = @"select taskNumber as  TaskNumber,TASKDESCRIPTION  as TaskDescription from TTASK where TASKID=:taskid";

        /// <summary>
        /// Returns the VALUETYPE code of one goal. The objective-and-goal report below labels 0 as
        /// 'Not Applicable' and any other value as 'Value'.
        /// </summary>
        public const string GET_GOAL_VALUETYPE = @"SELECT VALUETYPE from MGOAL  WHERE GOALID=:goalid";
        /// <summary>
        /// Yields 0 when :evaluatorid equals the goal's FOROBJECTID, and 1 otherwise. For example,
        /// for a goal of employee 42, :evaluatorid 42 gives 0 and 9 gives 1. Only goals with
        /// FORLEVEL 4 return a row, so a goal at any other level gives an empty result rather than
        /// a value.
        /// </summary>
        public const string GET_GOAL_APPRAISAL_TYPE = @"SELECT case when FOROBJECTID=:evaluatorid then 0 else 1 end  from MGOAL  WHERE GOALID=:goalid and FORLEVEL=4";
        /// <summary>
        /// Overwrites only the overall PERCENTAGE of one goal. SELFPERCENTAGE, EVALUATORPERCENTAGE
        /// and the achieved values are left as they are.
        /// </summary>
        public const string UPDATE_PERCENATGE_IN_GOAL_PERCENTAGE = @"UPDATE MGOAL SET PERCENTAGE=:percentage WHERE GOALID=:goalid  ";

        /// <summary>
        /// Records the self-reported achieved value and derives SELFPERCENTAGE as value / GOALVALUE
        /// * 100, cast to two decimals. The CROSS APPLY counts distinct EVALUATORIDs in MGOALTRACK,
        /// and because COUNT always returns a row, a goal with no tracks still updates, with
        /// EvalCount 0. When EvalCount is 1, PERCENTAGE equals the self percentage. Otherwise it
        /// averages the self percentage with one derived from the stored EVALUATORACHIEVEDVALUE.
        /// For example, GOALVALUE 200, value 150 and evaluator value 100 give 75.00, 50.00 and
        /// 62.5. A NULL evaluator value makes the average NULL.
        /// </summary>
        public const string UPDATE_PERCENATGE_IN_GOAL_VALUE_BASED_SELF = @"UPDATE MGOAL SET ACHIEVEDVALUE=:updatedvalue,SELFPERCENTAGE= Cast((:updatedvalue/GOALVALUE)*100 as NUMERIC(18, 2)),PERCENTAGE= case when b.EvalCount=1 then Cast((:updatedvalue/GOALVALUE)*100 as NUMERIC(18, 2)) else  (Cast((:updatedvalue/GOALVALUE)*100 as NUMERIC(18, 2))+ Cast((EVALUATORACHIEVEDVALUE/GOALVALUE)*100 as NUMERIC(18, 2)))/2 end 
            from
           Mgoal a
           cross apply(select count(distinct EVALUATORID) as EvalCount from Mgoaltrack b where a.Goalid= b.goalid)  b
           where
           GoalId=:goalid";

        /// <summary>
        /// Mirrors the self update from the evaluator's side. It stores EVALUATORACHIEVEDVALUE and
        /// derives EVALUATORPERCENTAGE, then averages that with the percentage derived from the
        /// existing ACHIEVEDVALUE unless exactly one evaluator has tracked the goal. For example,
        /// GOALVALUE 200, evaluator value 100 and self value 150 give 50.00, 75.00 and a PERCENTAGE
        /// of 62.5.
        /// </summary>
        public const string UPDATE_PERCENATGE_IN_GOAL_VALUE_BASED_EVALUATOR = @"UPDATE MGOAL SET EVALUATORACHIEVEDVALUE=:updatedvalue, EVALUATORPERCENTAGE=Cast((:updatedvalue/GOALVALUE)*100 as NUMERIC(18, 2)),PERCENTAGE= case when b.EvalCount=1 then Cast((:updatedvalue/GOALVALUE)*100 as NUMERIC(18, 2)) else  (Cast((:updatedvalue/GOALVALUE)*100 as NUMERIC(18, 2))+ Cast((ACHIEVEDVALUE/GOALVALUE)*100 as NUMERIC(18, 2)))/2 end 
            from
           Mgoal a
           cross apply(select count(distinct EVALUATORID) as EvalCount from Mgoaltrack b where a.Goalid= b.goalid)  b
           where
           GoalId=:goalid";

        /// <summary>
        /// For list-of-values goals, :lovvalue is already a percentage, so it is stored directly as
        /// SELFPERCENTAGE. PERCENTAGE becomes :lovvalue when EvalCount is 1, and otherwise the mean
        /// with the current EVALUATORPERCENTAGE. For example, 80 and 60 give 70.
        /// </summary>
        public const string UPDATE_PERCENATGE_IN_GOAL_LOV_BASED_SELF = @" UPDATE MGOAL SET SELFPERCENTAGE=:lovvalue,PERCENTAGE =case when b.EvalCount=1 then :lovvalue  else  (:lovvalue+EVALUATORPERCENTAGE)/2      end
        from
        Mgoal a
        cross apply(select count(distinct EVALUATORID) as EvalCount from Mgoaltrack b where a.Goalid= b.goalid)  b
        where
        GoalId=:goalid";

        /// <summary>
        /// Evaluator counterpart of the list-of-values update. SELFPERCENTAGE in the SET expression
        /// reads the value from before the update, so 60 self and :lovvalue 90 give a PERCENTAGE of
        /// 75 when more or fewer than one evaluator exists.
        /// </summary>
        public const string UPDATE_PERCENATGE_IN_GOAL_LOV_BASED_EVALUATOR = @" UPDATE MGOAL SET EVALUATORPERCENTAGE=:lovvalue,PERCENTAGE =case when b.EvalCount=1 then :lovvalue  else  (SELFPERCENTAGE+:lovvalue)/2      end
        from
        Mgoal a
        cross apply(select count(distinct EVALUATORID) as EvalCount from Mgoaltrack b where a.Goalid= b.goalid)  b
        where
        GoalId=:goalid";

        /// <summary>
        /// The self-join uses :goalid only to find its objective, then lists every goal of that
        /// objective, including the given one, into #temp. LineWiseValue is each goal's weighted
        /// contribution. For example, 80% at weightage 60 gives 48, and 50% at weightage 40 gives
        /// 20. The statements below read only objectiveid and linewisevalue from #temp, so the SLno
        /// numbering by percentage does not affect them.
        /// </summary>
        public const string FIND_GOAL_PERCENT_LINE_WISE = @" SELECT a.objectiveid,
              b.goalid,
              b.percentage,
              b.weightage,
              b.percentage* b.weightage / 100 LineWiseValue,
              Row_number ()
                OVER(
                  ORDER BY b.percentage)       SLno
        INTO   #temp
        FROM mgoal a,
               mgoal b
        WHERE  1 = 1
               AND a.goalid =:goalid
               AND a.objectiveid = b.objectiveid";

        /// <summary>
        /// Adds up the weighted contributions in #temp per objective and stores the total as that
        /// objective's percentage. In the example above, 48 + 20 sets 68.00. Only objectives
        /// present in #temp are updated, so this must follow FIND_GOAL_PERCENT_LINE_WISE in the
        /// same session.
        /// </summary>
        public const string UPDATE_FINAL_PERCENT_TO_OBJECTIVE = @"UPDATE mobjective
            SET percentage = Cast(b.finalpercenatge AS NUMERIC(18, 2))
            FROM   (SELECT objectiveid,
                           Sum(linewisevalue)  FinalPercenatge
                    FROM   #temp
                    GROUP  BY objectiveid) b
            WHERE  1 = 1
                   AND mobjective.objectiveid = b.objectiveid";

        /// <summary>
        /// Climbs from the objective in #temp to its root. Each recursive pass adds the row whose
        /// id is the previous row's PARENTOBJECTIVEID, and the &lt;&gt; -1 test stops the walk
        /// before an id of -1. Keeping only rows whose parent is -1 leaves the top ancestor. For
        /// example, the chain 30 → 20 → 5 → -1 writes 5 into #temp2, and an objective that is
        /// itself a root writes itself. #temp2 must not already exist in the session.
        /// </summary>
        public const string FIND_ROOT_LEVEL_PARENT_OBEJCTIVE_FOR_GIVEN_GOAL = @"WITH parentobj
         AS(SELECT a.objectiveid,
                    a.parentobjectiveid
             FROM   mobjective a,#temp b
             WHERE  a.objectiveid =b.objectiveid
             UNION ALL
             SELECT a.objectiveid,
                    a.parentobjectiveid
             FROM   mobjective a,
                    parentobj b
             WHERE a.objectiveid = b.parentobjectiveid
                    AND a.objectiveid<>- 1)
            SELECT  distinct OBJECTIVEID into #temp2  from parentObj where PARENTOBJECTIVEID=-1 ";

        public const string UPDATE_ROOT_LEVEL_PARENT_OBEJCTIVE_FOR_GIVEN_GOAL = @"Declare @Level INT
             ;WITH cte
                 AS(SELECT a.objectiveid,
                            a.PARENTOBJECTIVEID,             
                            1             AS Level
                     FROM mobjective a,#temp2 b 
                     WHERE  1 = 1
                            AND parentobjectiveid = -1
                            AND a.objectiveid<>- 1
                            and a.objectiveid= b.objectiveid
                     UNION ALL
                     SELECT a.objectiveid,

                            a.parentobjectiveid,

                            b.level + 1 AS Level


                     FROM mobjective a,
                            cte b
                     WHERE  1 = 1
                            AND a.parentobjectiveid = b.objectiveid)
            SELECT @Level = Max(level)
            FROM cte

            DECLARE @Counter INT

            SET @Counter=@Level

            WHILE(@Counter >= 1 )
              BEGIN
                  PRINT 'The counter value is = '
                        + CONVERT(VARCHAR, @Counter);

                    WITH cte
                       AS(SELECT a.objectiveid,
                                  a.objectivename,
                                  a.parentobjectiveid,
                                  a.weightage,
                                  1 AS Level,
                                  a.percentage
                           FROM   mobjective a,#temp2 b 
                           WHERE  1 = 1
                                  AND parentobjectiveid = -1
                                  AND a.objectiveid<>- 1
                                  and a.OBJECTIVEID= b.OBJECTIVEID
                           UNION ALL
                           SELECT a.objectiveid,
                                  a.objectivename,
                                  a.parentobjectiveid,
                                  a.weightage,
                                  b.level + 1 AS Level,
                                  a.percentage
                           FROM   mobjective a,
                                  cte b
                           WHERE  1 = 1
                                  AND a.parentobjectiveid = b.objectiveid)
                  UPDATE mobjective
                  SET percentage = sub.percentage
                  FROM(SELECT parentobjectiveid,
                                Cast(Sum(percentage* weightage) / 100 AS NUMERIC(5, 2)) AS
                                Percentage
                         FROM cte
                         where 1=1 
                         and Level = @Counter
                         GROUP BY parentobjectiveid)sub
                  WHERE  1 = 1
                         AND mobjective.objectiveid = sub.parentobjectiveid

                  SET @Counter = @Counter - 1
              END";

        /// <summary>
        /// Copies objectives into #tempOKR, typically after filters are appended after WHERE 1=1.
        /// Type is fixed at 1 because GET_OKR_DETAIL_TEMP reads a Type column from #tempOKR to mark
        /// these as objective rows. GET_OKR_SUMMARY also reads this table, so it must be created
        /// first in the same session.
        /// </summary>
        public const string GET_OKR_SUMMARY_TEMP = @"select
             o.OWNERID as OwnerId,
             o.objectiveid as ObjectiveId, 
             1  as Type, 
             -- for now used percentage itself as evalutorPercentage -- need to check/discuss
             o.objectivename as ObjectiveName,
             o.weightage as Weightage,
             o.PERCENTAGE as Percentage,
             o.PERCENTAGE as EvaluatorPercentage
            into
            #tempOKR
            from
            Mobjective o
            WHERE 1=1
";

        /// <summary>
        /// Runs as a batch of two statements. The first sums each owner's weighted objective scores
        /// into #tempOKRSummary. For example, 60 × 80 / 100 + 40 × 50 / 100 gives a Score of 68.
        /// The second adds employee, reporting-to employee, department and organization unit, all
        /// as inner joins, so an owner missing any of these disappears. Scores are graded against
        /// type 4 slabs in vrating using inclusive BETWEEN. A score outside every slab gets NULL
        /// point and grade, and only EvaluatorGrade falls back to 0. Overlapping slabs produce one
        /// row per matching slab.
        /// </summary>
        public const string GET_OKR_SUMMARY = @"select
              a.OWNERID as OwnerId,
              sum(a.Weightage* a.PERCENTAGE/100 ) as Score ,
              sum(a.Weightage* a.EvaluatorPERCENTAGE/100) as  EvaluatorScore
            into
              #tempOKRSummary 
            from
            #tempOKR a
            group by
              a.ownerid
            --- Employeewise summary
             select
             ia.OWNERID as OwnerId,
             b.EMPLOYEECODE as EmployeeCode,
             b.EMPLOYEENAME as EmployeeName,
             b.DEPARTMENTID as DepartmentId,
             d.DEPARTMENTCODE as DepartmentCode,
             d.DEPARTMENTNAME as DepartmentName,
             b.REPORTINGTOEMPLOYEEID as ReportingToEmployeeId,
             i.EMPLOYEECODE as EvaluatorCode,
             i.EMPLOYEENAME as Evaluatorname,
             b.WORKOUID as WorkOUId,
             ou.ORGANIZATIONUNITCODE as OrganizationUnitCode,
             ou.ORGANIZATIONUNITNAME as OrganizationUnitName,
             ia.score as Score,
             ia.evaluatorscore as EvaluatorScore,
             sr.POINT as Selfpoint,
             sr.grade as SelfGrade,
             er.point as EvaluatorPoint,
             isnull(er.grade,0) as EvaluatorGrade
            from
              #tempOKRSummary ia
            join memployee b on (ia.ownerid = b.employeeid)
            join memployee i on(b.REPORTINGTOEMPLOYEEID = i.employeeid)
            join MDEPARTMENT d on(b.DEPARTMENTID = d.DEPARTMENTID)
            join MORGANIZATIONUNIT ou on(b.WORKOUID = ou.ouid)
            left outer join vrating sr on(sr.RATINGTYPE = 4
                                             and ia.Score between sr.SLABFROM
                                             and sr.SLABTO)
            left outer join vrating er on(er.RATINGTYPE = 4
                                             and ia.EVALUATORscore between er.SLABFROM
                                             and er.SLABTO)
";

        /// <summary>
        /// Interleaves objective rows (type 1) with their goal rows (type 2), ordered so each
        /// objective precedes its goals. The goal branch is limited to the objectives in
        /// #tempOKR.
        /// </summary>
        public const string GET_OKR_DETAIL_TEMP = @"select * from
            (
            select
            ownerid as OwnerId,
            objectiveid as ObjectiveId,
            Type as Type,
            objectiveid as Id,
            objectivename as ObjectiveName,
            WEIGHTAGE as Weightage,
            PERCENTAGE as Percentage,
            (WEIGHTAGE * PERCENTAGE / 100) as Score,
            isnull(EVALUATORPERCENTAGE,0) as EvaluatorPercentage,
            (WEIGHTAGE * EVALUATORPERCENTAGE / 100) as Evaluatorscore
            from #tempOKR 
            union all
            select
             o.OWNERID as OwnerId,
             o.objectiveid as ObjectiveId,
             2 as Type,
             g.goalid as Goalid,
             g.GOALNAME as GoalName, 
             g.weightage as Weightage, 
             g.SELFPERCENTAGE as SelfPercentage,
             (g.WEIGHTAGE * g.selfPERCENTAGE / 100) as Score,
              g.EVALUATORPERCENTAGE as EvaluatorPercentage,
             (g.WEIGHTAGE * g.EVALUATORPERCENTAGE / 100) as EvaluatorScore


            from
            Mobjective o
            join mgoal g on (o.OBJECTIVEID = g.OBJECTIVEID)
            where
             1 = 1
             and o.OBJECTIVEID in (select ObjectiveId from #tempOKR)
             --filter
            -- and o.OWNERID = -1
            -- and o.forperiodtype =
            --and o.forperiodid =
            --and o.FORPERIODFROM >= Todate
            -- and o.FORPERIODTO <= Fromdate
            )  ia order by
            ia.OWNERID , ia.OBJECTIVEID, ia.type
";

        /// <summary>
        /// Grades the objective percentage against the first type 4 rating and its matching slab.
        /// The inner joins require a mission, task, parent objective and an owner employee, so
        /// only rows meeting all of them appear.
        /// </summary>
        public const string GET_OBJECTIVE_LIST_REPORT = @"
select
a.OBJECTIVEID as ObjectiveId,
a.OBJECTIVENAME as ObjectiveName,
a.DESCRIPTION as ObjectiveDescription,
b.MISSIONCODE as MissionCode,
b.MISSIONNAME as MissionName,
p.GCMCODE as PerspectiveCode,
p.GCMNAME as PerspectiveName,
a.REMARKS as Remarks,
d.GCMCODE as DomainCode,
d.GCMNAME as DomainName,
s.GCMCODE as SectionCode,
s.GCMNAME as SectionName,
case when a.FORLEVEL=0 then 'Overall' 
     when a.FORLEVEL=1 then 'Company Level'
     when a.FORLEVEL=2 then 'Department'
     when a.FORLEVEL=3 then 'User Group'
     when a.FORLEVEL=4 then 'User/Employee'
     when a.FORLEVEL=5 then 'PartyBranch'
     when a.FORLEVEL=6 then 'Contact' else '' end 
as ForLevel,
case when a.FORPERIODTYPE =0 then 'Overall'
     when a.FORPERIODTYPE =1 then 'Annual'
     when a.FORPERIODTYPE =2 then 'Half Yearly'
     when a.FORPERIODTYPE =3 then 'Quarterly'
     when a.FORPERIODTYPE =4 then 'Monthly'
      when a.FORPERIODTYPE =5 then 'Weekly'
      when a.FORPERIODTYPE =6 then 'Daily' else '' end as PeriodType,
      case when a.FORLEVEL =1 then com.COMPANYCODE 
           when a.FORLEVEL =2 then DEPT.DEPARTMENTCODE 
           when a.FORLEVEL =3 then USERGRP.USERGROUPCODE   
           when a.FORLEVEL =4 then emp.EMPLOYEECODE 
           when a.FORLEVEL =5 then PARB.PARTYBRANCHCODE 
           when a.FORLEVEL =6 then contact.FIRSTNAME   
           end as Code,
      case when a.FORLEVEL =1 then com.COMPANYNAME  
           when a.FORLEVEL =2 then DEPT.DEPARTMENTNAME 
           when a.FORLEVEL =3 then USERGRP.USERGROUPNAME   
           when a.FORLEVEL =4 then emp.EMPLOYEENAME 
           when a.FORLEVEL =5 then PARB.PARTYBRANCHNAME 
           when a.FORLEVEL =6 then contact.NAME    
           end as Name,
      gb.SUBPERIODNAME SubPeriodName,
      gb.SUBPERIODFROMDATE as  SubPeriodFromDate,
      gb.SUBPERIODTODATE  as  SubPeriodToDate,
      a.FORPERIODFROM as ForPeriodFrom,
      a.FORPERIODTO as ForPeriodTo,
      pp.OBJECTIVENAME as ParentObjectiveName,
      case when a.OBJECTIVESTATUS =0 then 'Not Started'
           when a.OBJECTIVESTATUS =1 then 'Dropped'
           when a.OBJECTIVESTATUS =2 then 'ACHIEVED'
           when a.OBJECTIVESTATUS =3 then 'OFF Track'
           when a.OBJECTIVESTATUS =4 then 'ON Track'
           when a.OBJECTIVESTATUS =5 then 'Needs Work'
           when a.OBJECTIVESTATUS =6 then 'Not Achieved'
           else '' end as ObjectiveStatus,
      a.DUEDATE as DueDate,
      a.WEIGHTAGE as Weightage,
      a.PERCENTAGE as Percentage,
      t.TASKNAME as TaskName,
o.employeecode as OwnerCode,
o.employeename as OwnerName,
objratingdetail.POINT  as ObjectiveRating
           
 from MOBJECTIVE a
   LEFT OUTER JOIN MCOMPANY COM
               ON (A.FORLEVEL = 1
                    AND A.FOROBJECTID = COM.COMPANYID)
  LEFT OUTER JOIN MDEPARTMENT DEPT
               ON(A.FORLEVEL = 2
                    AND A.FOROBJECTID = DEPT.DEPARTMENTID)
  LEFT OUTER JOIN MUSERGROUP USERGRP
               ON(A.FORLEVEL = 3
                    AND A.FOROBJECTID = USERGRP.USERGROUPID)
  LEFT OUTER JOIN MEMPLOYEE EMP
               ON(A.FORLEVEL = 4
                    AND A.FOROBJECTID = EMP.EMPLOYEEID)
  LEFT OUTER JOIN MPARTYBRANCH PARB
               ON(A.FORLEVEL = 5
                    AND A.FOROBJECTID = PARB.PARTYBRANCHID)
  LEFT OUTER JOIN MCONTACT CONTACT
               ON(A.FORLEVEL = 6
                    AND A.FOROBJECTID = CONTACT.CONTACTID)
outer apply (select top(1)ratingobjective.* from MRATING ratingobjective where ratingobjective.RATINGTYPE =4)ratingobjective
                     outer apply (select top(1) rd.* from  MRATINGDETAIL rd where rd.ratingid=ratingobjective.ratingid and  a.PERCENTAGE between rd.SLABFROM and rd.SLABTO   )objratingdetail,
 MPERFORMANCEMISSION b,MGCM p,MGCM d,MGCM s,
MEMPLOYEE e,MGBPERIODDETAIL gb,MEMPLOYEE o,MOBJECTIVE pp,ttask t
where 1=1
and a.MISSIONID =b.MISSIONID 
and a.PERSPECTIVEID =p.GCMID 
and a.DOMAINID =d.GCMID 
and a.SECTIONID =s.GCMID 
and a.OWNERID =e.EMPLOYEEID 
and a.FORPERIODID =gb.GBPERIODDETAILID 
and a.OWNERID =o.EMPLOYEEID 
and a.PARENTOBJECTIVEID  =pp.OBJECTIVEID 
and a.TASKID =t.TASKID 


";

        /// <summary>
        /// Counts the rows of GET_OBJECTIVE_LIST_REPORT with the same joins and inner-join
        /// conditions. The rating OUTER APPLYs are left out because, as TOP(1) lookups, they
        /// neither add nor remove rows. The count is returned under the alias ObjectiveId.
        /// </summary>
        public const string GET_OBJECTIVE_LIST_REPORT_COUNT = @"
select
count (a.OBJECTIVEID) as ObjectiveId
from MOBJECTIVE a
   LEFT OUTER JOIN MCOMPANY COM
               ON (A.FORLEVEL = 1
                    AND A.FOROBJECTID = COM.COMPANYID)
  LEFT OUTER JOIN MDEPARTMENT DEPT
               ON(A.FORLEVEL = 2
                    AND A.FOROBJECTID = DEPT.DEPARTMENTID)
  LEFT OUTER JOIN MUSERGROUP USERGRP
               ON(A.FORLEVEL = 3
                    AND A.FOROBJECTID = USERGRP.USERGROUPID)
  LEFT OUTER JOIN MEMPLOYEE EMP
               ON(A.FORLEVEL = 4
                    AND A.FOROBJECTID = EMP.EMPLOYEEID)
  LEFT OUTER JOIN MPARTYBRANCH PARB
               ON(A.FORLEVEL = 5
                    AND A.FOROBJECTID = PARB.PARTYBRANCHID)
  LEFT OUTER JOIN MCONTACT CONTACT
               ON(A.FORLEVEL = 6
                    AND A.FOROBJECTID = CONTACT.CONTACTID),
 MPERFORMANCEMISSION b,MGCM p,MGCM d,MGCM s,
MEMPLOYEE e,MGBPERIODDETAIL gb,MEMPLOYEE o,MOBJECTIVE pp,ttask t
where 1=1
and a.MISSIONID =b.MISSIONID 
and a.PERSPECTIVEID =p.GCMID 
and a.DOMAINID =d.GCMID 
and a.SECTIONID =s.GCMID 
and a.OWNERID =e.EMPLOYEEID 
and a.FORPERIODID =gb.GBPERIODDETAILID 
and a.OWNERID =o.EMPLOYEEID 
and a.PARENTOBJECTIVEID  =pp.OBJECTIVEID 
and a.TASKID =t.TASKID 


";

        /// <summary>
        /// Returns one row per goal of each objective, and one more per MGOALTRACK entry for that
        /// goal. The left join keeps goals that have no track once and repeats goals that have
        /// several. The objective and the goal are each graded on their own PERCENTAGE against the
        /// first type 4 rating. Code and Name follow the objective's FORLEVEL, while ForObject is
        /// the goal's raw FOROBJECTID. Rows need a goal employee, KRA, LOV type, appraisal form,
        /// domain, section, parent objective and task.
        /// </summary>
        public const string GET_OBJECTIVE_AND_GOAL_LIST_REPORT = @"
select 
a.OBJECTIVEID as ObjectiveId,
b.GOALID as GoalId,
e.EMPLOYEECODE as EmployeeCode,
e.EMPLOYEENAME as EmployeeName,
a.OBJECTIVENAME as ObjectiveName,
a.DESCRIPTION as ObjectiveDescription,
b.GOALNAME as GoalName,
g.REMARKS as GoalTrackRemarks,
b.ACHIEVEDVALUE as AchievedValue,
b.EVALUATORACHIEVEDVALUE as EvaluatorAchievedValue,
b.EVALUATORPERCENTAGE as EvaluatorPercentage,
case when b.GOALPRIORITY =0 then 'Low'
when b.GOALPRIORITY =1 then 'Medium'
when b.GOALPRIORITY =2 then 'High' end as GoalPriority,
b.PERCENTAGE as GoalPercentage,
case 
when b.FORLEVEL =0 then 'Over All'
when b.FORLEVEL =1 then 'Company Level'
when b.FORLEVEL =2 then 'Department'
when b.FORLEVEL =3 then 'User Group'
when b.FORLEVEL =4 then 'User Employee'
when b.FORLEVEL =5 then 'Party Branch'
when b.FORLEVEL =6 then 'Contact' else '' end
as ForLevel,
case 
when b.GOALSTATUS =0 then 'Not Started'  
when b.GOALSTATUS =1 then 'Dropped' 
when b.GOALSTATUS =2 then 'Achieved'
when b.GOALSTATUS =3 then 'OFF Track'  
when b.GOALSTATUS =4 then 'ON Track' 
when b.GOALSTATUS =5 then 'Needs Work'   
when b.GOALSTATUS =6 then 'Not Achieved' else '' end  as GoalStatus,
case 
when b.FORPERIODTYPE =0 then 'Overall'
when b.FORPERIODTYPE =1 then 'Annual'
when b.FORPERIODTYPE =2 then 'Half Yearly'
when b.FORPERIODTYPE =3 then 'Quarterly'
when b.FORPERIODTYPE =4 then 'Monthly'
when b.FORPERIODTYPE =5 then 'Weekly'
when b.FORPERIODTYPE =6 then 'Daily' else '' end as PeriodType,
b.GOALVALUE as GoalValue,
b.SELFPERCENTAGE as SelfPercentage,
b.PERIODFROM as PeriodFrom,
b.PERIODTO as PeriodTo,
b.PLANDATE as PlanDate,
b.REMARKS as Remarks,
k.KRANAME as KRAName,
b.FOROBJECTID as ForObject,
l.LOVTYPENAME as LovTypeName,
case when b.VALUETYPE =0 then 'Not Applicable' else 'Value' end as ValueType,
m.GCMNAME as AppraisalFormName,


a.DUEDATE as ObjectiveDueDate,
a.FORPERIODFROM as ObjectivePeriodFrom,
a.FORPERIODTO as ObjectivePeriodTo,
s.GCMCODE as SectionCode,
s.GCMNAME as SectionName,
dm.GCMCODE as DomainCode,
dm.GCMNAME as DomainName,
p.OBJECTIVENAME as ParentObjectiveName,
a.WEIGHTAGE as Weightage,
a.PERCENTAGE as ObjectivePercentage,
t.TASKNAME as TaskName,
t.TASKDESCRIPTION as TaskDescription,
a.REMARKS as ObjectiveRemarks,
case when a.SecurityLevel =0 then 'Low'
when a.SecurityLevel =1 then 'Medium'
when a.SecurityLevel =2 then 'High' end as SecurityLevel,
case 
when a.FORLEVEL =0 then 'Over All'
when a.FORLEVEL =1 then 'Company Level'
when a.FORLEVEL =2 then 'Department'
when a.FORLEVEL =3 then 'User Group'
when a.FORLEVEL =4 then 'User Employee'
when a.FORLEVEL =5 then 'Party Branch'
when a.FORLEVEL =6 then 'Contact' else '' end
as ObjectiveForLevel,
case 
when a.ObjectiveStatus =0 then 'Not Started'  
when a.ObjectiveStatus =1 then 'Dropped' 
when a.ObjectiveStatus =2 then 'Achieved'
when a.ObjectiveStatus =3 then 'OFF Track'  
when a.ObjectiveStatus =4 then 'ON Track' 
when a.ObjectiveStatus =5 then 'Needs Work'   
when a.ObjectiveStatus =6 then 'Not Achieved' else '' end  as ObjectiveStatus,
case 
when a.FORPERIODTYPE =0 then 'Overall'
when a.FORPERIODTYPE =1 then 'Annual'
when a.FORPERIODTYPE =2 then 'Half Yearly'
when a.FORPERIODTYPE =3 then 'Quarterly'
when a.FORPERIODTYPE =4 then 'Monthly'
when a.FORPERIODTYPE =5 then 'Weekly'
when a.FORPERIODTYPE =6 then 'Daily' else '' end as ObjectivePeriodType,
objratingdetail.POINT  as ObjectiveRating,
goalratingdetail.point as GoalRating,
 case when a.FORLEVEL =1 then com.COMPANYCODE 
           when a.FORLEVEL =2 then DEPT.DEPARTMENTCODE 
           when a.FORLEVEL =3 then USERGRP.USERGROUPCODE   
           when a.FORLEVEL =4 then emp.EMPLOYEECODE 
           when a.FORLEVEL =5 then PARB.PARTYBRANCHCODE 
           when a.FORLEVEL =6 then contact.FIRSTNAME   
           end as Code,
      case when a.FORLEVEL =1 then com.COMPANYNAME  
           when a.FORLEVEL =2 then DEPT.DEPARTMENTNAME 
           when a.FORLEVEL =3 then USERGRP.USERGROUPNAME   
           when a.FORLEVEL =4 then emp.EMPLOYEENAME 
           when a.FORLEVEL =5 then PARB.PARTYBRANCHNAME 
           when a.FORLEVEL =6 then contact.NAME    
           end as Name
from mobjective a
LEFT OUTER JOIN MCOMPANY COM
               ON (A.FORLEVEL = 1
                    AND A.FOROBJECTID = COM.COMPANYID)
  LEFT OUTER JOIN MDEPARTMENT DEPT
               ON(A.FORLEVEL = 2
                    AND A.FOROBJECTID = DEPT.DEPARTMENTID)
  LEFT OUTER JOIN MUSERGROUP USERGRP
               ON(A.FORLEVEL = 3
                    AND A.FOROBJECTID = USERGRP.USERGROUPID)
  LEFT OUTER JOIN MEMPLOYEE EMP
               ON(A.FORLEVEL = 4
                    AND A.FOROBJECTID = EMP.EMPLOYEEID)
  LEFT OUTER JOIN MPARTYBRANCH PARB
               ON(A.FORLEVEL = 5
                    AND A.FOROBJECTID = PARB.PARTYBRANCHID)
  LEFT OUTER JOIN MCONTACT CONTACT
               ON(A.FORLEVEL = 6
                    AND A.FOROBJECTID = CONTACT.CONTACTID)
outer apply (select top(1)ratingobjective.* from MRATING ratingobjective where ratingobjective.RATINGTYPE =4)ratingobjective
                     outer apply (select top(1) rd.* from  MRATINGDETAIL rd where rd.ratingid=ratingobjective.ratingid and  a.PERCENTAGE between rd.SLABFROM and rd.SLABTO   )objratingdetail,
mgoal b
left outer join MGOALTRACK g on (g.goalid=b.goalid)
outer apply (select top(1)ratinggoal.* from MRATING ratinggoal where ratinggoal.RATINGTYPE =4)ratinggoal
                     outer apply (select top(1) rd.* from  MRATINGDETAIL rd where rd.ratingid=ratinggoal.ratingid and  b.PERCENTAGE between rd.SLABFROM and rd.SLABTO   )goalratingdetail
,memployee e,MKRA k,MLOVTYPE l,mgcm m,MGCM s,MGCM dm,MOBJECTIVE p,TTASK t
where 1=1
and a.objectiveid=b.objectiveid
and b.employeeid=e.employeeid
and b.KRAID =k.KRAID 
and b.LOVTYPEID =l.LOVTYPEID 
and b.APPRAISALFORMID =m.GCMID
and a.DOMAINID =dm.GCMID 
and a.SECTIONID =s.GCMID 
and a.PARENTOBJECTIVEID =p.OBJECTIVEID 
and a.TASKID =t.TASKID 


";

        /// <summary>
        /// Counts rows for GET_OBJECTIVE_AND_GOAL_LIST_REPORT using the same inner-join conditions.
        /// It keeps the MGOALTRACK left join because each track entry is a separate report row, so
        /// removing it would make the count smaller than the list.
        /// </summary>
        public const string GET_OBJECTIVE_AND_GOAL_LIST_REPORT_COUNT = @"
select count(a.objectiveid) as ObjectiveId
from mobjective a,
mgoal b
left outer join MGOALTRACK g on (g.goalid=b.goalid),
memployee e,MKRA k,MLOVTYPE l,mgcm m,MGCM s,MGCM dm,MOBJECTIVE p,TTASK t
where 1=1
and a.objectiveid=b.objectiveid
and b.employeeid=e.employeeid
and b.KRAID =k.KRAID 
and b.LOVTYPEID =l.LOVTYPEID 
and b.APPRAISALFORMID =m.GCMID
and a.DOMAINID =dm.GCMID 
and a.SECTIONID =s.GCMID 
and a.PARENTOBJECTIVEID =p.OBJECTIVEID 
and a.TASKID =t.TASKID 


";

        /// <summary>
        /// Builds the report version of #tempOKR, with each objective's owner, evaluator,
        /// department and organization unit. The inner joins drop objectives whose owner lacks a
        /// reporting-to employee, a department or a unit. This table has no Type column, so it
        /// pairs with GET_OKR_DETAIL_REPORT, which supplies the literal 1 itself, and not with
        /// GET_OKR_DETAIL_TEMP.
        /// </summary>
        public const string GET_OKR_DETAIL_REPORT_TEMP = @"select
             o.OWNERID as OwnerId,
             o.objectiveid as ObjectiveId,
             o.objectivename as ObjectiveName,
             o.weightage as Weightage,
             o.PERCENTAGE as Percentage,
             o.PERCENTAGE as EvaluatorPercentage,
             b.EMPLOYEECODE as EmployeeCode,
             b.EMPLOYEENAME as EmployeeName,
             b.DEPARTMENTID as DepartmentId,
             d.DEPARTMENTCODE as DepartmentCode,
             d.DEPARTMENTNAME as DepartmentName,
             b.REPORTINGTOEMPLOYEEID as ReportingToEmployeeId,
             i.EMPLOYEECODE as EvaluatorCode,
             i.EMPLOYEENAME as Evaluatorname,
             b.WORKOUID as WorkOUId,
             ou.ORGANIZATIONUNITCODE as OrganizationUnitCode,
             ou.ORGANIZATIONUNITNAME as OrganizationUnitName
            into
            #tempOKR
            from
            Mobjective o
            join memployee b on (o.ownerid = b.employeeid)
            join memployee i on(b.REPORTINGTOEMPLOYEEID = i.employeeid)
            join MDEPARTMENT d on(b.DEPARTMENTID = d.DEPARTMENTID)
            join MORGANIZATIONUNIT ou on(b.WORKOUID = ou.ouid)
            WHERE 1=1
";

        /// <summary>
        /// The :replace... tokens are text placeholders substituted with whole filter clauses
        /// before execution, so they must be replaced, even by an empty string, for the SQL to
        /// parse. Objective rows (type 1) are ordered before their goal rows (type 2).
        /// </summary>
        public const string GET_OKR_DETAIL_REPORT = @"select * from
            (
            select
            ownerid as OwnerId,
            objectiveid as ObjectiveId,           
            1 as Type,
            objectiveid as Id,
            objectivename as ObjectiveName,
            WEIGHTAGE as Weightage,
            PERCENTAGE as Percentage,
            (WEIGHTAGE * PERCENTAGE / 100) as Score,
            isnull(EVALUATORPERCENTAGE, 0) as EvaluatorPercentage,
            (WEIGHTAGE * EVALUATORPERCENTAGE / 100) as Evaluatorscore,
            EMPLOYEECODE as EmployeeCode,
            EMPLOYEENAME as EmployeeName,
            DEPARTMENTID as DepartmentId,
            DEPARTMENTCODE as DepartmentCode,
            DEPARTMENTNAME as DepartmentName,
            REPORTINGTOEMPLOYEEID as ReportingToEmployeeId,
            EVALUATORCODE as EvaluatorCode,
            EVALUATORNAME as Evaluatorname,
            WORKOUID as WorkOUId,
            ORGANIZATIONUNITCODE as OrganizationUnitCode,
            ORGANIZATIONUNITNAME as OrganizationUnitName
            from #tempOKR 
            union all
            select
             o.OWNERID as OwnerId,
             o.objectiveid as ObjectiveId,            
             2 as Type,
             g.goalid as Goalid,
             g.GOALNAME as GoalName,
             g.weightage as Weightage,
             g.SELFPERCENTAGE as SelfPercentage,
             (g.WEIGHTAGE * g.selfPERCENTAGE / 100) as Score,
              g.EVALUATORPERCENTAGE as EvaluatorPercentage,
             (g.WEIGHTAGE * g.EVALUATORPERCENTAGE / 100) as EvaluatorScore,
             b.EMPLOYEECODE as EmployeeCode,
             b.EMPLOYEENAME as EmployeeName,
             b.DEPARTMENTID as DepartmentId,
             d.DEPARTMENTCODE as DepartmentCode,
             d.DEPARTMENTNAME as DepartmentName,
             b.REPORTINGTOEMPLOYEEID as ReportingToEmployeeId,
             i.EMPLOYEECODE as EvaluatorCode,
             i.EMPLOYEENAME as Evaluatorname,
             b.WORKOUID as WorkOUId,
             ou.ORGANIZATIONUNITCODE as OrganizationUnitCode,
             ou.ORGANIZATIONUNITNAME as OrganizationUnitName
            from
            Mobjective o
            join mgoal g on (o.OBJECTIVEID = g.OBJECTIVEID)
            join memployee b on (o.ownerid = b.employeeid)
            join memployee i on (b.REPORTINGTOEMPLOYEEID = i.employeeid)
            join MDEPARTMENT d on (b.DEPARTMENTID = d.DEPARTMENTID)
            join MORGANIZATIONUNIT ou on (b.WORKOUID = ou.ouid)
            where
             1 = 1
             and o.OBJECTIVEID in (select ObjectiveId from #tempOKR)
            :replacegoalid 
            :replacekraid
            :replaceforperiodid
            )  ia order by
            ia.OWNERID , ia.OBJECTIVEID, ia.type
";
        /// <summary>
        /// Sets the status code of one objective. The queries above label codes 0 to 6, so for
        /// example 2 shows as 'Achieved' and 3 as 'Off Track'.
        /// </summary>
        public const string UPDATE_OBJECTIVE_STATUS = @" UPDATE MOBJECTIVE SET OBJECTIVESTATUS=:objectivestatus WHERE OBJECTIVEID=:objectiveid";

        /// <summary>
        /// Sets the status code of one goal, using the same 0 to 6 labels as objectives. For
        /// example, 4 is reported as 'On Track'.
        /// </summary>
        public const string UPDATE_GOAL_STATUS = @" UPDATE MGOAL SET GOALSTATUS=:goalstatus WHERE GOALID=:goalid";

        /// <summary>
        /// Lists each goal's target GoalValue next to the self and evaluator achieved values. The
        /// employee is matched on the goal's FOROBJECTID without a FORLEVEL test, so a goal appears
        /// only when that id equals some EMPLOYEEID, and ForLevelName still reports the goal's own
        /// level. Extra conditions are added after the trailing WHERE 1 = 1.
        /// </summary>
        public const string GET_TARGET_VS_ACTUAL_REPORT = @" select
                 g.ForLevel as ForLevel,
                 case when g.FORLEVEL=0 then 'OverAll'
                 when g.FORLEVEL=1 then 'Company Level'
                 when g.FORLEVEL=2 then 'Department'
                 when g.FORLEVEL=3 then 'UserGroup'
                 when g.FORLEVEL=4 then 'User/Employee'
                 when g.FORLEVEL=5 then 'PartyBranch'
                 when g.FORLEVEL=6 then 'Contact'
                 else '' end as ForLevelName,
                 b.EmployeeId as EmployeeId,
                 b.EmployeeCode as EmployeeCode,
                 b.EmployeeName as EmployeeName,
                 g.Goalid as Goalid,
                 g.GoalName as GoalName,
                 o.OwnerId as OwnerId,
                 o.ObjectiveId as ObjectiveId, 
                 o.ObjectiveName as ObjectiveName, 
                 g.GoalValue as GoalValue,
                 g.ACHIEVEDVALUE as AchievedValue,
                 g.EVALUATORACHIEVEDVALUE as EvaluatorAchievedValue,
                 b.WorkOUId as WorkOUId,
                 ou.OrganizationUnitCode as OrganizationUnitCode,
                 ou.OrganizationUnitName as OrganizationUnitName
            from
                Mobjective o
                 join mgoal g on (o.OBJECTIVEID = g.OBJECTIVEID)
                 join memployee b on (g.FOROBJECTID = b.employeeid)
                 join MORGANIZATIONUNIT ou on (b.WORKOUID = ou.ouid)
                 --join MCompany c on (g.FOROBJECTID = c.COMPANYID)           
                 --join MUSERGROUP i on (g.FOROBJECTID = i.USERGROUPID)
                 --join MDEPARTMENT d on (g.FOROBJECTID = d.DEPARTMENTID)
                 --join MPARTYBRANCH pb on (g.FOROBJECTID = pb.PARTYBRANCHID)            
            where
                 1 = 1
";
    }
}
