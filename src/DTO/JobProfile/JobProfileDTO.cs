/*
 * Carries one job profile record as plain data: each private field backs one public property whose
 * getter returns it and whose setter overwrites it, with no checks, conversion or side effects.
 * The record holds its own columns plus the id, code and name of the linked department,
 * designation, reporting-to designation, job, employee and reporting-to person, so a reader gets
 * display text without further lookups. Its child rows travel in the JobProfileDetailArray list of
 * JobProfileDetailDTO, which starts empty rather than null. No member depends on another, so
 * properties can be set in any order.
 */
using System;
using System.Collections.Generic;

namespace Evrenia.PayrollDAL.DTO.JobProfile
{
    public class JobProfileDTO
    {
        /// <summary>
        /// Key of the profile; an int field defaults to 0 on a new instance, so 0 is what an unset
        /// id reads as.
        /// </summary>
        private int jobprofileid;
        private string jobprofilename;
        /// <summary>
        /// Small numeric code kept as a byte, so values range from 0 to 255; this class attaches no
        /// names or checks to the values.
        /// </summary>
        private byte jobprofiletype;
        private int departmentid;
        private string departmentcode;
        private string departmentname;
        /// <summary>
        /// Designation of the profile itself, kept apart from the reporting-to designation fields
        /// that follow. Each group repeats id, code and name, and nothing here keeps the three in
        /// step, so changing an id leaves the old code and name in place until they are set too.
        /// </summary>
        private int designationid;
        private string designationcode;
        private string designationname;
        private int reportingtodesignationid;
        private string reportingtodesignationcode;
        private string reportingtodesignationname;
        private int jobid;
        private string jobnumber;
        private DateTime jobdate;
        private string jobtitle;
        private string jobdescription;
        /// <summary>
        /// Employee and reporting-to person fields follow the same id, code and name pattern as the
        /// designation groups, again with no link between the three values.
        /// </summary>
        private int employeeid;
        private string employeecode;
        private string employeename;
        private int reportingtoid;
        private string reportingtocode;
        private string reportingtoname;
        /// <summary>
        /// The from and to dates read DateTime.MinValue when never set, and nothing here requires
        /// the from date to come before the to date.
        /// </summary>
        private DateTime jobprofilefromdate;
        private DateTime jobprofiletodate;
        private string jobprofileremarks;
        private string jobprofilesummary;
        /// <summary>
        /// Sort order, status and version use narrow types (short and byte). A caller converting
        /// from wider values must keep them inside 0 to 255 for byte and -32768 to 32767 for short.
        /// </summary>
        private short jobprofilesortorder;
        private byte jobprofilestatus;
        private short jobprofileversion;
        private byte jobprofilesourcetype;
        /// <summary>
        /// Audit fields hold the ids of the creating and modifying users and the matching times,
        /// stored as given with no automatic stamping.
        /// </summary>
        private int jobprofilecreatedbyid;
        private DateTime jobprofilecreatedon;
        private int jobprofilemodifiedbyid;
        private DateTime jobprofilemodifiedon;
        /// <summary>
        /// Initialised to an empty list so a new instance can take details straight away; for
        /// example, dto.JobProfileDetailArray.Add(detail) gives Count 1 with no null check.
        /// </summary>
        private List<JobProfileDetailDTO> jobprofiledetailarray = new List<JobProfileDetailDTO>();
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
        public byte JobProfileType
        {
            get { return jobprofiletype; }
            set { jobprofiletype = value; }
        }
        public int DepartmentId
        {
            get { return departmentid; }
            set { departmentid = value; }
        }
        public string DepartmentCode
        {
            get { return departmentcode; }
            set { departmentcode = value; }
        }
        public string DepartmentName
        {
            get { return departmentname; }
            set { departmentname = value; }
        }
        public int DesignationId
        {
            get { return designationid; }
            set { designationid = value; }
        }
        public string DesignationCode
        {
            get { return designationcode; }
            set { designationcode = value; }
        }
        public string DesignationName
        {
            get { return designationname; }
            set { designationname = value; }
        }
        public int ReportingToDesignationId
        {
            get { return reportingtodesignationid; }
            set { reportingtodesignationid = value; }
        }
        public string ReportingToDesignationCode
        {
            get { return reportingtodesignationcode; }
            set { reportingtodesignationcode = value; }
        }
        public string ReportingToDesignationName
        {
            get { return reportingtodesignationname; }
            set { reportingtodesignationname = value; }
        }
        public int JobId
        {
            get { return jobid; }
            set { jobid = value; }
        }
        public string JobNumber
        {
            get { return jobnumber; }
            set { jobnumber = value; }
        }
        public DateTime JobDate
        {
            get { return jobdate; }
            set { jobdate = value; }
        }
        public string JobTitle
        {
            get { return jobtitle; }
            set { jobtitle = value; }
        }
        public string JobDescription
        {
            get { return jobdescription; }
            set { jobdescription = value; }
        }
        public int EmployeeId
        {
            get { return employeeid; }
            set { employeeid = value; }
        }
        public string EmployeeCode
        {
            get { return employeecode; }
            set { employeecode = value; }
        }
        public string EmployeeName
        {
            get { return employeename; }
            set { employeename = value; }
        }
        public int ReportingToId
        {
            get { return reportingtoid; }
            set { reportingtoid = value; }
        }
        public string ReportingToCode
        {
            get { return reportingtocode; }
            set { reportingtocode = value; }
        }
        public string ReportingToName
        {
            get { return reportingtoname; }
            set { reportingtoname = value; }
        }
        public DateTime JobProfileFromDate
        {
            get { return jobprofilefromdate; }
            set { jobprofilefromdate = value; }
        }
        public DateTime JobProfileToDate
        {
            get { return jobprofiletodate; }
            set { jobprofiletodate = value; }
        }
        public string JobProfileRemarks
        {
            get { return jobprofileremarks; }
            set { jobprofileremarks = value; }
        }
        public string JobProfileSummary
        {
            get { return jobprofilesummary; }
            set { jobprofilesummary = value; }
        }
        public short JobProfileSortOrder
        {
            get { return jobprofilesortorder; }
            set { jobprofilesortorder = value; }
        }
        public byte JobProfileStatus
        {
            get { return jobprofilestatus; }
            set { jobprofilestatus = value; }
        }
        public short JobProfileVersion
        {
            get { return jobprofileversion; }
            set { jobprofileversion = value; }
        }
        public byte JobProfileSourceType
        {
            get { return jobprofilesourcetype; }
            set { jobprofilesourcetype = value; }
        }
        public int JobProfileCreatedById
        {
            get { return jobprofilecreatedbyid; }
            set { jobprofilecreatedbyid = value; }
        }
        public DateTime JobProfileCreatedOn
        {
            get { return jobprofilecreatedon; }
            set { jobprofilecreatedon = value; }
        }
        public int JobProfileModifiedById
        {
            get { return jobprofilemodifiedbyid; }
            set { jobprofilemodifiedbyid = value; }
        }
        public DateTime JobProfileModifiedOn
        {
            get { return jobprofilemodifiedon; }
            set { jobprofilemodifiedon = value; }
        }
        /// <summary>
        /// The getter returns the same list instance, so adding or removing through it changes this
        /// object. The setter replaces the instance wholesale and accepts null, after which reads
        /// return null.
        /// </summary>
        public List<JobProfileDetailDTO> JobProfileDetailArray
        {
            get { return jobprofiledetailarray; }
            set { jobprofiledetailarray = value; }
        }
    }
}
