/*
 * Carries one employee record as a flat set of serializable values: lookup ids with their code and
 * name text, personal details, statutory and bank data, pay and attendance settings, dates and
 * audit stamps. Each property reads and writes only its own backing field and is marked for
 * DataContractSerializer, so the object holds state and runs almost no logic. The one exception is
 * the EmployeeSex setter, which also rewrites SexName from an enum. Field initializers give a new
 * instance its starting values: -1 for most ids, empty strings for many texts, 31 Dec 9999 for
 * several end dates and the current clock for a few others. Those starting values exist only on
 * objects built with new. The serializer rebuilds an object without running field initializers, so
 * a member missing from an incoming message is left at 0, null or DateTime.MinValue instead.
 */
using Evrenia.PayrollDAL.Poco;
using System;
using System.Collections.Generic;
using Jallario.DevadminDAL.DTO.Enum;
using Evrenia.FrameworkDAL.DTO.Address;
using System.Runtime.Serialization;


namespace Evrenia.PayrollDAL.DTO.Employee
{
    /// <summary>
    /// IsReference = true makes the serializer write each instance once with an id and point back
    /// to it on later occurrences. An object reached twice in one graph is therefore read back as a
    /// single shared instance, and a cycle does not recurse without end. With no Order given on any
    /// DataMember, members are written and read in alphabetical order of their names. That order
    /// matters for the EmployeeSex and SexName pair further down.
    /// </summary>
    [DataContract(IsReference = true)]
    public class EmployeeVersionDTO
    {
        /// <summary>
        /// Keeps the birth date as text beside the DateTime EmployeeDateOfBirth. Nothing in this
        /// class parses this text into the date or formats the date into this text, so a caller
        /// that changes one must keep the other in step itself. It starts null on a new object.
        /// </summary>
        private string alternatedateformatdob;

        [DataMember]
        public string AlternateDateFormatDob
        {
            get { return alternatedateformatdob; }
            set { alternatedateformatdob = value; }
        }
        /// <summary>
        /// Text form that sits beside EmployeeActualDateOfBirth. Like AlternateDateFormatDob it is
        /// never derived from or checked against the DateTime member, and it starts null.
        /// </summary>
        private string alternatedateformatactualdob;

        [DataMember]
        public string AlternateDateFormatActualDob
        {
            get { return alternatedateformatactualdob; }
            set { alternatedateformatactualdob = value; }
        }

		/// <summary>
		/// Unlike most ids in this class, this field has no initializer, so a new instance reports
		/// 0 here while EmployeeCommonId and the other lookups report -1. A test for whether a new
		/// object has had this id set must therefore compare with 0, not -1.
		/// </summary>
		private int employeeid;
        [DataMember]
        public int EmployeeId
        {
            get { return employeeid; }
            set { employeeid = value; }
        }

		/// <summary>
		/// Starts at -1 on an object built with new, and most lookup ids below follow the same
		/// pattern. The serializer does not run this initializer, so if the member is absent from a
		/// message, the rebuilt object holds 0, not -1. Checks for an unset id that accept only -1
		/// will miss that case.
		/// </summary>
		private int employeecommonid = -1;
        [DataMember]
        public int EmployeeCommonId
        {
            get { return employeecommonid; }
            set { employeecommonid = value; }
        }

		/// <summary>
		/// The code and name next to EmployeeCommonId are independent copies. Assigning the id does
		/// not fill them, they start null, and nothing here checks that all three refer to the same
		/// record. Every id, code and name group in the class works the same way.
		/// </summary>
		private string employeecommoncode;
        [DataMember]
        public string EmployeeCommonCode
        {
            get { return employeecommoncode; }
            set { employeecommoncode = value; }
        }
        private string employeecommonname;
        [DataMember]
        public string EmployeeCommonName
        {
            get { return employeecommonname; }
            set { employeecommonname = value; }
        }
        /// <summary>
        /// Category code and name have no matching id member in this class. They are plain text
        /// that starts null and is never filled from EmployeeCodeDefineId.
        /// </summary>
        private string codedefinecategorycode;
        [DataMember]
        public string CodeDefineCategoryCode
        {
            get { return codedefinecategorycode; }
            set { codedefinecategorycode = value; }
        }
        private string codedefinecategoryname;
        [DataMember]
        public string CodeDefineCategoryName
        {
            get { return codedefinecategoryname; }
            set { codedefinecategoryname = value; }
        }

        private string employeecode;
        [DataMember]
        public string EmployeeCode
        {
            get { return employeecode; }
            set { employeecode = value; }
        }
        private string employeename;
        [DataMember]
        public string EmployeeName
        {
            get { return employeename; }
            set { employeename = value; }
        }
		/// <summary>
		/// The backing field is named codedefineid, but the property is EmployeeCodeDefineId. The
		/// serialized member name comes from the property, so renaming the field does not change
		/// the wire format, while renaming the property does.
		/// </summary>
		private int codedefineid = -1;
        [DataMember]
        public int EmployeeCodeDefineId
        {
            get { return codedefineid; }
            set { codedefineid = value; }
        }
		/// <summary>
		/// The parent and spouse names start as empty strings rather than null. Reading Length on a
		/// new object therefore does not throw, but an object rebuilt from a message that lacks
		/// these members holds null.
		/// </summary>
		private string employeefathername = "";
        [DataMember]
        public string EmployeeFatherName
        {
            get { return employeefathername; }
            set { employeefathername = value; }
        }
		private string employeemothername = "";
        [DataMember]
        public string EmployeeMotherName
        {
            get { return employeemothername; }
            set { employeemothername = value; }
        }
		private string employeespousename = "";
        [DataMember]
        public string EmployeeSpouseName
        {
            get { return employeespousename; }
            set { employeespousename = value; }
        }
		/// <summary>
		/// The department lookup follows the shared pattern: id -1 on a new object, code and name
		/// null. None of the three updates the others.
		/// </summary>
		private int departmentid = -1;
        [DataMember]
        public int DepartmentId
        {
            get { return departmentid; }
            set { departmentid = value; }
        }
        private string departmentcode;
        [DataMember]
        public string DepartmentCode
        {
            get { return departmentcode; }
            set { departmentcode = value; }
        }
        private string departmentname;
        [DataMember]
        public string DepartmentName
        {
            get { return departmentname; }
            set { departmentname = value; }
        }
        /// <summary>
        /// A byte flag that starts at 0. It is stored apart from the int IsSaveTag further down,
        /// and setting one does not touch the other.
        /// </summary>
        private byte employeeissave;
        [DataMember]
        public byte EmployeeIsSave
        {
            get { return employeeissave; }
            set { employeeissave = value; }
        }

		/// <summary>
		/// The village lookup starts with id -1 and null code and name, like the department group
		/// above.
		/// </summary>
		private int villageid = -1;
        [DataMember]
        public int VillageId
        {
            get { return villageid; }
            set { villageid = value; }
        }
        private string villagecode;
        [DataMember]
        public string VillageCode
        {
            get { return villagecode; }
            set { villagecode = value; }
        }
        private string villagename;
        [DataMember]
        public string VillageName
        {
            get { return villagename; }
            set { villagename = value; }
        }
        /// <summary>
        /// A plain byte that starts at 0 and accepts any value from 0 to 255. No check in this
        /// class limits it to particular values or ties it to CostCenterId.
        /// </summary>
        private byte employeecostcentertype;

        [DataMember]
        public byte EmployeeCostCenterType
        {
            get { return employeecostcentertype; }
            set { employeecostcentertype = value; }
        }


