/*
 * Holds one objective record as a mutable bag of values, alongside a small struct for picklist
 * entries. Each property reads and writes only its own private field, with no validation,
 * conversion or change notification, so whatever a caller assigns is exactly what any later reader
 * gets. Fields start at C# defaults (0, null, DateTime.MinValue), except the id fields given
 * explicit initializers, which already hold those values before any setter runs. No member depends
 * on the order in which properties are assigned.
 */
using System;


namespace Evrenia.PayrollDAL.DTO.Objective
{
    /// <summary>
    /// Reference type, so every holder of an instance shares it: a setter called through one
    /// reference changes what all the others read.
    /// </summary>
    public class ObjectiveDTO
    {
        private int objectiveid;
        private string objectivename;
        private string objectivedescription;
        private int missionid;
        private int strategyid;
        private string objectiveremarks;
        /// <summary>
        /// byte holds 0 to 255, and assigning an int needs an explicit cast; in an unchecked
        /// context that cast wraps, so 256 becomes 0 and 300 becomes 44.
        /// </summary>
        private byte objectiveforlevel;
        /// <summary>
        /// Starts at 1 rather than 0, so an instance whose ForObjectId was never set reports 1. A
        /// check against 0 will not spot it as unset.
        /// </summary>
        private int forobjectid = 1;

        private string forobjectname;
        private byte objectiveforperiodtype;
        private int forperiodid;

        private string forperiodname;
        /// <summary>
        /// DateTime is a value type, so any date left unassigned reads as DateTime.MinValue rather
        /// than null. That value cannot be told apart from a deliberately assigned
        /// DateTime.MinValue.
        /// </summary>
        private DateTime subperiodfromdate;
        private DateTime subperiodtodate;
        private DateTime objectiveforperiodfrom;
        private DateTime objectiveforperiodto;
        /// <summary>
        /// Held as one string, not a collection; nothing in this class splits it or checks its
        /// format.
        /// </summary>
        private string objectiveparentobjectiveids;
        private byte objectivetablestatus;
        private byte objectivesecuritylevel;
        private byte objectivepublicprivate;
        private DateTime objectiveduedate;
        /// <summary>
        /// double here, while the report DTOs in this namespace hold weightage and percentage as
        /// decimal. Moving a value across needs an explicit cast, and casting NaN, infinity or a
        /// double beyond decimal's range to decimal throws OverflowException.
        /// </summary>
        private double objectiveweightage;
        private double objectivepercentage;
        /// <summary>
        /// The field name repeats "objective", but it backs the ObjectivePriority property. It is
        /// the only property whose field is not simply its name in lower case.
        /// </summary>
        private byte objectiveobjectivepriority;

        private int taskid;
        private string tasknumber;
        private string taskdescription;

        /// <summary>
        /// Perspective, domain, section, owner, linked-objective and parent-objective ids all start
        /// at -1. Every other int id starts at 0, apart from ForObjectId, so a test against 0 does
        /// not detect an unset value for these six.
        /// </summary>
        private int perspectiveid = -1;
        private string perspectivecode;
        private string perspectivename;

        private int domainid = -1;
        private string domaincode;
        private string domainname;

        private int sectionid = -1;
        private string sectioncode;
        private string sectionname;

        private int ownerid = -1;
        private string ownercode;
        private string ownername;

        private int linkedobjectiveid = -1;
        private string linkedobjectivename;
        private string linkedobjectivedescription;

        private int parentobjectiveid = -1;
        private string parentobjectivename;
        private string parentobjectivedescription;

        /// <summary>
        /// short limits sort order and version to -32768 through 32767. An explicit cast from a
        /// wider int wraps in an unchecked context.
        /// </summary>
        private short objectivesortorder;
        private byte objectivestatus;
        private short objectiveversion;

        /// <summary>
        /// Created and modified details are each three independent fields (id, timestamp, name);
        /// setting one does not touch the other two.
        /// </summary>
        private int objectivecreatedbyid;
        private DateTime objectivecreatedon;

        private string objectivecreatedbyname;

        private int objectivemodifiedbyid;
        private DateTime objectivemodifiedon;

        private string objectivemodifiedbyname;

