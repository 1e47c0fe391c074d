/*
 * Holds one tracking entry recorded against a goal: the goal's id, name and description, the date
 * and value of the update, a confidence level, remarks, the evaluator, a list-of-values choice, a
 * percentage and a score. It also carries audit, ordering, status and version fields. It is a
 * plain data holder with no logic: each property reads and writes its own backing field, and
 * defaults come only from the field initializers. Nothing ties the percentage or score to the
 * update value, so callers must fill them consistently.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.Goal
{
    ///<summary>
    ///Class GoalTrackDTO
    ///</summary>
    public class GoalTrackDTO
    {
        /// <summary>
        /// Empty; all defaults come from the field initializers, which run before this body.
        /// </summary>
        public GoalTrackDTO()
        {
        }
        private int goaltrackid = 0;
        /// <summary>
        /// Starts at -1, unlike the 0 used for the same id in GoalDTO, so code copying between the
        /// two must not assume the same starting value.
        /// </summary>
        private int goalid = -1;
        private string goalname;
        private string goaldescription;
        /// <summary>
        /// Unset DateTime fields hold DateTime.MinValue rather than null, so a missing date cannot
        /// be told apart from that value.
        /// </summary>
        private DateTime goaltrackupdatedate;
        private double goaltrackupdatevalue = 0;
        /// <summary>
        /// A raw byte with no matching name property, unlike the coded bytes in GoalDTO; any range
        /// check is left to callers.
        /// </summary>
        private byte goaltrackconfidencelevel = 0;
        private string goaltrackremarks;
        /// <summary>
        /// Like LovId, starts at -1 rather than 0, so a new entry can be told from one whose id was
        /// set to 0.
        /// </summary>
        private int evaluatorid = -1;
        private string evaluatorcode;
        private string evaluatorname;
        private double goaltrackpercentage = 0;
        private int lovid = -1;
        private string lovcode;
        private string lovname;
        private double goaltrackscore = 0;
        /// <summary>
        /// The audit ids start at 0, while the creation and modification times start at
        /// DateTime.MinValue.
        /// </summary>
        private int goaltrackcreatedbyid = 0;
        private DateTime goaltrackcreatedon;
        private string goaltrackcreatedbyname;
        private int goaltrackmodifiedbyid = 0;
        private DateTime goaltrackmodifiedon;
        private string goaltrackmodifiedbyname;
        private short goaltracksortorder = 0;
        private byte goaltrackstatus = 0;
        /// <summary>
        /// Version, sort order and status are stored only; nothing here increments or checks them.
        /// </summary>
        private short goaltrackversion = 0;
        public int GoalTrackId
        {
            set { goaltrackid = value; }
            get { return goaltrackid; }
        }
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
        public DateTime GoalTrackUpdateDate
        {
            set { goaltrackupdatedate = value; }
            get { return goaltrackupdatedate; }
        }
        public double GoalTrackUpdateValue
        {
            set { goaltrackupdatevalue = value; }
            get { return goaltrackupdatevalue; }
        }
        public byte GoalTrackConfidenceLevel
        {
            set { goaltrackconfidencelevel = value; }
            get { return goaltrackconfidencelevel; }
        }
        public string GoalTrackRemarks
        {
            set { goaltrackremarks = value; }
            get { return goaltrackremarks; }
        }
        public int EvaluatorId
        {
            set { evaluatorid = value; }
            get { return evaluatorid; }
        }
        public string EvaluatorCode
        {
            set { evaluatorcode = value; }
            get { return evaluatorcode; }
        }
        public string EvaluatorName
        {
            set { evaluatorname = value; }
            get { return evaluatorname; }
        }
        public double GoalTrackPercentage
        {
            set { goaltrackpercentage = value; }
            get { return goaltrackpercentage; }
        }
        public int LovId
        {
            set { lovid = value; }
            get { return lovid; }
        }
        public string LovCode
        {
            set { lovcode = value; }
            get { return lovcode; }
        }
        public string LovName
        {
            set { lovname = value; }
            get { return lovname; }
        }
        public double GoalTrackScore
        {
            set { goaltrackscore = value; }
            get { return goaltrackscore; }
        }
        public int GoalTrackCreatedById
        {
            set { goaltrackcreatedbyid = value; }
            get { return goaltrackcreatedbyid; }
        }
        public DateTime GoalTrackCreatedOn
        {
            set { goaltrackcreatedon = value; }
            get { return goaltrackcreatedon; }
        }
        public string GoalTrackCreatedByName
        {
            set { goaltrackcreatedbyname = value; }
            get { return goaltrackcreatedbyname; }
        }
        public int GoalTrackModifiedById
        {
            set { goaltrackmodifiedbyid = value; }
            get { return goaltrackmodifiedbyid; }
        }
        public DateTime GoalTrackModifiedOn
        {
            set { goaltrackmodifiedon = value; }
            get { return goaltrackmodifiedon; }
        }
        public string GoalTrackModifiedByName
        {
            set { goaltrackmodifiedbyname = value; }
            get { return goaltrackmodifiedbyname; }
        }
        public short GoalTrackSortOrder
        {
            set { goaltracksortorder = value; }
            get { return goaltracksortorder; }
        }
        public byte GoalTrackStatus
        {
            set { goaltrackstatus = value; }
            get { return goaltrackstatus; }
        }
        public short GoalTrackVersion
        {
            set { goaltrackversion = value; }
            get { return goaltrackversion; }
        }
    }
}
