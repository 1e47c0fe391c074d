/*
 * Holds one employee's profile for a report. Each public property reads and writes one private
 * field. Single values sit side by side, many related records appear as an id, code and name
 * group, and nested lists of detail DTOs hang off the end. No member computes, converts or checks
 * anything, so every value is exactly what a caller last assigned. The starting values are the
 * only behaviour to rely on: most lookup ids begin at -1, a few ids begin at 0, strings and lists
 * begin null, dates begin at DateTime.MinValue except EmployeePatternDate, and the report
 * selectors begin at 1.
 */
using System;
using System.Collections.Generic;

namespace Evrenia.PayrollDAL.DTO.Employee
{
    /// <summary>
    /// Every property here is a plain pass-through to its backing field, with no validation, event
    /// or side effect. A get returns the same value or reference the last set stored, and any value
    /// of the field's type is accepted, including negative ids, empty or null strings and null
    /// lists. Callers that fill this object must therefore supply consistent data themselves,
    /// because nothing in the class links one property to another.
    /// </summary>
    public class EmployeeProfileReportDTO
    {
        /// <summary>
        /// No initializer, so a new instance reports EmployeeId as 0. The lookup ids further down
        /// start at -1, so code testing whether this object has been filled must compare against 0
        /// here, not -1.
        /// </summary>
        private int employeeid;
        public int EmployeeId
        {
            get { return employeeid; }
            set { employeeid = value; }
        }

        /// <summary>
        /// Text kept beside the byte code in EmployeeMaritalStatus. The two are set independently,
        /// and nothing here derives one from the other or keeps them in step, so a caller can leave
        /// them disagreeing.
        /// </summary>
        private string employeemaritalstatusname;
        public string EmployeeMaritalStatusName
        {
            get { return employeemaritalstatusname; }
            set { employeemaritalstatusname = value; }
        }
        /// <summary>
        /// Paired with the EmployeeSex byte in the same way as the marital status name: two
        /// separate fields with no link between them.
        /// </summary>
        private string employeesexname;
        public string EmployeeSexName
        {
            get { return employeesexname; }
            set { employeesexname = value; }
        }


        /// <summary>
        /// Like EmployeeId, this id has no initializer and reads 0 on a new instance, unlike the -1
        /// used by the lookup ids that follow.
        /// </summary>
        private int employeecommonid;
        public int EmployeeCommonId
        {
            get { return employeecommonid; }
            set { employeecommonid = value; }
        }

        private string employeecommoncode;
        public string EmployeeCommonCode
        {
            get { return employeecommoncode; }
            set { employeecommoncode = value; }
        }

        private string employeecommonname;
        public string EmployeeCommonName
        {
            get { return employeecommonname; }
            set { employeecommonname = value; }
        }

        /// <summary>
        /// First of many ids initialised to -1. A freshly built object therefore shows -1 in each
        /// such id until it is assigned, which lets readers tell an untouched reference from a
        /// stored id of 0. The code and name fields beside it have no initializer and start as
        /// null.
        /// </summary>
        private int employeecodedefineid = -1;
        public int EmployeeCodeDefineId
        {
            get { return employeecodedefineid; }
            set { employeecodedefineid = value; }
        }

        private string employeecode;
        public string EmployeeCode
        {
            get { return employeecode; }
            set { employeecode = value; }
        }

        private string employeename;
        public string EmployeeName
        {
            get { return employeename; }
            set { employeename = value; }
        }

        private string employeefathername;
        public string EmployeeFatherName
        {
            get { return employeefathername; }
            set { employeefathername = value; }
        }

        private string employeemothername;
        public string EmployeeMotherName
        {
            get { return employeemothername; }
            set { employeemothername = value; }
        }

        private string employeespousename;
        public string EmployeeSpouseName
        {
            get { return employeespousename; }
            set { employeespousename = value; }
        }

        /// <summary>
        /// Opens a department id, code and name group. The id starts at -1 while DepartmentCode and
        /// DepartmentName start null, so the three mark "unset" in two different ways and a check
        /// on one does not cover the others.
        /// </summary>
        private int departmentid = -1;
        public int DepartmentId
        {
            get { return departmentid; }
            set { departmentid = value; }
        }

        private string departmentcode;
        public string DepartmentCode
        {
            get { return departmentcode; }
            set { departmentcode = value; }
        }

        private string departmentname;
        public string DepartmentName
        {
            get { return departmentname; }
            set { departmentname = value; }
        }

        /// <summary>
        /// Village group, starting as -1, null and null like the department group.
        /// </summary>
        private int villageid = -1;
        public int VillageId
        {
            get { return villageid; }
            set { villageid = value; }
        }

        private string villagecode;
        public string VillageCode
        {
            get { return villagecode; }
            set { villagecode = value; }
        }

        private string villagename;
        public string VillageName
        {
            get { return villagename; }
            set { villagename = value; }
        }

        /// <summary>
        /// Stored as a byte, so it holds 0 to 255 and reads 0 on a new instance. Assigning an int
        /// needs an explicit cast, and in an unchecked context a cast of 256 becomes 0 and 300
        /// becomes 44.
        /// </summary>
        private byte employeecostcentertype;
        public byte EmployeeCostCenterType
        {
            get { return employeecostcentertype; }
            set { employeecostcentertype = value; }
        }

