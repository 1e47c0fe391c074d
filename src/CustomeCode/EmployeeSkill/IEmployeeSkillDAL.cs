using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.DTO.Login;

namespace Evrenia.PayrollDAL.CustomeCode.EmployeeSkill
{
    /// <summary>
    /// Interface layer - declares methods for custom code
    /// </summary>
    public interface IEmployeeSkillDAL
    {
        /// <summary>
        /// Removes all skill rows for EmployeeId, with the login giving the user context. Returns
        /// true on success.
        /// </summary>
        bool DeleteEmployeeSkillOnEmployee(int EmployeeId, LoginDTO LoginDTO);
    }
    /// <summary>
    /// Interface layer ends - declares methods for custom code
    /// </summary>
}
