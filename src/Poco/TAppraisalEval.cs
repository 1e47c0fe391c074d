/*
 * Holds one evaluator's pass over a TAppraisal: a serial number, the evaluating Employee, measure
 * and goal weighted scores, remarks, a byte status, a modifier id and time, a version, a list of
 * TAppraisalEvalKRA rows, and an acceptance code with remarks. All of it sits in private fields
 * behind virtual get/set properties, and none of the scores are computed here.
 */
#region Oracle to C#
#region Class
namespace Evrenia.PayrollDAL.Poco
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using Evrenia.FrameworkDAL.Poco.Lov;

    public class TAppraisalEval
    {
        #region Variables
        private int id;
        private TAppraisal tappraisal;
        private short slno;
        private Employee evaluator;
        /// <summary>
        /// The measure and goal weighted scores are stored side by side with no link between them.
        /// </summary>
        private double measureweigtedscore;
        private double goalweightedscore;
        private string evalremarks;
        private byte evalstatus;
        /// <summary>
        /// A plain int id rather than a User reference as in ServiceRuleVersion, so only the number
        /// is held; it is zero until set.
        /// </summary>
        private int modifiedbyid;
        private DateTime modifiedon ;
        /// <summary>
        /// Short, so up to 32767; the class never increments it, so any versioning is left to
        /// callers.
        /// </summary>
        private short version;
        /// <summary>
        /// Null until assigned, so a caller must set a list before adding KRA rows through the
        /// property.
        /// </summary>
        private IList<TAppraisalEvalKRA> tappraisalevalkraldetailarray;
        /// <summary>
        /// A byte code kept apart from EvalStatus; both default to 0 until set.
        /// </summary>
        private byte appraisalacceptance;
        private string appraisalacceptanceremarks;
        #endregion Variables
        #region Properties
        public virtual int Id
        {
            get { return id; }
            set { id = value; }
        }
        public virtual TAppraisal TAppraisal
        {
            get { return tappraisal; }
            set { tappraisal = value; }
        }
        public virtual short Slno
        {
            get { return slno; }
            set { slno = value; }
        }
        public virtual Employee Evaluator
        {
            get { return evaluator; }
            set { evaluator = value; }
        }
        public virtual double MeasureWeigtedScore
        {
            get { return measureweigtedscore; }
            set { measureweigtedscore = value; }
        }
        public virtual double GoalWeightedScore
        {
            get { return goalweightedscore; }
            set { goalweightedscore = value; }
        }
        public virtual string EvalRemarks
        {
            get { return evalremarks; }
            set { evalremarks = value; }
        }
        public virtual byte EvalStatus
        {
            get { return evalstatus; }
            set { evalstatus = value; }
        }
        public virtual int ModifiedById
        {
            get { return modifiedbyid; }
            set { modifiedbyid = value; }
        }        
        public virtual DateTime ModifiedOn
        {
            get { return modifiedon; }
            set { modifiedon = value; }
        }
        public virtual short Version
        {
            get { return version; }
            set { version = value; }
        }
        public virtual IList<TAppraisalEvalKRA> TAppraisalEvalKRADetailArray
        {
            get { return tappraisalevalkraldetailarray; }
            set { tappraisalevalkraldetailarray = value; }
        }
        public virtual byte AppraisalAcceptance
        {
            get { return appraisalacceptance; }
            set { appraisalacceptance = value; }
        }
        public virtual string AppraisalAcceptanceRemarks
        {
            get { return appraisalacceptanceremarks; }
            set { appraisalacceptanceremarks = value; }
        }
        #endregion Properties
    }
    #endregion Class
}
#endregion Oracle to C#
