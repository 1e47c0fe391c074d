// Stand-in for the maker's Evrenia.FrameworkDAL assembly, which is not here: the login a caller hands to every
// DAL call (who is working, in which unit and period, on which database), with the members the payroll DAL reads.
using Evrenia.FrameworkDAL.DTO.Criteria;

namespace Evrenia.FrameworkDAL.DTO.Login
{
    public class LoginDTO
    {
        public int UserId { get; set; }
        public int ClientId { get; set; }
        public int WorkOUId { get; set; }
        public int WorkPeriodId { get; set; }
        public string DatabaseName { get; set; }
        public int DatabaseType { get; set; }
        public int DatabaseOffset { get; set; }
        // The filters that always apply to this user (allowed units and the like), in the form of a screen's criteria.
        public CriteriaDTO UserCriteriaDTO { get; set; }
    }
}
