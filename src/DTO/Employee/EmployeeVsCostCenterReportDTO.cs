/*
 * Holds one report row that links an employee to a cost center. It carries the employee's identity
 * and dates, employee type, staff type, designation, work type, contact details and department,
 * then the cost center with its type, remarks, an allocation percentage and a cost center pattern
 * code and name. It derives from ReportPaginationDTO, so each row also carries whatever that base
 * declares. The XML comments list SQL column types, but the C# types govern what a property can
 * hold: int and DateTime members are non-nullable and read 0 or DateTime.MinValue when unset,
 * while strings start null. Every property stores and returns its field without checks.
 */
using System;
using Evrenia.DevadminDAL.DTO.Base;

namespace Evrenia.PayrollDAL.DTO.Employee
{
    /// <summary>
    /// Through the base class, an instance can be used wherever a ReportPaginationDTO is expected.
    /// Viewed that way, only the base members are visible.
    /// </summary>
    public class EmployeeVsCostCenterReportDTO : ReportPaginationDTO
    {
        private int employeeid;
        /// <summary>
        /// [int] NOT NULL ,
        /// </summary>
        public int EmployeeId
        {
            get { return employeeid; }
            set { employeeid = value; }
        }

        private string employeecode;
        /// <summary>
        /// [nvarchar](50) NULL ,
        /// </summary>
        public string EmployeeCode
        {
            get { return employeecode; }
            set { employeecode = value; }
        }

        private string employeename;
        /// <summary>
        /// [nvarchar](50) NULL ,
        /// </summary>
        public string EmployeeName
        {
            get { return employeename; }
            set { employeename = value; }
        }

        /// <summary>
        /// Being a non-nullable int, an unset value reads 0, the same as a value set to 0.
        /// </summary>
        private int worktypeid;
        /// <summary>
        /// [int] NULL ,
        /// </summary>
        public int WorkTypeId
        {
            get { return worktypeid; }
            set { worktypeid = value; }
        }

        private int employeetypeid;
        /// <summary>
        /// [int] NULL ,
        /// </summary>
        public int EmployeeTypeId
        {
            get { return employeetypeid; }
            set { employeetypeid = value; }
        }

        private int stafftypeid;
        /// <summary>
        /// [int] NULL ,
        /// </summary>
        public int StaffTypeId
        {
            get { return stafftypeid; }
            set { stafftypeid = value; }
        }

        private int designationid;
        /// <summary>
        /// [int] NULL ,
        /// </summary>
        public int DesignationId
        {
            get { return designationid; }
            set { designationid = value; }
        }
        /// <summary>
        /// Each date is a non-nullable DateTime, so an unset date reads DateTime.MinValue. Nothing
        /// orders joining before confirmation or resignation.
        /// </summary>
        private DateTime dateofbirth;
        /// <summary>
        /// [datetime] NOT NULL ,
        /// </summary>
        public DateTime DateOfBirth
        {
            get { return dateofbirth; }
            set { dateofbirth = value; }
        }

        private DateTime dateofjoining;
        /// <summary>
        /// [datetime] NOT NULL ,
        /// </summary>
        public DateTime DateOfJoining
        {
            get { return dateofjoining; }
            set { dateofjoining = value; }
        }

        private DateTime dateofconfirmation;
        /// <summary>
        /// [datetime] NOT NULL ,
        /// </summary>
        public DateTime DateOfConfirmation
        {
            get { return dateofconfirmation; }
            set { dateofconfirmation = value; }
        }

        /// <summary>
        /// A DateTime cannot be null, so a row without a resignation can only carry some value such
        /// as DateTime.MinValue here.
        /// </summary>
        private DateTime dateofresignation;
        /// <summary>
        /// [datetime] NOT NULL ,
        /// </summary>
        public DateTime DateOfResignation
        {
            get { return dateofresignation; }
            set { dateofresignation = value; }
        }

        /// <summary>
        /// Type, staff type, designation and work type codes and names are stored separately from
        /// their ids, with no lookup.
        /// </summary>
        private string employeetypecode;
        /// <summary>
        /// [nvarchar](50) NULL ,
        /// </summary>
        public string EmployeeTypeCode
        {
            get { return employeetypecode; }
            set { employeetypecode = value; }
        }

        private string employeetypename;
        /// <summary>
        /// [nvarchar](50) NULL ,
        /// </summary>
        public string EmployeeTypeName
        {
            get { return employeetypename; }
            set { employeetypename = value; }
        }

        private string stafftypecode;
        /// <summary>
        /// [nvarchar](50) NULL ,
        /// </summary>
        public string StaffTypeCode
        {
            get { return stafftypecode; }
            set { stafftypecode = value; }
        }

        private string stafftypename;
        /// <summary>
        /// [nvarchar](50) NULL ,
        /// </summary>
        public string StaffTypeName
        {
            get { return stafftypename; }
            set { stafftypename = value; }
        }

        private string designationcode;
        /// <summary>
        /// [nvarchar](50) NULL ,
        /// </summary>
        public string DesignationCode
        {
            get { return designationcode; }
            set { designationcode = value; }
        }

