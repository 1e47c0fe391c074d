/*
 * Reads an applicant's selection-process data through two query methods that follow one pattern.
 * Each pulls jobid, applicantid and, for the picklist, tosearch out of the criteria sections,
 * builds SQL text, runs it through a lazy-loading data access object and commits.
 * GetSelectionProcess returns either the paged step rows for one job and applicant or, when Count
 * is true, a single DTO carrying the row total. GetSelectlistSelectionApplicant returns applicants
 * under selection with their stage and hiring staff, narrowed only by the criteria that were
 * supplied. On failure, each method rolls back the lazy-loading object if it was created and
 * rethrows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evrenia.FrameworkDAL.GenericClassDAL;
using Evrenia.FrameworkDAL.DTO.Event;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;

using System.Net.Mail;


using Evrenia.PayrollDAL.DTO;








namespace Evrenia.PayrollDAL.CustomeCode.Selection
{
    /// <summary>
    /// Has no fields, so each call builds and drops its own data access objects and calls share no
    /// state.
    /// </summary>
    public class SelectionDAL  : ISelectionDAL
    {












            /// <summary>
            /// Count chooses the path. False runs the full row query and passes FirstNumber and
            /// MaxResult along with it. True runs a count query with the same filters and wraps the
            /// total in one DTO's NumberOfRecords. Both need a jobid and an applicantid in the
            /// criteria. If jobid is left at -1, the filters a.JOBID &lt;&gt; -1 and a.JOBID = -1
            /// contradict each other, so the list comes back empty and the SQL count is 0.
            /// </summary>
            public System.Collections.Generic.List<Evrenia.PayrollDAL.DTO.Selection.SelectionProcessDTO> GetSelectionProcess ( int FirstNumber, int MaxResult, Evrenia.FrameworkDAL.DTO.Criteria.CriteriaDTO CriteriaDTO, Evrenia.FrameworkDAL.DTO.Login.LoginDTO LoginDTO, bool Count = false)
		{
			// Stays null until the criteria have been parsed, so a bad criteria value fails before
			// this object exists and the catch skips Rollback.
			Evrenia.FrameworkDAL.CustomCode.GenericClass.IGenericLazyLoadingFrameDAL _GenericLazyLoadingFrameDAL = null;
			Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction.ICommonFunctionFrameDAL _CommonFunctionFrameDAL = new Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction.CommonFunctionFrameDAL ();
			// Used only on the count path, through TotalCountSql.
			Evrenia.FrameworkDAL.GenericClassDAL.IGenericFrameDAL _GenericFrameDAL = new Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate.GenericNhibernateFrameDAL ();
			try {
				string strQuery = "";
				// -1 means the value was not supplied; the method comment traces what that does to
				// the filters.
				int jobId = -1;
				int applicantId = -1;
				
				if (CriteriaDTO != null) {
					int j=0;
					// Every attribute of every section is scanned, and field names are matched
					// case-insensitively through ToLower. A later match overwrites an earlier one.
					// Convert.ToInt32 throws on a non-numeric value such as "abc", and that
					// exception reaches the catch.
					for (j = 0; j<CriteriaDTO.SectionCriteriaList.Count;j++) {
						int i = 0;
						for (i = 0;i<CriteriaDTO.SectionCriteriaList [j].AttributesCriteriaList.Count;i++) {
                          
						if (CriteriaDTO.SectionCriteriaList [j].AttributesCriteriaList [i].FieldName.ToLower () == "jobid") {
							jobId = Convert.ToInt32 (CriteriaDTO.SectionCriteriaList [j].AttributesCriteriaList [i].FieldValue);
						}
             
						if (CriteriaDTO.SectionCriteriaList [j].AttributesCriteriaList [i].FieldName.ToLower ()  == "applicantid") {
							applicantId = Convert.ToInt32 (CriteriaDTO.SectionCriteriaList [j].AttributesCriteriaList [i].FieldValue);
						}
						}
					}
				}
                
                 _GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL (LoginDTO, false,true);
                 

                // The where clause equates s.JOBID and c.WORKTYPEID with columns of a and b, so
                // only jobs that have both a selection and work-type steps produce rows despite
                // the left outer joins. Joins made after those, such as the task, action and
                // employee joins, can still come back null, which is why the select wraps their
                // columns in ISNULL.
                if(Count==false) //if false return result of sql method
                {
                      // Each step of the job's selection process appears as one row. The task, the
                      // latest action detail and the action are all outer-joined, so a step with
                      // no task still shows. TaskId and TaskName come from the task if it has a
                      // name, else from the action remarks, else from the step's activity.
                      // FromTaskName records which one was used: 2 for task, 1 for action, 0 for
                      // activity. The employee falls back from the task assignee to the action
                      // person, then the step employee, then the selection employee. PlannedHours
                      // and Duration are divided by 60.0, so 90 becomes 1.5. StepSlNo numbers the
                      // steps inside a stage by their SLNO.
                      strQuery += @"Select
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
                    
                    // The two arrays pair by position, so jobid goes with jobId and applicantid
                    // with applicantId. ChangedByNamedParam receives the query with its :jobid and
                    // :applicantid markers, and the text it returns is what runs.
                    string[] paramname = {"jobid","applicantid"};
                    Object[] paramvalue = {jobId, applicantId};
                    strQuery = _CommonFunctionFrameDAL.ChangedByNamedParam(strQuery, paramname, paramvalue);

                                // The as cast yields null rather than throwing if the returned
                                // object is not a List of SelectionProcessDTO.
                                var lst_Selection = _GenericLazyLoadingFrameDAL.ExceuteSelectQuery<Evrenia.PayrollDAL.DTO.Selection.SelectionProcessDTO>(strQuery, LoginDTO, FirstNumber, MaxResult) as System.Collections.Generic.List<Evrenia.PayrollDAL.DTO.Selection.SelectionProcessDTO>;
                                // Commit comes after the query and before the return. If it
                                // throws, the catch rolls back and the caller gets the exception
                                // instead of the list.
                                _GenericLazyLoadingFrameDAL.Commit ();
                                return lst_Selection;
                }
                else
                {

                string strQueryCount = "";
                // Keeps the row query's inner-join conditions, filters and OUTER APPLY, but leaves
                // out workemp, mact, AcSucessStatus, act and actemp, whose columns the row query
                // uses only for display.
                strQueryCount += @"Select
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

                string[] paramname = { "jobid", "applicantid" };
                Object[] paramvalue = { jobId, applicantId};
                 strQueryCount = _CommonFunctionFrameDAL.ChangedByNamedParam(strQueryCount, paramname, paramvalue);

                List<Evrenia.PayrollDAL.DTO.Selection.SelectionProcessDTO> lstCount = new List<Evrenia.PayrollDAL.DTO.Selection.SelectionProcessDTO> ();

                 Evrenia.PayrollDAL.DTO.Selection.SelectionProcessDTO objCount = new Evrenia.PayrollDAL.DTO.Selection.SelectionProcessDTO ();
                                // The total comes from the non-lazy _GenericFrameDAL rather than
                                // the lazy-loading object, and no Commit follows on this path.
                                int result=_GenericFrameDAL.TotalCountSql(strQueryCount,LoginDTO,clearParameters:true);
                                                
                                // Only NumberOfRecords is set. For example, 7 matching rows give a
                                // one-element list whose NumberOfRecords is 7 and whose other
                                // fields keep their defaults.
                                objCount.NumberOfRecords =   result;
                                lstCount.Add(objCount);
                                return lstCount;

                }   
                
            } catch (Exception _Exception) {
                // The null check covers failures that happen before the lazy-loading object is
                // built, such as a bad criteria value.
                if (_GenericLazyLoadingFrameDAL != null) {
                    _GenericLazyLoadingFrameDAL.Rollback ();
                }
                throw _Exception;
            } finally {
                _GenericLazyLoadingFrameDAL = null;
                _CommonFunctionFrameDAL = null;
                _GenericFrameDAL=null;
            }
		}
            /// <summary>
            /// Returns each matching selection with its applicant contact details, stage, status,
            /// and the job's hiring manager and HR incharge. Each of jobid, applicantid and
            /// tosearch narrows the list only when it is supplied. With no criteria, every
            /// selection that satisfies the joins is returned, and no paging is applied.
            /// </summary>
            public System.Collections.Generic.List<Evrenia.PayrollDAL.DTO.Selection.SelectionApplicantPicklistDTO> GetSelectlistSelectionApplicant (Evrenia.FrameworkDAL.DTO.Criteria.CriteriaDTO CriteriaDTO, Evrenia.FrameworkDAL.DTO.Login.LoginDTO LoginDTO)
		{
			Evrenia.FrameworkDAL.CustomCode.GenericClass.IGenericLazyLoadingFrameDAL _GenericLazyLoadingFrameDAL = null;
			
			Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction.ICommonFunctionFrameDAL _CommonFunctionFrameDAL = new Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction.CommonFunctionFrameDAL ();
			try {
			int jobId=-1;
			int applicantId=-1; 
			// Empty means no text search is added.
			string toSearch="";
			if (CriteriaDTO != null) {
				for (int j=0;j<CriteriaDTO.SectionCriteriaList.Count;j++)
				{
				  for (int i=0;i<CriteriaDTO.SectionCriteriaList [j].AttributesCriteriaList.Count;i++)
				  {
				    if(CriteriaDTO.SectionCriteriaList [j].AttributesCriteriaList [i].FieldName.ToLower () == "jobid") 
				    {
				       jobId= Convert.ToInt32 (CriteriaDTO.SectionCriteriaList [j].AttributesCriteriaList [i].FieldValue);
				    }
             
					if (CriteriaDTO.SectionCriteriaList [j].AttributesCriteriaList [i].FieldName.ToLower ()  == "applicantid") 
					{
						applicantId = Convert.ToInt32 (CriteriaDTO.SectionCriteriaList [j].AttributesCriteriaList [i].FieldValue);
				    }
				    
				   	if (CriteriaDTO.SectionCriteriaList [j].AttributesCriteriaList [i].FieldName.ToLower () == "tosearch") 
				    {
				       toSearch= Convert.ToString (CriteriaDTO.SectionCriteriaList [j].AttributesCriteriaList [i].FieldValue);
				    }
				  }
				}
				}
				
				string strQuery = "";
				_GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL (LoginDTO, false,true);
				// The tables are joined with commas and where conditions, so a selection is listed
				// only if its applicant, stage, job, hiring manager and HR incharge rows all
				// exist.
				strQuery = @"Select sel.APPLICANTID as ApplicantId,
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
				      // A value of -1 leaves this filter out. For example, jobId 12 appends "and
				      // sel.JOBID = 12".
				      if(jobId!=-1)
					  {
					    strQuery+=" and sel.JOBID = "+jobId+"";
					  } 
					  
				      if(applicantId!=-1)
					  {
					    strQuery+=" and sel.APPLICANTID = "+applicantId+"";
					  } 
					  
					  if (toSearch!="")
					  {
						// Single quotes are doubled so the term stays inside the SQL literal; for
						// example, O'Neil becomes O''Neil. The term is then matched anywhere in
						// the applicant name, mail id, mobile or father's name.
						string safeSearch = (toSearch ?? "").Replace("'", "''");
						strQuery+=" and ( (app.APPLICANTNAME like'%"+safeSearch+"%')  OR (app.MAILID like'%"+safeSearch+"%') OR (app.MOBILE like'%"+safeSearch+"%')  OR (app.FATHERNAME like'%"+safeSearch+"%'))";
					  }
					 
				// Unlike GetSelectionProcess, this call passes no paging arguments.
				var lst_Selection = _GenericLazyLoadingFrameDAL.ExceuteSelectQuery<Evrenia.PayrollDAL.DTO.Selection.SelectionApplicantPicklistDTO>(strQuery, LoginDTO) as System.Collections.Generic.List<Evrenia.PayrollDAL.DTO.Selection.SelectionApplicantPicklistDTO>;
				_GenericLazyLoadingFrameDAL.Commit ();
				return lst_Selection;
			} catch (Exception _Exception) {
				if (_GenericLazyLoadingFrameDAL != null) {
					_GenericLazyLoadingFrameDAL.Rollback ();
				}
				throw _Exception;
			} finally {
				_GenericLazyLoadingFrameDAL = null;
				_CommonFunctionFrameDAL = null;
			}
		}

    }
}
