/*
 * Holds a region's id, code and name for reporting; the Code property stores into regioncode, and
 * all properties are virtual so a subclass can override them.
 */
using Evrenia.DevadminDAL.Poco;

namespace Evrenia.PayrollDAL.Poco.Reporting
{
    public class RegionReport
    {
        private int regionid;
        private string regioncode;
        private string regionname;

        public virtual int RegionId { get { return regionid; } set { regionid = value; } }
        public virtual string Code { get { return regioncode; } set { regioncode = value; } }
        public virtual string RegionName { get { return regionname; } set { regionname = value; } }
    }
}