        #region Properties
        public int ObjectiveId { get { return objectiveid; } set { objectiveid = value; } }
        public string ObjectiveName { get { return objectivename; } set { objectivename = value; } }
        public string ObjectiveDescription { get { return objectivedescription; } set { objectivedescription = value; } }
        public int MissionId { get { return missionid; } set { missionid = value; } }
        public int StrategyId { get { return strategyid; } set { strategyid = value; } }
        public string ObjectiveRemarks { get { return objectiveremarks; } set { objectiveremarks = value; } }
        public byte ObjectiveForLevel { get { return objectiveforlevel; } set { objectiveforlevel = value; } }
        public int ForObjectId { get { return forobjectid; } set { forobjectid = value; } }
        public string ForObjectName { get { return forobjectname; } set { forobjectname = value; } }
        public byte ObjectiveForPeriodType { get { return objectiveforperiodtype; } set { objectiveforperiodtype = value; } }
        public int ForPeriodId { get { return forperiodid; } set { forperiodid = value; } }
        public string ForPeriodName { get { return forperiodname; } set { forperiodname = value; } }
        public DateTime SubPeriodFromDate { get { return subperiodfromdate; } set { subperiodfromdate = value; } }
        public DateTime SubPeriodToDate { get { return subperiodtodate; } set { subperiodtodate = value; } }
        public DateTime ObjectiveForPeriodFrom { get { return objectiveforperiodfrom; } set { objectiveforperiodfrom = value; } }
        public DateTime ObjectiveForPeriodTo { get { return objectiveforperiodto; } set { objectiveforperiodto = value; } }
        public string ObjectiveParentObjectiveIds { get { return objectiveparentobjectiveids; } set { objectiveparentobjectiveids = value; } }
        public byte ObjectiveTableStatus { get { return objectivetablestatus; } set { objectivetablestatus = value; } }
        public byte ObjectiveSecurityLevel { get { return objectivesecuritylevel; } set { objectivesecuritylevel = value; } }
        public byte ObjectivePublicPrivate { get { return objectivepublicprivate; } set { objectivepublicprivate = value; } }
        public DateTime ObjectiveDueDate { get { return objectiveduedate; } set { objectiveduedate = value; } }
        public double ObjectiveWeightage { get { return objectiveweightage; } set { objectiveweightage = value; } }
        public double ObjectivePercentage { get { return objectivepercentage; } set { objectivepercentage = value; } }
        public byte ObjectivePriority { get { return objectiveobjectivepriority; } set { objectiveobjectivepriority = value; } }

        public int TaskId { get { return taskid; } set { taskid = value; } }
        public string TaskNumber { get { return tasknumber; } set { tasknumber = value; } }
        public string TaskDescription { get { return taskdescription; } set { taskdescription = value; } }

        public int PerspectiveId { get { return perspectiveid; } set { perspectiveid = value; } }
        public string PerspectiveCode { get { return perspectivecode; } set { perspectivecode = value; } }
        public string PerspectiveName { get { return perspectivename; } set { perspectivename = value; } }

        public int DomainId { get { return domainid; } set { domainid = value; } }
        public string DomainCode { get { return domaincode; } set { domaincode = value; } }
        public string DomainName { get { return domainname; } set { domainname = value; } }

        public int SectionId { get { return sectionid; } set { sectionid = value; } }
        public string SectionCode { get { return sectioncode; } set { sectioncode = value; } }
        public string SectionName { get { return sectionname; } set { sectionname = value; } }

        public int OwnerId { get { return ownerid; } set { ownerid = value; } }
        public string OwnerCode { get { return ownercode; } set { ownercode = value; } }
        public string OwnerName { get { return ownername; } set { ownername = value; } }

        public int LinkedObjectiveId { get { return linkedobjectiveid; } set { linkedobjectiveid = value; } }
        public string LinkedObjectiveName { get { return linkedobjectivename; } set { linkedobjectivename = value; } }
        public string LinkedObjectiveDescription { get { return linkedobjectivedescription; } set { linkedobjectivedescription = value; } }

        public int ParentObjectiveId { get { return parentobjectiveid; } set { parentobjectiveid = value; } }
        public string ParentObjectiveName { get { return parentobjectivename; } set { parentobjectivename = value; } }
        public string ParentObjectiveDescription { get { return parentobjectivedescription; } set { parentobjectivedescription = value; } }
        public short ObjectiveSortOrder { get { return objectivesortorder; } set { objectivesortorder = value; } }
        public byte ObjectiveStatus { get { return objectivestatus; } set { objectivestatus = value; } }
        public short ObjectiveVersion { get { return objectiveversion; } set { objectiveversion = value; } }
        public int ObjectiveCreatedById { get { return objectivecreatedbyid; } set { objectivecreatedbyid = value; } }
        public DateTime ObjectiveCreatedOn { get { return objectivecreatedon; } set { objectivecreatedon = value; } }
        public string ObjectiveCreatedByName { get { return objectivecreatedbyname; } set { objectivecreatedbyname = value; } }
        public int ObjectiveModifiedById { get { return objectivemodifiedbyid; } set { objectivemodifiedbyid = value; } }
        public DateTime ObjectiveModifiedOn { get { return objectivemodifiedon; } set { objectivemodifiedon = value; } }
        public string ObjectiveModifiedByName { get { return objectivemodifiedbyname; } set { objectivemodifiedbyname = value; } }
        #endregion
    }

    /// <summary>
    /// Value type: assigning, passing or returning an ObjectivePicklistDTO copies all three fields.
    /// A setter called on a copy, such as a local read from a list element, leaves the original
    /// unchanged. Its default value has Id 0 and null Description and Name.
    /// </summary>
    public struct ObjectivePicklistDTO
    {
        private int id;
        private string description;
        private string name;

        #region Properties
        public int Id { get { return this.id; } set { this.id = value; } }
        public string Description { get { return this.description; } set { this.description = value; } }
        public string Name { get { return this.name; } set { this.name = value; } }

        #endregion
    }
}