        /// <summary>
        /// Cost center id, code and name start as -1, null and null. They are set one by one, so a
        /// code can be present while the id is still -1.
        /// </summary>
        private int costcenterid = -1;
        public int CostCenterId
        {
            get { return costcenterid; }
            set { costcenterid = value; }
        }

        private string costcentercode;
        public string CostCenterCode
        {
            get { return costcentercode; }
            set { costcentercode = value; }
        }

        private string costcentername;
        public string CostCenterName
        {
            get { return costcentername; }
            set { costcentername = value; }
        }

        /// <summary>
        /// The allocation group is held apart from the cost center group above. Both ids start at
        /// -1 and neither is filled from the other.
        /// </summary>
        private int costcenterallocationid = -1;
        public int CostCenterAllocationId
        {
            get { return costcenterallocationid; }
            set { costcenterallocationid = value; }
        }

        private string costcenterallocationcode;
        public string CostCenterAllocationCode
        {
            get { return costcenterallocationcode; }
            set { costcenterallocationcode = value; }
        }

        private string costcenterallocationname;
        public string CostCenterAllocationName
        {
            get { return costcenterallocationname; }
            set { costcenterallocationname = value; }
        }

        /// <summary>
        /// WorkOU id, code and name follow the -1, null, null start.
        /// </summary>
        private int workouid = -1;
        public int WorkOUId
        {
            get { return workouid; }
            set { workouid = value; }
        }

        private string workoucode;
        public string WorkOUCode
        {
            get { return workoucode; }
            set { workoucode = value; }
        }

        private string workouname;
        public string WorkOUName
        {
            get { return workouname; }
            set { workouname = value; }
        }

        /// <summary>
        /// Flag kept as a byte rather than a bool, so values other than 0 and 1 can be stored. A
        /// new instance reads 0.
        /// </summary>
        private byte employeeiscrossou;
        public byte EmployeeIsCrossOU
        {
            get { return employeeiscrossou; }
            set { employeeiscrossou = value; }
        }

        /// <summary>
        /// OU group id starts at -1, with its code and name null until assigned.
        /// </summary>
        private int ougroupid = -1;
        public int OUGroupId
        {
            get { return ougroupid; }
            set { ougroupid = value; }
        }

        private string ougroupcode;
        public string OUGroupCode
        {
            get { return ougroupcode; }
            set { ougroupcode = value; }
        }

        private string ougroupname;
        public string OUGroupName
        {
            get { return ougroupname; }
            set { ougroupname = value; }
        }

        /// <summary>
        /// Pay group group, -1, null and null at construction.
        /// </summary>
        private int paygroupid = -1;
        public int PayGroupId
        {
            get { return paygroupid; }
            set { paygroupid = value; }
        }

        private string paygroupcode;
        public string PayGroupCode
        {
            get { return paygroupcode; }
            set { paygroupcode = value; }
        }

        private string paygroupname;
        public string PayGroupName
        {
            get { return paygroupname; }
            set { paygroupname = value; }
        }

        /// <summary>
        /// Work type, employee type and staff type each have their own id, code and name, all
        /// starting -1, null and null, and they are unrelated to one another here.
        /// </summary>
        private int worktypeid = -1;
        public int WorkTypeId
        {
            get { return worktypeid; }
            set { worktypeid = value; }
        }

        private string worktypecode;
        public string WorkTypeCode
        {
            get { return worktypecode; }
            set { worktypecode = value; }
        }

        private string worktypename;
        public string WorkTypeName
        {
            get { return worktypename; }
            set { worktypename = value; }
        }

        private int employeetypeid = -1;
        public int EmployeeTypeId
        {
            get { return employeetypeid; }
            set { employeetypeid = value; }
        }

        private string employeetypecode;
        public string EmployeeTypeCode
        {
            get { return employeetypecode; }
            set { employeetypecode = value; }
        }

        private string employeetypename;
        public string EmployeeTypeName
        {
            get { return employeetypename; }
            set { employeetypename = value; }
        }

        private int stafftypeid = -1;
        public int StaffTypeId
        {
            get { return stafftypeid; }
            set { stafftypeid = value; }
        }

        private string stafftypecode;
        public string StaffTypeCode
        {
            get { return stafftypecode; }
            set { stafftypecode = value; }
        }

        private string stafftypename;
        public string StaffTypeName
        {
            get { return stafftypename; }
            set { stafftypename = value; }
        }

        /// <summary>
        /// Designation, nationality, religion, location and caste groups repeat the same -1, null,
        /// null start; each id is independent of the others.
        /// </summary>
        private int designationid = -1;
        public int DesignationId
        {
            get { return designationid; }
            set { designationid = value; }
        }

        private string designationcode;
        public string DesignationCode
        {
            get { return designationcode; }
            set { designationcode = value; }
        }

        private string designationname;
        public string DesignationName
        {
            get { return designationname; }
            set { designationname = value; }
        }

        private int nationalityid = -1;
        public int NationalityId
        {
            get { return nationalityid; }
            set { nationalityid = value; }
        }

        private string nationalitycode;
        public string NationalityCode
        {
            get { return nationalitycode; }
            set { nationalitycode = value; }
        }

        private string nationalityname;
        public string NationalityName
        {
            get { return nationalityname; }
            set { nationalityname = value; }
        }

        private int religionid = -1;
        public int ReligionId
        {
            get { return religionid; }
            set { religionid = value; }
        }

        private string religioncode;
        public string ReligionCode
        {
            get { return religioncode; }
            set { religioncode = value; }
        }

