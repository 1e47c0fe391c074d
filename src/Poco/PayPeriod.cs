/*
 * Holds one pay period's settings as a plain data object: its span of dates, pay, accounting and
 * lock dates, several day counts, a set of single-byte codes and flags, and lists of applicable
 * units and pay configurations stored as text. Each property only reads or writes its own private
 * field, with no checks or derived values. As a result, nothing keeps FromDate, ToDate, TotalDays,
 * WorkingDays and PayForDays consistent with one another. Every property is virtual, so a subclass
 * or runtime proxy can override it. Callers fill it field by field and read it back; no call order
 * is required.
 */
namespace Evrenia.PayrollDAL.Poco
{
    using System;
    using Evrenia.AdminDAL.Poco;
    using Evrenia.DevadminDAL.Poco;
    
    /// <summary>
    /// Extends GB4Master, so an instance can be passed wherever a GB4Master is expected.
    /// </summary>
    public class PayPeriod : GB4Master
    {
        /// <summary>
        /// Defaults to 0 until set, as every int field here does; the setter accepts 0 and negative
        /// values without complaint.
        /// </summary>
        private int id;
        /// <summary>
        /// Reference to a Period from the admin namespace; it is null until assigned, and nothing
        /// in this class loads or creates it.
        /// </summary>
        private Evrenia.AdminDAL.Poco.Period period;
        private string code;
        private string name;
        /// <summary>
        /// FromDate, ToDate, PayDate, AccountDate, LockDate and the arrear dates all start at
        /// DateTime.MinValue (0001-01-01) when never set, so that value is indistinguishable from
        /// "not set". No setter checks that FromDate is not after ToDate.
        /// </summary>
        private DateTime fromdate;
        private DateTime todate;
        private DateTime paydate;
        /// <summary>
        /// Single-byte codes accept any value from 0 to 255; no value is checked or named in this
        /// class.
        /// </summary>
        private byte periodtype;
        private byte addendancetype;
        private byte overtimetype;
        /// <summary>
        /// Held as a double, so fractional counts such as 22.5 can be stored, unlike TotalDays,
        /// which is a short.
        /// </summary>
        private double workingdays;
        private string remarks;
        private DateTime accountdate;
        /// <summary>
        /// A short holds at most 32767. It is never computed from FromDate and ToDate: if the dates
        /// are changed to span the 1st to the 30th of a month, TotalDays keeps whatever value was
        /// set earlier until a caller updates it.
        /// </summary>
        private short totaldays;
        /// <summary>
        /// Flags are kept as bytes rather than bool, so any byte value can be stored. Every caller
        /// reading them has to use the same encoding of on and off.
        /// </summary>
        private byte ispayroll2taxpost;
        private byte istax2payrollpost;
        private byte isvisible;
        /// <summary>
        /// Many ids are packed into one string; its separator and format are neither parsed nor
        /// checked here, so every caller splitting it has to agree on them.
        /// </summary>
        private string applicableouids;
        private string applicablepayconfigids;
        private string displayname;
        /// <summary>
        /// Stored independently of WorkingDays and TotalDays; none of the three is derived from
        /// another.
        /// </summary>
        private double payfordays;
        /// <summary>
        /// Backs the IsRegister property, whose name differs from this field's.
        /// </summary>
        private byte registercreation;
        private DateTime lockdate;
        private byte iswithoutattendance;
        /// <summary>
        /// The arrear range has no ordering check, either between its two ends or against FromDate
        /// and ToDate.
        /// </summary>
        private DateTime arrearperiodfrom;
        private DateTime arrearperiodto;
        private byte payperiodtypestatus;
        private byte advanceposttype;
    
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
    
        /// <summary>
        /// The getter returns the same reference the setter stored, so changing the returned Period
        /// changes the one this object holds.
        /// </summary>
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
    
        public virtual string Code
        {
            get
            {
                return this.code;
            }
            set
            {
                this.code = value;
            }
        }
    
        public virtual string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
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
    
        public virtual DateTime PayDate
        {
            get
            {
                return this.paydate;
            }
            set
            {
                this.paydate = value;
            }
        }
    
        public virtual byte PeriodType
        {
            get
            {
                return this.periodtype;
            }
            set
            {
                this.periodtype = value;
            }
        }
    
        public virtual byte AddendanceType
        {
            get
            {
                return this.addendancetype;
            }
            set
            {
                this.addendancetype = value;
            }
        }
    
        public virtual byte OvertimeType
        {
            get
            {
                return this.overtimetype;
            }
            set
            {
                this.overtimetype = value;
            }
        }
    
        public virtual double WorkingDays
        {
            get
            {
                return this.workingdays;
            }
            set
            {
                this.workingdays = value;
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
    
        public virtual DateTime AccountDate
        {
            get
            {
                return this.accountdate;
            }
            set
            {
                this.accountdate = value;
            }
        }
    
        public virtual short TotalDays
        {
            get
            {
                return this.totaldays;
            }
            set
            {
                this.totaldays = value;
            }
        }
    
        public virtual byte IsPayroll2TaxPost
        {
            get
            {
                return this.ispayroll2taxpost;
            }
            set
            {
                this.ispayroll2taxpost = value;
            }
        }
    
        public virtual byte IsTax2PayrollPost
        {
            get
            {
                return this.istax2payrollpost;
            }
            set
            {
                this.istax2payrollpost = value;
            }
        }
    
        /// <summary>
        /// Returns the raw string as stored; null and empty are both kept as given.
        /// </summary>
        public virtual string ApplicableOuIds
        {
            get
            {
                return this.applicableouids;
            }
            set
            {
                this.applicableouids = value;
            }
        }
    
        public virtual string ApplicablePayConfigIds
        {
            get
            {
                return this.applicablepayconfigids;
            }
            set
            {
                this.applicablepayconfigids = value;
            }
        }
    
        public virtual byte IsVisible
        {
            get
            {
                return this.isvisible;
            }
            set
            {
                this.isvisible = value;
            }
        }
    
        public virtual string DisplayName
        {
            get
            {
                return this.displayname;
            }
            set
            {
                this.displayname = value;
            }
        }
    
        public virtual double PayForDays
        {
            get
            {
                return this.payfordays;
            }
            set
            {
                this.payfordays = value;
            }
        }
    
        /// <summary>
        /// Reads and writes the registercreation field, so a search for that field name leads here.
        /// </summary>
        public virtual byte IsRegister
        {
            get
            {
                return this.registercreation;
            }
            set
            {
                this.registercreation = value;
            }
        }
    
        public virtual DateTime LockDate
        {
            get
            {
                return this.lockdate;
            }
            set
            {
                this.lockdate = value;
            }
        }
    
        public virtual byte IsWithoutAttendance
        {
            get
            {
                return this.iswithoutattendance;
            }
            set
            {
                this.iswithoutattendance = value;
            }
        }
    
        public virtual DateTime ArrearPeriodFrom
        {
            get
            {
                return this.arrearperiodfrom;
            }
            set
            {
                this.arrearperiodfrom = value;
            }
        }
    
        public virtual DateTime ArrearPeriodTo
        {
            get
            {
                return this.arrearperiodto;
            }
            set
            {
                this.arrearperiodto = value;
            }
        }
    
        public virtual byte PayPeriodTypeStatus
        {
            get
            {
                return this.payperiodtypestatus;
            }
            set
            {
                this.payperiodtypestatus = value;
            }
        }
    
        public virtual byte AdvancePostType
        {
            get
            {
                return this.advanceposttype;
            }
            set
            {
                this.advanceposttype = value;
            }
        }
    }
}
