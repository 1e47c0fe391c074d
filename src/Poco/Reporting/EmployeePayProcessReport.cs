using System;
using System.Collections.Generic;

using Evrenia.FrameworkDAL.Poco.Reporting;
using Evrenia.AdminDAL.Poco.Reporting;
using Evrenia.FrameworkDAL.DTO.Address;
using Evrenia.FrameworkDAL.Poco.Location;
using Evrenia.AccountsDAL.Poco.Reporting;
using Evrenia.MMDAL.Poco.Reporting;
using Evrenia.PayrollDAL.Poco.Reporting;

namespace Evrenia.PayrollDAL.Poco.Reporting
{
    /// <summary>
    /// Flat report row for one employee. Each coded byte property has a readable companion string
    /// that its setter fills by casting the byte to a same-named enum and calling ToString. For
    /// that reason, set a code after any direct assignment to its companion name, or the name will
    /// be overwritten. Until a code's setter runs, its companion name stays null, even though the
    /// byte already reads 0.
    /// </summary>
    public class EmployeePayProcessReport
    {
        /// <summary>
        /// Returns the adhar no of the employee.
        /// </summary>
        private string adharnumber = "";
        /// <summary>
        /// Starts as an empty string rather than null, unlike most string properties here. Report
        /// output therefore gets "" when no value is loaded.
        /// </summary>
        public virtual string ADHARNumber
        {
            get { return adharnumber; }
            set { adharnumber = value; }
        }


        /// <summary>
        /// Returns the pf no of the employee.
        /// </summary>
        private string pfuannumber = "";
        
        /// <summary>
        /// Also starts as "" rather than null, like ADHARNumber.
        /// </summary>
        public virtual string PFUANNumber
        {
            get { return pfuannumber; }
            set { pfuannumber = value; }
        }
       
        /// <summary>
        /// To Get And Set Employee Id
        /// </summary>
        private int id;
        public virtual int Id
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// To Get And Set Employee Code
        /// </summary>
        private string code;
        public virtual string Code
        {
            get { return code; }
            set { code = value; }
        }

        /// <summary>
        /// To Get And Set Employee Name
        /// </summary>
        private string name;
        public virtual string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// To Get And Set Employee FatherName
        /// </summary>
        private string fathername;
        public virtual string FatherName
        {
            get { return fathername; }
            set { fathername = value; }
        }

        /// <summary>
        /// To Get And Set Employee MotherName 
        /// </summary>
        private string mothername;
        public virtual string MotherName
        {
            get { return mothername; }
            set { mothername = value; }
        }

        /// <summary>
        /// To Get And Set Employee SpouseName
        /// </summary>
        private string spousename;
        public virtual string SpouseName
        {
            get { return spousename; }
            set { spousename = value; }
        }

        /// <summary>
        /// To Get And Set Department
        /// </summary>
        private DepartmentReport department;
        public virtual DepartmentReport Department
        {
            get { return department; }
            set { department = value; }
        }

        private VillageReport village;
        public virtual VillageReport Village
        {
            get { return village; }
            set { village = value; }
        }

        /// <summary>
        /// To Get And Set CostCenter type
        /// </summary>
        private byte costcentertype;
        public virtual byte CostCenterType
        {
            get { return costcentertype; }
            set
            {
                costcentertype = value;
                // Overwrites CostCenterTypeName on every assignment. A byte with no matching enum
                // member does not throw; Enum.ToString returns its digits instead, so 7 becomes
                // "7".
                CostCenterTypeName = ((Jallario.DevadminDAL.DTO.Enum.Gb4EnumDTO.CostCenterTypeName)CostCenterType).ToString();
            }
        }

        /// <summary>
        /// To Get And Set CostCenter TYpe Name
        /// </summary>
        private string costcentertypename;

        /// <summary>
        /// Replaced whenever CostCenterType is set, so a value assigned here only survives if
        /// CostCenterType is not set afterwards.
        /// </summary>
        public virtual string CostCenterTypeName
        {
            get { return costcentertypename; }
            set { costcentertypename = value; }
        }

        /// <summary>
        /// To Get And Set Costcenter  Crossou Name
        /// </summary>
        private string iscrossouname;

        /// <summary>
        /// Filled by the IsCrossOU setter. A value written here first is replaced when IsCrossOU is
        /// set.
        /// </summary>
        public virtual string IsCrossOUName
        {
            get { return iscrossouname; }
            set { iscrossouname = value; }
        }

        /// <summary>
        /// To Get And Set Employee IsCross OU 
        /// </summary>
        private byte iscrossou;
        public virtual byte IsCrossOU
        {
            get { return iscrossou; }
            set
            {
                iscrossou = value;
                // The byte is cast to the enum without a range check. Undefined values come out as
                // their number in text.
                IsCrossOUName = ((Jallario.DevadminDAL.DTO.Enum.Gb4EnumDTO.IsCrossOUName)IsCrossOU).ToString();
            }
        }

        /// <summary>
        /// To Get And Set CostCenter
        /// </summary>
        private CostCenterReport costcenter;
        public virtual CostCenterReport CostCenter
        {
            get { return costcenter; }
            set { costcenter = value; }
        }

        /// <summary>
        /// To Get And Set CostCenter Allocation
        /// </summary>
        private CostCenterPatternReport costcenterallocation;
        public virtual CostCenterPatternReport CostCenterAllocation
        {
            get { return costcenterallocation; }
            set { costcenterallocation = value; }
        }

        private long numberofreocrds;

