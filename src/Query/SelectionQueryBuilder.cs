/*
 * Holds the SQL text for reading a job's selection process for one applicant, counting the rows of
 * that read, and listing applicants with their selection stage and hiring staff. Every member is a
 * constant string with no shared state, so callers pass the text to their own SQL executor. The
 * first two queries take the named parameters :jobid and :applicantid, which must be bound before
 * execution. They share the same core joins and WHERE filters, so the count query returns the
 * number of rows the detail query would return.
 */
namespace Evrenia.PayrollDAL.Query
{
	public class SelectionQueryBuilder
	{
        /// <summary>
        /// Returns one row per work type detail (step) of the job's selection process, with that
        /// step's task, latest action and responsible employee resolved. The comma joins and WHERE
        /// conditions on s, b and c drop any job without a matching selection or work type detail,
        /// even though those tables are left joined. StepSlNo restarts at 1 for each stage and
        /// orders by SLNO, then WORKTYPEDETAILID. For example, details 10, 12 and 11 in one stage
        /// with SLNO 1, 1 and 2 get 1, 2 and 3. OUTER APPLY keeps only the action detail with the
        /// highest ACTIONDETAILID for each step and selection.
        /// </summary>
        public const string GET_SELECTION_PROCESS = @"Select
               a.jobid as JobId,
               a.JOBNUMBER as JobNumber,
               A.TITLE as JobTitle,
               a.DESCRIPTION as JobDescription,
               b.WORKTYPENAME as SelectionProcess,
               C.WORKTYPEDETAILID as WorkTypeDetailId,
               c.SLNO as SlNo,
               c.DESCRIPTION as WorkTypeDescription,
               c.stageid as StageId,
               stage.gcmcode as StageCode,
               stage.gcmname as StageName,
               (ROW_NUMBER() OVER ( partition by c.stageid order  by c.SLNO, c.WORKTYPEDETAILID ))  as StepSlNo,
               c.stepid as StepId,
               step.gcmcode as StepCode,
               step.gcmname as StepName,         
               case when ISNULL(t.TASKNAME ,'') ='' then 
                   case when ISNULL( cast(act.REMARKS AS NVARCHAR), '')='' then ISNULL(mact.ACTIVITYID,-1) else   ISNULL(act.ACTIONID,-1)   end 
                       else ISNULL(t.taskid,-1) end as TaskId,
               isnull(t.TASKNUMBER ,'') as TaskNumber,          
               case when isnull(t.TASKNAME ,'') ='' then 
                   case when ISNULL( cast(act.REMARKS AS NVARCHAR), '')='' then ISNULL(mact.ACTIVITYNAME, '') else  ISNULL(cast(act.REMARKS AS NVARCHAR), '')    end 
                   else isnull(t.TASKNAME ,'') end as TaskName,           
               case when isnull(t.TASKNAME ,'') ='' then 
			       case when ISNULL( cast(act.REMARKS AS NVARCHAR), '')='' then 0 else  1    end 
                       else 2  end as FromTaskName,           
               isnull(t.DUEON,ISNULL(act.TRANSACTIONDATE,GETDATE())) as TaskDate,
               isnull((t.PLANNEDHOURS/60.0),0) as PlannedDuration,          
               case when  isnull(t.taskstatus,0) = 0 then  isnull(ac.SELECTIONSTATUS,0 ) else isnull(t.taskstatus,0) end as TaskStatus,           
               CASE WHEN isnull(t.ASSIGNEDTOEMPLOYEEID,-1)=-1 then  
			       case when isnull(actemp.EMPLOYEEID,-1)=-1 then 
			        	case when isnull(c.EMPLOYEEID,-1)=-1 then 
			 				isnull(S.EMPLOYEEID,-1) else  ISNULL(workemp.EMPLOYEEID,-1) end 
			       else isnull(actemp.EMPLOYEEID,-1) end 
               else isnull(t.ASSIGNEDTOEMPLOYEEID,-1) end as EmployeeId,
               CASE WHEN isnull(t.ASSIGNEDTOEMPLOYEEID,-1)=-1 then   
			       case when isnull(actemp.EMPLOYEEID,-1)=-1 then 
			       	case when isnull(c.EMPLOYEEID,-1)=-1 then 
			 		        isnull(e.EmployeeCode,'None')  else  ISNULL(workemp.EmployeeCode,'None') end 
			       else isnull(actemp.EmployeeCode,'None') end 
               else isnull(te.EmployeeCode,'None') end as EmployeeCode, 
               CASE WHEN isnull(t.ASSIGNEDTOEMPLOYEEID,-1)=-1 then  
			       case when isnull(actemp.EMPLOYEEID,-1)=-1 then 
			       	case when isnull(c.EMPLOYEEID,-1)=-1 then 
			 			    isnull(e.EmployeeName,'None') else ISNULL(workemp.EmployeeName,'None') end 
			       else isnull(actemp.EmployeeName,'None') end 
               else isnull(te.EmployeeName,'None') end as EmployeeName,
               ISNULL(ac.ACTIONTYPE,0) as ActionType,  
               isnull(ac.REMARKS,'') as Remarks,
               isnull(ac.SUCCESSSTATUS,0 ) as SucessStatus,     
               isnull(AcSucessStatus.GCMCODE,'NONE' ) as SucessStatusCode,
               isnull(AcSucessStatus.GCMNAME,'NONE' ) as SucessStatusName,
               isnull(ac.QUANTITY,0)  as Score,
               ISNULL((ac.Duration/60.0),0) as ActionDuration           
             from 
               tjob a 
               left outer join tselection s on  (a.jobid= s.jobid)
               left outer join MWORKTYPEDETAIL c on (a.SELECTIONPROCESSID =c.worktypeid)
               left outer join MEMPLOYEE workemp on (c.EMPLOYEEID=workemp.EMPLOYEEID)
               left outer join MACTIVITY mact on (c.ACTIVITYID = mact.ACTIVITYID)
               left outer join mgcm stage on (c.stageid = stage.gcmid)
               left outer join mgcm step  on  (c.stepid =  step.gcmid)
               left outer join ttask t on (c.worktypedetailid = t.worktypedetailid and t.objecttypeid=-1397380365
                   and t.objectid = s.selectionid   )
               left outer join memployee te on ( t.ASSIGNEDTOEMPLOYEEID = te.employeeid)
               OUTER APPLY  (SELECT top 1 * from TACTIONDETAIL ac where c.worktypedetailid = ac.worktypedetailid
               and ac.objecttypeid=-1397380365
               and ac.objectid =s.selectionid  order by ACTIONDETAILID desc ) ac 
               left outer join MGCM AcSucessStatus on ( AcSucessStatus.GCMID = ac.SUCCESSSTATUS)
               left outer join TACTION act on ( act.actionid = ac.actionid )
               left outer join MEMPLOYEE actemp on (act.personid = actemp.employeeid)
               ,TAPPLICANT ap
               ,MEMPLOYEE e
               ,mworktype b
               where 1=1
               and     a.SELECTIONPROCESSID     = b.WORKTYPEID
               and  b.WORKTYPEID             = c.WORKTYPEID
               and  s.JOBID                  = a.JOBID
               and  s.APPLICANTID            = ap.APPLICANTID
               and  s.EMPLOYEEID             = e.employeeid
               and a.JOBID <>-1         
               and a.JOBID  =:jobid  
               and s.APPLICANTID =:applicantid
";
        /// <summary>
        /// Leaves out the lookup joins used only for display columns, such as the step employee,
        /// activity, action and status lookups. The joins and WHERE filters that decide which rows
        /// exist are kept. Count(*) with no GROUP BY always returns exactly one Total row, which is
        /// 0 when no selection matches.
        /// </summary>
        public const string GET_SELECTION_PROCESS_COUNT = @"Select
             Count(*) as Total
             from 
               tjob a 
               left outer join tselection s on  (a.jobid= s.jobid)
               left outer join MWORKTYPEDETAIL c on (a.SELECTIONPROCESSID =c.worktypeid)
               left outer join mgcm stage on (c.stageid = stage.gcmid)
               left outer join mgcm step  on  (c.stepid =  step.gcmid)
               left outer join ttask t on (c.worktypedetailid = t.worktypedetailid and t.objecttypeid=-1397380365
                   and t.objectid = s.selectionid   )
               left outer join memployee te on ( t.ASSIGNEDTOEMPLOYEEID = te.employeeid)
               OUTER APPLY  (SELECT top 1 * from TACTIONDETAIL ac where c.worktypedetailid = ac.worktypedetailid
               and ac.objecttypeid=-1397380365
               and ac.objectid =s.selectionid  order by ACTIONDETAILID desc ) ac 
               ,TAPPLICANT ap
               ,MEMPLOYEE e
               ,mworktype b
               where 1=1
               and     a.SELECTIONPROCESSID     = b.WORKTYPEID
               and  b.WORKTYPEID             = c.WORKTYPEID
               and  s.JOBID                  = a.JOBID
               and  s.APPLICANTID            = ap.APPLICANTID
               and  s.EMPLOYEEID             = e.employeeid
               and a.JOBID <>-1           
               and a.JOBID  =:jobid  
               and s.APPLICANTID =:applicantid 
";

