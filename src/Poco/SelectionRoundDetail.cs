/*
 * Links one SelectionRound to one Skill with a short serial number and a double weightage, each
 * exposed as a virtual get/set property that stores values unchecked. Because the class is
 * Serializable, an instance carries its referenced round and skill along when serialized.
 */
using System;


namespace Evrenia.PayrollDAL.Poco
{
    [Serializable()]
    public class SelectionRoundDetail
    {
        #region Variables
        private SelectionRound selectionround;
        private int id;
        /// <summary>
        /// Short, so it holds at most 32767.
        /// </summary>
        private short slno;
        private Skill skill;
        private double weightage;
        #endregion Variables
        #region Properties
        public virtual SelectionRound SelectionRound
        {
            get { return selectionround; }
            set { selectionround = value; }
        }
        public virtual int Id
        {
            get { return id; }
            set { id = value; }
        }
        public virtual short SlNo
        {
            get { return slno; }
            set { slno = value; }
        }
        public virtual Skill Skill
        {
            get { return skill; }
            set { skill = value; }
        }
        public virtual double Weightage
        {
            get { return weightage; }
            set { weightage = value; }
        }
        #endregion Properties
    }
}