        /// <summary>
        /// Holds a plain count that is copied in and out unchanged. Nothing in this class derives
        /// or checks it.
        /// </summary>
        public virtual long NumberOfReocrds
        {
            get { return numberofreocrds; }
            set { numberofreocrds = value; }
        }
        /// <summary>
        /// To Get And Set Org Group
        /// </summary>
        private OrganizationGroupReport ougroup;
        public virtual OrganizationGroupReport OUGroup
        {
            get { return ougroup; }
            set { ougroup = value; }
        }

        /// <summary>
        /// To Get And Set PayGroup
        /// </summary>
        private PayGroupReport paygroup;
        public virtual PayGroupReport PayGroup
        {
            get { return paygroup; }
            set { paygroup = value; }
        }


        /// <summary>
        /// To Get And Set WorkType
        /// </summary>
        private GcmReport worktype;
        public virtual GcmReport WorkType
        {
            get { return worktype; }
            set { worktype = value; }
        }


        /// <summary>
        /// To Get And Set EmpTYpe
        /// </summary>
        private GcmReport employeetype;
        public virtual GcmReport EmployeeType
        {
            get { return employeetype; }
            set { employeetype = value; }
        }



        /// <summary>
        /// To Get And Set StaffType
        /// </summary>
        private GcmReport stafftype;
        public virtual GcmReport StaffType
        {
            get { return stafftype; }
            set { stafftype = value; }
        }



        /// <summary>
        /// To Get And Set Designation
        /// </summary>
        private GcmReport designation;
        public virtual GcmReport Designation
        {
            get { return designation; }
            set { designation = value; }
        }

        /// <summary>
        /// To Get And Set Nationality
        /// </summary>
        private GcmReport nationality;
        public virtual GcmReport Nationality
        {
            get { return nationality; }
            set { nationality = value; }
        }

        /// <summary>
        /// To Get And Set Religion
        /// </summary>
        private GcmReport religion;
        public virtual GcmReport Religion
        {
            get { return religion; }
            set { religion = value; }
        }

        /// <summary>
        /// To Get And Set Location
        /// </summary>
        private Location location;
        public virtual Location Location
        {
            get { return location; }
            set { location = value; }
        }

        /// <summary>
        /// To Get And Set Caste
        /// </summary>
        private GcmReport caste;
        public virtual GcmReport Caste
        {
            get { return caste; }
            set { caste = value; }
        }


        /// <summary>
        /// To Get And Set Branch 
        /// </summary>
        private BranchReport branch;
        public virtual BranchReport Branch
        {
            get { return branch; }
            set { branch = value; }
        }

        /// <summary>
        /// To Get And Set EmployeeStatus 
        /// </summary>
        private byte employeestatus;
        public virtual byte EmployeeStatus
        {
            get { return employeestatus; }
            set
            {
                employeestatus = value;
                // Keeps EmployeeStatusName in step with the code. The name is recomputed on every
                // set, including setting the same value again.
                EmployeeStatusName = ((Jallario.DevadminDAL.DTO.Enum.Gb4EnumDTO.EmployeeStatusName)EmployeeStatus).ToString();
            }
        }

        private string employeestatusname;
        public virtual string EmployeeStatusName
        {
            get { return employeestatusname; }
            set { employeestatusname = value; }
        }


        /// <summary>
        /// To Get And Set DateOfBirth 
        /// </summary>
        private DateTime dateofbirth;
        /// <summary>
        /// An unset DateTime reads as DateTime.MinValue, not null. Callers must treat that value as
        /// "no date".
        /// </summary>
        public virtual DateTime DateOfBirth
        {
            get { return dateofbirth; }
            set { dateofbirth = value; }
        }

        /// <summary>
        /// To Get And Set DateOfBirthStringFormat 
        /// </summary>
        private string dateofbirthstringformat;
        /// <summary>
        /// Stored separately from DateOfBirth and never derived from it, so the two can disagree if
        /// only one is assigned.
        /// </summary>
        public virtual string DateOfBirthStringFormat
        {
            get { return dateofbirthstringformat; }
            set { dateofbirthstringformat = value; }
        }

        /// <summary>
        /// To Get And Set CalculatedDateOfBirth 
        /// </summary>
        private DateTime actualdateofbirth;
        /// <summary>
        /// Independent of DateOfBirth. Nothing here links the recorded date to this one.
        /// </summary>
        public virtual DateTime ActualDateOfBirth
        {
            get { return actualdateofbirth; }
            set { actualdateofbirth = value; }
        }

        /// <summary>
        /// To Get ActualDateOfBirthStringFormat
        /// </summary>
        private string actualdateofbirthstringformat;
        public virtual string ActualDateOfBirthStringFormat
        {
            get { return actualdateofbirthstringformat; }
            set { actualdateofbirthstringformat = value; }
        }

        /// <summary>
        /// To Get And Set DateOfJoining
        /// </summary>
        private DateTime dateofjoining;
        public virtual DateTime DateOfJoining
        {
            get { return dateofjoining; }
            set { dateofjoining = value; }
        }

        /// <summary>
        /// To Get And Set DateOfJoiningStringFormat 
        /// </summary>
        private string dateofjoiningstringformat;
        /// <summary>
        /// Not computed from DateOfJoining. Whoever loads the row must format and set it.
        /// </summary>
        public virtual string DateOfJoiningStringFormat
        {
            get { return dateofjoiningstringformat; }
            set { dateofjoiningstringformat = value; }
        }

        /// <summary>
        /// To Get IsConfirmedName
        /// </summary>
        private string isconfirmedname;
        public virtual string IsConfirmedName
        {
            get { return isconfirmedname; }
            set { isconfirmedname = value; }
        }

