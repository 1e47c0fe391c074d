/*
 * Holds payroll addition and deduction data as two plain property bags with no logic of their own.
 * AdditionDeduction carries one definition's codes, names, type flags, default value and formula.
 * AdditionDeductionDetail carries one applied row with its period, scope, dates and amounts. Each
 * property only reads and writes its private field, so unset numbers stay 0, unset dates stay
 * DateTime.MinValue, and unset strings and references stay null. Every property is virtual, so a
 * derived type can override any of them.
 */
using System;
using Evrenia.FrameworkDAL.Poco;
using Evrenia.FrameworkDAL.Poco.Formula;
using Evrenia.DevadminDAL.Poco;
using Evrenia.DevadminDAL;
using Evrenia.FrameworkDAL.Poco.Lov;

namespace Evrenia.PayrollDAL.Poco
{
    /// <summary>
    /// Inherits from GB4Master and holds no link to its detail rows, since no property here refers
    /// to AdditionDeductionDetail.
    /// </summary>
    public class AdditionDeduction : GB4Master
    {
        private Int32 id;
        private string code;
        private string name;
        private string displayname;
        /// <summary>
        /// FieldDataType is a raw byte with no range check, so any value from 0 to 255 is kept as
        /// given.
        /// </summary>
        private byte fielddatatype;
        private double fielddatasize;
        private Int32 applicabletype;
        private Int32 nature;
        private string defaultvalue;
        private string remarks;
        /// <summary>
        /// ArrearApplicable, OperationType, SplitType and IsPartialAllowed are bytes rather than
        /// bools. A caller can store values other than 0 and 1, and nothing here rejects them.
        /// </summary>
        private byte arrearapplicable;
        /// <summary>
        /// LovType and Formula are object references that stay null until they are assigned, so
        /// code that reads them must allow for null.
        /// </summary>
        private LovType lovtype;
        private byte operationtype;
        private byte splittype;
        private byte ispartialallowed;
        /// <summary>
        /// PayConfigurationIds is kept as one string exactly as given; this type does no splitting
        /// or checking of its contents.
        /// </summary>
        private string payconfigurationids;
        private Formula formula;
        private string displaycode;

        public virtual Int32 Id
        {
            get { return id; }
            set { id = value; }
        }

        public virtual string Code
        {
            get { return code; }
            set { code = value; }
        }

        public virtual string Name
        {
            get { return name; }
            set { name = value; }
        }

        public virtual string DisplayName
        {
            get { return displayname; }
            set { displayname = value; }
        }

        public virtual byte FieldDataType
        {
            get { return fielddatatype; }
            set { fielddatatype = value; }
        }

        public virtual double FieldDataSize
        {
            get { return fielddatasize; }
            set { fielddatasize = value; }
        }

        public virtual Int32 ApplicableType
        {
            get { return applicabletype; }
            set { applicabletype = value; }
        }

        public virtual Int32 Nature
        {
            get { return nature; }
            set { nature = value; }
        }

        public virtual string DefaultValue
        {
            get { return defaultvalue; }
            set { defaultvalue = value; }
        }

        public virtual string Remarks
        {
            get { return remarks; }
            set { remarks = value; }
        }

        public virtual byte ArrearApplicable
        {
            get { return arrearapplicable; }
            set { arrearapplicable = value; }
        }
        public virtual LovType LovType
        {
            get { return lovtype; }
            set { lovtype = value; }
        }
        public virtual byte OperationType
        {
            get { return operationtype; }
            set { operationtype = value; }
        }
        public virtual byte SplitType
        {
            get { return splittype; }
            set { splittype = value; }
        }
        public virtual byte IsPartialAllowed
        {
            get { return ispartialallowed; }
            set { ispartialallowed = value; }
        }

        public virtual string PayConfigurationIds
        {
            get { return payconfigurationids; }
            set { payconfigurationids = value; }
        }

        public virtual Formula Formula
        {
            get { return formula; }
            set { formula = value; }
        }

        public virtual string DisplayCode
        {
            get { return displaycode; }
            set { displaycode = value; }
        }
    }

