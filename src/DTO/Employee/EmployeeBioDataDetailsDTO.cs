/*
 * Holds a single flat bio-data row that puts an employee's identity, two address sets, birth and
 * joining dates, working details and net pay beside one qualification entry, one experience entry
 * and one nominee. Each of those groups has room for just one entry, so an employee with several
 * qualifications, jobs or nominees needs several instances, and the repeated employee fields are
 * what link them. Every property is a plain accessor over its own private field. The class derives
 * from ReportPaginationDTO, so the row also carries that base type's members.
 */
using System;
using Evrenia.DevadminDAL.DTO.Base;

namespace Evrenia.PayrollDAL.DTO.Employee
{
    public class EmployeeBioDataDetailsDTO : ReportPaginationDTO
    {
        /// <summary>
        /// Unset numeric fields default to 0 and strings to null, so an id of 0 cannot be told
        /// apart from one that was never assigned.
        /// </summary>
        int employeeid;
        string employeecode;
        string employeename;
        /// <summary>
        /// In the qualification group, the serial number is a short and holds values up to 32767.
        /// </summary>
        int employeequalificationid;
        short employeequalificationslno;
        string employeequalificationcourse;
        string employeequalificationinstitute;
        string employeequalificationduration;
        /// <summary>
        /// The qualification start year is a string while the end year is a decimal. Comparing them
        /// needs the start year parsed first: for a from year of "2015" and a to year of 2019, the
        /// span is 4 only after "2015" becomes a number.
        /// </summary>
        string employeequalificationfromyear;
        decimal employeequalificationtoyear;
        string employeequalificationgrade;
        string employeequalificationremarks;
        /// <summary>
        /// In the experience group, the from and to periods are free-text month-year strings that
        /// are never parsed here. The number of years and the salary drawn are decimals, so a value
        /// such as 2.5 years is kept exactly.
        /// </summary>
        int employeeexperienceid;
        short employeeexperienceslno;
        string employeeexperienceemployer;
        string employeeexperiencecity;
        string employeeexperiencefrommonthyear;
        string employeeexperiencetomonthyear;
        decimal employeeexperiencenumberofyear;
        string employeeexperiencedesignation;
        decimal employeeexperiencesalarydrawn;
        string employeeexperiencereasonforleaving;
        /// <summary>
        /// Two address sets follow, the Emp lines and the Tmp lines, four lines each. They are
        /// stored independently, and one set is never used to fill the other.
        /// </summary>
        string empaddressline1;
        string empaddressline2;
        string empaddressline3;
        string empaddressline4;
        string tmpaddressline1;
        string tmpaddressline2;
        string tmpaddressline3;
        string tmpaddressline4;
        string designationname;
        /// <summary>
        /// DateOfBirth and ActualDateOfBirth are separate values with no link enforced between
        /// them. Like DateOfJoining, both fall back to DateTime.MinValue when not set.
        /// </summary>
        DateTime dateofbirth;
        DateTime actualdateofbirth;
        string contactmobileno;
        string locationname;
        string employeeworkinggradename;
        DateTime dateofjoining;
        /// <summary>
        /// In the nominee group, the birth year is an int and the type is a byte limited to 0
        /// through 255. The nominee's id is exposed as EmployeeNomineeId.
        /// </summary>
        string nomineename;
        string nrelation;
        /// <summary>
        /// Net pay is a decimal, so an amount such as 12345.67 keeps its exact cents.
        /// </summary>
        decimal employeesalarynetpay;
        string maritalstatusname;
        string sexname;
        int nomineedobyear;
        string empaddressmobile;
        string onsiteplace;
        string defaultimageid;
        byte nomineetype;
        int employeenomineeid;

