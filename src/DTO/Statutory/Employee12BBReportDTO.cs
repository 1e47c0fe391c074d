/*
 * Holds one row of an employee 12BB report: period name, employee id, code and name, father's
 * name, account and PAN numbers, address lines, designation, and plan date and status. Each row
 * also carries one claim line with section data, serial numbers, claim text, particulars and
 * amount. Employee-level and line-level values sit flat on one object, so several lines for one
 * employee each repeat the employee fields. It extends ReportPaginationDTO and adds only plain
 * get/set properties over private fields, with no validation.
 */
using System;
using Evrenia.DevadminDAL.DTO.Base;

namespace Evrenia.PayrollDAL.DTO.Statutory
{
    public class Employee12BBReportDTO : ReportPaginationDTO
    {

        public string PeriodName
        {
            get { return periodname; }
            set { periodname = value; }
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
        public string FatherName
        {
            get { return fathername; }
            set { fathername = value; }
        }
        public string AccountNumber
        {
            get { return accountnumber; }
            set { accountnumber = value; }
        }
        /// <summary>
        /// Line1 to Line4 and Address are stored independently; nothing here joins the lines into
        /// Address or splits it, so setting one leaves the others unchanged.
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
        public string Line4
        {
            get { return line4; }
            set { line4 = value; }
        }
        public string Address
        {
            get { return address; }
            set { address = value; }
        }
        public string DesignationName
        {
            get { return designationname; }
            set { designationname = value; }
        }
        /// <summary>
        /// Unset, this reads DateTime.MinValue, since DateTime cannot be null.
        /// </summary>
        public DateTime PlanDate
        {
            get { return plandate; }
            set { plandate = value; }
        }
        /// <summary>
        /// PlanStatus and LockStatus are plain ints with no check of allowed values, so any number
        /// the source supplies is kept.
        /// </summary>
        public int PlanStatus
        {
            get { return planstatus; }
            set { planstatus = value; }
        }
        public int LockStatus
        {
            get { return lockstatus; }
            set { lockstatus = value; }
        }
        public string Remarks
        {
            get { return remarks; }
            set { remarks = value; }
        }
        public int SectionType
        {
            get { return sectiontype; }
            set { sectiontype = value; }
        }
        public string Section
        {
            get { return section; }
            set { section = value; }
        }
        /// <summary>
        /// SectionSlNo and SlNo are independent ints with no uniqueness or ordering check. Two rows
        /// may share a number, and ordering is up to whoever sorts the list.
        /// </summary>
        public int SectionSlNo
        {
            get { return sectionslno; }
            set { sectionslno = value; }
        }
        public int SlNo
        {
            get { return slno; }
            set { slno = value; }
        }
        public string Claim
        {
            get { return claim; }
            set { claim = value; }
        }
        /// <summary>
        /// Decimal keeps values such as 0.10 exact, unlike double.
        /// </summary>
        public decimal Amount
        {
            get { return amount; }
            set { amount = value; }
        }
        public string Particulars
        {
            get { return particulars; }
            set { particulars = value; }
        }

        /// <summary>
        /// Kept as a plain string; its format is not validated.
        /// </summary>
        public string PANNumber
        {
            get { return pannumber; }
            set { pannumber = value; }
        }
        private int employeeid;
        private string employeecode;
        private string employeename;
        private string fathername;
        private string line1;
        private string line2;
        private string line3;
        private string line4;
        private string address;
        private string designationname;
        private DateTime plandate;
        private int planstatus;
        private int lockstatus;
        private string remarks;
        private int sectiontype;
        private string section;
        private int sectionslno;
        private int slno;
        private string claim;
        private decimal amount;
        private string particulars;
        private string accountnumber;
        private string pannumber;
        private string periodname;
    }
}
