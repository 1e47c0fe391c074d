// Stand-in for the maker's Evrenia.FrameworkBLL assembly, which is not here: the types and members
// that the payroll DAL uses from namespace Evrenia.FrameworkBLL.WorkFlow, written from their callers.
// The workflow engine's stand-in is described in FrameworkDAL/CustomCode.ActivitiWorkflow.cs: a
// decision of an assignee of the instance is recorded in ACT_HI_COMMENT, in its own transaction, as the engine would.
using System;
using System.Collections.Generic;
using Evrenia.FrameworkDAL.Config.Nhibernate;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;
using Evrenia.FrameworkDAL.DTO.ActivitiWorkflow;
using Evrenia.FrameworkDAL.DTO.Login;
using NHibernate;

namespace Evrenia.FrameworkBLL.WorkFlow
{
    public interface IWorkFlowBLL
    {
        void ApproveEntity(List<StatusChangeOfEntityDTO> StatusChangeOfEntityDTOs, LoginDTO LoginDTO);
        void RejectEntity(List<StatusChangeOfEntityDTO> StatusChangeOfEntityDTOs, LoginDTO LoginDTO);
    }

    public class WorkFlowBLL : IWorkFlowBLL
    {
        public void ApproveEntity(List<StatusChangeOfEntityDTO> StatusChangeOfEntityDTOs, LoginDTO LoginDTO)
        {
            Decide(StatusChangeOfEntityDTOs, "Approved", LoginDTO);
        }

        public void RejectEntity(List<StatusChangeOfEntityDTO> StatusChangeOfEntityDTOs, LoginDTO LoginDTO)
        {
            Decide(StatusChangeOfEntityDTOs, "Rejected", LoginDTO);
        }

        // The deciding user is the login's, written as "<database>..<user code>" like the engine's assignees; a user
        // who is not an assignee of the instance is refused, as fnpendingapproval counts only the assignees' decisions.
        private static void Decide(List<StatusChangeOfEntityDTO> Entities, string Action, LoginDTO LoginDTO)
        {
            using (ISession Session = NhibernateConfig.SessionFactory.OpenSession())
            using (ITransaction Transaction = Session.BeginTransaction())
            {
                object UserCode = Session.CreateSQLQuery("select USERCODE from MUSER where USERID = :id")
                    .SetParameter("id", LoginDTO.UserId).UniqueResult();
                string User = LoginDTO.DatabaseName + ".." + Convert.ToString(UserCode);
                foreach (StatusChangeOfEntityDTO Entity in Entities)
                {
                    object Assigned = Session.CreateSQLQuery("select count(*) from ACT_HI_TASKINST where PROC_INST_ID_ = :id and upper(ASSIGNEE_) = upper(:user)")
                        .SetParameter("id", Entity.ProcessInstanceId).SetParameter("user", User).UniqueResult();
                    if (Convert.ToInt64(Assigned) == 0)
                    {
                        throw new MethodNotAllowedException("The workflow is not assigned to the user..");
                    }
                    Session.CreateSQLQuery(
                            "insert into ACT_HI_COMMENT (TYPE_, TIME_, USER_ID_, PROC_INST_ID_, ACTION_, MESSAGE_) " +
                            "values ('comment', :time, :user, :id, :action, :message)")
                        .SetParameter("time", DateTime.Now)
                        .SetParameter("user", User)
                        .SetParameter("id", Entity.ProcessInstanceId)
                        .SetParameter("action", Action)
                        .SetParameter("message", Entity.Remarks ?? "", NHibernateUtil.String)
                        .ExecuteUpdate();
                }
                Transaction.Commit();
            }
        }
    }
}
