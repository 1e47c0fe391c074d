/*
 * Holds one row of an employee transfer report as plain mutable state. It carries the transfer's
 * own numbers, dates and type, then the employee's current organisational assignments as id, code
 * and name triples. A parallel set of Prev-prefixed triples, some personal and service details,
 * and lists of addon field names and values follow. Every property in this file is a direct
 * get/set over its private field, with no validation, conversion or cross-field logic, so keeping
 * paired values consistent is up to whoever fills the object. EmployeeAddonDetailsDTO and
 * AddonObjectTypeDTO, declared below, are element types of two of the report row's lists.
 */
using Evrenia.DevadminDAL.DTO.Base;
using System;
using System.Collections.Generic;

namespace Evrenia.PayrollDAL.DTO.Employee
{
    /// <summary>
    /// Derives from ReportPaginationDTO, so rows can be passed wherever that base type is expected.
    /// No constructor is declared, so a new instance starts with empty addon lists, null strings,
    /// zero ints and DateTime.MinValue in every DateTime field.
    /// </summary>
    public class EmployeeTransferReportDTO : ReportPaginationDTO
    {
        #region Private Members
        /// <summary>
        /// Starts as an empty List, so reading OuAddonDetailsDTO on a fresh instance gives an empty
        /// collection rather than null. The setter replaces the reference outright, so assigning
        /// null makes later reads return null.
        /// </summary>
        private IList<OuAddonDetailsDTO> ouaddondetailsdtos = new List<OuAddonDetailsDTO>();
        /// <summary>
        /// Same empty-list start and replace-on-set behaviour as the OU list. Each element carries
        /// its own EmployeeId, which nothing here compares with this row's employeeid.
        /// </summary>
        private IList<EmployeeAddonDetailsDTO> employeeaddondetailsdtos = new List<EmployeeAddonDetailsDTO>();
        /// <summary>
        /// Typed as List rather than IList like the two detail collections above, so callers get
        /// List-only methods such as AddRange and Sort without a cast. Its elements hold a field
        /// name only, with no value.
        /// </summary>
        private List<AddonObjectTypeDTO> employeeaddonfields = new List<AddonObjectTypeDTO>();
        /// <summary>
        /// OU counterpart of employeeaddonfields, with the same empty-list start and the same
        /// replace-on-set behaviour.
        /// </summary>
        private List<AddonObjectTypeDTO> ouaddonfields = new List<AddonObjectTypeDTO>();
        /// <summary>
        /// Each attribute in this block is stored as an int id plus a code string and a name
        /// string, all set separately. A caller changing only the id leaves the old code and name
        /// in place, so the three would then describe different records.
        /// </summary>
        private int biztransactiontypeid;
        private string biztransactiontypecode;
        private string biztransactiontypename;
        private int transferid;
        private string transfernumber;
        /// <summary>
        /// Each transfer-level date is kept twice, as a DateTime and as a separately assigned
        /// string. Setting transferdate through its property leaves transferdatestringformat
        /// untouched, so a row filled only with the DateTime reports null for the string form.
        /// </summary>
        private DateTime transferdate;
        private string transferdatestringformat;
        private string referencenumber;
        private DateTime referencedate;
        private string referencedatestringformat;
        /// <summary>
        /// DateTime is a value type, so an unset effectivefrom reads as DateTime.MinValue rather
        /// than null. Code that needs to recognise "no date" has to test for that value.
        /// </summary>
        private DateTime effectivefrom;
        private string effectivefromstringformat;
        private string transfertypecode;
        private string transfertypename;
        private string remarks;
        /// <summary>
        /// Free text: no set of allowed status values is enforced here, and comparisons against it
        /// are ordinary string comparisons.
        /// </summary>
        private string status;
        private int locationid;
        private string locationcode;
        private string locationname;
        /// <summary>
        /// Each EmployeeAddonDetailsDTO in the list above carries its own EmployeeId as well; no
        /// code in this class ties those entries to this field.
        /// </summary>
        private int employeeid;
        private string employeecode;
        private string employeename;
        private int ouid;
        private string oucode;
        private string ouname;
        private int departmentid;
        private string departmentcode;
        private string departmentname;
        private int designationid;
        private string designationcode;
        private string designationname;
        private int gradeid;
        private string gradecode;
        private string gradename;
        private int resourcetypeid;
        private string resourcetypecode;
        private string resourcetypename;
        private int employeetypeid;
        private string employeetypecode;
        private string employeetypename;
        private int stafftypeid;
        private string stafftypecode;
        private string stafftypename;
        private int paygroupid;
        private string paygroupcode;
        private string paygroupname;
        private int worktypeid;
        private string worktypecode;
        private string worktypename;
        private int segmentid;
        private string segmentcode;
        private string segmentname;
        private int unitid;
        private string unitcode;
        private string unitname;
        private int reportingid;
        private string reportingcode;
        private string reportingname;