        /// <summary>
        /// To Get And Set IsConfirmed 
        /// </summary>
        private byte isconfirmed;
        public virtual byte IsConfirmed
        {
            get { return isconfirmed; }
            set
            {
                isconfirmed = value;
                // Fills IsConfirmedName. Assign IsConfirmedName directly only after this, or the
                // direct value is lost.
                IsConfirmedName = ((Jallario.DevadminDAL.DTO.Enum.Gb4EnumDTO.IsConfirmedName)IsConfirmed).ToString();
            }
        }

        /// <summary>
        /// To Get And Set DateOfConfirmation 
        /// </summary>
        private DateTime dateofconfirmation;
        /// <summary>
        /// Reads DateTime.MinValue when never set, for example for an unconfirmed employee whose
        /// date was not loaded.
        /// </summary>
        public virtual DateTime DateOfConfirmation
        {
            get { return dateofconfirmation; }
            set { dateofconfirmation = value; }
        }

        /// <summary>
        /// To Get And Set DateOfConfirmationStringFormat 
        /// </summary>
        private string dateofconfirmationstringformat;
        public virtual string DateOfConfirmationStringFormat
        {
            get { return dateofconfirmationstringformat; }
            set { dateofconfirmationstringformat = value; }
        }

        /// <summary>
        /// To Get And Set DateOfResignation
        /// </summary>
        private DateTime dateofresignation;
        /// <summary>
        /// DateTime.MinValue when never assigned. No nullable value marks "not resigned".
        /// </summary>
        public virtual DateTime DateOfResignation
        {
            get { return dateofresignation; }
            set { dateofresignation = value; }
        }

        /// <summary>
        /// To Get And Set DateOfResignationStringFormat 
        /// </summary>
        private string dateofresignationstringformat;
        public virtual string DateOfResignationStringFormat
        {
            get { return dateofresignationstringformat; }
            set { dateofresignationstringformat = value; }
        }

        /// <summary>
        /// To Get And Set CalculatedDateOfRetirment 
        /// </summary>
        private DateTime calculateddateofretirment;
        /// <summary>
        /// Separate from ActualDateOfRetirment. Neither is derived from the other or from
        /// DateOfBirth inside this class.
        /// </summary>
        public virtual DateTime CalculatedDateOfRetirment
        {
            get { return calculateddateofretirment; }
            set { calculateddateofretirment = value; }
        }

        /// <summary>
        /// To Get And Set CalculatedDateOfRetirmentStringFormat 
        /// </summary>
        private string calculateddateofretirmentstringformat;
        public virtual string CalculatedDateOfRetirmentStringFormat
        {
            get { return calculateddateofretirmentstringformat; }
            set { calculateddateofretirmentstringformat = value; }
        }

        /// <summary>
        /// To Get And Set ActualDateOfRetirment 
        /// </summary>
        private DateTime actualdateofretirment;
        public virtual DateTime ActualDateOfRetirment
        {
            get { return actualdateofretirment; }
            set { actualdateofretirment = value; }
        }

        /// <summary>
        /// To Get And Set ActualDateOfRetirmentStringFormat 
        /// </summary>
        private string actualdateofretirmentstringformat;
        public virtual string ActualDateOfRetirmentStringFormat
        {
            get { return actualdateofretirmentstringformat; }
            set { actualdateofretirmentstringformat = value; }
        }


        /// <summary>
        /// To Get And Set MaritalStatus 
        /// </summary>
        private byte maritalstatus;

        /// <summary>
        /// To Get MaritalStatus
        /// </summary>
        private string maritalstatusname;
        /// <summary>
        /// Declared before MaritalStatus, but filled by the MaritalStatus setter. Declaration order
        /// has no effect on which one wins.
        /// </summary>
        public virtual string MaritalStatusName
        {
            get { return maritalstatusname; }
            set { maritalstatusname = value; }
        }
        public virtual byte MaritalStatus
        {
            get { return maritalstatus; }
            set
            {
                maritalstatus = value;
                // Casts the backing field, which was just assigned, so the result matches casting
                // the incoming value.
                MaritalStatusName = ((Jallario.DevadminDAL.DTO.Enum.Gb4EnumDTO.MaritalStatusName)maritalstatus).ToString();
            }
        }


        /// <summary>
        /// To Get And Set SexName
        /// </summary>
        private string sexname;
        public virtual string SexName
        {
            get { return sexname; }
            set { sexname = value; }
        }

        /// <summary>
        /// To Get And Set Sex 
        /// </summary>
        private byte sex;
        public virtual byte Sex
        {
            get { return sex; }
            set
            {
                sex = value;
                // Sex 0 still goes through the cast, so a row loaded with 0 shows the enum's name
                // for 0, or "0" if the enum defines none.
                SexName = ((Jallario.DevadminDAL.DTO.Enum.Gb4EnumDTO.SexName)sex).ToString();
            }
        }

        /// <summary>
        /// To Get And Set BloodGroup
        /// </summary>

        public virtual string BloodGroup { get; set; }

        /// <summary>
        /// To Get And set IsPFApplicable
        /// </summary>
        private byte ispfapplicable;
        public virtual byte IsPFApplicable
        {
            get { return ispfapplicable; }
            set
            {
                ispfapplicable = value;
                // Keeps IsPFApplicableName in step. PFStatus and its name are set independently of
                // this flag.
                IsPFApplicableName = ((Jallario.DevadminDAL.DTO.Enum.Gb4EnumDTO.IsPFApplicableName)IsPFApplicable).ToString();
            }
        }
        /// <summary>
        /// To Get IsPFApplicableName
        /// </summary>
        private string ispfapplicablename;
        public virtual string IsPFApplicableName
        {
            get { return ispfapplicablename; }
            set { ispfapplicablename = value; }
        }

