/*
 * Holds one flattened row for a pay revision report: the revision number and dates, the pay
 * configuration, employee, DA point group, pay group, OU, staff type and currency, each as an id
 * or code plus a name, and monthly and annual C2C amounts. All properties wrap their fields
 * directly, so nothing is validated or derived. Every id starts at 0 rather than the -1 used in
 * PayRevisionDTO.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.PayRevision
{
    public class PayRevisonReportDTO
    {
        private int payrevisionid = 0;
        private string payrevisionnumber;
        /// <summary>
        /// The dates start at DateTime.MinValue until they are set.
        /// </summary>
        private DateTime revisiondate = default(DateTime);
        private DateTime effectivefrom = default(DateTime);
        private DateTime effectiveto = default(DateTime);
        /// <summary>
        /// Applicable is an int here, whereas PayRevisionDTO keeps it as a byte with a derived text
        /// name, and this class has no such text.
        /// </summary>
        private int applicable = 0;
        private int payconfigurationid = 0;
        private string payconfigurationcode;
        private string payconfigurationname;
        private int employeeid = 0;
        private string employeecode;
        private string employeename;
        /// <summary>
        /// The id is named DAGroupId, but its code and name are DAPointGroupCode and
        /// DAPointGroupName, so mapping by property name from PayRevisionDTO, which uses
        /// DAGroupCode and DAGroupName, matches only the id.
        /// </summary>
        private int dagroupid = 0;
        private string dapointgroupcode;
        private string dapointgroupname;
        private int paygroupid = 0;
        private string paygroupcode;
        private string paygroupname;
        private int ouid = 0;
        private string oucode;
        private string ouname;
        /// <summary>
        /// Besides its code and name, the OU carries a short name and a display name, which
        /// PayRevisionDTO lacks.
        /// </summary>
        private string oushortname;
        private string oudisplayname;
        private string currencycode;
        private string currencyname;
        /// <summary>
        /// MonthlyC2C and AnnualC2C are stored separately, and nothing here ties one to the other,
        /// so both must be filled. They are decimal, while PayRevisionDTO.C2C is double, so copying
        /// between them needs an explicit cast.
        /// </summary>
        private decimal monthlyc2c = 0.0M;
        private decimal annualc2c = 0.0M;
        private string stafftypecode;
        private string stafftypename;
        public int PayRevisionId { get { return payrevisionid; } set { payrevisionid = value; } }
        public string PayRevisionNumber { get { return payrevisionnumber; } set { payrevisionnumber = value; } }
        public DateTime RevisionDate { get { return revisiondate; } set { revisiondate = value; } }
        public DateTime EffectiveFrom { get { return effectivefrom; } set { effectivefrom = value; } }
        public DateTime EffectiveTo { get { return effectiveto; } set { effectiveto = value; } }
        public int Applicable { get { return applicable; } set { applicable = value; } }
        public int PayConfigurationId { get { return payconfigurationid; } set { payconfigurationid = value; } }
        public string PayConfigurationCode { get { return payconfigurationcode; } set { payconfigurationcode = value; } }
        public string PayConfigurationName { get { return payconfigurationname; } set { payconfigurationname = value; } }
        public int EmployeeId { get { return employeeid; } set { employeeid = value; } }
        public string EmployeeCode { get { return employeecode; } set { employeecode = value; } }
        public string EmployeeName { get { return employeename; } set { employeename = value; } }
        public int DAGroupId { get { return dagroupid; } set { dagroupid = value; } }
        public string DAPointGroupCode { get { return dapointgroupcode; } set { dapointgroupcode = value; } }
        public string DAPointGroupName { get { return dapointgroupname; } set { dapointgroupname = value; } }
        public int PayGroupId { get { return paygroupid; } set { paygroupid = value; } }
        public string PayGroupCode { get { return paygroupcode; } set { paygroupcode = value; } }
        public string PayGroupName { get { return paygroupname; } set { paygroupname = value; } }
        public int OUId { get { return ouid; } set { ouid = value; } }
        public string OUCode { get { return oucode; } set { oucode = value; } }
        public string OUName { get { return ouname; } set { ouname = value; } }
        public string OUShortName { get { return oushortname; } set { oushortname = value; } }
        public string OUDisplayName { get { return oudisplayname; } set { oudisplayname = value; } }
        public string StaffTypeCode { get { return stafftypecode; } set { stafftypecode = value; } }
        public string StaffTypeName { get { return stafftypename; } set { stafftypename = value; } }
        public string CurrencyCode { get { return currencycode; } set { currencycode = value; } }
        public string CurrencyName { get { return currencyname; } set { currencyname = value; } }
        public decimal MonthlyC2C { get { return monthlyc2c; } set { monthlyc2c = value; } }
        public decimal AnnualC2C { get { return annualc2c; } set { annualc2c = value; } }
    }
}
