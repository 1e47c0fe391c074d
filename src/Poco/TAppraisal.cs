/*
 * Holds one appraisal result for an employee under an AppraisalPlan: overall measure and goal
 * scores, remarks, a proposed designation and grade as Gcm references, a percent and an amount
 * increase, and a list of TAppraisalEval rows. Every value is a private field behind a virtual
 * get/set property. The class computes nothing, so the overall scores and increases are whatever
 * callers store.
 */
#region Oracle to C#
#region Class
using System.Collections;
using System.Collections.Generic;

namespace Evrenia.PayrollDAL.Poco
{
    using Evrenia.FrameworkDAL.Poco.Gcm;
    using Evrenia.FrameworkDAL.Poco.Lov;
    using Evrenia.DevadminDAL.Poco;


    public class TAppraisal : GB4Master
    {

        #region Variables
        private int id;
        private AppraisalPlan appraisalplan;
        private Employee employee;
        /// <summary>
        /// Kept separate from the per-evaluator weighted scores in TAppraisalEval; the class does
        /// not derive one from the other.
        /// </summary>
        private double overallmeasurescore;
        private double overallgoalscore;
        private string evalremarks;
        private Gcm todesignation;
        private Gcm tograde;
        /// <summary>
        /// The percent and amount increases are independent fields; setting one does not
        /// recalculate the other.
        /// </summary>
        private double percentincrease;
        private double amountincrease;
        /// <summary>
        /// Null until assigned. TAppraisalEval points back through its TAppraisal property, but
        /// neither side updates the other.
        /// </summary>
        private IList<TAppraisalEval> tappraisalevaldetailarray;
        #endregion Variables
        #region Properties
        public virtual int Id
        {
            get { return id; }
            set { id = value; }
        }
        public virtual AppraisalPlan AppraisalPlan
        {
            get { return appraisalplan; }
            set { appraisalplan = value; }
        }
        public virtual Employee Employee
        {
            get { return employee; }
            set { employee = value; }
        }
        public virtual double OverAllMeasureScore
        {
            get { return overallmeasurescore; }
            set { overallmeasurescore = value; }
        }
        public virtual double OverAllGoalScore
        {
            get { return overallgoalscore; }
            set { overallgoalscore = value; }
        }
        public virtual string EvalRemarks
        {
            get { return evalremarks; }
            set { evalremarks = value; }
        }
        public virtual Gcm ToDesignation
        {
            get { return todesignation; }
            set { todesignation = value; }
        }
        public virtual Gcm ToGrade
        {
            get { return tograde; }
            set { tograde = value; }
        }
        public virtual double PercentIncrease
        {
            get { return percentincrease; }
            set { percentincrease = value; }
        }
        public virtual double AmountIncrease
        {
            get { return amountincrease; }
            set { amountincrease = value; }
        }
        public virtual IList<TAppraisalEval> TAppraisalEvalDetailArray
        {
            get { return tappraisalevaldetailarray; }
            set { tappraisalevaldetailarray = value; }
        }
        #endregion Properties
    }
    #endregion Class
}
#endregion Oracle to C#
