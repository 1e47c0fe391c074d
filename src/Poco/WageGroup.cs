/*
 * Defines a wage group for an organization unit over a FromDate to ToDate range, labelled by a
 * version string, and owns a list of WageGroupDetail rows. No check keeps ToDate after FromDate or
 * stops the ranges of two groups from overlapping.
 */
using System;
using System.Collections.Generic;
using Evrenia.AdminDAL.Poco;
using Evrenia.DevadminDAL.Poco;
namespace Evrenia.PayrollDAL.Poco
{
    #region Model for WageGroup
    public class WageGroup : GB4Master
    {
        private int id;
        private OrganizationUnit ou;
        private string wageversion;
        private DateTime fromdate;
        private DateTime todate;
        private string remarks;
        /// <summary>
        /// The detail list starts null, so a list must be assigned before rows are added. Each
        /// row's WageGroup must also be set, since nothing here links the two directions.
        /// </summary>
        private IList<WageGroupDetail> wagegroupdetailarray;
        public virtual int Id { get => id; set => id = value; }
        public virtual OrganizationUnit OU { get => ou; set => ou = value; }
        public virtual string WageVersion { get => wageversion; set => wageversion = value; }
        public virtual DateTime FromDate { get => fromdate; set => fromdate = value; }
        public virtual DateTime ToDate { get => todate; set => todate = value; }
        public virtual string Remarks { get => remarks; set => remarks = value; }
        public virtual IList<WageGroupDetail> WageGroupDetailArray { get => wagegroupdetailarray; set => wagegroupdetailarray = value; }
    }
    #endregion
}
