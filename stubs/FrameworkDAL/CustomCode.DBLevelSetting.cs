// Stand-in for the maker's Evrenia.FrameworkDAL assembly, which is not here: the types and members
// that the payroll DAL uses from namespace Evrenia.FrameworkDAL.CustomCode.DBLevelSetting, written from their callers.
using System.Collections.Generic;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.FrameworkDAL.DTO.DBLevelSetting;
using Evrenia.FrameworkDAL.DTO.Login;

namespace Evrenia.FrameworkDAL.CustomCode.DBLevelSetting
{
    public class DBLevelSettingDAL
    {
        // The settings row of the login's database, in its own session.
        public List<DBLevelSettingDTO> GetYarnCalculationType(LoginDTO LoginDTO)
        {
            IGenericLazyLoadingFrameDAL GenericFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
            try
            {
                List<DBLevelSettingDTO> Rows = new List<DBLevelSettingDTO>(
                    GenericFrameDAL.ExceuteSelectQuery<DBLevelSettingDTO>("select BILLDAYSFORMULAID as BillDaysFormulaId from MDBLEVELSETTING", LoginDTO));
                GenericFrameDAL.Commit();
                return Rows;
            }
            catch
            {
                GenericFrameDAL.Rollback();
                throw;
            }
        }
    }
}