        private string religionname;
        public string ReligionName
        {
            get { return religionname; }
            set { religionname = value; }
        }

        private int locationid = -1;
        public int LocationId
        {
            get { return locationid; }
            set { locationid = value; }
        }

        private string locationcode;
        public string LocationCode
        {
            get { return locationcode; }
            set { locationcode = value; }
        }

        private string locationname;
        public string LocationName
        {
            get { return locationname; }
            set { locationname = value; }
        }

        private int casteid = -1;
        public int CasteId
        {
            get { return casteid; }
            set { casteid = value; }
        }

        private string castecode;
        public string CasteCode
        {
            get { return castecode; }
            set { castecode = value; }
        }

        private string castename;
        public string CasteName
        {
            get { return castename; }
            set { castename = value; }
        }

        /// <summary>
        /// Branch id has no initializer and reads 0, unlike the -1 ids around it, so 0 is its unset
        /// value.
        /// </summary>
        private int ourbranchid;
        public int OurBranchId
        {
            get { return ourbranchid; }
            set { ourbranchid = value; }
        }

        private string ourbranchcode;
        public string OurBranchCode
        {
            get { return ourbranchcode; }
            set { ourbranchcode = value; }
        }

        private string ourbranchname;
        public string OurBranchName
        {
            get { return ourbranchname; }
            set { ourbranchname = value; }
        }

        /// <summary>
        /// Doubles default to 0.0, so a measurement never assigned reads as zero rather than as
        /// missing; height, weight and chest size all behave this way.
        /// </summary>
        private double employeeheightincms;
        public double EmployeeHeightInCMS
        {
            get { return employeeheightincms; }
            set { employeeheightincms = value; }
        }

        private double employeeweightinkgs;
        public double EmployeeWeightInKGS
        {
            get { return employeeweightinkgs; }
            set { employeeweightinkgs = value; }
        }

        private double employeechestsize;
        public double EmployeeChestSize
        {
            get { return employeechestsize; }
            set { employeechestsize = value; }
        }

        /// <summary>
        /// Byte flag, 0 on a new instance, with no restriction to 0 or 1.
        /// </summary>
        private byte employeeishandicapped;
        public byte EmployeeIsHandiCapped
        {
            get { return employeeishandicapped; }
            set { employeeishandicapped = value; }
        }

        /// <summary>
        /// Free-text field; starts null and accepts any string.
        /// </summary>
        private string employeeidentificationmark;
        public string EmployeeIdentificationMark
        {
            get { return employeeidentificationmark; }
            set { employeeidentificationmark = value; }
        }

        private string employeephysicalcondition;
        public string EmployeePhysicalCondition
        {
            get { return employeephysicalcondition; }
            set { employeephysicalcondition = value; }
        }

        /// <summary>
        /// Byte status code; the class attaches no meaning to particular values.
        /// </summary>
        private byte employeeemployerstatus;
        public byte EmployeeEmployerStatus
        {
            get { return employeeemployerstatus; }
            set { employeeemployerstatus = value; }
        }

        /// <summary>
        /// DateTime is a value type, so an unassigned date is never null. It reads
        /// DateTime.MinValue with Kind Unspecified, and callers must test for that value to detect
        /// a missing date.
        /// </summary>
        private DateTime employeedateofbirth;
        public DateTime EmployeeDateOfBirth
        {
            get { return employeedateofbirth; }
            set { employeedateofbirth = value; }
        }

        /// <summary>
        /// Stored separately from EmployeeDateOfBirth; the class does not compare the two or fill
        /// one from the other.
        /// </summary>
        private DateTime employeeactualdateofbirth;
        public DateTime EmployeeActualDateOfBirth
        {
            get { return employeeactualdateofbirth; }
            set { employeeactualdateofbirth = value; }
        }

        /// <summary>
        /// Joining date, DateTime.MinValue until set.
        /// </summary>
        private DateTime employeedateofjoining;
        public DateTime EmployeeDateOfJoining
        {
            get { return employeedateofjoining; }
            set { employeedateofjoining = value; }
        }

        /// <summary>
        /// Byte flag that is not tied to EmployeeDateOfConfirmation. Setting one leaves the other
        /// unchanged.
        /// </summary>
        private byte employeeisconfirmed;
        public byte EmployeeIsConfirmed
        {
            get { return employeeisconfirmed; }
            set { employeeisconfirmed = value; }
        }

        /// <summary>
        /// Confirmation date, DateTime.MinValue until assigned, whatever EmployeeIsConfirmed holds.
        /// </summary>
        private DateTime employeedateofconfirmation;
        public DateTime EmployeeDateOfConfirmation
        {
            get { return employeedateofconfirmation; }
            set { employeedateofconfirmation = value; }
        }

        /// <summary>
        /// Resignation date, also DateTime.MinValue when never set, which is indistinguishable from
        /// an explicitly assigned MinValue.
        /// </summary>
        private DateTime employeedateofresignation;
        public DateTime EmployeeDateOfResignation
        {
            get { return employeedateofresignation; }
            set { employeedateofresignation = value; }
        }

        /// <summary>
        /// Calculated and actual retirement dates are two plain fields. Nothing here computes the
        /// calculated one, so it holds whatever the caller stored.
        /// </summary>
        private DateTime employeecalculateddateofretirment;
        public DateTime EmployeeCalculatedDateOfRetirment
        {
            get { return employeecalculateddateofretirment; }
            set { employeecalculateddateofretirment = value; }
        }

