/*
 * Holds a service rule header whose versions live in ServiceRuleVersionArray, plus a
 * ServiceRulePicklistDTO struct with party, role and posting details for selection lists. The
 * header seeds several fields with non-null defaults. A fresh instance already has an empty
 * version list, a parent id of -1, allocation names of "NONE", an employee id string of ",-1" and
 * empty strings for currency, effective dates and some names. The remaining strings start as null.
 * Dates on the header are strings rather than DateTime, and no member converts or validates them.
 */
using System;
using System.Collections.Generic;

namespace Evrenia.PayrollDAL.DTO.ServiceRule
{
    public class ServiceRuleDTO
    {
        private int serviceruleid;
        private string servicerulecode;
        private string servicerulename;
        private int partyid;
        private string partycode;
        private string partyname;
        private int partybranchid;
        private string partybranchcode;
        private string partybranchname;
        private int worktypeid;
        private string worktypecode;
        private string worktypename;
        private int mmdetailid;
        /// <summary>
        /// Each instance gets its own list, so Add works on a new object without a null check. A
        /// caller can still assign null through the setter.
        /// </summary>
        private List<ServiceRuleVersionDTO> serviceruleversionarray = new List<ServiceRuleVersionDTO>();
        /// <summary>
        /// Sort order and version are short, with a maximum of 32767, and status is a byte from 0
        /// to 255. Assigning from an int needs an explicit cast, which wraps silently in an
        /// unchecked context.
        /// </summary>
        private short servicerulesortorder;
        private byte servicerulestatus;
        private short serviceruleversion;
        private int servicerulecreatedbyid;
        private DateTime servicerulecreatedon;
        private int servicerulemodifiedbyid;
        private DateTime servicerulemodifiedon;
        private string serviceruleremarks;
        /// <summary>
        /// Defaults to the string ",-1". Splitting it on ',' gives an empty first entry and then
        /// "-1", so any code that parses this list has to allow for both.
        /// </summary>
        private string serviceruleemployeeids = ",-1";
        private string serviceruleemployeenames;
        /// <summary>
        /// Starts at -1 rather than 0, so a header with no parent assigned reads -1 instead of a
        /// value that could be a real id.
        /// </summary>
        private int parentserviceruleid = -1;
        private string parentservicerulecode;
        private string parentservicerulename;
        /// <summary>
        /// Both allocation names default to the literal "NONE", so they are never null on a new
        /// instance.
        /// </summary>
        private string allocationname = "NONE";
        private string allocationshortname = "NONE";
        /// <summary>
        /// This and the other fields initialized to "" read as an empty string before assignment.
        /// DocumentNumber, DocumentDate and Document have no initializer and start as null.
        /// </summary>
        private string sonumber = "";
        private string documentnumber;
        private string documentdate;
        private string document;
        private string referencedate = "";
        private string currencycode = "";
        private string currencyname = "";
        /// <summary>
        /// EffectiveFrom and EffectiveTo are strings with no enforced format, unlike the DateTime
        /// effective dates on ServiceRuleVersionDTO, so comparing them as dates needs parsing
        /// first.
        /// </summary>
        private string effectivefrom = "";
        private string effectiveto = "";
        private int serviceruletypeid;
        private string serviceruletypecode;
        private string serviceruletypename;
        private string employeesname = "";
        /// <summary>
        /// Backs CreatedByName and defaults to an empty string, so the property never returns null
        /// on a new instance.
        /// </summary>
        private string createdbynmae = "";

