// Stand-in for the maker's Evrenia.MMDAL assembly, which is not here: the types and members
// that the payroll DAL uses from namespace Evrenia.MMDAL.DTO.Shift, written from their callers.
namespace Evrenia.MMDAL.DTO.Shift
{
    public class ShiftPicklistDTO
    {
        public int Id { get; set; }
        public string Description { get; set; }
    }
}