        private DateTime employeeactualdateofretirment;
        public DateTime EmployeeActualDateOfRetirment
        {
            get { return employeeactualdateofretirment; }
            set { employeeactualdateofretirment = value; }
        }

        /// <summary>
        /// Byte code whose text form lives in EmployeeMaritalStatusName.
        /// </summary>
        private byte employeemaritalstatus;
        public byte EmployeeMaritalStatus
        {
            get { return employeemaritalstatus; }
            set { employeemaritalstatus = value; }
        }

        /// <summary>
        /// Byte code whose text form lives in EmployeeSexName.
        /// </summary>
        private byte employeesex;
        public byte EmployeeSex
        {
            get { return employeesex; }
            set { employeesex = value; }
        }

        private string employeebloodgroup;
        public string EmployeeBloodGroup
        {
            get { return employeebloodgroup; }
            set { employeebloodgroup = value; }
        }

        /// <summary>
        /// PF flag and status bytes; both start at 0 and are set independently.
        /// </summary>
        private byte employeeispfapplicable;
        public byte EmployeeIsPFApplicable
        {
            get { return employeeispfapplicable; }
            set { employeeispfapplicable = value; }
        }

        private byte employeepfstatus;
        public byte EmployeePFStatus
        {
            get { return employeepfstatus; }
            set { employeepfstatus = value; }
        }

        private string employeepfnumber;
        public string EmployeePFNumber
        {
            get { return employeepfnumber; }
            set { employeepfnumber = value; }
        }

        /// <summary>
        /// Percentage kept as a double with no range check. The class does not fix whether values
        /// are on a 0 to 100 or a 0 to 1 scale, so readers must match whatever the filling code
        /// uses.
        /// </summary>
        private double employeestatutorypfpercentage;
        public double EmployeeStatutorypfPercentage
        {
            get { return employeestatutorypfpercentage; }
            set { employeestatutorypfpercentage = value; }
        }

        /// <summary>
        /// Employee PF percentage; independent of the statutory and employer percentages, and
        /// nothing sums or compares them.
        /// </summary>
        private double employeeemployeepfpercentage;
        public double EmployeeEmployeePFPercentage
        {
            get { return employeeemployeepfpercentage; }
            set { employeeemployeepfpercentage = value; }
        }

        /// <summary>
        /// Family pension flag, number and percentage are three unrelated fields here.
        /// </summary>
        private byte employeeisfamilypension;
        public byte EmployeeIsFamilyPension
        {
            get { return employeeisfamilypension; }
            set { employeeisfamilypension = value; }
        }

        private string employeefamilypensionnumber;
        public string EmployeeFamilyPensionNumber
        {
            get { return employeefamilypensionnumber; }
            set { employeefamilypensionnumber = value; }
        }

        private double employeefamilypensionpercentage;
        public double EmployeeFamilyPensionPercentage
        {
            get { return employeefamilypensionpercentage; }
            set { employeefamilypensionpercentage = value; }
        }

        /// <summary>
        /// PF join and end dates both start at DateTime.MinValue, and nothing checks that the end
        /// follows the join.
        /// </summary>
        private DateTime employeepfjoindate;
        public DateTime EmployeePFJoinDate
        {
            get { return employeepfjoindate; }
            set { employeepfjoindate = value; }
        }

        private DateTime employeepfenddate;
        public DateTime EmployeePFEndDate
        {
            get { return employeepfenddate; }
            set { employeepfenddate = value; }
        }

        /// <summary>
        /// ESI flag and status bytes, 0 until set.
        /// </summary>
        private byte employeeisesiapplicable;
        public byte EmployeeIsESIApplicable
        {
            get { return employeeisesiapplicable; }
            set { employeeisesiapplicable = value; }
        }

        private byte employeeesistatus;
        public byte EmployeeESIStatus
        {
            get { return employeeesistatus; }
            set { employeeesistatus = value; }
        }

        private string employeeesinumber;
        public string EmployeeESINumber
        {
            get { return employeeesinumber; }
            set { employeeesinumber = value; }
        }

        /// <summary>
        /// ESI join and end dates start at DateTime.MinValue with no ordering rule between them.
        /// </summary>
        private DateTime employeeesijoindate;
        public DateTime EmployeeESIJoinDate
        {
            get { return employeeesijoindate; }
            set { employeeesijoindate = value; }
        }

        private DateTime employeeesienddate;
        public DateTime EmployeeESIEndDate
        {
            get { return employeeesienddate; }
            set { employeeesienddate = value; }
        }

        /// <summary>
        /// Free-text string, null until assigned.
        /// </summary>
        private string employeeesidispensary;
        public string EmployeeESIDispensary
        {
            get { return employeeesidispensary; }
            set { employeeesidispensary = value; }
        }

        /// <summary>
        /// Employee ESI percentage; its employer counterpart is EmployeeEmployerESIPercentage
        /// further down.
        /// </summary>
        private double employeeemployeeesipercentage;
        public double EmployeeEmployeeESIPercentage
        {
            get { return employeeemployeeesipercentage; }
            set { employeeemployeeesipercentage = value; }
        }

        /// <summary>
        /// Byte flag; 0 on a new instance.
        /// </summary>
        private byte employeeisesihourlycontribution;
        public byte EmployeeIsESIHourlyContribution
        {
            get { return employeeisesihourlycontribution; }
            set { employeeisesihourlycontribution = value; }
        }