        public int ServiceRuleId { get => serviceruleid; set => serviceruleid = value; }
        public string ServiceRuleCode { get => servicerulecode; set => servicerulecode = value; }
        public string ServiceRuleName { get => servicerulename; set => servicerulename = value; }
        public int PartyId { get => partyid; set => partyid = value; }
        public string PartyCode { get => partycode; set => partycode = value; }
        public string PartyName { get => partyname; set => partyname = value; }
        public int PartyBranchId { get => partybranchid; set => partybranchid = value; }
        public string PartyBranchCode { get => partybranchcode; set => partybranchcode = value; }
        public string PartyBranchName { get => partybranchname; set => partybranchname = value; }
        public int WorkTypeId { get => worktypeid; set => worktypeid = value; }
        public string WorkTypeCode { get => worktypecode; set => worktypecode = value; }
        public string WorkTypeName { get => worktypename; set => worktypename = value; }
        public int MMDetailId { get => mmdetailid; set => mmdetailid = value; }
        public short ServiceRuleSortOrder { get => servicerulesortorder; set => servicerulesortorder = value; }
        public byte ServiceRuleStatus { get => servicerulestatus; set => servicerulestatus = value; }
        public short ServiceRuleVersion { get => serviceruleversion; set => serviceruleversion = value; }
        public int ServiceRuleCreatedById { get => servicerulecreatedbyid; set => servicerulecreatedbyid = value; }
        public DateTime ServiceRuleCreatedOn { get => servicerulecreatedon; set => servicerulecreatedon = value; }
        public int ServiceRuleModifiedById { get => servicerulemodifiedbyid; set => servicerulemodifiedbyid = value; }
        public DateTime ServiceRuleModifiedOn { get => servicerulemodifiedon; set => servicerulemodifiedon = value; }
        public List<ServiceRuleVersionDTO> ServiceRuleVersionArray { get => serviceruleversionarray; set => serviceruleversionarray = value; }
        public string ServiceRuleRemarks { get => serviceruleremarks; set => serviceruleremarks = value; }
        public string ServiceRuleEmployeeIDs { get => serviceruleemployeeids; set => serviceruleemployeeids = value; }
        public string ServiceRuleEmployeeNames { get => serviceruleemployeenames; set => serviceruleemployeenames = value; }
        public int ParentServiceRuleId { get => parentserviceruleid; set => parentserviceruleid = value; }
        public string ParentServiceRuleCode { get => parentservicerulecode; set => parentservicerulecode = value; }
        public string ParentServiceRuleName { get => parentservicerulename; set => parentservicerulename = value; }
        public string AllocationName { get => allocationname; set => allocationname = value; }
        public string AllocationShortName { get => allocationshortname; set => allocationshortname = value; }
        public string SoNumber { get => sonumber; set => sonumber = value; }
        public string ReferenceDate { get => referencedate; set => referencedate = value; }
        public string DocumentNumber { get => documentnumber; set => documentnumber = value; }
        public string DocumentDate { get => documentdate; set => documentdate = value; }
        public string Document { get => document; set => document = value; }
        public string CurrencyCode { get => currencycode; set => currencycode = value; }
        public string CurrencyName { get => currencyname; set => currencyname = value; }
        public string EffectiveFrom { get => effectivefrom; set => effectivefrom = value; }
        public string EffectiveTo { get => effectiveto; set => effectiveto = value; }
        public string EmployeesName { get => employeesname; set => employeesname = value; }
        public string CreatedByName { get => createdbynmae; set => createdbynmae = value; }
        public int ServiceRuleTypeId { get => serviceruletypeid; set => serviceruletypeid = value; }
        public string ServiceRuleTypeCode { get => serviceruletypecode; set => serviceruletypecode = value; }
        public string ServiceRuleTypeName { get => serviceruletypename; set => serviceruletypename = value; }
    }
    /// <summary>
    /// A struct, so assigning it or reading it out of a collection makes a copy. Setting a property
    /// on that copy leaves the original unchanged. Setting one directly on an element of a
    /// List&lt;ServiceRulePicklistDTO&gt; is a compile error.
    /// </summary>
    public struct ServiceRulePicklistDTO
    {
        private int id;
        private string code;
        private string name;
        private string sonumber;
        private string partycode;
        private string partyname;
        private string partybranchcode;
        private string partybranchname;
        private string rolecode;
        private string rolename;
        private string wrstatus;
        private int wageruleid;
        private string postingstatus;
        private int postingtypeid;
        private string postingtypecode;
        private string postingtypename;
        /// <summary>
        /// In default(ServiceRulePicklistDTO), the posting dates are DateTime.MinValue, the ids are
        /// 0 and every string is null.
        /// </summary>
        private DateTime postingfromdate;
        private DateTime postingtodate;
        private string postingnumber;
        private DateTime postingdate;
        public int Id { get => id; set => id = value; }
        public string Code { get => code; set => code = value; }
        public string Name { get => name; set => name = value; }
        public string SONumber { get => sonumber; set => sonumber = value; }
        public string PartyCode { get => partycode; set => partycode = value; }
        public string PartyName { get => partyname; set => partyname = value; }
        public string PartyBranchCode { get => partybranchcode; set => partybranchcode = value; }
        public string PartyBranchName { get => partybranchname; set => partybranchname = value; }
        public string RoleCode { get => rolecode; set => rolecode = value; }
        public string RoleName { get => rolename; set => rolename = value; }
        public string WRstatus { get => wrstatus; set => wrstatus = value; }
        public int WageRuleid { get => wageruleid; set => wageruleid = value; }
        public string PostingStatus { get => postingstatus; set => postingstatus = value; }
        public int PostingTypeId { get => postingtypeid; set => postingtypeid = value; }
        public string PostingTypeCode { get => postingtypecode; set => postingtypecode = value; }
        public string PostingTypeName { get => postingtypename; set => postingtypename = value; }
        public DateTime PostingFromDate { get => postingfromdate; set => postingfromdate = value; }
        public DateTime PostingToDate { get => postingtodate; set => postingtodate = value; }
        public string PostingNumber { get => postingnumber; set => postingnumber = value; }
        public DateTime PostingDate { get => postingdate; set => postingdate = value; }
    }
}
