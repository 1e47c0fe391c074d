/*
 * Holds one row of a combined objective-and-goal report. It pairs goal-tracking figures (goal
 * value, self and evaluator achieved values and percentages, ratings) with details of the
 * objective they sit under and the employee code and name. Like the objective list report, it
 * derives from ReportPaginationDTO and carries statuses, priority, levels and period types as
 * strings instead of byte codes. Each property is a plain pass-through to its own field, so GoalId
 * and ObjectiveId agree only as far as the assigning code makes them.
 */
using System;
using Evrenia.DevadminDAL.DTO.Base;
namespace Evrenia.PayrollDAL.DTO.Objective
{
    public class ObjectiveandGoalListDTO : ReportPaginationDTO
    {
        /// <summary>
        /// Both ids start at 0, and nothing here checks that GoalId belongs to ObjectiveId.
        /// </summary>
        private int objectiveid;
        private int goalid;
        private string employeecode;
        private string employeename;
        private string objectivename;
        private string objectivedescription;
        private string goalname;
        private string goaltrackremarks;
        /// <summary>
        /// Self and evaluator figures are separate decimals (AchievedValue beside
        /// EvaluatorAchievedValue, SelfPercentage beside EvaluatorPercentage). No property derives
        /// one from another, so each must be assigned on its own.
        /// </summary>
        private decimal achievedvalue;
        private decimal evaluatorachievedvalue;
        private decimal evaluatorpercentage;
        private string goalpriority;
        private decimal goalpercentage;
        /// <summary>
        /// Several concepts come twice, once unprefixed and once prefixed with "objective":
        /// ForLevel and ObjectiveForLevel, PeriodType and ObjectivePeriodType, PeriodFrom/To and
        /// ObjectivePeriodFrom/To. Remarks also has ObjectiveRemarks and GoalTrackRemarks beside
        /// it, and the class does not relate any of these pairs.
        /// </summary>
        private string forlevel;
        private string goalstatus;
        private string periodtype;
        private decimal goalvalue;
        private decimal selfpercentage;
        /// <summary>
        /// These are plain DateTime values, not nullable, so an unassigned date reads as
        /// DateTime.MinValue.
        /// </summary>
        private DateTime periodfrom;
        private DateTime periodto;
        private DateTime plandate;
        private string remarks;
        private string kraname;
        /// <summary>
        /// ForObject is an int defaulting to 0, while ObjectiveDTO's ForObjectId defaults to 1.
        /// Unset instances of the two classes therefore disagree, even though assigned values carry
        /// over unchanged.
        /// </summary>
        private int forobject;
        private string lovtypename;
        private string valuetype;
        private string appraisalformname;
        private DateTime objectiveduedate;
        private DateTime objectiveperiodfrom;
        private DateTime objectiveperiodto;
        private string sectioncode;
        private string sectionname;
        private string domaincode;
        private string domainname;
        private string parentobjectivename;
        /// <summary>
        /// decimal, unlike ObjectiveDTO's double weightage and percentage. An explicit cast is
        /// needed, and it throws OverflowException for NaN, infinity or out-of-range doubles.
        /// </summary>
        private decimal weightage;
        private decimal objectivepercentage;
        private string taskname;
        private string taskdescription;
        private string objectiveremarks;
        private string securitylevel;
        private string objectiveforlevel;
        private string objectivestatus;
        private string objectiveperiodtype;
        /// <summary>
        /// Goal and objective ratings are both decimals defaulting to 0, so 0 does not distinguish
        /// "rated zero" from "not rated".
        /// </summary>
        private decimal goalrating;
        private decimal objectiverating;
        /// <summary>
        /// Unqualified Code and Name, as in ObjectiveListReportDTO; nothing here links them to a
        /// particular entity.
        /// </summary>
        private string code;
        private string name;