        /// <summary>
        /// Has no parameters and no filter beyond the join conditions, so it lists every selection.
        /// A selection drops out if its stage row, its job, or either of the job's hiring manager
        /// and HR in-charge employees is missing, because all of these are inner joins. With no
        /// ORDER BY, row order is not defined.
        /// </summary>
        public const string GET_APPLICANT_SELECTLIST_BASED_SELECTION = @"Select sel.APPLICANTID as ApplicantId,
               app.APPLICANTNAME as ApplicantApplicantName,
               app.FATHERNAME as ApplicantFatherName,
               app.MAILID as ApplicantMailId,
               app.ALTERNATEEMAILID as ApplicantAlternateMailId,
               app.MOBILE as ApplicantMobile,
               app.ALTERNATEMOBILE as ApplicantAlternateMobile,
               sel.SELECTIONID as SelectionId,
               sel.SELECTIONSTAGEID as SelectionStageId,
               stage.GCMCODE as SelectionStageCode,
               stage.GCMNAME as SelectionStageName,
               sel.SELECTIONSTATUS as SelectionStatus,
               job.HIRINGMANAGERID as HiringManagerId,
               HiringManager.EMPLOYEECODE as HiringManagerCode,
               HiringManager.EMPLOYEENAME as HiringManagerName,
               job.HRINCHARGEID as HiringInchargeId,
               HiringIncharge.EMPLOYEECODE as HiringInchargeCode,
               HiringIncharge.EMPLOYEENAME as HiringInchargeName
             from 
               TSELECTION sel,TAPPLICANT app,mgcm Stage,TJOB job,
               MEMPLOYEE HiringManager,
               MEMPLOYEE HiringIncharge
             where 
               sel.APPLICANTID =app.APPLICANTID
               and sel.SELECTIONSTAGEID = Stage.GCMID
               and sel.JOBID = job.JOBID
               and job.HIRINGMANAGERID = HiringManager.EMPLOYEEID
               and job.HRINCHARGEID = HiringIncharge.EMPLOYEEID 
";

    }
}