		/// <summary>
		/// The cost center id and the cost center allocation id below are two separate lookups,
		/// each starting at -1 with its own code and name. Setting one group has no effect on the
		/// other.
		/// </summary>
		private int costcenterid = -1;
        [DataMember]
        public int CostCenterId
        {
            get { return costcenterid; }
            set { costcenterid = value; }
        }
        private string costcentercode;
        [DataMember]
        public string CostCenterCode
        {
            get { return costcentercode; }
            set { costcentercode = value; }
        }
        private string costcentername;
        [DataMember]
        public string CostCenterName
        {
            get { return costcentername; }
            set { costcentername = value; }
        }
		private int costcenterallocationid = -1;
        [DataMember]
        public int CostCenterAllocationId
        {
            get { return costcenterallocationid; }
            set { costcenterallocationid = value; }
        }
        private string costcenterallocationcode;
        [DataMember]
        public string CostCenterAllocationCode
        {
            get { return costcenterallocationcode; }
            set { costcenterallocationcode = value; }
        }
        private string costcenterallocationname;
        [DataMember]
        public string CostCenterAllocationName
        {
            get { return costcenterallocationname; }
            set { costcenterallocationname = value; }
        }
		/// <summary>
		/// The work OU lookup is separate from the OU group and from CurrentOU near the end of the
		/// class. Each of these three keeps its own id, code and name, and nothing here copies
		/// values between them.
		/// </summary>
		private int workouid = -1;
        [DataMember]
        public int WorkOUId
        {
            get { return workouid; }
            set { workouid = value; }
        }
        private string workoucode;
        [DataMember]
        public string WorkOUCode
        {
            get { return workoucode; }
            set { workoucode = value; }
        }
        private string workouname;
        [DataMember]
        public string WorkOUName
        {
            get { return workouname; }
            set { workouname = value; }
        }
		/// <summary>
		/// Starts at 1 rather than the byte default of 0. A new object and a deserialized one that
		/// lacked this member therefore disagree, holding 1 and 0 respectively.
		/// </summary>
		private byte employeeiscrossou = 1;
        [DataMember]
        public byte EmployeeIsCrossOU
        {
            get { return employeeiscrossou; }
            set { employeeiscrossou = value; }
        }

		private int ougroupid = -1;
        [DataMember]
        public int OUGroupId
        {
            get { return ougroupid; }
            set { ougroupid = value; }
        }
        private string ougroupcode;
        [DataMember]
        public string OUGroupCode
        {
            get { return ougroupcode; }
            set { ougroupcode = value; }
        }
        private string ougroupname;
        [DataMember]
        public string OUGroupName
        {
            get { return ougroupname; }
            set { ougroupname = value; }
        }
		/// <summary>
		/// The pay group, work type, employee type and staff type groups below all follow the id
		/// -1, code null, name null pattern. Each group is independent of the others.
		/// </summary>
		private int paygroupid = -1;
        [DataMember]
        public int PayGroupId
        {
            get { return paygroupid; }
            set { paygroupid = value; }
        }
        private string paygroupcode;
        [DataMember]
        public string PayGroupCode
        {
            get { return paygroupcode; }
            set { paygroupcode = value; }
        }
        private string paygroupname;
        [DataMember]
        public string PayGroupName
        {
            get { return paygroupname; }
            set { paygroupname = value; }
        }
		private int worktypeid = -1;
        [DataMember]
        public int WorkTypeId
        {
            get { return worktypeid; }
            set { worktypeid = value; }
        }
        private string worktypecode;
        [DataMember]
        public string WorkTypeCode
        {
            get { return worktypecode; }
            set { worktypecode = value; }
        }
        private string worktypename;
        [DataMember]
        public string WorkTypeName
        {
            get { return worktypename; }
            set { worktypename = value; }
        }
		private int employeetypeid = -1;
        [DataMember]
        public int EmployeeTypeId
        {
            get { return employeetypeid; }
            set { employeetypeid = value; }
        }
        private string employeetypecode;
        [DataMember]
        public string EmployeeTypeCode
        {
            get { return employeetypecode; }
            set { employeetypecode = value; }
        }
        private string employeetypename;
        [DataMember]
        public string EmployeeTypeName
        {
            get { return employeetypename; }
            set { employeetypename = value; }
        }
		private int stafftypeid = -1;
        [DataMember]
        public int StaffTypeId
        {
            get { return stafftypeid; }
            set { stafftypeid = value; }
        }
        private string stafftypecode;
        [DataMember]
        public string StaffTypeCode
        {
            get { return stafftypecode; }
            set { stafftypecode = value; }
        }
        private string stafftypename;
        [DataMember]
        public string StaffTypeName
        {
            get { return stafftypename; }
            set { stafftypename = value; }
        }
		/// <summary>
		/// Designation, nationality, religion, location, caste and branch lookups repeat the same
		/// three-member layout. An id of -1 on a new object sits beside null code and name text.
		/// </summary>
		private int designationid = -1;
        [DataMember]
        public int DesignationId
        {
            get { return designationid; }
            set { designationid = value; }
        }
        private string designationcode;
        [DataMember]
        public string DesignationCode
        {
            get { return designationcode; }
            set { designationcode = value; }
        }
        private string designationname;
        [DataMember]
        public string DesignationName
        {
            get { return designationname; }
            set { designationname = value; }
        }
		private int nationalityid = -1;
        [DataMember]
        public int NationalityId
        {
            get { return nationalityid; }
            set { nationalityid = value; }
        }
        private string nationalitycode;
        [DataMember]
        public string NationalityCode
        {
            get { return nationalitycode; }
            set { nationalitycode = value; }
        }
        private string nationalityname;
        [DataMember]
        public string NationalityName
        {
            get { return nationalityname; }
            set { nationalityname = value; }
        }
		private int religionid = -1;
        [DataMember]
        public int ReligionId
        {
            get { return religionid; }
            set { religionid = value; }
        }
        private string religioncode;
        [DataMember]
        public string ReligionCode
        {
            get { return religioncode; }
            set { religioncode = value; }
        }
        private string religionname;
        [DataMember]
        public string ReligionName
        {
            get { return religionname; }
            set { religionname = value; }
        }
		private int locationid = -1;
        [DataMember]
        public int LocationId
        {
            get { return locationid; }
            set { locationid = value; }
        }
        private string locationcode;
        [DataMember]
        public string LocationCode
        {
            get { return locationcode; }
            set { locationcode = value; }
        }
        private string locationname;
        [DataMember]
        public string LocationName
        {
            get { return locationname; }
            set { locationname = value; }
        }
		private int casteid = -1;
        [DataMember]
        public int CasteId
        {
            get { return casteid; }
            set { casteid = value; }
        }
        private string castecode;
        [DataMember]
        public string CasteCode
        {
            get { return castecode; }
            set { castecode = value; }
        }
        private string castename;
        [DataMember]
        public string CasteName
        {
            get { return castename; }
            set { castename = value; }
        }
		private int ourbranchid = -1;
        [DataMember]
        public int OurBranchId
        {
            get { return ourbranchid; }
            set { ourbranchid = value; }
        }
        private string ourbranchcode;
        [DataMember]
        public string OurBranchCode
        {
            get { return ourbranchcode; }
            set { ourbranchcode = value; }
        }
        private string ourbranchname;
        [DataMember]
        public string OurBranchName
        {
            get { return ourbranchname; }
            set { ourbranchname = value; }
        }
        /// <summary>
        /// Height, weight and chest size are plain doubles with no unit conversion, rounding or
        /// range check. The setters store whatever they receive, including zero, negative values or
        /// NaN.
        /// </summary>
        private double employeeheightincms;
        [DataMember]
        public double EmployeeHeightInCMS
        {
            get { return employeeheightincms; }
            set { employeeheightincms = value; }
        }
        private double employeeweightinkgs;
        [DataMember]
        public double EmployeeWeightInKGS
        {
            get { return employeeweightinkgs; }
            set { employeeweightinkgs = value; }
        }
        private double employeechestsize;
        [DataMember]
        public double EmployeeChestSize
        {
            get { return employeechestsize; }
            set { employeechestsize = value; }
        }
        /// <summary>
        /// A byte that starts at 0. Any value from 0 to 255 is stored as given, because nothing
        /// here restricts the flag to 0 and 1.
        /// </summary>
        private byte employeeishandicapped;
        [DataMember]
        public byte EmployeeIsHandiCapped
        {
            get { return employeeishandicapped; }
            set { employeeishandicapped = value; }
        }
        private string employeeidentificationmark;
        [DataMember]
        public string EmployeeIdentificationMark
        {
            get { return employeeidentificationmark; }
            set { employeeidentificationmark = value; }
        }
        private string employeephysicalcondition;
        [DataMember]
        public string EmployeePhysicalCondition
        {
            get { return employeephysicalcondition; }
            set { employeephysicalcondition = value; }
        }
        /// <summary>
        /// A byte status that starts at 0. The int TempEmployeeEmployerStatus further down is a
        /// separate member and is never copied from or to this one.
        /// </summary>
        private byte employeeemployerstatus;
        [DataMember]
        public byte EmployeeEmployerStatus
        {
            get { return employeeemployerstatus; }
            set { employeeemployerstatus = value; }
        }
        /// <summary>
        /// DateTime fields without an initializer, such as this one, start at DateTime.MinValue,
        /// which is 1 Jan 0001 with Kind Unspecified. Code comparing dates should expect that value
        /// on a new object.
        /// </summary>
        private DateTime employeedateofbirth;
        [DataMember]
        public DateTime EmployeeDateOfBirth
        {
            get { return employeedateofbirth; }
            set { employeedateofbirth = value; }
        }
        private DateTime employeeactualdateofbirth;
        [DataMember]
        public DateTime EmployeeActualDateOfBirth
        {
            get { return employeeactualdateofbirth; }
            set { employeeactualdateofbirth = value; }
        }
        /// <summary>
        /// The joining date starts at DateTime.MinValue, so a new object sorts before any real
        /// date. No check here orders it against the birth or confirmation dates.
        /// </summary>
        private DateTime employeedateofjoining;
        [DataMember]
        public DateTime EmployeeDateOfJoining
        {
            get { return employeedateofjoining; }
            set { employeedateofjoining = value; }
        }
        private DateTime employeedateofintimation;
        [DataMember]
        public DateTime EmployeeDateOfIntimation
        {
            get { return employeedateofintimation; }
            set { employeedateofintimation = value; }
        }
        /// <summary>
        /// The confirmed flag and the confirmation date below are not linked. Setting the flag does
        /// not stamp a date, and setting a date does not raise the flag.
        /// </summary>
        private byte employeeisconfirmed;
        [DataMember]
        public byte EmployeeIsConfirmed
        {
            get { return employeeisconfirmed; }
            set { employeeisconfirmed = value; }
        }
        private DateTime employeedateofconfirmation;
        [DataMember]
        public DateTime EmployeeDateOfConfirmation
        {
            get { return employeedateofconfirmation; }
            set { employeedateofconfirmation = value; }
        }
		/// <summary>
		/// The resignation date starts at 31 Dec 9999 and serves as an open end date. A date
		/// comparison then treats an employee without a resignation as still in service.
		/// </summary>
		private DateTime employeedateofresignation = new System.DateTime(9999, 12, 31);
        [DataMember]
        public DateTime EmployeeDateOfResignation
        {
            get { return employeedateofresignation; }
            set { employeedateofresignation = value; }
        }
		/// <summary>
		/// Starts at 31 Dec 9999, the same as the resignation date. The value is stored as given
		/// and is not computed in this class from the birth date or any other member.
		/// </summary>
		private DateTime employeecalculateddateofretirment = new System.DateTime(9999, 12, 31);
        [DataMember]
        public DateTime EmployeeCalculatedDateOfRetirment
        {
            get { return employeecalculateddateofretirment; }
            set { employeecalculateddateofretirment = value; }
        }
        /// <summary>
        /// Unlike the calculated retirement date, this one starts at DateTime.MinValue. On a new
        /// object, a comparison therefore sees the calculated date as far in the future and the
        /// actual date as far in the past.
        /// </summary>
        private DateTime employeeactualdateofretirment;
        [DataMember]
        public DateTime EmployeeActualDateOfRetirment
        {
            get { return employeeactualdateofretirment; }
            set { employeeactualdateofretirment = value; }
        }
        /// <summary>
        /// The marital status byte starts at 0 and is not restricted to any set of values.
        /// </summary>
        private byte employeemaritalstatus;
        [DataMember]
        public byte EmployeeMaritalStatus
        {
            get { return employeemaritalstatus; }
            set { employeemaritalstatus = value; }
        }

