/*
 * Holds one line of an overtime entry: its serial number, the employee, the time span and
 * duration, a factor and factor hours, actual hours, compensatory-off days and a list of addon
 * records. It also keeps a back reference to the owning OverTime, which callers set themselves.
 */
using System.Collections;
using System.Collections.Generic;


namespace Evrenia.PayrollDAL.Poco
{
    public class OverTimeDetail
    {
        private int id; private OverTime overtime; private short slno; private Employee employee; private short fromtime; private short totime; private short duration; private double factor; private short factorhrs; private IList<OverTimeDetailAddon> overtimedetailaddon; private short actualhours; private double compoffdays;

        public virtual int Id { get => id; set => id = value; }
        public virtual Evrenia.PayrollDAL.Poco.OverTime OverTime { get => overtime; set => overtime = value; }
        public virtual short SlNo { get => slno; set => slno = value; }
        public virtual Evrenia.PayrollDAL.Poco.Employee Employee { get => employee; set => employee = value; }
        public virtual short FromTime { get => fromtime; set => fromtime = value; }
        public virtual short ToTime { get => totime; set => totime = value; }
        /// <summary>
        /// Duration is stored as given and is not derived here from FromTime and ToTime.
        /// </summary>
        public virtual short Duration { get => duration; set => duration = value; }
        public virtual double Factor { get => factor; set => factor = value; }
        /// <summary>
        /// FactorHrs is a short while Factor is a double, so a fractional result such as 4.5 must
        /// be converted before it is stored, and an explicit cast truncates it to 4.
        /// </summary>
        public virtual short FactorHrs { get => factorhrs; set => factorhrs = value; }
        public virtual IList<OverTimeDetailAddon> OverTimeDetailAddon { get => overtimedetailaddon; set => overtimedetailaddon = value; }
        public virtual short ActualHours { get => actualhours; set => actualhours = value; }
        public virtual double CompOffDays { get => compoffdays; set => compoffdays = value; }
    }
}
