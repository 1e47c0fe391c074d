/*
 * Declares periodic data access: three deletes keyed by periodic id, of which only
 * PeriodicRowDelete takes a login, a paged detail query and its standard variant, a bulk delete
 * over DTOs, a period lookup and a work OU employee lookup by employee id.
 */
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.PayrollDAL.DTO.Periodic;


using System.Collections.Generic;

namespace Evrenia.PayrollDAL.CustomeCode.Periodic
{
    public interface IPeriodicDAL
    {
        string DeletePeriodic(int PeriodicId);
        string DeletePeriodicDetail(int PeriodicId);
        string PeriodicRowDelete(int PeriodicId, LoginDTO LoginDTO);

        List<PeriodicDTO> GetPeriodicDetails(
            int PayPeriodId,
            int FirstNumber,
            int MaxResult,
            CriteriaDTO CriteriaDTO,
            LoginDTO LoginDTO,
            bool Count = false);



        /// <summary>
        /// Like the attendance bulk delete, takes only the DTO list and no login, returning a
        /// string.
        /// </summary>
        string BulkDeleteTPeriodic(List<PeriodicDTO> PeriodicDTOs);

        List<Evrenia.AdminDAL.DTO.Period.PeriodDTO> GetPeriodFromServerDate(
         CriteriaDTO CriteriaDTO,
        LoginDTO LoginDTO
        );

        List<Evrenia.PayrollDAL.DTO.Employee.EmployeeDTO> GetWorkOUEmployee(int EmployeeId, LoginDTO LoginDTO);

        /// <summary>
        /// Same parameters as GetPeriodicDetails except that Count has no default, so every caller
        /// must pass it.
        /// </summary>
        List<PeriodicDTO> GetPeriodicDetailsStandard(
            int PayPeriodId,
            int FirstNumber,
            int MaxResult,
            CriteriaDTO CriteriaDTO,
            LoginDTO LoginDTO,
            bool Count);
    }
}
