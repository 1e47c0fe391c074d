/*
 * Forms the leaf of the wage group tree: it ties a work type code and a department to one
 * WageGroupDetail row by serial number. The parent reference and the parent's list must be set
 * separately, since neither setter updates the other.
 */
using Evrenia.AdminDAL.Poco;
using Evrenia.FrameworkDAL.Poco.Gcm;
namespace Evrenia.PayrollDAL.Poco
{
    #region Model for WageGroupWorkType
    public class WageGroupWorkType
    {
        private int id;
        private WageGroupDetail wagegroupdetail;
        private short slno;
        private Gcm worktype;
        private Department department;
        public virtual int Id { get => id; set => id = value; }
        public virtual WageGroupDetail WageGroupDetail { get => wagegroupdetail; set => wagegroupdetail = value; }
        public virtual short SlNo { get => slno; set => slno = value; }
        public virtual Gcm WorkType { get => worktype; set => worktype = value; }
        public virtual Department Department { get => department; set => department = value; }
    }
    #endregion
}
