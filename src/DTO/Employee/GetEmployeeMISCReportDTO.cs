/*
 * Holds one row of a per-employee report that puts current values beside Prev-prefixed ones for
 * pay period, day counts and the DRISAL and DRIFUEL amounts. It also carries the employee's
 * organisational codes and names and four dates. Every member is a plain get/set over its field,
 * so nothing compares current with previous or derives one value from another; any difference or
 * total is worked out by the caller.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.Employee
{
    /// <summary>
    /// Has no constructor and no base class, so a new instance has null strings, zero numbers and
    /// DateTime.MinValue in each of the four dates.
    /// </summary>
    public class GetEmployeeMISCReportDTO
    {
        #region Members

        private string fieldname;
        private int employeeid;
        private string employeecode;
        private string employeename;
        /// <summary>
        /// Separate ints with no link between them; nothing here requires prevpayperiodid to be the
        /// period just before payperiodid.
        /// </summary>
        private int payperiodid;
        private int prevpayperiodid;
        private string payperiodname;
        private string prevpayperiodname;
        private string ouname;
        private string oucode;
        private string unitcode;
        private string unitname;
        private string gradecode;
        private string gradename;
        private string designationcode;
        private string designationname;
        /// <summary>
        /// The four dates are non-nullable DateTime with no string twins, so an unset date reads as
        /// DateTime.MinValue and cannot be told apart from a deliberately stored minimum.
        /// </summary>
        private DateTime dob;
        private DateTime doj;
        private DateTime doc;
        private DateTime dor;
        /// <summary>
        /// The day counts are decimal, so fractional days such as 0.5 are held exactly, except
        /// prevlopdays, which is declared as int.
        /// </summary>
        private decimal presentdays;
        private decimal prevpresentdays;
        private decimal lopdays;
        /// <summary>
        /// Being an int, prevlopdays cannot hold a fraction. A decimal 2.5 needs an explicit cast,
        /// which truncates it to 2, while lopdays would keep 2.5.
        /// </summary>
        private int prevlopdays;
        private decimal drisal;
        private decimal prevdrisal;
        private decimal drifuel;
        private decimal prevdrifuel;
        /// <summary>
        /// currentdays is not computed from presentdays or lopdays; all three are assigned
        /// independently.
        /// </summary>
        private decimal currentdays;

        private string stafftypecode;
        private string stafftypename;
        private string worktypecode;
        private string worktypename;
        private string employeetypecode;
        private string employeetypename;
        private string payconfigurationcode;
        private string payconfigurationname;
        #endregion

        #region Properties
        public string FieldName
        {
            get { return fieldname; }
            set { fieldname = value; }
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
        public int EmployeeId
        {
            get { return employeeid; }
            set { employeeid = value; }
        }
        public int PayPeriodId
        {
            get { return payperiodid; }
            set { payperiodid = value; }
        }
        public int PrevPayPeriodId
        {
            get { return prevpayperiodid; }
            set { prevpayperiodid = value; }
        }
        public string PayPeriodName
        {
            get { return payperiodname; }
            set { payperiodname = value; }
        }
        public string PrevPayPeriodName
        {
            get { return prevpayperiodname; }
            set { prevpayperiodname = value; }
        }
        public string OUName
        {
            get { return ouname; }
            set { ouname = value; }
        }
        public string OUCode
        {
            get { return oucode; }
            set { oucode = value; }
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
        public DateTime DOB
        {
            get { return dob; }
            set { dob = value; }
        }
        public DateTime DOJ
        {
            get { return doj; }
            set { doj = value; }
        }
        public DateTime DOC
        {
            get { return doc; }
            set { doc = value; }
        }
        public DateTime DOR
        {
            get { return dor; }
            set { dor = value; }
        }
        public decimal CurrentDays
        {
            get { return currentdays; }
            set { currentdays = value; }
        }
        public decimal PresentDays
        {
            get { return presentdays; }
            set { presentdays = value; }
        }
        public decimal PrevPresentDays
        {
            get { return prevpresentdays; }
            set { prevpresentdays = value; }
        }
        public decimal LOPDays
        {
            get { return lopdays; }
            set { lopdays = value; }
        }
        /// <summary>
        /// The property type follows the int field, so LOPDays and PrevLOPDays have different
        /// types. Arithmetic that mixes them converts the int to decimal implicitly.
        /// </summary>
        public int PrevLOPDays
        {
            get { return prevlopdays; }
            set { prevlopdays = value; }
        }
        /// <summary>
        /// DRISAL and PREVDRISAL, like DRIFUEL and PREVDRIFUEL, are set independently; the class
        /// stores no difference or total between them.
        /// </summary>
        public decimal DRISAL
        {
            get { return drisal; }
            set { drisal = value; }
        }
        public decimal PREVDRISAL
        {
            get { return prevdrisal; }
            set { prevdrisal = value; }
        }
        public decimal DRIFUEL
        {
            get { return drifuel; }
            set { drifuel = value; }
        }
        public decimal PREVDRIFUEL
        {
            get { return prevdrifuel; }
            set { prevdrifuel = value; }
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
        /// <summary>
        /// Pay configuration is kept only as code and name, with no id, unlike the pay period and
        /// employee.
        /// </summary>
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
        #endregion
    }
}
