/*
 * Holds one line of the posting status report as plain get/set pairs over private fields, with
 * nothing computed. Id, Code and Name name whatever entity the row's Type groups by. The same
 * three columns can therefore mean a client, a site or a location, so a reader must check Type
 * before labelling them.
 */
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
        /// <summary>
        /// OUId carries the organisation unit separately from Id, whose meaning changes with Type.
        /// </summary>
        int ouid;
        int id;
        string code;
        string name;
        int siteid;
        string sitecode;
        string sitename;
        int type;
        int noofclients;
        int noofsites;
        int noofroles;
        /// <summary>
        /// NoofPosts is a decimal while every other count is an int. It can hold fractional posts,
        /// and any sum that includes it comes out as a decimal.
        /// </summary>
        decimal noofposts;
        int noofemployeesposted;
        int noofmaleposted;
        int nooffemaleposted;
        int nooftemporaryposting;

        public int OUId { get { return ouid; } set { ouid = value; } }
        public int Id { get { return id; } set { id = value; } }
        public string Code { get { return code; } set { code = value; } }
        public string Name { get { return name; } set { name = value; } }
        public int SiteId { get { return siteid; } set { siteid = value; } }
        public string SiteCode { get { return sitecode; } set { sitecode = value; } }
        public string SiteName { get { return sitename; } set { sitename = value; } }
        public int Type { get { return type; } set { type = value; } }
        public int NoofClients { get { return noofclients; } set { noofclients = value; } }
        public int NoofSites { get { return noofsites; } set { noofsites = value; } }
        public int NoofRoles { get { return noofroles; } set { noofroles = value; } }
        public decimal NoofPosts { get { return noofposts; } set { noofposts = value; } }
        public int NoofEmployeesPosted { get { return noofemployeesposted; } set { noofemployeesposted = value; } }
        public int NoofMalePosted { get { return noofmaleposted; } set { noofmaleposted = value; } }
        public int NoofFemalePosted { get { return nooffemaleposted; } set { nooffemaleposted = value; } }
        public int NoofTemporaryPosting { get { return nooftemporaryposting; } set { nooftemporaryposting = value; } }
    }
}
