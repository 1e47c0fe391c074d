/*
 * Holds one detail row of a job profile as plain data, with each property a direct get and set of
 * its own private field. A row points back to its parent through JobProfileId and JobProfileName.
 * It then carries id, code and name for a domain, section, objective and skill, a KRA id and name,
 * and free-text particulars, and none of these values are checked or kept in step with each other.
 */
namespace Evrenia.PayrollDAL.DTO.JobProfile
{
    public class JobProfileDetailDTO
    {
        private int jobprofiledetailid;
        /// <summary>
        /// Parent profile key. Nothing here ties it to the JobProfileId of the JobProfileDTO whose
        /// list holds this row, so the two can differ unless the caller sets them alike.
        /// </summary>
        private int jobprofileid;
        private string jobprofilename;
        /// <summary>
        /// Byte code for the kind of row, holding 0 to 255, read and written exactly as given.
        /// </summary>
        private byte jobprofiledetaildetailtype;
        /// <summary>
        /// Serial number within the profile, a short holding -32768 to 32767; this class does not
        /// number rows or check for duplicate values.
        /// </summary>
        private short jobprofiledetailslno;
        private int domainid;
        private string domaincode;
        private string domainname;
        private int sectionid;
        private string sectioncode;
        private string sectionname;
        private int objectiveid;
        private string objectivecode;
        private string objectivename;
        /// <summary>
        /// The KRA carries only an id and a name, unlike the other linked groups, which also carry
        /// a code.
        /// </summary>
        private int kraid;
        private string kraname;
        private int skillid;
        private string skillcode;
        private string skillname;
        /// <summary>
        /// Free-text particulars for the row, null until set.
        /// </summary>
        private string jobprofiledetailparticulars;
        public int JobProfileDetailId
        {
            get { return jobprofiledetailid; }
            set { jobprofiledetailid = value; }
        }
        public int JobProfileId
        {
            get { return jobprofileid; }
            set { jobprofileid = value; }
        }
        public string JobProfileName
        {
            get { return jobprofilename; }
            set { jobprofilename = value; }
        }
        public byte JobProfileDetailDetailType
        {
            get { return jobprofiledetaildetailtype; }
            set { jobprofiledetaildetailtype = value; }
        }
        public short JobProfileDetailSlNo
        {
            get { return jobprofiledetailslno; }
            set { jobprofiledetailslno = value; }
        }
        public int DomainId
        {
            get { return domainid; }
            set { domainid = value; }
        }
        public string DomainCode
        {
            get { return domaincode; }
            set { domaincode = value; }
        }
        public string DomainName
        {
            get { return domainname; }
            set { domainname = value; }
        }
        public int SectionId
        {
            get { return sectionid; }
            set { sectionid = value; }
        }
        public string SectionCode
        {
            get { return sectioncode; }
            set { sectioncode = value; }
        }
        public string SectionName
        {
            get { return sectionname; }
            set { sectionname = value; }
        }
        public int ObjectiveId
        {
            get { return objectiveid; }
            set { objectiveid = value; }
        }
        public string ObjectiveCode
        {
            get { return objectivecode; }
            set { objectivecode = value; }
        }
        public string ObjectiveName
        {
            get { return objectivename; }
            set { objectivename = value; }
        }
        public int KRAId
        {
            get { return kraid; }
            set { kraid = value; }
        }
        public string KRAName
        {
            get { return kraname; }
            set { kraname = value; }
        }
        public int SkillId
        {
            get { return skillid; }
            set { skillid = value; }
        }
        public string SkillCode
        {
            get { return skillcode; }
            set { skillcode = value; }
        }
        public string SkillName
        {
            get { return skillname; }
            set { skillname = value; }
        }
        public string JobProfileDetailParticulars
        {
            get { return jobprofiledetailparticulars; }
            set { jobprofiledetailparticulars = value; }
        }
    }
}