        /// <summary>
        /// To Get And Set PFStatusName
        /// </summary>
        private string pfstatusname;
        public virtual string PFStatusName
        {
            get { return pfstatusname; }
            set { pfstatusname = value; }
        }

        /// <summary>
        /// To Get And Set PFStatus
        /// </summary>
        private byte pfstatus;
        public virtual byte PFStatus
        {
            get { return pfstatus; }
            set
            {
                pfstatus = value;
                // PFStatusName follows PFStatus only. It is not cleared or changed when
                // IsPFApplicable changes.
                PFStatusName = ((Jallario.DevadminDAL.DTO.Enum.Gb4EnumDTO.PFStatusName)PFStatus).ToString();
            }
        }

        /// <summary>
        /// To Get And set PFNumber
        /// </summary>
        private string pfnumber;
        public virtual string PFNumber
        {
            get { return pfnumber; }
            set { pfnumber = value; }
        }

        /// <summary>
        /// To Get And Set StatutorypfPercentage
        /// </summary>
        private double statutorypfpercentage;
        /// <summary>
        /// Stored as double with no range check. Whether a value like 12 means 12 percent or 0.12
        /// is up to the caller.
        /// </summary>
        public virtual double StatutorypfPercentage
        {
            get { return statutorypfpercentage; }
            set { statutorypfpercentage = value; }
        }

        /// <summary>
        /// To Get And Set Employeepframount
        /// </summary>
        private double employeepfpercentage;
        /// <summary>
        /// Independent of StatutorypfPercentage and EmployerPFPercentage. No total or cap is
        /// enforced across them.
        /// </summary>
        public virtual double EmployeePFPercentage
        {
            get { return employeepfpercentage; }
            set { employeepfpercentage = value; }
        }

        /// <summary>
        /// To Get and set FamilypensionApplicable GcM
        /// </summary>
        private string isfamilypensionname;
        public virtual string IsFamilyPensionName
        {
            get { return isfamilypensionname; }
            set { isfamilypensionname = value; }
        }
        private byte isfamilypension;
        public virtual byte IsFamilyPension
        {
            get { return isfamilypension; }
            set
            {
                isfamilypension = value;
                // Fills IsFamilyPensionName from the code on every assignment.
                IsFamilyPensionName = ((Jallario.DevadminDAL.DTO.Enum.Gb4EnumDTO.IsFamilyPensionName)IsFamilyPension).ToString();
            }
        }

        /// <summary>
        /// To Get And Set FamilyPensionNumber
        /// </summary>
        private string familypensionnumber;
        public virtual string FamilyPensionNumber
        {
            get { return familypensionnumber; }
            set { familypensionnumber = value; }
        }

        /// <summary>
        /// To Get And Set FamilyPensionamount
        /// </summary>
        private double familypensionpercentage;
        public virtual double FamilyPensionPercentage
        {
            get { return familypensionpercentage; }
            set { familypensionpercentage = value; }
        }

        /// <summary>
        /// To Get And Set PFJoinDate 
        /// </summary>
        private DateTime pfjoindate;
        /// <summary>
        /// PFJoinDate and PFEndDate are not checked against each other. An end before the start is
        /// stored as given.
        /// </summary>
        public virtual DateTime PFJoinDate
        {
            get { return pfjoindate; }
            set { pfjoindate = value; }
        }

        /// <summary>
        /// To Get And Set PFEndDate
        /// </summary>
        private DateTime pfenddate;
        public virtual DateTime PFEndDate
        {
            get { return pfenddate; }
            set { pfenddate = value; }
        }

        /// <summary>
        /// To Get And Set ESIApplicable 
        /// </summary>
        private byte isesiapplicable;
        public virtual byte IsESIApplicable
        {
            get { return isesiapplicable; }
            set
            {
                isesiapplicable = value;
                // Updates IsESIApplicableName. ESIStatus and its name are tracked separately.
                IsESIApplicableName = ((Jallario.DevadminDAL.DTO.Enum.Gb4EnumDTO.IsESIApplicableName)IsESIApplicable).ToString();
            }
        }

        /// <summary>
        /// To Get IsESIApplicableName
        /// </summary>
        private string isesiapplicablename;
        public virtual string IsESIApplicableName
        {
            get { return isesiapplicablename; }
            set { isesiapplicablename = value; }
        }

        /// <summary>
        /// To Get And Set  ESIStatus
        /// </summary>
        private byte esistatus;
        public virtual byte ESIStatus
        {
            get { return esistatus; }
            set
            {
                esistatus = value;
                // ESIStatusName depends only on ESIStatus and is recomputed on every set.
                ESIStatusName = ((Jallario.DevadminDAL.DTO.Enum.Gb4EnumDTO.ESIStatusName)ESIStatus).ToString();
            }
        }

        /// <summary>
        /// To Get And Set ESIStatusName
        /// </summary>
        private string esistatusname;
        public virtual string ESIStatusName
        {
            get { return esistatusname; }
            set { esistatusname = value; }
        }

        /// <summary>
        /// To Get And Set ESINumber
        /// </summary>
        private string esinumber;
        public virtual string ESINumber
        {
            get { return esinumber; }
            set { esinumber = value; }
        }