        /// <summary>
        /// Holds the text that the EmployeeSex setter writes. Assigning SexName directly leaves
        /// EmployeeSex unchanged, because the link runs only from EmployeeSex to SexName.
        /// </summary>
        private string sexname;
        [DataMember]
        public string SexName
        {
            get { return sexname; }
            set { sexname = value; }
        }

        /// <summary>
        /// The only setter in the class that does more than store its value.
        /// </summary>
        private byte employeesex;
        [DataMember]
        public byte EmployeeSex
        {
            get { return employeesex; }
            set
            {
                employeesex = value;
                // Casts the byte to Gb4EnumDTO.SexName and stores the member name as text. A value
                // with no matching enum member yields its digits instead, so 7 becomes "7". The
                // serializer applies members alphabetically, so EmployeeSex is set before SexName.
                // An incoming SexName then overwrites this derived text, while a message without
                // SexName keeps it.
                SexName = ((Gb4EnumDTO.SexName)EmployeeSex).ToString();
            }
        }
		/// <summary>
		/// The blood group starts as an empty string and is free text, not checked against any
		/// list.
		/// </summary>
		private string employeebloodgroup = "";
        [DataMember]
        public string EmployeeBloodGroup
        {
            get { return employeebloodgroup; }
            set { employeebloodgroup = value; }
        }
        /// <summary>
        /// The PF applicable flag, PF status, PF number and PF percentages are independent members.
        /// Setting the flag to 0 does not clear the number or the percentages, and the reverse
        /// holds too.
        /// </summary>
        private byte employeeispfapplicable;
        [DataMember]
        public byte EmployeeIsPFApplicable
        {
            get { return employeeispfapplicable; }
            set { employeeispfapplicable = value; }
        }
        private byte employeepfstatus;
        [DataMember]
        public byte EmployeePFStatus
        {
            get { return employeepfstatus; }
            set { employeepfstatus = value; }
        }
		private string employeepfnumber = "";
        [DataMember]
        public string EmployeePFNumber
        {
            get { return employeepfnumber; }
            set { employeepfnumber = value; }
        }
        /// <summary>
        /// The statutory, employee and employer PF percentages (the employer one is further down)
        /// are plain doubles. They are stored as given with no rounding, and nothing checks that
        /// they sit between 0 and 100 or add up to anything.
        /// </summary>
        private double employeestatutorypfpercentage;
        [DataMember]
        public double EmployeeStatutorypfPercentage
        {
            get { return employeestatutorypfpercentage; }
            set { employeestatutorypfpercentage = value; }
        }
        private double employeeemployeepfpercentage;
        [DataMember]
        public double EmployeeEmployeePFPercentage
        {
            get { return employeeemployeepfpercentage; }
            set { employeeemployeepfpercentage = value; }
        }
        /// <summary>
        /// The family pension flag, number and percentage follow the same loose pattern as the PF
        /// members. None of them updates the others.
        /// </summary>
        private byte employeeisfamilypension;
        [DataMember]
        public byte EmployeeIsFamilyPension
        {
            get { return employeeisfamilypension; }
            set { employeeisfamilypension = value; }
        }
		private string employeefamilypensionnumber = "";
        [DataMember]
        public string EmployeeFamilyPensionNumber
        {
            get { return employeefamilypensionnumber; }
            set { employeefamilypensionnumber = value; }
        }
        private double employeefamilypensionpercentage;
        [DataMember]
        public double EmployeeFamilyPensionPercentage
        {
            get { return employeefamilypensionpercentage; }
            set { employeefamilypensionpercentage = value; }
        }
        /// <summary>
        /// The PF join date starts at DateTime.MinValue while the PF end date starts at 31 Dec
        /// 9999. On a new object, the span from one to the other therefore covers every possible
        /// date.
        /// </summary>
        private DateTime employeepfjoindate;
        [DataMember]
        public DateTime EmployeePFJoinDate
        {
            get { return employeepfjoindate; }
            set { employeepfjoindate = value; }
        }
		private DateTime employeepfenddate = new System.DateTime(9999, 12, 31);
        [DataMember]
        public DateTime EmployeePFEndDate
        {
            get { return employeepfenddate; }
            set { employeepfenddate = value; }
        }
        /// <summary>
        /// The ESI flags, number, dates, dispensary and percentage are separate members with no
        /// link between them. The join and end dates use the same MinValue to 31 Dec 9999 starting
        /// span as the PF dates.
        /// </summary>
        private byte employeeisesiapplicable;
        [DataMember]
        public byte EmployeeIsESIApplicable
        {
            get { return employeeisesiapplicable; }
            set { employeeisesiapplicable = value; }
        }
        private byte employeeesistatus;
        [DataMember]
        public byte EmployeeESIStatus
        {
            get { return employeeesistatus; }
            set { employeeesistatus = value; }
        }
		private string employeeesinumber = "";
        [DataMember]
        public string EmployeeESINumber
        {
            get { return employeeesinumber; }
            set { employeeesinumber = value; }
        }
        private DateTime employeeesijoindate;
        [DataMember]
        public DateTime EmployeeESIJoinDate
        {
            get { return employeeesijoindate; }
            set { employeeesijoindate = value; }
        }
		private DateTime employeeesienddate = new System.DateTime(9999, 12, 31);
        [DataMember]
        public DateTime EmployeeESIEndDate
        {
            get { return employeeesienddate; }
            set { employeeesienddate = value; }
        }
		private string employeeesidispensary = "";
        [DataMember]
        public string EmployeeESIDispensary
        {
            get { return employeeesidispensary; }
            set { employeeesidispensary = value; }
        }
        /// <summary>
        /// The employee ESI percentage here and the employer ESI percentage further down are
        /// unchecked doubles. Each one is stored exactly as assigned.
        /// </summary>
        private double employeeemployeeesipercentage;
        [DataMember]
        public double EmployeeEmployeeESIPercentage
        {
            get { return employeeemployeeesipercentage; }
            set { employeeemployeeesipercentage = value; }
        }
		/// <summary>
		/// Starts at 1, not 0. A rebuilt object that lacks this member holds 0, so the two paths
		/// give different values.
		/// </summary>
		private byte employeeisesihourlycontribution = 1;
        [DataMember]
        public byte EmployeeIsESIHourlyContribution
        {
            get { return employeeisesihourlycontribution; }
            set { employeeisesihourlycontribution = value; }
        }
        /// <summary>
        /// The basic-on, pay mode, OT pay mode and TDS flag bytes all start at 0 and accept any
        /// byte value. Nothing in this class maps them to names.
        /// </summary>
        private byte employeebasicon;
        [DataMember]
        public byte EmployeeBasicOn
        {
            get { return employeebasicon; }
            set { employeebasicon = value; }
        }
        private byte employeepaymode;
        [DataMember]
        public byte EmployeePayMode
        {
            get { return employeepaymode; }
            set { employeepaymode = value; }
        }
        private byte employeeotpaymode;
        [DataMember]
        public byte EmployeeOTPayMode
        {
            get { return employeeotpaymode; }
            set { employeeotpaymode = value; }
        }
        private byte employeeistdsapplicable;
        [DataMember]
        public byte EmployeeIsTDSApplicable
        {
            get { return employeeistdsapplicable; }
            set { employeeistdsapplicable = value; }
        }
		/// <summary>
		/// In the salary grade group, code and name start as empty strings, while most other groups
		/// start them as null. A null check alone will not detect an unset name here.
		/// </summary>
		private int salarygradeid = -1;
        [DataMember]
        public int SalaryGradeId
        {
            get { return salarygradeid; }
            set { salarygradeid = value; }
        }
		private string salarygradecode = "";
        [DataMember]
        public string SalaryGradeCode
        {
            get { return salarygradecode; }
            set { salarygradecode = value; }
        }
		private string salarygradename = "";
        [DataMember]
        public string SalaryGradeName
        {
            get { return salarygradename; }
            set { salarygradename = value; }
        }
		/// <summary>
		/// The DA point group code starts as an empty string, but the name starts as null. This mix
		/// within one group means callers must handle both values.
		/// </summary>
		private int dapointgroupid = -1;
        [DataMember]
        public int DAPointGroupId
        {
            get { return dapointgroupid; }
            set { dapointgroupid = value; }
        }
		private string dapointgroupcode = "";
        [DataMember]
        public string DAPointGroupCode
        {
            get { return dapointgroupcode; }
            set { dapointgroupcode = value; }
        }
        private string dapointgroupname;