        /// <summary>
        /// BasicOn, PayMode and OTPayMode are byte codes; the class gives no meaning to their
        /// values.
        /// </summary>
        private byte employeebasicon;
        public byte EmployeeBasicOn
        {
            get { return employeebasicon; }
            set { employeebasicon = value; }
        }

        private byte employeepaymode;
        public byte EmployeePayMode
        {
            get { return employeepaymode; }
            set { employeepaymode = value; }
        }

        private byte employeeotpaymode;
        public byte EmployeeOTPayMode
        {
            get { return employeeotpaymode; }
            set { employeeotpaymode = value; }
        }

        /// <summary>
        /// TDS flag as a byte, 0 by default.
        /// </summary>
        private byte employeeistdsapplicable;
        public byte EmployeeIsTDSApplicable
        {
            get { return employeeistdsapplicable; }
            set { employeeistdsapplicable = value; }
        }

        /// <summary>
        /// Salary grade id, code and name start -1, null and null.
        /// </summary>
        private int salarygradeid = -1;
        public int SalaryGradeId
        {
            get { return salarygradeid; }
            set { salarygradeid = value; }
        }

        private string salarygradecode;
        public string SalaryGradeCode
        {
            get { return salarygradecode; }
            set { salarygradecode = value; }
        }

        private string salarygradename;
        public string SalaryGradeName
        {
            get { return salarygradename; }
            set { salarygradename = value; }
        }

        /// <summary>
        /// DAPointGroup id, code and name start -1, null and null.
        /// </summary>
        private int dapointgroupid = -1;
        public int DAPointGroupId
        {
            get { return dapointgroupid; }
            set { dapointgroupid = value; }
        }

        private string dapointgroupcode;
        public string DAPointGroupCode
        {
            get { return dapointgroupcode; }
            set { dapointgroupcode = value; }
        }

        private string dapointgroupname;
        public string DAPointGroupName
        {
            get { return dapointgroupname; }
            set { dapointgroupname = value; }
        }

        /// <summary>
        /// PAN number kept as a string, so leading zeros and letters survive unchanged.
        /// </summary>
        private string employeepannumber;
        public string EmployeePANNumber
        {
            get { return employeepannumber; }
            set { employeepannumber = value; }
        }

        /// <summary>
        /// Bank and bank branch groups each start with an id of -1 and are set separately, so a
        /// branch id can be filled while BankId stays -1.
        /// </summary>
        private int bankid = -1;
        public int BankId
        {
            get { return bankid; }
            set { bankid = value; }
        }

        private string bankcode;
        public string BankCode
        {
            get { return bankcode; }
            set { bankcode = value; }
        }

        private string bankname;
        public string BankName
        {
            get { return bankname; }
            set { bankname = value; }
        }

        private int bankbranchid = -1;
        public int BankBranchId
        {
            get { return bankbranchid; }
            set { bankbranchid = value; }
        }

        private string bankbranchcode;
        public string BankBranchCode
        {
            get { return bankbranchcode; }
            set { bankbranchcode = value; }
        }

        private string bankbranchname;
        public string BankBranchName
        {
            get { return bankbranchname; }
            set { bankbranchname = value; }
        }

        /// <summary>
        /// Account number kept as a string, which keeps leading zeros that a numeric type would
        /// drop.
        /// </summary>
        private string employeeaccountnumber;
        public string EmployeeAccountNumber
        {
            get { return employeeaccountnumber; }
            set { employeeaccountnumber = value; }
        }

        /// <summary>
        /// Shift group pairs id and code with ShiftDescription rather than a name field.
        /// </summary>
        private int shiftid = -1;
        public int ShiftId
        {
            get { return shiftid; }
            set { shiftid = value; }
        }

        private string shiftcode;
        public string ShiftCode
        {
            get { return shiftcode; }
            set { shiftcode = value; }
        }

        private string shiftdescription;
        public string ShiftDescription
        {
            get { return shiftdescription; }
            set { shiftdescription = value; }
        }

        /// <summary>
        /// Byte, so it holds 0 to 255 and defaults to 0; no range narrower than that is enforced.
        /// </summary>
        private byte employeeweekofday;
        public byte EmployeeWeekOfDay
        {
            get { return employeeweekofday; }
            set { employeeweekofday = value; }
        }

        /// <summary>
        /// AccountId, AdvanceAccountId and SalaryAccountId are three separate groups, all starting
        /// at -1, and none is filled from another.
        /// </summary>
        private int accountid = -1;
        public int AccountId
        {
            get { return accountid; }
            set { accountid = value; }
        }

        private string accountcode;
        public string AccountCode
        {
            get { return accountcode; }
            set { accountcode = value; }
        }

        private string accountname;
        public string AccountName
        {
            get { return accountname; }
            set { accountname = value; }
        }

        /// <summary>
        /// Nominee and relation are plain strings that start null.
        /// </summary>
        private string employeenominee;
        public string EmployeeNominee
        {
            get { return employeenominee; }
            set { employeenominee = value; }
        }

        private string employeenomineerelation;
        public string EmployeeNomineeRelation
        {
            get { return employeenomineerelation; }
            set { employeenomineerelation = value; }
        }

        /// <summary>
        /// Attendance and punch types are byte codes with no meaning fixed here.
        /// </summary>
        private byte employeeattendancetype;
        public byte EmployeeAttendanceType
        {
            get { return employeeattendancetype; }
            set { employeeattendancetype = value; }
        }

