/*
 * Stores a dated revision of payroll addon settings: a revision label, a from and to range,
 * remarks, and a list of PayrollAddonAddon rows. Each of those rows carries its attributes as text
 * and as a dictionary. The properties only store and return fields, with no check on the date
 * range or on the list.
 */
namespace Evrenia.PayrollDAL.Poco
{
    using System;
    using System.Collections.Generic;    
    using Evrenia.AdminDAL.Poco;
    using Evrenia.DevadminDAL.Poco;
    
    public class PayrollAddon : GB4Master
    {
        private int id;
        private string revision;
        /// <summary>
        /// Both dates default to DateTime.MinValue, and nothing here checks that FromDate is not
        /// after ToDate.
        /// </summary>
        private DateTime fromdate;
        private DateTime todate;
        private string remarks;
        /// <summary>
        /// Null until assigned, since the class never creates it. The getter hands back the same
        /// list, so adding rows through it changes this object's list.
        /// </summary>
        private IList<Evrenia.PayrollDAL.Poco.PayrollAddonAddon> payrolladdonaddon;
    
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
    
        public virtual IList<Evrenia.PayrollDAL.Poco.PayrollAddonAddon> PayrollAddonAddon
        {
            get
            {
                return this.payrolladdonaddon;
            }
            set
            {
                this.payrolladdonaddon = value;
            }
        }
    }
}