        [DataMember]
        public string DAPointGroupName
        {
            get { return dapointgroupname; }
            set { dapointgroupname = value; }
        }
		private string employeepannumber = "";
        [DataMember]
        public string EmployeePANNumber
        {
            get { return employeepannumber; }
            set { employeepannumber = value; }
        }
		/// <summary>
		/// The bank code and branch texts start empty, while the bank name starts null.
		/// BankBranchId is a separate member from EmployeeBankBranchId further down, and both start
		/// at -1 without being kept equal.
		/// </summary>
		private int bankid = -1;
        [DataMember]
        public int BankId
        {
            get { return bankid; }
            set { bankid = value; }
        }
		private string bankcode = "";
        [DataMember]
        public string BankCode
        {
            get { return bankcode; }
            set { bankcode = value; }
        }
        private string bankname;

        [DataMember]
        public string BankName
        {
            get { return bankname; }
            set { bankname = value; }
        }
		private int bankbranchid = -1;
        [DataMember]
        public int BankBranchId
        {
            get { return bankbranchid; }
            set { bankbranchid = value; }
        }
		private string bankbranchcode = "";
        [DataMember]
        public string BankBranchCode
        {
            get { return bankbranchcode; }
            set { bankbranchcode = value; }
        }
		private string bankbranchname = "";
        [DataMember]
        public string BankBranchName
        {
            get { return bankbranchname; }
            set { bankbranchname = value; }
        }
		/// <summary>
		/// The account number starts as an empty string and is plain text with no format check.
		/// </summary>
		private string employeeaccountnumber = "";
        [DataMember]
        public string EmployeeAccountNumber
        {
            get { return employeeaccountnumber; }
            set { employeeaccountnumber = value; }
        }
		/// <summary>
		/// The shift id starts at -1, and its code and description start null. The shift pattern
		/// detail id and pattern date further down are separate members.
		/// </summary>
		private int shiftid = -1;
        [DataMember]
        public int ShiftId
        {
            get { return shiftid; }
            set { shiftid = value; }
        }
        private string shiftcode;

        [DataMember]
        public string ShiftCode
        {
            get { return shiftcode; }
            set { shiftcode = value; }
        }
        private string shiftdescription;

