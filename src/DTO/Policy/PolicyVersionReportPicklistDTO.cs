/*
 * Carries the same id, version and from/to dates as PolicyVersionPicklistDTO, but widens the
 * version to int and derives from ReportPaginationDTO, so an instance also carries whatever
 * members that base class declares. Each private field backs a plain get/set property.
 */
using System;
using Evrenia.DevadminDAL.DTO.Base;

namespace Evrenia.PayrollDAL.DTO.Policy
{
    #region PolicyVersion Report-Picklist DTO Class For WorkArea
    public class PolicyVersionReportPicklistDTO : ReportPaginationDTO
    {
        #region Private Members
        private int       id;
        private int       version;
        private DateTime  fromdate;
        private DateTime  todate;
        #endregion
        
        #region Public Members
        public int        Id
        {
            get { return id; }
            set { id = value; }
        }

        public int        Version
        {
            get { return version; }
            set { version = value; }
        }

        public DateTime   FromDate
        {
            get { return fromdate; }
            set { fromdate = value; }
        }

        public DateTime   ToDate
        {
            get { return todate; }
            set { todate = value; }
        }
        #endregion
    }
    #endregion
}
