/*
 * Gathers the parameters for posting a pay process: configuration and period ids, ids for
 * employee, unit, company, party, document and pay group, posting flags, a day count and a
 * revision date window. Fields start at the defaults below, so a caller only sets what differs;
 * payconfigid, payperiodid and numberofdays are the only fields without an initializer and start
 * at zero.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.PayProcess
{
    public class PayProcessPostDTO
    {
        private int payconfigid;
        private int payperiodid;
        /// <summary>
        /// These ids start at -1 rather than 0, so a caller that leaves one unset passes -1 instead
        /// of 0.
        /// </summary>
        private int employeeid = -1;
        private int ouid = -1;
        /// <summary>
        /// The flags are ints, not bools, with no check that they stay 0 or 1; iscosting and
        /// isundorequired start at 1, istaxposting and isperiodicposting at 0.
        /// </summary>
        private int iscosting = 1;
        private int istaxposting = 0;
        private int isundorequired = 1;
        private int companyid = -1;
        private int isperiodicposting = 0;
        private decimal numberofdays;
        private int releivingid = -1;
        /// <summary>
        /// The revision window is held as two strings rather than DateTime values, so any text is
        /// accepted and no parsing or ordering check happens here; both ends are preset so the
        /// window is filled even when a caller never sets it.
        /// </summary>
        private string revisionfromdate = "01-Jan-1899";
        private string revisiontodate = "31-Dec-9999";
        /// <summary>
        /// typeofpayroll starts at 2, not 0.
        /// </summary>
        private int typeofpayroll = 2;
        private int partyid = -1;
        private int partybranchid = -1;
        private int documentdetailid = -1;
        private int documentid = -1;
        private int paygroupid = -1;
        /// <summary>
        /// allocationids starts as an empty string, so reading it before assignment gives "" rather
        /// than null.
        /// </summary>
        private string allocationids = "";
        /// <summary>
        /// isprocessasynch starts at 1; AsynchPayProcessPostDTO carries an instance of this class
        /// together with a login.
        /// </summary>
        private int isprocessasynch = 1;

        public int PayConfigId
        {
            get { return payconfigid; }
            set { payconfigid = value; }
        }

        public int PayPeriodId
        {
            get { return payperiodid; }
            set { payperiodid = value; }
        }

        public int EmployeeId
        {
            get { return employeeid; }
            set { employeeid = value; }
        }

        public int OUId
        {
            get { return ouid; }
            set { ouid = value; }
        }

        public int ISCosting
        {
            get { return iscosting; }
            set { iscosting = value; }
        }

        public int IsTaxPosting
        {
            get { return istaxposting; }
            set { istaxposting = value; }
        }

        public int IsUndoRequired
        {
            get { return isundorequired; }
            set { isundorequired = value; }
        }

        public int IsPeriodicPosting
        {
            get { return isperiodicposting; }
            set { isperiodicposting = value; }
        }

        public decimal NumberofDays
        {
            get { return numberofdays; }
            set { numberofdays = value; }
        }

        public int ReleivingId
        {
            get { return releivingid; }
            set { releivingid = value; }
        }

        public String RevisionFromDate
        {
            get { return revisionfromdate; }
            set { revisionfromdate = value; }
        }

        public String RevisionToDate
        {
            get { return revisiontodate; }
            set { revisiontodate = value; }
        }

        public int TypeOfPayroll
        {
            get { return typeofpayroll; }
            set { typeofpayroll = value; }
        }

        public int PartyId
        {
            get { return partyid; }
            set { partyid = value; }
        }

        public int PartyBranchId
        {
            get { return partybranchid; }
            set { partybranchid = value; }
        }

        public int DocumentDetailId
        {
            get { return documentdetailid; }
            set { documentdetailid = value; }
        }

        public int DocumentId
        {
            get { return documentid; }
            set { documentid = value; }
        }

        public int PayGroupId
        {
            get { return paygroupid; }
            set { paygroupid = value; }
        }

        public String AllocationIds
        {
            get { return allocationids; }
            set { allocationids = value; }
        }

        public int CompanyId
        {
            get { return companyid; }
            set { companyid = value; }
        }

        public int IsProcessAsynch
        {
            get { return isprocessasynch; }
            set { isprocessasynch = value; }
        }
    }
}
