/*
 * Holds one row of a register report as a set of figures grouped by Year, YTM, Qtr and Mon. Each
 * group has CTC, budget and head-count values, and the row also carries projection amounts,
 * currency and period strings, and the employee, department and designation keys it belongs to.
 * Every property is a bare get/set pair over a private field, with no validation and no
 * calculation, so the row is only as consistent as the code that fills it. Whatever members
 * ReportPaginationDTO declares travel with each record. Unset members keep their type defaults: 0
 * for numbers, null for strings and DateTime.MinValue for dates.
 */
using System;
using Evrenia.DevadminDAL.DTO.Base;

namespace Evrenia.PayrollDAL.DTO.Employee
{
    /// <summary>
    /// Nothing here ties one figure to another. Setting MonCTC leaves QtrCTC, YTMCTC and YearCTC
    /// untouched, so a caller must set every total it wants reported.
    /// </summary>
    public class EmployeeCTCRegisterReportDTO : ReportPaginationDTO
    {
        public decimal Projected
        {
            get { return projected; }
            set { projected = value; }
        }
        /// <summary>
        /// The Qtr and Mon groups carry three variants of each figure (plain, PY and P prefixes),
        /// while the Year and YTM groups carry only two (plain and P or PY prefixed).
        /// </summary>
        public decimal YearCTC
        {
            get { return yearctc; }
            set { yearctc = value; }
        }

        public decimal PYearCTC
        {
            get { return pyearctc; }
            set { pyearctc = value; }
        }
        public decimal YearBudget
        {
            get { return yearbudget; }
            set { yearbudget = value; }
        }

        public decimal PYearBudget
        {
            get { return pyearbudget; }
            set { pyearbudget = value; }
        }

        /// <summary>
        /// YearHeadCount, PYearHeadCount and YTMHeadCount are decimal, whereas PYTMHeadCount and
        /// every Qtr and Mon head count is int, so a mapper must convert to the exact type of each
        /// property.
        /// </summary>
        public decimal YearHeadCount
        {
            get { return yearheadcount; }
            set { yearheadcount = value; }
        }

        public decimal PYearHeadCount
        {
            get { return pyearheadcount; }
            set { pyearheadcount = value; }
        }

        public decimal YTMCTC
        {
            get { return ytmctc; }
            set { ytmctc = value; }
        }

        public decimal PYTMCTC
        {
            get { return pytmctc; }
            set { pytmctc = value; }
        }

        public decimal YTMBudget
        {
            get { return ytmbudget; }
            set { ytmbudget = value; }
        }
        public decimal PYTMBudget
        {
            get { return pytmbudget; }
            set { pytmbudget = value; }
        }
        public decimal YTMHeadCount
        {
            get { return ytmheadcount; }
            set { ytmheadcount = value; }
        }

        /// <summary>
        /// This is int while YTMHeadCount is decimal, so copying one into the other needs an
        /// explicit cast, and (int)12.5m truncates to 12.
        /// </summary>
        public int PYTMHeadCount
        {
            get { return pytmheadcount; }
            set { pytmheadcount = value; }
        }

        public decimal QtrCTC
        {
            get { return qtrctc; }
            set { qtrctc = value; }
        }

        public decimal PYqtrCTC
        {
            get { return pyqtrctc; }
            set { pyqtrctc = value; }
        }

        public decimal PqtrCTC
        {
            get { return pqtrctc; }
            set { pqtrctc = value; }
        }

        public decimal QtrBudget
        {
            get { return qtrbudget; }
            set { qtrbudget = value; }
        }

        public decimal PyqtrBudget
        {
            get { return pyqtrbudget; }
            set { pyqtrbudget = value; }
        }
        public decimal PqtrBudget
        {
            get { return pqtrbudget; }
            set { pqtrbudget = value; }
        }
        public int QtrHeadCount
        {
            get { return qtrheadcount; }
            set { qtrheadcount = value; }
        }

        public int PYqtrHeadCount
        {
            get { return pyqtrheadcount; }
            set { pyqtrheadcount = value; }
        }

        public int PqtrHeadCount
        {
            get { return pqtrheadcount; }
            set { pqtrheadcount = value; }
        }

        public decimal MonCTC
        {
            get { return monctc; }
            set { monctc = value; }
        }

        public decimal PYMonCTC
        {
            get { return pymonctc; }
            set { pymonctc = value; }
        }

        public decimal PMonCTC
        {
            get { return pmonctc; }
            set { pmonctc = value; }
        }

        public decimal MonBudget
        {
            get { return monbudget; }
            set { monbudget = value; }
        }

        public decimal PyMonBudget
        {
            get { return pymonbudget; }
            set { pymonbudget = value; }
        }
        public decimal PMonBudget
        {
            get { return pmonbudget; }
            set { pmonbudget = value; }
        }
        /// <summary>
        /// MonNumber has no range check, and nothing keeps it, MonthYear and DateKey in agreement
        /// with each other.
        /// </summary>
        public int MonNumber
        {
            get { return monnumber; }
            set { monnumber = value; }
        }
        public int PYMonHeadCount
        {
            get { return pymonheadcount; }
            set { pymonheadcount = value; }
        }

