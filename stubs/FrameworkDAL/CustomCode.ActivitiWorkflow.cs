// Stand-in for the maker's Evrenia.FrameworkDAL assembly, which is not here: the types and members
// that the payroll DAL uses from namespace Evrenia.FrameworkDAL.CustomCode.ActivitiWorkflow, written from their callers.
// The workflow engine (Activiti) is stood in for by its history tables in the database, which the
// payroll DAL's SQL reads as well: ACT_HI_VARINST (PROC_INST_ID_, NAME_, TEXT_) holds each process
// instance's variables, ACT_HI_COMMENT (ID_ generated, TYPE_, TIME_, USER_ID_, PROC_INST_ID_, ACTION_,
// MESSAGE_) the decisions taken on it, ACT_HI_TASKINST its approval levels' assignees. An instance is pending
// until an assignee rejects it or every assignee approves it (recorded by Evrenia.FrameworkBLL.WorkFlow), as
// fnpendingapproval's STATUS reads it. The tables and the SQL's functions over them: Config.Nhibernate/Activiti.schema.sql.
using System;
using System.Collections.Generic;
using Evrenia.FrameworkDAL.Config.Nhibernate;
using Evrenia.FrameworkDAL.DTO.ActivitiWorkflow;
using Evrenia.FrameworkDAL.DTO.Login;
using NHibernate;

namespace Evrenia.FrameworkDAL.CustomCode.ActivitiWorkflow
{
    public interface IActivitiWorkflowDAL
    {
        ProcessInstanceDetailsResponseDTO GetProcessInstanceForSpecificId(string ProcessInstanceId, LoginDTO LoginDTO);
    }

    public class ActivitiWorkflowDAL : IActivitiWorkflowDAL
    {
        public ProcessInstanceDetailsResponseDTO GetProcessInstanceForSpecificId(string ProcessInstanceId, LoginDTO LoginDTO)
        {
            var Response = new ProcessInstanceDetailsResponseDTO();
            using (ISession Session = NhibernateConfig.SessionFactory.OpenSession())
            {
                long Decided = Convert.ToInt64(Session.CreateSQLQuery(
                        "select count(*) from fnpendingapproval('NONE', :db, 'NONE', -1) where PROC_INST_ID_ = :id and STATUS <> 'PENDING'")
                    .SetParameter("db", LoginDTO.DatabaseName).SetParameter("id", ProcessInstanceId).UniqueResult());
                if (Decided > 0)
                {
                    return Response;
                }

                IList<object[]> Rows = Session.CreateSQLQuery("select NAME_, TEXT_ from ACT_HI_VARINST where PROC_INST_ID_ = :id")
                    .SetParameter("id", ProcessInstanceId).List<object[]>();
                if (Rows.Count == 0)
                {
                    return Response;
                }
                Response.variables = new List<ProcessInstanceVariableDTO>();
                foreach (object[] Row in Rows)
                {
                    Response.variables.Add(new ProcessInstanceVariableDTO { variableName = Convert.ToString(Row[0]), variableValue = Row[1] });
                }
            }
            return Response;
        }
    }
}
