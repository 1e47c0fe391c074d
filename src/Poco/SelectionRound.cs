using System;
using System.Collections.Generic;
using Evrenia.DevadminDAL.Poco;

namespace Evrenia.PayrollDAL.Poco
{
    /// <summary>
    /// Selection round master (MSELECTIONROUND): the skills a round assesses, with weights, in
    /// SelectionRoundDetailArray (MSELECTIONROUNDDETAIL). Selection cycles list their rounds through
    /// SelectionCycleDetail. Serializable like its detail rows, which serialize their reference
    /// to it.
    /// </summary>
    [Serializable()]
    public class SelectionRound : GB4Master
    {
        #region Variables
        private int id;
        private string code;
        private string name;
        private string remarks;
        /// <summary>
        /// Null until assigned or loaded.
        /// </summary>
        private IList<SelectionRoundDetail> selectionrounddetailarray;
        #endregion Variables
        #region Properties
        public virtual int Id
        {
            get { return id; }
            set { id = value; }
        }
        public virtual string Code
        {
            get { return code; }
            set { code = value; }
        }
        public virtual string Name
        {
            get { return name; }
            set { name = value; }
        }
        public virtual string Remarks
        {
            get { return remarks; }
            set { remarks = value; }
        }
        public virtual IList<SelectionRoundDetail> SelectionRoundDetailArray
        {
            get { return selectionrounddetailarray; }
            set { selectionrounddetailarray = value; }
        }
        #endregion Properties
    }
}
