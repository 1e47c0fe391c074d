using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.DTO.Login;

namespace Evrenia.PayrollDAL.CustomeCode.EmployeeQualification
{
    /// <summary>
    /// Interface layer - declares methods for custom code
    /// </summary>
    public interface IEmployeeQualificationDAL
    {
        /// <summary>
        /// Clears every qualification row belonging to EmployeeId, with the login giving the user
        /// context. Returns true on success.
        /// </summary>
        bool DeleteEmployeeQualificationOnEmployee(int EmployeeId, LoginDTO LoginDTO);
    }
    /// <summary>
    /// Interface layer ends - declares methods for custom code
    /// </summary>
}
