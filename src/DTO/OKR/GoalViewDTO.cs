/*
 * Holds one goal as a flat record, with the same objective, classification, owner, progress and
 * department fields as the tree form of a goal but no links to other objects. Its place in a
 * hierarchy comes only from the numeric GoalId and ParentGoalId. Turning a list of these into a
 * tree therefore means matching each ParentGoalId to another record's GoalId.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.OKR
{
    public class GoalViewDTO
    {
        private int objectiveid;
        private string objectivename;
        private string objectivedescription;
        private string goalname;
        private string goaldescription;
        private string domnainname;
        private string sectionname;
        private string kraname;
        private string forlevel;
        private int forobjectid;
        private string forlevelname;
        private string forperiodtype;
        private string forperiodname;
        private string perspective;
        private int inchargeid;
        private string incharge;
        /// <summary>
        /// Percentage, SelfPercentage and EvaluatorPercentage are three separately stored values
        /// with no range check, and none is computed from another.
        /// </summary>
        private decimal percentage;
        /// <summary>
        /// A record built without a due date holds DateTime.MinValue rather than null.
        /// </summary>
        private DateTime duedate;
        private string goalstatus;
        private int goalid;
        /// <summary>
        /// ParentGoalId is a plain int, so an unset parent reads 0, not null. For example, a record
        /// with GoalId 7 and ParentGoalId 0 has no matching parent unless some record has GoalId 0.
        /// </summary>
        private int parentgoalid;
        private decimal selfpercentage;
        private decimal evaluatorpercentage;
        private int inchargedepartmentid;
        private string inchargedepartmentcode;
        private string inchargedepartmentname;

        public int ObjectiveId { get => objectiveid; set => objectiveid = value; }
        public string ObjectiveName { get => objectivename; set => objectivename = value; }
        public string ObjectiveDescription { get => objectivedescription; set => objectivedescription = value; }
        public string GoalName { get => goalname; set => goalname = value; }
        public string GoalDescription { get => goaldescription; set => goaldescription = value; }
        public string DomnainName { get => domnainname; set => domnainname = value; }
        public string SectionName { get => sectionname; set => sectionname = value; }
        public string KraName { get => kraname; set => kraname = value; }
        public string ForLevel { get => forlevel; set => forlevel = value; }
        public int ForObjectId { get => forobjectid; set => forobjectid = value; }
        public string ForLevelName { get => forlevelname; set => forlevelname = value; }
        public string ForPeriodType { get => forperiodtype; set => forperiodtype = value; }
        public string ForPeriodName { get => forperiodname; set => forperiodname = value; }
        public string Perspective { get => perspective; set => perspective = value; }
        public int InchargeId { get => inchargeid; set => inchargeid = value; }
        public string Incharge { get => incharge; set => incharge = value; }
        public decimal Percentage { get => percentage; set => percentage = value; }
        public DateTime DueDate { get => duedate; set => duedate = value; }
        public string GoalStatus { get => goalstatus; set => goalstatus = value; }
        public int GoalId { get => goalid; set => goalid = value; }
        public int ParentGoalId { get => parentgoalid; set => parentgoalid = value; }
        public decimal SelfPercentage { get => selfpercentage; set => selfpercentage = value; }
        public decimal EvaluatorPercentage { get => evaluatorpercentage; set => evaluatorpercentage = value; }
        public int InchargeDepartmentId { get => inchargedepartmentid; set => inchargedepartmentid = value; }
        public string InchargeDepartmentCode { get => inchargedepartmentcode; set => inchargedepartmentcode = value; }
        public string InchargeDepartmentName { get => inchargedepartmentname; set => inchargedepartmentname = value; }
    }
}
