/*
 * Records one visitor pass as a transaction: its unit, period and transaction type, pass number,
 * date and type, and a validity window split into dates and short time values. It also covers the
 * visitor and their party, the host employee and department, purpose, approval routing ids, and
 * two child lists for punches and detail lines. Each property only stores and returns its field.
 * IsPunch is the only field whose default is not its type's zero; it starts at 1. Nothing checks
 * that the validity window is ordered, that PAX matches the detail list, or that the party and
 * visitor references agree with the name and address strings.
 */
namespace Evrenia.PayrollDAL.Poco
{
    using System;
    using System.Collections.Generic;
    using Evrenia.AccountsDAL.Poco;
    using Evrenia.AdminDAL.Poco;
    using Evrenia.DevadminDAL.Poco;
    using Evrenia.FMDAL.Poco;
    using Evrenia.FrameworkDAL.Poco.Address;
    using Evrenia.FrameworkDAL.Poco.Gcm;    
    
    /// <summary>
    /// Extends GB4Transaction, like PayRevision and TLeave.
    /// </summary>
    public class VisitorPass : GB4Transaction
    {
        private int id;
        private Evrenia.AdminDAL.Poco.BIZTransactionType biztransactiontype;
        private Evrenia.AdminDAL.Poco.OrganizationUnit ou;
        private Evrenia.AdminDAL.Poco.Period period;
        /// <summary>
        /// No format or uniqueness rule is applied to the pass number.
        /// </summary>
        private string passnumber;
        private DateTime passdate;
        /// <summary>
        /// A raw byte code; any value from 0 to 255 is accepted.
        /// </summary>
        private byte passtype;
        /// <summary>
        /// Typed as Employee, so ApprovedById returns an Employee object rather than an integer.
        /// </summary>
        private Evrenia.PayrollDAL.Poco.Employee approvedbyid;
        /// <summary>
        /// Each end of the validity window is a date plus a separate short time value. The two
        /// parts are never combined here, and this class does not define how the short is encoded.
        /// </summary>
        private DateTime validfromdate;
        /// <summary>
        /// A short allows -32768 to 32767, and no range check is made.
        /// </summary>
        private short validfromtime;
        private DateTime validtodate;
        private short validtotime;
        /// <summary>
        /// A byte, so the head count is capped at 255; it is not compared with the size of
        /// VisitorPassDetailArray.
        /// </summary>
        private byte pax;
        /// <summary>
        /// VisitorType and VisitPurpose both hold Gcm references from FrameworkDAL and are null
        /// until set.
        /// </summary>
        private Evrenia.FrameworkDAL.Poco.Gcm.Gcm visitortype;
        /// <summary>
        /// The Party reference and the PartyName and PartyAddress strings are stored separately, so
        /// changing Party does not refresh the strings.
        /// </summary>
        private Evrenia.AccountsDAL.Poco.Party party;
        private string partyname;
        private string partyaddress;
        /// <summary>
        /// Visitor is a Contact reference and VisitorName is a separate string; neither updates the
        /// other.
        /// </summary>
        private Evrenia.FrameworkDAL.Poco.Address.Contact visitor;
        private string visitorname;
        /// <summary>
        /// Free-text purpose, kept apart from the VisitPurpose reference.
        /// </summary>
        private string purpose;
        private Evrenia.AdminDAL.Poco.Department department;
        /// <summary>
        /// The host employee, distinct from ApprovedById, although both may point at the same
        /// Employee object.
        /// </summary>
        private Evrenia.PayrollDAL.Poco.Employee employee;
        /// <summary>
        /// Both child lists are null until assigned. Their getters return the same instances, so
        /// adding to a returned list changes this pass.
        /// </summary>
        private IList<Evrenia.PayrollDAL.Poco.VisitorPunch> visitorpuncharray;
        private IList<Evrenia.PayrollDAL.Poco.VisitorPassDetail> visitorpassdetailarray;
        /// <summary>
        /// Stored as text and not parsed here.
        /// </summary>
        private string defaultcmsid;
        /// <summary>
        /// An int id that defaults to 0.
        /// </summary>
        private int workflowapproverid;
        /// <summary>
        /// Several ids are held in one string, which is neither split nor validated here.
        /// </summary>
        private string contactids;
        private string remarks;
        private Evrenia.FrameworkDAL.Poco.Gcm.Gcm visitpurpose;
        /// <summary>
        /// The only field with an initializer: a new pass starts with IsPunch at 1 and IsLaptop at
        /// 0. Both are ints, so values other than 0 and 1 are also accepted.
        /// </summary>
        private int ispunch = 1;
        private int islaptop;
        private string locationname;
        /// <summary>
        /// A reference into FMDAL, null until set; LocationName is a separate string not derived
        /// from it.
        /// </summary>
        private Evrenia.FMDAL.Poco.PartyBranchLocation partybranchlocation;
        /// <summary>
        /// Approval routing is a name string plus three int ids; none is checked against the others
        /// or against WorkFlowApproverId.
        /// </summary>
        private string dynamicapprovalname;
        private int functionalreportingto;
        private int adminreportingto;
        private int finalreportingto;
    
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
    
