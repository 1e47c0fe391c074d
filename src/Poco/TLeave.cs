/*
 * Records one leave transaction: its unit, period, transaction type, number and date, reference,
 * reason, total days and leave type. It also holds a list of TLeaveDetail lines, each naming an
 * employee, a leave kind, a date and a day count. Approval routing is carried as reporting-to ids,
 * an approval name and a pay configuration id, all plain ints or strings. The properties only
 * store and return fields. Nothing sums the detail lines into NumberOfDays or links each line back
 * to this header.
 */
namespace Evrenia.PayrollDAL.Poco
{
    using System;
    using System.Collections.Generic;    
    using Evrenia.AdminDAL.Poco;
    using Evrenia.DevadminDAL.Poco;
    
    /// <summary>
    /// Extends GB4Transaction, like PayRevision and VisitorPass.
    /// </summary>
    public class TLeave : GB4Transaction
    {
        private int id;
        /// <summary>
        /// OU, Period, BizTransactionType and Reason are references that stay null until set.
        /// </summary>
        private Evrenia.AdminDAL.Poco.OrganizationUnit ou;
        private Evrenia.AdminDAL.Poco.Period period;
        private Evrenia.AdminDAL.Poco.BIZTransactionType biztransactiontype;
        /// <summary>
        /// Stored as given; no format or uniqueness rule is applied here.
        /// </summary>
        private string leavenumber;
        private DateTime leavedate;
        private string referencenumber;
        private DateTime referencedate;
        private string remarks;
        /// <summary>
        /// A double, so half days such as 0.5 can be held. It is not recomputed from
        /// TLeaveDetailArray: if the lines carry 1 and 0.5 days, NumberOfDays stays whatever the
        /// caller set rather than becoming 1.5.
        /// </summary>
        private double numberofdays;
        /// <summary>
        /// A single-byte code accepted without a range check.
        /// </summary>
        private byte typeofleave;
        /// <summary>
        /// Null until assigned. Each line holds its own TLeave reference, which must be set
        /// separately for every line.
        /// </summary>
        private IList<Evrenia.PayrollDAL.Poco.TLeaveDetail> tleavedetailarray;
        /// <summary>
        /// Free text, not validated as a number.
        /// </summary>
        private string employeemobilenumber;
        private Evrenia.AdminDAL.Poco.Reason reason;
        private string dynamicapprovalname;
        /// <summary>
        /// Approver ids are held as ints, not Employee references. Each defaults to 0, and no
        /// setter checks that the id exists.
        /// </summary>
        private int functionalreportingto;
        /// <summary>
        /// A second level up the functional chain, stored independently of FunctionalReportingTo.
        /// </summary>
        private int functionalreportingtooffunctionalreportingto;
        private int employeetypeid;
        private int adminreportingto;
        private int finalreportingto;
        /// <summary>
        /// A plain id rather than a PayConfiguration reference like PayRevision.PayConfiguration.
        /// </summary>
        private int payconfigurationid;
        /// <summary>
        /// An int id stored alongside the BizTransactionType reference; nothing keeps the two
        /// consistent.
        /// </summary>
        private int biztransactionclassid;
    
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
    
        public virtual Evrenia.AdminDAL.Poco.Period Period
        {
            get
            {
                return this.period;
            }
            set
            {
                this.period = value;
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
    
        /// <summary>
        /// Returns the same list instance it was given, so adding a line through it changes this
        /// leave directly.
        /// </summary>
        public virtual IList<Evrenia.PayrollDAL.Poco.TLeaveDetail> TLeaveDetailArray
        {
            get
            {
                return this.tleavedetailarray;
            }
            set
            {
                this.tleavedetailarray = value;
            }
        }
    
        public virtual string LeaveNumber
        {
            get
            {
                return this.leavenumber;
            }
            set
            {
                this.leavenumber = value;
            }
        }
    
        public virtual DateTime LeaveDate
        {
            get
            {
                return this.leavedate;
            }
            set
            {
                this.leavedate = value;
            }
        }
    
        public virtual string ReferenceNumber
        {
            get
            {
                return this.referencenumber;
            }
            set
            {
                this.referencenumber = value;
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
    
        public virtual double NumberOfDays
        {
            get
            {
                return this.numberofdays;
            }
            set
            {
                this.numberofdays = value;
            }
        }
    
        public virtual byte TypeOfLeave
        {
            get
            {
                return this.typeofleave;
            }
            set
            {
                this.typeofleave = value;
            }
        }
    
        public virtual string EmployeeMobileNumber
        {
            get
            {
                return this.employeemobilenumber;
            }
            set
            {
                this.employeemobilenumber = value;
            }
        }
    
        public virtual string DynamicApprovalName
        {
            get
            {
                return this.dynamicapprovalname;
            }
            set
            {
                this.dynamicapprovalname = value;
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
    
        public virtual int FunctionalReportingToOfFunctionalReportingTo
        {
            get
            {
                return this.functionalreportingtooffunctionalreportingto;
            }
            set
            {
                this.functionalreportingtooffunctionalreportingto = value;
            }
        }
    
        public virtual int EmployeeTypeId
        {
            get
            {
                return this.employeetypeid;
            }
            set
            {
                this.employeetypeid = value;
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
    
        public virtual int FinalReportingTo
        {
            get
            {
                return this.finalreportingto;
            }
            set
            {
                this.finalreportingto = value;
            }
        }
    
        public virtual int PayConfigurationId
        {
            get
            {
                return this.payconfigurationid;
            }
            set
            {
                this.payconfigurationid = value;
            }
        }
    
        public virtual int BiztransactionClassId
        {
            get
            {
                return this.biztransactionclassid;
            }
            set
            {
                this.biztransactionclassid = value;
            }
        }
    
        public virtual Evrenia.AdminDAL.Poco.Reason Reason
        {
            get
            {
                return this.reason;
            }
            set
            {
                this.reason = value;
            }
        }
    }
}
