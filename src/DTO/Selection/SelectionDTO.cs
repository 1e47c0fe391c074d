/*
 * Holds one selection record linking a job to an applicant, with the applicant's profile and data
 * source, an employee, the current selection stage and step, a reason, and a version and score. It
 * is a mutable class of private fields behind get/set properties that store values unchanged.
 * Being a reference type, every holder of the same instance sees a change made through any of
 * them. Several fields start with sentinels, "NONE" for text and -1 for the stage and step ids, so
 * a new instance reports those until a caller overwrites them. The remaining fields start at zero
 * or null.
 */
namespace Evrenia.PayrollDAL.DTO.Selection
{
    /// <summary>
    /// No constructor is declared, so the implicit parameterless one runs the field initializers
    /// first, and an object initializer can then override any of them. Setting a sentinel field to
    /// null replaces "NONE" with null; nothing restores the default afterwards.
    /// </summary>
    public class SelectionDTO
    {
        private int selectionid;
        private int jobid;
        private string jobnumber;
        private string jobtitle;
        private string jobdescription;
        /// <summary>
        /// selectiontype is a byte holding 0 to 255. The class gives no meaning to its values and
        /// accepts any of them.
        /// </summary>
        private byte selectiontype;
        private int applicantid;
        private string applicantapplicantname;
        private string applicantmobile;
        private string applicantmailid;
        private string applicantfathername;
        private string applicanteducational;
        private string applicantcurrentemployer;
        private string applicanttotalexperience;
        /// <summary>
        /// ApplicantRelavantExperience starts as "NONE", while the neighbouring
        /// ApplicantTotalExperience starts null. Code that tests for a missing value must compare
        /// each field with its own starting value.
        /// </summary>
        private string applicantrelavantexperience = "NONE";
        private string applicantalternatemobile;
        private string applicantkeyskills;
        /// <summary>
        /// applicantstatus is a byte with no initializer, so it reads 0 until set.
        /// </summary>
        private byte applicantstatus;
        private int applicantdatasourceid;
        private string applicantdatasourcecode;
        private string applicantdatasourcename;
        private int employeeid;
        private string employeecode;
        private string employeename;
        /// <summary>
        /// selectionstatus is a byte like applicantstatus, but the two are separate fields. Setting
        /// one never changes the other.
        /// </summary>
        private byte selectionstatus;
        /// <summary>
        /// -1 marks the stage id as unset, while the stage code and name use "NONE" for the same
        /// purpose, so a new instance starts with the three consistent. They only stay consistent
        /// if callers set all three together.
        /// </summary>
        private int selectionstageid = -1;
        private string selectionstagecode = "NONE";
        private string selectionstagename = "NONE";
        /// <summary>
        /// The field is spelled selectoinstepid. Only the SelectionStepId property touches it, so
        /// the spelling is not visible outside the class.
        /// </summary>
        private int selectoinstepid = -1;
        private string selectionstepcode = "NONE";
        private string selectionstepname = "NONE";
        /// <summary>
        /// reasonid has no initializer and starts at 0, unlike the stage and step ids. For a
        /// reason, 0 rather than -1 is what an unset value looks like, and reasoncode and
        /// reasonname start null rather than "NONE".
        /// </summary>
        private int reasonid;
        private string reasoncode;
        private string reasonname;
        /// <summary>
        /// Remarks reads "NONE" on a new instance, not null, so a check for null alone does not
        /// detect missing remarks.
        /// </summary>
        private string remarks = "NONE";
        /// <summary>
        /// selectionversion is a short, so it ranges from -32768 to 32767. An int version above
        /// 32767 must be cast down by the caller and wraps in an unchecked context.
        /// </summary>
        private short selectionversion;
        /// <summary>
        /// currentposition and institute both start as "NONE", matching the other text sentinels in
        /// this class.
        /// </summary>
        private string currentposition = "NONE";
        private string institute = "NONE";
        /// <summary>
        /// score is a byte, so it cannot be negative or exceed 255.
        /// </summary>
        private byte score;


