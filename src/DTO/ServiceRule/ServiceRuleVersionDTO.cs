/*
 * Holds one dated version of a service rule, and ServiceRuleDTO keeps a list of these. Each
 * version carries a work subtype, an effective range, a currency, a rate, duty hours, two sets of
 * audit fields and a list of ServiceRuleVersionAddon items. The ServiceRuleVersionPicklistDTO
 * struct carries a shorter subset for listings. Every member is a plain get/set over its own
 * field, so nothing keeps the dates in order or the rates consistent.
 */
using System;
using System.Collections.Generic;
using Evrenia.PayrollDAL.Poco;

namespace Evrenia.PayrollDAL.DTO.ServiceRule
{
    public class ServiceRuleVersionDTO
    {
        private int serviceruleversionid;
        /// <summary>
        /// NoOfPeriods is long, wider than the int used by MINMAXRateReportDTO.NoofPeriods.
        /// </summary>
        private long noofperiods;
        private int serviceruleid;
        private int worksubtypeid;
        private string worksubtypecode;
        private string worksubtypename;
        private DateTime serviceruleversioneffectivefrom;
        private DateTime serviceruleversioneffectiveto;
        private int currencyid;
        private string currencycode;
        private string currencyname;
        /// <summary>
        /// Rate UOM, status and the OT flag are bytes, so each holds only 0 to 255.
        /// </summary>
        private byte serviceruleversionrateuom;
        private byte serviceruleversionstatus;
        /// <summary>
        /// Bill rate and duty hours are double, not decimal. A rate such as 0.1 cannot be stored
        /// exactly as a double, and conversion to or from decimal needs an explicit cast.
        /// </summary>
        private double serviceruleversionbillrate;
        private double serviceruleversiondutyhours;
        private byte serviceruleversionotapplicable; 
        /// <summary>
        /// The CreatedById and ModifiedById fields and the ServiceRuleVersionCreatedById and
        /// ModifiedById fields are separate. Updating one set leaves the other as it was.
        /// </summary>
        private int createdbyid;
        private string createdbycode;
        private string createdbyname;
        private int modifiedbyid;
        private string modifiedbycode;
        private string modifiedbyname;
        /// <summary>
        /// Has no initializer, so ServiceRuleVersionAddon is null until a list is assigned.
        /// </summary>
        private IList<ServiceRuleVersionAddon> serviceruleversionaddon;
        private short serviceruleversionsortorder;
        private short serviceruleversionversion;
        private int serviceruleversioncreatedbyid;
        private DateTime serviceruleversioncreatedon;
        private int serviceruleversionmodifiedbyid;
        private DateTime serviceruleversionmodifiedon;
        /// <summary>
        /// Set explicitly to default(decimal), which is 0, the same value the field would have
        /// without the initializer.
        /// </summary>
        private decimal srviceruleenteredrate=default(decimal);
        /// <summary>
        /// TempServiceRuleVersionBillRate is a decimal that is independent of the double
        /// ServiceRuleVersionBillRate. Neither one updates the other.
        /// </summary>
        private decimal tempserviceruleversionbillrate;
        public int ServiceRuleVersionId { get => serviceruleversionid; set => serviceruleversionid = value; }
        public int ServiceRuleId { get => serviceruleid; set => serviceruleid = value; }
        public int WorkSubTypeId { get => worksubtypeid; set => worksubtypeid = value; }
        public string WorkSubTypeCode { get => worksubtypecode; set => worksubtypecode = value; }
        public string WorkSubTypeName { get => worksubtypename; set => worksubtypename = value; }
        public DateTime ServiceRuleVersionEffectiveFrom { get => serviceruleversioneffectivefrom; set => serviceruleversioneffectivefrom = value; }
        public DateTime ServiceRuleVersionEffectiveTo { get => serviceruleversioneffectiveto; set => serviceruleversioneffectiveto = value; }
        public int CurrencyId { get => currencyid; set => currencyid = value; }
        public string CurrencyCode { get => currencycode; set => currencycode = value; }
        public string CurrencyName { get => currencyname; set => currencyname = value; }
        public long NoOfPeriods { get => noofperiods; set => noofperiods = value; }
        public byte ServiceRuleVersionRateUOM { get => serviceruleversionrateuom; set => serviceruleversionrateuom = value; }
        public double ServiceRuleVersionBillRate { get => serviceruleversionbillrate; set => serviceruleversionbillrate = value; }
        public double ServiceRuleVersionDutyHours { get => serviceruleversiondutyhours; set => serviceruleversiondutyhours = value; }
        public byte ServiceRuleVersionOTApplicable { get => serviceruleversionotapplicable; set => serviceruleversionotapplicable = value; }
        public int CreatedById { get => createdbyid; set => createdbyid = value; }
        public string CreatedByCode { get => createdbycode; set => createdbycode = value; }
        public string CreatedByName { get => createdbyname; set => createdbyname = value; }

