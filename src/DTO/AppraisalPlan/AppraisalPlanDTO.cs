/*
 * Holds one appraisal plan's settings as a mutable object: name and description, two date ranges,
 * byte-coded options, and a linked appraisal type given by id, code and name. It also carries
 * ordering and status values plus audit ids, times and user names. Each property stores and
 * returns its field unchanged, with no validation or derived values, so consistency between fields
 * is left to the code that fills it.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.AppraisalPlan
{
    public class AppraisalPlanDTO
    {
        private int appraisalplanid;
        private string appraisalplandescription;
        private string appraisalplanname;
        /// <summary>
        /// Performance and entry windows are separate From/To pairs. Nothing checks that From
        /// precedes To, and an unset bound holds DateTime.MinValue.
        /// </summary>
        private DateTime appraisalplanperformancefrom;
        private DateTime appraisalplanperformanceto;
        private DateTime appraisalplanentryfrom;
        private DateTime appraisalplanentryto;
        private byte appraisalplannature;
        private byte appraisalplanselfappraisal;
        /// <summary>
        /// The explicit 0 equals the byte default, so a new plan reports security level 0.
        /// </summary>
        private byte appraisalplansecuritylevel = 0;
        /// <summary>
        /// The type is carried as an id plus copies of its code and name; changing AppraisalTypeId
        /// does not refresh the code or name.
        /// </summary>
        private int appraisaltypeid;
        private string appraisaltypecode;
        private string appraisaltypename;
        private byte appraisalplansourcetype;
        /// <summary>
        /// A short sort order kept for callers; this object does no sorting itself.
        /// </summary>
        private short appraisalplansortorder;
        private byte appraisalplanstatus;
        private short appraisalplanversion;
        private int appraisalplancreatedbyid;
        private DateTime appraisalplancreatedon;
        private int appraisalplanmodifiedbyid;
        private DateTime appraisalplanmodifiedon;
        /// <summary>
        /// Creator and modifier display names sit beside their ids with no link between them, so
        /// both must be set for them to agree.
        /// </summary>
        private string appraisalplancreatedbyname;
        private string appraisalplanmodifiedbyname;

        public int AppraisalPlanId { get => appraisalplanid; set => appraisalplanid = value; }
        public string AppraisalPlanDescription { get => appraisalplandescription; set => appraisalplandescription = value; }
        public string AppraisalPlanName { get => appraisalplanname; set => appraisalplanname = value; }
        public DateTime AppraisalPlanPerformanceFrom { get => appraisalplanperformancefrom; set => appraisalplanperformancefrom = value; }
        public DateTime AppraisalPlanPerformanceTo { get => appraisalplanperformanceto; set => appraisalplanperformanceto = value; }
        public DateTime AppraisalPlanEntryFrom { get => appraisalplanentryfrom; set => appraisalplanentryfrom = value; }
        public DateTime AppraisalPlanEntryTo { get => appraisalplanentryto; set => appraisalplanentryto = value; }
        public byte AppraisalPlanNature { get => appraisalplannature; set => appraisalplannature = value; }
        public byte AppraisalPlanSelfAppraisal { get => appraisalplanselfappraisal; set => appraisalplanselfappraisal = value; }
        public byte AppraisalPlanSecurityLevel { get => appraisalplansecuritylevel; set => appraisalplansecuritylevel = value; }
        public int AppraisalTypeId { get => appraisaltypeid; set => appraisaltypeid = value; }
        public string AppraisalTypeCode { get => appraisaltypecode; set => appraisaltypecode = value; }
        public string AppraisalTypeName { get => appraisaltypename; set => appraisaltypename = value; }
        public byte AppraisalPlanSourceType { get => appraisalplansourcetype; set => appraisalplansourcetype = value; }
        public short AppraisalPlanSortOrder { get => appraisalplansortorder; set => appraisalplansortorder = value; }
        public byte AppraisalPlanStatus { get => appraisalplanstatus; set => appraisalplanstatus = value; }
        public short AppraisalPlanVersion { get => appraisalplanversion; set => appraisalplanversion = value; }
        public int AppraisalPlanCreatedById { get => appraisalplancreatedbyid; set => appraisalplancreatedbyid = value; }
        public DateTime AppraisalPlanCreatedOn { get => appraisalplancreatedon; set => appraisalplancreatedon = value; }
        public int AppraisalPlanModifiedById { get => appraisalplanmodifiedbyid; set => appraisalplanmodifiedbyid = value; }
        public DateTime AppraisalPlanModifiedOn { get => appraisalplanmodifiedon; set => appraisalplanmodifiedon = value; }
        public string AppraisalPlanCreatedByName { get => appraisalplancreatedbyname; set => appraisalplancreatedbyname = value; }
        public string AppraisalPlanModifiedByName { get => appraisalplanmodifiedbyname; set => appraisalplanmodifiedbyname = value; }
    }
}
