// Stand-in for the maker's Evrenia.FrameworkDAL assembly, which is not here: the types and members
// that the payroll DAL uses from namespace Evrenia.FrameworkDAL.DTO.DBLevelSetting, written from their callers.
namespace Evrenia.FrameworkDAL.DTO.DBLevelSetting
{
    // The database-wide settings (table MDBLEVELSETTING); -1 means no bill-days formula is set.
    public class DBLevelSettingDTO
    {
        public int BillDaysFormulaId { get; set; }
    }
}
