/*
 * Holds one dated version of a ServiceRule: a version number, a work subtype, an effective-from
 * and effective-to window, currency, rate unit, status, bill rate, period count, duty hours, an
 * overtime flag, creation and modification audit fields, and a list of addon rows. Each field is
 * exposed through a virtual get/set property with no validation, so the class neither orders
 * versions nor checks the window. ServiceRule has its own list of this type, and neither class
 * keeps the two sides in step.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Evrenia.FrameworkDAL.Poco.User;
using Evrenia.AdminDAL.Poco;
using Evrenia.FrameworkDAL.Poco.Gcm;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.Poco.AddonFields;

namespace Evrenia.PayrollDAL.Poco
{
    public class ServiceRuleVersion
    {
        #region Variables
        private int id;
        /// <summary>
        /// Int16, so version numbers are limited to 32767.
        /// </summary>
        private Int16 version;
        private ServiceRule servicerule;
        private Gcm worksubtype;
        /// <summary>
        /// EffectiveFrom and EffectiveTo are set independently; nothing stops EffectiveTo from
        /// being earlier than EffectiveFrom, and an unset date stays DateTime.MinValue.
        /// </summary>
        private DateTime effectivefrom;
        private DateTime effectiveto;
        private Currency currency;
        private byte rateuom;
        private byte status;
        private Double billrate;
        /// <summary>
        /// A long, which allows a period count beyond the int range; negative values are not
        /// rejected.
        /// </summary>
        private long noofperiods;
        private Double dutyhours;
        /// <summary>
        /// A byte rather than a bool, so values other than 0 and 1 can be stored.
        /// </summary>
        private byte otapplicable;
        private User createdby;
        private DateTime createdon;
        private User modifiedby;
        private DateTime modifiedon;
        /// <summary>
        /// Null until assigned, so a caller must set a list before adding addon rows.
        /// </summary>
        private IList<ServiceRuleVersionAddon> serviceruleversionaddon;
        #endregion Variables
        #region Properties
        public virtual int Id
        {
            get { return id; }
            set { id = value; }
        }
        public virtual Int16 Version
        {
            get { return version; }
            set { version = value; }
        }
        public virtual ServiceRule ServiceRule
        {
            get { return servicerule; }
            set { servicerule = value; }
        }
        public virtual Gcm WorkSubType
        {
            get { return worksubtype; }
            set { worksubtype = value; }
        }
        public virtual DateTime EffectiveFrom
        {
            get { return effectivefrom; }
            set { effectivefrom = value; }
        }
        public virtual DateTime EffectiveTo
        {
            get { return effectiveto; }
            set { effectiveto = value; }
        }
        public virtual Currency Currency
        {
            get { return currency; }
            set { currency = value; }
        }
        public virtual byte RateUOM
        {
            get { return rateuom; }
            set { rateuom = value; }
        }
        public virtual byte Status
        {
            get { return status; }
            set { status = value; }
        }
        public virtual Double BillRate
        {
            get { return billrate; }
            set { billrate = value; }
        }
        public virtual long NoOfPeriods
        {
            get { return noofperiods; }
            set { noofperiods = value; }
        }
        public virtual Double DutyHours
        {
            get { return dutyhours; }
            set { dutyhours = value; }
        }
        public virtual byte OTApplicable
        {
            get { return otapplicable; }
            set { otapplicable = value; }
        }
        public virtual User CreatedBy
        {
            get { return createdby; }
            set { createdby = value; }
        }
        public virtual DateTime CreatedOn
        {
            get { return createdon; }
            set { createdon = value; }
        }
        public virtual User ModifiedBy
        {
            get { return modifiedby; }
            set { modifiedby = value; }
        }
        public virtual DateTime ModifiedOn
        {
            get { return modifiedon; }
            set { modifiedon = value; }
        }
        #endregion Properties
        public virtual IList<ServiceRuleVersionAddon> ServiceRuleVersionAddon
        {
            get { return serviceruleversionaddon; }
            set { serviceruleversionaddon = value; }
        }
    }

}