        [DataMember]
        public string ShiftDescription
        {
            get { return shiftdescription; }
            set { shiftdescription = value; }
        }
		/// <summary>
		/// Starts at 1 rather than 0. It is a byte, so its values are limited to 0 through 255.
		/// </summary>
		private byte employeeweekofday = 1;
        [DataMember]
        public byte EmployeeWeekOfDay
        {
            get { return employeeweekofday; }
            set { employeeweekofday = value; }
        }
		/// <summary>
		/// The account lookup starts with id -1 and code "", but name null. The advance account and
		/// salary account groups below are separate lookups with null code and name.
		/// </summary>
		private int accountid = -1;
        [DataMember]
        public int AccountId
        {
            get { return accountid; }
            set { accountid = value; }
        }
		private string accountcode = "";
        [DataMember]
        public string AccountCode
        {
            get { return accountcode; }
            set { accountcode = value; }
        }
        private string accountname;
        [DataMember]
        public string AccountName
        {
            get { return accountname; }
            set { accountname = value; }
        }
		/// <summary>
		/// The nominee and nominee relation start as empty strings and are free text, independent
		/// of each other.
		/// </summary>
		private string employeenominee = "";
        [DataMember]
        public string EmployeeNominee
        {
            get { return employeenominee; }
            set { employeenominee = value; }
        }
		private string employeenomineerelation = "";
        [DataMember]
        public string EmployeeNomineeRelation
        {
            get { return employeenomineerelation; }
            set { employeenomineerelation = value; }
        }
        /// <summary>
        /// The attendance type, daily report flag and punch type are bytes that start at 0. No rule
        /// here relates them to each other or to the shift.
        /// </summary>
        private byte employeeattendancetype;
        [DataMember]
        public byte EmployeeAttendanceType
        {
            get { return employeeattendancetype; }
            set { employeeattendancetype = value; }
        }
		private string employeeonsiteplace = "";
        [DataMember]
        public string EmployeeOnSitePlace
        {
            get { return employeeonsiteplace; }
            set { employeeonsiteplace = value; }
        }
        private byte employeeisdailyreport;
        [DataMember]
        public byte EmployeeIsDailyReport
        {
            get { return employeeisdailyreport; }
            set { employeeisdailyreport = value; }
        }
        private byte employeepunchtype;
        [DataMember]
        public byte EmployeePunchType
        {
            get { return employeepunchtype; }
            set { employeepunchtype = value; }
        }
		/// <summary>
		/// The primary email and mobile start as empty strings, while the secondary ones further
		/// down start null. A new object therefore gives "" for the primary contacts and null for
		/// the secondary ones.
		/// </summary>
		private string employeeprimaryemailid = "";
        [DataMember]
        public string EmployeePrimaryEMailId
        {
            get { return employeeprimaryemailid; }
            set { employeeprimaryemailid = value; }
        }
		private string employeeprimarymobile = "";
        [DataMember]
        public string EmployeePrimaryMobile
        {
            get { return employeeprimarymobile; }
            set { employeeprimarymobile = value; }
        }
		/// <summary>
		/// The reporting-to id, code and name start at -1, "" and "". The admin reporting-to group
		/// further down is a second, independent lookup whose code and name start null.
		/// </summary>
		private int reportinttoemployeeid = -1;
        [DataMember]
        public int ReportInttoEmployeeId
        {
            get { return reportinttoemployeeid; }
            set { reportinttoemployeeid = value; }
        }
		private string reportinttoemployeecode = "";
        [DataMember]
        public string ReportInttoEmployeeCode
        {
            get { return reportinttoemployeecode; }
            set { reportinttoemployeecode = value; }
        }
		private string reportinttoemployeename = "";
        [DataMember]
        public string ReportInttoEmployeeName
        {
            get { return reportinttoemployeename; }
            set { reportinttoemployeename = value; }
        }
		/// <summary>
		/// The experience is kept as free text that starts empty. Nothing here turns it into a
		/// number of years or months.
		/// </summary>
		private string employeeexperience = "";
        [DataMember]
        public string EmployeeExperience
        {
            get { return employeeexperience; }
            set { employeeexperience = value; }
        }
		/// <summary>
		/// The temporary card flag starts at 1, the card number at "" and the valid-till date at
		/// DateTime.MinValue. A new object therefore has its flag raised while its expiry already
		/// lies in the past.
		/// </summary>
		private byte employeeistemporarycard = 1;
        [DataMember]
        public byte EmployeeIsTemporaryCard
        {
            get { return employeeistemporarycard; }
            set { employeeistemporarycard = value; }
        }
		private string employeetemporarycardnumber = "";
        [DataMember]
        public string EmployeeTemporaryCardNumber
        {
            get { return employeetemporarycardnumber; }
            set { employeetemporarycardnumber = value; }
        }
        private DateTime employeecardvalidtill;
        [DataMember]
        public DateTime EmployeeCardValidTill
        {
            get { return employeecardvalidtill; }
            set { employeecardvalidtill = value; }
        }
		/// <summary>
		/// Starts at 1. The byte EmployeeBioMatchNumber that follows starts at 0 and can hold at
		/// most 255.
		/// </summary>
		private byte employeeisnumberrequired = 1;
        [DataMember]
        public byte EmployeeIsNumberRequired
        {
            get { return employeeisnumberrequired; }
            set { employeeisnumberrequired = value; }
        }
        private byte employeebiomatchnumber;
        [DataMember]
        public byte EmployeeBioMatchNumber
        {
            get { return employeebiomatchnumber; }
            set { employeebiomatchnumber = value; }
        }
		private int advanceaccountid = -1;
        [DataMember]
        public int AdvanceAccountId
        {
            get { return advanceaccountid; }
            set { advanceaccountid = value; }
        }
        private string advanceaccountcode;
        [DataMember]
        public string AdvanceAccountCode
        {
            get { return advanceaccountcode; }
            set { advanceaccountcode = value; }
        }
        private string advanceaccountname;
        [DataMember]
        public string AdvanceAccountName
        {
            get { return advanceaccountname; }
            set { advanceaccountname = value; }
        }
		private int salaryaccountid = -1;
        [DataMember]
        public int SalaryAccountId
        {
            get { return salaryaccountid; }
            set { salaryaccountid = value; }
        }
        private string salaryaccountcode;
        [DataMember]
        public string SalaryAccountCode
        {
            get { return salaryaccountcode; }
            set { salaryaccountcode = value; }
        }
        private string salaryaccountname;
        [DataMember]
        public string SalaryAccountName
        {
            get { return salaryaccountname; }
            set { salaryaccountname = value; }
        }
		/// <summary>
		/// The default image and EmployeeImageLink further down are two separate strings, both
		/// starting empty. Setting one does not fill the other.
		/// </summary>
		private string employeedefaultimage = "";
        [DataMember]
        public string EmployeeDefaultImage
        {
            get { return employeedefaultimage; }
            set { employeedefaultimage = value; }
        }
		/// <summary>
		/// This flag and the flags that follow it through EmployeeIsUser all start at 1 rather than
		/// 0. They are independent of each other, and a deserialized object missing any of them
		/// holds 0 for that flag.
		/// </summary>
		private byte employeeiscontract = 1;
        [DataMember]
        public byte EmployeeIsContract
        {
            get { return employeeiscontract; }
            set { employeeiscontract = value; }
        }
		private byte employeeisnumber = 1;
        [DataMember]
        public byte EmployeeIsNumber
        {
            get { return employeeisnumber; }
            set { employeeisnumber = value; }
        }
		private byte employeeispurchase = 1;
        [DataMember]
        public byte EmployeeIsPurchase
        {
            get { return employeeispurchase; }
            set { employeeispurchase = value; }
        }
		private byte employeeismarketing = 1;
        [DataMember]
        public byte EmployeeIsMarketing
        {
            get { return employeeismarketing; }
            set { employeeismarketing = value; }
        }
		private byte employeeissales = 1;
        [DataMember]
        public byte EmployeeIsSales
        {
            get { return employeeissales; }
            set { employeeissales = value; }
        }
		private byte employeeisplanning = 1;
        [DataMember]
        public byte EmployeeIsPlanning
        {
            get { return employeeisplanning; }
            set { employeeisplanning = value; }
        }
		private byte employeeisservice = 1;
        [DataMember]
        public byte EmployeeIsService
        {
            get { return employeeisservice; }
            set { employeeisservice = value; }
        }
		private byte employeeisuser = 1;
        [DataMember]
        public byte EmployeeIsUser
        {
            get { return employeeisuser; }
            set { employeeisuser = value; }
        }
        private double employeeemployerpfpercentage;
        [DataMember]
        public double EmployeeEmployerPFPercentage
        {
            get { return employeeemployerpfpercentage; }
            set { employeeemployerpfpercentage = value; }
        }
		/// <summary>
		/// The segment, unit, division and role lookups below each follow the id -1, code null,
		/// name null layout, with no link between the groups.
		/// </summary>
		private int segmentid = -1;
        [DataMember]
        public int SegmentId
        {
            get { return segmentid; }
            set { segmentid = value; }
        }
        private string segmentcode;
        [DataMember]
        public string SegmentCode
        {
            get { return segmentcode; }
            set { segmentcode = value; }
        }
        private string segmentname;
        [DataMember]
        public string SegmentName
        {
            get { return segmentname; }
            set { segmentname = value; }
        }
		private int unitid = -1;
        [DataMember]
        public int UnitId
        {
            get { return unitid; }
            set { unitid = value; }
        }
        private string unitcode;
        [DataMember]
        public string UnitCode
        {
            get { return unitcode; }
            set { unitcode = value; }
        }
        private string unitname;
        [DataMember]
        public string UnitName
        {
            get { return unitname; }
            set { unitname = value; }
        }