        private string employeeonsiteplace;
        public string EmployeeOnSitePlace
        {
            get { return employeeonsiteplace; }
            set { employeeonsiteplace = value; }
        }

        private byte employeeisdailyreport;
        public byte EmployeeIsDailyReport
        {
            get { return employeeisdailyreport; }
            set { employeeisdailyreport = value; }
        }

        private byte employeepunchtype;
        public byte EmployeePunchType
        {
            get { return employeepunchtype; }
            set { employeepunchtype = value; }
        }

        /// <summary>
        /// Email and mobile are unvalidated strings; any text, including empty, is kept.
        /// </summary>
        private string employeeprimaryemailid;
        public string EmployeePrimaryEMailId
        {
            get { return employeeprimaryemailid; }
            set { employeeprimaryemailid = value; }
        }

        private string employeeprimarymobile;
        public string EmployeePrimaryMobile
        {
            get { return employeeprimarymobile; }
            set { employeeprimarymobile = value; }
        }

        /// <summary>
        /// Reporting-to id has no initializer and reads 0, matching EmployeeId's unset value rather
        /// than -1.
        /// </summary>
        private int reportinttoemployeeid;
        public int ReportInttoEmployeeId
        {
            get { return reportinttoemployeeid; }
            set { reportinttoemployeeid = value; }
        }

        private string reportinttoemployeecode;
        public string ReportInttoEmployeeCode
        {
            get { return reportinttoemployeecode; }
            set { reportinttoemployeecode = value; }
        }

        private string reportinttoemployeename;
        public string ReportInttoEmployeeName
        {
            get { return reportinttoemployeename; }
            set { reportinttoemployeename = value; }
        }

        /// <summary>
        /// Single string, separate from the EmployeeExperiences list below; setting one does not
        /// touch the other.
        /// </summary>
        private string employeeexperience;
        public string EmployeeExperience
        {
            get { return employeeexperience; }
            set { employeeexperience = value; }
        }

        /// <summary>
        /// Temporary card flag, number and validity date are independent fields.
        /// </summary>
        private byte employeeistemporarycard;
        public byte EmployeeIsTemporaryCard
        {
            get { return employeeistemporarycard; }
            set { employeeistemporarycard = value; }
        }

        private string employeetemporarycardnumber;
        public string EmployeeTemporaryCardNumber
        {
            get { return employeetemporarycardnumber; }
            set { employeetemporarycardnumber = value; }
        }

        /// <summary>
        /// Validity date reads DateTime.MinValue when never assigned.
        /// </summary>
        private DateTime employeecardvalidtill;
        public DateTime EmployeeCardValidTill
        {
            get { return employeecardvalidtill; }
            set { employeecardvalidtill = value; }
        }

        private byte employeeisnumberrequired;
        public byte EmployeeIsNumberRequired
        {
            get { return employeeisnumberrequired; }
            set { employeeisnumberrequired = value; }
        }

        /// <summary>
        /// Stored as a byte, so only 0 to 255 fits; larger numbers need a cast that wraps in an
        /// unchecked context.
        /// </summary>
        private byte employeebiomatchnumber;
        public byte EmployeeBioMatchNumber
        {
            get { return employeebiomatchnumber; }
            set { employeebiomatchnumber = value; }
        }

        private int advanceaccountid = -1;
        public int AdvanceAccountId
        {
            get { return advanceaccountid; }
            set { advanceaccountid = value; }
        }

        private string advanceaccountcode;
        public string AdvanceAccountCode
        {
            get { return advanceaccountcode; }
            set { advanceaccountcode = value; }
        }

        private string advanceaccountname;
        public string AdvanceAccountName
        {
            get { return advanceaccountname; }
            set { advanceaccountname = value; }
        }

        private int salaryaccountid = -1;
        public int SalaryAccountId
        {
            get { return salaryaccountid; }
            set { salaryaccountid = value; }
        }

        private string salaryaccountcode;
        public string SalaryAccountCode
        {
            get { return salaryaccountcode; }
            set { salaryaccountcode = value; }
        }

        private string salaryaccountname;
        public string SalaryAccountName
        {
            get { return salaryaccountname; }
            set { salaryaccountname = value; }
        }

        /// <summary>
        /// Image fields are plain strings; the class does not read or load whatever they refer to.
        /// </summary>
        private string employeedefaultimage;
        public string EmployeeDefaultImage
        {
            get { return employeedefaultimage; }
            set { employeedefaultimage = value; }
        }

        /// <summary>
        /// Start of a run of byte flags, contract through user. Each is separate, several may be
        /// nonzero at once, and all read 0 on a new instance.
        /// </summary>
        private byte employeeiscontract;
        public byte EmployeeIsContract
        {
            get { return employeeiscontract; }
            set { employeeiscontract = value; }
        }

        private byte employeeisnumber;
        public byte EmployeeIsNumber
        {
            get { return employeeisnumber; }
            set { employeeisnumber = value; }
        }

        private byte employeeispurchase;
        public byte EmployeeIsPurchase
        {
            get { return employeeispurchase; }
            set { employeeispurchase = value; }
        }

        private byte employeeismarketing;
        public byte EmployeeIsMarketing
        {
            get { return employeeismarketing; }
            set { employeeismarketing = value; }
        }

        private byte employeeissales;
        public byte EmployeeIsSales
        {
            get { return employeeissales; }
            set { employeeissales = value; }
        }

