// Stand-in for the maker's Evrenia.FrameworkDAL assembly, which is not here: the types and members
// that the payroll DAL uses from namespace Evrenia.FrameworkDAL.DTO.DBObject, written from their callers.
namespace Evrenia.FrameworkDAL.DTO.DBObject
{
    // One add-on field name, read from MADDONFIELDS by the alias DBObjectFieldsName.
    public class DBObjectFieldsDTO
    {
        public string DBObjectFieldsName { get; set; }
    }
}
