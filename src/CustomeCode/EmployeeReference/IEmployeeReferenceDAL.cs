using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.DTO.Login;

namespace Evrenia.PayrollDAL.CustomeCode.EmployeeReference
{
    /// <summary>
    /// Interface layer - declares methods for custom code
    /// </summary>
    public interface IEmployeeReferenceDAL
    {
        /// <summary>
        /// Removes the reference rows for one employee. Returns true on success.
        /// </summary>
        bool DeleteEmployeeReferenceOnEmployee(int EmployeeId, LoginDTO LoginDTO);
        /// <summary>
        /// NomineeType narrows the delete to one kind of nominee for this employee.
        /// </summary>
        bool DeleteEmployeeNomineeOnEmployee(int EmployeeId, byte NomineeType, LoginDTO LoginDTO);
    }
    /// <summary>
    /// Interface layer ends - declares methods for custom code
    /// </summary>
}