        /// <summary>
        /// The Prev-prefixed fields mirror the current assignment fields one for one, from location
        /// through reporting. The class never copies current values into them, so unless written, a
        /// Prev id reads 0 and its code and name read null, even for an attribute that did not
        /// change.
        /// </summary>
        private int prevlocationid;
        private string prevlocationcode;
        private string prevlocationname;
        private int prevouid;
        private string prevoucode;
        private string prevouname;
        private int prevdepartmentid;
        private string prevdepartmentcode;
        private string prevdepartmentname;
        private int prevdesignationid;
        private string prevdesignationcode;
        private string prevdesignationname;
        private int prevgradeid;
        private string prevgradecode;
        private string prevgradename;
        private int prevresourcetypeid;
        private string prevresourcetypecode;
        private string prevresourcetypename;
        private int prevemployeetypeid;
        private string prevemployeetypecode;
        private string prevemployeetypename;
        private int prevstafftypeid;
        private string prevstafftypecode;
        private string prevstafftypename;
        private int prevpaygroupid;
        private string prevpaygroupcode;
        private string prevpaygroupname;
        private int prevworktypeid;
        private string prevworktypecode;
        private string prevworktypename;
        private int prevsegmentid;
        private string prevsegmentcode;
        private string prevsegmentname;
        private int prevunitid;
        private string prevunitcode;
        private string prevunitname;
        private int prevreportingid;
        private string prevreportingcode;
        private string prevreportingname;
        /// <summary>
        /// noticeperiod and trainingperiod are plain ints with no unit recorded in this class.
        /// confirmationdate has no string twin, unlike the transfer, reference and effective dates.
        /// </summary>
        private int noticeperiod;
        private int trainingperiod;
        private DateTime confirmationdate;
        /// <summary>
        /// Salary grade is held as code and name only, with no id, and is stored independently of
        /// the gradeid, gradecode and gradename triple above.
        /// </summary>
        private string salarygradecode;
        private string salarygradename;
        private string lineremarks;
        private string line1;
        private string line2;
        private string line3;
        private string salutation;
        private string sex;
        private string zipcode;
        /// <summary>
        /// dob and doj follow the same DateTime-plus-string pattern as the transfer dates. Their
        /// string companions use the names stringdob and stringdoj rather than a StringFormat
        /// suffix.
        /// </summary>
        private DateTime dob;
        private DateTime doj;
        private string stringdob;
        private string stringdoj;
        private string fathername;
        private string spousename;
        /// <summary>
        /// Two separate ints, not derived here from doj or any other date. Months are not carried
        /// over into years, so a value of 14 stays 14 unless the caller normalises it.
        /// </summary>
        private int numberofyears;
        private int numberofmonth;
        private string qualification;

        #endregion

        #region Public Properties
        /// <summary>
        /// Every property in this region is a pass-through to its field: the getter returns exactly
        /// the last assigned value, and the setter does no validation, trimming or conversion.
        /// </summary>
        public int BizTransactionTypeId
        {
            get { return biztransactiontypeid; }
            set { biztransactiontypeid = value; }
        }
        public string BizTransactionTypeCode
        {
            get { return biztransactiontypecode; }
            set { biztransactiontypecode = value; }
        }
        public string BizTransactionTypeName
        {
            get { return biztransactiontypename; }
            set { biztransactiontypename = value; }
        }

