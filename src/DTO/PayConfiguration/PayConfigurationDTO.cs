/*
 * Holds one pay configuration as plain mutable data: its identity, salary account, the id, code
 * and name of each formula it points to, report format, audit fields, a list of detail rows and a
 * list of add-ons. It also defines a small struct that carries only an id, code, name and
 * partial-process flag. Every property reads or writes its private field, and nothing is validated
 * or computed. Callers can therefore fill and read the objects in any order. Most reference ids
 * start at -1 and most strings start as null.
 */
using System;
using System.Collections.Generic;
using Evrenia.PayrollDAL.Poco;

namespace Evrenia.PayrollDAL.DTO.PayConfiguration
{
    /// <summary>
    /// The class is a reference type, so code that receives an instance shares it with the sender.
    /// Changes made through any holder are seen by all of them.
    /// </summary>
    public class PayConfigurationDTO
    {
        #region Fields

        /// <summary>
        /// Unlike the reference ids below, the configuration's own id and the created-by and
        /// modified-by ids have no initializer. They start at 0.
        /// </summary>
        private int payconfigurationid;
        private string payconfigurationcode;
        private string payconfigurationname;
        /// <summary>
        /// default(string) is null, so the account code and name stay null until something assigns
        /// them. It is not an empty string.
        /// </summary>
        private string salaryaccountcode = default(string);
        private string salaryaccountname = default(string);
        /// <summary>
        /// The detail list starts as an empty list, so a new instance can be enumerated or appended
        /// to without a null check. The public setter can still replace it with null.
        /// </summary>
        private List<PayConfigurationDetailDTO> payconfigurationdetailarray = new List<PayConfigurationDetailDTO>();
        /// <summary>
        /// The add-on list has no initializer, so it is null on a fresh instance until the property
        /// setter assigns it. Check it before enumerating.
        /// </summary>
        private IList<PayConfigurationAddon> payconfigurationaddon;
        /// <summary>
        /// The salary account id starts at -1 rather than 0. A freshly built instance therefore
        /// reports -1 until an account id is assigned.
        /// </summary>
        private int salaryaccountid = -1;
        /// <summary>
        /// The partial-process flag starts at 1, not 0. A configuration built without setting it
        /// reports 1.
        /// </summary>
        private byte payconfigurationispartialprocessrequired = 1;
        /// <summary>
        /// Each of the four totals-related formula ids (total earning, total deduction, net salary
        /// and the one named C2C) starts at -1. Their code and name strings start as null.
        /// </summary>
        private int totalearningformulaid = -1;
        private string totalearningformulacode = default(string);
        private string totalearningformulaname = default(string);
        private int totaldeductionformulaid = -1;
        private string totaldeductionformulacode = default(string);
        private string totaldeductionformulaname = default(string);
        private int netsalaryformulaid = -1;
        private string netsalaryformulacode = default(string);
        private string netsalaryformulaname = default(string);
        private int c2cformulaid = -1;
        private string c2cformulacode = default(string);
        private string c2cformulaname = default(string);
        /// <summary>
        /// The report format id starts at -1, but its name field has no initializer and is null.
        /// </summary>
        private int reportformatid = -1;
        private string reportformatname;
        private short payconfigurationsortorder;
        private byte payconfigurationstatus;
        private short payconfigurationversion;
        private byte payconfigurationsourcetype;
        private int payconfigurationcreatedbyid;
        private string payconfigurationcreatedbyname;
        /// <summary>
        /// The DateTime audit fields are never assigned here, so they hold DateTime.MinValue until
        /// set.
        /// </summary>
        private DateTime payconfigurationcreatedon;
        private int payconfigurationmodifiedbyid;
        private string payconfigurationmodifiedbyname;
        private DateTime payconfigurationmodifiedon;
        /// <summary>
        /// The two standard-salary formula ids also start at -1, but their plain setters store any
        /// value directly.
        /// </summary>
        private int stdsalarygrossformulaid=-1;
        private string stdsalarygrossformulacode;
        private string stdsalarygrossformulaname;
        private int stdonedaysalaryformulaid=-1;
        private string stdonedaysalaryformulacode;
        private string stdonedaysalaryformulaname;

