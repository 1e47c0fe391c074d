/*
 * Holds one entry linking a CasteCategory to a Gcm value with a short serial number. Each value is
 * a private field behind a virtual property that accepts anything, null references included.
 */
using Evrenia.FrameworkDAL.Poco.Gcm;

namespace Evrenia.PayrollDAL.Poco
{
    public class CasteCategoryDetail
    {
        private int id;
        public virtual int Id
        {
            get { return id; }
            set { id = value; }
        }

        private CasteCategory castecategory;
        public virtual CasteCategory CasteCategory
        {
            get { return castecategory; }
            set { castecategory = value; }
        }

        private Gcm caste;
        public virtual Gcm Caste
        {
            get { return caste; }
            set { caste = value; }
        }

        private short slno;
        public virtual short SlNo
        {
            get { return slno; }
            set { slno = value; }
        }
    }
}
