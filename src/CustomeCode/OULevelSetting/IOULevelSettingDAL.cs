/*
 * Declares save and load of OU level settings: a save reporting a bool, a load by OU id returning
 * a list, and a second save variant that returns a string.
 */
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.PayrollDAL.DTO.OULevelSetting;
using System.Collections.Generic;

namespace Evrenia.PayrollDAL.CustomeCode.OULevelSetting
{
    public interface IOULevelSettingDAL
    {            
        bool SaveOULevelSetting(OULevelSettingDTO OULevelSettingDTO, LoginDTO LoginDTO );

        
        List<OULevelSettingDTO> GetOULevelSetting( int OUId , LoginDTO LoginDTO);

        string SaveOULevelSettingForAllOu(OULevelSettingDTO OULevelSettingDTO, LoginDTO LoginDTO);
    }
}