        /// <summary>
        /// To Get And set ESIJoinDate
        /// </summary>
        private DateTime esijoindate;
        /// <summary>
        /// ESIJoinDate and ESIEndDate read DateTime.MinValue until assigned, with no ordering
        /// check.
        /// </summary>
        public virtual DateTime ESIJoinDate
        {
            get { return esijoindate; }
            set { esijoindate = value; }
        }

        /// <summary>
        /// To Get And Set ESIEndDate 
        /// </summary>
        private DateTime esienddate;
        public virtual DateTime ESIEndDate
        {
            get { return esienddate; }
            set { esienddate = value; }
        }

        /// <summary>
        /// To Get And Set ESIDispenaryDispensary
        /// </summary>
        private string esidispensary;
        public virtual string ESIDispensary
        {
            get { return esidispensary; }
            set { esidispensary = value; }
        }

        /// <summary>
        /// To Get And Set EmployeeESIPercentage
        /// </summary>
        private double employeeesipercentage;
        /// <summary>
        /// Held as a double and stored unchanged, with no rounding or range limit.
        /// </summary>
        public virtual double EmployeeESIPercentage
        {
            get { return employeeesipercentage; }
            set { employeeesipercentage = value; }
        }

        /// <summary>
        /// To Get And Set IsESIHourlyContribution 
        /// </summary>
        private byte isesihourlycontribution;
        public virtual byte IsESIHourlyContribution
        {
            get { return isesihourlycontribution; }
            set
            {
                isesihourlycontribution = value;
                // Keeps IsESIHourlyContributionName in step with the code.
                IsESIHourlyContributionName = ((Jallario.DevadminDAL.DTO.Enum.Gb4EnumDTO.IsESIHourlyContributionName)IsESIHourlyContribution).ToString();
            }
        }

        /// <summary>
        /// To Get And Set IsESIHourlyContributionName
        /// </summary>
        private string isesihourlycontributionname;
        public virtual string IsESIHourlyContributionName
        {
            get { return isesihourlycontributionname; }
            set { isesihourlycontributionname = value; }
        }

        /// <summary>
        /// To Get And Set BasicOn
        /// </summary>
        private byte basicon;

        /// <summary>
        /// To Get And Set BasicOnName
        /// </summary>
        private string basiconname;
        /// <summary>
        /// Only changes when assigned directly. The BasicOn setter does not touch it.
        /// </summary>
        public virtual string BasicOnName
        {
            get { return basiconname; }
            set { basiconname = value; }
        }

        /// <summary>
        /// A plain stored code. Unlike the other coded bytes, assigning it leaves BasicOnName
        /// unchanged.
        /// </summary>
        public virtual byte BasicOn
        {
            get { return basicon; }
            set
            {
                basicon = value;
            }
        }


        /// <summary>
        /// To Get And Set PayMode
        /// </summary>
        private byte paymode;
        public virtual byte PayMode
        {
            get { return paymode; }
            set
            {
                paymode = value;
                // The readable text goes to PayModeValue, not to a "Name" property. The enum used
                // is PayMode itself.
                PayModeValue = ((Jallario.DevadminDAL.DTO.Enum.Gb4EnumDTO.PayMode)paymode).ToString();
            }
        }

        /// <summary>
        /// To Get And Set PayModeValue
        /// </summary>
        private string paymodevalue;
        /// <summary>
        /// Overwritten whenever PayMode is set.
        /// </summary>
        public virtual string PayModeValue
        {
            get { return paymodevalue; }
            set { paymodevalue = value; }
        }

        /// <summary>
        /// To Get And Set OTPayMode
        /// </summary>
        private byte otpaymode;
        public virtual byte OTPayMode
        {
            get { return otpaymode; }
            set
            {
                otpaymode = value;
                // OTPayModeName follows OTPayMode and is separate from PayMode and PayModeValue.
                OTPayModeName = ((Jallario.DevadminDAL.DTO.Enum.Gb4EnumDTO.OTPayModeName)OTPayMode).ToString();
            }
        }

        /// <summary>
        /// To Get And Set OTPayModeName
        /// </summary>
        private string otpaymodename;
        public virtual string OTPayModeName
        {
            get { return otpaymodename; }
            set { otpaymodename = value; }
        }

        /// <summary>
        /// To Get And Set IsTDSApplicable 
        /// </summary>
        private byte istdsapplicable;
        public virtual byte IsTDSApplicable
        {
            get { return istdsapplicable; }
            set
            {
                istdsapplicable = value;
                // Fills IsTDSApplicableName on every assignment.
                IsTDSApplicableName = ((Jallario.DevadminDAL.DTO.Enum.Gb4EnumDTO.IsTDSApplicableName)IsTDSApplicable).ToString();
            }
        }

        /// <summary>
        /// To Get And Set IsTDSApplicableName
        /// </summary>
        private string istdsapplicablename;
        public virtual string IsTDSApplicableName
        {
            get { return istdsapplicablename; }
            set { istdsapplicablename = value; }
        }

        /// <summary>
        /// To Get And Set SalaryGradeId
        /// </summary>
        private GcmReport salarygrade;
        public virtual GcmReport SalaryGrade
        {
            get { return salarygrade; }
            set { salarygrade = value; }
        }

        /// <summary>
        /// To Get And Set DAPointGroupId
        /// </summary>
        private DAPointGroupReport dapointgroup;
        public virtual DAPointGroupReport DAPointGroup
        {
            get { return dapointgroup; }
            set { dapointgroup = value; }
        }

        /// <summary>
        /// To Get And Set PanNumber
        /// </summary>
        private string pannumber;
        public virtual string PANNumber
        {
            get { return pannumber; }
            set { pannumber = value; }
        }

