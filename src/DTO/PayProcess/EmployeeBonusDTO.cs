/*
 * Holds one employee's bonus data: identity, designation, department and unit, key service dates,
 * the decimal inputs and result of a bonus figure, and a total count. Properties only read and
 * write their fields, and the class computes nothing. BonusAmount therefore does not follow from
 * BonusonPercentage or BonusonAmount unless whatever fills the object sets it.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.PayProcess
{
    /// <summary>
    /// Unlike the report DTOs in this namespace, it has no base class and carries its own
    /// TotalCount field instead.
    /// </summary>
    public class EmployeeBonusDTO
    {
        int employeeid;
        string employeecode;
        string employeename;
        int designationid;
        string designationcode;
        string designationname;
        int departmentid;
        string departmentcode;
        string departmentname;
        int unitid;
        string unitcode;
        string unitname;
        /// <summary>
        /// All three service dates and BonusPaidTill are non-nullable DateTime values. An absent
        /// resignation date reads as DateTime.MinValue, not null, so a check for a missing date
        /// must compare against that value.
        /// </summary>
        DateTime dateofjoining;
        DateTime dateofresignation;
        DateTime dateofconfirmation;
        /// <summary>
        /// The percentage and the base amount are stored exactly as given, with no range check or
        /// rounding, so a negative value or one above 100 is kept unchanged.
        /// </summary>
        decimal bonusonpercentage;
        DateTime bonuspaidtill;
        decimal bonusonamount;
        decimal bonusamount;
        int totalcount;

        public int EmployeeId { get { return employeeid; } set { employeeid = value; } }
        public string EmployeeCode { get { return employeecode; } set { employeecode = value; } }
        public string EmployeeName { get { return employeename; } set { employeename = value; } }

        public int DesignationId { get { return designationid; } set { designationid = value; } }
        public string DesignationCode { get { return designationcode; } set { designationcode = value; } }
        public string DesignationName { get { return designationname; } set { designationname = value; } }
        public int DepartmentId { get { return departmentid; } set { departmentid = value; } }
        public string DepartmentCode { get { return departmentcode; } set { departmentcode = value; } }
        public string DepartmentName { get { return departmentname; } set { departmentname = value; } }

        public int UnitId { get { return unitid; } set { unitid = value; } }
        public string UnitCode { get { return unitcode; } set { unitcode = value; } }
        public string UnitName { get { return unitname; } set { unitname = value; } }

        public DateTime DateOfJoining { get { return dateofjoining; } set { dateofjoining = value; } }
        public DateTime DateofResignation { get { return dateofresignation; } set { dateofresignation = value; } }
        public DateTime DateofConfirmation { get { return dateofconfirmation; } set { dateofconfirmation = value; } }
        public decimal BonusonPercentage { get { return bonusonpercentage; } set { bonusonpercentage = value; } }
        public DateTime BonusPaidTill { get { return bonuspaidtill; } set { bonuspaidtill = value; } }
        public decimal BonusonAmount { get { return bonusonamount; } set { bonusonamount = value; } }
        public decimal BonusAmount { get { return bonusamount; } set { bonusamount = value; } }
        public int TotalCount { get { return totalcount; } set { totalcount = value; } }

    }
}
