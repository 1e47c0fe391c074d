// Stand-in for the maker's Evrenia.FrameworkDAL assembly, which is not here: the types and members
// that the payroll DAL uses from namespace Evrenia.FrameworkDAL.DTO.Workflow, written from their callers.
namespace Evrenia.FrameworkDAL.DTO.Workflow
{
    // A user's approval levels by decision (EmployeeDAL.GetEmployeeDashboard).
    public class WorkflowCountDTO
    {
        public int ApprovedCount { get; set; }
        public int RejectedCount { get; set; }
        public int PendingCount { get; set; }
    }
}
