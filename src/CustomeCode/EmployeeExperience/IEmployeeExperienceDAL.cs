using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.DTO.Login;

namespace Evrenia.PayrollDAL.CustomeCode.EmployeeExperience
{
    /// <summary>
    /// Interface layer - declares methods for custom code
    /// </summary>
    public interface IEmployeeExperienceDAL
    {
        /// <summary>
        /// Removes all experience rows for one employee. The result reports whether the delete went
        /// through.
        /// </summary>
        bool DeleteEmployeeExperienceOnEmployee(int EmployeeId, LoginDTO LoginDTO);
    }
    /// <summary>
    /// Interface layer ends - declares methods for custom code
    /// </summary>
}