        #endregion

        #region Properties

        public int PayConfigurationId
        {
            get { return payconfigurationid; }
            set { payconfigurationid = value; }
        }
        public string PayConfigurationCode
        {
            get { return payconfigurationcode; }
            set { payconfigurationcode = value; }
        }
        public string PayConfigurationName
        {
            get { return payconfigurationname; }
            set { payconfigurationname = value; }
        }

        /// <summary>
        /// The plain setter accepts any int, including -1, with no range check.
        /// </summary>
        public int SalaryAccountId
        {
            get { return salaryaccountid; }
            set { salaryaccountid = value; }
        }
        public string SalaryAccountCode
        {
            get { return salaryaccountcode; }
            set { salaryaccountcode = value; }
        }
        public string SalaryAccountName
        {
            get { return salaryaccountname; }
            set { salaryaccountname = value; }
        }
        
        public short PayConfigurationSortOrder
        {
            get { return payconfigurationsortorder; }
            set { payconfigurationsortorder = value; }
        }
        public byte PayConfigurationStatus
        {
            get { return payconfigurationstatus; }
            set { payconfigurationstatus = value; }
        }
        public short PayConfigurationVersion
        {
            get { return payconfigurationversion; }
            set { payconfigurationversion = value; }
        }
        public byte PayConfigurationSourceType
        {
            get { return payconfigurationsourcetype; }
            set { payconfigurationsourcetype = value; }
        }
        /// <summary>
        /// The getter returns the stored list itself, so adding to the returned list changes this
        /// instance's add-ons.
        /// </summary>
        public IList<PayConfigurationAddon> PayConfigurationAddon
        {
            get { return payconfigurationaddon; }
            set { payconfigurationaddon = value; }
        }
        public int PayConfigurationCreatedById
        {
            get { return payconfigurationcreatedbyid; }
            set { payconfigurationcreatedbyid = value; }
        }
        public string PayConfigurationCreatedByName
        {
            get { return payconfigurationcreatedbyname; }
            set { payconfigurationcreatedbyname = value; }
        }
        public DateTime PayConfigurationCreatedOn
        {
            get { return payconfigurationcreatedon; }
            set { payconfigurationcreatedon = value; }
        }
        public int PayConfigurationModifiedById
        {
            get { return payconfigurationmodifiedbyid; }
            set { payconfigurationmodifiedbyid = value; }
        }
        public string PayConfigurationModifiedByName
        {
            get { return payconfigurationmodifiedbyname; }
            set { payconfigurationmodifiedbyname = value; }
        }
        public DateTime PayConfigurationModifiedOn
        {
            get { return payconfigurationmodifiedon; }
            set { payconfigurationmodifiedon = value; }
        }
        /// <summary>
        /// The getter returns the live list rather than a copy, so callers that add detail rows
        /// change this object directly.
        /// </summary>
        public List<PayConfigurationDetailDTO> PayConfigurationDetailArray
        {
          get { return payconfigurationdetailarray; }
          set { payconfigurationdetailarray = value; }
        }

        public int StdSalaryGrossFormulaId
        {
            get { return stdsalarygrossformulaid; }
            set { stdsalarygrossformulaid = value; }
        }
        public string StdSalaryGrossFormulaCode
        {
            get { return stdsalarygrossformulacode; }
            set { stdsalarygrossformulacode = value; }
        }
        public string StdSalaryGrossFormulaName
        {
            get { return stdsalarygrossformulaname; }
            set { stdsalarygrossformulaname = value; }
        }

        public int StdOneDaySalaryFormulaId
        {
            get { return stdonedaysalaryformulaid; }
            set { stdonedaysalaryformulaid = value; }
        }
        public string StdOneDaySalaryFormulaCode
        {
            get { return stdonedaysalaryformulacode; }
            set { stdonedaysalaryformulacode = value; }
        }
        public string StdOneDaySalaryFormulaName
        {
            get { return stdonedaysalaryformulaname; }
            set { stdonedaysalaryformulaname = value; }
        }

