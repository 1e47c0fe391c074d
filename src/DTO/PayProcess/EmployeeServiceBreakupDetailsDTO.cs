/*
 * Holds one row of an employee's service breakup: identity, operating unit, designation,
 * department and unit, and service dates. It also holds a year and month label with a numeric
 * month order, gratuity days for that row, a start date and a total count. Properties are
 * pass-throughs to their fields with no computation, and the class does no ordering or grouping of
 * rows itself.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.PayProcess
{
    /// <summary>
    /// Has no base class; TotalCount is a plain int field set by whoever fills the row.
    /// </summary>
    public class EmployeeServiceBreakupDetailsDTO
    {
        int employeeid;
        string employeecode;
        string employeename;

        int ouid;
        string oucode;
        string ouname;

        int designationid;
        string designationcode;
        string designationname;
        int departmentid;
        string departmentcode;
        string departmentname;
        int unitid;
        string unitcode;
        string unitname;
        DateTime dateofjoining;
        DateTime dateofresignation;
        DateTime dateofconfirmation;
        /// <summary>
        /// Year and Month are strings, so comparing them orders text: if they hold digits, "10"
        /// sorts before "9". MonthOrder is a long and compares numerically, so sorting by it avoids
        /// that problem.
        /// </summary>
        string year;
        string month;
        long monthorder;

        /// <summary>
        /// GratuityDays is a decimal, so fractional values such as 2.5 are stored exactly.
        /// </summary>
        decimal gratuitydays;
      
        int totalcount;
        /// <summary>
        /// FromDate is a non-nullable DateTime that reads as DateTime.MinValue when unset, so a
        /// check for a missing start must compare against that value.
        /// </summary>
        DateTime fromdate;
        public int EmployeeId { get { return employeeid; } set { employeeid = value; } }
        public string EmployeeCode { get { return employeecode; } set { employeecode = value; } }
        public string EmployeeName { get { return employeename; } set { employeename = value; } }

        public int OUId { get { return ouid; } set { ouid = value; } }
        public string OUCode { get { return oucode; } set { oucode = value; } }
        public string OUName { get { return ouname; } set { ouname = value; } }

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

        public string Year { get { return year; } set { year = value; } }
        public string Month { get { return month; } set { month = value; } }
        public long MonthOrder { get { return monthorder; } set { monthorder = value; } }

        
        public decimal GratuityDays { get { return gratuitydays; } set { gratuitydays = value; } }


        public int TotalCount { get { return totalcount; } set { totalcount = value; } }
        public DateTime FromDate { get { return fromdate; } set { fromdate = value; } }

    }
}
