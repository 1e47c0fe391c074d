using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.DTO.Login;

namespace Evrenia.PayrollDAL.CustomeCode.EmployeeWorking
{
    /// <summary>
    /// Interface layer - declares methods for custom code
    /// </summary>
    public interface IEmployeeWorkingDAL
    {
        /// <summary>
        /// Deletes the working detail rows held for one employee. The returned bool reports whether
        /// the delete went through.
        /// </summary>
        bool DeleteEmployeeWorkingOnEmployee(int EmployeeId, LoginDTO LoginDTO);
    }
    /// <summary>
    /// Interface layer ends - declares methods for custom code
    /// </summary>
}
