/*
 * Holds one row of an objective list report in display-ready form. Mission, perspective, domain
 * and section appear only as code and name, with no ids. Level, period type and status are strings
 * where ObjectiveDTO keeps bytes. It derives from ReportPaginationDTO, so each row also carries
 * whatever that base class declares. Every property is a plain get/set over its own field.
 */
using System;
using Evrenia.DevadminDAL.DTO.Base;
namespace Evrenia.PayrollDAL.DTO.Objective
{
    /// <summary>
    /// There is no explicit constructor, so ObjectiveId and the decimals start at 0, strings at
    /// null and dates at DateTime.MinValue. A column that is never assigned reads as those
    /// defaults, not as missing.
    /// </summary>
    public class ObjectiveListReportDTO : ReportPaginationDTO
    {
        private int objectiveid;
        private string objectivename;
        private string objectivedescription;
        private string missioncode;
        private string missionname;
        private string perspectivecode;
        private string perspectivename;
        private string remarks;
        private string domaincode;
        private string domainname;
        private string sectioncode;
        private string sectionname;
        private string forlevel;
        private string periodtype;
        /// <summary>
        /// Code and Name have no qualifier, unlike the prefixed code/name pairs around them, and
        /// this class does not tie them to any entity.
        /// </summary>
        private string code;
        private string name;
        private string subperiodname;
        private DateTime subperiodfromdate;
        private DateTime subperiodtodate;
        private DateTime forperiodfrom;
        private DateTime forperiodto;
        private string parentobjectivename;
        private string objectivestatus;
        private DateTime duedate;
        /// <summary>
        /// Held as decimal, so filling these from ObjectiveDTO's double weightage and percentage
        /// needs an explicit cast. That cast throws OverflowException for NaN, infinity or
        /// magnitudes beyond decimal's range.
        /// </summary>
        private decimal weightage;
        private decimal percentage;
        private string taskname;
        private string ownercode;
        private string ownername;
        /// <summary>
        /// The rating has no counterpart in ObjectiveDTO. As a decimal defaulting to 0, a zero
        /// rating and an unassigned one look the same.
        /// </summary>
        private decimal objectiverating;

        public string OwnerCode { get { return ownercode; } set { ownercode = value; } }
        public string OwnerName { get { return ownername; } set { ownername = value; } }
        public int ObjectiveId { get { return objectiveid; } set { objectiveid = value; } }
        public string ObjectiveName { get { return objectivename; } set { objectivename = value; } }
        public string ObjectiveDescription { get { return objectivedescription; } set { objectivedescription = value; } }
        public string MissionCode { get { return missioncode; } set { missioncode = value; } }
        public string MissionName { get { return missionname; } set { missionname = value; } }
        public string PerspectiveCode { get { return perspectivecode; } set { perspectivecode = value; } }
        public string PerspectiveName { get { return perspectivename; } set { perspectivename = value; } }
        public string Remarks { get { return remarks; } set { remarks = value; } }
        public string DomainCode { get { return domaincode; } set { domaincode = value; } }
        public string DomainName { get { return domainname; } set { domainname = value; } }
        public string SectionCode { get { return sectioncode; } set { sectioncode = value; } }
        public string SectionName { get { return sectionname; } set { sectionname = value; } }
        public string ForLevel { get { return forlevel; } set { forlevel = value; } }
        public string PeriodType { get { return periodtype; } set { periodtype = value; } }
        public string Code { get { return code; } set { code = value; } }
        public string Name { get { return name; } set { name = value; } }
        public string SubPeriodName { get { return subperiodname; } set { subperiodname = value; } }
        public DateTime SubPeriodFromDate { get { return subperiodfromdate; } set { subperiodfromdate = value; } }
        public DateTime SubPeriodToDate { get { return subperiodtodate; } set { subperiodtodate = value; } }
        public DateTime ForPeriodFrom { get { return forperiodfrom; } set { forperiodfrom = value; } }
        public DateTime ForPeriodTo { get { return forperiodto; } set { forperiodto = value; } }
        public string ParentObjectiveName { get { return parentobjectivename; } set { parentobjectivename = value; } }
        public string ObjectiveStatus { get { return objectivestatus; } set { objectivestatus = value; } }
        public DateTime DueDate { get { return duedate; } set { duedate = value; } }
        public decimal Weightage { get { return weightage; } set { weightage = value; } }
        public decimal Percentage { get { return percentage; } set { percentage = value; } }
        public string TaskName { get { return taskname; } set { taskname = value; } }
        public decimal ObjectiveRating { get { return objectiverating; } set { objectiverating = value; } }

    }
}