		private int divisionid = -1;
        [DataMember]
        public int DivisionId
        {
            get { return divisionid; }
            set { divisionid = value; }
        }
        private string divisioncode;
        [DataMember]
        public string DivisionCode
        {
            get { return divisioncode; }
            set { divisioncode = value; }
        }
        private string divisionname;
        [DataMember]
        public string DivisionName
        {
            get { return divisionname; }
            set { divisionname = value; }
        }
		private int roleid = -1;
        [DataMember]
        public int RoleId
        {
            get { return roleid; }
            set { roleid = value; }
        }
        private string rolecode;
        [DataMember]
        public string RoleCode
        {
            get { return rolecode; }
            set { rolecode = value; }
        }
        private string rolename;
        [DataMember]
        public string RoleName
        {
            get { return rolename; }
            set { rolename = value; }
        }
        private byte passwordtype;
        [DataMember]
        public byte PassWordType
        {
            get { return passwordtype; }
            set { passwordtype = value; }
        }
		private string password = "";
        [DataMember]
        public string PassWord
        {
            get { return password; }
            set { password = value; }
        }
		/// <summary>
		/// The three leaving reasons start as empty strings. None of them is required or cleared
		/// when the resignation, ESI end or PF end date changes.
		/// </summary>
		private string employeereasonforesileaving = "";
        [DataMember]
        public string EmployeeReasonForESILeaving
        {
            get { return employeereasonforesileaving; }
            set { employeereasonforesileaving = value; }
        }
		private string employeereasonforleaving = "";
        [DataMember]
        public string EmployeeReasonForLeaving
        {
            get { return employeereasonforleaving; }
            set { employeereasonforleaving = value; }
        }
		private string employeereasonforpfleaving = "";
        [DataMember]
        public string EmployeeReasonForPFLeaving
        {
            get { return employeereasonforpfleaving; }
            set { employeereasonforpfleaving = value; }
        }
		private int shiftpatterndetailid = -1;
        [DataMember]
        public int ShiftPatternDetailId
        {
            get { return shiftpatterndetailid; }
            set { shiftpatterndetailid = value; }
        }
		/// <summary>
		/// Read from the clock when the object is constructed, in UTC with Kind Utc. Two instances
		/// built a moment apart get different values, and the serializer writes this date with a
		/// trailing Z. A deserialized object lacking the member holds DateTime.MinValue instead.
		/// </summary>
		private DateTime employeepatterndate = System.DateTime.UtcNow;
        [DataMember]
        public DateTime EmployeePatternDate
        {
            get { return employeepatterndate; }
            set { employeepatterndate = value; }
        }
        private double employeeemployeresipercentage;
        [DataMember]
        public double EmployeeEmployerESIPercentage
        {
            get { return employeeemployeresipercentage; }
            set { employeeemployeresipercentage = value; }
        }
        private byte employeeottype;
        [DataMember]
        public byte EmployeeOtType
        {
            get { return employeeottype; }
            set { employeeottype = value; }
        }
		/// <summary>
		/// Like the pattern date, this is set from DateTime.UtcNow at construction. A new object
		/// therefore carries the moment of its creation rather than a business date until it is
		/// overwritten.
		/// </summary>
		private DateTime employeeprobationstartdate = System.DateTime.UtcNow;
        [DataMember]
        public DateTime EmployeeProbationStartDate
        {
            get { return employeeprobationstartdate; }
            set { employeeprobationstartdate = value; }
        }
		/// <summary>
		/// The calendar lookup follows the shared layout: id -1, with code and name null.
		/// </summary>
		private int calendarid = -1;
        [DataMember]
        public int CalendarId
        {
            get { return calendarid; }
            set { calendarid = value; }
        }
        private string calendarcode;
        [DataMember]
        public string CalendarCode
        {
            get { return calendarcode; }
            set { calendarcode = value; }
        }
        private string calendarname;
        [DataMember]
        public string CalendarName
        {
            get { return calendarname; }
            set { calendarname = value; }
        }
        /// <summary>
        /// The product category ids are held as one string that starts null. Nothing in this class
        /// splits it or checks it against the names string below.
        /// </summary>
        private string employeeproductcategoryids;

		[DataMember]
        public string EmployeeProductCategoryIds
        {
            get { return employeeproductcategoryids; }
            set { employeeproductcategoryids = value; }
        }
		/// <summary>
		/// This backing field is public, unlike the others. It carries no DataMember, so under a
		/// DataContract it is not written on its own and reaches the wire only through
		/// EmployeeProductCategoryNames.
		/// </summary>
		public string employeeproductcategorynames;

		[DataMember]
        public string EmployeeProductCategoryNames
        {
            get { return employeeproductcategorynames; }
            set { employeeproductcategorynames = value; }
        }
        private string employeeproductpricecategoryids;
        [DataMember]
        public string EmployeeProductPriceCategoryIds
        {
            get { return employeeproductpricecategoryids; }
            set { employeeproductpricecategoryids = value; }
        }
		/// <summary>
		/// Public like the category names field above and, for the same reason, serialized only
		/// through its property EmployeeProductPriceCategoryNames.
		/// </summary>
		public string employeeproductpricecategorynames;

		[DataMember]
        public string EmployeeProductPriceCategoryNames
        {
            get { return employeeproductpricecategorynames; }
            set { employeeproductpricecategorynames = value; }
        }
        /// <summary>
        /// A byte status that starts at 0. The int TempStatus further down is stored separately and
        /// is never derived from this value.
        /// </summary>
        private byte employeestatus;
        [DataMember]
        public byte EmployeeStatus
        {
            get { return employeestatus; }
            set { employeestatus = value; }
        }
        /// <summary>
        /// Version and sort order are shorts, so they run from -32768 to 32767. Nothing here
        /// increments the version when other members change.
        /// </summary>
        private short employeeversion;
        [DataMember]
        public short EmployeeVersion
        {
            get { return employeeversion; }
            set { employeeversion = value; }
        }
        private short employeesortorder;
        [DataMember]
        public short EmployeeSortOrder
        {
            get { return employeesortorder; }
            set { employeesortorder = value; }
        }
		/// <summary>
		/// The created-by and modified-by ids start at -1, while the created and modified times
		/// start at DateTime.MinValue. None of them is stamped automatically when the object is
		/// built or changed.
		/// </summary>
		private int employeecreatedbyid = -1;
        [DataMember]
        public int EmployeeCreatedById
        {
            get { return employeecreatedbyid; }
            set { employeecreatedbyid = value; }
        }
        private DateTime employeecreatedon;
        [DataMember]
        public DateTime EmployeeCreatedOn
        {
            get { return employeecreatedon; }
            set { employeecreatedon = value; }
        }
		private int employeemodifiedbyid = -1;
        [DataMember]
        public int EmployeeModifiedById
        {
            get { return employeemodifiedbyid; }
            set { employeemodifiedbyid = value; }
        }
        private DateTime employeemodifiedon;
        [DataMember]
        public DateTime EmployeeModifiedOn
        {
            get { return employeemodifiedon; }
            set { employeemodifiedon = value; }
        }
        /// <summary>
        /// The list starts null, so code that adds to it must first assign a list. Under
        /// IsReference, an element shared with another part of the serialized graph is written once
        /// and read back as the same instance.
        /// </summary>
        private IList<EmployeeAddonVersion> employeeaddonversion;
        [DataMember]
        public IList<EmployeeAddonVersion> EmployeeAddonVersion
        {
            get { return employeeaddonversion; }
            set { employeeaddonversion = value; }
        }
		/// <summary>
		/// The resource type lookup starts with id -1 and null code and name. The production flag
		/// that follows starts at 1.
		/// </summary>
		private int resourcetypeid = -1;
        [DataMember]
        public int ResourceTypeId
        {
            get { return resourcetypeid; }
            set { resourcetypeid = value; }
        }
        private string resourcetypecode;
        [DataMember]
        public string ResourceTypeCode
        {
            get { return resourcetypecode; }
            set { resourcetypecode = value; }
        }
        private string resourcetypename;
        [DataMember]
        public string ResourceTypeName
        {
            get { return resourcetypename; }
            set { resourcetypename = value; }
        }
		private byte employeeisproduction = 1;
        [DataMember]
        public byte EmployeeIsProduction
        {
            get { return employeeisproduction; }
            set { employeeisproduction = value; }
        }
		/// <summary>
		/// The Adhar and UAN numbers start null, unlike the PF and ESI numbers, which start as
		/// empty strings.
		/// </summary>
		private string employeeadharnumber;
        [DataMember]
        public string EmployeeAdharNumber
        {
            get { return employeeadharnumber; }
            set { employeeadharnumber = value; }
        }
		private string employeepfuannumber;
        [DataMember]
        public string EmployeePFUANNumber
        {
            get { return employeepfuannumber; }
            set { employeepfuannumber = value; }
        }
		/// <summary>
		/// The pay configuration lookup starts with id -1. Its partial process flag further down is
		/// a separate byte that starts at 0 and is not filled from the lookup.
		/// </summary>
		private int payconfigurationid = -1;
        [DataMember]
        public int PayConfigurationId
        {
            get { return payconfigurationid; }
            set { payconfigurationid = value; }
        }
        private string payconfigurationcode;
        [DataMember]
        public string PayConfigurationCode
        {
            get { return payconfigurationcode; }
            set { payconfigurationcode = value; }
        }
        private string payconfigurationname;
        [DataMember]
        public string PayConfigurationName
        {
            get { return payconfigurationname; }
            set { payconfigurationname = value; }
        }
		/// <summary>
		/// Starts at 1 rather than 0, like the other flags with an explicit initializer.
		/// </summary>
		private byte employeeispirequired = 1;
        [DataMember]
        public byte EmployeeIsPiRequired
        {
            get { return employeeispirequired; }
            set { employeeispirequired = value; }
        }
		/// <summary>
		/// The gratuity group lookup starts with id -1 and null code and name.
		/// </summary>
		private int gratuitygroupid = -1;
        [DataMember]
        public int GratuityGroupId
        {
            get { return gratuitygroupid; }
            set { gratuitygroupid = value; }
        }
		private string gratuitygroupcode;
        [DataMember]
        public string GratuityGroupCode
        {
            get { return gratuitygroupcode; }
            set { gratuitygroupcode = value; }
        }
        private string gratuitygroupname;

