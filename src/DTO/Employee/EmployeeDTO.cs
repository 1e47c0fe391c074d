/*
 * Holds one employee record as a plain data carrier, in which every public property reads or
 * writes a single private field and returns the stored value unchanged. Fields come in two groups.
 * Those declared first have no initializers, so they start at the language defaults: null strings,
 * zero numbers and DateTime.MinValue. The group near the end sets explicit starting values, such
 * as -1 for ids, empty strings, 1 for many byte flags, the last day of year 9999 for several end
 * dates, and the current UTC time for two dates. Only the EmployeeSex setter does more than store
 * its value.
 */
using System;
using System.Collections.Generic;
using Evrenia.PayrollDAL.Poco;

namespace Evrenia.PayrollDAL.DTO.Employee
{
    /// <summary>
    /// A mutable bag of employee attributes with a public parameterless constructor, so any caller
    /// or mapper can create it and then set properties in any order. Almost nothing checks its
    /// values. Ids, codes, names, percentages and flags all take whatever is assigned, including
    /// negatives, nulls and out-of-range numbers, so any checks belong to the code that fills or
    /// reads the object.
    /// </summary>
    public class EmployeeDTO
    {
        /// <summary>
        /// No initializer, so a new instance reports EmployeeId 0. This differs from the other ids
        /// in the class, which start at -1. A caller testing for "not yet assigned" must compare
        /// against 0 here and against -1 elsewhere.
        /// </summary>
        int employeeid;
        /// <summary>
        /// Starts as null rather than an empty list, so code that enumerates EmployeeAddon on a
        /// fresh instance without assigning it first gets a NullReferenceException.
        /// </summary>
        IList<EmployeeAddon> employeeaddon;
        string employeecommoncode;
        string employeecommonname;
        string codedefinecategorycode;
        string codedefinecategoryname;
        string employeecode;
        string employeename;
        /// <summary>
        /// A byte with no initializer, so it starts at 0. It is separate from the int issavetag
        /// field, and setting one never changes the other.
        /// </summary>
        byte employeeissave;
        string departmentcode;
        string departmentname;
        string villagecode;
        string villagename;
        /// <summary>
        /// Stored as a raw byte with no enum attached. Any value from 0 to 255 is accepted, and
        /// nothing here links it to the cost-center id, code or name fields.
        /// </summary>
        byte employeecostcentertype;
        string costcentercode;
        string costcentername;
        string costcenterallocationcode;
        string costcenterallocationname;
        string workoucode;
        string workouname;
        string ougroupcode;
        string ougroupname;
        string paygroupcode;
        string paygroupname;
        string worktypecode;
        string worktypename;
        string employeetypecode;
        string employeetypename;
        string stafftypecode;
        string stafftypename;
        string designationcode;
        string designationname;
        string nationalitycode;
        string nationalityname;
        string religioncode;
        string religionname;
        string locationcode;
        string locationname;
        string castecode;
        string castename;
        string ourbranchcode;
        string ourbranchname;
        /// <summary>
        /// Height, weight and chest size are doubles that start at 0 and are never checked for sign
        /// or range. A value of 0 therefore cannot be told apart from "not entered" by this class
        /// alone.
        /// </summary>
        double employeeheightincms;
        double employeeweightinkgs;
        double employeechestsize;
        byte employeeishandicapped;
        string employeeidentificationmark;
        string employeephysicalcondition;
        byte employeeemployerstatus;
        /// <summary>
        /// These date fields have no initializer and so start at DateTime.MinValue, the first day
        /// of year 1. That contrasts with the resignation and calculated-retirement dates further
        /// down, which start at the last day of year 9999.
        /// </summary>
        DateTime employeedateofbirth;
        DateTime employeeactualdateofbirth;
        DateTime employeedateofjoining;
        DateTime employeedateofintimation;
        byte employeeisconfirmed;
        DateTime employeedateofconfirmation;
        /// <summary>
        /// Actual retirement starts at DateTime.MinValue while the calculated retirement date
        /// starts at the last day of year 9999. A fresh instance therefore holds two retirement
        /// dates at opposite ends of the DateTime range.
        /// </summary>
        DateTime employeeactualdateofretirment;
        byte employeemaritalstatus;
        /// <summary>
        /// Backing byte for EmployeeSex. It starts at 0, but sexname is not derived from it until
        /// the setter runs, so a new instance has EmployeeSex 0 and SexName null.
        /// </summary>
        byte employeesex;
        /// <summary>
        /// Holds the text that the EmployeeSex setter writes. It can also be assigned directly,
        /// which does not change employeesex.
        /// </summary>
        string sexname;
        byte employeeispfapplicable;
        byte employeepfstatus;
        /// <summary>
        /// The PF, ESI and family-pension percentages are plain doubles starting at 0. Nothing
        /// limits them to 0 to 100 or relates them to each other, so an employee and employer
        /// percentage pair is stored exactly as given.
        /// </summary>
        double employeestatutorypfpercentage;
        double employeeemployeepfpercentage;
        byte employeeisfamilypension;
        double employeefamilypensionpercentage;
        DateTime employeepfjoindate;
        byte employeeisesiapplicable;
        byte employeeesistatus;
        DateTime employeeesijoindate;
        double employeeemployeeesipercentage;
        byte employeebasicon;
        byte employeepaymode;
        byte employeeotpaymode;
        byte employeeistdsapplicable;
        string dapointgroupname;
        string bankname;
        string shiftcode;
        string shiftdescription;
        string accountname;
        byte employeeattendancetype;
        byte employeeisdailyreport;
        byte employeepunchtype;
        DateTime employeecardvalidtill;
        /// <summary>
        /// Stored as a byte, so it holds only 0 to 255. Code that casts a larger int into it in an
        /// unchecked context wraps around: casting 300 gives 44, since 300 minus 256 is 44.
        /// </summary>
        byte employeebiomatchnumber;
        string advanceaccountcode;
        string advanceaccountname;
        string salaryaccountcode;
        string salaryaccountname;
        double employeeemployerpfpercentage;
        string segmentcode;
        string segmentname;
        string unitcode;
        string unitname;
        string rolecode;
        string rolename;
        byte passwordtype;
        /// <summary>
        /// A short, with a range of -32768 to 32767, starting at 0. An unchecked cast from an int
        /// such as 40000 wraps to -25536.
        /// </summary>
        short shiftpatterndetailslno;
        byte shiftpatterndetaildaytype;
        double employeeemployeresipercentage;
        string divisioncode;
        string divisionname;
        byte employeeottype;
        string calendarcode;
        string calendarname;
        string employeeproductcategoryids;
        string employeeproductpricecategoryids;
        /// <summary>
        /// Declared public, unlike the other fields. Callers can write it directly or through
        /// EmployeeProductCategoryNames, and both routes change the same storage.
        /// </summary>
        public string employeeproductcategorynames;
        public string employeeproductpricecategorynames;
        byte employeestatus;
        /// <summary>
        /// Version and sort order are shorts starting at 0. Nothing here increments the version
        /// when other properties change, so any versioning happens in code that sets it.
        /// </summary>
        short employeeversion;
        short employeesortorder;
        /// <summary>
        /// The created and modified timestamps start at DateTime.MinValue. Nothing in this class
        /// stamps them with the current time, which contrasts with the pattern and probation dates
        /// that take DateTime.UtcNow at construction.
        /// </summary>
        DateTime employeecreatedon;
        DateTime employeemodifiedon;
        string resourcetypecode;
        string resourcetypename;
        string gratuitygroupcode;
        string gratuitygroupname;
        /// <summary>
        /// The alternate-format birth dates are strings, kept apart from the DateTime birth fields.
        /// Setting one never updates the other, and both strings start as null.
        /// </summary>
        string alternatedateformatdob;
        string alternatedateformatactualdob;
        string secondarymailid;
        string secondarymobile;
        double employeetrainingperiod;
        string employeethumbnail;
        string employeeadharnumber;
        string employeepfuannumber;
        string payconfigurationcode;
        string payconfigurationname;
        int employeesortingemployee;
        string currencycode;
        string currencyname;
        /// <summary>
        /// These int fields start at 0 and sit alongside byte fields for the same concepts. They
        /// are independent stores that are never synchronised with EmployeeEmployerStatus,
        /// EmployeeStatus or EmployeeSex.
        /// </summary>
        int tempemployeeemployerstatus;
        int tempstatus;
        int tempemployeesex;
        string adminreportingtocode;
        string adminreportingtoname;
        byte payconfigurationispartialprocessrequired;
        /// <summary>
        /// An int flag separate from the byte employeeissave. Both start at 0 and each is read and
        /// written only through its own property.
        /// </summary>
        int issavetag;
        /// <summary>
        /// The nested address and contact DTOs start as null and are never created here. Reading a
        /// member through PresentAddressDTO, PermanentAddressDTO or ContactDTO on a fresh instance
        /// throws until a caller assigns an object.
        /// </summary>
        Evrenia.FrameworkDAL.DTO.Address.AddressDTO presentaddressdto;
        Evrenia.FrameworkDAL.DTO.Address.AddressDTO permanentaddressdto;
        Evrenia.FrameworkDAL.DTO.Address.ContactDTO contactdto;
        string contactname;
        /// <summary>
        /// Kept as a string rather than a DateTime, so no parsing or format checking happens on
        /// assignment. The field starts as null.
        /// </summary>
        string templastattendancedate;
        /// <summary>
        /// The separation years, months and days are three independent ints starting at 0. Nothing
        /// here normalises them, so 0 years and 14 months is stored as given rather than as 1 year
        /// and 2 months.
        /// </summary>
        int separationyears;
        int separationmonths;
        int separationdays;
        /// <summary>
        /// Rejoin date and version-from date start at DateTime.MinValue because they have no
        /// initializer.
        /// </summary>
        DateTime employeedateofrejoin;
        DateTime employeeversionfrom;
        string jobpositioncode;
        string jobpositionname;
        string currentoucode;
        string currentouname;
        string visaentityname;
        string visaentitycode;

