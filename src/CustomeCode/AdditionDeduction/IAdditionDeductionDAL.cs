/*
 * Declares one contract that returns add-on field DTOs for addition and deduction, chosen by
 * criteria and login details.
 */
using System.Collections.Generic;
using Evrenia.FrameworkDAL.DTO.AddOnField;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Login;

namespace Evrenia.PayrollDAL.CustomeCode.AdditionDeduction
{
    public interface IAdditionDeductionDAL
    {
        List<AddOnFieldDTO> GetAdditionDeductionFields(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);
    }
}