        private byte employeeisplanning;
        public byte EmployeeIsPlanning
        {
            get { return employeeisplanning; }
            set { employeeisplanning = value; }
        }

        private byte employeeisservice;
        public byte EmployeeIsService
        {
            get { return employeeisservice; }
            set { employeeisservice = value; }
        }

        private byte employeeisuser;
        public byte EmployeeIsUser
        {
            get { return employeeisuser; }
            set { employeeisuser = value; }
        }

        /// <summary>
        /// Employer PF percentage is stored apart from the employee and statutory percentages; no
        /// total is kept.
        /// </summary>
        private double employeeemployerpfpercentage;
        public double EmployeeEmployerPFPercentage
        {
            get { return employeeemployerpfpercentage; }
            set { employeeemployerpfpercentage = value; }
        }

        /// <summary>
        /// Segment, unit and division groups each start -1, null and null, with no link between
        /// them.
        /// </summary>
        private int segmentid = -1;
        public int SegmentId
        {
            get { return segmentid; }
            set { segmentid = value; }
        }

        private string segmentcode;
        public string SegmentCode
        {
            get { return segmentcode; }
            set { segmentcode = value; }
        }

        private string segmentname;
        public string SegmentName
        {
            get { return segmentname; }
            set { segmentname = value; }
        }

        private int unitid = -1;
        public int UnitId
        {
            get { return unitid; }
            set { unitid = value; }
        }

        private string unitcode;
        public string UnitCode
        {
            get { return unitcode; }
            set { unitcode = value; }
        }

        private string unitname;
        public string UnitName
        {
            get { return unitname; }
            set { unitname = value; }
        }

        private int divisionid = -1;
        public int DivisionId
        {
            get { return divisionid; }
            set { divisionid = value; }
        }

        private string divisioncode;
        public string DivisionCode
        {
            get { return divisioncode; }
            set { divisioncode = value; }
        }

        private string divisionname;
        public string DivisionName
        {
            get { return divisionname; }
            set { divisionname = value; }
        }

        /// <summary>
        /// Leaving reasons are strings kept apart from the ESI and PF end dates; nothing requires
        /// one when the other is set.
        /// </summary>
        private string employeereasonforesileaving;
        public string EmployeeReasonForESILeaving
        {
            get { return employeereasonforesileaving; }
            set { employeereasonforesileaving = value; }
        }

        private string employeereasonforpfleaving;
        public string EmployeeReasonForPFLeaving
        {
            get { return employeereasonforpfleaving; }
            set { employeereasonforpfleaving = value; }
        }

        /// <summary>
        /// Starts at -1 like the lookup ids.
        /// </summary>
        private int shiftpatterndetailid = -1;
        public int ShiftPatternDetailId
        {
            get { return shiftpatterndetailid; }
            set { shiftpatterndetailid = value; }
        }

        /// <summary>
        /// The only date with an initializer. It captures DateTime.UtcNow when the object is built,
        /// so it has Kind Utc and differs between instances, while other dates start at MinValue
        /// with Kind Unspecified. DateTime comparisons use ticks and ignore Kind, so mixing this
        /// with local-time dates needs explicit conversion.
        /// </summary>
        private DateTime employeepatterndate = System.DateTime.UtcNow;
        public DateTime EmployeePatternDate
        {
            get { return employeepatterndate; }
            set { employeepatterndate = value; }
        }

        /// <summary>
        /// Employer ESI percentage, the counterpart of EmployeeEmployeeESIPercentage; stored as
        /// given with no range check.
        /// </summary>
        private double employeeemployeresipercentage;
        public double EmployeeEmployerESIPercentage
        {
            get { return employeeemployeresipercentage; }
            set { employeeemployeresipercentage = value; }
        }

        //Report Related Variables

        private int salreporttype = 1;
        /// <summary>
        /// The report selectors from here to RefReportType all start at 1 rather than 0. They are
        /// ints with no check, so any value, including 0 or negative, is kept as assigned.
        /// </summary>
        public int SalReportType
        {
            get { return salreporttype; }
            set { salreporttype = value; }
        }

        private int skillreporttype = 1;
        public int SkillReportType
        {
            get { return skillreporttype; }
            set { skillreporttype = value; }
        }

        private int worreporttype = 1;
        public int WorReportType
        {
            get { return worreporttype; }
            set { worreporttype = value; }
        }

        private int expreporttype = 1;
        public int ExpReportType
        {
            get { return expreporttype; }
            set { expreporttype = value; }
        }

        private int quareporttype = 1;
        public int QuaReportType
        {
            get { return quareporttype; }
            set { quareporttype = value; }
        }

        /// <summary>
        /// Last of the selectors; like the others it defaults to 1 and is independent of them.
        /// </summary>
        private int refreporttype = 1;
        public int RefReportType
        {
            get { return refreporttype; }
            set { refreporttype = value; }
        }

        /// <summary>
        /// No initializer, so JobPositionId reads 0 on a new instance, unlike the -1 lookup ids.
        /// </summary>
        private int jobpositionid;
        public int JobPositionId
        {
            get { return jobpositionid; }
            set { jobpositionid = value; }
        }

        private string jobpositioncode;

        public string JobPositionCode
        {
            get { return jobpositioncode; }
            set { jobpositioncode = value; }
        }

        private string jobpositionname;

        public string JobPositionName
        {
            get { return jobpositionname; }
            set { jobpositionname = value; }
        }