        public int SelectionId
        {
            get
            {
                return selectionid;
            }
            set
            {
                selectionid = value;
            }
        }
        public int JobId
        {
            get
            {
                return jobid;
            }
            set
            {
                jobid = value;
            }
        }
        public string JobNumber
        {
            get
            {
                return jobnumber;
            }
            set
            {
                jobnumber = value;
            }
        }
        public string JobTitle
        {
            get
            {
                return jobtitle;
            }
            set
            {
                jobtitle = value;
            }
        }
        public string JobDescription
        {
            get
            {
                return jobdescription;
            }
            set
            {
                jobdescription = value;
            }
        }
        public byte SelectionType
        {
            get
            {
                return selectiontype;
            }
            set
            {
                selectiontype = value;
            }
        }
        public int ApplicantId
        {
            get
            {
                return applicantid;
            }
            set
            {
                applicantid = value;
            }
        }
        public string ApplicantApplicantName
        {
            get
            {
                return applicantapplicantname;
            }
            set
            {
                applicantapplicantname = value;
            }
        }
        public string ApplicantMobile
        {
            get
            {
                return applicantmobile;
            }
            set
            {
                applicantmobile = value;
            }
        }
        public string ApplicantMailId
        {
            get
            {
                return applicantmailid;
            }
            set
            {
                applicantmailid = value;
            }
        }
        public string ApplicantFatherName
        {
            get
            {
                return applicantfathername;
            }
            set
            {
                applicantfathername = value;
            }
        }
        public string ApplicantEducational
        {
            get
            {
                return applicanteducational;
            }
            set
            {
                applicanteducational = value;
            }
        }
        public string ApplicantCurrentEmployer
        {
            get
            {
                return applicantcurrentemployer;
            }
            set
            {
                applicantcurrentemployer = value;
            }
        }
        public string ApplicantTotalExperience
        {
            get
            {
                return applicanttotalexperience;
            }
            set
            {
                applicanttotalexperience = value;
            }
        }
        /// <summary>
        /// Returns "NONE" until a value is assigned, because the backing field carries that
        /// initializer.
        /// </summary>
        public string ApplicantRelavantExperience
        {
            get
            {
                return applicantrelavantexperience;
            }
            set
            {
                applicantrelavantexperience = value;
            }
        }
        public string ApplicantAlternateMobile
        {
            get
            {
                return applicantalternatemobile;
            }
            set
            {
                applicantalternatemobile = value;
            }
        }
        public string ApplicantKeySkills
        {
            get
            {
                return applicantkeyskills;
            }
            set
            {
                applicantkeyskills = value;
            }
        }
        public byte ApplicantStatus
        {
            get
            {
                return applicantstatus;
            }
            set
            {
                applicantstatus = value;
            }
        }
        public int ApplicantDataSourceId
        {
            get
            {
                return applicantdatasourceid;
            }
            set
            {
                applicantdatasourceid = value;
            }
        }
        public string ApplicantDataSourceCode
        {
            get
            {
                return applicantdatasourcecode;
            }
            set
            {
                applicantdatasourcecode = value;
            }
        }
        public string ApplicantDataSourceName
        {
            get
            {
                return applicantdatasourcename;
            }
            set
            {
                applicantdatasourcename = value;
            }
        }
        public int EmployeeId
        {
            get
            {
                return employeeid;
            }
            set
            {
                employeeid = value;
            }
        }
        public string EmployeeCode
        {
            get
            {
                return employeecode;
            }
            set
            {
                employeecode = value;
            }
        }
        public string EmployeeName
        {
            get
            {
                return employeename;
            }
            set
            {
                employeename = value;
            }
        }       
        public byte SelectionStatus
        {
            get
            {
                return selectionstatus;
            }
            set
            {
                selectionstatus = value;
            }
        }
        public int SelectionStageId
        {
            get
            {
                return selectionstageid;
            }
            set
            {
                selectionstageid = value;
            }
        }
        public string SelectionStageCode
        {
            get
            {
                return selectionstagecode;
            }
            set
            {
                selectionstagecode = value;
            }
        }
        public string SelectionStageName
        {
            get
            {
                return selectionstagename;
            }
            set
            {
                selectionstagename = value;
            }
        }
        /// <summary>
        /// Reads and writes selectoinstepid, which starts at -1, so an unset step id reads -1.
        /// </summary>
        public int SelectionStepId
        {
            get
            {
                return selectoinstepid;
            }
            set
            {
                selectoinstepid = value;
            }
        }
        public string SelectionStepCode
        {
            get
            {
                return selectionstepcode;
            }
            set
            {
                selectionstepcode = value;
            }
        }
        public string SelectionStepName
        {
            get
            {
                return selectionstepname;
            }
            set
            {
                selectionstepname = value;
            }
        }
        /// <summary>
        /// Returns 0 when no reason has been assigned.
        /// </summary>
        public int ReasonId
        {
            get
            {
                return reasonid;
            }
            set
            {
                reasonid = value;
            }
        }
        public string ReasonCode
        {
            get
            {
                return reasoncode;
            }
            set
            {
                reasoncode = value;
            }
        }
        public string ReasonName
        {
            get
            {
                return reasonname;
            }
            set
            {
                reasonname = value;
            }
        }
        public string Remarks
        {
            get
            {
                return remarks;
            }
            set
            {
                remarks = value;
            }
        }
        /// <summary>
        /// Stored as short; see the range note on its field.
        /// </summary>
        public short SelectionVersion
        {
            get
            {
                return selectionversion;
            }
            set
            {
                selectionversion = value;
            }
        }
        public string CurrentPosition
        {
            get
            {
                return currentposition;
            }
            set
            {
                currentposition = value;
            }
        }
        public string Institute
        {
            get
            {
                return institute;
            }
            set
            {
                institute = value;
            }
        }
        /// <summary>
        /// The selection process row stores its score as decimal, so copying one into this property
        /// needs an explicit conversion. That conversion truncates toward zero, turning 87.6 into
        /// 87, and throws OverflowException for values outside 0 to 255, such as 300.
        /// </summary>
        public byte Score
        {
            get
            {
                return score;
            }
            set
            {
                score = value;
            }
        }
    }
}
