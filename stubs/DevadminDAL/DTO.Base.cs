// Stand-in for the maker's Evrenia.DevadminDAL assembly, which is not here: the types and members
// that the payroll DAL uses from namespace Evrenia.DevadminDAL.DTO.Base, written from their callers.
namespace Evrenia.DevadminDAL.DTO.Base
{
    // Base of the report rows: the DAL puts the total row count of a report on one row it adds
    // to the page. Virtual because some Poco report classes derive from it.
    public class ReportPaginationDTO
    {
        public virtual long NumberOfRecords { get; set; }
    }
}