        public int EmployeeId { get => employeeid; set => employeeid = value; }
        public string EmployeeCode { get => employeecode; set => employeecode = value; }
        public string EmployeeName { get => employeename; set => employeename = value; }
        public int EmployeeQualificationId { get => employeequalificationid; set => employeequalificationid = value; }
        public short EmployeeQualificationSlNo { get => employeequalificationslno; set => employeequalificationslno = value; }
        public string EmployeeQualificationCourse { get => employeequalificationcourse; set => employeequalificationcourse = value; }
        public string EmployeeQualificationInstitute { get => employeequalificationinstitute; set => employeequalificationinstitute = value; }
        public string EmployeeQualificationDuration { get => employeequalificationduration; set => employeequalificationduration = value; }
        public string EmployeeQualificationFromYear { get => employeequalificationfromyear; set => employeequalificationfromyear = value; }
        public decimal EmployeeQualificationToYear { get => employeequalificationtoyear; set => employeequalificationtoyear = value; }
        public string EmployeeQualificationGrade { get => employeequalificationgrade; set => employeequalificationgrade = value; }
        public string EmployeeQualificationRemarks { get => employeequalificationremarks; set => employeequalificationremarks = value; }
        /// <summary>
        /// The position of this property among the qualification properties has no effect, because
        /// it reads and writes only its own field, which is declared last.
        /// </summary>
        public int EmployeeNomineeId { get => employeenomineeid; set => employeenomineeid = value; }
        public int EmployeeExperienceId { get => employeeexperienceid; set => employeeexperienceid = value; }
        public short EmployeeExperienceSlno { get => employeeexperienceslno; set => employeeexperienceslno = value; }
        public string EmployeeExperienceEmployer { get => employeeexperienceemployer; set => employeeexperienceemployer = value; }
        public string EmployeeExperienceCity { get => employeeexperiencecity; set => employeeexperiencecity = value; }
        public string EmployeeExperienceFromMonthYear { get => employeeexperiencefrommonthyear; set => employeeexperiencefrommonthyear = value; }
        public string EmployeeExperienceToMonthYear { get => employeeexperiencetomonthyear; set => employeeexperiencetomonthyear = value; }
        public decimal EmployeeExperienceNumberOfYear { get => employeeexperiencenumberofyear; set => employeeexperiencenumberofyear = value; }
        public string EmployeeExperienceDesignation { get => employeeexperiencedesignation; set => employeeexperiencedesignation = value; }
        public decimal EmployeeExperienceSalaryDrawn { get => employeeexperiencesalarydrawn; set => employeeexperiencesalarydrawn = value; }
        public string EmployeeExperienceReasonForLeaving { get => employeeexperiencereasonforleaving; set => employeeexperiencereasonforleaving = value; }
        public string EmpAddressLine1 { get => empaddressline1; set => empaddressline1 = value; }
        public string EmpAddressLine2 { get => empaddressline2; set => empaddressline2 = value; }
        public string EmpAddressLine3 { get => empaddressline3; set => empaddressline3 = value; }
        public string EmpAddressLine4 { get => empaddressline4; set => empaddressline4 = value; }
        public string TmpAddressLine1 { get => tmpaddressline1; set => tmpaddressline1 = value; }
        public string TmpAddressLine2 { get => tmpaddressline2; set => tmpaddressline2 = value; }
        public string TmpAddressLine3 { get => tmpaddressline3; set => tmpaddressline3 = value; }
        public string TmpAddressLine4 { get => tmpaddressline4; set => tmpaddressline4 = value; }
        public string DesignationName { get => designationname; set => designationname = value; }
        public DateTime DateOfBirth { get => dateofbirth; set => dateofbirth = value; }
        public DateTime ActualDateOfBirth { get => actualdateofbirth; set => actualdateofbirth = value; }
        public string ContactMobileNo { get => contactmobileno; set => contactmobileno = value; }
        public string LocationName { get => locationname; set => locationname = value; }
        public string EmployeeWorkingGradeName { get => employeeworkinggradename; set => employeeworkinggradename = value; }
        public DateTime DateOfJoining { get => dateofjoining; set => dateofjoining = value; }
        public string NomineeName { get => nomineename; set => nomineename = value; }
        public string NRelation { get => nrelation; set => nrelation = value; }
        public decimal EmployeeSalaryNetPay { get => employeesalarynetpay; set => employeesalarynetpay = value; }
        public string MaritalStatusName { get => maritalstatusname; set => maritalstatusname = value; }
        public string SexName { get => sexname; set => sexname = value; }
        public int NomineeDOBYear { get => nomineedobyear; set => nomineedobyear = value; }
        public string EmpAddressMobile { get => empaddressmobile; set => empaddressmobile = value; }
        public string OnSitePlace { get => onsiteplace; set => onsiteplace = value; }
        public string DefaultImageId { get => defaultimageid; set => defaultimageid = value; }
        public byte NomineeType { get => nomineetype; set => nomineetype = value; }

        /// <summary>
        /// The empty constructor leaves every field at its default, so whoever creates the row must
        /// assign each property afterwards.
        /// </summary>
        public EmployeeBioDataDetailsDTO()
        {

        }
    }
}
