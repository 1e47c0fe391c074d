/*
 * Records one pay revision as a transaction. It covers who the revision applies to (employee,
 * organization unit, pay configuration, pay group and a DAPointGroup), the revision and reference
 * numbers and dates, an effective range, cost and rate figures, and a list of addon rows. Each
 * property only stores and returns its field. Nothing computes C2C, CostPerHour or RatePerHour
 * from one another or checks that EffectiveFrom precedes EffectiveTo. Each PayRevisionAddon row
 * parses its own text into a dictionary when its FeAddon is set. All members are virtual, allowing
 * overrides by subclasses or proxies.
 */
namespace Evrenia.PayrollDAL.Poco
{
    using System;
    using System.Collections.Generic;    
    using Evrenia.AdminDAL.Poco;
    using Evrenia.DevadminDAL.Poco;
    
    /// <summary>
    /// Extends GB4Transaction, as TLeave and VisitorPass do, while PayPeriod and the other setup
    /// types in this namespace extend GB4Master.
    /// </summary>
    public class PayRevision : GB4Transaction
    {
        private int id;
        private Evrenia.AdminDAL.Poco.BIZTransactionType biztransactiontype;
        private string payrevisionnumber;
        private DateTime revisiondate;
        private string payreferencenumber;
        private DateTime referencedate;
        /// <summary>
        /// Stored as given; neither Applicable nor Nature is restricted to a set of values here.
        /// </summary>
        private byte applicable;
        /// <summary>
        /// Employee and OU are separate references, and nothing here checks that the employee
        /// belongs to that unit.
        /// </summary>
        private Evrenia.PayrollDAL.Poco.Employee employee;
        private Evrenia.AdminDAL.Poco.OrganizationUnit ou;
        /// <summary>
        /// PayConfiguration, DAGroup and PayGroup are all null until set.
        /// </summary>
        private Evrenia.PayrollDAL.Poco.PayConfiguration payconfiguration;
        private Evrenia.PayrollDAL.Poco.DAPointGroup dagroup;
        /// <summary>
        /// Both ends start at DateTime.MinValue if unset, and no special value marks an open end
        /// here.
        /// </summary>
        private DateTime effectivefrom;
        private DateTime effectiveto;
        private string remarks;
        private Evrenia.PayrollDAL.Poco.PayGroup paygroup;
        private byte nature;
        /// <summary>
        /// Never created by the class: the getter returns null until a list is assigned, so a list
        /// must be assigned before rows can be added. Items keep no reference back to this
        /// revision.
        /// </summary>
        private IList<Evrenia.PayrollDAL.Poco.PayRevisionAddon> payrevisionaddon;
        /// <summary>
        /// C2C, CostPerHour and RatePerHour are stored as given; changing one does not update the
        /// others.
        /// </summary>
        private double c2c;
        private double costperhour;
        private double rateperhour;
        /// <summary>
        /// Both reporting values are plain int ids rather than Employee references like Employee
        /// above, and 0 is their value when unset.
        /// </summary>
        private int functionalreportingto;
        private int adminreportingto;
    
        public virtual int Id
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;
            }
        }
    
        public virtual Evrenia.AdminDAL.Poco.BIZTransactionType BizTransactionType
        {
            get
            {
                return this.biztransactiontype;
            }
            set
            {
                this.biztransactiontype = value;
            }
        }
    
        public virtual string PayRevisionNumber
        {
            get
            {
                return this.payrevisionnumber;
            }
            set
            {
                this.payrevisionnumber = value;
            }
        }
    
        public virtual DateTime RevisionDate
        {
            get
            {
                return this.revisiondate;
            }
            set
            {
                this.revisiondate = value;
            }
        }
    
        public virtual string PayReferenceNumber
        {
            get
            {
                return this.payreferencenumber;
            }
            set
            {
                this.payreferencenumber = value;
            }
        }
    
        public virtual DateTime ReferenceDate
        {
            get
            {
                return this.referencedate;
            }
            set
            {
                this.referencedate = value;
            }
        }
    
        public virtual byte Applicable
        {
            get
            {
                return this.applicable;
            }
            set
            {
                this.applicable = value;
            }
        }
    
        public virtual Evrenia.PayrollDAL.Poco.Employee Employee
        {
            get
            {
                return this.employee;
            }
            set
            {
                this.employee = value;
            }
        }
    
        public virtual Evrenia.AdminDAL.Poco.OrganizationUnit OU
        {
            get
            {
                return this.ou;
            }
            set
            {
                this.ou = value;
            }
        }
    
        public virtual Evrenia.PayrollDAL.Poco.PayConfiguration PayConfiguration
        {
            get
            {
                return this.payconfiguration;
            }
            set
            {
                this.payconfiguration = value;
            }
        }
    
        public virtual Evrenia.PayrollDAL.Poco.DAPointGroup DAGroup
        {
            get
            {
                return this.dagroup;
            }
            set
            {
                this.dagroup = value;
            }
        }
    
        public virtual Evrenia.PayrollDAL.Poco.PayGroup PayGroup
        {
            get
            {
                return this.paygroup;
            }
            set
            {
                this.paygroup = value;
            }
        }
    
        public virtual DateTime EffectiveFrom
        {
            get
            {
                return this.effectivefrom;
            }
            set
            {
                this.effectivefrom = value;
            }
        }
    
        public virtual DateTime EffectiveTo
        {
            get
            {
                return this.effectiveto;
            }
            set
            {
                this.effectiveto = value;
            }
        }
    
        public virtual string Remarks
        {
            get
            {
                return this.remarks;
            }
            set
            {
                this.remarks = value;
            }
        }
    
        public virtual byte Nature
        {
            get
            {
                return this.nature;
            }
            set
            {
                this.nature = value;
            }
        }
    
        /// <summary>
        /// Returns the same list instance it was given, so adding to the returned list changes this
        /// revision's rows directly.
        /// </summary>
        public virtual IList<Evrenia.PayrollDAL.Poco.PayRevisionAddon> PayRevisionAddon
        {
            get
            {
                return this.payrevisionaddon;
            }
            set
            {
                this.payrevisionaddon = value;
            }
        }
    
        public virtual double C2C
        {
            get
            {
                return this.c2c;
            }
            set
            {
                this.c2c = value;
            }
        }
    
        public virtual double CostPerHour
        {
            get
            {
                return this.costperhour;
            }
            set
            {
                this.costperhour = value;
            }
        }
    
        public virtual double RatePerHour
        {
            get
            {
                return this.rateperhour;
            }
            set
            {
                this.rateperhour = value;
            }
        }
    
        public virtual int FunctionalReportingTo
        {
            get
            {
                return this.functionalreportingto;
            }
            set
            {
                this.functionalreportingto = value;
            }
        }
    
        public virtual int AdminReportingTo
        {
            get
            {
                return this.adminreportingto;
            }
            set
            {
                this.adminreportingto = value;
            }
        }
    }
}
