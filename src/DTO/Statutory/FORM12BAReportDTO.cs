/*
 * Holds one row of a FORM 12BA report: OU id, display name, TAN and person in charge with
 * designation, the period and perquisite date, and employee identity and PAN. It also carries
 * salary and perquisite totals, TDS figures with their payment date, and one perquisite line with
 * serial, particulars, value, charges and net value. It extends ReportPaginationDTO. Values are
 * stored exactly as assigned, so totals and net values are never computed here.
 */
using System;
using Evrenia.DevadminDAL.DTO.Base;

namespace Evrenia.PayrollDAL.DTO.Statutory
{
    public class FORM12BAReportDTO : ReportPaginationDTO
    {
        public int OUId
        {
            get { return ouid; }
            set { ouid = value; }
        }
        public string DisplayName
        {
            get { return displayname; }
            set { displayname = value; }
        }
        public string Tan
        {
            get { return tan; }
            set { tan = value; }
        }
        public string InCharge
        {
            get { return incharge; }
            set { incharge = value; }
        }
        public string INCHARGEDesignation
        {
            get { return inchargedesignation; }
            set { inchargedesignation = value; }
        }
        /// <summary>
        /// PeriodFrom and PeriodTo are not checked against each other, so a reversed range is
        /// accepted; unset, both read DateTime.MinValue.
        /// </summary>
        public DateTime PeriodFrom
        {
            get { return periodfrom; }
            set { periodfrom = value; }
        }
        public DateTime PeriodTo
        {
            get { return periodto; }
            set { periodto = value; }
        }
        public DateTime PerqDate
        {
            get { return perqdate; }
            set { perqdate = value; }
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
        public string PANNumber
        {
            get { return pannumber; }
            set { pannumber = value; }
        }
        public string Designation
        {
            get { return designation; }
            set { designation = value; }
        }
        /// <summary>
        /// An int rather than a bool, so any integer is accepted and callers decide how non-zero
        /// values are read.
        /// </summary>
        public int IsDirector
        {
            get { return isdirector; }
            set { isdirector = value; }
        }
        public decimal SalaryOtherthanPerq
        {
            get { return salaryotherthanperq; }
            set { salaryotherthanperq = value; }
        }
        /// <summary>
        /// Not summed from PerqValue across lines; it holds whatever total the filler sets.
        /// </summary>
        public decimal TotalPerqValue
        {
            get { return totalperqvalue; }
            set { totalperqvalue = value; }
        }
        public decimal ProfitinLieuofSalary
        {
            get { return profitinlieuofsalary; }
            set { profitinlieuofsalary = value; }
        }
        /// <summary>
        /// TDSDeducted, TDSEmployer and TDSPaid are three independent amounts, and none is derived
        /// from the others.
        /// </summary>
        public decimal TDSDeducted
        {
            get { return tdsdeducted; }
            set { tdsdeducted = value; }
        }
        public decimal TDSEmployer
        {
            get { return tdsemployer; }
            set { tdsemployer = value; }
        }
        public decimal TDSPaid
        {
            get { return tdspaid; }
            set { tdspaid = value; }
        }
        /// <summary>
        /// Reads DateTime.MinValue when never set, like the other date fields here.
        /// </summary>
        public DateTime DateOfPayment
        {
            get { return dateofpayment; }
            set { dateofpayment = value; }
        }
        /// <summary>
        /// A string here, not an int, so sorting by it compares text: "10" comes before "2" under
        /// ordinal comparison.
        /// </summary>
        public string SlNo
        {
            get { return slno; }
            set { slno = value; }
        }
        public string Particulars
        {
            get { return particulars; }
            set { particulars = value; }
        }
        public decimal PerqValue
        {
            get { return perqvalue; }
            set { perqvalue = value; }
        }
        public decimal Charges
        {
            get { return charges; }
            set { charges = value; }
        }
        /// <summary>
        /// Stored, not computed. With PerqValue 5000 and Charges 1000 this still holds whatever was
        /// assigned, not 4000, unless the filler sets 4000 itself.
        /// </summary>
        public decimal PerqNetValue
        {
            get { return perqnetvalue; }
            set { perqnetvalue = value; }
        }
        public string Remarks
        {
            get { return remarks; }
            set { remarks = value; }
        }
        /// <summary>
        /// Period name text, kept separately from PeriodFrom and PeriodTo and not built from them.
        /// </summary>
        public string PeriodName
        {
            get { return periodname; }
            set { periodname = value; }
        }

        private int ouid;
        private string displayname;
        private string tan;
        private string incharge;
        private string inchargedesignation;
        private DateTime perqdate;
        private int employeeid;
        private string employeecode;
        private string employeename;
        private string fathername;
        private string pannumber;
        private DateTime periodfrom;
        private DateTime periodto;
        private string designation;
        private int isdirector;
        private decimal salaryotherthanperq;
        private decimal totalperqvalue;
        private decimal profitinlieuofsalary;
        private decimal tdsdeducted;
        private decimal tdsemployer;
        private decimal tdspaid;
        private DateTime dateofpayment;
        private string slno;
        private string particulars;
        private decimal perqvalue;
        private decimal charges;
        private decimal perqnetvalue;
        private string remarks;
        private string periodname;
    }
}
