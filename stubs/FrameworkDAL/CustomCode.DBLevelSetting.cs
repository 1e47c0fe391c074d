// Stand-in for the maker's Evrenia.FrameworkDAL assembly, which is not here: the types and members
// that the payroll DAL uses from namespace Evrenia.FrameworkDAL.CustomCode.DBLevelSetting, written from their callers.
using System.Collections.Generic;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.FrameworkDAL.DTO.DBLevelSetting;
using Evrenia.FrameworkDAL.DTO.Login;

namespace Evrenia.FrameworkDAL.CustomCode.DBLevelSetting
{
    public class DBLevelSettingDAL
    {
        // The settings row of the login's database, in its own session (the plain DAL commits each call).
        public List<DBLevelSettingDTO> GetYarnCalculationType(LoginDTO LoginDTO)
        {
            return new GenericNhibernateFrameDAL().ExceuteSelectQuery<DBLevelSettingDTO>("select BILLDAYSFORMULAID as BillDaysFormulaId from MDBLEVELSETTING", LoginDTO);
        }
    }
}
