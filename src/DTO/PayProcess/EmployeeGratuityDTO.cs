/*
 * Holds one employee's gratuity data: identity, organisation placement and service dates. It also
 * holds the length of service split into years, months and days, gratuity day and year figures, a
 * salary, formula codes, and both a gratuity amount and a final gratuity amount. Every property is
 * a pass-through to its field, so each figure, including the final ones, is whatever the filler
 * assigns; none is derived here.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.PayProcess
{
    /// <summary>
    /// Has no base class and carries its own TotalCount field.
    /// </summary>
    public class EmployeeGratuityDTO
    {
        int employeeid;
        string employeecode;
        string employeename;        
        DateTime dateofjoining;
        DateTime dateofresignation;
        DateTime dateofconfirmation;
        decimal gratuityamount;
        /// <summary>
        /// Years, Months and Days are ints and are not normalised. Setting Months to 14 stores 14
        /// rather than rolling over into Years.
        /// </summary>
        int years;
        int months;
        int days;
        decimal gratuitydays;
        /// <summary>
        /// GratuityYears is an int, while FinalGratuityYears and FinalGratuityDays are decimals, so
        /// the final figures can hold fractions such as 5.5 that GratuityYears cannot.
        /// </summary>
        int gratuityyears;
        decimal finalgratuityamount;
        int totalcount;
        /// <summary>
        /// FormulaCode and OneDayFormulaCode are plain strings; nothing in this class evaluates
        /// them.
        /// </summary>
        string formulacode;

        int departmentid;
        string departmentcode;
        string departmentname;
        int designationid;
        string designationcode;
        string designationname;
        int unitid;
        string unitcode;
        string unitname;
        decimal salary;

        /// <summary>
        /// BasicPay is a string here, whereas Salary is a decimal and EmployeeLeaveBasedSalaryDTO
        /// keeps BasicPay as a decimal, so values moving between them need parsing or formatting.
        /// </summary>
        string basicpay;
        string onedayformulacode;
        decimal finalgratuityyears;
        decimal finalgratuitydays;

        public int EmployeeId { get { return employeeid; } set { employeeid = value; } }
        public string EmployeeCode { get { return employeecode; } set { employeecode = value; } }
        public string EmployeeName { get { return employeename; } set { employeename = value; } }       
        public DateTime DateOfJoining { get { return dateofjoining; } set { dateofjoining = value; } }
        public DateTime DateofResignation { get { return dateofresignation; } set { dateofresignation = value; } }
        public DateTime DateofConfirmation { get { return dateofconfirmation; } set { dateofconfirmation = value; } }
        public decimal GratuityAmount { get { return gratuityamount; } set { gratuityamount = value; } }
        public int Years { get { return years; } set { years = value; } }
        public int Months { get { return months; } set { months = value; } }
        public int Days { get { return days; } set { days = value; } }
        public decimal GratuityDays { get { return gratuitydays; } set { gratuitydays = value; } }
        public int GratuityYears { get { return gratuityyears; } set { gratuityyears = value; } }
        public decimal FinalGratuityAmount { get { return finalgratuityamount; } set { finalgratuityamount = value; } }
        public int TotalCount { get { return totalcount; } set { totalcount = value; } }
        public string FormulaCode { get { return formulacode; } set { formulacode = value; } }

        public int DepartmentId { get { return departmentid; } set { departmentid = value; } }
        public string DepartmentCode { get { return departmentcode; } set { departmentcode = value; } }
        public string DepartmentName { get { return departmentname; } set { departmentname = value; } }
        public int DesignationId { get { return designationid; } set { designationid = value; } }
        public string DesignationCode { get { return designationcode; } set { designationcode = value; } }
        public string DesignationName { get { return designationname; } set { designationname = value; } }

        public int UnitId { get { return unitid; } set { unitid = value; } }
        public string UnitCode { get { return unitcode; } set { unitcode = value; } }
        public string UnitName { get { return unitname; } set { unitname = value; } }

        public decimal Salary { get { return salary; } set { salary = value; } }

        public string OneDayFormulaCode { get { return onedayformulacode; } set { onedayformulacode = value; } }

        public decimal FinalGratuityYears { get { return finalgratuityyears; } set { finalgratuityyears = value; } }
        public decimal FinalGratuityDays { get { return finalgratuitydays; } set { finalgratuitydays = value; } }

        public string BasicPay { get { return basicpay; } set { basicpay = value; } }
    }
}
