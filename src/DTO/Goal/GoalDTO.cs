/*
 * Holds one goal record for an employee, combining the goal's own fields with names and codes of
 * linked records such as the KRA, task, objective, parent goal, list-of-values type and appraisal
 * form. Most properties simply read and write a backing field. Five coded byte properties also set
 * a matching name string in their setters, by casting the byte to an enum from the imported
 * namespace and calling ToString. Because the derived names are ordinary settable properties too,
 * a code and its name can disagree: whichever is assigned last decides what the name reads.
 */
using System;
using Jallario.DevadminDAL.DTO.Enum;

namespace Evrenia.PayrollDAL.DTO.Goal
{
    ///<summary>
    ///Class GoalDTO
    ///</summary>
    public class GoalDTO
    {
        /// <summary>
        /// Empty; all defaults come from the field initializers, which run before this body.
        /// </summary>
        public GoalDTO()
        {
        }
        /// <summary>
        /// GoalId, EmployeeId and KRAId start at 0, whereas the other linked ids below start at -1.
        /// </summary>
        private int goalid = 0;
        private string goalname;
        private string goaldescription;
        private int employeeid = 0;
        private string employeecode;
        private string employeename;
        private int kraid = 0;
        private string kraname;
        private string kradescription;
        private DateTime goalplandate;
        /// <summary>
        /// Backing field for GoalGoalOStatus, separate from goalstatus; only this one drives
        /// GoalGoalStatusName.
        /// </summary>
        private byte goalgoalostatus = 0;
        /// <summary>
        /// The five name fields start null and are filled only when their code setters run. A new
        /// object therefore reports null names even though each code byte is 0.
        /// </summary>
        private string goalgoalstatusname;
        private string goallevelname;
        private double goalpercentage = 0;
        private string goalremarks;
        private byte goalsourcetype = 0;
        private short goalsortorder = 0;
        private byte goalstatus = 0;
        private short goalversion = 0;
        private int goalcreatedbyid = 0;
        private DateTime goalcreatedon;
        private string goalcreatedbyname;
        private int goalmodifiedbyid = 0;
        private DateTime goalmodifiedon;
        private string goalmodifiedbyname;
        private string goalforperiodtypename;
        private double goalweightage = 0;
        private byte goalforlevel = 0;
        /// <summary>
        /// Starts at -1, as do forperiodid, taskid, objectiveid, parentgoalid, lovtypeid and
        /// appraisalformid, so a fresh object can be told from one whose id was set to 0.
        /// </summary>
        private int forobjectid = -1;
        private string forobjectname;
        private byte goalforperiodtype = 0;
        private int forperiodid = -1;
        private string forperiodname;
        /// <summary>
        /// Unset DateTime fields hold DateTime.MinValue rather than null, so an unset date cannot
        /// be told apart from that value.
        /// </summary>
        private DateTime subperiodfromdate;
        private DateTime subperiodtodate;
        private DateTime goalperiodfrom;
        private DateTime goalperiodto;
        private byte goalpriority = 0;
        private byte goalvaluetype = 0;
        private double goalvalue = 0;
        private double goalachievedvalue = 0;
        /// <summary>
        /// Starts null, while the two multiple-id strings further down start as empty strings, so
        /// only those two are non-null on a new object.
        /// </summary>
        private string parentgoalids;
        private int taskid = -1;
        private string tasknumber;
        private string taskdescription;
        private int objectiveid = -1;
        private string objectivename;
        private string objectivedescription;
        private int parentgoalid = -1;
        private string parentgoalname;
        private string parentgoaldescription;
        private int lovtypeid = -1;
        private string lovtypecode;
        private string lovtypename;
        private int appraisalformid = -1;
        private string appraisalformcode;
        private string appraisalformname;
        private double goalselfpercentage = 0;
        private double goalevaluatorpercentage = 0;
        private string multipleforperiodids = "";
        private string multipleforobjectids = "";
        private double goalevaluatorachievedvalue = 0;
        private string goalpriorityname;
        private string goalvaluetypename;
        public int GoalId
        {
            set { goalid = value; }
            get { return goalid; }
        }
        public string GoalName
        {
            set { goalname = value; }
            get { return goalname; }
        }
        public string GoalDescription
        {
            set { goaldescription = value; }
            get { return goaldescription; }
        }
        public int EmployeeId
        {
            set { employeeid = value; }
            get { return employeeid; }
        }
        public string EmployeeCode
        {
            set { employeecode = value; }
            get { return employeecode; }
        }
        public string EmployeeName
        {
            set { employeename = value; }
            get { return employeename; }
        }
        public int KRAId
        {
            set { kraid = value; }
            get { return kraid; }
        }
        public string KRAName
        {
            set { kraname = value; }
            get { return kraname; }
        }
        public string KRADescription
        {
            set { kradescription = value; }
            get { return kradescription; }
        }
        public DateTime GoalPlanDate
        {
            set { goalplandate = value; }
            get { return goalplandate; }
        }
        /// <summary>
        /// Setting this also sets GoalLevelName. Example: assigning 3 casts 3 to the
        /// Gb4EnumDTO.GoalLevelName enum and stores that member's name; if no member has the value
        /// 3, enum ToString yields "3".
        /// </summary>
        public byte GoalForLevel
        {
            // The cast reads the property after the backing field is written, so it uses the new
            // value, and any GoalLevelName assigned earlier is overwritten here.
            set { goalforlevel = value; GoalLevelName = ((Gb4EnumDTO.GoalLevelName)GoalForLevel).ToString(); }
            get { return goalforlevel; }
        }
        public byte GoalGoalOStatus
        {
            // Same pattern as GoalForLevel, filling GoalGoalStatusName; GoalStatus below is a
            // separate byte that updates no name.
            set { goalgoalostatus = value; GoalGoalStatusName = ((Gb4EnumDTO.GoalStatusName)GoalGoalOStatus).ToString(); }
            get { return goalgoalostatus; }
        }
        /// <summary>
        /// Also writable directly, so a later direct assignment replaces the name derived from
        /// GoalGoalOStatus without changing the code.
        /// </summary>
        public string GoalGoalStatusName
        {
            set { goalgoalstatusname = value; }
            get { return goalgoalstatusname; }
        }
        /// <summary>
        /// Stored as given; it is not computed here from GoalValue and GoalAchievedValue.
        /// </summary>
        public double GoalPercentage
        {
            set { goalpercentage = value; }
            get { return goalpercentage; }
        }
        public string GoalRemarks
        {
            set { goalremarks = value; }
            get { return goalremarks; }
        }
        public byte GoalSourceType
        {
            set { goalsourcetype = value; }
            get { return goalsourcetype; }
        }
        public short GoalSortOrder
        {
            set { goalsortorder = value; }
            get { return goalsortorder; }
        }
        public byte GoalStatus
        {
            set { goalstatus = value; }
            get { return goalstatus; }
        }
        /// <summary>
        /// Stored only; nothing here increments or compares it.
        /// </summary>
        public short GoalVersion
        {
            set { goalversion = value; }
            get { return goalversion; }
        }
        public int GoalCreatedById
        {
            set { goalcreatedbyid = value; }
            get { return goalcreatedbyid; }
        }
        public DateTime GoalCreatedOn
        {
            set { goalcreatedon = value; }
            get { return goalcreatedon; }
        }
        public string GoalCreatedByName
        {
            set { goalcreatedbyname = value; }
            get { return goalcreatedbyname; }
        }
        public int GoalModifiedById
        {
            set { goalmodifiedbyid = value; }
            get { return goalmodifiedbyid; }
        }
        public DateTime GoalModifiedOn
        {
            set { goalmodifiedon = value; }
            get { return goalmodifiedon; }
        }
        public string GoalModifiedByName
        {
            set { goalmodifiedbyname = value; }
            get { return goalmodifiedbyname; }
        }
        /// <summary>
        /// Stored as given; nothing here checks its range or that weightages across goals add up to
        /// any total.
        /// </summary>
        public double GoalWeightage
        {
            set { goalweightage = value; }
            get { return goalweightage; }
        }
        /// <summary>
        /// Set as a side effect of GoalForLevel; a direct assignment after that leaves the two out
        /// of step.
        /// </summary>
        public string GoalLevelName
        {
            set { goallevelname = value; }
            get { return goallevelname; }
        }
        /// <summary>
        /// A single linked id. MultipleForObjectIds is a separate string, and setting one does not
        /// update the other.
        /// </summary>
        public int ForObjectId
        {
            set { forobjectid = value; }
            get { return forobjectid; }
        }
        public string ForObjectName
        {
            set { forobjectname = value; }
            get { return forobjectname; }
        }
        public byte GoalForPeriodType
        {
            // Fills GoalForPeriodTypeName from an enum of the same name, which is qualified by
            // Gb4EnumDTO so the cast does not refer to the property.
            set { goalforperiodtype = value; GoalForPeriodTypeName = ((Gb4EnumDTO.GoalForPeriodTypeName)GoalForPeriodType).ToString(); }
            get { return goalforperiodtype; }
        }
        /// <summary>
        /// Separate from MultipleForPeriodIds; neither setter updates the other.
        /// </summary>
        public int ForPeriodId
        {
            set { forperiodid = value; }
            get { return forperiodid; }
        }
        public string ForPeriodName
        {
            set { forperiodname = value; }
            get { return forperiodname; }
        }
        /// <summary>
        /// The sub-period and goal-period dates are independent fields; nothing here checks that
        /// From precedes To or that one range lies within the other.
        /// </summary>
        public DateTime SubPeriodFromDate
        {
            set { subperiodfromdate = value; }
            get { return subperiodfromdate; }
        }
        public DateTime SubPeriodToDate
        {
            set { subperiodtodate = value; }
            get { return subperiodtodate; }
        }
        public DateTime GoalPeriodFrom
        {
            set { goalperiodfrom = value; }
            get { return goalperiodfrom; }
        }
        public DateTime GoalPeriodTo
        {
            set { goalperiodto = value; }
            get { return goalperiodto; }
        }
        public byte GoalPriority
        {
            // Fills GoalPriorityName the same way, so an out-of-range priority byte produces its
            // digits as the name.
            set { goalpriority = value; GoalPriorityName = ((Gb4EnumDTO.GoalPriorityName)GoalPriority).ToString(); }
            get { return goalpriority; }
        }
        public byte GoalValueType
        {
            // Fills GoalValueTypeName the same way as the other coded setters.
            set { goalvaluetype = value; GoalValueTypeName = ((Gb4EnumDTO.GoalValueTypeName)GoalValueType).ToString(); }
            get { return goalvaluetype; }
        }
        /// <summary>
        /// GoalValue, GoalAchievedValue and GoalEvaluatorAchievedValue are stored side by side;
        /// nothing here compares them or derives GoalPercentage from them.
        /// </summary>
        public double GoalValue
        {
            set { goalvalue = value; }
            get { return goalvalue; }
        }
        public double GoalAchievedValue
        {
            set { goalachievedvalue = value; }
            get { return goalachievedvalue; }
        }
        /// <summary>
        /// A single string of ids kept alongside the single ParentGoalId; nothing here parses it or
        /// keeps the two in step.
        /// </summary>
        public string ParentGoalIds
        {
            set { parentgoalids = value; }
            get { return parentgoalids; }
        }
        public int TaskId
        {
            set { taskid = value; }
            get { return taskid; }
        }
        public string TaskNumber
        {
            set { tasknumber = value; }
            get { return tasknumber; }
        }
        public string TaskDescription
        {
            set { taskdescription = value; }
            get { return taskdescription; }
        }
        public int ObjectiveId
        {
            set { objectiveid = value; }
            get { return objectiveid; }
        }
        public string ObjectiveName
        {
            set { objectivename = value; }
            get { return objectivename; }
        }
        public string ObjectiveDescription
        {
            set { objectivedescription = value; }
            get { return objectivedescription; }
        }
        public int ParentGoalId
        {
            set { parentgoalid = value; }
            get { return parentgoalid; }
        }
        public string ParentGoalName
        {
            set { parentgoalname = value; }
            get { return parentgoalname; }
        }
        public string ParentGoalDescription
        {
            set { parentgoaldescription = value; }
            get { return parentgoaldescription; }
        }
        public int LovTypeId
        {
            set { lovtypeid = value; }
            get { return lovtypeid; }
        }
        public string LovTypeCode
        {
            set { lovtypecode = value; }
            get { return lovtypecode; }
        }
        public string LovTypeName
        {
            set { lovtypename = value; }
            get { return lovtypename; }
        }
        public int AppraisalFormId
        {
            set { appraisalformid = value; }
            get { return appraisalformid; }
        }
        public string AppraisalFormCode
        {
            set { appraisalformcode = value; }
            get { return appraisalformcode; }
        }
        public string AppraisalFormName
        {
            set { appraisalformname = value; }
            get { return appraisalformname; }
        }
        /// <summary>
        /// The self and evaluator percentages are stored separately from GoalPercentage; nothing
        /// here combines them.
        /// </summary>
        public double GoalSelfPercentage
        {
            set { goalselfpercentage = value; }
            get { return goalselfpercentage; }
        }
        public double GoalEvaluatorPercentage
        {
            set { goalevaluatorpercentage = value; }
            get { return goalevaluatorpercentage; }
        }
        /// <summary>
        /// Starts as an empty string rather than null; its separator format is set by whatever code
        /// fills it.
        /// </summary>
        public string MultipleForPeriodIds
        {
            set { multipleforperiodids = value; }
            get { return multipleforperiodids; }
        }
        public string MultipleForObjectIds
        {
            set { multipleforobjectids = value; }
            get { return multipleforobjectids; }
        }
        public double GoalEvaluatorAchievedValue
        {
            set { goalevaluatorachievedvalue = value; }
            get { return goalevaluatorachievedvalue; }
        }
        /// <summary>
        /// Set by the GoalPriority setter; assigning it directly afterwards replaces that derived
        /// text.
        /// </summary>
        public string GoalPriorityName
        {
            set { goalpriorityname = value; }
            get { return goalpriorityname; }
        }
        /// <summary>
        /// Set by the GoalForPeriodType setter, and the same last-assignment-wins rule applies.
        /// </summary>
        public string GoalForPeriodTypeName
        {
            set { goalforperiodtypename = value; }
            get { return goalforperiodtypename; }
        }
        /// <summary>
        /// Set by the GoalValueType setter; assigning it directly afterwards replaces that text.
        /// </summary>
        public string GoalValueTypeName
        {
            set { goalvaluetypename = value; }
            get { return goalvaluetypename; }
        }
    }
}
