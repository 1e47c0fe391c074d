/*
 * Gathers a pay revision together with the records it refers to: the business transaction type,
 * pay group, employee, OU, pay configuration and DA group, each as an id, code and name. It also
 * holds the revision's dates, cost figures, totals, audit fields and contact details, plus a list
 * of PayRevisionAddon entries. Most properties are plain field wrappers. The exceptions are
 * PayRevisionApplicable and PayRevisionNature, whose setters also write a readable name into
 * PayRevisionApplicableValue and PayRevisionNatureValue by casting the byte to an enum from
 * Gb4EnumDTO. Because of this, assigning a byte replaces its Value text, and assigning the Value
 * afterwards replaces the derived name.
 */
using System;
using System.Collections.Generic;
using Jallario.DevadminDAL.DTO.Enum;
using Evrenia.PayrollDAL.Poco;

namespace Evrenia.PayrollDAL.DTO.PayRevision
{
    public class PayRevisionDTO
    {
        private int payrevisionid = 0;
        /// <summary>
        /// The ids for business transaction type, pay group, employee, pay configuration and DA
        /// group start at -1, while PayRevisionId and OUId start at 0, so code that tests whether
        /// an id was filled must compare against the matching default.
        /// </summary>
        private int biztransactiontypeid = -1;
        private string biztransactiontypecode;
        private string biztransactiontypename;
        private int paygroupid = -1;
        private string paygroupcode;
        private string paygroupname;
        private string payrevisionpayrevisionnumber;
        /// <summary>
        /// Every DateTime field starts at default(DateTime), which is DateTime.MinValue, so an
        /// unset date reads as that value rather than null.
        /// </summary>
        private DateTime payrevisionrevisiondate = default(DateTime);
        private string payrevisionpayreferencenumber;
        private DateTime payrevisionreferencedate = default(DateTime);
        /// <summary>
        /// Both byte codes start at 0, but field initialisers bypass the setters, so
        /// PayRevisionApplicableValue and PayRevisionNatureValue stay null until the properties are
        /// assigned.
        /// </summary>
        private byte payrevisionapplicable = 0;
        private byte payrevisionnature = 0;
        /// <summary>
        /// This list starts null and is never created here, so callers must assign one before
        /// adding to it or iterating over it.
        /// </summary>
        private IList<PayRevisionAddon> payrevisionaddon;
        /// <summary>
        /// The cost figures are double, whereas the totals further down are decimal, so combining
        /// them needs an explicit conversion.
        /// </summary>
        private double c2c = 0.0;
        private double costperhour = 0.0;
        private double rateperhour = 0.0;
        private string payrevisionapplicablevalue;
        private string payrevisionnaturevalue;
        private int employeeid = -1;
        private string employeecode;
        private string employeename;
        private int ouid = 0;
        private string oucode;
        private string ouname;
        private int payconfigurationid = -1;
        private string payconfigurationcode;
        private string payconfigurationname;
        private int dagroupid = -1;
        private string dagroupcode;
        private string dagroupname;
        private DateTime payrevisioneffectivefrom = default(DateTime);
        private DateTime payrevisioneffectiveto = default(DateTime);
        private string payrevisionremarks;
        private byte payrevisionstatus = 0;
        /// <summary>
        /// The version is a 16-bit signed value, so it cannot exceed 32767.
        /// </summary>
        private Int16 payrevisionversion = 0;
        private byte payrevisionsourcetype = 0;
        private int payrevisioncreatedbyid = 0;
        private string payrevisioncreatedbyname;
        private DateTime payrevisioncreatedon = default(DateTime);
        private int payrevisionmodifiedbyid = 0;
        private string payrevisionmodifiedbyname;
        private DateTime payrevisionmodifiedon = default(DateTime);
        private int payrevisiontype = 0;
        /// <summary>
        /// TotalEarnings, TotalDeductions and NetSalary are stored independently, and NetSalary is
        /// not computed from the other two here, so all three must be set together to stay
        /// consistent.
        /// </summary>
        private decimal totalearnings=0.0M;
        private decimal totaldeductions=0.0M; 
        private decimal netsalary = 0.0M;
        /// <summary>
        /// The reporting-to mail ids and mobile numbers are plain strings with no format checks.
        /// </summary>
        private string functionreportingtomailid;
        private string functionreportingtomobilenumber;
        private string adminreportingtomailid;
        private string adminreportingtomobilenumber;
        public int PayRevisionId { get { return payrevisionid; } set { payrevisionid = value; } }
        public int BizTransactionTypeId { get { return biztransactiontypeid; } set { biztransactiontypeid = value; } }
        public string BizTransactionTypeCode { get { return biztransactiontypecode; } set { biztransactiontypecode = value; } }
        public string BizTransactionTypeName { get { return biztransactiontypename; } set { biztransactiontypename = value; } }
        public int PayGroupId { get { return paygroupid; } set { paygroupid = value; } }
        public string PayGroupCode { get { return paygroupcode; } set { paygroupcode = value; } }
        public string PayGroupName { get { return paygroupname; } set { paygroupname = value; } }
        public string PayRevisionPayRevisionNumber { get { return payrevisionpayrevisionnumber; } set { payrevisionpayrevisionnumber = value; } }
        public DateTime PayRevisionRevisionDate { get { return payrevisionrevisiondate; } set { payrevisionrevisiondate = value; } }
        public string PayRevisionPayReferenceNumber { get { return payrevisionpayreferencenumber; } set { payrevisionpayreferencenumber = value; } }
        public DateTime PayRevisionReferenceDate { get { return payrevisionreferencedate; } set { payrevisionreferencedate = value; } }
        /// <summary>
        /// Stores the byte, then casts the property, which already returns the new value, to
        /// Gb4EnumDTO.PayRevisionApplicable and keeps its ToString(). A byte that matches a member
        /// yields that member's name, while one that matches none yields the number as text; for
        /// example, an unmatched 9 becomes "9".
        /// </summary>
        public byte PayRevisionApplicable { get { return payrevisionapplicable; } set { payrevisionapplicable = value; PayRevisionApplicableValue = ((Gb4EnumDTO.PayRevisionApplicable)PayRevisionApplicable).ToString(); } }
        public int EmployeeId { get { return employeeid; } set { employeeid = value; } }
        public string EmployeeCode { get { return employeecode; } set { employeecode = value; } }
        public string EmployeeName { get { return employeename; } set { employeename = value; } }
        public IList<PayRevisionAddon> PayRevisionAddon { get { return payrevisionaddon; } set { payrevisionaddon = value; } }
        public int OUId { get { return ouid; } set { ouid = value; } }
        public string OUCode { get { return oucode; } set { oucode = value; } }
        public string OUName { get { return ouname; } set { ouname = value; } }
        public int PayConfigurationId { get { return payconfigurationid; } set { payconfigurationid = value; } }
        public string PayConfigurationCode { get { return payconfigurationcode; } set { payconfigurationcode = value; } }
        public string PayConfigurationName { get { return payconfigurationname; } set { payconfigurationname = value; } }
        public int DAGroupId { get { return dagroupid; } set { dagroupid = value; } }
        public string DAGroupCode { get { return dagroupcode; } set { dagroupcode = value; } }
        public string DAGroupName { get { return dagroupname; } set { dagroupname = value; } }
        public DateTime PayRevisionEffectiveFrom { get { return payrevisioneffectivefrom; } set { payrevisioneffectivefrom = value; } }
        public DateTime PayRevisionEffectiveTo { get { return payrevisioneffectiveto; } set { payrevisioneffectiveto = value; } }
        public string PayRevisionRemarks { get { return payrevisionremarks; } set { payrevisionremarks = value; } }
        /// <summary>
        /// Follows the same pattern as PayRevisionApplicable, using Gb4EnumDTO.PayRevisionNature.
        /// Assigning even the same byte again recomputes the name and overwrites any text written
        /// to PayRevisionNatureValue in between.
        /// </summary>
        public byte PayRevisionNature { get { return payrevisionnature; } set { payrevisionnature = value; PayRevisionNatureValue = ((Gb4EnumDTO.PayRevisionNature)PayRevisionNature).ToString(); } }
        public double C2C { get { return c2c; } set { c2c = value; } }
        public double CostPerHour { get { return costperhour; } set { costperhour = value; } }
        public double RatePerHour { get { return rateperhour; } set { rateperhour = value; } }
        /// <summary>
        /// These setters are plain, so a value written here lasts only until PayRevisionApplicable
        /// or PayRevisionNature is next assigned, and nothing checks that the text matches the
        /// byte.
        /// </summary>
        public string PayRevisionApplicableValue { get { return payrevisionapplicablevalue; } set { payrevisionapplicablevalue = value; } }
        public string PayRevisionNatureValue { get { return payrevisionnaturevalue; } set { payrevisionnaturevalue = value; } }
        public byte PayRevisionStatus { get { return payrevisionstatus; } set { payrevisionstatus = value; } }
        public Int16 PayRevisionVersion { get { return payrevisionversion; } set { payrevisionversion = value; } }
        public byte PayRevisionSourceType { get { return payrevisionsourcetype; } set { payrevisionsourcetype = value; } }
        public int PayRevisionCreatedById { get { return payrevisioncreatedbyid; } set { payrevisioncreatedbyid = value; } }
        public string PayRevisionCreatedByName { get { return payrevisioncreatedbyname; } set { payrevisioncreatedbyname = value; } }
        public DateTime PayRevisionCreatedOn { get { return payrevisioncreatedon; } set { payrevisioncreatedon = value; } }
        public int PayRevisionModifiedById { get { return payrevisionmodifiedbyid; } set { payrevisionmodifiedbyid = value; } }
        public string PayRevisionModifiedByName { get { return payrevisionmodifiedbyname; } set { payrevisionmodifiedbyname = value; } }
        public DateTime PayRevisionModifiedOn { get { return payrevisionmodifiedon; } set { payrevisionmodifiedon = value; } }
        /// <summary>
        /// PayRevisionType is an int, unlike the byte-coded applicable and nature fields, and has
        /// no matching Value text property.
        /// </summary>
        public int PayRevisionType { get { return payrevisiontype; }set { payrevisiontype = value; } }
        public decimal TotalEarnings { get { return totalearnings; } set { totalearnings = value; }}
        public decimal TotalDeductions { get { return totaldeductions; } set { totaldeductions = value; }}
        public decimal NetSalary { get { return netsalary; } set { netsalary = value; }}
        public string FunctionReportingToMailId { get { return functionreportingtomailid; } set { functionreportingtomailid = value; } }
        public string FunctionReportingToMobileNumber { get { return functionreportingtomobilenumber; } set { functionreportingtomobilenumber = value; } }
        public string AdminReportingToMailId { get { return adminreportingtomailid; } set { adminreportingtomailid = value; } }
        public string AdminReportingToMobileNumber { get { return adminreportingtomobilenumber; } set { adminreportingtomobilenumber = value; } }
    }
}
