/*
 * Holds one scored line under a TAppraisalEvalKRA: a short serial number, a Measure, a Lov
 * reference, free-text particulars and a double score. Each is held in a virtual get/set property
 * with no validation.
 */
#region Oracle to C#
#region Class
using Evrenia.FrameworkDAL.Poco.Lov;

namespace Evrenia.PayrollDAL.Poco
{
    public class TAppraisalDetail 
    {
        #region Variables
        private int id;
        private TAppraisalEvalKRA tappraisalevalkra;
        /// <summary>
        /// Short, which limits serial numbers to 32767.
        /// </summary>
        private short slno;
        private Measure measure;
        private Lov lov;
        private string particulars;
        /// <summary>
        /// Stored as given; no range is applied, and nothing in this class adds it into any
        /// weighted score.
        /// </summary>
        private double score;
        #endregion Variables
        #region Properties
        public virtual int Id
        {
            get { return id; }
            set { id = value; }
        }
        public virtual TAppraisalEvalKRA TAppraisalEvalKRA
        {
            get { return tappraisalevalkra; }
            set { tappraisalevalkra = value; }
        }
        public virtual short Slno
        {
            get { return slno; }
            set { slno = value; }
        }
        public virtual Measure Measure
        {
            get { return measure; }
            set { measure = value; }
        }
        public virtual Lov Lov
        {
            get { return lov; }
            set { lov = value; }
        }
        public virtual string Particulars
        {
            get { return particulars; }
            set { particulars = value; }
        }
        public virtual double Score
        {
            get { return score; }
            set { score = value; }
        }
        #endregion Properties
    }
    #endregion Class
}
#endregion Oracle to C#
