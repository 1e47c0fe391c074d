/*
 * Holds one row of a paginated report that pairs a job with an applicant's selection record, as
 * plain mutable fields behind get/set properties. Job details, applicant details, selection
 * progress (type, stage, step, score, remarks) and a four-line address sit side by side. Each
 * property reads or writes one backing field directly, and nothing computes, validates or links
 * values. Consistency between the ids and the descriptive fields therefore rests on whatever fills
 * the object. Unset members keep their C# defaults.
 */
namespace Evrenia.PayrollDAL.DTO.Applicant
{
    using System;

    using Evrenia.DevadminDAL.DTO.Base;

    /// <summary>
    /// Inherits ReportPaginationDTO and adds no constructor, so every field below starts at its
    /// default until a caller sets it.
    /// </summary>
    public class JOBVSApplicantReportDTO : ReportPaginationDTO
    {
        #region Private Properties

        /// <summary>
        /// Selection, applicant and job ids are ints defaulting to 0; they are independent, so
        /// nothing here checks that the selection refers to this applicant and job.
        /// </summary>
        private int selectionid;
        private int applicantid;
        private int jobid;

        private string jobnumber;
        
        /// <summary>
        /// Job, reference, start and end dates are non-nullable DateTime values, so an unset date
        /// reads as DateTime.MinValue rather than null.
        /// </summary>
        private DateTime jobdate;

        private string referencenumber;
        
        private DateTime referencedate;
        
        private string jobtitle;
        
        private string jobtype;
        
        private string jobstatus ;
        
        private string departmentname ;
        
        private string designation ;
        
        private string designationlevel;
        
        private string jobfunction ;
        
        private string hrmanagername ;
        
        private string hrinchargename ;
        
        private string educationlevel ;
        
        private DateTime startdate ;
        
        private DateTime enddate ;
        
        /// <summary>
        /// Held as a decimal, so a fractional count is accepted; no rounding or minimum is applied.
        /// </summary>
        private decimal noofrecruitments;
                
        private string remarks;

        private string grade;

        /// <summary>
        /// Kept apart from firstname, middlename and lastname; nothing combines the parts into this
        /// field.
        /// </summary>
        private string applicantname;

        private string firstname;

        private string middlename;

        private string lastname;

        /// <summary>
        /// Employee code and name sit alongside the applicant fields; this class keeps no relation
        /// between them.
        /// </summary>
        private string employeecode;

        private string employeename;

        private string selectiontype;

        private string mobileno;

        private string alternatemobile;
        
        private string mailid;

        private string alternatemailid;
        
        private string sex;
        
        /// <summary>
        /// Birth date defaults to DateTime.MinValue when not assigned.
        /// </summary>
        private DateTime dob ;
        
        private string education ;
        
        private string keyskills ;
        
        /// <summary>
        /// Experience values are text, so units and formats are whatever the caller supplies.
        /// </summary>
        private string relevantexperience ;
        
        private string totalexperience;
        
        private string applicantstatus ;
        
        private string selectionremarks;

        private string stagename;

        private string stepname;

        /// <summary>
        /// Score is a decimal defaulting to 0, so an unscored selection and a score of zero look
        /// the same.
        /// </summary>
        private decimal score;

        private string empsalutation;

        /// <summary>
        /// The four address lines and zip code carry no city or state fields in this class.
        /// </summary>
        private string line1;

        private string line2;

        private string line3;

        private string line4;

        private string zipcode;

        /// <summary>
        /// Primary and secondary contacts are separate from mobileno, mailid and their alternates;
        /// none is copied into another.
        /// </summary>
        private string primaryemailid;

        private string primarymobile;

        private string secondarymailid;

        private string secondarymobile;

        /// <summary>
        /// Reporting time and the call date are strings, unlike jobdate, so they keep whatever text
        /// format is assigned and need parsing before any date arithmetic.
        /// </summary>
        private string reporttingtime;

        private string calljobdate;
        #endregion
        #region Properties
        /// <summary>
        /// Every property below returns and overwrites its backing field directly. Their order
        /// differs from the field order, which has no effect on the stored values.
        /// </summary>
        public int ApplicantId
        {
            get { return applicantid; }
            set { applicantid = value; }
        }
        public int SelectionId
        {
            get { return selectionid; }
            set { selectionid = value; }
        }





