/*
 * Holds one row of a Form P report: employee identity and designation, father's and spouse's
 * names, and one advance with its type, nature, date, amount paid and installment. Each row also
 * carries the repayment and recovery dates, the amount required with its expected date, and the
 * period bounds. It extends ReportPaginationDTO; properties are plain get/set over private fields,
 * and no amount or date is derived from another.
 */
using System;
using Evrenia.DevadminDAL.DTO.Base;

namespace Evrenia.PayrollDAL.DTO.Statutory
{
    /// <summary>
    /// Named in all capitals, unlike the file's mixed-case name, so case-sensitive searches must
    /// use FORMPREPORTDTO.
    /// </summary>
    public class FORMPREPORTDTO : ReportPaginationDTO
    {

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
        /// <summary>
        /// Advance type code, name and remarks are separate strings, so changing the code leaves
        /// name and remarks as they were.
        /// </summary>
        public string AdvanceTypecode
        {
            get { return advancetypecode; }
            set { advancetypecode = value; }
        }
        public string AdvanceTypeName
        {
            get { return advancetypename; }
            set { advancetypename = value; }
        }
        public string AdvanceTypeRemarks
        {
            get { return advancetyperemarks; }
            set { advancetyperemarks = value; }
        }
        public string AdvanceNature
        {
            get { return advancenature; }
            set { advancenature = value; }
        }
        public DateTime AdvanceDate
        {
            get { return advancedate; }
            set { advancedate = value; }
        }
        /// <summary>
        /// AmountPaid and Installment are stored independently. AmountPaid 12000 with Installment
        /// 1000 is not checked against the span from RepaymentFromDate to RecoveryTillDate, and
        /// Installment is not checked to be non-zero.
        /// </summary>
        public decimal AmountPaid
        {
            get { return amountpaid; }
            set { amountpaid = value; }
        }
        public decimal Installment
        {
            get { return installment; }
            set { installment = value; }
        }
        /// <summary>
        /// No ordering check between RepaymentFromDate and RecoveryTillDate; unset, each reads
        /// DateTime.MinValue.
        /// </summary>
        public DateTime RepaymentFromDate
        {
            get { return repaymentfromdate; }
            set { repaymentfromdate = value; }
        }
        public DateTime RecoveryTillDate
        {
            get { return recoverytilldate; }
            set { recoverytilldate = value; }
        }
        public string FatherName
        {
            get { return fathername; }
            set { fathername = value; }
        }
        public string SpouseName
        {
            get { return spousename; }
            set { spousename = value; }
        }
        public string Remarks
        {
            get { return remarks; }
            set { remarks = value; }
        }

        /// <summary>
        /// AmountRequired and ExpectedDate are kept apart from AmountPaid and AdvanceDate; nothing
        /// compares a requested amount with a paid one.
        /// </summary>
        public decimal AmountRequired
        {
            get { return amountrequired; }
            set { amountrequired = value; }
        }

        public DateTime ExpectedDate
        {
            get { return expecteddate; }
            set { expecteddate = value; }
        }

        /// <summary>
        /// PeriodFromDate and PeriodToDate bound nothing here, so an advance dated outside them is
        /// still accepted.
        /// </summary>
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

        private int employeeid;
        private string employeecode;
        private string employeename;
        private string designationcode;
        private string designationname;
        private string fathername;
        private string spousename;
        private string advancetypecode;
        private string advancetypename;
        private string advancetyperemarks;
        private string advancenature;
        private DateTime advancedate;
        private decimal amountpaid;
        private decimal installment;
        private DateTime repaymentfromdate;
        private DateTime recoverytilldate;
        private string remarks;
        private DateTime expecteddate;
        private decimal amountrequired;
        private DateTime periodfromdate;
        private DateTime periodtodate;
    }
}