    /// <summary>
    /// Each detail row stands alone. It carries FieldId and FieldCode as plain values instead of a
    /// reference to an AdditionDeduction, so the two can disagree if only one of them is updated.
    /// </summary>
    public class AdditionDeductionDetail : GB4Master
    {
        private int id;
        private byte periodtype;
        private byte payrevisionnature;
        private byte applicable;
        /// <summary>
        /// OU names its type with the full namespace because Evrenia.AdminDAL.Poco is not imported
        /// at the top of the file.
        /// </summary>
        private Evrenia.AdminDAL.Poco.OrganizationUnit ou;
        private PayConfiguration payconfiguration;
        private PayGroup paygroup;
        private DAPointGroup dagroup;
        private Employee employee;
        private PayPeriod payperiod;
        /// <summary>
        /// FromDate and ToDate are non-nullable, so an unset range reads as DateTime.MinValue at
        /// both ends rather than as missing.
        /// </summary>
        private DateTime fromdate;
        private DateTime todate;
        /// <summary>
        /// SlNo and SL_NO are two separate short fields; setting one leaves the other unchanged.
        /// </summary>
        private short slno;
        private int fieldid;
        private string fieldcode;
        /// <summary>
        /// IsPartialAllowed and SplitType repeat the same-named flags of AdditionDeduction as
        /// independent copies. Changing the definition does not change values already held on a
        /// detail row.
        /// </summary>
        private byte ispartialallowed;
        private byte splittype;
        /// <summary>
        /// Amount and ProcessedAmount are separate doubles, so storing a processed figure leaves
        /// the entered one as it was. Double arithmetic can carry binary rounding; for example, 0.1
        /// + 0.2 gives 0.30000000000000004.
        /// </summary>
        private double amount;
        private double processedamount;
        private string reference;
        private string remarks;
        private string processremarks;
        /// <summary>
        /// PayProcessId and AdvanceId are plain integer ids rather than object references, so they
        /// read 0 when never set.
        /// </summary>
        private Int32 payprocessid;
        private short sl_no;
        private Int32 advanceid;
        public virtual int Id
        {
            get { return id; }
            set { id = value; }
        }

        public virtual byte PeriodType
        {
            get { return periodtype; }
            set { periodtype = value; }
        }

        public virtual byte PayRevisionNature
        {
            get { return payrevisionnature; }
            set { payrevisionnature = value; }
        }

        public virtual byte Applicable
        {
            get { return applicable; }
            set { applicable = value; }
        }

        public virtual Evrenia.AdminDAL.Poco.OrganizationUnit OU
        {
            get { return ou; }
            set { ou = value; }
        }

        public virtual PayConfiguration PayConfiguration
        {
            get { return payconfiguration; }
            set { payconfiguration = value; }
        }

        public virtual PayGroup PayGroup
        {
            get { return paygroup; }
            set { paygroup = value; }
        }

        public virtual DAPointGroup DAGroup
        {
            get { return dagroup; }
            set { dagroup = value; }
        }

        public virtual Employee Employee
        {
            get { return employee; }
            set { employee = value; }
        }

        public virtual PayPeriod PayPeriod
        {
            get { return payperiod; }
            set { payperiod = value; }
        }

        public virtual DateTime FromDate
        {
            get { return fromdate; }
            set { fromdate = value; }
        }

        public virtual DateTime ToDate
        {
            get { return todate; }
            set { todate = value; }
        }

        public virtual short SlNo
        {
            get { return slno; }
            set { slno = value; }
        }

        public virtual int FieldId
        {
            get { return fieldid; }
            set { fieldid = value; }
        }

        public virtual string FieldCode
        {
            get { return fieldcode; }
            set { fieldcode = value; }
        }

        public virtual byte IsPartialAllowed
        {
            get { return ispartialallowed; }
            set { ispartialallowed = value; }
        }

        public virtual byte SplitType
        {
            get { return splittype; }
            set { splittype = value; }
        }

        public virtual double Amount
        {
            get { return amount; }
            set { amount = value; }
        }

        public virtual double ProcessedAmount
        {
            get { return processedamount; }
            set { processedamount = value; }
        }

        public virtual string Reference
        {
            get { return reference; }
            set { reference = value; }
        }

        public virtual string Remarks
        {
            get { return remarks; }
            set { remarks = value; }
        }

        public virtual string ProcessRemarks
        {
            get { return processremarks; }
            set { processremarks = value; }
        }

        public virtual Int32 PayProcessId
        {
            get { return payprocessid; }
            set { payprocessid = value; }
        }

        public virtual short SL_NO
        {
            get { return sl_no; }
            set { sl_no = value; }
        }
        public virtual Int32 AdvanceId
        {
            get { return advanceid; }
            set { advanceid = value; }
        }
    }
}
