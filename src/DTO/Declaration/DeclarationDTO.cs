/*
 * Carries one employee's declaration for one period between the data layer and its callers. It
 * holds employee, department and period identity and display fields, byte-coded plan, lock and
 * overall status values, audit ids and times, and prior-salary figures. It also holds the list of
 * DeclarationDetailDTO lines that make up the declaration. Each property passes straight through
 * to its backing field with no checks, so whatever a caller sets is stored and returned unchanged,
 * including null strings, negative amounts or out-of-order dates. Detail lines point back to the
 * header only through their own DeclarationId, which this class never keeps in step with its own.
 */
namespace Evrenia.PayrollDAL.DTO.Declaration
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Summary description for DeclarationDTO.
    /// </summary>
    public class DeclarationDTO
    {
        #region Declarations
        private int declarationid;
        private int employeeid;
        private string employeecode;
        private string employeename;
        /// <summary>
        /// Starts at -1 rather than the int default of 0, so a fresh instance reads -1 until a
        /// department is assigned, and a test for 0 will not match an unset department.
        /// </summary>
        private int departmentid = -1;
        private int periodid;
        private string periodcode;
        private string periodname;
        /// <summary>
        /// Both period dates, like every DateTime field here without an initializer, hold
        /// DateTime.MinValue until set, and nothing checks that the from date comes before the to
        /// date.
        /// </summary>
        private DateTime periodfromdate;
        private DateTime periodtodate;
        /// <summary>
        /// The plan number and the status fields are bytes, so they accept only 0 to 255 and start
        /// at 0 on a new instance.
        /// </summary>
        private byte declarationplannumber;
        private DateTime declarationsubmittedon;
        private byte declarationplanstatus;
        private DateTime declarationplandate;
        /// <summary>
        /// Remarks start as an empty string, unlike the code and name strings, which start null.
        /// </summary>
        private string declarationremarks = "";
        private byte declarationlockstatus;
        /// <summary>
        /// The detail list is created for each instance and starts empty, so lines can be added to
        /// a new header without a null check.
        /// </summary>
        private List<DeclarationDetailDTO> declarationdetailarray = new List<DeclarationDetailDTO>();
        private byte declarationstatus;
        /// <summary>
        /// Version is a short, so it tops out at 32767 and starts at 0.
        /// </summary>
        private short declarationversion;
        private int declarationcreatedbyid;
        private DateTime declarationcreatedon;
        private int declarationmodifiedbyid;
        private DateTime declarationmodifiedon;
        private string departmentcode;
        private string departmentname;
        /// <summary>
        /// Calculation method defaults to 1. The education and hostel counts and the four
        /// previous-amount fields default to 0, the same value the language would give them without
        /// an initializer.
        /// </summary>
        private byte declarationcalculationmethod = 1;
        private byte declarationnoofeducation = 0;
        private byte declarationnoofhostel = 0;
        private double declarationprevioussalary = 0;
        private double declarationprevioustds = 0;
        private double declarationpreviouspt = 0;
        private double declarationpreviouspf = 0;
        #endregion
        #region Properties
        public int DeclarationId
        {
            get { return declarationid; }
            set { declarationid = value; }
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
        public int PeriodId
        {
            get { return periodid; }
            set { periodid = value; }
        }
        public string PeriodCode
        {
            get { return periodcode; }
            set { periodcode = value; }
        }
        public string PeriodName
        {
            get { return periodname; }
            set { periodname = value; }
        }
        public DateTime PeriodFromDate
        {
            get { return periodfromdate; }
            set { periodfromdate = value; }
        }
        public DateTime PeriodToDate
        {
            get { return periodtodate; }
            set { periodtodate = value; }
        }
        public byte DeclarationPlanNumber
        {
            get { return declarationplannumber; }
            set { declarationplannumber = value; }
        }
        public DateTime DeclarationSubmittedOn
        {
            get { return declarationsubmittedon; }
            set { declarationsubmittedon = value; }
        }
        public byte DeclarationPlanstatus
        {
            get { return declarationplanstatus; }
            set { declarationplanstatus = value; }
        }
        public DateTime DeclarationPlanDate
        {
            get { return declarationplandate; }
            set { declarationplandate = value; }
        }
        public string DeclarationRemarks
        {
            get { return declarationremarks; }
            set { declarationremarks = value; }
        }
        public byte DeclarationLockStatus
        {
            get { return declarationlockstatus; }
            set { declarationlockstatus = value; }
        }
        /// <summary>
        /// The getter returns the list instance itself, so adding to or removing from the returned
        /// list changes this declaration. The setter replaces the list outright and accepts null,
        /// after which the getter returns null.
        /// </summary>
        public List<DeclarationDetailDTO> DeclarationDetailArray
        {
            get { return declarationdetailarray; }
            set { declarationdetailarray = value; }
        }
        public byte DeclarationStatus
        {
            get { return declarationstatus; }
            set { declarationstatus = value; }
        }
        public short DeclarationVersion
        {
            get { return declarationversion; }
            set { declarationversion = value; }
        }
        public int DeclarationCreatedById
        {
            get { return declarationcreatedbyid; }
            set { declarationcreatedbyid = value; }
        }
        public DateTime DeclarationCreatedOn
        {
            get { return declarationcreatedon; }
            set { declarationcreatedon = value; }
        }
        public int DeclarationModifiedById
        {
            get { return declarationmodifiedbyid; }
            set { declarationmodifiedbyid = value; }
        }
        public DateTime DeclarationModifiedOn
        {
            get { return declarationmodifiedon; }
            set { declarationmodifiedon = value; }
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
        public byte DeclarationCalculationMethod
        {
            get { return declarationcalculationmethod; }
            set { declarationcalculationmethod = value; }
        }
        public byte DeclarationNoOfEducation
        {
            get { return declarationnoofeducation; }
            set { declarationnoofeducation = value; }
        }
        public byte DeclarationNoOfHostel
        {
            get { return declarationnoofhostel; }
            set { declarationnoofhostel = value; }
        }
        public double DeclarationPreviousSalary
        {
            get { return declarationprevioussalary; }
            set { declarationprevioussalary = value; }
        }
        public double DeclarationPreviousTDS
        {
            get { return declarationprevioustds; }
            set { declarationprevioustds = value; }
        }
        public double DeclarationPreviousPT
        {
            get { return declarationpreviouspt; }
            set { declarationpreviouspt = value; }
        }
        public double DeclarationPreviousPF
        {
            get { return declarationpreviouspf; }
            set { declarationpreviouspf = value; }
        }
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public DeclarationDTO()
        {
        }
    }
}
