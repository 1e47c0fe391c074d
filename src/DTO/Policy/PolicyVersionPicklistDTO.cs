/*
 * Holds the id, version and from/to dates of a policy version for a pick list. Each private field
 * backs one plain get/set property, the version is a short as in PolicyVersionDTO, and unset dates
 * read DateTime.MinValue.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.Policy
{
    #region PolicyVersion Picklist DTO Class For WorkArea 
    public class PolicyVersionPicklistDTO
    {
        #region Private Members
        private int       id;
        private short     version;
        private DateTime  fromdate;
        private DateTime  todate;
        #endregion
        
        #region Public Members
        public int        Id
        {
            get { return id; }
            set { id = value; }
        }

        public short      Version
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
