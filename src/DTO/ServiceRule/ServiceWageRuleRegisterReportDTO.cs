/*
 * Carries one row of a service wage rule register report. The row gathers the employee, client,
 * pay group and period, party and branch, department, location, work type, staff type, role, rate
 * and document values that describe a wage rule and its service rule. It derives from
 * ReportPaginationDTO and also carries whatever that base class declares. Every member declared
 * here is a private field behind a get/set property that returns exactly what was last stored.
 * Nothing is computed, converted or validated, so any relation between fields holds only if
 * whoever fills the object keeps it.
 */
using Evrenia.DevadminDAL.DTO.Base;
using System;

namespace Evrenia.PayrollDAL.DTO.ServiceRule
{
    /// <summary>
    /// No constructor is declared. A new instance has every int and decimal at zero, every string
    /// null and every DateTime at DateTime.MinValue.
    /// </summary>
    public class ServiceWageRuleRegisterReportDTO : ReportPaginationDTO
    {
        /// <summary>
        /// wageruleid, serviceruleid and wageruleversionid are three separate ids. The class does
        /// not check that they refer to the same rule.
        /// </summary>
        private int wageruleid;
        private int serviceruleid;
        /// <summary>
        /// ruleversion and version are distinct int fields, exposed as RuleVersion and Version.
        /// Setting one leaves the other unchanged, so a caller must choose the one it means.
        /// </summary>
        private int ruleversion;
        private int employeeid;
        private string employeecode;
        /// <summary>
        /// Employee, client and party are each kept as text codes and names. Only the employee also
        /// carries a numeric id.
        /// </summary>
        private string employeename;
        private string clientname;
        private string clientcode;
        private string paygroupname;
        private string paygroupcode;
        /// <summary>
        /// The pay period is held only as a name, with no code or id beside it.
        /// </summary>
        private string payperiodname;
        /// <summary>
        /// DOJ, FromDate, ToDate, EffectiveFrom and EffectiveTo are non-nullable DateTime values.
        /// An unset one reads DateTime.MinValue rather than null, and nothing keeps a From date on
        /// or before its To date.
        /// </summary>
        private DateTime doj;
        private DateTime fromdate;
        private DateTime todate;
        private DateTime effectivefrom;
        private DateTime effectiveto;
        /// <summary>
        /// netsalary, totalearnings and rate are decimals stored as given. None of them is derived
        /// from another.
        /// </summary>
        private decimal netsalary;
        private decimal totalearnings;
        private string subtypecode;
        private string subtypename;
        private decimal rate;
        private string remarks;
        private string worktypecode;
        private string worktypename;
        /// <summary>
        /// CurrencyCode is the only field that names a currency. Nothing ties it to particular
        /// amounts, so all decimal amounts in a row are read against this one code.
        /// </summary>
        private string currencycode;
        private string documentnumber;
        private string referencenumber;
        private string partyreferencenumber;
        private string nationality;
        private string paymode;
        /// <summary>
        /// postingstatus and paymode are free text rather than a byte or enum, so any string,
        /// including an empty one, is accepted.
        /// </summary>
        private string postingstatus;
        private string departmentname;
        private string departmentcode;
        private string locationcode;
        private string locationname;
        private string partyname;
        private string partybranchname;
        /// <summary>
        /// wageruleversionid is an id, separate from both version numbers above.
        /// </summary>
        private int wageruleversionid;
        private int version;
        private string partycode;
        private DateTime documentdate;
        /// <summary>
        /// noofperiods is an int count and has no fraction. dutyhours is a decimal, so a value such
        /// as 7.5 hours is kept exactly.
        /// </summary>
        private int noofperiods;
        private decimal dutyhours;
        /// <summary>
        /// The staff type is held as an id, a code and a name. As with the other groups, the class
        /// never checks that the three agree.
        /// </summary>
        private int stafftypeid;
        private string stafftypecode;
        private string stafftypename;
        /// <summary>
        /// project, ratetype, ratecategory and training are plain strings with no code or id
        /// companion, unlike the staff type, role and service rule groups.
        /// </summary>
        private string  project;
        private string  ratetype;
        private string  ratecategory;
        private string training;
        private string headpartyname;
        private string rolecode;
        private string rolename;
        private string countryname;
        private string servicerulecode;
        private string servicerulename;
        /// <summary>
        /// partybranchcode is declared last among the fields, but it pairs with partybranchname.
        /// Its property appears near the end, beside the service rule properties.
        /// </summary>
        private string partybranchcode;

