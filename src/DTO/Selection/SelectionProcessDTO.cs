/*
 * Carries one flattened row of a job's selection process for reporting. It combines job, work-type
 * detail, stage, step, task, action and success-status values in a single object. It derives from
 * ReportPaginationDTO, so each instance also carries whatever that base class declares. Its own
 * members are private fields behind get/set properties that store and return values unchanged. No
 * field has an initializer, so unset numbers read zero, strings read null and TaskDate reads
 * DateTime.MinValue.
 */
using System;
using Evrenia.DevadminDAL.DTO.Base;

namespace Evrenia.PayrollDAL.DTO.Selection
{
    /// <summary>
    /// Nothing here links the groups to one another. A stage id and a step id on the same instance
    /// are stored independently, and no property checks that a step belongs to its stage or a task
    /// to its job.
    /// </summary>
    public class SelectionProcessDTO : ReportPaginationDTO
    {
        //JOB
        private int jobid;
        /// <summary>
        /// The job number and title are kept as text beside the numeric JobId, and no lookup keeps
        /// them in step.
        /// </summary>
        private string jobnumber;
        private string jobtitle;
        private string jobdescription;
        /// <summary>
        /// selectionprocess is plain text with no id of its own, unlike the stage, step and task
        /// groups.
        /// </summary>
        private string selectionprocess;

        //WORKTYPEDETAIL
        private int worktypedetailid;
        /// <summary>
        /// slno is a short ranging from -32768 to 32767, while StepSlNo is a long. Copying a step
        /// sequence number into SlNo needs an explicit cast that wraps for values beyond the short
        /// range.
        /// </summary>
        private short slno;
        private string worktypedescription;

        //STAGE
        private int stageid;
        private string stagecode;
        private string stagename;

        //STEP
        private long stepslno;
        private int stepid;
        private string stepcode;
        private string stepname;

        //TASK
        private int taskid;
        private string tasknumber;
        private string taskname;
        /// <summary>
        /// fromtaskname holds an int, not text. Only a numeric value can be assigned to
        /// FromTaskName.
        /// </summary>
        private int fromtaskname;
        /// <summary>
        /// DateTime is a value type, so an unset TaskDate reads DateTime.MinValue rather than null.
        /// Code that needs to detect a missing date has to compare against that value.
        /// </summary>
        private DateTime taskdate;
        /// <summary>
        /// plannedduration and actionduration are decimals stored exactly as given. The class fixes
        /// no unit and does not compare the planned duration with the actual one.
        /// </summary>
        private decimal plannedduration;
        /// <summary>
        /// taskstatus is a byte from 0 to 255. The class defines no named values for it.
        /// </summary>
        private byte taskstatus;
        /// <summary>
        /// The employee id, code and name sit together, but setting the id does not fill in the
        /// code or name.
        /// </summary>
        private int employeeid;
        private string employeecode;
        private string employeename;

        //ACTION
        private byte actiontype;
        /// <summary>
        /// remarks has no initializer here, so it reads null on a new instance, whereas
        /// SelectionDTO starts its remarks at "NONE".
        /// </summary>
        private string remarks;

        //SUCESSSTATUS
        private int sucessstatus;
        private string sucessstatuscode;
        private string sucessstatusname;
        /// <summary>
        /// score is a decimal, so a fractional score such as 7.5 keeps its fraction.
        /// SelectionDTO.Score is a byte, so the same value truncates to 7 when converted into it.
        /// </summary>
        private decimal score;
        private decimal actionduration;

      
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
        public string SelectionProcess
        {
            get
            {
                return selectionprocess;
            }
            set
            {
                selectionprocess = value;
            }
        }
        public int WorkTypeDetailId
        {
            get
            {
                return worktypedetailid;
            }
            set
            {
                worktypedetailid = value;
            }
        }
        public short SlNo
        {
            get
            {
                return slno;
            }
            set
            {
                slno = value;
            }
        }
        public string WorkTypeDescription
        {
            get
            {
                return worktypedescription;
            }
            set
            {
                worktypedescription = value;
            }
        }      
        public int StageId
        {
            get
            {
                return stageid;
            }
            set
            {
                stageid = value;
            }
        }
        public string StageCode
        {
            get
            {
                return stagecode;
            }
            set
            {
                stagecode = value;
            }
        }
        public string StageName
        {
            get
            {
                return stagename;
            }
            set
            {
                stagename = value;
            }
        }

        /// <summary>
        /// StepSlNo is a long. Its range differs from SlNo's, as noted on the slno field.
        /// </summary>
        public long StepSlNo
        {
            get
            {
                return stepslno;
            }
            set
            {
                stepslno = value;
            }
        }
        public int StepId
        {
            get
            {
                return stepid;
            }
            set
            {
                stepid = value;
            }
        }
        public string StepCode
        {
            get
            {
                return stepcode;
            }
            set
            {
                stepcode = value;
            }
        }
        public string StepName
        {
            get
            {
                return stepname;
            }
            set
            {
                stepname = value;
            }
        }

        public int TaskId
        {
            get
            {
                return taskid;
            }
            set
            {
                taskid = value;
            }
        }
        public string TaskNumber
        {
            get
            {
                return tasknumber;
            }
            set
            {
                tasknumber = value;
            }
        }
        public string TaskName
        {
            get
            {
                return taskname;
            }
            set
            {
                taskname = value;
            }
        }
        public int FromTaskName
        {
            get
            {
                return fromtaskname;
            }
            set
            {
                fromtaskname = value;
            }
        }
        public DateTime TaskDate
        {
            get
            {
                return taskdate;
            }
            set
            {
                taskdate = value;
            }
        }
        public decimal PlannedDuration
        {
            get
            {
                return plannedduration;
            }
            set
            {
                plannedduration = value;
            }
        }
        public byte TaskStatus
        {
            get
            {
                return taskstatus;
            }
            set
            {
                taskstatus = value;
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
        public byte ActionType
        {
            get
            {
                return actiontype;
            }
            set
            {
                actiontype = value;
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
        public int SucessStatus
        {
            get
            {
                return sucessstatus;
            }
            set
            {
                sucessstatus = value;
            }
        }
        public string SucessStatusCode
        {
            get
            {
                return sucessstatuscode;
            }
            set
            {
                sucessstatuscode = value;
            }
        }
        public string SucessStatusName
        {
            get
            {
                return sucessstatusname;
            }
            set
            {
                sucessstatusname = value;
            }
        }
        public decimal Score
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
        public decimal ActionDuration
        {
            get
            {
                return actionduration;
            }
            set
            {
                actionduration = value;
            }
        }
    }
}
