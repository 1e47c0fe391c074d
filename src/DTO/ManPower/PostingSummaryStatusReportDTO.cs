using Evrenia.DevadminDAL.DTO.Base;

namespace Evrenia.PayrollDAL.DTO.ManPower
{
    /// <summary>
    /// Posting status of contracted posts, grouped by Type: 0 client with site (SiteId, SiteCode,
    /// SiteName), 1 location, 2 client, 3 site, each in Id, Code and Name. The summary form leaves
    /// NoofClients and NoofSites at 0.
    /// </summary>
    public class PostingSummaryStatusReportDTO : ReportPaginationDTO
    {
        public int OUId { get; set; }
        public int Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public int SiteId { get; set; }
        public string SiteCode { get; set; }
        public string SiteName { get; set; }
        public int Type { get; set; }
        public int NoofClients { get; set; }
        public int NoofSites { get; set; }
        public int NoofRoles { get; set; }
        public decimal NoofPosts { get; set; }
        public int NoofEmployeesPosted { get; set; }
        public int NoofMalePosted { get; set; }
        public int NoofFemalePosted { get; set; }
        public int NoofTemporaryPosting { get; set; }
    }
}
