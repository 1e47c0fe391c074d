/*
 * Describes a leave transaction header for reporting, with its organization unit, period, business
 * transaction type, numbers and dates, remarks, total days, status, version, creator and modifier
 * users, and the list of TLeaveDetailReport lines. It extends ReportPaginationDTO, so instances
 * also carry that base type's members. Every property is a virtual pass-through to its field.
 */
using System;
using System.Collections.Generic;
using Evrenia.AdminDAL.Poco.Reporting;
using Evrenia.DevadminDAL.DTO.Base;
using Evrenia.FrameworkDAL.Poco.Reporting;

namespace Evrenia.PayrollDAL.Poco.Reporting
{
    public class TLeaveReport : ReportPaginationDTO
    {
        private int id;
        /// <summary>
        /// The linked report objects start null and are never created here, so reading through OU,
        /// Period, BizTransactionType or the user properties needs a null check until they are
        /// assigned.
        /// </summary>
        private OrganizationUnitReport ou;
        private PeriodReport period;
        private BIZTransactionTypeReport biztransactiontype;

        private string leavenumber;
        private DateTime leavedate;
        private string referencenumber;
        private DateTime referencedate;
        private string remarks;
        /// <summary>
        /// NumberOfDays is a double that is not computed from the detail lines; it holds only what
        /// a caller sets.
        /// </summary>
        private double numberofdays;
        private byte status;
        private short version;
        private UserReport createdby;
        private DateTime createdon;
        private UserReport modifiedby;
        private DateTime modifiedon;
        /// <summary>
        /// The detail list has no initializer, so TLeaveDetailArray is null on a new instance and
        /// must be assigned before lines are added.
        /// </summary>
        private IList<TLeaveDetailReport> tleavedetailarray;
        private string statusname;

        public virtual int Id { get { return id; } set { id = value; } }
        public virtual OrganizationUnitReport OU { get { return ou; } set { ou = value; } }
        public virtual PeriodReport Period { get { return period; } set { period = value; } }
        public virtual BIZTransactionTypeReport BizTransactionType { get { return biztransactiontype; } set { biztransactiontype = value; } }

        public virtual string LeaveNumber { get { return leavenumber; } set { leavenumber = value; } }
        public virtual DateTime LeaveDate { get { return leavedate; } set { leavedate = value; } }
        public virtual string ReferenceNumber { get { return referencenumber; } set { referencenumber = value; } }
        public virtual DateTime ReferenceDate { get { return referencedate; } set { referencedate = value; } }
        public virtual string Remarks { get { return remarks; } set { remarks = value; } }
        public virtual double NumberOfDays { get { return numberofdays; } set { numberofdays = value; } }
        /// <summary>
        /// Status and StatusName are independent fields here: unlike LeaveStatus on the detail
        /// lines, setting Status does not fill StatusName.
        /// </summary>
        public virtual byte Status { get { return status; } set { status = value; } }
        public virtual short Version { get { return version; } set { version = value; } }
        public virtual UserReport CreatedBy { get { return createdby; } set { createdby = value; } }
        public virtual DateTime CreatedOn { get { return createdon; } set { createdon = value; } }
        public virtual UserReport ModifiedBy { get { return modifiedby; } set { modifiedby = value; } }
        public virtual DateTime ModifiedOn { get { return modifiedon; } set { modifiedon = value; } }
        public virtual IList<TLeaveDetailReport> TLeaveDetailArray { get { return tleavedetailarray; } set { tleavedetailarray = value; } }
        public virtual string StatusName { get { return statusname; } set { statusname = value; } }
    }
}