        public int ModifiedById { get => modifiedbyid; set => modifiedbyid = value; }
        public string ModifiedByCode { get => modifiedbycode; set => modifiedbycode = value; }
        public string ModifiedByName { get => modifiedbyname; set => modifiedbyname = value; }
      
        public IList<ServiceRuleVersionAddon> ServiceRuleVersionAddon { get => serviceruleversionaddon; set => serviceruleversionaddon = value; }
        public short ServiceRuleVersionSortOrder { get => serviceruleversionsortorder; set => serviceruleversionsortorder = value; }
        public byte ServiceRuleVersionStatus { get => serviceruleversionstatus; set => serviceruleversionstatus = value; }
        public short ServiceRuleVersionVersion { get => serviceruleversionversion; set => serviceruleversionversion = value; }
        public int ServiceRuleVersionCreatedById { get => serviceruleversioncreatedbyid; set => serviceruleversioncreatedbyid = value; }
        public DateTime ServiceRuleVersionCreatedOn { get => serviceruleversioncreatedon; set => serviceruleversioncreatedon = value; }
        public int ServiceRuleVersionModifiedById { get => serviceruleversionmodifiedbyid; set => serviceruleversionmodifiedbyid = value; }
        public DateTime ServiceRuleVersionModifiedOn { get => serviceruleversionmodifiedon; set => serviceruleversionmodifiedon = value; }

        public decimal ServiceRuleEnteredRate { get => srviceruleenteredrate; set => srviceruleenteredrate = value; }
        public decimal TempServiceRuleVersionBillRate { get => tempserviceruleversionbillrate; set => tempserviceruleversionbillrate = value; }
    }
    /// <summary>
    /// A struct, so it is copied on every assignment. Its Rate is decimal, so filling it from
    /// ServiceRuleVersionBillRate needs a cast from double.
    /// </summary>
    public struct ServiceRuleVersionPicklistDTO
    {
        private int id;
        private int serviceverionnumber;
        private int worksubtypeid;
        private string worksubtypecode;
        private string worksubtypename;
        /// <summary>
        /// In default(ServiceRuleVersionPicklistDTO), EffectiveFrom and EffectiveTo are
        /// DateTime.MinValue, and Rate and the ids are 0.
        /// </summary>
        private DateTime effectivefrom;
        private DateTime effectiveto;
        private decimal rate;
        public int Id { get => id; set => id = value; }
        public int ServiceVersionNumber { get => serviceverionnumber; set => serviceverionnumber = value; }
        public int WorkSubTypeId { get => worksubtypeid; set => worksubtypeid = value; }
        public string WorkSubTypeCode { get => worksubtypecode; set => worksubtypecode = value; }
        public string WorkSubTypeName { get => worksubtypename; set => worksubtypename = value; }
        public DateTime EffectiveFrom { get => effectivefrom; set => effectivefrom = value; }
        public DateTime EffectiveTo { get => effectiveto; set => effectiveto = value; }
        public decimal Rate { get => rate; set => rate = value; }
    }

}