        public int JobId
        {
            get { return jobid;}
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

        public string ReferenceNumber
        {
            get { return referencenumber; }
            set { referencenumber = value; }
        }

        public DateTime ReferenceDate
        {
            get { return referencedate; }
            set { referencedate = value; }
        }

        public string JobTitle
        {
            get { return jobtitle; }
            set { jobtitle = value; }
        }

        public string JobType
        {
            get { return jobtype; }
            set { jobtype = value; }
        }

        public string JobStatus
        {
            get { return jobstatus; }
            set { jobstatus = value; }
        }
        public string DepartmentName
        {
            get { return departmentname; }
            set { departmentname = value; }
        }
        public string Designation
        {
            get { return designation; }
            set { designation = value; }
        }
        public string DesignationLevel
        {
            get { return designationlevel; }
            set { designationlevel = value; }
        }

        public string JobFunction
        {
            get { return jobfunction; }
            set { jobfunction = value; }
        }
        public string HRManagerName
        {
            get { return hrmanagername; }
            set { hrmanagername = value; }
        }
        public string HrInchargeName
        {
            get { return hrinchargename; }
            set { hrinchargename = value; }
        }
        public string EducationLevel
        {
            get { return educationlevel; }
            set { educationlevel = value; }
        }
        public DateTime StartDate
        {
            get { return startdate; }
            set { startdate = value; }
        }
        public DateTime EndDate
        {
            get { return enddate; }
            set { enddate = value; }
        }
        /// <summary>
        /// Returns the decimal count as stored, with no conversion to a whole number.
        /// </summary>
        public decimal NoOfRecruitments
        {
            get { return noofrecruitments; }
            set { noofrecruitments = value; }
        }
        

        public string Remarks
        {
            get { return remarks; }
            set { remarks = value; }
        }

        public string Grade
        {
            get { return grade; }
            set { grade = value; }
        }


        /// <summary>
        /// Setting ApplicantName leaves FirstName, MiddleName and LastName untouched, and the
        /// reverse is also true.
        /// </summary>
        public string ApplicantName
        {
            get { return applicantname; }
            set { applicantname = value; }
        }

        public string FirstName
        {
            get { return firstname; }
            set { firstname = value; }
        }

        public string MiddleName
        {
            get { return middlename; }
            set { middlename = value; }
        }
        public string LastName
        {
            get { return lastname; }
            set { lastname = value; }
        }

        public string EmployeeCode
        {
            get { return employeecode; }
            set { employeecode = value; }
        }

        /// <summary>
        /// EmployeeName is independent of ApplicantName; each holds only its own field.
        /// </summary>
        public string EmployeeName
        {
            get { return employeename; }
            set { employeename = value; }
        }
        public string SelectionType
        {
            get { return selectiontype; }
            set { selectiontype = value; }
        }

        public string MobileNo
        {
            get { return mobileno; }
            set { mobileno = value; }
        }

        public string AlterNateMobile
        {
            get { return alternatemobile; }
            set { alternatemobile = value; }
        }

        public string MailId
        {
            get { return mailid; }
            set { mailid = value; }
        }

        public string AlterNateMailId
        {
            get { return alternatemailid; }
            set { alternatemailid = value; }
        }

        public string Sex
        {
            get { return sex; }
            set { sex = value; }
        }

        /// <summary>
        /// Returns the stored date as is; no age is computed here.
        /// </summary>
        public DateTime DOB
        {
            get { return dob; }
            set { dob = value; }
        }

        public string Education
        {
            get { return education; }
            set { education = value; }
        }

        public string KeySkills
        {
            get { return keyskills; }
            set { keyskills = value; }
        }

        public string RelevantExperience
        {
            get { return relevantexperience; }
            set { relevantexperience = value; }
        }

        public string TotalExperience
        {
            get { return totalexperience; }
            set { totalexperience = value; }
        }
        public string ApplicantStatus
        {
            get { return applicantstatus; }
            set { applicantstatus = value; }
        }

        public string SelectionRemarks
        {
            get { return selectionremarks; }
            set { selectionremarks = value; }
        }
        public string StageName
        {
            get { return stagename; }
            set { stagename = value; }
        }
        public string StepName
        {
            get { return stepname; }
            set { stepname = value; }
        }
        /// <summary>
        /// Returns the score unchanged; no range is enforced on set.
        /// </summary>
        public decimal Score
        {
            get { return score; }
            set { score = value; }
        }
        public string EmpSalutation
        {
            get { return empsalutation; }
            set { empsalutation = value; }
        }
        public string Line1
        {
            get { return line1; }
            set { line1 = value; }
        }
        public string Line2
        {
            get { return line2; }
            set { line2 = value; }
        }
        public string Line3
        {
            get { return line3; }
            set { line3 = value; }
        }
        public string Line4
        {
            get { return line4; }
            set { line4 = value; }
        }
        /// <summary>
        /// ZIPCode is the accessor for the zipcode field; it is a string, so leading zeros are
        /// preserved.
        /// </summary>
        public string ZIPCode
        {
            get { return zipcode; }
            set { zipcode = value; }
        }
        public string PrimaryEmailId
        {
            get { return primaryemailid; }
            set { primaryemailid = value; }
        }
        public string PrimaryMobile
        {
            get { return primarymobile; }
            set { primarymobile = value; }
        }
        public string SecondaryMailId
        {
            get { return secondarymailid; }
            set { secondarymailid = value; }
        }
        public string SecondaryMobile
        {
            get { return secondarymobile; }
            set { secondarymobile = value; }
        }
        /// <summary>
        /// Returns the time as plain text; nothing parses or validates it.
        /// </summary>
        public string ReporttingTime
        {
            get { return reporttingtime; }
            set { reporttingtime = value; }
        }
        /// <summary>
        /// CallJOBDate wraps the string calljobdate, which is separate from the DateTime JobDate;
        /// setting one does not update the other.
        /// </summary>
        public string CallJOBDate
        {
            get { return calljobdate; }
            set { calljobdate = value; }
        }
        #endregion

    }
}