        /// <summary>
        /// To Get And Set EBankID
        /// </summary>
        private GcmReport bank;
        public virtual GcmReport Bank
        {
            get { return bank; }
            set { bank = value; }
        }

        /// <summary>
        /// To Get And Set EBankBranchID 
        /// </summary>
        private GcmReport bankbranch;
        public virtual GcmReport BankBranch
        {
            get { return bankbranch; }
            set { bankbranch = value; }
        }

        /// <summary>
        /// To Get And Set AccountNumber 
        /// </summary>
        private string accountnumber;
        public virtual string AccountNumber
        {
            get { return accountnumber; }
            set { accountnumber = value; }
        }

        /// <summary>
        /// To Get And Set ShiftID
        /// </summary>
        private ShiftReport shift;
        public virtual ShiftReport Shift
        {
            get { return shift; }
            set { shift = value; }
        }

        /// <summary>
        /// To Get And Set WeekOfDay 
        /// </summary>
        private byte weekofday;
        /// <summary>
        /// Stored as a raw byte with no readable companion and no range check.
        /// </summary>
        public virtual byte WeekOfDay
        {
            get { return weekofday; }
            set { weekofday = value; }
        }

        /// <summary>
        /// To Get And Set AccountId
        /// </summary>
        private AccountReport account;
        public virtual AccountReport Account
        {
            get { return account; }
            set { account = value; }
        }

        /// <summary>
        /// To Get And Set Nominee 
        /// </summary>
        private string nominee;
        public virtual string Nominee
        {
            get { return nominee; }
            set { nominee = value; }
        }

        /// <summary>
        /// To Get And Set NomineeRelation 
        /// </summary>
        private string nomineerelation;
        public virtual string NomineeRelation
        {
            get { return nomineerelation; }
            set { nomineerelation = value; }
        }

        /// <summary>
        /// To Get And Set AttendanceType 
        /// </summary>
        private byte attendancetype;
        public virtual byte AttendanceType
        {
            get { return attendancetype; }
            set
            {
                attendancetype = value;
                // Keeps AttendanceTypeName in step with the code.
                AttendanceTypeName = ((Jallario.DevadminDAL.DTO.Enum.Gb4EnumDTO.AttendanceTypeName)AttendanceType).ToString();
            }
        }

        /// <summary>
        /// To Get And Set AttendanceTypeName
        /// </summary>
        private string attendancetypename;
        public virtual string AttendanceTypeName
        {
            get { return attendancetypename; }
            set { attendancetypename = value; }
        }

        /// <summary>
        /// To Get And Set OnSitePlace 
        /// </summary>
        private string onsiteplace;
        public virtual string OnSitePlace
        {
            get { return onsiteplace; }
            set { onsiteplace = value; }
        }

        /// <summary>
        /// To Get And Set IsDailyReport
        /// </summary>
        private byte isdailyreport;
        public virtual byte IsDailyReport
        {
            get { return isdailyreport; }
            set
            {
                isdailyreport = value;
                // Fills IsDailyReportName from the code.
                IsDailyReportName = ((Jallario.DevadminDAL.DTO.Enum.Gb4EnumDTO.IsDailyReportName)IsDailyReport).ToString();
            }
        }

        /// <summary>
        /// To Get And Set IsDailyReportName
        /// </summary>
        private string isdailyreportname;
        public virtual string IsDailyReportName
        {
            get { return isdailyreportname; }
            set { isdailyreportname = value; }
        }

        /// <summary>
        /// To Get And Set PunchType 
        /// </summary>
        private byte punchtype;
        public virtual byte PunchType
        {
            get { return punchtype; }
            set
            {
                punchtype = value;
                // Fills PunchTypeName from the code.
                PunchTypeName = ((Jallario.DevadminDAL.DTO.Enum.Gb4EnumDTO.PunchTypeName)PunchType).ToString();
            }
        }

        /// <summary>
        /// To Get And Set PunchTypeName
        /// </summary>
        private string punchtypename;
        public virtual string PunchTypeName
        {
            get { return punchtypename; }
            set { punchtypename = value; }
        }

        /// <summary>
        /// To Get And Set EMailId
        /// </summary>
        private string primaryemailid;
        public virtual string PrimaryEMailId
        {
            get { return primaryemailid; }
            set { primaryemailid = value; }
        }

        /// <summary>
        /// To Get And Set PrimaryMobile 
        /// </summary>
        private string primarymobile;
        public virtual string PrimaryMobile
        {
            get { return primarymobile; }
            set { primarymobile = value; }
        }

        /// <summary>
        /// To Get And Set Experience 
        /// </summary>
        private string experience;
        public virtual string Experience
        {
            get { return experience; }
            set { experience = value; }
        }

        /// <summary>
        /// To Get And Set IsTemporaryCard
        /// </summary>
        private byte istemporarycard;
        public virtual byte IsTemporaryCard
        {
            get { return istemporarycard; }
            set
            {
                istemporarycard = value;
                // Fills IsTemporaryCardName. TemporaryCardNumber and CardValidTill are stored
                // regardless of this flag.
                IsTemporaryCardName = ((Jallario.DevadminDAL.DTO.Enum.Gb4EnumDTO.IsTemporaryCardName)IsTemporaryCard).ToString();
            }
        }

        /// <summary>
        /// To Get And Set IsTemporaryCardName
        /// </summary>
        private string istemporarycardname;
        public virtual string IsTemporaryCardName
        {
            get { return istemporarycardname; }
            set { istemporarycardname = value; }
        }

        /// <summary>
        /// To Get And Set TemporaryCardNumber 
        /// </summary>
        private string temporarycardnumber;
        public virtual string TemporaryCardNumber
        {
            get { return temporarycardnumber; }
            set { temporarycardnumber = value; }
        }

