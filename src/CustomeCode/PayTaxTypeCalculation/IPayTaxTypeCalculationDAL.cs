/*
 * Declares one lookup returning calculation rows for a single tax type id, in the caller's login
 * context.
 */
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.PayrollDAL.DTO.PayTaxTypeCalculation;
using System.Collections.Generic;

namespace Evrenia.PayrollDAL.CustomeCode.PayTaxTypeCalculation
{
    public interface IPayTaxTypeCalculationDAL
    { 
        List<PayTaxTypeCalculationDTO> GetPayTaxTypeCalculation(int PayTaxTypeId, LoginDTO LoginDTO);  
    }
}