        public int PMonHeadCount
        {
            get { return pmonheadcount; }
            set { pmonheadcount = value; }
        }
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        public string Code
        {
            get { return code; }
            set { code = value; }
        }
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        /// <summary>
        /// AllocationPercent is stored as given and is not applied to any CTC or budget figure
        /// here, so whether a quarter share arrives as 25 or 0.25 is fixed by whatever fills it.
        /// </summary>
        public decimal AllocationPercent
        {
            get { return allocationpercent; }
            set { allocationpercent = value; }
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
        /// <summary>
        /// Designationcode and Designationname spell their second word in lower case, unlike
        /// DepartmentCode, so case-sensitive name-based binding must use this exact spelling.
        /// </summary>
        public string Designationcode
        {
            get { return designationcode; }
            set { designationcode = value; }
        }
        public string Designationname
        {
            get { return designationname; }
            set { designationname = value; }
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

        /// <summary>
        /// DOJ and DOR are non-nullable DateTime, so an unset value reads as DateTime.MinValue
        /// rather than null, and a check for a missing date has to compare against that default.
        /// </summary>
        public DateTime DOJ
        {
            get { return doj; }
            set { doj = value; }
        }


        public DateTime DOR
        {
            get { return dor; }
            set { dor = value; }
        }

        public string EmployeeStatus
        {
            get { return employeestatus; }
            set { employeestatus = value; }
        }
        public string MonthYear
        {
            get { return monthyear; }
            set { monthyear = value; }
        }
        public int DateKey
        { get { return datekey; } set { datekey = value; } }
        /// <summary>
        /// C2C, NetSalary and Budget are row-level amounts kept apart from the grouped figures
        /// above; Budget is not synced with MonBudget, QtrBudget, YTMBudget or YearBudget.
        /// </summary>
        public decimal C2C { get { return c2c; } set { c2c = value; } }
        public decimal NetSalary { get { return netsalary; } set { netsalary = value; } }
        public decimal Budget { get { return budget; } set { budget = value; } }
        /// <summary>
        /// These four projections are separate from Projected at the top of the class, and none is
        /// computed from another, so each must be set explicitly.
        /// </summary>
        public decimal MonProjected { get { return monprojected; } set { monprojected = value; } }
        public decimal QtrProjected { get { return qtrprojected; } set { qtrprojected = value; } }
        public decimal YTMProjected { get { return ytmprojected; } set { ytmprojected = value; } }
        public decimal YearProjected { get { return yearprojected; } set { yearprojected = value; } }
        /// <summary>
        /// MonHeadcount, with a lower-case c, is the only plain monthly head count; there is no
        /// MonHeadCount spelled with a capital C.
        /// </summary>
        public int MonHeadcount { get { return monheadcount; } set { monheadcount = value; } }
        /// <summary>
        /// CurrencyCode and PeriodType accept any string, and the decimal amounts above carry no
        /// currency of their own.
        /// </summary>
        public string CurrencyCode { get { return currencycode; } set { currencycode = value; } }
        public string PeriodType { get { return periodtype; } set { periodtype = value; } }
        /// <summary>
        /// Fields without an access modifier are private, and Int32 and int name the same type, so
        /// the mixed spellings have no effect.
        /// </summary>
        decimal projected;
        decimal yearctc;
        decimal pyearctc;
        decimal yearbudget;
        decimal pyearbudget;
        decimal yearheadcount;
        decimal pyearheadcount;
        decimal ytmctc;
        decimal pytmctc;
        decimal ytmbudget;
        decimal pytmbudget;
        decimal ytmheadcount;
        Int32 pytmheadcount;
        decimal qtrctc;
        decimal pyqtrctc;
        decimal pqtrctc;
        decimal qtrbudget;
        decimal pyqtrbudget;
        decimal pqtrbudget;
        Int32 qtrheadcount;
        Int32 pyqtrheadcount;
        Int32 pqtrheadcount;
        decimal monctc;
        decimal pymonctc;
        decimal pmonctc;
        decimal monbudget;
        decimal pymonbudget;
        decimal pmonbudget;
        Int32 monnumber;
        Int32 pymonheadcount;
        Int32 pmonheadcount;
        Int32 id;
        string code;
        string name;
        decimal allocationpercent;
        Int32 departmentid;
        string departmentcode;
        string departmentname;
        Int32 designationid;
        string designationcode;
        string designationname;
        Int32 employeeid;
        string employeecode;
        string employeename;
        DateTime doj;
        DateTime dor;
        string employeestatus;
        string monthyear;
        Int32 datekey;
        decimal c2c;
        decimal netsalary;
        decimal budget;
        decimal yearprojected;
        decimal ytmprojected;
        decimal qtrprojected;
        decimal monprojected;
        Int32 monheadcount;
        string currencycode;
        string periodtype;
    }
}