        [DataMember]
        public string GratuityGroupName
        {
            get { return gratuitygroupname; }
            set { gratuitygroupname = value; }
        }
        /// <summary>
        /// An int that starts at 0 and is separate from the short EmployeeSortOrder. Nothing here
        /// keeps the two in step.
        /// </summary>
        private int employeesortingemployee;

        [DataMember]
        public int EmployeeSortingEmployee
        {
            get { return employeesortingemployee; }
            set { employeesortingemployee = value; }
        }
		/// <summary>
		/// The currency lookup starts with id -1 and null code and name.
		/// </summary>
		private int currencyid = -1;
        [DataMember]
        public int CurrencyId
        {
            get { return currencyid; }
            set { currencyid = value; }
        }
        private string currencycode;
        [DataMember]
        public string CurrencyCode
        {
            get { return currencycode; }
            set { currencycode = value; }
        }
        private string currencyname;
        [DataMember]
        public string CurrencyName
        {
            get { return currencyname; }
            set { currencyname = value; }
        }
        /// <summary>
        /// TempEmployeeEmployerStatus, TempStatus and TempEmployeeSex are int members that sit
        /// beside the byte members EmployeeEmployerStatus, EmployeeStatus and EmployeeSex. None of
        /// them is copied to or from its byte partner, and setting TempEmployeeSex does not refresh
        /// SexName.
        /// </summary>
        private int tempemployeeemployerstatus = 0;
        [DataMember]
        public int TempEmployeeEmployerStatus
        {
            get { return tempemployeeemployerstatus; }
            set { tempemployeeemployerstatus = value; }
        }
        private int tempstatus = 0;
        [DataMember]
        public int TempStatus
        {
            get { return tempstatus; }
            set { tempstatus = value; }
        }

        private int tempemployeesex = 0;
        [DataMember]
        public int TempEmployeeSex
        {
            get { return tempemployeesex; }
            set { tempemployeesex = value; }
        }
		/// <summary>
		/// The admin reporting-to id starts at -1, and its code and name start null. This lookup is
		/// independent of the ReportIntto members above.
		/// </summary>
		private int adminreportingtoid = -1;
        [DataMember]
        public int AdminReportingToId
        {
            get { return adminreportingtoid; }
            set { adminreportingtoid = value; }
        }
        private string adminreportingtocode;
        [DataMember]
        public string AdminReportingToCode
        {
            get { return adminreportingtocode; }
            set { adminreportingtocode = value; }
        }
        private string adminreportingtoname;

        [DataMember]
        public string AdminReportingToName
        {
            get { return adminreportingtoname; }
            set { adminreportingtoname = value; }
        }
		/// <summary>
		/// The first, middle and last names start as empty strings. EmployeeName is not built from
		/// them, and they are not split out of it.
		/// </summary>
		private string firstname = "";
        [DataMember]
        public string FirstName
        {
            get { return firstname; }
            set { firstname = value; }
        }
		private string middlename = "";
        [DataMember]
        public string MiddleName
        {
            get { return middlename; }
            set { middlename = value; }
        }
		private string lastname = "";
        [DataMember]
        public string LastName
        {
            get { return lastname; }
            set { lastname = value; }
        }
		private int drcount = 0;
        [DataMember]
        public int DrCount
        {
            get { return drcount; }
            set { drcount = value; }
        }
		private int mmdetailid = -1;
        [DataMember]
        public int MMDetailId
        {
            get { return mmdetailid; }
            set { mmdetailid = value; }
        }
		/// <summary>
		/// The from and to dates are kept as strings that start empty. Nothing in this class parses
		/// them or checks that the from date comes before the to date.
		/// </summary>
		private string fromdate = "";
        [DataMember]
        public string FromDate
        {
            get { return fromdate; }
            set { fromdate = value; }
        }
		private string todate = "";
        [DataMember]
        public string ToDate
        {
            get { return todate; }
            set { todate = value; }
        }

		/// <summary>
		/// The only virtual property in the class, so a subclass can override its get and set. Its
		/// backing field starts at 1.
		/// </summary>
		private byte employeenoofverfication = 1;
        [DataMember]
        public virtual byte EmployeeNoOfVerfication
        {
            get { return employeenoofverfication; }
            set { employeenoofverfication = value; }
        }
		/// <summary>
		/// Starts as the string "-1" rather than empty or null, while the matching names string
		/// starts empty. The two strings are never parsed or matched against each other here.
		/// </summary>
		private string employeelocationids = "-1";
        [DataMember]
        public string EmployeeLocationIds
        {
            get { return employeelocationids; }
            set { employeelocationids = value; }
        }
        private string employeelocationidnames = "";
        [DataMember]
        public string EmployeeLocationNames
        {
            get { return employeelocationidnames; }
            set { employeelocationidnames = value; }
        }
		/// <summary>
		/// The secondary email and mobile start null, in contrast to the primary ones, which start
		/// as empty strings.
		/// </summary>
		private string secondarymailid;
        [DataMember]
        public string SecondaryMailId
        {
            get { return secondarymailid; }
            set { secondarymailid = value; }
        }
		private string secondarymobile;
        [DataMember]
        public string SecondaryMobile
        {
            get { return secondarymobile; }
            set { secondarymobile = value; }
        }
		/// <summary>
		/// The present and permanent address ids start at -1. They are not linked to
		/// PresentAddressDTO or PermanentAddressDTO below, so assigning an address object leaves
		/// the id unchanged.
		/// </summary>
		private int employeepresentaddressid = -1;
        [DataMember]
        public int EmployeePresentAddressId
        {
            get { return employeepresentaddressid; }
            set { employeepresentaddressid = value; }
        }
		private int employeepermanentaddressid = -1;
        [DataMember]
        public int EmployeePermenantAddressId
        {
            get { return employeepermanentaddressid; }
            set { employeepermanentaddressid = value; }
        }
		/// <summary>
		/// The IBAN starts as an empty string and is stored without any format or checksum check.
		/// </summary>
		private string employeeibannumber = "";
        [DataMember]
        public string EmployeeIBANNumber
        {
            get { return employeeibannumber; }
            set { employeeibannumber = value; }
        }
		private int employeebankbranchid = -1;
        [DataMember]
        public int EmployeeBankBranchId
        {
            get { return employeebankbranchid; }
            set { employeebankbranchid = value; }
        }

