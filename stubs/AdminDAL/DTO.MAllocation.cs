// Stand-in for the maker's Evrenia.AdminDAL assembly, which is not here: the types and members
// that the payroll DAL uses from namespace Evrenia.AdminDAL.DTO.MAllocation, written from their callers.
namespace Evrenia.AdminDAL.DTO.MAllocation
{
    // A project (allocation) in a pick list: the columns the callers' SQL selects into it.
    public class MAllocationPicklistDTO
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
    }
}
