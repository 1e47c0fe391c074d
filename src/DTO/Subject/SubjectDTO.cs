/*
 * Defines a full subject record and a lighter picklist entry. SubjectDTO is a class with id, code,
 * name, particulars, source type, sort order, status, version and audit fields. SubjectPicklistDTO
 * is a struct holding only id, code and name. Neither type validates or derives any value.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.Subject
{
    public class SubjectDTO
    {
        public int SubjectId
        {
            get { return subjectid; }
            set { subjectid = value; }
        }
        public string SubjectCode
        {
            get { return subjectcode; }
            set { subjectcode = value; }
        }
        public string SubjectName
        {
            get { return subjectname; }
            set { subjectname = value; }
        }
        public string SubjectParticulars
        {
            get { return subjectparticulars; }
            set { subjectparticulars = value; }
        }
        /// <summary>
        /// Byte, so any source-type value from 0 to 255 is kept without checking.
        /// </summary>
        public byte SubjectSourceType
        {
            get { return subjectsourcetype; }
            set { subjectsourcetype = value; }
        }
        public short SubjectSortOrder
        {
            get { return subjectsortorder; }
            set { subjectsortorder = value; }
        }
        public byte SubjectStatus
        {
            get { return subjectstatus; }
            set { subjectstatus = value; }
        }
        /// <summary>
        /// Short version value that nothing here increments, so callers set it themselves.
        /// </summary>
        public short SubjectVersion
        {
            get { return subjectversion; }
            set { subjectversion = value; }
        }
        public int SubjectCreatedById
        {
            get { return subjectcreatedbyid; }
            set { subjectcreatedbyid = value; }
        }
        /// <summary>
        /// Unset, SubjectCreatedOn and SubjectModifiedOn read DateTime.MinValue.
        /// </summary>
        public DateTime SubjectCreatedOn
        {
            get { return subjectcreatedon; }
            set { subjectcreatedon = value; }
        }
        public int SubjectModifiedById
        {
            get { return subjectmodifiedbyid; }
            set { subjectmodifiedbyid = value; }
        }
        public DateTime SubjectModifiedOn
        {
            get { return subjectmodifiedon; }
            set { subjectmodifiedon = value; }
        }

        private int subjectid;
        private string subjectcode;
        private string subjectname;
        private string subjectparticulars;
        private byte subjectsourcetype;
        private short subjectsortorder;
        private byte subjectstatus;
        private short subjectversion;
        private int subjectcreatedbyid;
        private DateTime subjectcreatedon;
        private int subjectmodifiedbyid;
        private DateTime subjectmodifiedon;
    }

    /// <summary>
    /// A struct, so assignment and passing copy it, and changing a copy leaves the original
    /// unchanged. Setting Code on list[0] of a List&lt;SubjectPicklistDTO&gt; does not compile,
    /// because the indexer returns a copy.
    /// </summary>
    public struct SubjectPicklistDTO
    {
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        public string Code
        {
            get { return code; }
            set { code = value; }
        }
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        /// <summary>
        /// A default instance has Id 0 and null Code and Name.
        /// </summary>
        private int id;
        private string name;
        private string code;
    }
}
