/*
 * Stores one dated version of a WageRule: its validity window, currency and payment currency, wage
 * unit, work sub type, conversion settings, duty hours, overtime flag, rate, audit data and add-on
 * rows. The class only holds values. Finding the version in force on a given date means comparing
 * EffectiveFrom and EffectiveTo outside this class, and no check stops the windows of sibling
 * versions from overlapping.
 */
using System;
using System.Collections.Generic;
using Evrenia.AdminDAL.Poco;
using Evrenia.FrameworkDAL.Poco.Gcm;
using Evrenia.FrameworkDAL.Poco.User;
namespace Evrenia.PayrollDAL.Poco
{
    #region Model for WageRuleVersion
    public class WageRuleVersion
    {
        private int id;
        private WageRule wagerule;
        /// <summary>
        /// OVersion and NoOfPeriods are long; OVersion is not raised automatically when the version
        /// changes.
        /// </summary>
        private long oversion;
        private DateTime effectivefrom;
        private DateTime effectiveto;
        private User createdby;
        private Currency currency;
        private byte wageuom;
        private Currency wagepaymentcurrency;
        private Gcm worksubtype;
        /// <summary>
        /// ConversionMethod is a byte code with no meaning in this class, and CurrencyConversion is
        /// a stored factor. Nothing here multiplies WageRate by that factor, so a rate of 500 with
        /// a factor of 1.2 still reads 500.
        /// </summary>
        private byte conversionmethod;
        private double currencyconversion;
        private double dutyhours;
        private byte otapplicable;
        private byte status;
        private DateTime createdon;
        private User modifiedby;
        private DateTime modifiedon;
        private long noofperiods;
        private IList<WageRuleVersionAddon> wageruleversionaddon;
        private double wagerate;
        public virtual int Id { get => id; set => id = value; }
        public virtual WageRule WageRule { get => wagerule; set => wagerule = value; }
        public virtual long OVersion { get => oversion; set => oversion = value; }
        public virtual DateTime EffectiveFrom { get => effectivefrom; set => effectivefrom = value; }
        public virtual DateTime EffectiveTo { get => effectiveto; set => effectiveto = value; }
        public virtual User CreatedBy { get => createdby; set => createdby = value; }
        public virtual Currency Currency { get => currency; set => currency = value; }
        public virtual byte WageUOM { get => wageuom; set => wageuom = value; }
        public virtual Currency WagePaymentCurrency { get => wagepaymentcurrency; set => wagepaymentcurrency = value; }
        public virtual Gcm WorkSubType { get => worksubtype; set => worksubtype = value; }
        public virtual byte ConversionMethod { get => conversionmethod; set => conversionmethod = value; }
        public virtual double CurrencyConversion { get => currencyconversion; set => currencyconversion = value; }
        /// <summary>
        /// DutyHours is a double, so fractional values such as 7.5 are allowed. OtApplicable is a
        /// byte, not a bool, and any value from 0 to 255 is accepted.
        /// </summary>
        public virtual double DutyHours { get => dutyhours; set => dutyhours = value; }
        public virtual byte OtApplicable { get => otapplicable; set => otapplicable = value; }
        public virtual byte Status { get => status; set => status = value; }
        public virtual DateTime CreatedOn { get => createdon; set => createdon = value; }
        public virtual User ModifiedBy { get => modifiedby; set => modifiedby = value; }
        public virtual DateTime ModifiedOn { get => modifiedon; set => modifiedon = value; }
        public virtual long NoOfPeriods { get => noofperiods; set => noofperiods = value; }
        public virtual IList<WageRuleVersionAddon> WageRuleVersionAddon { get => wageruleversionaddon; set => wageruleversionaddon = value; }
        public virtual double WageRate { get => wagerate; set => wagerate = value; }
    }
    #endregion
}
