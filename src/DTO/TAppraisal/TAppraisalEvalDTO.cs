/*
 * Carries one evaluator's evaluation of an appraisal: ids and serial, evaluator identity,
 * designation and department, measure and goal weighted scores, remarks, status, acceptance flag
 * with remarks, plan nature and self-appraisal text, and audit fields. It owns a list of
 * TAppraisalEvalKRADTO entries, each of which holds its own detail list, forming a three-level
 * tree. Scores are stored as given; nothing here sums the KRA-level scores into the
 * evaluation-level ones.
 */
using System;
using System.Collections.Generic;

namespace Evrenia.PayrollDAL.DTO.TAppraisal
{
    public class TAppraisalEvalDTO
    {
        public int TAppraisalEvalId
        {
            get { return tappraisalevalid; }
            set { tappraisalevalid = value; }
        }
        /// <summary>
        /// Serial number as a short, range -32,768 to 32,767, with no uniqueness check.
        /// </summary>
        public short TAppraisalEvalSlno
        {
            get { return tappraisalevalslno; }
            set { tappraisalevalslno = value; }
        }
        public int TAppraisalId
        {
            get { return tappraisalid; }
            set { tappraisalid = value; }
        }
        public int EvaluatorId
        {
            get { return evaluatorid; }
            set { evaluatorid = value; }
        }
        public string EvaluatorCode
        {
            get { return evaluatorcode; }
            set { evaluatorcode = value; }
        }
        public string EvaluatorName
        {
            get { return evaluatorname; }
            set { evaluatorname = value; }
        }
        /// <summary>
        /// Double, unlike decimal, so values such as 0.1 are binary approximations and equality
        /// tests on them can fail.
        /// </summary>
        public double TAppraisalEvalMeasureWeigtedScore
        {
            get { return tappraisalevalmeasureweigtedscore; }
            set { tappraisalevalmeasureweigtedscore = value; }
        }
        public double TAppraisalEvalGoalWeightedScore
        {
            get { return tappraisalevalgoalweightedscore; }
            set { tappraisalevalgoalweightedscore = value; }
        }
        public string TAppraisalEvalEvalRemarks
        {
            get { return tappraisalevalevalremarks; }
            set { tappraisalevalevalremarks = value; }
        }
        public byte TAppraisalEvalEvalStatus
        {
            get { return tappraisalevalevalstatus; }
            set { tappraisalevalevalstatus = value; }
        }
        public int TAppraisalEvalModifiedById
        {
            get { return tappraisalevalmodifiedbyid; }
            set { tappraisalevalmodifiedbyid = value; }
        }
        /// <summary>
        /// Unset, this reads DateTime.MinValue.
        /// </summary>
        public DateTime TAppraisalEvalModifiedOn
        {
            get { return tappraisalevalmodifiedon; }
            set { tappraisalevalmodifiedon = value; }
        }
        public short TAppraisalEvalVersion
        {
            get { return tappraisalevalversion; }
            set { tappraisalevalversion = value; }
        }
        /// <summary>
        /// The getter returns the stored list itself, so adding to it changes this object; the
        /// setter keeps whatever reference it is given, including null.
        /// </summary>
        public List<TAppraisalEvalKRADTO> TAppraisalEvalKRADetailArray
        {
            get { return tappraisalevalkradetailarray; }
            set { tappraisalevalkradetailarray = value; }
        }
        /// <summary>
        /// Designation and department ids start at -1 rather than 0, so a value never assigned
        /// reads -1.
        /// </summary>
        public int EvaluatorDesignationId
        {
            get { return evaluatordesignationid; }
            set { evaluatordesignationid = value; }
        }
        public string EvaluatorDesignationCode
        {
            get { return evaluatordesignationcode; }
            set { evaluatordesignationcode = value; }
        }
        public string EvaluatorDesignationName
        {
            get { return evaluatordesignationname; }
            set { evaluatordesignationname = value; }
        }
        public int EvaluatorDepartmentId
        {
            get { return evaluatordepartmentid; }
            set { evaluatordepartmentid = value; }
        }
        public string EvaluatorDepartmentCode
        {
            get { return evaluatordepartmentcode; }
            set { evaluatordepartmentcode = value; }
        }
        public string EvaluatorDepartmentName
        {
            get { return evaluatordepartmentname; }
            set { evaluatordepartmentname = value; }
        }
        /// <summary>
        /// Plan nature and self-appraisal are strings copied in by the filler, and nothing here
        /// checks their values.
        /// </summary>
        public string AppraisalPlanNature
        {
            get { return appraisalplannature; }
            set { appraisalplannature = value; }
        }
        public string AppraisalPlanSelfAppraisal
        {
            get { return appraisalplanselfappraisal; }
            set { appraisalplanselfappraisal = value; }
        }
        /// <summary>
        /// Byte acceptance flag that starts at 0; any value from 0 to 255 is accepted.
        /// </summary>
        public byte TAppraisalEvalAppraisalAcceptance
        {
            get { return tappraisalevalappraisalacceptance; }
            set { tappraisalevalappraisalacceptance = value; }

        }
        public string TAppraisalEvalAppraisalAcceptanceRemarks
        {
            get { return tappraisalevalappraisalacceptanceremarks; }
            set { tappraisalevalappraisalacceptanceremarks = value; }
        }
        /// <summary>
        /// Acceptance remarks start as an empty string, unlike the other string fields here, so
        /// reading them before assignment does not give null.
        /// </summary>
        private byte tappraisalevalappraisalacceptance = 0;
        private string tappraisalevalappraisalacceptanceremarks = "";
        private int tappraisalevalid;
        private short tappraisalevalslno;
        private int tappraisalid;
        private int evaluatorid;
        private string evaluatorcode;
        private string evaluatorname;
        /// <summary>
        /// new double { } yields 0.0, the same as the default, so both scores start at zero.
        /// </summary>
        private double tappraisalevalmeasureweigtedscore = new double { };
        private double tappraisalevalgoalweightedscore = new double { };
        private string tappraisalevalevalremarks;
        private byte tappraisalevalevalstatus;
        private int tappraisalevalmodifiedbyid;
        private DateTime tappraisalevalmodifiedon;
        private short tappraisalevalversion;

        /// <summary>
        /// Starts as an empty list rather than null, so Add works on a new instance without first
        /// assigning one.
        /// </summary>
        private List<TAppraisalEvalKRADTO> tappraisalevalkradetailarray = new List<TAppraisalEvalKRADTO>();
        private int evaluatordesignationid = -1;
        private string evaluatordesignationcode;
        private string evaluatordesignationname;
        private int evaluatordepartmentid = -1;
        private string evaluatordepartmentcode;
        private string evaluatordepartmentname;
        private string appraisalplannature;
        private string appraisalplanselfappraisal;
    }
}