        /// <summary>
        /// Returns the alternate-format string as stored. It is independent of EmployeeDateOfBirth,
        /// so changing the DateTime does not refresh this text.
        /// </summary>
        public string AlternateDateFormatDob
        {
            get { return alternatedateformatdob; }
            set { alternatedateformatdob = value; }
        }
        public string AlternateDateFormatActualDob
        {
            get { return alternatedateformatactualdob; }
            set { alternatedateformatactualdob = value; }
        }
        /// <summary>
        /// Plain read/write of employeeid. Because the field starts at 0 rather than -1, a default
        /// instance reports 0 here.
        /// </summary>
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
        /// <summary>
        /// Backed by employeecommonid, which the later initializer group sets to -1. Together with
        /// EmployeeCommonCode and EmployeeCommonName, which start as null, it forms an id, code and
        /// name triple.
        /// </summary>
        public int EmployeeCommonId
        {
            get { return employeecommonid; }
            set { employeecommonid = value; }
        }
        public String EmployeeCommonCode
        {
            get { return employeecommoncode; }
            set { employeecommoncode = value; }
        }
        public String EmployeeCommonName
        {
            get { return employeecommonname; }
            set { employeecommonname = value; }
        }
        /// <summary>
        /// The property name differs from its backing field, codedefineid. The field starts at -1,
        /// while the related CodeDefineCategoryCode and CodeDefineCategoryName strings start as
        /// null.
        /// </summary>
        public int EmployeeCodeDefineId
        {
            get
            {
                return codedefineid;
            }
            set
            {
                codedefineid = value;
            }
        }
        public string CodeDefineCategoryCode
        {
            get
            {
                return codedefinecategorycode;
            }
            set
            {
                codedefinecategorycode = value;
            }
        }
        public string CodeDefineCategoryName
        {
            get
            {
                return codedefinecategoryname;
            }
            set
            {
                codedefinecategoryname = value;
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
        public string EmployeeFatherName
        {
            get
            {
                return employeefathername;
            }
            set
            {
                employeefathername = value;
            }
        }
        public string EmployeeMotherName
        {
            get
            {
                return employeemothername;
            }
            set
            {
                employeemothername = value;
            }
        }
        public string EmployeeSpouseName
        {
            get
            {
                return employeespousename;
            }
            set
            {
                employeespousename = value;
            }
        }
        /// <summary>
        /// The id, code and name properties start out differently. departmentid is set to -1 in the
        /// initializer group, but departmentcode and departmentname have no initializer and start
        /// as null. A fresh instance therefore reads DepartmentId -1, DepartmentCode null and
        /// DepartmentName null, so "unset" checks must use the right sentinel for each.
        /// </summary>
        public int DepartmentId
        {
            get
            {
                return departmentid;
            }
            set
            {
                departmentid = value;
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
        public int VillageId
        {
            get
            {
                return villageid;
            }
            set
            {
                villageid = value;
            }
        }
        public string VillageCode
        {
            get
            {
                return villagecode;
            }
            set
            {
                villagecode = value;
            }
        }
        public string VillageName
        {
            get
            {
                return villagename;
            }
            set
            {
                villagename = value;
            }
        }
        /// <summary>
        /// Returns the raw byte with no mapping to names. Interpreting its values is up to the
        /// caller.
        /// </summary>
        public byte EmployeeCostCenterType
        {
            get
            {
                return employeecostcentertype;
            }
            set
            {
                employeecostcentertype = value;
            }
        }
        public int CostCenterId
        {
            get
            {
                return costcenterid;
            }
            set
            {
                costcenterid = value;
            }
        }
        public string CostCenterCode
        {
            get
            {
                return costcentercode;
            }
            set
            {
                costcentercode = value;
            }
        }
        public string CostCenterName
        {
            get
            {
                return costcentername;
            }
            set
            {
                costcentername = value;
            }
        }
        public int CostCenterAllocationId
        {
            get
            {
                return costcenterallocationid;
            }
            set
            {
                costcenterallocationid = value;
            }
        }
        public string CostCenterAllocationCode
        {
            get
            {
                return costcenterallocationcode;
            }
            set
            {
                costcenterallocationcode = value;
            }
        }
        public string CostCenterAllocationName
        {
            get
            {
                return costcenterallocationname;
            }
            set
            {
                costcenterallocationname = value;
            }
        }
        public int WorkOUId
        {
            get
            {
                return workouid;
            }
            set
            {
                workouid = value;
            }
        }
        public string WorkOUCode
        {
            get
            {
                return workoucode;
            }
            set
            {
                workoucode = value;
            }
        }
        public string WorkOUName
        {
            get
            {
                return workouname;
            }
            set
            {
                workouname = value;
            }
        }
        /// <summary>
        /// The backing byte starts at 1, not 0. A new instance therefore reports EmployeeIsCrossOU
        /// as 1 before anything is assigned.
        /// </summary>
        public byte EmployeeIsCrossOU
        {
            get
            {
                return employeeiscrossou;
            }
            set
            {
                employeeiscrossou = value;
            }
        }
        public int OUGroupId
        {
            get
            {
                return ougroupid;
            }
            set
            {
                ougroupid = value;
            }
        }
        public string OUGroupCode
        {
            get
            {
                return ougroupcode;
            }
            set
            {
                ougroupcode = value;
            }
        }
        public string OUGroupName
        {
            get
            {
                return ougroupname;
            }
            set
            {
                ougroupname = value;
            }
        }
        public int PayGroupId
        {
            get
            {
                return paygroupid;
            }
            set
            {
                paygroupid = value;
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
        public int WorkTypeId
        {
            get
            {
                return worktypeid;
            }
            set
            {
                worktypeid = value;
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
        public int EmployeeTypeId
        {
            get
            {
                return employeetypeid;
            }
            set
            {
                employeetypeid = value;
            }
        }
        public string EmployeeTypeCode
        {
            get
            {
                return employeetypecode;
            }
            set
            {
                employeetypecode = value;
            }
        }
        public string EmployeeTypeName
        {
            get
            {
                return employeetypename;
            }
            set
            {
                employeetypename = value;
            }
        }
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
        public int DesignationId
        {
            get
            {
                return designationid;
            }
            set
            {
                designationid = value;
            }
        }
        public string DesignationCode
        {
            get
            {
                return designationcode;
            }
            set
            {
                designationcode = value;
            }
        }
        public string DesignationName
        {
            get
            {
                return designationname;
            }
            set
            {
                designationname = value;
            }
        }
        public int NationalityId
        {
            get
            {
                return nationalityid;
            }
            set
            {
                nationalityid = value;
            }
        }
        public string NationalityCode
        {
            get
            {
                return nationalitycode;
            }
            set
            {
                nationalitycode = value;
            }
        }
        public string NationalityName
        {
            get
            {
                return nationalityname;
            }
            set
            {
                nationalityname = value;
            }
        }
        public int ReligionId
        {
            get
            {
                return religionid;
            }
            set
            {
                religionid = value;
            }
        }
        public string ReligionCode
        {
            get
            {
                return religioncode;
            }
            set
            {
                religioncode = value;
            }
        }
        public string ReligionName
        {
            get
            {
                return religionname;
            }
            set
            {
                religionname = value;
            }
        }
        public int LocationId
        {
            get
            {
                return locationid;
            }
            set
            {
                locationid = value;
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
        public string LocationGeoCode
        {
            get
            {
                return locationgeocode;
            }
            set
            {
                locationgeocode = value;
            }
        }
        public int CasteId
        {
            get
            {
                return casteid;
            }
            set
            {
                casteid = value;
            }
        }
        public string CasteCode
        {
            get
            {
                return castecode;
            }
            set
            {
                castecode = value;
            }
        }
        public string CasteName
        {
            get
            {
                return castename;
            }
            set
            {
                castename = value;
            }
        }
        public int OurBranchId
        {
            get
            {
                return ourbranchid;
            }
            set
            {
                ourbranchid = value;
            }
        }
        public string OurBranchCode
        {
            get
            {
                return ourbranchcode;
            }
            set
            {
                ourbranchcode = value;
            }
        }
        public string OurBranchName
        {
            get
            {
                return ourbranchname;
            }
            set
            {
                ourbranchname = value;
            }
        }
        public double EmployeeHeightInCMS
        {
            get
            {
                return employeeheightincms;
            }
            set
            {
                employeeheightincms = value;
            }
        }
        public double EmployeeWeightInKGS
        {
            get
            {
                return employeeweightinkgs;
            }
            set
            {
                employeeweightinkgs = value;
            }
        }
        public double EmployeeChestSize
        {
            get
            {
                return employeechestsize;
            }
            set
            {
                employeechestsize = value;
            }
        }
        public byte EmployeeIsHandiCapped
        {
            get
            {
                return employeeishandicapped;
            }
            set
            {
                employeeishandicapped = value;
            }
        }
        public string EmployeeIdentificationMark
        {
            get
            {
                return employeeidentificationmark;
            }
            set
            {
                employeeidentificationmark = value;
            }
        }
        public string EmployeePhysicalCondition
        {
            get
            {
                return employeephysicalcondition;
            }
            set
            {
                employeephysicalcondition = value;
            }
        }
        public byte EmployeeEmployerStatus
        {
            get
            {
                return employeeemployerstatus;
            }
            set
            {
                employeeemployerstatus = value;
            }
        }
        /// <summary>
        /// Birth date and actual birth date are separate fields. Both start at DateTime.MinValue,
        /// and setting one never copies into the other.
        /// </summary>
        public DateTime EmployeeDateOfBirth
        {
            get
            {
                return employeedateofbirth;
            }
            set
            {
                employeedateofbirth = value;
            }
        }
        public DateTime EmployeeActualDateOfBirth
        {
            get
            {
                return employeeactualdateofbirth;
            }
            set
            {
                employeeactualdateofbirth = value;
            }
        }
        public DateTime EmployeeDateOfJoining
        {
            get
            {
                return employeedateofjoining;
            }
            set
            {
                employeedateofjoining = value;
            }
        }
        public DateTime EmployeeDateOfIntimation
        {
            get
            {
                return employeedateofintimation;
            }
            set
            {
                employeedateofintimation = value;
            }
        }
        public byte EmployeeIsConfirmed
        {
            get
            {
                return employeeisconfirmed;
            }
            set
            {
                employeeisconfirmed = value;
            }
        }
        public DateTime EmployeeDateOfConfirmation
        {
            get
            {
                return employeedateofconfirmation;
            }
            set
            {
                employeedateofconfirmation = value;
            }
        }
        /// <summary>
        /// The backing field starts at the last day of year 9999 at midnight with Kind Unspecified.
        /// This is not DateTime.MaxValue, which falls later on the same day, so comparing a fresh
        /// instance's value to DateTime.MaxValue returns false.
        /// </summary>
        public DateTime EmployeeDateOfResignation
        {
            get
            {
                return employeedateofresignation;
            }
            set
            {
                employeedateofresignation = value;
            }
        }
        /// <summary>
        /// Starts at the same last-day-of-9999 value as the resignation date. Nothing in this class
        /// computes it from the birth date.
        /// </summary>
        public DateTime EmployeeCalculatedDateOfRetirment
        {
            get
            {
                return employeecalculateddateofretirment;
            }
            set
            {
                employeecalculateddateofretirment = value;
            }
        }
        public DateTime EmployeeActualDateOfRetirment
        {
            get
            {
                return employeeactualdateofretirment;
            }
            set
            {
                employeeactualdateofretirment = value;
            }
        }
        public byte EmployeeMaritalStatus
        {
            get
            {
                return employeemaritalstatus;
            }
            set
            {
                employeemaritalstatus = value;
            }
        }
        /// <summary>
        /// Normally filled as a side effect of setting EmployeeSex. A direct assignment here is
        /// kept only until the next EmployeeSex assignment overwrites it.
        /// </summary>
        public string SexName
        {
            get
            {
                return sexname;
            }
            set
            {
                sexname = value;
            }
        }
        /// <summary>
        /// The only setter with a side effect. After storing the byte, it also rewrites SexName, so
        /// assignment order matters. If a mapper sets SexName first and EmployeeSex afterwards, the
        /// explicit SexName is replaced.
        /// </summary>
        public byte EmployeeSex
        {
            get { return employeesex; }
            set
            {
                // Reads EmployeeSex back through its getter, casts the byte to an enum type and
                // stores that value's name text. When the byte matches no named member of the
                // enum, .NET's ToString returns the number itself, so 9 becomes "9".
                employeesex = value; SexName = ((Jallario.DevadminDAL.DTO.Enum.Gb4EnumDTO.SexName)EmployeeSex).ToString();
            }
        }
        public String EmployeeBloodGroup
        {
            get { return employeebloodgroup; }
            set { employeebloodgroup = value; }
        }
        /// <summary>
        /// The PF, ESI and TDS applicability flags are bytes with no initializer, so they start at
        /// 0. Many other byte flags in this class start at 1, so a default instance does not treat
        /// every flag the same way.
        /// </summary>
        public byte EmployeeIsPFApplicable
        {
            get
            {
                return employeeispfapplicable;
            }
            set
            {
                employeeispfapplicable = value;
            }
        }
        public byte EmployeePFStatus
        {
            get
            {
                return employeepfstatus;
            }
            set
            {
                employeepfstatus = value;
            }
        }
        public string EmployeePFNumber
        {
            get
            {
                return employeepfnumber;
            }
            set
            {
                employeepfnumber = value;
            }
        }
        /// <summary>
        /// Stores any double. It has no link to EmployeeEmployeePFPercentage or
        /// EmployeeEmployerPFPercentage, so any rule that the parts add up is not enforced here.
        /// </summary>
        public double EmployeeStatutorypfPercentage
        {
            get
            {
                return employeestatutorypfpercentage;
            }
            set
            {
                employeestatutorypfpercentage = value;
            }
        }
        public double EmployeeEmployeePFPercentage
        {
            get
            {
                return employeeemployeepfpercentage;
            }
            set
            {
                employeeemployeepfpercentage = value;
            }
        }
        public byte EmployeeIsFamilyPension
        {
            get
            {
                return employeeisfamilypension;
            }
            set
            {
                employeeisfamilypension = value;
            }
        }
        public string EmployeeFamilyPensionNumber
        {
            get
            {
                return employeefamilypensionnumber;
            }
            set
            {
                employeefamilypensionnumber = value;
            }
        }
        public double EmployeeFamilyPensionPercentage
        {
            get
            {
                return employeefamilypensionpercentage;
            }
            set
            {
                employeefamilypensionpercentage = value;
            }
        }
        public DateTime EmployeePFJoinDate
        {
            get
            {
                return employeepfjoindate;
            }
            set
            {
                employeepfjoindate = value;
            }
        }
        /// <summary>
        /// The backing field starts at the last day of year 9999, while EmployeePFJoinDate starts
        /// at DateTime.MinValue. A default instance therefore holds a range that spans the whole
        /// calendar.
        /// </summary>
        public DateTime EmployeePFEndDate
        {
            get
            {
                return employeepfenddate;
            }
            set
            {
                employeepfenddate = value;
            }
        }
        public byte EmployeeIsESIApplicable
        {
            get
            {
                return employeeisesiapplicable;
            }
            set
            {
                employeeisesiapplicable = value;
            }
        }
        public byte EmployeeESIStatus
        {
            get
            {
                return employeeesistatus;
            }
            set
            {
                employeeesistatus = value;
            }
        }
        public string EmployeeESINumber
        {
            get
            {
                return employeeesinumber;
            }
            set
            {
                employeeesinumber = value;
            }
        }
        public DateTime EmployeeESIJoinDate
        {
            get
            {
                return employeeesijoindate;
            }
            set
            {
                employeeesijoindate = value;
            }
        }
        /// <summary>
        /// Like the PF end date, this starts at the last day of year 9999, while
        /// EmployeeESIJoinDate has no initializer and starts at DateTime.MinValue.
        /// </summary>
        public DateTime EmployeeESIEndDate
        {
            get
            {
                return employeeesienddate;
            }
            set
            {
                employeeesienddate = value;
            }
        }
        public string EmployeeESIDispensary
        {
            get
            {
                return employeeesidispensary;
            }
            set
            {
                employeeesidispensary = value;
            }
        }
        public double EmployeeEmployeeESIPercentage
        {
            get
            {
                return employeeemployeeesipercentage;
            }
            set
            {
                employeeemployeeesipercentage = value;
            }
        }
        /// <summary>
        /// The backing byte starts at 1, while the related ESI applicable and status bytes start at
        /// 0.
        /// </summary>
        public byte EmployeeIsESIHourlyContribution
        {
            get
            {
                return employeeisesihourlycontribution;
            }
            set
            {
                employeeisesihourlycontribution = value;
            }
        }
        public byte EmployeeBasicOn
        {
            get
            {
                return employeebasicon;
            }
            set
            {
                employeebasicon = value;
            }
        }
        public byte EmployeePayMode
        {
            get
            {
                return employeepaymode;
            }
            set
            {
                employeepaymode = value;
            }
        }
        public byte EmployeeOTPayMode
        {
            get
            {
                return employeeotpaymode;
            }
            set
            {
                employeeotpaymode = value;
            }
        }
        public byte EmployeeIsTDSApplicable
        {
            get
            {
                return employeeistdsapplicable;
            }
            set
            {
                employeeistdsapplicable = value;
            }
        }
        public int SalaryGradeId
        {
            get
            {
                return salarygradeid;
            }
            set
            {
                salarygradeid = value;
            }
        }
        public string SalaryGradeCode
        {
            get
            {
                return salarygradecode;
            }
            set
            {
                salarygradecode = value;
            }
        }
        public string SalaryGradeName
        {
            get
            {
                return salarygradename;
            }
            set
            {
                salarygradename = value;
            }
        }
        public int DAPointGroupId
        {
            get
            {
                return dapointgroupid;
            }
            set
            {
                dapointgroupid = value;
            }
        }
        public string DAPointGroupCode
        {
            get
            {
                return dapointgroupcode;
            }
            set
            {
                dapointgroupcode = value;
            }
        }
        public string DAPointGroupName
        {
            get
            {
                return dapointgroupname;
            }
            set
            {
                dapointgroupname = value;
            }
        }
        public string EmployeePANNumber
        {
            get
            {
                return employeepannumber;
            }
            set
            {
                employeepannumber = value;
            }
        }
        /// <summary>
        /// BankId starts at -1, BankCode at an empty string, and BankName at null because bankname
        /// has no initializer. Code that checks for an unassigned bank sees three different
        /// sentinels.
        /// </summary>
        public int BankId
        {
            get { return bankid; }
            set { bankid = value; }
        }
        public string BankCode
        {
            get { return bankcode; }
            set { bankcode = value; }
        }
        public string BankName
        {
            get { return bankname; }
            set { bankname = value; }
        }
        /// <summary>
        /// Backed by bankbranchid. This is separate from EmployeeBankBranchId, which uses its own
        /// employeebankbranchid field, so the two can hold different values.
        /// </summary>
        public int BankBranchId
        {
            get { return bankbranchid; }
            set { bankbranchid = value; }
        }
        public string BankBranchCode
        {
            get { return bankbranchcode; }
            set { bankbranchcode = value; }
        }
        public string BankBranchName
        {
            get { return bankbranchname; }
            set { bankbranchname = value; }
        }
        public string EmployeeAccountNumber
        {
            get
            {
                return employeeaccountnumber;
            }
            set
            {
                employeeaccountnumber = value;
            }
        }
        public int ShiftId
        {
            get
            {
                return shiftid;
            }
            set
            {
                shiftid = value;
            }
        }
        public string ShiftCode
        {
            get
            {
                return shiftcode;
            }
            set
            {
                shiftcode = value;
            }
        }
        public string ShiftDescription
        {
            get
            {
                return shiftdescription;
            }
            set
            {
                shiftdescription = value;
            }
        }
        /// <summary>
        /// Stored as a byte that starts at 1. Nothing maps it to DayOfWeek or checks a range, so
        /// any value from 0 to 255 is kept.
        /// </summary>
        public byte EmployeeWeekOfDay
        {
            get
            {
                return employeeweekofday;
            }
            set
            {
                employeeweekofday = value;
            }
        }
        public int AccountId
        {
            get { return accountid; }
            set { accountid = value; }
        }
        public string AccountCode
        {
            get { return accountcode; }
            set { accountcode = value; }
        }
        public string AccountName
        {
            get
            {
                return accountname;
            }
            set
            {
                accountname = value;
            }
        }
        public string EmployeeNominee
        {
            get
            {
                return employeenominee;
            }
            set
            {
                employeenominee = value;
            }
        }
        public string EmployeeNomineeRelation
        {
            get
            {
                return employeenomineerelation;
            }
            set
            {
                employeenomineerelation = value;
            }
        }
        public byte EmployeeAttendanceType
        {
            get
            {
                return employeeattendancetype;
            }
            set
            {
                employeeattendancetype = value;
            }
        }
        public string EmployeeOnSitePlace
        {
            get
            {
                return employeeonsiteplace;
            }
            set
            {
                employeeonsiteplace = value;
            }
        }
        public byte EmployeeIsDailyReport
        {
            get
            {
                return employeeisdailyreport;
            }
            set
            {
                employeeisdailyreport = value;
            }
        }
        public byte EmployeePunchType
        {
            get
            {
                return employeepunchtype;
            }
            set
            {
                employeepunchtype = value;
            }
        }
        public string EmployeePrimaryEMailId
        {
            get
            {
                return employeeprimaryemailid;
            }
            set
            {
                employeeprimaryemailid = value;
            }
        }
        public string EmployeePrimaryMobile
        {
            get
            {
                return employeeprimarymobile;
            }
            set
            {
                employeeprimarymobile = value;
            }
        }
        /// <summary>
        /// The id starts at -1 and the code and name start as empty strings. Nothing ties the three
        /// together or checks them against EmployeeId, so a record can point to itself.
        /// </summary>
        public int ReportInttoEmployeeId
        {
            get
            {
                return reportinttoemployeeid;
            }
            set
            {
                reportinttoemployeeid = value;
            }
        }
        public string ReportInttoEmployeeCode
        {
            get
            {
                return reportinttoemployeecode;
            }
            set
            {
                reportinttoemployeecode = value;
            }
        }
        public string ReportInttoEmployeeName
        {
            get
            {
                return reportinttoemployeename;
            }
            set
            {
                reportinttoemployeename = value;
            }
        }
        public string EmployeeExperience
        {
            get
            {
                return employeeexperience;
            }
            set
            {
                employeeexperience = value;
            }
        }
        public byte EmployeeIsTemporaryCard
        {
            get
            {
                return employeeistemporarycard;
            }
            set
            {
                employeeistemporarycard = value;
            }
        }
        public string EmployeeTemporaryCardNumber
        {
            get
            {
                return employeetemporarycardnumber;
            }
            set
            {
                employeetemporarycardnumber = value;
            }
        }
        public DateTime EmployeeCardValidTill
        {
            get
            {
                return employeecardvalidtill;
            }
            set
            {
                employeecardvalidtill = value;
            }
        }
        public byte EmployeeIsNumberRequired
        {
            get
            {
                return employeeisnumberrequired;
            }
            set
            {
                employeeisnumberrequired = value;
            }
        }
        /// <summary>
        /// Returns the byte field, so only 0 to 255 can be represented.
        /// </summary>
        public byte EmployeeBioMatchNumber
        {
            get
            {
                return employeebiomatchnumber;
            }
            set
            {
                employeebiomatchnumber = value;
            }
        }
        public int AdvanceAccountId
        {
            get
            {
                return advanceaccountid;
            }
            set
            {
                advanceaccountid = value;
            }
        }
        public string AdvanceAccountCode
        {
            get
            {
                return advanceaccountcode;
            }
            set
            {
                advanceaccountcode = value;
            }
        }
        public string AdvanceAccountName
        {
            get
            {
                return advanceaccountname;
            }
            set
            {
                advanceaccountname = value;
            }
        }
        public int SalaryAccountId
        {
            get
            {
                return salaryaccountid;
            }
            set
            {
                salaryaccountid = value;
            }
        }
        public string SalaryAccountCode
        {
            get
            {
                return salaryaccountcode;
            }
            set
            {
                salaryaccountcode = value;
            }
        }
        public string SalaryAccountName
        {
            get
            {
                return salaryaccountname;
            }
            set
            {
                salaryaccountname = value;
            }
        }
        public string EmployeeDefaultImage
        {
            get
            {
                return employeedefaultimage;
            }
            set
            {
                employeedefaultimage = value;
            }
        }
        /// <summary>
        /// The contract, number, purchase, marketing, sales, planning, service and user flags are
        /// bytes that all start at 1 in the initializer group, so a freshly built instance reports
        /// 1 for each one.
        /// </summary>
        public byte EmployeeIsContract
        {
            get
            {
                return employeeiscontract;
            }
            set
            {
                employeeiscontract = value;
            }
        }
        public byte EmployeeIsNumber
        {
            get
            {
                return employeeisnumber;
            }
            set
            {
                employeeisnumber = value;
            }
        }
        public byte EmployeeIsPurchase
        {
            get
            {
                return employeeispurchase;
            }
            set
            {
                employeeispurchase = value;
            }
        }
        public byte EmployeeIsMarketing
        {
            get
            {
                return employeeismarketing;
            }
            set
            {
                employeeismarketing = value;
            }
        }
        public byte EmployeeIsSales
        {
            get
            {
                return employeeissales;
            }
            set
            {
                employeeissales = value;
            }
        }
        public byte EmployeeIsPlanning
        {
            get
            {
                return employeeisplanning;
            }
            set
            {
                employeeisplanning = value;
            }
        }
        public byte EmployeeIsService
        {
            get
            {
                return employeeisservice;
            }
            set
            {
                employeeisservice = value;
            }
        }
        public byte EmployeeIsUser
        {
            get
            {
                return employeeisuser;
            }
            set
            {
                employeeisuser = value;
            }
        }
        public double EmployeeEmployerPFPercentage
        {
            get
            {
                return employeeemployerpfpercentage;
            }
            set
            {
                employeeemployerpfpercentage = value;
            }
        }
        public int SegmentId
        {
            get
            {
                return segmentid;
            }
            set
            {
                segmentid = value;
            }
        }
        public string SegmentCode
        {
            get
            {
                return segmentcode;
            }
            set
            {
                segmentcode = value;
            }
        }
        public string SegmentName
        {
            get
            {
                return segmentname;
            }
            set
            {
                segmentname = value;
            }
        }
        public int UnitId
        {
            get
            {
                return unitid;
            }
            set
            {
                unitid = value;
            }
        }
        public string UnitCode
        {
            get
            {
                return unitcode;
            }
            set
            {
                unitcode = value;
            }
        }
        public string UnitName
        {
            get
            {
                return unitname;
            }
            set
            {
                unitname = value;
            }
        }
        public int DivisionId
        {
            get
            {
                return divisionid;
            }
            set
            {
                divisionid = value;
            }
        }
        public string DivisionCode
        {
            get
            {
                return divisioncode;
            }
            set
            {
                divisioncode = value;
            }
        }
        public string DivisionName
        {
            get
            {
                return divisionname;
            }
            set
            {
                divisionname = value;
            }
        }
        public int RoleId
        {
            get
            {
                return roleid;
            }
            set
            {
                roleid = value;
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
        public byte PassWordType
        {
            get
            {
                return passwordtype;
            }
            set
            {
                passwordtype = value;
            }
        }
        /// <summary>
        /// Holds the string exactly as assigned, starting as empty. The getter returns the same
        /// string reference that was stored, with no transformation in either direction.
        /// </summary>
        public string PassWord
        {
            get
            {
                return password;
            }
            set
            {
                password = value;
            }
        }
        public string EmployeeReasonForESILeaving
        {
            get
            {
                return employeereasonforesileaving;
            }
            set
            {
                employeereasonforesileaving = value;
            }
        }
        public string EmployeeReasonForLeaving
        {
            get
            {
                return employeereasonforleaving;
            }
            set
            {
                employeereasonforleaving = value;
            }
        }
        public string EmployeeReasonForPFLeaving
        {
            get
            {
                return employeereasonforpfleaving;
            }
            set
            {
                employeereasonforpfleaving = value;
            }
        }
        public int ShiftPatternDetailId
        {
            get
            {
                return shiftpatterndetailid;
            }
            set
            {
                shiftpatterndetailid = value;
            }
        }
        /// <summary>
        /// A short slot for the shift pattern detail's serial number. It starts at 0 while
        /// ShiftPatternDetailId starts at -1.
        /// </summary>
        public short ShiftPatternDetailSlno
        {
            get
            {
                return shiftpatterndetailslno;
            }
            set
            {
                shiftpatterndetailslno = value;
            }
        }
        public byte ShiftPatternDetailDayType
        {
            get
            {
                return shiftpatterndetaildaytype;
            }
            set
            {
                shiftpatterndetaildaytype = value;
            }
        }
        public string ShiftPatternName
        {
            get
            {
                return shiftpatternname;
            }
            set
            {
                shiftpatternname = value;
            }
        }
        /// <summary>
        /// The backing field is set from DateTime.UtcNow when the instance is built. Each new
        /// object holds its own construction moment, with Kind Utc and the time of day included,
        /// not a fixed default.
        /// </summary>
        public DateTime EmployeePatternDate
        {
            get
            {
                return employeepatterndate;
            }
            set
            {
                employeepatterndate = value;
            }
        }
        public double EmployeeEmployerESIPercentage
        {
            get
            {
                return employeeemployeresipercentage;
            }
            set
            {
                employeeemployeresipercentage = value;
            }
        }
        public byte EmployeeOtType
        {
            get
            {
                return employeeottype;
            }
            set
            {
                employeeottype = value;
            }
        }
        /// <summary>
        /// Also initialised from DateTime.UtcNow at construction. Because it is a separate call
        /// from the pattern date's initializer, the two values can differ by a few ticks.
        /// </summary>
        public DateTime EmployeeProbationStartDate
        {
            get
            {
                return employeeprobationstartdate;
            }
            set
            {
                employeeprobationstartdate = value;
            }
        }
        public int CalendarId
        {
            get
            {
                return calendarid;
            }
            set
            {
                calendarid = value;
            }
        }
        public string CalendarCode
        {
            get
            {
                return calendarcode;
            }
            set
            {
                calendarcode = value;
            }
        }
        public string CalendarName
        {
            get
            {
                return calendarname;
            }
            set
            {
                calendarname = value;
            }
        }
        public byte EmployeeStatus
        {
            get
            {
                return employeestatus;
            }
            set
            {
                employeestatus = value;
            }
        }
        /// <summary>
        /// Exposes the short version field unchanged. Values above 32767 cannot be stored.
        /// </summary>
        public short EmployeeVersion
        {
            get
            {
                return employeeversion;
            }
            set
            {
                employeeversion = value;
            }
        }
        public short EmployeeSortOrder
        {
            get
            {
                return employeesortorder;
            }
            set
            {
                employeesortorder = value;
            }
        }

        /// <summary>
        /// The created-by and modified-by ids start at -1, while the created-on and modified-on
        /// dates start at DateTime.MinValue.
        /// </summary>
        public int EmployeeCreatedById
        {
            get
            {
                return employeecreatedbyid;
            }
            set
            {
                employeecreatedbyid = value;
            }
        }

        public DateTime EmployeeCreatedOn
        {
            get
            {
                return employeecreatedon;
            }
            set
            {
                employeecreatedon = value;
            }
        }

        public int EmployeeModifiedById
        {
            get
            {
                return employeemodifiedbyid;
            }
            set
            {
                employeemodifiedbyid = value;
            }
        }

        public DateTime EmployeeModifiedOn
        {
            get
            {
                return employeemodifiedon;
            }
            set
            {
                employeemodifiedon = value;
            }
        }
        /// <summary>
        /// Exposes the list reference itself. Callers that add to or remove from the returned list
        /// change the list this object holds, and assigning null is accepted.
        /// </summary>
        public IList<EmployeeAddon> EmployeeAddon
        {
            get
            {
                return employeeaddon;
            }
            set
            {
                employeeaddon = value;
            }
        }
        #region From Employeehistory
        public int ResourceTypeId
        {
            get
            {
                return resourcetypeid;
            }
            set
            {
                resourcetypeid = value;
            }
        }
        public string ResourceTypeCode
        {
            get
            {
                return resourcetypecode;
            }
            set
            {
                resourcetypecode = value;
            }
        }
        public string ResourceTypeName
        {
            get
            {
                return resourcetypename;
            }
            set
            {
                resourcetypename = value;
            }
        }
        public byte EmployeeIsProduction
        {
            get
            {
                return employeeisproduction;
            }
            set
            {
                employeeisproduction = value;
            }
        }

        #endregion
        public string EmployeeAdharNumber
        {
            get
            {
                return employeeadharnumber;
            }
            set
            {
                employeeadharnumber = value;
            }
        }
        public string EmployeePFUANNumber
        {
            get
            {
                return employeepfuannumber;
            }
            set
            {
                employeepfuannumber = value;
            }
        }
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
        /// Keeps the category ids as one string rather than a collection. Nothing here splits,
        /// parses or checks its format, and it starts as null.
        /// </summary>
        public string EmployeeProductCategoryIds
        {
            get
            {
                return employeeproductcategoryids;
            }
            set
            {
                employeeproductcategoryids = value;
            }
        }
        /// <summary>
        /// Wraps the public employeeproductcategorynames field, so reads here see any direct writes
        /// to that field as well.
        /// </summary>
        public string EmployeeProductCategoryNames
        {
            get
            {
                return employeeproductcategorynames;
            }
            set
            {
                employeeproductcategorynames = value;
            }
        }
        public string EmployeeProductPriceCategoryIds
        {
            get
            {
                return employeeproductpricecategoryids;
            }
            set
            {
                employeeproductpricecategoryids = value;
            }
        }
        public string EmployeeProductPriceCategoryNames
        {
            get
            {
                return employeeproductpricecategorynames;
            }
            set
            {
                employeeproductpricecategorynames = value;
            }
        }
        public byte EmployeeIsPiRequired
        {
            get
            {
                return employeeispirequired;
            }
            set
            {
                employeeispirequired = value;
            }
        }
        public int GratuityGroupId
        {
            get
            {
                return gratuitygroupid;
            }
            set
            {
                gratuitygroupid = value;
            }
        }
        public string GratuityGroupCode
        {
            get
            {
                return gratuitygroupcode;
            }
            set
            {
                gratuitygroupcode = value;
            }
        }
        public string GratuityGroupName
        {
            get
            {
                return gratuitygroupname;
            }
            set
            {
                gratuitygroupname = value;
            }
        }
        public int EmployeeSortingEmployee
        {
            get
            {
                return employeesortingemployee;
            }
            set
            {
                employeesortingemployee = value;
            }
        }
        public int CurrencyId
        {
            get
            {
                return currencyid;
            }
            set
            {
                currencyid = value;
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
        public string CurrencyName
        {
            get
            {
                return currencyname;
            }
            set
            {
                currencyname = value;
            }
        }
        public int TempEmployeeEmployerStatus
        {
            get { return tempemployeeemployerstatus; }
            set { tempemployeeemployerstatus = value; }
        }
        public int TempStatus
        {
            get { return tempstatus; }
            set { tempstatus = value; }
        }
        /// <summary>
        /// An int that is independent of the byte EmployeeSex. Setting it neither updates SexName
        /// nor changes EmployeeSex.
        /// </summary>
        public int TempEmployeeSex
        {
            get { return tempemployeesex; }
            set { tempemployeesex = value; }
        }
        public int AdminReportingToId
        {
            get
            {
                return adminreportingtoid;
            }
            set
            {
                adminreportingtoid = value;
            }
        }
        public string AdminReportingToCode
        {
            get
            {
                return adminreportingtocode;
            }
            set
            {
                adminreportingtocode = value;
            }
        }
        public string AdminReportingToName
        {
            get
            {
                return adminreportingtoname;
            }
            set
            {
                adminreportingtoname = value;
            }
        }
        public string FirstName
        {
            get
            {
                return firstname;
            }
            set
            {
                firstname = value;
            }
        }
        public string MiddleName
        {
            get
            {
                return middlename;
            }
            set
            {
                middlename = value;
            }
        }
        public string LastName
        {
            get
            {
                return lastname;
            }
            set
            {
                lastname = value;
            }
        }
        /// <summary>
        /// Backed by drcount, which is explicitly initialised to 0. It is an ordinary settable int
        /// with no increment logic here.
        /// </summary>
        public int DrCount
        {
            get { return drcount; }
            set { drcount = value; }
        }
        public int MMDetailId
        {
            get
            {
                return mmdetailid;
            }
            set
            {
                mmdetailid = value;
            }
        }
        /// <summary>
        /// FromDate and ToDate are strings starting empty. Nothing parses them or checks that one
        /// comes before the other.
        /// </summary>
        public string FromDate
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
        public string ToDate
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
        /// <summary>
        /// Declared virtual, unlike its neighbours, so a subclass can override how this byte is
        /// read or written. The backing field starts at 1.
        /// </summary>
        public virtual byte EmployeeNoOfVerfication
        {
            get { return employeenoofverfication; }
            set { employeenoofverfication = value; }
        }
        /// <summary>
        /// The backing field starts as the string "-1", not an empty string or null. Code testing
        /// for "no locations" on a fresh instance must compare against that text.
        /// </summary>
        public string EmployeeLocationIds
        {
            get
            {
                return employeelocationids;
            }
            set
            {
                employeelocationids = value;
            }
        }
        /// <summary>
        /// Backed by a field named employeelocationidnames, which starts empty. It is stored
        /// separately from EmployeeLocationIds with no check that the two lists match.
        /// </summary>
        public string EmployeeLocationNames
        {
            get
            {
                return employeelocationidnames;
            }
            set
            {
                employeelocationidnames = value;
            }
        }
        public string SecondaryMailId
        {
            get
            {
                return secondarymailid;
            }
            set
            {
                secondarymailid = value;
            }
        }
        public string SecondaryMobile
        {
            get
            {
                return secondarymobile;
            }
            set
            {
                secondarymobile = value;
            }
        }
        public int EmployeePresentAddressId
        {
            get
            {
                return employeepresentaddressid;
            }
            set
            {
                employeepresentaddressid = value;
            }
        }
        /// <summary>
        /// The property is spelled Permenant but reads and writes employeepermanentaddressid, which
        /// starts at -1. Any reflection or name-based mapping must use the property spelling.
        /// </summary>
        public int EmployeePermenantAddressId
        {
            get
            {
                return employeepermanentaddressid;
            }
            set
            {
                employeepermanentaddressid = value;
            }
        }
        public string EmployeeIBANNumber
        {
            get
            {
                return employeeibannumber;
            }
            set
            {
                employeeibannumber = value;
            }
        }
        /// <summary>
        /// A second bank-branch id with its own field starting at -1. It is not linked to
        /// BankBranchId.
        /// </summary>
        public int EmployeeBankBranchId
        {
            get
            {
                return employeebankbranchid;
            }
            set
            {
                employeebankbranchid = value;
            }
        }
        /// <summary>
        /// Exposes the byte employeeissave, which starts at 0 and is independent of IsSaveTag.
        /// </summary>
        public byte EmployeeIsSave
        {
            get
            {
                return employeeissave;
            }
            set
            {
                employeeissave = value;
            }
        }
        public string EmployeeImageLink
        {
            get
            {
                return employeeimagelink;
            }
            set
            {
                employeeimagelink = value;
            }
        }
        public byte PayConfigurationIsPartialProcessRequired
        {
            get { return payconfigurationispartialprocessrequired; }
            set { payconfigurationispartialprocessrequired = value; }
        }
        /// <summary>
        /// An int store with no link to EmployeeIsSave, so the two flags can disagree.
        /// </summary>
        public int IsSaveTag
        {
            get { return issavetag; }
            set { issavetag = value; }
        }
        /// <summary>
        /// Returns the nested address object by reference. Changes made through it show up in this
        /// record, and on a fresh instance it is null.
        /// </summary>
        public Evrenia.FrameworkDAL.DTO.Address.AddressDTO PresentAddressDTO
        {
            get
            {
                return presentaddressdto;
            }
            set
            {
                presentaddressdto = value;
            }
        }
        public Evrenia.FrameworkDAL.DTO.Address.AddressDTO PermanentAddressDTO
        {
            get
            {
                return permanentaddressdto;
            }
            set
            {
                permanentaddressdto = value;
            }
        }
        public Evrenia.FrameworkDAL.DTO.Address.ContactDTO ContactDTO
        {
            get
            {
                return contactdto;
            }
            set
            {
                contactdto = value;
            }
        }
        /// <summary>
        /// The contact id starts at -1 and ContactName starts as null. Neither is read from or
        /// written to the ContactDTO property.
        /// </summary>
        public int ContactId
        {
            get
            {
                return contactid;
            }
            set
            {
                contactid = value;
            }
        }
        public string ContactName
        {
            get
            {
                return contactname;
            }
            set
            {
                contactname = value;
            }
        }
        public string TempLastAttendanceDate
        {
            get { return templastattendancedate; }
            set { templastattendancedate = value; }
        }
        public double EmployeeTrainingPeriod
        {
            get
            {
                return employeetrainingperiod;
            }
            set
            {
                employeetrainingperiod = value;
            }
        }
        /// <summary>
        /// Starts from the backing field's local-date initializer. Nothing here recomputes it from
        /// EmployeeTrainingPeriod.
        /// </summary>
        public DateTime EmployeeTrainingendingDate
        {
            get
            {
                return employeetrainingendingdate;
            }
            set
            {
                employeetrainingendingdate = value;
            }
        }
        public byte EmployeeIsTimeSheetRequired
        {
            get { return employeeistimesheetrequired; }
            set { employeeistimesheetrequired = value; }
        }
        public byte EmployeeIsPostingRequired
        {
            get { return employeeispostingrequired; }
            set { employeeispostingrequired = value; }
        }
        /// <summary>
        /// Exposes the separation years count exactly as stored, starting at 0.
        /// </summary>
        public int SeparationYears
        {
            get { return separationyears; }
            set { separationyears = value; }
        }
        public int SeparationMonths
        {
            get { return separationmonths; }
            set { separationmonths = value; }
        }
        public int SeparationDays
        {
            get { return separationdays; }
            set { separationdays = value; }
        }
        public string EmployeePlaceOfBirth
        {
            get
            {
                return employeeplaceofbirth;
            }
            set
            {
                employeeplaceofbirth = value;
            }
        }
        public string EmployeeNativePlace
        {
            get
            {
                return employeenativeplace;
            }
            set
            {
                employeenativeplace = value;
            }
        }
        public string EmployeeNativeDistrict
        {
            get
            {
                return employeenativedistrict;
            }
            set
            {
                employeenativedistrict = value;
            }
        }
        /// <summary>
        /// The notice period is a short starting at 0, so it allows up to 32767 days and also
        /// accepts negative values.
        /// </summary>
        public short EmployeeNoticePeriodInDays
        {
            get
            {
                return employeenoticeperiodindays;
            }
            set
            {
                employeenoticeperiodindays = value;
            }
        }

        /// <summary>
        /// Exposes the rejoin date, which starts at DateTime.MinValue because its field has no
        /// initializer.
        /// </summary>
        public DateTime EmployeeDateOfReJoin
        {
            get
            {
                return employeedateofrejoin;
            }
            set
            {
                employeedateofrejoin = value;
            }
        }
        public string EmployeeLegacyEmployeeCode
        {
            get
            {
                return employeelegacyemployeecode;
            }
            set
            {
                employeelegacyemployeecode = value;
            }
        }
        public byte EmployeeNature
        {
            get
            {
                return employeenature;
            }
            set
            {
                employeenature = value;
            }
        }
        /// <summary>
        /// Starts at DateTime.MinValue. Nothing ties it to EmployeeVersion.
        /// </summary>
        public DateTime EmployeeVersionFrom
        {
            get
            {
                return employeeversionfrom;
            }
            set
            {
                employeeversionfrom = value;
            }
        }
        #region From Employeehistory
        /// <summary>
        /// An int whose field starts at -1. It is a plain store with no counting logic in this
        /// class.
        /// </summary>
        public int UserNoOfSessionDuringGetHandover
        {
            get
            {
                return usernoofsessionduringgethandover;
            }
            set
            {
                usernoofsessionduringgethandover = value;
            }
        }
        #endregion
        public int JobPositionId
        {
            get
            {
                return jobpositionid;
            }
            set
            {
                jobpositionid = value;
            }
        }
        public string JobPositionCode
        {
            get
            {
                return jobpositioncode;
            }
            set
            {
                jobpositioncode = value;
            }
        }
        public string JobPositionName
        {
            get
            {
                return jobpositionname;
            }
            set
            {
                jobpositionname = value;
            }
        }
        public int CurrentOUId
        {
            get
            {
                return currentouid;
            }
            set
            {
                currentouid = value;
            }
        }
        public string CurrentOUCode
        {
            get
            {
                return currentoucode;
            }
            set
            {
                currentoucode = value;
            }
        }
        public string CurrentOUName
        {
            get
            {
                return currentouname;
            }
            set
            {
                currentouname = value;
            }
        }
        public string EmployeeThumbNail
        {
            get
            {
                return employeethumbnail;
            }
            set
            {
                employeethumbnail = value;
            }
        }

        public int VisaEntityId
        {
            get
            {
                return visaentityid;
            }
            set
            {
                visaentityid = value;
            }
        }
        public string VisaEntityCode
        {
            get
            {
                return visaentitycode;
            }
            set
            {
                visaentitycode = value;
            }
        }
        public string VisaEntityName
        {
            get
            {
                return visaentityname;
            }
            set
            {
                visaentityname = value;
            }
        }
        /// <summary>
        /// A short starting at 0. Like the other minute and day counts here, it is stored without
        /// range checks.
        /// </summary>
        public short EmployeeGraceMinutes
        {
            get
            {
                return employeegraceminutes;
            }
            set
            {
                employeegraceminutes = value;
            }
        }
        /// <summary>
        /// Starts as an empty string and is returned exactly as assigned, with no encoding or
        /// transformation in the getter or setter.
        /// </summary>
        public string EmployeeSecretKey
        {
            get
            {
                return employeesecretkey;
            }
            set
            {
                employeesecretkey = value;
            }
        }
        #region Employee
        /// <summary>
        /// Field initializers run in textual order before the constructor body, whatever their
        /// position in the class. These defaults therefore apply even though the properties that
        /// use them are declared earlier.
        /// </summary>
        int employeecommonid = -1;
        int codedefineid = -1;
        string employeefathername = "";
        string employeemothername = "";
        string employeespousename = "";
        int departmentid = -1;
        int villageid = -1;
        int costcenterid = -1;
        int costcenterallocationid = -1;
        int workouid = -1;
        /// <summary>
        /// Starts at 1. This group of byte flags defaults to 1, while flags without initializers
        /// elsewhere start at 0.
        /// </summary>
        byte employeeiscrossou = 1;
        int ougroupid = -1;
        int paygroupid = -1;
        int worktypeid = -1;
        int employeetypeid = -1;
        int stafftypeid = -1;
        int designationid = -1;
        int nationalityid = -1;
        int religionid = -1;
        int locationid = -1;
        string locationgeocode = "";
        int casteid = -1;
        int ourbranchid = -1;
        /// <summary>
        /// The last day of year 9999 at midnight with Kind Unspecified, reused for the resignation,
        /// calculated-retirement, PF-end and ESI-end fields. It is not equal to DateTime.MaxValue.
        /// </summary>
        DateTime employeedateofresignation = new DateTime(9999, 12, 31);
        DateTime employeecalculateddateofretirment = new DateTime(9999, 12, 31);
        string employeebloodgroup = "";
        string employeepfnumber = "";
        string employeefamilypensionnumber = "";
        DateTime employeepfenddate = new DateTime(9999, 12, 31);
        string employeeesinumber = "";
        DateTime employeeesienddate = new DateTime(9999, 12, 31);
        string employeeesidispensary = "";
        byte employeeisesihourlycontribution = 1;
        int salarygradeid = -1;
        string salarygradecode = "";
        string salarygradename = "";
        int dapointgroupid = -1;
        string dapointgroupcode = "";
        string employeepannumber = "";
        int bankid = -1;
        string bankcode = "";
        int bankbranchid = -1;
        string bankbranchcode = "";
        string bankbranchname = "";
        string employeeaccountnumber = "";
        int shiftid = -1;
        byte employeeweekofday = 1;
        int accountid = -1;
        string accountcode = "";
        string employeenominee = "";
        string employeenomineerelation = "";
        string employeeonsiteplace = "";
        string employeeprimaryemailid = "";
        string employeeprimarymobile = "";
        int reportinttoemployeeid = -1;
        string reportinttoemployeecode = "";
        string reportinttoemployeename = "";
        string employeeexperience = "";
        byte employeeistemporarycard = 1;
        string employeetemporarycardnumber = "";
        byte employeeisnumberrequired = 1;
        int advanceaccountid = -1;
        int salaryaccountid = -1;
        string employeedefaultimage = "";
        byte employeeiscontract = 1;
        byte employeeisnumber = 1;
        byte employeeispurchase = 1;
        byte employeeismarketing = 1;
        byte employeeissales = 1;
        byte employeeisplanning = 1;
        byte employeeisservice = 1;
        byte employeeisuser = 1;
        int segmentid = -1;
        int unitid = -1;
        int roleid = -1;
        string password = "";
        string employeereasonforesileaving = "";
        string employeereasonforleaving = "";
        string employeereasonforpfleaving = "";
        int shiftpatterndetailid = -1;
        string shiftpatternname = "";
        /// <summary>
        /// Evaluated once per instance during construction. The stored value has Kind Utc and
        /// includes the time of day.
        /// </summary>
        DateTime employeepatterndate = DateTime.UtcNow;
        DateTime employeeprobationstartdate = DateTime.UtcNow;
        int divisionid = -1;
        int calendarid = -1;
        int employeecreatedbyid = -1;
        int employeemodifiedbyid = -1;
        #endregion
        #region From Employeehistory
        int resourcetypeid = -1;
        byte employeeisproduction = 1;
        byte employeeispirequired = 1;
        int gratuitygroupid = -1;
        #endregion
        string employeeibannumber = "";
        int employeebankbranchid = -1;
        /// <summary>
        /// Today's local date at midnight, with the time dropped. This differs from the UtcNow
        /// defaults below, which keep the time and use UTC.
        /// </summary>
        DateTime employeetrainingendingdate = System.DateTime.SpecifyKind(System.DateTime.Today, System.DateTimeKind.Unspecified);
        byte employeeistimesheetrequired = 1;
        byte employeeispostingrequired = 1;
        int payconfigurationid = -1;
        int currencyid = -1;
        int adminreportingtoid = -1;
        string firstname = "";
        string middlename = "";
        string lastname = "";
        /// <summary>
        /// Written as 0 explicitly, which matches the language default for int.
        /// </summary>
        int drcount = 0;
        int mmdetailid = -1;
        string fromdate = "";
        string todate = "";
        byte employeenoofverfication = 1;
        /// <summary>
        /// The only id-style default in the class stored as text. It uses the same -1 sentinel as
        /// the int ids, but as a string.
        /// </summary>
        string employeelocationids = "-1";
        string employeelocationidnames = "";
        int employeepresentaddressid = -1;
        int employeepermanentaddressid = -1;
        string employeeimagelink = "";
        int contactid = -1;
        string employeeplaceofbirth = "";
        string employeenativeplace = "";
        string employeenativedistrict = "";
        short employeenoticeperiodindays = 0;
        string employeelegacyemployeecode = "";
        byte employeenature = 0;
        int usernoofsessionduringgethandover = -1;
        int jobpositionid = -1;
        int currentouid = -1;
        int visaentityid = -1;
        short employeegraceminutes = 0;
        string employeesecretkey ="";
        #region Constructors and Destructors
        /// <summary>
        /// Has an empty body, so a new instance's state comes only from the field initializers and
        /// the language defaults.
        /// </summary>
        public EmployeeDTO()
        {

        }
        #endregion
    }
}