        public int TransferId
        {
            get { return transferid; }
            set { transferid = value; }
        }
        public string TransferNumber
        {
            get { return transfernumber; }
            set { transfernumber = value; }
        }
        /// <summary>
        /// Assigning TransferDate does not refresh TransferDateStringFormat. For example, a row
        /// where only TransferDate is set still returns null from TransferDateStringFormat, so
        /// callers that display the string must fill both.
        /// </summary>
        public DateTime TransferDate
        {
            get { return transferdate; }
            set { transferdate = value; }
        }
        public string TransferDateStringFormat
        {
            get { return transferdatestringformat; }
            set { transferdatestringformat = value; }
        }
        public string ReferenceNumber
        {
            get { return referencenumber; }
            set { referencenumber = value; }
        }
        /// <summary>
        /// ReferenceDate and ReferenceDateStringFormat are stored separately, like the transfer
        /// date pair. If only one is updated, the two can disagree.
        /// </summary>
        public DateTime ReferenceDate
        {
            get { return referencedate; }
            set { referencedate = value; }
        }
        public string ReferenceDateStringFormat
        {
            get { return referencedatestringformat; }
            set { referencedatestringformat = value; }
        }
        /// <summary>
        /// An EffectiveFrom that was never assigned returns DateTime.MinValue, so comparing with
        /// default(DateTime) is how an unset value shows up.
        /// </summary>
        public DateTime EffectiveFrom
        {
            get { return effectivefrom; }
            set { effectivefrom = value; }
        }
        public string EffectiveFromStringFormat
        {
            get { return effectivefromstringformat; }
            set { effectivefromstringformat = value; }
        }
        public string TransferTypeCode
        {
            get { return transfertypecode; }
            set { transfertypecode = value; }
        }
        public string TransferTypeName
        {
            get { return transfertypename; }
            set { transfertypename = value; }
        }
        public string Remarks
        {
            get { return remarks; }
            set { remarks = value; }
        }
        public string Status
        {
            get { return status; }
            set { status = value; }
        }

