using System;
using System.Collections.Generic;
using Evrenia.DevadminDAL.Poco;

namespace Evrenia.PayrollDAL.Poco
{
    /// <summary>
    /// Selection cycle master (MSELECTIONCYCLE): the rounds a job's applicants go through, in
    /// order and with weights, in SelectionCycleDetailArray (MSELECTIONCYCLEDETAIL).
    /// Job.SelectionCycleType points here. Serializable like its detail rows, which serialize
    /// their reference to it.
    /// </summary>
    [Serializable()]
    public class SelectionCycle : GB4Master
    {
        #region Variables
        private int id;
        private string code;
        private string name;
        private string remarks;
        /// <summary>
        /// Null until assigned or loaded.
        /// </summary>
        private IList<SelectionCycleDetail> selectioncycledetailarray;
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
        public virtual IList<SelectionCycleDetail> SelectionCycleDetailArray
        {
            get { return selectioncycledetailarray; }
            set { selectioncycledetailarray = value; }
        }
        #endregion Properties
    }
}