        /// <summary>
        /// Thumbnail string, null until set.
        /// </summary>
        private string employeethumbnail;
        public string EmployeeThumbnail
        {
            get { return employeethumbnail; }
            set { employeethumbnail = value; }
        }


        /// <summary>
        /// None of the detail lists is created by this class. Each starts null and must be assigned
        /// before callers add to it or iterate it, or a NullReferenceException follows. The getter
        /// returns the stored reference, so changes made through it show up in any other holder of
        /// the same list.
        /// </summary>
        private IList<EmployeeExperience.EmployeeExperienceDTO> employeeexperiences;
        public IList<EmployeeExperience.EmployeeExperienceDTO> EmployeeExperiences
        {
            get { return employeeexperiences; }
            set { employeeexperiences = value; }
        }

        /// <summary>
        /// Typed as a concrete List rather than IList, so only a List of this element type (or a
        /// subclass) can be assigned here, unlike the other collections.
        /// </summary>
        private List<EmployeeSalary.EmployeeSalaryDTO> employeesalary;
        public List<EmployeeSalary.EmployeeSalaryDTO> EmployeeSalary
        {
            get { return employeesalary; }
            set { employeesalary = value; }
        }


        /// <summary>
        /// Qualification list; null until a caller assigns one.
        /// </summary>
        private IList<EmployeeQualification.EmployeeQualificationDTO> employeequalification;
        public IList<EmployeeQualification.EmployeeQualificationDTO> EmployeeQualification
        {
            get { return employeequalification; }
            set { employeequalification = value; }
        }

        /// <summary>
        /// Reference list; starts null like the others.
        /// </summary>
        private IList<EmployeeReference.EmployeeReferenceDTO> employeereference;
        public IList<EmployeeReference.EmployeeReferenceDTO> EmployeeReference
        {
            get { return employeereference; }
            set { employeereference = value; }
        }

        /// <summary>
        /// Working details list; null until assigned.
        /// </summary>
        private IList<EmployeeWorking.EmployeeWorkingDTO> employeeworking;
        public IList<EmployeeWorking.EmployeeWorkingDTO> EmployeeWorking
        {
            get { return employeeworking; }
            set { employeeworking = value; }
        }

        /// <summary>
        /// Skill list; starts null.
        /// </summary>
        private IList<EmployeeSkill.EmployeeSkillDTO> employeeskill;
        public IList<EmployeeSkill.EmployeeSkillDTO> EmployeeSkill
        {
            get { return employeeskill; }
            set { employeeskill = value; }
        }


        /// <summary>
        /// ESI, PF and gratuity lists share one element type but are separate properties. Assigning
        /// the same list to two of them makes both show every change.
        /// </summary>
        private IList<EmployeeESIPFGartuityDetailReportDTO> employeeesi;
        public IList<EmployeeESIPFGartuityDetailReportDTO> EmployeeESI
        {
            get { return employeeesi; }
            set { employeeesi = value; }
        }

        /// <summary>
        /// PF entries use the same detail DTO type as the ESI list; starts null.
        /// </summary>
        private IList<EmployeeESIPFGartuityDetailReportDTO> employeepf;
        public IList<EmployeeESIPFGartuityDetailReportDTO> EmployeePF
        {
            get { return employeepf; }
            set { employeepf = value; }
        }


        /// <summary>
        /// Gratuity list, same element type as the ESI and PF lists; starts null.
        /// </summary>
        private IList<EmployeeESIPFGartuityDetailReportDTO> employeegratutity;
        public IList<EmployeeESIPFGartuityDetailReportDTO> EmployeeGratutity
        {
            get { return employeegratutity; }
            set { employeegratutity = value; }
        }


        /// <summary>
        /// Staff and worker appointment lists use different element types and are set
        /// independently; either may be null while the other holds data.
        /// </summary>
        private IList<EmployeeAppointmentStaffDetailsDTO> employeestaffappointment;
        public IList<EmployeeAppointmentStaffDetailsDTO> EmployeeStaffAppointment
        {
            get { return employeestaffappointment; }
            set { employeestaffappointment = value; }
        }

        private IList<EmployeeAppointmentWorkDetailsDTO> employeeworkerappointment;
        public IList<EmployeeAppointmentWorkDetailsDTO> EmployeeWorkerAppointment
        {
            get { return employeeworkerappointment; }
            set { employeeworkerappointment = value; }
        }

        /// <summary>
        /// Bio-data detail list; null until assigned.
        /// </summary>
        private IList<EmployeeBioDataDetailsDTO> employeebiodata;
        public IList<EmployeeBioDataDetailsDTO> EmployeeBioData
        {
            get { return employeebiodata; }
            set { employeebiodata = value; }
        }

        /// <summary>
        /// Form25 detail list; starts null.
        /// </summary>
        private IList<EmployeeForm25DetailsDTO> employeeform25;
        public IList<EmployeeForm25DetailsDTO> EmployeeForm25
        {
            get { return employeeform25; }
            set { employeeform25 = value; }
        }


        /// <summary>
        /// Induction program list, the last collection; like the rest it is null until a caller
        /// assigns a list.
        /// </summary>
        private IList<EmployeeInductionProgramDetailsDTO> employeeinductionprogram;
        public IList<EmployeeInductionProgramDetailsDTO> EmployeeInductionProgram
        {
            get { return employeeinductionprogram; }
            set { employeeinductionprogram = value; }
        }
    }
}