        /// <summary>
        /// To Get And Set CardValidTill 
        /// </summary>
        private DateTime cardvalidtill;
        /// <summary>
        /// DateTime.MinValue when never assigned, including when no temporary card is held.
        /// </summary>
        public virtual DateTime CardValidTill
        {
            get { return cardvalidtill; }
            set { cardvalidtill = value; }
        }

        /// <summary>
        /// To Get And Set IsNumberRequired
        /// </summary>
        private byte isnumberrequired;
        public virtual byte IsNumberRequired
        {
            get { return isnumberrequired; }
            set
            {
                isnumberrequired = value;
                // Fills IsNumberRequiredName. It is distinct from IsNumberName, which the IsNumber
                // setter fills.
                IsNumberRequiredName = ((Jallario.DevadminDAL.DTO.Enum.Gb4EnumDTO.IsNumberRequiredName)IsNumberRequired).ToString();
            }
        }

        /// <summary>
        /// To Get And Set IsNumberRequiredName 
        /// </summary>
        private string isnumberrequiredname;
        public virtual string IsNumberRequiredName
        {
            get { return isnumberrequiredname; }
            set { isnumberrequiredname = value; }
        }

        /// <summary>
        /// To Get And Set BioMatchNumber 
        /// </summary>
        private byte biomatchnumber;
        /// <summary>
        /// A raw byte with no readable companion, so values run from 0 to 255.
        /// </summary>
        public virtual byte BioMatchNumber
        {
            get { return biomatchnumber; }
            set { biomatchnumber = value; }
        }

        /// <summary>
        /// To Get And Set AdvanceAccount
        /// </summary>
        private AccountReport advanceaccount;
        public virtual AccountReport AdvanceAccount
        {
            get { return advanceaccount; }
            set { advanceaccount = value; }
        }

        /// <summary>
        /// To Get And Set SalaryAccount
        /// </summary>
        private AccountReport salaryaccount;
        public virtual AccountReport SalaryAccount
        {
            get { return salaryaccount; }
            set { salaryaccount = value; }
        }

        /// <summary>
        /// To Get And set DefaultImage
        /// </summary>
        private string defaultimage;
        public virtual string DefaultImage
        {
            get { return defaultimage; }
            set { defaultimage = value; }
        }

        /// <summary>
        /// To Get And Set IsContract 
        /// </summary>
        private byte iscontract;

        public virtual byte IsContract
        {
            get { return iscontract; }
            set
            {
                iscontract = value;
                // Fills IsContractName on every assignment.
                IsContractName = ((Jallario.DevadminDAL.DTO.Enum.Gb4EnumDTO.IsContractName)IsContract).ToString();
            }
        }

        /// <summary>
        /// To Get And Set IsContractName
        /// </summary>
        private string iscontractname;
        public virtual string IsContractName
        {
            get { return iscontractname; }
            set { iscontractname = value; }
        }

        /// <summary>
        /// To Get And Set IsNumberName 
        /// </summary>
        private string isnumbername;
        public virtual string IsNumberName
        {
            get { return isnumbername; }
            set { isnumbername = value; }
        }

        /// <summary>
        /// To Get And Set IsNumber 
        /// </summary>
        private byte isnumber;
        public virtual byte IsNumber
        {
            get { return isnumber; }
            set
            {
                isnumber = value;
                // Fills IsNumberName. IsNumberRequired does not affect it.
                IsNumberName = ((Jallario.DevadminDAL.DTO.Enum.Gb4EnumDTO.IsNumberName)IsNumber).ToString();
            }
        }

        /// <summary>
        /// To Get And Set IsPurchaseName 
        /// </summary>
        private string ispurchasename;
        public virtual string IsPurchaseName
        {
            get { return ispurchasename; }
            set { ispurchasename = value; }
        }

        /// <summary>
        /// To Get And Set IsPurchase 
        /// </summary>
        private byte ispurchase;
        public virtual byte IsPurchase
        {
            get { return ispurchase; }
            set
            {
                ispurchase = value;
                // The role flags IsPurchase, IsMarketing, IsSales, IsPlanning, IsService and
                // IsUser are independent. Any combination may be set.
                IsPurchaseName = ((Jallario.DevadminDAL.DTO.Enum.Gb4EnumDTO.IsPurchaseName)IsPurchase).ToString();
            }
        }

        /// <summary>
        /// To Get And Set IsMarketingName 
        /// </summary>
        private string ismarketingname;
        public virtual string IsMarketingName
        {
            get { return ismarketingname; }
            set { ismarketingname = value; }
        }

        /// <summary>
        /// To Get And Set IsMarketing
        /// </summary>
        private byte ismarketing;
        public virtual byte IsMarketing
        {
            get { return ismarketing; }
            set
            {
                ismarketing = value;
                // Fills IsMarketingName from the code.
                IsMarketingName = ((Jallario.DevadminDAL.DTO.Enum.Gb4EnumDTO.IsMarketingName)IsMarketing).ToString();
            }
        }

        /// <summary>
        /// To Get And Set IsSalesName 
        /// </summary>
        private string issalesname;
        public virtual string IsSalesName
        {
            get { return issalesname; }
            set { issalesname = value; }
        }

        /// <summary>
        /// To Get And Set IsSales
        /// </summary>
        private byte issales;
        public virtual byte IsSales
        {
            get { return issales; }
            set
            {
                issales = value;
                // Fills IsSalesName from the code.
                IsSalesName = ((Jallario.DevadminDAL.DTO.Enum.Gb4EnumDTO.IsSalesName)IsSales).ToString();
            }
        }

