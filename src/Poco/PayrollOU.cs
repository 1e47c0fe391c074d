/*
 * Stores a dated revision of payroll settings for one organization unit: the unit reference, a
 * revision label, a from and to range, remarks, and a list of PayrollOUAddon rows carrying
 * attribute data. The properties store and return fields as given. The Serializable attribute lets
 * runtime serialization walk every field, including the OU reference and the addon list.
 */
namespace Evrenia.PayrollDAL.Poco
{
    using System;
    using System.Collections.Generic;
    using Evrenia.AdminDAL.Poco;
    using Evrenia.DevadminDAL.Poco;
    
    /// <summary>
    /// Applies to all fields, so any field type added later must itself support serialization for
    /// the whole object to serialize.
    /// </summary>
    [Serializable]
    public class PayrollOU : GB4Master
    {
        private int id;
        /// <summary>
        /// Null until set; FromDate and ToDate are not checked against this unit's other revisions.
        /// </summary>
        private Evrenia.AdminDAL.Poco.OrganizationUnit ou;
        private string revision;
        private DateTime fromdate;
        private DateTime todate;
        private string remarks;
        /// <summary>
        /// Null until assigned, and the getter returns the same list instance; rows keep no
        /// reference back to this object.
        /// </summary>
        private IList<Evrenia.PayrollDAL.Poco.PayrollOUAddon> payrollouaddon;
    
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
    
        public virtual string Revision
        {
            get
            {
                return this.revision;
            }
            set
            {
                this.revision = value;
            }
        }
    
        public virtual DateTime FromDate
        {
            get
            {
                return this.fromdate;
            }
            set
            {
                this.fromdate = value;
            }
        }
    
        public virtual DateTime ToDate
        {
            get
            {
                return this.todate;
            }
            set
            {
                this.todate = value;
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
    
        public virtual IList<Evrenia.PayrollDAL.Poco.PayrollOUAddon> PayrollOUAddon
        {
            get
            {
                return this.payrollouaddon;
            }
            set
            {
                this.payrollouaddon = value;
            }
        }
    }
}
