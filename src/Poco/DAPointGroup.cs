using Evrenia.DevadminDAL.Poco;

namespace Evrenia.PayrollDAL.Poco
{
    /// <summary>
    /// Dearness allowance point group (MDAPOINTGROUP) that employees, pay revisions and periodic
    /// rows refer to as DAGroup / DAPointGroup. BaseIndex and RatePerPoint are stored as given;
    /// no allowance is computed here.
    /// </summary>
    public class DAPointGroup : GB4Master
    {
        private int id;
        private string code;
        private string name;
        private string dapointgroupset;
        private double baseindex;
        private double rateperpoint;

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

        public virtual string DAPointGroupSet
        {
            get { return dapointgroupset; }
            set { dapointgroupset = value; }
        }

        public virtual double BaseIndex
        {
            get { return baseindex; }
            set { baseindex = value; }
        }

        public virtual double RatePerPoint
        {
            get { return rateperpoint; }
            set { rateperpoint = value; }
        }
    }
}
