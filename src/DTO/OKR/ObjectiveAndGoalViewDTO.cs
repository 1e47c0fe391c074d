/*
 * Holds one objective as a flat record, with its goals embedded as a list of GoalViewDTO records.
 * Its position among objectives comes only from the numeric ObjectiveId and ParentObjectiveId.
 * Building a hierarchy therefore means matching each ParentObjectiveId against other records'
 * ObjectiveId.
 */
using System;
using System.Collections.Generic;

namespace Evrenia.PayrollDAL.DTO.OKR
{
    public class ObjectiveAndGoalViewDTO
    {
        private int objectiveid;
        /// <summary>
        /// ParentObjectiveId is a plain int, so a top-level or unset parent reads 0, never null.
        /// </summary>
        private int parentobjectiveid;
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
        private DateTime duedate;
        private string objectivestatus;
        /// <summary>
        /// The goal list starts empty, so goals can be added and enumerated on a new record without
        /// a null check. It becomes null only if null is assigned.
        /// </summary>
        private List<GoalViewDTO> goalviewdtos=new List<GoalViewDTO>();
        /// <summary>
        /// kraname is initialized, so KraName is non-null on a new record. The other string fields
        /// stay null until set.
        /// </summary>
        private string kraname="";
        private int inchargedepartmentid;
        private string inchargedepartmentcode;
        private string inchargedepartmentname;

        public int ObjectiveId { get => objectiveid; set => objectiveid = value; }
        public int ParentObjectiveId { get => parentobjectiveid; set => parentobjectiveid = value; }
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
        public string KraName { get => kraname; set => kraname = value; }
        public List<GoalViewDTO> GoalViewDTOs { get => goalviewdtos; set => goalviewdtos = value; }
        public int InchargeDepartmentId { get => inchargedepartmentid; set => inchargedepartmentid = value; }
        public string InchargeDepartmentCode { get => inchargedepartmentcode; set => inchargedepartmentcode = value; }
        public string InchargeDepartmentName { get => inchargedepartmentname; set => inchargedepartmentname = value; }
    }
}