        /// <summary>
        /// A byte, not a bool. Any value from 0 to 255 can be stored, and the default is 1.
        /// </summary>
        public byte PayConfigurationIsPartialProcessRequired
        {
            get { return payconfigurationispartialprocessrequired; }
            set { payconfigurationispartialprocessrequired = value; }
        }
        public int TotalEarningFormulaId
        {
            get { return totalearningformulaid; }
            set
            {
                // Both branches leave the field equal to the incoming value. For example, 7 stores
                // 7 and -1 stores -1, so the setter behaves like a plain assignment.
                if (value != -1)
                {
                    totalearningformulaid = value;
                }
                else
                {
                    totalearningformulaid = -1;
                }
            }

        }
        public string TotalEarningFormulaCode
        {
            get { return totalearningformulacode; }
            set { totalearningformulacode = value; }
        }
        public string TotalEarningFormulaName
        {
            get { return totalearningformulaname; }
            set { totalearningformulaname = value; }
        }

        public int TotalDeductionFormulaId
        {
            get { return totaldeductionformulaid; }
            set
            {
                // Same pattern as the total earning setter. The field always ends up equal to
                // value, so -1 passes through unchanged.
                if (value != -1)
                {
                    totaldeductionformulaid = value;
                }
                else
                {
                    totaldeductionformulaid = -1;
                }
            }
        }
        public string TotalDeductionFormulaCode
        {
            get { return totaldeductionformulacode; }
            set { totaldeductionformulacode = value; }
        }
        public string TotalDeductionFormulaName
        {
            get { return totaldeductionformulaname; }
            set { totaldeductionformulaname = value; }
        }

        public int NetSalaryFormulaId
        {
            get { return netsalaryformulaid; }
            set
            {
                // Either branch stores what was given. Setting -1 returns the net salary formula
                // to its starting value.
                if (value != -1)
                {
                    netsalaryformulaid = value;
                }
                else
                {
                    netsalaryformulaid = -1;
                }
            }
        }
        public string NetSalaryFormulaCode
        {
            get { return netsalaryformulacode; }
            set { netsalaryformulacode = value; }
        }
        public string NetSalaryFormulaName
        {
            get { return netsalaryformulaname; }
            set { netsalaryformulaname = value; }
        }
        
        public int C2CFormulaId
        {
            get { return c2cformulaid; }
            set
            {
                // The -1 test changes nothing about the stored result. Any int, negative or not,
                // is kept as given.
                if (value != -1)
                {
                    c2cformulaid = value;
                }
                else
                {
                    c2cformulaid = -1;
                }
            }
        }
        public string C2CFormulaCode
        {
            get { return c2cformulacode; }
            set { c2cformulacode = value; }
        }
        public string C2CFormulaName
        {
            get { return c2cformulaname; }
            set { c2cformulaname = value; }
        }
        /// <summary>
        /// No -1 check here. The setter stores the value directly, and the getter returns -1 until
        /// it is set.
        /// </summary>
        public int ReportFormatId
        {
            get { return reportformatid; }
            set { reportformatid = value; }
        }
        public string ReportFormatName
        {
            get { return reportformatname; }
            set { reportformatname = value; }
        }

        #endregion
    }

    /// <summary>
    /// The picklist type is a struct, so assignment and passing by value copy all four fields.
    /// Setting a property on a copy does not change the original. An element read from a List by
    /// index is also a copy, so it cannot be changed in place through the indexer.
    /// </summary>
    public struct PayConfigurationPicklistDTO
    {
        private int id;
        private string code;
        private string name;
        /// <summary>
        /// Unlike the class, where the flag starts at 1, a default picklist value has this flag at
        /// 0. Its id is also 0 and its strings are null.
        /// </summary>
        private byte ispartialprocessrequired;
       
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        public string Code
        {
            get { return code; }
            set { code = value; }
        }
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// The setter is mutating on a struct. It only takes effect on a variable, field or array
        /// element, not on a temporary copy.
        /// </summary>
        public byte IsPartialProcessRequired
        {
            get { return ispartialprocessrequired; }
            set { ispartialprocessrequired= value; }
        }
    }  
} 
