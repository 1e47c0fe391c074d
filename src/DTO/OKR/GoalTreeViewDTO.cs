/*
 * Models one goal as a node of a tree. The node carries the goal's objective, classification,
 * owner, progress and department data, links upward through Parent and downward through children,
 * and keeps a small attr object with the goal's id, name and description. It implements the
 * framework's ITreeNode interface over its own type, so tree code typed against that interface can
 * walk these nodes. Nothing here builds or checks the tree; Parent, children and attr are set by
 * whoever assembles it.
 */
using System;
using System.Collections.Generic;
using Evrenia.FrameworkDAL.CustomCode.Tree;

namespace Evrenia.PayrollDAL.DTO.OKR
{
    public class GoalTreeViewDTO : ITreeNode<GoalTreeViewDTO>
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
        /// The three decimal progress values are stored unchecked, so 150 or -5 is kept as given.
        /// Nothing here ties Percentage to SelfPercentage or EvaluatorPercentage.
        /// </summary>
        private decimal percentage;
        /// <summary>
        /// If never set, this holds default(DateTime), which is DateTime.MinValue rather than null,
        /// so code that must detect a missing due date has to test for that value.
        /// </summary>
        private DateTime duedate;
        private string goalstatus;
        private decimal selfpercentage;
        private decimal evaluatorpercentage;
        private int inchargedepartmentid;
        private string inchargedepartmentcode;
        private string inchargedepartmentname;
        /// <summary>
        /// Id and Code identify the node itself and are separate from ObjectiveId. Likewise
        /// attr.GoalId is its own field, and nothing in these classes copies it into Id.
        /// </summary>
        private int id;
        private string code;
        /// <summary>
        /// Parent and children are set independently: assigning Parent does not add this node to
        /// the parent's children. Both sides must be updated together, or a walk up and a walk down
        /// the tree will disagree.
        /// </summary>
        private GoalTreeViewDTO parent;
        private GoalTreeViewAttributeDTO Attr;
        /// <summary>
        /// Children has no initializer, so children is null on a new node. Code adding a child must
        /// assign a list first, and a leaf node may hold null rather than an empty list.
        /// </summary>
        private IList<GoalTreeViewDTO> Children;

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
        public decimal SelfPercentage { get => selfpercentage; set => selfpercentage = value; }
        public decimal EvaluatorPercentage { get => evaluatorpercentage; set => evaluatorpercentage = value; }
        public int InchargeDepartmentId { get => inchargedepartmentid; set => inchargedepartmentid = value; }
        public string InchargeDepartmentCode { get => inchargedepartmentcode; set => inchargedepartmentcode = value; }
        public string InchargeDepartmentName { get => inchargedepartmentname; set => inchargedepartmentname = value; }
        public int Id { get => id; set => id = value; }
        public string Code { get => code; set => code = value; }
        public GoalTreeViewDTO Parent { get => parent; set => parent = value; }
        /// <summary>
        /// attr and children are virtual, so a derived class can override how they are stored.
        /// Unlike the other properties, their names are lower-case.
        /// </summary>
        public virtual GoalTreeViewAttributeDTO attr { get => Attr; set => Attr = value; }
        public virtual IList<GoalTreeViewDTO> children { get => Children; set => Children = value; }
    }

    public class GoalTreeViewAttributeDTO
    {
        private int goalid;
        private string goalname;
        private string goaldescription;

        public int GoalId { get => goalid; set => goalid = value; }
        public string GoalName { get => goalname; set => goalname = value; }
        public string GoalDescription { get => goaldescription; set => goaldescription = value; }
    }

}
