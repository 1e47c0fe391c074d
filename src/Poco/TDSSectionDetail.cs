/*
 * One row under a TDSSection, with section detail text, remarks, particulars, a DetailMaxLimit and
 * a link to a PayTaxTypeDetail. It is serializable, and its properties hold values exactly as
 * given.
 */
namespace Evrenia.PayrollDAL.Poco
{
    using System;
    
    [System.Serializable]
    public class TDSSectionDetail
    {
        
        int id;   
        /// <summary>
        /// Back-reference to the owning section. Setting it does not add the row to
        /// TDSSectionDetailArray.
        /// </summary>
        TDSSection tdssection;  
        string sectiondetail;   
        string remarks;   
        double detailmaxlimit;   
        string particulars;   
        /// <summary>
        /// No check here ties this PayTaxTypeDetail to the owning section's PayTaxType.
        /// </summary>
        PayTaxTypeDetail paytaxtypedetail;  
                
        public virtual int Id
        {
            get { return id; }
            set { id = value; }
        }

        public virtual TDSSection TDSSection
        {
            get { return tdssection; }
            set { tdssection = value; }
        }

        public virtual string SectionDetail
        {
            get { return sectiondetail; }
            set { sectiondetail = value; }
        }

        public virtual string Remarks
        {
            get { return remarks; }
            set { remarks = value; }
        }

        public virtual double DetailMaxLimit
        {
            get { return detailmaxlimit; }
            set { detailmaxlimit = value; }
        }

        public virtual string Particulars
        {
            get { return particulars; }
            set { particulars = value; }
        }

        public virtual PayTaxTypeDetail PayTaxTypeDetail
        {
            get { return paytaxtypedetail; }
            set { paytaxtypedetail = value; }
        }

    }
}
