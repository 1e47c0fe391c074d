/*
 * A serializable master record for a section. It links to a PayTaxType, holds two section strings,
 * remarks and a maximum limit, and owns TDSSectionDetail rows. All members are virtual properties
 * over private fields with no logic.
 */
namespace Evrenia.PayrollDAL.Poco
{
    using System;
 
    [System.Serializable]
    public class TDSSection : Evrenia.DevadminDAL.Poco.GB4Master
    {
        
        int id;   
        PayTaxType paytaxtype;  
        /// <summary>
        /// TDSSections and Section are two separate strings; the class sets no rule between them.
        /// </summary>
        string tdssections;   
        string section;   
        string remarks;   
        /// <summary>
        /// A double with no check against the DetailMaxLimit of its detail rows. The detail list
        /// below is null until assigned.
        /// </summary>
        double maxlimit;   
        System.Collections.Generic.IList<TDSSectionDetail> tdssectiondetailarray;   
                
        public virtual int Id
        {
            get { return id; }
            set { id = value; }
        }

        public virtual PayTaxType PayTaxType
        {
            get { return paytaxtype; }
            set { paytaxtype = value; }
        }

        public virtual string TDSSections
        {
            get { return tdssections; }
            set { tdssections = value; }
        }

        public virtual string Section
        {
            get { return section; }
            set { section = value; }
        }

        public virtual string Remarks
        {
            get { return remarks; }
            set { remarks = value; }
        }

        public virtual double MaxLimit
        {
            get { return maxlimit; }
            set { maxlimit = value; }
        }

        public virtual System.Collections.Generic.IList<TDSSectionDetail> TDSSectionDetailArray
        {
            get { return tdssectiondetailarray; }
            set { tdssectiondetailarray = value; }
        }

    }
}
