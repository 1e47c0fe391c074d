/*
 * Ties a wage rule to a service rule, an employee and a work type, and keeps its version history
 * in WageRuleVersionArray. It carries ServiceRuleRate, WageRuleRate and WagePercent side by side
 * but computes none of them from the others. Any relation between them, such as one rate being a
 * percentage of another, is up to the code that fills the object.
 */
using System.Collections.Generic;
using Evrenia.AdminDAL.Poco;
using Evrenia.DevadminDAL.Poco;
using Evrenia.FrameworkDAL.Poco.Gcm;
namespace Evrenia.PayrollDAL.Poco
{
    #region Model for WageRule
    public class WageRule : GB4Master
    {
        private int id;
        private ServiceRule servicerule;
        private Employee employee;
        private Gcm worktype;
        private IList<WageRuleVersion> wageruleversionarray;
        private double wagerate;
        private string remarks;
        private double servicerulerate;
        private double wagerulerate;
        private double wagepercent;
        /// <summary>
        /// WorkSubTypeCode and WorkSubTypeName are plain strings, not a reference like WorkType.
        /// They are not linked to the WorkSubType held on a version and can differ from it.
        /// </summary>
        private string worksubtypecode;
        private string worksubtypename;
        public virtual int Id { get => id; set => id = value; }
        public virtual ServiceRule ServiceRule { get => servicerule; set => servicerule = value; }
        public virtual Employee Employee { get => employee; set => employee = value; }
        public virtual Gcm WorkType { get => worktype; set => worktype = value; }
        public virtual IList<WageRuleVersion> WageRuleVersionArray { get => wageruleversionarray; set => wageruleversionarray = value; }
        public virtual string Remarks { get => remarks; set => remarks = value; }
        public virtual double ServiceRuleRate { get => servicerulerate; set => servicerulerate = value; }
        public virtual double WageRuleRate { get => wagerulerate; set => wagerulerate = value; }
        public virtual double WagePercent { get => wagepercent; set => wagepercent = value; }
        public virtual string WorkSubTypeCode { get => worksubtypecode; set => worksubtypecode = value; }
        public virtual string WorkSubTypeName { get => worksubtypename; set => worksubtypename = value; }
    }
    #endregion
}