        public int ObjectiveId { get { return objectiveid; } set { objectiveid = value; } }
        public int GoalId { get { return goalid; } set { goalid = value; } }
        public string EmployeeCode { get { return employeecode; } set { employeecode = value; } }
        public string EmployeeName { get { return employeename; } set { employeename = value; } }
        public string ObjectiveName { get { return objectivename; } set { objectivename = value; } }
        public string ObjectiveDescription { get { return objectivedescription; } set { objectivedescription = value; } }
        public string GoalName { get { return goalname; } set { goalname = value; } }
        public string GoalTrackRemarks { get { return goaltrackremarks; } set { goaltrackremarks = value; } }
        public decimal AchievedValue { get { return achievedvalue; } set { achievedvalue = value; } }
        public decimal EvaluatorAchievedValue { get { return evaluatorachievedvalue; } set { evaluatorachievedvalue = value; } }
        public decimal EvaluatorPercentage { get { return evaluatorpercentage; } set { evaluatorpercentage = value; } }
        public string GoalPriority { get { return goalpriority; } set { goalpriority = value; } }
        public decimal GoalPercentage { get { return goalpercentage; } set { goalpercentage = value; } }
        public string ForLevel { get { return forlevel; } set { forlevel = value; } }
        public string GoalStatus { get { return goalstatus; } set { goalstatus = value; } }
        public string PeriodType { get { return periodtype; } set { periodtype = value; } }
        public decimal GoalValue { get { return goalvalue; } set { goalvalue = value; } }
        public decimal SelfPercentage { get { return selfpercentage; } set { selfpercentage = value; } }
        public DateTime PeriodFrom { get { return periodfrom; } set { periodfrom = value; } }
        public DateTime PeriodTo { get { return periodto; } set { periodto = value; } }
        public DateTime PlanDate { get { return plandate; } set { plandate = value; } }
        public string Remarks { get { return remarks; } set { remarks = value; } }
        /// <summary>
        /// The property keeps the capitalised "KRA" in KRAName. Reflection lookups such as
        /// Type.GetProperty are case-sensitive by default, so "KraName" would not find it.
        /// </summary>
        public string KRAName { get { return kraname; } set { kraname = value; } }
        public int ForObject { get { return forobject; } set { forobject = value; } }
        public string LovTypeName { get { return lovtypename; } set { lovtypename = value; } }
        public string ValueType { get { return valuetype; } set { valuetype = value; } }
        public string AppraisalFormName { get { return appraisalformname; } set { appraisalformname = value; } }
        public DateTime ObjectiveDueDate { get { return objectiveduedate; } set { objectiveduedate = value; } }
        public DateTime ObjectivePeriodFrom { get { return objectiveperiodfrom; } set { objectiveperiodfrom = value; } }
        public DateTime ObjectivePeriodTo { get { return objectiveperiodto; } set { objectiveperiodto = value; } }
        public string SectionCode { get { return sectioncode; } set { sectioncode = value; } }
        public string SectionName { get { return sectionname; } set { sectionname = value; } }
        public string DomainCode { get { return domaincode; } set { domaincode = value; } }
        public string DomainName { get { return domainname; } set { domainname = value; } }
        public string ParentObjectiveName { get { return parentobjectivename; } set { parentobjectivename = value; } }
        public decimal Weightage { get { return weightage; } set { weightage = value; } }
        public decimal ObjectivePercentage { get { return objectivepercentage; } set { objectivepercentage = value; } }
        public string TaskName { get { return taskname; } set { taskname = value; } }
        public string TaskDescription { get { return taskdescription; } set { taskdescription = value; } }
        public string ObjectiveRemarks { get { return objectiveremarks; } set { objectiveremarks = value; } }
        public string SecurityLevel { get { return securitylevel; } set { securitylevel = value; } }
        public string ObjectiveForLevel { get { return objectiveforlevel; } set { objectiveforlevel = value; } }
        public string ObjectiveStatus { get { return objectivestatus; } set { objectivestatus = value; } }
        public string ObjectivePeriodType { get { return objectiveperiodtype; } set { objectiveperiodtype = value; } }
        public decimal ObjectiveRating { get { return objectiverating; } set { objectiverating = value; } }
        public decimal GoalRating { get { return goalrating; } set { goalrating = value; } }
        public string Code { get { return code; } set { code = value; } }
        public string Name { get { return name; } set { name = value; } }

    }
}