		private string employeeimagelink = "";

        [DataMember]
        public string EmployeeImageLink
        {
            get { return employeeimagelink; }
            set { employeeimagelink = value; }
        }
        private byte payconfigurationispartialprocessrequired;

        [DataMember]
        public byte PayConfigurationIsPartialProcessRequired
        {
            get { return payconfigurationispartialprocessrequired; }
            set { payconfigurationispartialprocessrequired = value; }
        }
        /// <summary>
        /// An int that starts at 0 and is independent of the byte EmployeeIsSave near the top of
        /// the class.
        /// </summary>
        private int issavetag;
        [DataMember]
        public int IsSaveTag
        {
            get { return issavetag; }
            set { issavetag = value; }
        }
        /// <summary>
        /// The present address object starts null. Under IsReference, assigning the same AddressDTO
        /// instance to both present and permanent makes it serialize once and read back as one
        /// shared object, so a later edit through one property shows through the other.
        /// </summary>
        private AddressDTO presentaddressdto;
        [DataMember]
        public AddressDTO PresentAddressDTO
        {
            get { return presentaddressdto; }
            set { presentaddressdto = value; }
        }
        private AddressDTO permanentaddressdto;
        [DataMember]
        public AddressDTO PermanentAddressDTO
        {
            get { return permanentaddressdto; }
            set { permanentaddressdto = value; }
        }
        /// <summary>
        /// The contact object starts null, while ContactId and ContactName are separate plain
        /// members. Setting the object does not fill the id or the name.
        /// </summary>
        private ContactDTO contactdto;
        [DataMember]
        public ContactDTO ContactDTO
        {
            get { return contactdto; }
            set { contactdto = value; }
        }
		private int contactid = -1;
        [DataMember]
        public int ContactId
        {
            get { return contactid; }
            set { contactid = value; }
        }
		private string contactname;
        [DataMember]
        public string ContactName
        {
            get { return contactname; }
            set { contactname = value; }
        }
        /// <summary>
        /// The last attendance date is held as a string that starts null and is not parsed here.
        /// </summary>
        private string templastattendancedate;
        [DataMember]
        public string TempLastAttendanceDate
        {
            get { return templastattendancedate; }
            set { templastattendancedate = value; }
        }
		/// <summary>
		/// The training period is a double that starts at 0. The training ending date below is not
		/// computed from it.
		/// </summary>
		private double employeetrainingperiod = 0;
        [DataMember]
        public double EmployeeTrainingPeriod
        {
            get { return employeetrainingperiod; }
            set { employeetrainingperiod = value; }
        }

		/// <summary>
		/// Today's local date with the time of day dropped. A build at 14:30 gives today's date at
		/// 00:00 local.
		/// </summary>
		private DateTime employeetrainingendingdate = System.DateTime.SpecifyKind(System.DateTime.Today, System.DateTimeKind.Unspecified);
        /// <summary>
        /// The Kind is forced to Unspecified, so the serializer writes this date with no offset. A
        /// reader in another time zone therefore gets the same calendar date rather than one
        /// shifted by that zone's offset.
        /// </summary>
        [DataMember]
        public DateTime EmployeeTrainingendingDate
        {
            get { return employeetrainingendingdate; }
            set { employeetrainingendingdate = value; }
        }
		/// <summary>
		/// The timesheet and posting flags start at 1 rather than 0.
		/// </summary>
		private byte employeeistimesheetrequired = 1;
        [DataMember]
        public byte EmployeeIsTimeSheetRequired
        {
            get { return employeeistimesheetrequired; }
            set { employeeistimesheetrequired = value; }
        }
		private byte employeeispostingrequired = 1;
        [DataMember]
        public byte EmployeeIsPostingRequired
        {
            get { return employeeispostingrequired; }
            set { employeeispostingrequired = value; }
        }
        /// <summary>
        /// Separation years, months and days are three plain ints with no normalization. A value of
        /// 14 months stays 14 and is not carried into years.
        /// </summary>
        private int separationyears;
        [DataMember]
        public int SeparationYears
        {
            get { return separationyears; }
            set { separationyears = value; }
        }
        private int separationmonths;
        [DataMember]
        public int SeparationMonths
        {
            get { return separationmonths; }
            set { separationmonths = value; }
        }
        private int separationdays;
        [DataMember]
        public int SeparationDays
        {
            get { return separationdays; }
            set { separationdays = value; }
        }
		/// <summary>
		/// The place of birth, native place and native district start as empty strings and are free
		/// text.
		/// </summary>
		private string employeeplaceofbirth = "";

        [DataMember]
        public string EmployeePlaceOfBirth
        {
            get { return employeeplaceofbirth; }
            set { employeeplaceofbirth = value; }
        }
		private string employeenativeplace = "";

        [DataMember]
        public string EmployeeNativePlace
        {
            get { return employeenativeplace; }
            set { employeenativeplace = value; }
        }
		private string employeenativedistrict = "";

        [DataMember]
        public string EmployeeNativeDistrict
        {
            get { return employeenativedistrict; }
            set { employeenativedistrict = value; }
        }
		/// <summary>
		/// A short that starts at 0, so the notice period cannot exceed 32767 days. Nothing ties it
		/// to the resignation date.
		/// </summary>
		private short employeenoticeperiodindays = 0;
        [DataMember]
        public short EmployeeNoticePeriodInDays
        {
            get { return employeenoticeperiodindays; }
            set { employeenoticeperiodindays = value; }
        }
        /// <summary>
        /// The rejoin date starts at DateTime.MinValue and is not compared with the resignation or
        /// joining dates in this class.
        /// </summary>
        private DateTime employeedateofrejoin;
        [DataMember]
        public DateTime EmployeeDateOfReJoin
        {
            get { return employeedateofrejoin; }
            set { employeedateofrejoin = value; }
        }
		private string employeelegacyemployeecode = "";
        [DataMember]
        public string EmployeeLegacyEmployeeCode
        {
            get { return employeelegacyemployeecode; }
            set { employeelegacyemployeecode = value; }
        }
		/// <summary>
		/// The explicit 0 is the same value a byte gets by default. A new object and a deserialized
		/// one without this member therefore agree here.
		/// </summary>
		private byte employeenature = 0;
        [DataMember]
        public byte EmployeeNature
        {
            get { return employeenature; }
            set { employeenature = value; }
        }
        /// <summary>
        /// The version-from date starts at DateTime.MinValue. It is not stamped when
        /// EmployeeVersion changes.
        /// </summary>
        private DateTime employeeversionfrom;
        [DataMember]
        public DateTime EmployeeVersionFrom
        {
            get { return employeeversionfrom; }
            set { employeeversionfrom = value; }
        }
		/// <summary>
		/// The current OU lookup starts with id -1 and null code and name. It is separate from the
		/// work OU group, and neither is copied into the other.
		/// </summary>
		private int currentouid = -1;
        [DataMember]
        public int CurrentOUId
        {
            get { return currentouid; }
            set { currentouid = value; }
        }
        private string currentoucode;
        [DataMember]
        public string CurrentOUCode
        {
            get { return currentoucode; }
            set { currentoucode = value; }
        }
        private string currentouname;
        [DataMember]
        public string CurrentOUName
        {
            get { return currentouname; }
            set { currentouname = value; }
        }
		/// <summary>
		/// A short that starts at 0, so the grace period is limited to at most 32767 minutes.
		/// </summary>
		private short employeegraceminutes = 0;
        [DataMember]
        public short EmployeeGraceMinutes
        {
            get { return employeegraceminutes; }
            set { employeegraceminutes = value; }
        }
    }
}