        private string designationname;
        /// <summary>
        /// [nvarchar](50) NULL ,
        /// </summary>
        public string DesignationName
        {
            get { return designationname; }
            set { designationname = value; }
        }

        private string worktypecode;
        /// <summary>
        /// [nvarchar](50) NULL ,
        /// </summary>
        public string WorkTypeCode
        {
            get { return worktypecode; }
            set { worktypecode = value; }
        }

        private string worktypename;
        /// <summary>
        /// [nvarchar](50) NULL ,
        /// </summary>
        public string WorkTypeName
        {
            get { return worktypename; }
            set { worktypename = value; }
        }

        /// <summary>
        /// The length in the comment is not enforced by this property. A longer string is stored as
        /// given.
        /// </summary>
        private string employeeprimaryemailid;
        /// <summary>
        /// [nvarchar](500) NULL ,
        /// </summary>
        public string EmployeePrimaryEMailId
        {
            get { return employeeprimaryemailid; }
            set { employeeprimaryemailid = value; }
        }

        private string employeeprimarymobile;
        /// <summary>
        /// [nvarchar](500) NULL ,
        /// </summary>
        public string EmployeePrimaryMobile
        {
            get { return employeeprimarymobile; }
            set { employeeprimarymobile = value; }
        }

        private int departmentid;
        /// <summary>
        /// [int] NULL ,
        /// </summary>
        public int DepartmentId
        {
            get { return departmentid; }
            set { departmentid = value; }
        }

        private string departmentcode;
        /// <summary>
        /// [nvarchar](50) NULL ,
        /// </summary>
        public string DepartmentCode
        {
            get { return departmentcode; }
            set { departmentcode = value; }
        }

        private string departmentname;
        /// <summary>
        /// [nvarchar](50) NULL ,
        /// </summary>
        public string DepartmentName
        {
            get { return departmentname; }
            set { departmentname = value; }
        }

        /// <summary>
        /// Cost center id, code, name and short name are independent and not cross-checked.
        /// </summary>
        private int costcenterid;
        /// <summary>
        /// [int] NULL ,
        /// </summary>
        public int CostCenterId
        {
            get { return costcenterid; }
            set { costcenterid = value; }
        }

        private string costcentercode;
        /// <summary>
        /// [nvarchar](50) NULL ,
        /// </summary>
        public string CostCenterCode
        {
            get { return costcentercode; }
            set { costcentercode = value; }
        }

        private string costcentername;
        /// <summary>
        /// [nvarchar](50) NULL ,
        /// </summary>
        public string CostCenterName
        {
            get { return costcentername; }
            set { costcentername = value; }
        }

        /// <summary>
        /// The property does not limit the length, so any string length is accepted.
        /// </summary>
        private string costcentershortname;
        /// <summary>
        /// [varchar](5) NULL ,
        /// </summary>
        public string CostCenterShortName
        {
            get { return costcentershortname; }
            set { costcentershortname = value; }
        }

        /// <summary>
        /// The cost center type id, code and name follow the same rule: stored as given.
        /// </summary>
        private int costcentertypeid;
        /// <summary>
        /// [int] NOT NULL ,
        /// </summary>
        public int CostCenterTypeId
        {
            get { return costcentertypeid; }
            set { costcentertypeid = value; }
        }

        private string costcentertypecode;
        /// <summary>
        /// [nvarchar](50) NULL ,
        /// </summary>
        public string CostCenterTypeCode
        {
            get { return costcentertypecode; }
            set { costcentertypecode = value; }
        }

        private string costcentertypename;
        /// <summary>
        /// [nvarchar](50) NULL ,
        /// </summary>
        public string CostCenterTypeName
        {
            get { return costcentertypename; }
            set { costcentertypename = value; }
        }

        /// <summary>
        /// Null until set.
        /// </summary>
        private string remarks;
        /// <summary>
        /// [nvarchar](300) NULL ,
        /// </summary>
        public string Remarks
        {
            get { return remarks; }
            set { remarks = value; }
        }

        /// <summary>
        /// Decimal keeps base-10 values exactly, so 33.33m times 3 is exactly 99.99m. There is no
        /// range check, so negative values or values above 100 are stored as given.
        /// </summary>
        private decimal allocationpercentage;
        /// <summary>
        /// [money] NULL ,
        /// </summary>
        public decimal AllocationPercentage
        {
            get { return allocationpercentage; }
            set { allocationpercentage = value; }
        }

        /// <summary>
        /// Only a code and a name are held for the pattern, with no id.
        /// </summary>
        private string costcenterpatterncode;
        /// <summary>
        /// [nvarchar](50) NULL ,
        /// </summary>
        public string CostCenterPatternCode
        {
            get { return costcenterpatterncode; }
            set { costcenterpatterncode = value; }
        }

        private string costcenterpatternname;
        /// <summary>
        /// [nvarchar](50) NULL ,
        /// </summary>
        public string CostCenterPatternName
        {
            get { return costcenterpatternname; }
            set { costcenterpatternname = value; }
        }
    }
}
