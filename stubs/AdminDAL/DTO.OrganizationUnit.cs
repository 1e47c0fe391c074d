// Stand-in for the maker's Evrenia.AdminDAL assembly, which is not here: the types and members
// that the payroll DAL uses from namespace Evrenia.AdminDAL.DTO.OrganizationUnit, written from their callers.
namespace Evrenia.AdminDAL.DTO.OrganizationUnit
{
    public class OrganizationUnitDTO
    {
        public int OrganizationUnitId { get; set; }
        public string OrganizationUnitCode { get; set; }
        public string OrganizationUnitName { get; set; }
    }
}
