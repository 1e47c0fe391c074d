// Stand-in for the maker's Evrenia.FrameworkDAL assembly, which is not here: the types and members
// that the payroll DAL uses from namespace Evrenia.FrameworkDAL.DTO.ActivitiWorkflow, written from their callers.
using System.Collections.Generic;

namespace Evrenia.FrameworkDAL.DTO.ActivitiWorkflow
{
    // A pending workflow process instance with its variables; variables is null when the instance
    // has no pending workflow.
    public class ProcessInstanceDetailsResponseDTO
    {
        public List<ProcessInstanceVariableDTO> variables { get; set; }
    }

    public class ProcessInstanceVariableDTO
    {
        public string variableName { get; set; }
        public object variableValue { get; set; }
    }

    // One entity whose workflow task is approved or rejected (WorkFlowBLL).
    public class StatusChangeOfEntityDTO
    {
        public string ProcessInstanceId { get; set; }
        public string EntityCode { get; set; }
        public int ObjectId { get; set; }
        public string DocumentNumber { get; set; }
        public int BizTransactionTypeId { get; set; }
        public string DisplayValue { get; set; }
        public string FromUserCode { get; set; }
        public string InchargeMail { get; set; }
        public int Version { get; set; }
        public int PartyBranchId { get; set; }
        public string Remarks { get; set; }
    }
}
