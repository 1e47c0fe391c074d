/*
 * A lightweight value type carrying an applicant's id, name, contact, experience, employer,
 * education and data-source fields as get/set pairs with no logic.
 */
namespace Evrenia.PayrollDAL.DTO.Applicant
{
    /// <summary>
    /// As a struct it is copied on every assignment, parameter pass or return, so changing a copy's
    /// MailId leaves the original untouched. default(ApplicantPicklistDTO) has ApplicantId and
    /// DataSourceId at 0 and every string null.
    /// </summary>
    public struct ApplicantPicklistDTO
    {
        private int applicantid;
        private string applicantname;
        private string mailid;
        private string totalexperience;
        private string relaventexperience;
        private int datasourceid;
        private string datasourcecode;
        private string datasourcename;
        private string mobile;
        private string alternatemobile;
        private string currentemployer;
        private string educational;

        /// <summary>
        /// Each property only reads or writes its field; nothing checks, for instance, that Mobile
        /// differs from AlternateMobile.
        /// </summary>
        public int ApplicantId { get => applicantid; set => applicantid = value; }
        public string ApplicantName { get => applicantname; set => applicantname = value; }
        public string MailId { get => mailid; set => mailid = value; }
        public string TotalExperience { get => totalexperience; set => totalexperience = value; }
        public string RelaventExperience { get => relaventexperience; set => relaventexperience = value; }
        public int DataSourceId { get => datasourceid; set => datasourceid = value; }
        public string DataSourceCode { get => datasourcecode; set => datasourcecode = value; }
        public string DataSourceName { get => datasourcename; set => datasourcename = value; }
        public string Mobile { get => mobile; set => mobile = value; }
        public string AlternateMobile { get => alternatemobile; set => alternatemobile = value; }
        public string CurrentEmployer { get => currentemployer; set => currentemployer = value; }
        public string Educational { get => educational; set => educational = value; }
    }

}
