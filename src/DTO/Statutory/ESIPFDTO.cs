/*
 * Holds one statutory report row that puts employee code, name and ESI and PF numbers next to wage
 * figures, present and LOP day counts, contribution amounts and percentages, arrear figures,
 * nominee and personal details, and pay period and OU names. It extends ReportPaginationDTO, so
 * each row also carries whatever that base type defines. Each property is a bare get/set over its
 * own private field with no validation or derivation. Totals, shares and percentages therefore
 * hold exactly what the filler assigned and never recompute from one another. Unset decimals read
 * 0, unset strings null and unset DateTime values DateTime.MinValue.
 */
using System;
using Evrenia.DevadminDAL.DTO.Base;

namespace Evrenia.PayrollDAL.DTO.Statutory
{
    public class ESIPFDTO : ReportPaginationDTO
    {
        /// <summary>
        /// Stored as given: nothing here applies EmployeePercent or EmployerPercent to a wage
        /// figure, so a caller setting the percentages must also set this total consistently
        /// itself.
        /// </summary>
        public decimal TotalESIAmount
        {
            get { return totalesiamount; }
            set { totalesiamount = value; }
        }
        /// <summary>
        /// Plain decimal with no range check, so a value such as 150 or -1 is stored unchanged.
        /// </summary>
        public decimal EmployeePercent
        {
            get { return employeepercent; }
            set { employeepercent = value; }
        }
        public decimal EmployerPercent
        {
            get { return employerpercent; }
            set { employerpercent = value; }
        }

