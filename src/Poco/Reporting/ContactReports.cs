/*
 * Holds one contact's reporting data as a plain mutable record. Each property reads and writes its
 * own private field with no checks, so any value is stored exactly as given, including null
 * strings or out-of-range codes. All properties are virtual, so a derived type can override them.
 * References to an EntityReport and a ContactReport link the record to other reporting objects,
 * and nothing here loads them or keeps them in step with ObjectId.
 */
using System;
using Evrenia.FrameworkDAL.Poco.Reporting;

namespace Evrenia.PayrollDAL.Poco.Reporting
{
    public class ContactReports
    {
        #region Properties
        /// <summary>
        /// Until set, each backing field keeps its type default: 0 for numbers, and null for
        /// strings and object references.
        /// </summary>
        private int id;
        private EntityReport entity;
        private int objectid;
        /// <summary>
        /// Kept as a byte, so only 0 to 255 fit, and the meaning of each value is not defined in
        /// this class.
        /// </summary>
        private byte contactnature;
        private string name;
        private string firstname;
        private string middlename;
        private string lastname;
        private string salutation;
        /// <summary>
        /// Another byte code with no range check, so any value from 0 to 255 is accepted.
        /// </summary>
        private byte sex;
        /// <summary>
        /// DateTime is a value type, so an unset birth date reads as DateTime.MinValue and there is
        /// no null to mark it as missing.
        /// </summary>
        private DateTime dob;
        private string mailid;
        private string phoneno;
        private string mobileno;
        private string relationship;
        private string designation;
        private string company;
        private string defaultimageid;
        /// <summary>
        /// Also a byte with no validation, like the other coded fields above.
        /// </summary>
        private byte linktype;
        /// <summary>
        /// Typed as ContactReport, which is a different type from this class, so the reporting link
        /// points at that type's records.
        /// </summary>
        private ContactReport reportingto;
        #endregion

        #region Getters/Setters
        public virtual int Id
        {
            get { return id; }
            set { id = value; }
        }
        public virtual EntityReport Entity
        {
            get { return entity; }
            set { entity = value; }
        }
        public virtual int ObjectId
        {
            get { return objectid; }
            set { objectid = value; }
        }
        public virtual byte ContactNature
        {
            get { return contactnature; }
            set { contactnature = value; }
        }
        public virtual string Name
        {
            get { return name; }
            set { name = value; }
        }
        public virtual string FirstName
        {
            get { return firstname; }
            set { firstname = value; }
        }
        public virtual string MiddleName
        {
            get { return middlename; }
            set { middlename = value; }
        }
        public virtual string LastName
        {
            get { return lastname; }
            set { lastname = value; }
        }
        public virtual string Salutation
        {
            get { return salutation; }
            set { salutation = value; }
        }
        public virtual byte Sex
        {
            get { return sex; }
            set { sex = value; }
        }
        public virtual DateTime Dob
        {
            get { return dob; }
            set { dob = value; }
        }
        public virtual string MailId
        {
            get { return mailid; }
            set { mailid = value; }
        }
        public virtual string PhoneNo
        {
            get { return phoneno; }
            set { phoneno = value; }
        }
        public virtual string MobileNo
        {
            get { return mobileno; }
            set { mobileno = value; }
        }
        public virtual string RelationShip
        {
            get { return relationship; }
            set { relationship = value; }
        }
        public virtual string Designation
        {
            get { return designation; }
            set { designation = value; }
        }
        public virtual string Company
        {
            get { return company; }
            set { company = value; }
        }
        public virtual string DefaultImageId
        {
            get { return defaultimageid; }
            set { defaultimageid = value; }
        }
        public virtual byte LinkType
        {
            get { return linktype; }
            set { linktype = value; }
        }
        public virtual ContactReport ReportingTo
        {
            // Returns the stored reference itself, so changes made through it are seen by every
            // holder of the same object.
            get { return reportingto; }
            set { reportingto = value; }
        }
        #endregion
    }
}
