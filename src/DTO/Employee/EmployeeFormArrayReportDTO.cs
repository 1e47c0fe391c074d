/*
 * Holds one employee's data for a report as a mutable bag of fields: personal and family names,
 * key dates, designation, department and location, two address groups, contact details, image and
 * e-signature references, and lists of qualifications, nominees, experience entries and salary
 * add-ons. Every property is a plain get/set over a private field with no validation, conversion
 * or cross-field logic, so whatever a caller stores is returned unchanged. There is no constructor
 * and most fields have no initializer, so value fields start at their type defaults and the
 * strings and lists start as null until a caller sets them.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Evrenia.PayrollDAL.DTO.Employee
{
    /// <summary>
    /// The setters check and derive nothing, so keeping related fields consistent is up to the
    /// caller, for example a code with its name or a date with its text form.
    /// </summary>
    public class EmployeeFormArrayReportDTO
    {
        private int employeeid;
        private string employeecode;
        private string employeename;
        private string firstname;
        private string middlename;
        private string lastname;
        private string fathername;
        private string mothername;
        private string spousename;
        /// <summary>
        /// DateTime is a value type, so an unset birth, joining, confirmation or resignation date
        /// reads as DateTime.MinValue rather than null, and an unset date can only be detected by
        /// comparing with that value.
        /// </summary>
        private DateTime dateofbirth;
        private DateTime actualdateofbirth;
        private DateTime dateofjoining;
        /// <summary>
        /// Declared without an access modifier, so it is private by default like its neighbours.
        /// This text form is stored apart from dateofjoining and is not computed from it, so
        /// setting one leaves the other unchanged.
        /// </summary>
        string dateofjoiningstringformat;
        private DateTime dateofconfirmation;
        private string dateofconfirmationstringformat;
        private DateTime dateofresignation;
        private string dateofresignationstringformat;
        /// <summary>
        /// Byte codes default to 0 when unset and accept any value from 0 to 255. The matching
        /// MaritalStatusName and SexName strings are stored independently and are not looked up
        /// from these codes.
        /// </summary>
        private Byte maritalstatus;
        private string maritalstatusname;
        private string salutation;
        private Byte sex;
        private string sexname;
        private string defaultimageid;
        /// <summary>
        /// decimal defaults to 0, so an unset net pay cannot be told apart from a net pay of zero.
        /// </summary>
        private decimal employeesalarynetpay;
        private string designationcode;
        private string designationname;
        private int locationid;
        private string locationcode;
        private string locationname;
        private string onsiteplace;
        /// <summary>
        /// The id and the view URL for the default image and the e-signature are held side by side.
        /// No URL is built from an id in this class, so the caller must fill both.
        /// </summary>
        private string userdefaultimageid;
        private string useresignatureid;
        private string userdefaultimageviewurl;
        private string useresignatureviewurl;

        private int departmentid;
        private string departmentcode;
        private string departmentname;

        /// <summary>
        /// The first address group holds an id, five free-text lines, state, a byte type code,
        /// contact channels, city and country ids, GSTIN and zip code. The integer ids default to 0
        /// when not set.
        /// </summary>
        private int empaddressid;
        private string empaddressline1;
        private string empaddressline2;
        private string empaddressline3;
        private string empaddressline4;
        private string empaddressline5;
        private string empaddressstate;
        private Byte empaddresstype;
        private string empaddressmail;
        private string empaddressmobile;
        private string empaddressphone;
        private string empaddressweb;
        private int empcityid;
        private int empcountryid;
        private string empgstin;
        private string empzipcode;
        /// <summary>
        /// The second address group carries only an id, five lines, state and a type code. It has
        /// no contact, city, country or zip fields, so a report filled from it has less to show for
        /// this address.
        /// </summary>
        private int tmpaddressid;
        private string tmpaddressline1;
        private string tmpaddressline2;
        private string tmpaddressline3;
        private string tmpaddressline4;
        private string tmpaddressline5;
        private string tmpaddressstate;
        private Byte tmpaddresstype;


        /// <summary>
        /// These child collections start as null, not empty, so readers must null-check before
        /// iterating. A setter stores the caller's list reference, so later changes to that list
        /// show through the property.
        /// </summary>
        private List<EmployeeQualificationReportDTO> employeequalificationreportdtos;
        private List<EmployeeNomineeReportDTO> employeenomineereportdtos;
        private List<EmployeeExperianceReportDTO> employeeexperiancereportdtos;

        


        /// <summary>
        /// Typed as IList rather than List, so any IList implementation, including an array, can be
        /// assigned. Like the other collections, it starts as null.
        /// </summary>
        private IList<EmployeeSalaryAddonDTO> salaryaddon;


        /// <summary>
        /// Set as DepartmentId
        /// </summary>
        public int DepartmentId
        {
            get { return departmentid; }
            set { departmentid = value; }
        }
        /// <summary>
        /// Set as DepartmentCode
        /// </summary>
        public string DepartmentCode
        {
            get { return departmentcode; }
            set { departmentcode = value; }
        }
        /// <summary>
        /// Set as DepartmentName
        /// </summary>
        public string DepartmentName
        {
            get { return departmentname; }
            set { departmentname = value; }
        }

        public int EmployeeId
        {
            get { return employeeid; }
            set { employeeid = value; }
        }
        public string EmployeeCode
        {
            get { return employeecode; }
            set { employeecode = value; }
        }
        /// <summary>
        /// EmployeeName is stored on its own and is not composed from FirstName, MiddleName and
        /// LastName. All four are independent fields.
        /// </summary>
        public string EmployeeName
        {
            get { return employeename; }
            set { employeename = value; }
        }
        public string FirstName
        {
            get { return firstname; }
            set { firstname = value; }
        }
        public string MiddleName
        {
            get { return middlename; }
            set { middlename = value; }
        }
        public string LastName
        {
            get { return lastname; }
            set { lastname = value; }
        }
        public string FatherName
        {
            get { return fathername; }
            set { fathername = value; }
        }
        public string MotherName
        {
            get { return mothername; }
            set { mothername = value; }
        }
        public string SpouseName
        {
            get { return spousename; }
            set { spousename = value; }
        }
        /// <summary>
        /// DateOfBirth and ActualDateOfBirth are two separate values, and neither property reads or
        /// updates the other.
        /// </summary>
        public DateTime DateOfBirth
        {
            get { return dateofbirth; }
            set { dateofbirth = value; }
        }
        public DateTime ActualDateOfBirth
        {
            get { return actualdateofbirth; }
            set { actualdateofbirth = value; }
        }
        public DateTime DateOfJoining
        {
            get { return dateofjoining; }
            set { dateofjoining = value; }
        }
       public string DateOfJoiningStringFormat
        {
            get { return dateofjoiningstringformat; }
            set { dateofjoiningstringformat = value; }
        }
        public DateTime DateOfConfirmation
        {
            get { return dateofconfirmation; }
            set { dateofconfirmation = value; }
        }
        /// <summary>
        /// Set as DateOfConfirmationStringFormat
        /// </summary>
        public string DateOfConfirmationStringFormat
        {
            get { return dateofconfirmationstringformat; }
            set { dateofconfirmationstringformat = value; }
        }
        public DateTime DateOfResignation
        {
            get { return dateofresignation; }
            set { dateofresignation = value; }
        }
       
        public string DateOfResignationStringFormat
        {
            get { return dateofresignationstringformat; }
            set { dateofresignationstringformat = value; }
        }


        public Byte MaritalStatus
        {
            get { return maritalstatus; }
            set { maritalstatus = value; }
        }
        public string MaritalStatusName
        {
            get { return maritalstatusname; }
            set { maritalstatusname = value; }
        }
        public string Salutation
        {
            get { return salutation; }
            set { salutation = value; }
        }
        public Byte Sex
        {
            get { return sex; }
            set { sex = value; }
        }
        public string SexName
        {
            get { return sexname; }
            set { sexname = value; }
        }
         
        public string DefaultImageId
        {
            get { return defaultimageid; }
            set { defaultimageid = value; }
        }
        public decimal EmployeeSalaryNetPay
        {
            get { return employeesalarynetpay; }
            set { employeesalarynetpay = value; }
        }
        public string DesignationCode
        {
            get { return designationcode; }
            set { designationcode = value; }
        }
        public string DesignationName
        {
            get { return designationname; }
            set { designationname = value; }
        }
        /// <summary>
        /// Set as LocationId
        /// </summary>
        public int LocationId
        {
            get { return locationid; }
            set { locationid = value; }
        }
        /// <summary>
        /// Set as LocationCode
        /// </summary>
        public string LocationCode
        {
            get { return locationcode; }
            set { locationcode = value; }
        }
        /// <summary>
        /// Set as LocationName
        /// </summary>
        public string LocationName
        {
            get { return locationname; }
            set { locationname = value; }
        }

        public string OnSitePlace
        {
            get { return onsiteplace; }
            set { onsiteplace = value; }
        }

        public int EmpAddressId
        {
            get { return empaddressid; }
            set { empaddressid = value; }
        }
        public string EmpAddressLine1
        {
            get { return empaddressline1; }
            set { empaddressline1 = value; }
        }
        public string EmpAddressLine2
        {
            get { return empaddressline2; }
            set { empaddressline2 = value; }
        }
        public string EmpAddressLine3
        {
            get { return empaddressline3; }
            set { empaddressline3 = value; }
        }
        public string EmpAddressLine4
        {
            get { return empaddressline4; }
            set { empaddressline4 = value; }
        }
        public string EmpAddressLine5
        {
            get { return empaddressline5; }
            set { empaddressline5 = value; }
        }
        public string EmpAddressState
        {
            get { return empaddressstate; }
            set { empaddressstate = value; }
        }
        /// <summary>
        /// The type code is a raw byte with no range check, so any value from 0 to 255 is accepted.
        /// </summary>
        public Byte EmpAddressType
        {
            get { return empaddresstype; }
            set { empaddresstype = value; }
        }
        public string EmpAddressMail
        {
            get { return empaddressmail; }
            set { empaddressmail = value; }
        }
        public string EmpAddressMobile
        {
            get { return empaddressmobile; }
            set { empaddressmobile = value; }
        }
        public string EmpAddressPhone
        {
            get { return empaddressphone; }
            set { empaddressphone = value; }
        }
        public string EmpAddressWeb
        {
            get { return empaddressweb; }
            set { empaddressweb = value; }
        }
        public int EmpCityId
        {
            get { return empcityid; }
            set { empcityid = value; }
        }
        public int EmpCountryId
        {
            get { return empcountryid; }
            set { empcountryid = value; }
        }
        /// <summary>
        /// Stored as given; no format check is made on the GSTIN or the zip code.
        /// </summary>
        public string EmpGSTIN
        {
            get { return empgstin; }
            set { empgstin = value; }
        }
        public string EmpZipCode
        {
            get { return empzipcode; }
            set { empzipcode = value; }
        }
        public int TmpAddressId
        {
            get { return tmpaddressid; }
            set { tmpaddressid = value; }
        }
        public string TmpAddressLine1
        {
            get { return tmpaddressline1; }
            set { tmpaddressline1 = value; }
        }
        public string TmpAddressLine2
        {
            get { return tmpaddressline2; }
            set { tmpaddressline2 = value; }
        }
        public string TmpAddressLine3
        {
            get { return tmpaddressline3; }
            set { tmpaddressline3 = value; }
        }
        public string TmpAddressLine4
        {
            get { return tmpaddressline4; }
            set { tmpaddressline4 = value; }
        }
        public string TmpAddressLine5
        {
            get { return tmpaddressline5; }
            set { tmpaddressline5 = value; }
        }
        public Byte TmpAddressType
        {
            get { return tmpaddresstype; }
            set { tmpaddresstype = value; }
        }

        /// <summary>
        /// The getter returns the stored reference itself, so once a list has been assigned,
        /// callers can add to it in place.
        /// </summary>
        public List<EmployeeQualificationReportDTO> EmployeeQualificationReportDTOs
        {
            get { return employeequalificationreportdtos; }
            set { employeequalificationreportdtos = value; }
        }
        public List<EmployeeNomineeReportDTO> EmployeeNomineeReportDTOs
        {
            get { return employeenomineereportdtos; }
            set { employeenomineereportdtos = value; }
        }
        public List<EmployeeExperianceReportDTO> EmployeeExperianceReportDTOs
        {
            get { return employeeexperiancereportdtos; }
            set { employeeexperiancereportdtos = value; }
        }

        public IList<EmployeeSalaryAddonDTO> SalaryAddon
        {
            get { return salaryaddon; }
            set { salaryaddon = value; }
        }

        /// <summary>
        /// Like the rest, these contact fields start as null. They are separate from
        /// EmpAddressMail, EmpAddressMobile and EmpAddressPhone, so the same value may be held in
        /// both places or in only one.
        /// </summary>
        private string primaryemailid;
        private string primarymobile;
        private string secondarymailid;
        private string secondarymobile;
        public string PrimaryEmailId
        {
            get { return primaryemailid; }
            set { primaryemailid = value; }
        }
        public string PrimaryMobile
        {
            get { return primarymobile; }
            set { primarymobile = value; }
        }
        public string SecondaryMailId
        {
            get { return secondarymailid; }
            set { secondarymailid = value; }
        }
        public string SecondaryMobile
        {
            get { return secondarymobile; }
            set { secondarymobile = value; }
        }


        /// <summary>
        /// The user image and e-signature id getters return exactly what was stored, so an empty or
        /// null id passes through as is.
        /// </summary>
        public string UserDefaultImageId
        {
            get { return userdefaultimageid; }
            set { userdefaultimageid = value; }
        }

        public string UserESignatureId
        {
            get { return useresignatureid; }
            set { useresignatureid = value; }
        }

        public string UserDefaultImageViewUrl
        {
            get { return userdefaultimageviewurl; }
            set { userdefaultimageviewurl = value; }
        }

        public string UserESignatureViewUrl
        {
            get { return useresignatureviewurl; }
            set { useresignatureviewurl = value; }
        }


    }
}
