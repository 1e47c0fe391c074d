/*
 * Holds one employee working record. It covers the employee, a from/to date span, and the
 * department, designation, location, grade, reporting person, resource, employee and staff types,
 * group, work type, segment, unit and organisational unit that apply in that span. Each reference
 * is kept three ways, as an id, a code and a name, and every property passes straight through to
 * its field with no checks. Field initializers set the starting state: most reference ids begin at
 * -1, one byte flag begins at 1, and two dates begin at today and at a far-future date. Everything
 * else keeps the language default.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.EmployeeWorking
{
    public class EmployeeWorkingDTO
    {
        #region Variables
        private int employeeworkingid;
        /// <summary>
        /// Reference ids in this class start at -1 rather than 0, so a new object holds -1 in each
        /// of them; of the reference ids, only resourcetypeid is left at the default 0.
        /// </summary>
        private int employeeid = -1;
        private string employeecode;
        private string employeename;
        /// <summary>
        /// DateOfJoining and DateOfResignation have no initializer, so they start at
        /// DateTime.MinValue. They are separate fields from EmployeeWorkingDateOfJoining and
        /// EmployeeWorkingDateOfResignation further down, so setting one pair leaves the other
        /// unchanged.
        /// </summary>
        private DateTime dateofjoining;
        private DateTime dateofresignation;
        /// <summary>
        /// The serial number is an Int16, so the largest value it can hold is 32767.
        /// </summary>
        private Int16 employeeworkingslno;
        /// <summary>
        /// The from and to dates have no initializer and start at DateTime.MinValue; nothing in the
        /// class checks that the from date is not after the to date.
        /// </summary>
        private DateTime employeeworkingfromdate;
        private DateTime employeeworkingtodate;
        private int departmentid = -1;
        private string departmentcode;
        private string departmentname;
        private int designationid = -1;
        private string designationcode;
        private string designationname;
        private int locationid = -1;
        private string locationcode;
        private string locationname;
        private int gradeid = -1;
        private string gradecode;
        private string gradename;
        private int reportingtoid = -1;
        private string reportingtocode;
        private string reportingtoname;
        private int employeetypeid = -1;
        private string employeetypecode;
        private string employeetypename;
        private int stafftypeid = -1;
        private string stafftypecode;
        private string stafftypename;
        private int employeegroupid = -1;
        private string employeegroupcode;
        private string employeegroupname;
        private int worktypeid = -1;
        private string worktypecode;
        private string worktypename;
        private int segmentid = -1;
        private string segmentcode;
        private string segmentname;
        private int unitid = -1;
        private string unitcode;
        private string unitname;
        private int ouid = -1;
        private string oucode;
        private string ouname; 
        /// <summary>
        /// This byte flag starts at 1 rather than 0, so a new object carries 1 here until a caller
        /// sets another value.
        /// </summary>
        private Byte employeeworkingispostingrequired = 1;
        /// <summary>
        /// Midnight of the current day, with the time dropped. The date is taken when the object is
        /// created, not when it is saved.
        /// </summary>
        private DateTime employeeworkingdateofjoining = DateTime.SpecifyKind(DateTime.Today, DateTimeKind.Unspecified);
        /// <summary>
        /// Far-future date marking a row with no resignation.
        /// </summary>
        private DateTime employeeworkingdateofresignation = new DateTime(9999, 12, 31);
        /// <summary>
        /// The probation start date has no initializer and starts at DateTime.MinValue.
        /// </summary>
        private DateTime probationstartdate;
        private int resourcetypeid;
        private string resourcetypecode;
        private string resourcetypename;
        #endregion

        #region Properties
        /// <summary>
        /// Every property below reads and writes its backing field directly, so a value is returned
        /// exactly as it was set, including null strings and any date.
        /// </summary>
        public int EmployeeWorkingId { get { return employeeworkingid; } set { employeeworkingid = value; } }
        public int EmployeeId { get { return employeeid; } set { employeeid = value; } }
        public string EmployeeCode { get { return employeecode; } set { employeecode = value; } }
        public string EmployeeName { get { return employeename; } set { employeename = value; } }
        public DateTime DateOfJoining { get { return dateofjoining; } set { dateofjoining = value; } }
        public DateTime DateOfResignation { get { return dateofresignation; } set { dateofresignation = value; } }
        public DateTime ProbationStartDate { get { return probationstartdate; } set { probationstartdate = value; } }
        public Int16 EmployeeWorkingSlNo { get { return employeeworkingslno; } set { employeeworkingslno = value; } }
        public DateTime EmployeeWorkingFromDate { get { return employeeworkingfromdate; } set { employeeworkingfromdate = value; } }
        public DateTime EmployeeWorkingToDate { get { return employeeworkingtodate; } set { employeeworkingtodate = value; } }
        public int DepartmentId { get { return departmentid; } set { departmentid = value; } }
        public string DepartmentCode { get { return departmentcode; } set { departmentcode = value; } }
        public string DepartmentName { get { return departmentname; } set { departmentname = value; } }
        public int DesignationId { get { return designationid; } set { designationid = value; } }
        public string DesignationCode { get { return designationcode; } set { designationcode = value; } }
        public string DesignationName { get { return designationname; } set { designationname = value; } }
        public int LocationId { get { return locationid; } set { locationid = value; } }
        public string LocationCode { get { return locationcode; } set { locationcode = value; } }
        public string LocationName { get { return locationname; } set { locationname = value; } }
        public int GradeId { get { return gradeid; } set { gradeid = value; } }
        public string GradeCode { get { return gradecode; } set { gradecode = value; } }
        public string GradeName { get { return gradename; } set { gradename = value; } }
        public int ReportingToId { get { return reportingtoid; } set { reportingtoid = value; } }
        public string ReportingToCode { get { return reportingtocode; } set { reportingtocode = value; } }
        public string ReportingToName { get { return reportingtoname; } set { reportingtoname = value; } }
        public int ResourceTypeId { get { return resourcetypeid; } set { resourcetypeid = value; } }
        public string ResourceTypeCode { get { return resourcetypecode; } set { resourcetypecode = value; } }
        public string ResourceTypeName { get { return resourcetypename; } set { resourcetypename = value; } }
        public int EmployeeTypeId { get { return employeetypeid; } set { employeetypeid = value; } }
        public string EmployeeTypeCode { get { return employeetypecode; } set { employeetypecode = value; } }
        public string EmployeeTypeName { get { return employeetypename; } set { employeetypename = value; } }
        public int StaffTypeId { get { return stafftypeid; } set { stafftypeid = value; } }
        public string StaffTypeCode { get { return stafftypecode; } set { stafftypecode = value; } }
        public string StaffTypeName { get { return stafftypename; } set { stafftypename = value; } }
        public int EmployeeGroupId { get { return employeegroupid; } set { employeegroupid = value; } }
        public string EmployeeGroupCode { get { return employeegroupcode; } set { employeegroupcode = value; } }
        public string EmployeeGroupName { get { return employeegroupname; } set { employeegroupname = value; } }
        public int WorkTypeId { get { return worktypeid; } set { worktypeid = value; } }
        public string WorkTypeCode { get { return worktypecode; } set { worktypecode = value; } }
        public string WorkTypeName { get { return worktypename; } set { worktypename = value; } }
        public int SegmentId { get { return segmentid; } set { segmentid = value; } }
        public string SegmentCode { get { return segmentcode; } set { segmentcode = value; } }
        public string SegmentName { get { return segmentname; } set { segmentname = value; } }
        public int UnitId { get { return unitid; } set { unitid = value; } }
        public string UnitCode { get { return unitcode; } set { unitcode = value; } }
        public string UnitName { get { return unitname; } set { unitname = value; } }
        public int OUId { get { return ouid; } set { ouid = value; } }
        public string OUCode { get { return oucode; } set { oucode = value; } }
        public string OUName { get { return ouname; } set { ouname = value; } }
        public Byte EmployeeWorkingIsPostingRequired { get { return employeeworkingispostingrequired; } set { employeeworkingispostingrequired = value; } }
        /// <summary>
        /// The default is captured separately for each object, so two objects built on either side
        /// of midnight start with dates one day apart unless a caller sets this.
        /// </summary>
        public DateTime EmployeeWorkingDateOfJoining { get { return employeeworkingdateofjoining; } set { employeeworkingdateofjoining = value; } }
        /// <summary>
        /// If left unset, this returns 31 December 9999 with Kind Unspecified, while
        /// DateOfResignation left unset returns DateTime.MinValue, so the two resignation
        /// properties hold different values on an untouched object.
        /// </summary>
        public DateTime EmployeeWorkingDateOfResignation { get { return employeeworkingdateofresignation; } set { employeeworkingdateofresignation = value; } }
        #endregion
    }
}
