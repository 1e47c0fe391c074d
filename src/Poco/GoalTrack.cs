/*
 * Records one dated update against a Goal. The record holds the new value, a confidence level, an
 * evaluator, a percentage, a score and a list-of-values entry, each in a private field behind a
 * plain virtual property. Nothing here touches the goal itself, so Goal.AchievedValue and
 * Goal.Percentage stay as they were unless other code copies the update across.
 */
using System;
using Evrenia.DevadminDAL.Poco;
using Evrenia.FrameworkDAL.Poco.Lov;

namespace Evrenia.PayrollDAL.Poco
{
    public class GoalTrack : GB4Master
    {
        private int id;

        public virtual int Id
        {
            get { return id; }
            set { id = value; }
        }

        private Goal goal;

        public virtual Goal Goal
        {
            get { return goal; }
            set { goal = value; }
        }

        private DateTime updatedate;

        public virtual DateTime UpdateDate
        {
            get { return updatedate; }
            set { updatedate = value; }
        }

        /// <summary>
        /// UpdateValue, Percentage and Score are independent doubles; none is computed from another
        /// in this class.
        /// </summary>
        private double updatevalue;

        public virtual double UpdateValue
        {
            get { return updatevalue; }
            set { updatevalue = value; }
        }

        /// <summary>
        /// ConfidenceLevel is a byte, so it holds 0 to 255 with no narrower check.
        /// </summary>
        private byte confidencelevel;

        public virtual byte ConfidenceLevel
        {
            get { return confidencelevel; }
            set { confidencelevel = value; }
        }

        private string remarks;

        public virtual string Remarks
        {
            get { return remarks; }
            set { remarks = value; }
        }

        private Employee evaluator;

        public virtual Employee Evaluator
        {
            get { return evaluator; }
            set { evaluator = value; }
        }

        private double percentage;

        public virtual double Percentage
        {
            get { return percentage; }
            set { percentage = value; }
        }

        private Lov lov;

        public virtual Lov Lov
        {
            get { return lov; }
            set { lov = value; }
        }

        private double score;

        public virtual double Score
        {
            get { return score; }
            set { score = value; }
        }

    }
}
