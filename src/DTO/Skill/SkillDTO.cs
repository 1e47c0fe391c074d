/*
 * Holds a skill record with its type, domain, client and audit details, plus a three-field
 * SkillPicklistDTO struct for lists. Both are plain get/set wrappers over private fields, with no
 * checks and no derived values.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.Skill
{
    /// <summary>
    /// No field has an initializer, so unset ids read as 0, unset dates as DateTime.MinValue and
    /// unset names and codes as null.
    /// </summary>
    public class SkillDTO
    {
        private int skillid;
        private string skillcode;
        private string skillname;
        private int skilltypeid;
        private string skilltypecode;
        private string skilltypename;
        private int domainid;
        private string domaincode;
        private string domainname;
        private string skillremarks;
        private int clientid;
        private string clientcode;
        private string clientname;
        /// <summary>
        /// Sort order and version are short, up to 32767, while status and source type are bytes
        /// from 0 to 255. Assigning an int to any of them needs an explicit cast, which wraps in an
        /// unchecked context.
        /// </summary>
        private short skillsortorder;
        private byte skillstatus;
        private short skillversion;
        private byte skillsourcetype;
        /// <summary>
        /// Created and modified details are kept as both an id and a name. The two are not linked,
        /// so changing an id does not update its name.
        /// </summary>
        private int skillcreatedbyid;
        private DateTime skillcreatedon;
        private string skillcreatedbyname;
        private int skillmodifiedbyid;
        private DateTime skillmodifiedon;
        private string skillmodifiedbyname;

        public int SkillId { get => skillid; set => skillid = value; }
        public string SkillCode { get => skillcode; set => skillcode = value; }
        public string SkillName { get => skillname; set => skillname = value; }
        public int SkillTypeId { get => skilltypeid; set => skilltypeid = value; }
        public string SkillTypeCode { get => skilltypecode; set => skilltypecode = value; }
        public string SkillTypeName { get => skilltypename; set => skilltypename = value; }
        public string SkillRemarks { get => skillremarks; set => skillremarks = value; }
        public int ClientId { get => clientid; set => clientid = value; }
        public string ClientCode { get => clientcode; set => clientcode = value; }
        public string ClientName { get => clientname; set => clientname = value; }
        public int DomainId { get => domainid; set => domainid = value; }
        public string DomainCode { get => domaincode; set => domaincode = value; }
        public string DomainName { get => domainname; set => domainname = value; }
        public short SkillSortOrder { get => skillsortorder; set => skillsortorder = value; }
        public byte SkillStatus { get => skillstatus; set => skillstatus = value; }
        public short SkillVersion { get => skillversion; set => skillversion = value; }
        public byte SkillSourceType { get => skillsourcetype; set => skillsourcetype = value; }
        public int SkillCreatedById { get => skillcreatedbyid; set => skillcreatedbyid = value; }
        public DateTime SkillCreatedOn { get => skillcreatedon; set => skillcreatedon = value; }
        public string SkillCreatedByName { get => skillcreatedbyname; set => skillcreatedbyname = value; }
        public int SkillModifiedById { get => skillmodifiedbyid; set => skillmodifiedbyid = value; }
        public DateTime SkillModifiedOn { get => skillmodifiedon; set => skillmodifiedon = value; }
        public string SkillModifiedByName { get => skillmodifiedbyname; set => skillmodifiedbyname = value; }
    }
    /// <summary>
    /// A struct, so default(SkillPicklistDTO) has Id 0 and null Code and Name. Each assignment
    /// copies the value, so edits to a copy do not reach the original.
    /// </summary>
    public struct SkillPicklistDTO
    {
        private int id;
        private string code;
        private string name;
        public int Id { get => id; set => id = value; }
        public string Code { get => code; set => code = value; }
        public string Name { get => name; set => name = value; }
    }
}
