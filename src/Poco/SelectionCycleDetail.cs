/*
 * Links one SelectionCycle to one SelectionRound with a short serial number and a double
 * weightage, all through virtual get/set properties with no validation. The class is marked
 * Serializable, so its fields, including both references, take part in serialization.
 */
using System;

namespace Evrenia.PayrollDAL.Poco
{
    [Serializable()]
    public class SelectionCycleDetail
    {

        #region Variables
        private int id;
        private SelectionCycle selectioncycle;
        private SelectionRound selectionround;
        private short slno;
        /// <summary>
        /// No range is enforced; any double, including a negative one, is kept.
        /// </summary>
        private double weightage;
        #endregion Variables
        #region Properties
        public virtual int Id
        {
            get { return id; }
            set { id = value; }
        }
        public virtual SelectionCycle SelectionCycle
        {
            get { return selectioncycle; }
            set { selectioncycle = value; }
        }
        public virtual SelectionRound SelectionRound
        {
            get { return selectionround; }
            set { selectionround = value; }
        }
        public virtual short SlNo
        {
            get { return slno; }
            set { slno = value; }
        }
        public virtual double Weightage
        {
            get { return weightage; }
            set { weightage = value; }
        }
        #endregion Properties
    }
}