        /// <summary>
        /// GrossWages, DLIWages, Wages and PensionWages are independent fields; setting one never
        /// adjusts another.
        /// </summary>
        public decimal GrossWages
        {
            get { return grosswages; }
            set { grosswages = value; }
        }
        public decimal DLIWages
        {
            get { return dliwages; }
            set { dliwages = value; }
        }
        /// <summary>
        /// Refund and RefundOfAdvance are separate values, and neither is derived from the other.
        /// </summary>
        public decimal Refund
        {
            get { return refund; }
            set { refund = value; }
        }
        public string ESIDispensary
        {
            get { return esidispensary; }
            set { esidispensary = value; }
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

        public string EsiNumber
        {
            get { return esinumber; }
            set { esinumber = value; }
        }

        public decimal PensionWages
        {
            get { return pensionwages; }
            set { pensionwages = value; }
        }
        public decimal Wages
        {
            get { return wages; }
            set { wages = value; }
        }
        /// <summary>
        /// Day counts are decimal, so a half day such as 0.5 is kept without rounding.
        /// </summary>
        public decimal LopDays
        {
            get { return lopdays; }
            set { lopdays = value; }
        }
        public decimal PresentDays
        {
            get { return presentdays; }
            set { presentdays = value; }
        }
        public string PFNumber
        {
            get { return pfnumber; }
            set { pfnumber = value; }
        }
        public decimal EmployerAmount
        {
            get { return employeramount; }
            set { employeramount = value; }
        }
        public decimal EmployeeAmount
        {
            get { return employeeamount; }
            set { employeeamount = value; }
        }
        /// <summary>
        /// EmployerAmount, EmployeeAmount, FPFEmployerAmount and ERShare are each stored
        /// independently; no code here keeps them summing to any total.
        /// </summary>
        public decimal FPFEmployerAmount
        {
            get { return fpfemployeramount; }
            set { fpfemployeramount = value; }
        }
        public decimal ERShare
        {
            get { return ershare; }
            set { ershare = value; }
        }
        public string Nominee
        {
            get { return nominee; }
            set { nominee = value; }
        }
        public string NomineeRelation
        {
            get { return nomineerelation; }
            set { nomineerelation = value; }
        }
        public string Sex
        {
            get { return sex; }
            set { sex = value; }
        }
        public string ReasonForLeaving
        {
            get { return reasonforleaving; }
            set { reasonforleaving = value; }
        }
        /// <summary>
        /// DateTime is a value type, so a date never assigned reads DateTime.MinValue (year 1)
        /// instead of null, and a report printing it shows that date.
        /// </summary>
        public DateTime DateofBirth
        {
            get { return dateofbirth; }
            set { dateofbirth = value; }
        }
        public DateTime PFJoinDate
        {
            get { return pfjoindate; }
            set { pfjoindate = value; }
        }
        /// <summary>
        /// Nothing ties PFEndDate to PFJoinDate, so an end date before the join date is accepted as
        /// is.
        /// </summary>
        public DateTime PFEndDate
        {
            get { return pfenddate; }
            set { pfenddate = value; }
        }
        public decimal RefundOfAdvance
        {
            get { return refundofadvance; }
            set { refundofadvance = value; }
        }
        public decimal ArrearEPFWages
        {
            get { return arrearepfwages; }
            set { arrearepfwages = value; }
        }
        public decimal ArrearEPFEEShare
        {
            get { return arrearepfeeshare; }
            set { arrearepfeeshare = value; }
        }
        public decimal ArrearEPSShare
        {
            get { return arrearepsshare; }
            set { arrearepsshare = value; }
        }
        public decimal ArrearEPFERShare
        {
            get { return arrearepfershare; }
            set { arrearepfershare = value; }
        }
        public DateTime DateOfResignation
        {
            get { return dateofresignation; }
            set { dateofresignation = value; }
        }
        /// <summary>
        /// A byte rather than a bool, so any value from 0 to 255 is accepted. With a stored 2, a
        /// test for == 1 says no while a test for != 0 says yes.
        /// </summary>
        public byte IsPFApplicable
        {
            get { return ispfapplicable; }
            set { ispfapplicable = value; }
        }
        public byte IsESIApplicable
        {
            get { return isesiapplicable; }
            set { isesiapplicable = value; }
        }
        /// <summary>
        /// Code and name for the pay period and for the OU are kept as separate strings, so
        /// changing a code does not refresh the matching name.
        /// </summary>
        public string PayperiodCode
        {
            get { return payperiodcode; }
            set { payperiodcode = value; }
        }
        public string PayperiodName
        {
            get { return payperiodname; }
            set { payperiodname = value; }
        }
        public string OUCode
        {
            get { return oucode; }
            set { oucode = value; }
        }

        public string OUName
        {
            get { return ouname; }
            set { ouname = value; }
        }

        public string OUDisplayName
        {
            get { return oudisplayname; }
            set { oudisplayname = value; }
        }
        public string OUShortName
        {
            get { return oushortname; }
            set { oushortname = value; }
        }

        private string employeecode;
        private string employeename;
        private string esinumber;
        private string esidispensary;
        private decimal wages;
        private decimal pensionwages;
        private decimal presentdays;
        private string pfnumber;
        private decimal employeramount;
        private decimal employeeamount;
        private decimal fpfemployeramount;
        private decimal ershare;
        private string nominee;
        private string nomineerelation;
        private string sex;
        private DateTime dateofbirth;
        private DateTime pfjoindate;
        private DateTime pfenddate;
        private string reasonforleaving;
        private byte ispfapplicable;
        private byte isesiapplicable;
        private decimal lopdays;
        private DateTime dateofresignation;
        private decimal grosswages;
        private decimal dliwages;
        private decimal refund;
        private string payperiodcode;
        private string payperiodname;
        private decimal employeepercent;
        private decimal employerpercent;
        private decimal totalesiamount;
        private string oucode;
        private string ouname;
        private string oudisplayname;
        private string oushortname;
        /// <summary>
        /// new decimal { } is an empty object initializer on a value type and yields 0m, the value
        /// the other decimal fields already get by default. These five arrear and refund fields
        /// therefore start at zero like the rest.
        /// </summary>
        private decimal refundofadvance = new decimal { };
        private decimal arrearepfwages = new decimal { };
        private decimal arrearepfeeshare = new decimal { };
        private decimal arrearepsshare = new decimal { };
        private decimal arrearepfershare = new decimal { };

    }
}
