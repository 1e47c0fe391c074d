/*
 * Declares one lookup returning the detail settings for a single tax type detail id, in the
 * caller's login context.
 */
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.PayrollDAL.DTO.PayTaxTypeDetailSetting;
using System.Collections.Generic;


namespace Evrenia.PayrollDAL.CustomeCode.PayTaxTypeDetailSetting
{
    public interface IPayTaxTypeDetailSettingDAL
    {  
        List<PayTaxTypeDetailSettingDTO> GetPayTaxTypeDetailSetting(int PayTaxTypeDetailId, LoginDTO LoginDTO);  
    }
}