        public virtual Evrenia.AdminDAL.Poco.BIZTransactionType BIZTransactionType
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
    
        public virtual string PassNumber
        {
            get
            {
                return this.passnumber;
            }
            set
            {
                this.passnumber = value;
            }
        }
    
        public virtual DateTime PassDate
        {
            get
            {
                return this.passdate;
            }
            set
            {
                this.passdate = value;
            }
        }
    
        public virtual byte PassType
        {
            get
            {
                return this.passtype;
            }
            set
            {
                this.passtype = value;
            }
        }
    
        public virtual Evrenia.PayrollDAL.Poco.Employee ApprovedById
        {
            get
            {
                return this.approvedbyid;
            }
            set
            {
                this.approvedbyid = value;
            }
        }
    
        public virtual DateTime ValidFromDate
        {
            get
            {
                return this.validfromdate;
            }
            set
            {
                this.validfromdate = value;
            }
        }
    
        public virtual short ValidFromTime
        {
            get
            {
                return this.validfromtime;
            }
            set
            {
                this.validfromtime = value;
            }
        }
    
        public virtual DateTime ValidToDate
        {
            get
            {
                return this.validtodate;
            }
            set
            {
                this.validtodate = value;
            }
        }
    
        public virtual short ValidToTime
        {
            get
            {
                return this.validtotime;
            }
            set
            {
                this.validtotime = value;
            }
        }
    
        public virtual byte PAX
        {
            get
            {
                return this.pax;
            }
            set
            {
                this.pax = value;
            }
        }
    
        public virtual Evrenia.FrameworkDAL.Poco.Gcm.Gcm VisitorType
        {
            get
            {
                return this.visitortype;
            }
            set
            {
                this.visitortype = value;
            }
        }
    
        public virtual Evrenia.AccountsDAL.Poco.Party Party
        {
            get
            {
                return this.party;
            }
            set
            {
                this.party = value;
            }
        }
    
        public virtual string PartyName
        {
            get
            {
                return this.partyname;
            }
            set
            {
                this.partyname = value;
            }
        }
    
        public virtual string PartyAddress
        {
            get
            {
                return this.partyaddress;
            }
            set
            {
                this.partyaddress = value;
            }
        }
    
        public virtual Evrenia.FrameworkDAL.Poco.Address.Contact Visitor
        {
            get
            {
                return this.visitor;
            }
            set
            {
                this.visitor = value;
            }
        }
    
        public virtual string VisitorName
        {
            get
            {
                return this.visitorname;
            }
            set
            {
                this.visitorname = value;
            }
        }
    
        public virtual string Purpose
        {
            get
            {
                return this.purpose;
            }
            set
            {
                this.purpose = value;
            }
        }
    
        public virtual Evrenia.AdminDAL.Poco.Department Department
        {
            get
            {
                return this.department;
            }
            set
            {
                this.department = value;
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
    
        public virtual IList<Evrenia.PayrollDAL.Poco.VisitorPunch> VisitorPunchArray
        {
            get
            {
                return this.visitorpuncharray;
            }
            set
            {
                this.visitorpuncharray = value;
            }
        }
    
        public virtual IList<Evrenia.PayrollDAL.Poco.VisitorPassDetail> VisitorPassDetailArray
        {
            get
            {
                return this.visitorpassdetailarray;
            }
            set
            {
                this.visitorpassdetailarray = value;
            }
        }
    
        public virtual string DefaultCmsId
        {
            get
            {
                return this.defaultcmsid;
            }
            set
            {
                this.defaultcmsid = value;
            }
        }
    
        public virtual int WorkFlowApproverId
        {
            get
            {
                return this.workflowapproverid;
            }
            set
            {
                this.workflowapproverid = value;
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
    
        public virtual string ContactIds
        {
            get
            {
                return this.contactids;
            }
            set
            {
                this.contactids = value;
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
    
        public virtual Evrenia.FrameworkDAL.Poco.Gcm.Gcm VisitPurpose
        {
            get
            {
                return this.visitpurpose;
            }
            set
            {
                this.visitpurpose = value;
            }
        }
    
        /// <summary>
        /// A new instance returns 1 even if the setter was never called, so code that treats 0 as
        /// off sees this flag as on by default.
        /// </summary>
        public virtual int IsPunch
        {
            get
            {
                return this.ispunch;
            }
            set
            {
                this.ispunch = value;
            }
        }
    
        public virtual int IsLaptop
        {
            get
            {
                return this.islaptop;
            }
            set
            {
                this.islaptop = value;
            }
        }
    
        public virtual string LocationName
        {
            get
            {
                return this.locationname;
            }
            set
            {
                this.locationname = value;
            }
        }
    
        public virtual Evrenia.FMDAL.Poco.PartyBranchLocation PartyBranchLocation
        {
            get
            {
                return this.partybranchlocation;
            }
            set
            {
                this.partybranchlocation = value;
            }
        }
    }
}
