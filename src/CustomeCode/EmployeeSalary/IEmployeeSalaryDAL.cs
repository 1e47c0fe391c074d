using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.DTO.Login;

namespace Evrenia.PayrollDAL.CustomeCode.EmployeeSalary
{
    /// <summary>
    /// Interface layer - declares methods for custom code
    /// </summary>
    public interface IEmployeeSalaryDAL
    {
        /// <summary>
        /// Deletes every salary row for one employee as part of removing their related details.
        /// Returns true on success.
        /// </summary>
        bool DeleteEmployeeSalaryOnEmployee(int EmployeeId, LoginDTO LoginDTO);
    }
    /// <summary>
    /// Interface layer ends - declares methods for custom code
    /// </summary>
}