        public int LocationId
        {
            get { return locationid; }
            set { locationid = value; }
        }
        public string LocationCode
        {
            get { return locationcode; }
            set { locationcode = value; }
        }
        public string LocationName
        {
            get { return locationname; }
            set { locationname = value; }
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
        public string EmployeeName
        {
            get { return employeename; }
            set { employeename = value; }
        }

        public int OUId
        {
            get { return ouid; }
            set { ouid = value; }
        }
        /// <summary>
        /// The property is named OUcode, with a lowercase c, unlike OUName. C# identifiers are
        /// case-sensitive, so code that refers to it by name string, such as reflection lookups,
        /// must use this exact spelling.
        /// </summary>
        public string OUcode
        {
            get { return oucode; }
            set { oucode = value; }
        }
        public string OUName
        {
            get { return ouname; }
            set { ouname = value; }
        }

        public int DepartmentId
        {
            get { return departmentid; }
            set { departmentid = value; }
        }
        public string DepartmentCode
        {
            get { return departmentcode; }
            set { departmentcode = value; }
        }
        public string DepartmentName
        {
            get { return departmentname; }
            set { departmentname = value; }
        }

        public int DesignationId
        {
            get { return designationid; }
            set { designationid = value; }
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

        public int GradeId
        {
            get { return gradeid; }
            set { gradeid = value; }
        }
        public string GradeCode
        {
            get { return gradecode; }
            set { gradecode = value; }
        }
        public string GradeName
        {
            get { return gradename; }
            set { gradename = value; }
        }

        public int EmployeeTypeId
        {
            get { return employeetypeid; }
            set { employeetypeid = value; }
        }
        public string EmployeeTypeCode
        {
            get { return employeetypecode; }
            set { employeetypecode = value; }
        }
        public string EmployeeTypeName
        {
            get { return employeetypename; }
            set { employeetypename = value; }
        }

        public int ResourceTypeId
        {
            get { return resourcetypeid; }
            set { resourcetypeid = value; }
        }
        public string ResourceTypeCode
        {
            get { return resourcetypecode; }
            set { resourcetypecode = value; }
        }
        public string ResourceTypeName
        {
            get { return resourcetypename; }
            set { resourcetypename = value; }
        }

        public int StaffTypeId
        {
            get { return stafftypeid; }
            set { stafftypeid = value; }
        }
        public string StaffTypeCode
        {
            get { return stafftypecode; }
            set { stafftypecode = value; }
        }
        public string StaffTypeName
        {
            get { return stafftypename; }
            set { stafftypename = value; }
        }

        public int PayGroupId
        {
            get { return paygroupid; }
            set { paygroupid = value; }
        }
        public string PayGroupCode
        {
            get { return paygroupcode; }
            set { paygroupcode = value; }
        }
        public string PayGroupName
        {
            get { return paygroupname; }
            set { paygroupname = value; }
        }

        public int WorkTypeId
        {
            get { return worktypeid; }
            set { worktypeid = value; }
        }
        public string WorkTypeCode
        {
            get { return worktypecode; }
            set { worktypecode = value; }
        }
        public string WorkTypeName
        {
            get { return worktypename; }
            set { worktypename = value; }
        }

        public int SegmentId
        {
            get { return segmentid; }
            set { segmentid = value; }
        }
        /// <summary>
        /// Segmentcode uses a lowercase c, unlike SegmentName, so name-based references must match
        /// this exact casing.
        /// </summary>
        public string Segmentcode
        {
            get { return segmentcode; }
            set { segmentcode = value; }
        }
        public string SegmentName
        {
            get { return segmentname; }
            set { segmentname = value; }
        }

        public int UnitId
        {
            get { return unitid; }
            set { unitid = value; }
        }
        public string UnitCode
        {
            get { return unitcode; }
            set { unitcode = value; }
        }
        public string UnitName
        {
            get { return unitname; }
            set { unitname = value; }
        }

        public int ReportingId
        {
            get { return reportingid; }
            set { reportingid = value; }
        }
        public string ReportingCode
        {
            get { return reportingcode; }
            set { reportingcode = value; }
        }
        public string ReportingName
        {
            get { return reportingname; }
            set { reportingname = value; }
        }

        /// <summary>
        /// This property begins the previous-assignment properties, which pair one for one with the
        /// current ones above. Reading a Prev value that was never set gives 0 for an id and null
        /// for a code or name.
        /// </summary>
        public int PrevLocationId
        {
            get { return prevlocationid; }
            set { prevlocationid = value; }
        }
        public string PrevLocationCode
        {
            get { return prevlocationcode; }
            set { prevlocationcode = value; }
        }
        public string PrevLocationName
        {
            get { return prevlocationname; }
            set { prevlocationname = value; }
        }

        public int PrevOUId
        {
            get { return prevouid; }
            set { prevouid = value; }
        }
        /// <summary>
        /// PrevOUcode keeps the same lowercase c as OUcode, so name-based references must match
        /// that casing.
        /// </summary>
        public string PrevOUcode
        {
            get { return prevoucode; }
            set { prevoucode = value; }
        }
        public string PrevOUName
        {
            get { return prevouname; }
            set { prevouname = value; }
        }

        public int PrevDepartmentId
        {
            get { return prevdepartmentid; }
            set { prevdepartmentid = value; }
        }
        public string PrevDepartmentCode
        {
            get { return prevdepartmentcode; }
            set { prevdepartmentcode = value; }
        }
        public string PrevDepartmentName
        {
            get { return prevdepartmentname; }
            set { prevdepartmentname = value; }
        }

        public int PrevDesignationId
        {
            get { return prevdesignationid; }
            set { prevdesignationid = value; }
        }
        public string PrevDesignationCode
        {
            get { return prevdesignationcode; }
            set { prevdesignationcode = value; }
        }
        public string PrevDesignationName
        {
            get { return prevdesignationname; }
            set { prevdesignationname = value; }
        }

        public int PrevGradeId
        {
            get { return prevgradeid; }
            set { prevgradeid = value; }
        }
        public string PrevGradeCode
        {
            get { return prevgradecode; }
            set { prevgradecode = value; }
        }
        public string PrevGradeName
        {
            get { return prevgradename; }
            set { prevgradename = value; }
        }

        public int PrevEmployeeTypeId
        {
            get { return prevemployeetypeid; }
            set { prevemployeetypeid = value; }
        }
        public string PrevEmployeeTypeCode
        {
            get { return prevemployeetypecode; }
            set { prevemployeetypecode = value; }
        }
        public string PrevEmployeeTypeName
        {
            get { return prevemployeetypename; }
            set { prevemployeetypename = value; }
        }

        public int PrevResourceTypeId
        {
            get { return prevresourcetypeid; }
            set { prevresourcetypeid = value; }
        }
        public string PrevResourceTypeCode
        {
            get { return prevresourcetypecode; }
            set { prevresourcetypecode = value; }
        }
        public string PrevResourceTypeName
        {
            get { return prevresourcetypename; }
            set { prevresourcetypename = value; }
        }

        public int PrevStaffTypeId
        {
            get { return prevstafftypeid; }
            set { prevstafftypeid = value; }
        }
        public string PrevStaffTypeCode
        {
            get { return prevstafftypecode; }
            set { prevstafftypecode = value; }
        }
        public string PrevStaffTypeName
        {
            get { return prevstafftypename; }
            set { prevstafftypename = value; }
        }

        public int PrevPayGroupId
        {
            get { return prevpaygroupid; }
            set { prevpaygroupid = value; }
        }
        public string PrevPayGroupCode
        {
            get { return prevpaygroupcode; }
            set { prevpaygroupcode = value; }
        }
        public string PrevPayGroupName
        {
            get { return prevpaygroupname; }
            set { prevpaygroupname = value; }
        }

        public int PrevWorkTypeId
        {
            get { return prevworktypeid; }
            set { prevworktypeid = value; }
        }
        public string PrevWorkTypeCode
        {
            get { return prevworktypecode; }
            set { prevworktypecode = value; }
        }
        public string PrevWorkTypeName
        {
            get { return prevworktypename; }
            set { prevworktypename = value; }
        }

        public int PrevSegmentId
        {
            get { return prevsegmentid; }
            set { prevsegmentid = value; }
        }
        /// <summary>
        /// PrevSegmentcode keeps the lowercase c of Segmentcode.
        /// </summary>
        public string PrevSegmentcode
        {
            get { return prevsegmentcode; }
            set { prevsegmentcode = value; }
        }
        public string PrevSegmentName
        {
            get { return prevsegmentname; }
            set { prevsegmentname = value; }
        }

        public int PrevUnitId
        {
            get { return prevunitid; }
            set { prevunitid = value; }
        }
        public string PrevUnitCode
        {
            get { return prevunitcode; }
            set { prevunitcode = value; }
        }
        public string PrevUnitName
        {
            get { return prevunitname; }
            set { prevunitname = value; }
        }

        public int PrevReportingId
        {
            get { return prevreportingid; }
            set { prevreportingid = value; }
        }
        public string PrevReportingCode
        {
            get { return prevreportingcode; }
            set { prevreportingcode = value; }
        }
        public string PrevReportingName
        {
            get { return prevreportingname; }
            set { prevreportingname = value; }
        }
        /// <summary>
        /// LineRemarks is stored apart from Remarks; the class never combines or copies one into
        /// the other.
        /// </summary>
        public string LineRemarks
        {
            get { return lineremarks; }
            set { lineremarks = value; }
        }
        /// <summary>
        /// Line1, Line2 and Line3 are three independent strings; no length limit, trimming or
        /// joining is applied here.
        /// </summary>
        public string Line1
        {
            get { return line1; }
            set { line1 = value; }
        }
        public string Line2
        {
            get { return line2; }
            set { line2 = value; }
        }
        public string Line3
        {
            get { return line3; }
            set { line3 = value; }
        }
        public string Sex
        {
            get { return sex; }
            set { sex = value; }
        }
        public string Salutation
        {
            get { return salutation; }
            set { salutation = value; }
        }
        public string ZIPCode
        {
            get { return zipcode; }
            set { zipcode = value; }
        }

        /// <summary>
        /// DOB and StringDOB are not linked. Assigning DOB leaves StringDOB as it was, so a row
        /// where only DOB is set shows a null StringDOB; DOJ and StringDOJ behave the same way.
        /// </summary>
        public DateTime DOB
        {
            get { return dob; }
            set { dob = value; }
        }
        public string StringDOB
        {
            get { return stringdob; }
            set { stringdob = value; }
        }
        public DateTime DOJ
        {
            get { return doj; }
            set { doj = value; }
        }

        public string StringDOJ
        {
            get { return stringdoj; }
            set { stringdoj = value; }
        }

        /// <summary>
        /// NumberofYears and NumberOfMonth differ in the capitalisation of "of". Any binding by
        /// property name must use each spelling exactly.
        /// </summary>
        public int NumberofYears
        {
            get { return numberofyears; }
            set { numberofyears = value; }
        }
        public int NumberOfMonth
        {
            get { return numberofmonth; }
            set { numberofmonth = value; }
        }
        public string Qualification
        {
            get { return qualification; }
            set { qualification = value; }
        }
        public string FatherName
        {
            get { return fathername; }
            set { fathername = value; }
        }

        public string SpouseName
        {
            get { return spousename; }
            set { spousename = value; }
        }
        /// <summary>
        /// NoticePeriod and TrainingPeriod accept any int, including zero and negatives; no range
        /// is enforced.
        /// </summary>
        public int NoticePeriod
        {
            get { return noticeperiod; }
            set { noticeperiod = value; }
        }
        public int TrainingPeriod
        {
            get { return trainingperiod; }
            set { trainingperiod = value; }
        }
        /// <summary>
        /// ConfirmationDate has no string companion, so any text form of it must be produced by the
        /// caller, and an unset value reads as DateTime.MinValue.
        /// </summary>
        public DateTime ConfirmationDate
        {
            get { return confirmationdate; }
            set { confirmationdate = value; }
        }
        public string SalaryGradeCode
        {
            get { return salarygradecode; }
            set { salarygradecode = value; }
        }
        public string SalaryGradeName
        {
            get { return salarygradename; }
            set { salarygradename = value; }
        }

        /// <summary>
        /// This property has the same name as its element type; C# allows this and resolves the
        /// simple name by context. Assigning a new list replaces the one made by the field
        /// initialiser, and this object no longer refers to the old one.
        /// </summary>
        public IList<OuAddonDetailsDTO> OuAddonDetailsDTO
        {
            get { return ouaddondetailsdtos; }
            set { ouaddondetailsdtos = value; }
        }

        /// <summary>
        /// The employee property name is plural, EmployeeAddonDetailsDTOs, while the OU one is not,
        /// so callers must use each name exactly.
        /// </summary>
        public IList<EmployeeAddonDetailsDTO> EmployeeAddonDetailsDTOs
        {
            get { return employeeaddondetailsdtos; }
            set { employeeaddondetailsdtos = value; }
        }
        /// <summary>
        /// The getter hands out the backing List itself, so adding to or clearing the returned list
        /// changes this object's contents directly.
        /// </summary>
        public List<AddonObjectTypeDTO> EmployeeAddonFields
        {
            get { return employeeaddonfields; }
            set { employeeaddonfields = value; }
        }
        /// <summary>
        /// Returns the same List instance on every read until reassigned, so changes made through
        /// one reference are seen by every holder of this object.
        /// </summary>
        public List<AddonObjectTypeDTO> OuAddonFields
        {
            get { return ouaddonfields; }
            set { ouaddonfields = value; }
        }
        #endregion
    }

    /// <summary>
    /// Holds one addon name/value pair together with an EmployeeId. With no constructor, FieldName
    /// and FieldValue start null and EmployeeId starts at 0.
    /// </summary>
    public class EmployeeAddonDetailsDTO
    {
        #region private Members

        private string fieldname;
        /// <summary>
        /// The value is a string whatever the field's underlying kind, so numbers or dates must be
        /// formatted by whoever sets it and parsed by whoever reads it.
        /// </summary>
        private string fieldvalue;

        /// <summary>
        /// Because each pair carries its own employee id, one list can mix pairs from several
        /// employees. The class does no grouping or de-duplication, so two pairs with the same
        /// EmployeeId and FieldName can coexist.
        /// </summary>
        private int employeeid;
        #endregion

        #region public Properties


        public string FieldName
        {
            get { return fieldname; }
            set { fieldname = value; }
        }
        public string FieldValue
        {
            get { return fieldvalue; }
            set { fieldvalue = value; }
        }

        public int EmployeeId
        {
            get { return employeeid; }
            set { employeeid = value; }
        }
        #endregion
    }

    /// <summary>
    /// Wraps a single FieldName string with no value and no owner id, unlike
    /// EmployeeAddonDetailsDTO. It is the element type of EmployeeAddonFields and OuAddonFields.
    /// </summary>
    public class AddonObjectTypeDTO
    {
        #region private Members

        private string fieldname;

        #endregion

        #region public Properties

        public string FieldName
        {
            get { return fieldname; }
            set { fieldname = value; }
        }

        #endregion
    }
}