        /// <summary>
        /// To Get And Set IsPlanningName 
        /// </summary>
        private string isplanningname;
        public virtual string IsPlanningName
        {
            get { return isplanningname; }
            set { isplanningname = value; }
        }

        /// <summary>
        /// To Get And Set IsPlanning
        /// </summary>
        private byte isplanning;
        public virtual byte IsPlanning
        {
            get { return isplanning; }
            set
            {
                isplanning = value;
                // Fills IsPlanningName from the code.
                IsPlanningName = ((Jallario.DevadminDAL.DTO.Enum.Gb4EnumDTO.IsPlanningName)IsPlanning).ToString();
            }
        }

        /// <summary>
        /// To Get And Set IsServiceName 
        /// </summary>
        private string isservicename;
        public virtual string IsServiceName
        {
            get { return isservicename; }
            set { isservicename = value; }
        }

        /// <summary>
        /// To Get And Set IsService
        /// </summary>
        private byte isservice;
        public virtual byte IsService
        {
            get { return isservice; }
            set
            {
                isservice = value;
                // Fills IsServiceName from the code.
                IsServiceName = ((Jallario.DevadminDAL.DTO.Enum.Gb4EnumDTO.IsServiceName)IsService).ToString();
            }
        }

        /// <summary>
        /// To Get And Set IsUser
        /// </summary>
        private byte isuser;
        public virtual byte IsUser
        {
            get { return isuser; }
            set
            {
                isuser = value;
                // Fills IsUserName from the code.
                IsUserName = ((Jallario.DevadminDAL.DTO.Enum.Gb4EnumDTO.IsUserName)IsUser).ToString();
            }
        }

        /// <summary>
        /// To Get And set IsUserName
        /// </summary>
        private string isusername;
        public virtual string IsUserName
        {
            get { return isusername; }
            set { isusername = value; }
        }

        /// <summary>
        /// To Get And Set empLoyerPFPercentage
        /// </summary>
        private double employerpfpercentage;
        /// <summary>
        /// Independent of the employee share. Nothing here sums or limits the two.
        /// </summary>
        public virtual double EmployerPFPercentage
        {
            get { return employerpfpercentage; }
            set { employerpfpercentage = value; }
        }
        /// <summary>
        /// To Get And Set SegmentGCMID
        /// </summary>
        private GcmReport segment;
        public virtual GcmReport Segment
        {
            get { return segment; }
            set { segment = value; }
        }

        /// <summary>
        /// To Get And Set UnitGCMID 
        /// </summary>
        private GcmReport unit;
        public virtual GcmReport Unit
        {
            get { return unit; }
            set { unit = value; }
        }

        /// <summary>
        /// To Get And Set Division
        /// </summary>
        private DivisionReport division;
        public virtual DivisionReport Division
        {
            get { return division; }
            set { division = value; }
        }

        /// <summary>
        /// To Get And Set WorkOU
        /// </summary>
        private OrganizationUnitReport workou;
        public virtual OrganizationUnitReport WorkOU
        {
            get { return workou; }
            set { workou = value; }
        }

        /// <summary>
        /// To Get And Set SortOrder
        /// </summary>
        private int sortorder;
        public virtual int SortOrder
        {
            get { return sortorder; }
            set { sortorder = value; }
        }

        /// <summary>
        /// To Get and Set Address
        /// </summary>
        private List<AddressDTO> address;
        /// <summary>
        /// Null until assigned, not an empty list. Callers iterating it must check for null.
        /// </summary>
        public virtual List<AddressDTO> Address
        {
            get { return address; }
            set { address = value; }
        }

        /// <summary>
        /// To Get And Set Contact
        /// </summary>
        private List<ContactReport> contact;
        /// <summary>
        /// Also null until assigned.
        /// </summary>
        public virtual List<ContactReport> Contact
        {
            get { return contact; }
            set { contact = value; }
        }

        /// <summary>
        /// To Get And Set IsPiRequired
        /// </summary>
        private byte ispirequired;
        public virtual byte IsPiRequired
        {
            get { return ispirequired; }
            set
            {
                ispirequired = value;
                // Casts the incoming value rather than the field. Both hold the same byte at this
                // point, so the result is identical.
                IsPiRequiredName = ((Jallario.DevadminDAL.DTO.Enum.Gb4EnumDTO.IsPiRequiredName)value).ToString();
            }

        }

        /// <summary>
        /// To Get And Set IsPiRequiredName
        /// </summary>
        private string ispirequiredname;
        public virtual string IsPiRequiredName
        {
            get { return ispirequiredname; }
            set { ispirequiredname = value; }
        }

        private BankBranchReport employeebankbranch;

        /// <summary>
        /// A separate reference from BankBranch. Setting one does not update the other.
        /// </summary>
        public virtual BankBranchReport EmployeeBankBranch
        {
            get { return employeebankbranch; }
            set { employeebankbranch = value; }
        }
        private int jobpositionid;

        /// <summary>
        /// Plain id, code and name for the job position, each stored independently with no lookup
        /// between them.
        /// </summary>
        public virtual int JobPositionId
        {
            get { return jobpositionid; }
            set { jobpositionid = value; }
        }
        private string jobpositioncode;

        public virtual string JobPositionCode
        {
            get { return jobpositioncode; }
            set { jobpositioncode = value; }
        }
        private string jobpositionname;

        public virtual string JobPositionName
        {
            get { return jobpositionname; }
            set { jobpositionname = value; }
        }
    }
}
