/*
 * Models one objective as a node of a tree. The node carries the objective's classification,
 * owner, progress, status and department data, and links to a parent objective and to child
 * objectives. It implements the framework's ITreeNode interface over its own type, so only
 * objectives are tree children; the objective's goals hang off each node in GoalTreeViewDTOs
 * instead. The attr object keeps the objective's id, name and description.
 */
using System;
using System.Collections.Generic;
using Evrenia.FrameworkDAL.CustomCode.Tree;

namespace Evrenia.PayrollDAL.DTO.OKR
{
    public class ObjectiveAndGoalTreeViewDTO : ITreeNode<ObjectiveAndGoalTreeViewDTO>
    {
        private int id;
        private string code;
        private string objectivename;
        private string objectivedescription;
        private string domnainname;
        private string sectionname;
        private string forlevel;
        private int forobjectid;
        private string forlevelname;
        private string forperiodtype;
        private string forperiodname;
        private string perspective;
        private int inchargeid;
        private string incharge;
        private decimal percentage;
        /// <summary>
        /// Without a due date this holds DateTime.MinValue, not null.
        /// </summary>
        private DateTime duedate;
        private string objectivestatus;
        /// <summary>
        /// Setting Parent does not add this node to the parent's children list, so both links have
        /// to be set together to keep the tree consistent.
        /// </summary>
        private ObjectiveAndGoalTreeViewDTO parent;
        private ObjectiveAndGoalTreeViewAttributeDTO Attr;
        /// <summary>
        /// Child objectives and goals start differently. Children has no initializer and reads null
        /// on a new node, while the goal list starts empty. Code must therefore null-check child
        /// objectives but can append goals at once.
        /// </summary>
        private IList<ObjectiveAndGoalTreeViewDTO> Children;
        private List<GoalTreeViewDTO> goaltreeviewdtos = new List<GoalTreeViewDTO>();
        private string kraname;
        private int inchargedepartmentid;
        private string inchargedepartmentcode;
        private string inchargedepartmentname;

        public int Id { get => id; set => id = value; }
        public string Code { get => code; set => code = value; }
        public string ObjectiveName { get => objectivename; set => objectivename = value; }
        public string ObjectiveDescription { get => objectivedescription; set => objectivedescription = value; }
        public string DomnainName { get => domnainname; set => domnainname = value; }
        public string SectionName { get => sectionname; set => sectionname = value; }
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
        public string ObjectiveStatus { get => objectivestatus; set => objectivestatus = value; }
        public ObjectiveAndGoalTreeViewDTO Parent { get => parent; set => parent = value; }
        public virtual ObjectiveAndGoalTreeViewAttributeDTO attr { get => Attr; set => Attr = value; }
        public virtual IList<ObjectiveAndGoalTreeViewDTO> children { get => Children; set => Children = value; }
        public string KraName { get => kraname; set => kraname = value; }
        public List<GoalTreeViewDTO> GoalTreeViewDTOs { get => goaltreeviewdtos; set => goaltreeviewdtos = value; }
        public int InchargeDepartmentId { get => inchargedepartmentid; set => inchargedepartmentid = value; }
        public string InchargeDepartmentCode { get => inchargedepartmentcode; set => inchargedepartmentcode = value; }
        public string InchargeDepartmentName { get => inchargedepartmentname; set => inchargedepartmentname = value; }
    }

    public class ObjectiveAndGoalTreeViewAttributeDTO
    {
        /// <summary>
        /// These fields are separate from the node's Id, ObjectiveName and ObjectiveDescription,
        /// and nothing in these classes keeps them in step.
        /// </summary>
        private int objectiveid;
        private string objectivename;
        private string objectivedescription;

        public int ObjectiveId { get => objectiveid; set => objectiveid = value; }
        public string ObjectiveName { get => objectivename; set => objectivename = value; }
        public string ObjectiveDescription { get => objectivedescription; set => objectivedescription = value; }
    }
}
