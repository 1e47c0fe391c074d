/*
 * Holds one applicant row for a selection picklist as a mutable struct. It pairs the applicant's
 * contact details with the current selection stage, the selection status and the hiring manager
 * and hiring in-charge, each given as an id, a code and a name. Each property returns exactly what
 * its setter last stored, with no validation or derived value. Because this is a value type,
 * assigning it, passing it to a method or reading it out of a collection copies every field. A
 * change made through a copy does not reach the original, so an element of a List of this type
 * must be read out, changed and written back.
 */
namespace Evrenia.PayrollDAL.DTO.Selection
{
    /// <summary>
    /// A struct has no null state of its own. Both default and new() give ApplicantId, SelectionId,
    /// SelectionStageId, HiringManagerId and HiringInchargeId the value zero, and SelectionStatus
    /// also reads zero. Every string reads null. A consumer therefore cannot tell an id that was
    /// never set from one that was stored as zero.
    /// </summary>
    public struct SelectionApplicantPicklistDTO
    {
        /// <summary>
        /// These backing fields are private, so only the matching property below reads or writes
        /// each one. Renaming a property does not require changing its field.
        /// </summary>
        private int applicantid;
        private string applicantapplicantname;
        private string applicantfathername;
        private string applicantmailid;
        private string applicantalternatemailId;
        private string applicantmobile;
        private string applicantalternatemobile;
        private int selectionid;
        private int selectionstageId;
        private string selectionstagecode;
        private string selectionstagename;
        private byte selectionstatus;
        private int hiringmanagerid;
        private string hiringmanagercode;
        private string hiringmanagername;
        /// <summary>
        /// The hiring in-charge group mirrors the hiring manager group, but the two are stored
        /// independently. Nothing checks that a code and name belong to the id stored beside them.
        /// </summary>
        private int hiringinchargeid;
        private string hiringinchargecode;
        private string hiringinchargename;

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
        /// <summary>
        /// The setter keeps the reference it is given, whether null, empty or any other text. No
        /// trimming or length check is applied.
        /// </summary>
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
        public string ApplicantAlternateMailId
        {
            get
            {
                return applicantalternatemailId;
            }
            set
            {
                applicantalternatemailId = value;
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
        public int SelectionStageId
        {
            get
            {
                return selectionstageId;
            }
            set
            {
                selectionstageId = value;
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
        /// The value is a byte, so it can only be 0 to 255. A caller holding an int must cast it
        /// down, and in an unchecked context the cast wraps: 256 becomes 0 and 300 becomes 44.
        /// </summary>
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
        public int HiringManagerId
        {
            get
            {
                return hiringmanagerid;
            }
            set
            {
                hiringmanagerid = value;
            }
        }
        public string HiringManagerCode
        {
            get
            {
                return hiringmanagercode;
            }
            set
            {
                hiringmanagercode = value;
            }
        }
        public string HiringManagerName
        {
            get
            {
                return hiringmanagername;
            }
            set
            {
                hiringmanagername = value;
            }
        }
        public int HiringInchargeId
        {
            get
            {
                return hiringinchargeid;
            }
            set
            {
                hiringinchargeid = value;
            }
        }
        public string HiringInchargeCode
        {
            get
            {
                return hiringinchargecode;
            }
            set
            {
                hiringinchargecode = value;
            }
        }
        public string HiringInchargeName
        {
            get
            {
                return hiringinchargename;
            }
            set
            {
                hiringinchargename = value;
            }
        }
    }
}
