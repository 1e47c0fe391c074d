/*
 * Forms the middle level of the wage group tree: one numbered row that links a leave to a per-day
 * rate, with a back-reference to its WageGroup and its own list of work types.
 */
using System.Collections.Generic;
namespace Evrenia.PayrollDAL.Poco
{
    #region Model for WageGroupDetail
    public class WageGroupDetail
    {
        private int id;
        private WageGroup wagegroup;
        private short slno;
        private Leave leave;
        /// <summary>
        /// RatePerDay is a double with no range check; a zero or negative rate is stored as given.
        /// </summary>
        private double rateperday;
        private IList<WageGroupWorkType> wagegroupworktypearray;
        public virtual int Id { get => id; set => id = value; }
        public virtual WageGroup WageGroup { get => wagegroup; set => wagegroup = value; }
        public virtual short SlNo { get => slno; set => slno = value; }
        public virtual Leave Leave { get => leave; set => leave = value; }
        public virtual double RatePerDay { get => rateperday; set => rateperday = value; }
        public virtual IList<WageGroupWorkType> WageGroupWorkTypeArray { get => wagegroupworktypearray; set => wagegroupworktypearray = value; }
    }
    #endregion
}
