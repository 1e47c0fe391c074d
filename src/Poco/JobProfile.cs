/*
 * Holds a job profile header and its detail rows, both marked for runtime serialization. The
 * header names a department, designations, a Job and employees over a date range. It also holds a
 * list of JobProfileDetail rows that each point back to it. Each row carries a detail type, a
 * sequence value, optional domain, section, objective, KRA and skill references, and free text.
 * All members are plain virtual properties over private fields, so keeping the row list and the
 * back-references in step is left to callers.
 */
using System;
using System.Collections.Generic;
using Evrenia.AdminDAL.Poco;
using Evrenia.DevadminDAL.Poco;
using Evrenia.FrameworkDAL.Poco.Gcm;

namespace Evrenia.PayrollDAL.Poco
{
    /// <summary>
    /// Runtime serialization follows every field of this object, including those declared in
    /// GB4Master and the objects its references reach. Each of those types must therefore be
    /// serializable too for a JobProfile to serialize.
    /// </summary>
    [Serializable]
    public class JobProfile : GB4Master
    {
        private int id;

        public virtual int Id
        {
            get { return id; }
            set { id = value; }
        }

        private string name;

        public virtual string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// Type is a raw byte code with no check; any value from 0 to 255 is accepted.
        /// </summary>
        private byte type;

        public virtual byte Type
        {
            get { return type; }
            set { type = value; }
        }

        private Department department;

        public virtual Department Department
        {
            get { return department; }
            set { department = value; }
        }

        private Gcm designation;

        public virtual Gcm Designation
        {
            get { return designation; }
            set { designation = value; }
        }

        private Gcm reportingtodesignation;

        public virtual Gcm ReportingToDesignation
        {
            get { return reportingtodesignation; }
            set { reportingtodesignation = value; }
        }

        private Job job;

        public virtual Job Job
        {
            get { return job; }
            set { job = value; }
        }

        private Employee employee;

        public virtual Employee Employee
        {
            get { return employee; }
            set { employee = value; }
        }

        private Employee reportingto;

        public virtual Employee ReportingTo
        {
            get { return reportingto; }
            set { reportingto = value; }
        }

        /// <summary>
        /// FromDate and ToDate are not compared, so a reversed range is accepted.
        /// </summary>
        private DateTime fromdate;

        public virtual DateTime FromDate
        {
            get { return fromdate; }
            set { fromdate = value; }
        }

        private DateTime todate;

        public virtual DateTime ToDate
        {
            get { return todate; }
            set { todate = value; }
        }

        private string remarks;

        public virtual string Remarks
        {
            get { return remarks; }
            set { remarks = value; }
        }

        private string summary;

        public virtual string Summary
        {
            get { return summary; }
            set { summary = value; }
        }

        /// <summary>
        /// The list is not created here, so a new profile has a null JobProfileDetailArray until
        /// one is assigned; adding a row to it does not set that row's JobProfile.
        /// </summary>
        private IList<JobProfileDetail> jobprofiledetailarray;

        public virtual IList<JobProfileDetail> JobProfileDetailArray
        {
            get { return jobprofiledetailarray; }
            set { jobprofiledetailarray = value; }
        }
    }

    [Serializable]
    public class JobProfileDetail
    {
        private int id;

        public virtual int Id
        {
            get { return id; }
            set { id = value; }
        }

        private JobProfile jobprofile;

        public virtual JobProfile JobProfile
        {
            get { return jobprofile; }
            set { jobprofile = value; }
        }

        /// <summary>
        /// DetailType is a byte stored as given. Domain, Section, Objective, KRA and Skill can all
        /// be set at once, and nothing here ties which of them apply to DetailType.
        /// </summary>
        private byte detailtype;

        public virtual byte DetailType
        {
            get { return detailtype; }
            set { detailtype = value; }
        }

        private short slno;

        public virtual short SlNo
        {
            get { return slno; }
            set { slno = value; }
        }

        private Gcm domain;

        public virtual Gcm Domain
        {
            get { return domain; }
            set { domain = value; }
        }

        private Gcm section;

        public virtual Gcm Section
        {
            get { return section; }
            set { section = value; }
        }

        private Objective objective;

        public virtual Objective Objective
        {
            get { return objective; }
            set { objective = value; }
        }

        private KRA kra;

        public virtual KRA KRA
        {
            get { return kra; }
            set { kra = value; }
        }

        private Skill skill;

        public virtual Skill Skill
        {
            get { return skill; }
            set { skill = value; }
        }

        private string particulars;

        public virtual string Particulars
        {
            get { return particulars; }
            set { particulars = value; }
        }

    }
}
