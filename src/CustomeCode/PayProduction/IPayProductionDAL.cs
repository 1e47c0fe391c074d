/*
 * Declares a paged picklist of pay production entries, whose DTO comes from the
 * Union.PayrollDAL.DTO.PayProd namespace, and a delete by id that returns a string.
 */
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Union.PayrollDAL.DTO.PayProd;
using System.Collections.Generic;

namespace Evrenia.PayrollDAL.CustomeCode.PayProduction
{
    public interface IPayProductionDAL
    {
        List<PayProductionPicklistDTO> GetSelectListPayProduction(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);

        string DeletePayProduction(int PayProductionId);
    }
}
