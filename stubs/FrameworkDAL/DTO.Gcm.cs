// Stand-in for the maker's Evrenia.FrameworkDAL assembly, which is not here: the types and members
// that the payroll DAL uses from namespace Evrenia.FrameworkDAL.DTO.Gcm, written from their callers.
namespace Evrenia.FrameworkDAL.DTO.Gcm
{
    public class GcmDTO
    {
        public string GcmCode { get; set; }
        public string GcmName { get; set; }
    }

    public class GcmPicklistDTO
    {
        public int Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
    }
}