        /// <summary>
        /// Backed by version, not ruleversion.
        /// </summary>
        public int Version
        {
            get
            {
                return version;
            }
            set
            {
                version = value;
            }
        }
        public string PartyCode
        {
            get
            {
                return partycode;
            }
            set
            {
                partycode = value;
            }
        }
        public DateTime DocumentDate
        {
            get
            {
                return documentdate;
            }
            set
            {
                documentdate = value;
            }
        }
        /// <summary>
        /// Returns the stored period count. It is 0 when never set, and a negative value is not
        /// rejected.
        /// </summary>
        public int NoofPeriods
        {
            get
            {
                return noofperiods;
            }
            set
            {
                noofperiods = value;
            }
        }
        public decimal DutyHours
        {
            get
            {
                return dutyhours;
            }
            set
            {
                dutyhours = value;
            }
        }
        public int WageRuleVersionId
        {
            get
            {
                return wageruleversionid;
            }
            set
            {
                wageruleversionid = value;
            }
        }

        public int WageRuleId
        {
            get
            {
                return wageruleid;
            }
            set
            {
                wageruleid = value;
            }
        }

        public int ServiceRuleId
        {
            get
            {
                return serviceruleid;
            }
            set
            {
                serviceruleid = value;
            }
        }
        public int EmployeeId
        {
            get
            {
                return employeeid;
            }
            set
            {
                employeeid = value;
            }
        }
        public string EmployeeCode
        {
            get
            {
                return employeecode;
            }
            set
            {
                employeecode = value;
            }
        }
        public string EmployeeName
        {
            get
            {
                return employeename;
            }
            set
            {
                employeename = value;
            }
        }
        public string ClientName
        {
            get
            {
                return clientname;
            }
            set
            {
                clientname = value;
            }
        }
        public string ClientCode
        {
            get
            {
                return clientcode;
            }
            set
            {
                clientcode = value;
            }
        }
        public string PayGroupName
        {
            get
            {
                return paygroupname;
            }
            set
            {
                paygroupname = value;
            }
        }
        public string PayGroupCode
        {
            get
            {
                return paygroupcode;
            }
            set
            {
                paygroupcode = value;
            }
        }
        public string PayPeriodName
        {
            get
            {
                return payperiodname;
            }
            set
            {
                payperiodname = value;
            }
        }
        /// <summary>
        /// Reads DateTime.MinValue when the joining date was never set.
        /// </summary>
        public DateTime DOJ
        {
            get
            {
                return doj;
            }
            set
            {
                doj = value;
            }
        }
        public DateTime EffectiveFrom
        {
            get
            {
                return effectivefrom;
            }
            set
            {
                effectivefrom = value;
            }
        }
        public DateTime FromDate
        {
            get
            {
                return fromdate;
            }
            set
            {
                fromdate = value;
            }
        }
        public DateTime ToDate
        {
            get
            {
                return todate;
            }
            set
            {
                todate = value;
            }
        }
        public DateTime EffectiveTo
        {
            get
            {
                return effectiveto;
            }
            set
            {
                effectiveto = value;
            }
        }
        /// <summary>
        /// Not calculated from TotalEarnings or Rate. For example, setting TotalEarnings to 1500
        /// leaves NetSalary at 0 until NetSalary itself is assigned.
        /// </summary>
        public decimal NetSalary
        {
            get
            {
                return netsalary;
            }
            set
            {
                netsalary = value;
            }
        }
        public decimal TotalEarnings
        {
            get
            {
                return totalearnings;
            }
            set
            {
                totalearnings = value;
            }
        }
        public string SubTypeCode
        {
            get
            {
                return subtypecode;
            }
            set
            {
                subtypecode = value;
            }
        }
        public string SubTypeName
        {
            get
            {
                return subtypename;
            }
            set
            {
                subtypename = value;
            }
        }
        public decimal Rate
        {
            get
            {
                return rate;
            }
            set
            {
                rate = value;
            }
        }
        public string Remarks
        {
            get
            {
                return remarks;
            }
            set
            {
                remarks = value;
            }
        }
        /// <summary>
        /// Backed by ruleversion, which is independent of the Version property above.
        /// </summary>
        public int RuleVersion
        {
            get
            {
                return ruleversion;
            }
            set
            {
                ruleversion = value;
            }
        }
        public string WorkTypeCode
        {
            get
            {
                return worktypecode;
            }
            set
            {
                worktypecode = value;
            }
        }
        public string WorkTypeName
        {
            get
            {
                return worktypename;
            }
            set
            {
                worktypename = value;
            }
        }
        public string CurrencyCode
        {
            get
            {
                return currencycode;
            }
            set
            {
                currencycode = value;
            }
        }
        public string DocumentNumber
        {
            get
            {
                return documentnumber;
            }
            set
            {
                documentnumber = value;
            }
        }
        public string ReferenceNumber
        {
            get
            {
                return referencenumber;
            }
            set
            {
                referencenumber = value;
            }
        }
        /// <summary>
        /// The property is spelled PartyreferenceNumber with a lower-case r. C# names are
        /// case-sensitive, so callers must match it exactly.
        /// </summary>
        public string PartyreferenceNumber
        {
            get
            {
                return partyreferencenumber;
            }
            set
            {
                partyreferencenumber = value;
            }
        }
        public string Nationality
        {
            get
            {
                return nationality;
            }
            set
            {
                nationality = value;
            }
        }
        /// <summary>
        /// The property is spelled Paymode and returns the stored text unchanged.
        /// </summary>
        public string Paymode
        {
            get
            {
                return paymode;
            }
            set
            {
                paymode = value;
            }
        }
        /// <summary>
        /// Returns null when no posting status was stored.
        /// </summary>
        public string PostingStatus
        {
            get
            {
                return postingstatus;
            }
            set
            {
                postingstatus = value;
            }
        }
        public string DepartmentCode
        {
            get
            {
                return departmentcode;
            }
            set
            {
                departmentcode = value;
            }
        }
        public string DepartmentName
        {
            get
            {
                return departmentname;
            }
            set
            {
                departmentname = value;
            }
        }
        public string LocationCode
        {
            get
            {
                return locationcode;
            }
            set
            {
                locationcode = value;
            }
        }
        public string LocationName
        {
            get
            {
                return locationname;
            }
            set
            {
                locationname = value;
            }
        }
        public string Project
        {
            get
            {
                return project;
            }
            set
            {
                project = value;
            }
        }
        public string RateType
        {
            get
            {
                return ratetype;
            }
            set
            {
                ratetype = value;
            }
        }
        public string RateCategory
        {
            get
            {
                return ratecategory;
            }
            set
            {
                ratecategory = value;
            }
        }
        public string Training
        {
            get
            {
                return training;
            }
            set
            {
                training = value;
            }
        }
        public string PartyBranchName
        {
            get
            {
                return partybranchname;
            }
            set
            {
                partybranchname = value;
            }
        }
        public string PartyName
        {
            get
            {
                return partyname;
            }
            set
            {
                partyname = value;
            }
        }
        public string HeadPartyName
        {
            get
            {
                return headpartyname;
            }
            set
            {
                headpartyname = value;
            }
        }
        public string RoleCode
        {
            get
            {
                return rolecode;
            }
            set
            {
                rolecode = value;
            }
        }
        public string RoleName
        {
            get
            {
                return rolename;
            }
            set
            {
                rolename = value;
            }
        }
        public string CountryName
        {
            get
            {
                return countryname;
            }
            set
            {
                countryname = value;
            }
        }
        public string ServiceRuleCode
        {
            get
            {
                return servicerulecode;
            }
            set
            {
                servicerulecode = value;
            }
        }
        public string ServiceRuleName
        {
            get
            {
                return servicerulename;
            }
            set
            {
                servicerulename = value;
            }
        }
        public string PartyBranchCode
        {
            get
            {
                return partybranchcode;
            }
            set
            {
                partybranchcode = value;
            }
        }
        /// <summary>
        /// StaffTypeId is declared last among the properties, though its field sits among the
        /// others. It returns 0 until set.
        /// </summary>
        public int StaffTypeId
        {
            get
            {
                return stafftypeid;
            }
            set
            {
                stafftypeid = value;
            }
        }
        public string StaffTypeCode
        {
            get
            {
                return stafftypecode;
            }
            set
            {
                stafftypecode = value;
            }
        }
        public string StaffTypeName
        {
            get
            {
                return stafftypename;
            }
            set
            {
                stafftypename = value;
            }
        }
    }
}
