/*
 * Holds one line of a TDS challan and is the element type of TDSChallanDTO.TDSChallanDetailArray.
 * It carries an employee, a party with its branch, the split tax amounts, two dates, a deduction
 * rate, a TDS section, and codes for lower-rate and non-deduction cases. Each property is a plain
 * get/set over a private field with no checks or derived values. The paid and total amounts are
 * therefore only what the caller stores.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.TDSChallan
{
    public class TDSChallanDetailDTO
    {
        private int tdschallandetailid;

        public int TDSChallanDetailId
        {
            get { return tdschallandetailid; }
            set { tdschallandetailid = value; }
        }
        /// <summary>
        /// A short, so serial numbers range up to 32767; nothing here assigns them, orders the
        /// lines or keeps them unique.
        /// </summary>
        private short tdschallandetailslno;

        public short TDSChallanDetailSlNo
        {
            get { return tdschallandetailslno; }
            set { tdschallandetailslno = value; }
        }
        /// <summary>
        /// The employee and party references are both kept, and each defaults to 0; this class does
        /// not require one or the other.
        /// </summary>
        private int employeeid;

        public int EmployeeId
        {
            get { return employeeid; }
            set { employeeid = value; }
        }
        private string employeecode;

        public string EmployeeCode
        {
            get { return employeecode; }
            set { employeecode = value; }
        }
        private string employeename;

        public string EmployeeName
        {
            get { return employeename; }
            set { employeename = value; }
        }
        private int partyid;

        public int PartyId
        {
            get { return partyid; }
            set { partyid = value; }
        }
        private string partycode;

        public string PartyCode
        {
            get { return partycode; }
            set { partycode = value; }
        }
        private string partyname;

        public string PartyName
        {
            get { return partyname; }
            set { partyname = value; }
        }
        /// <summary>
        /// The party branch is not checked against PartyId.
        /// </summary>
        private int partybranchid;

        public int PartyBranchId
        {
            get { return partybranchid; }
            set { partybranchid = value; }
        }
        private string partybranchcode;

        public string PartyBranchCode
        {
            get { return partybranchcode; }
            set { partybranchcode = value; }
        }
        private string partybranchname;

        public string PartyBranchName
        {
            get { return partybranchname; }
            set { partybranchname = value; }
        }
        /// <summary>
        /// These amounts are doubles, so sums of them can show binary rounding, for example 0.1 +
        /// 0.2 gives 0.30000000000000004.
        /// </summary>
        private double tdschallandetailit;

        public double TDSChallanDetailIT
        {
            get { return tdschallandetailit; }
            set { tdschallandetailit = value; }
        }
        /// <summary>
        /// A double here, while the header's TDSChallanTotalSC is an int, so adding the lines up
        /// into the header means converting the sum.
        /// </summary>
        private double tdschallandetailsc;

        public double TDSChallanDetailSC
        {
            get { return tdschallandetailsc; }
            set { tdschallandetailsc = value; }
        }
        private double tdschallandetailcess;

        public double TDSChallanDetailCESS
        {
            get { return tdschallandetailcess; }
            set { tdschallandetailcess = value; }
        }
        private double tdschallandetailinterest;

        public double TDSChallanDetailInterest
        {
            get { return tdschallandetailinterest; }
            set { tdschallandetailinterest = value; }
        }
        private double tdschallandetailothers;

        public double TDSChallanDetailOthers
        {
            get { return tdschallandetailothers; }
            set { tdschallandetailothers = value; }
        }
        /// <summary>
        /// Stored as given; it is not the sum of IT, SC, CESS, interest and others on this line.
        /// </summary>
        private double tdschallandetailamountpaid;

        public double TDSChallanDetailAmountPaid
        {
            get { return tdschallandetailamountpaid; }
            set { tdschallandetailamountpaid = value; }
        }
        /// <summary>
        /// The two dates read as DateTime.MinValue until set, and no order between them is checked.
        /// </summary>
        private DateTime tdschallandetaildatepaycredit;

        public DateTime TDSChallanDetailDatePayCredit
        {
            get { return tdschallandetaildatepaycredit; }
            set { tdschallandetaildatepaycredit = value; }
        }
        private DateTime tdschallandetaildatededuct;

        public DateTime TDSChallanDetailDateDeduct
        {
            get { return tdschallandetaildatededuct; }
            set { tdschallandetaildatededuct = value; }
        }
        /// <summary>
        /// A double with no range check, so negative values or values above 100 are kept as given.
        /// </summary>
        private double tdschallandetailratetaxdeducted;

        public double TDSChallanDetailRateTaxDeducted
        {
            get { return tdschallandetailratetaxdeducted; }
            set { tdschallandetailratetaxdeducted = value; }
        }
        private string tdschallandetailcodeforlowerrate;

        public string TDSChallanDetailCodeForLowerRate
        {
            get { return tdschallandetailcodeforlowerrate; }
            set { tdschallandetailcodeforlowerrate = value; }
        }
        /// <summary>
        /// The section id is kept apart from the section code and name below, which are not looked
        /// up from it.
        /// </summary>
        private int tdssectionid;

        public int TDSSectionId
        {
            get { return tdssectionid; }
            set { tdssectionid = value; }
        }
        private string tdssectioncode;

        public string TDSSectionCode
        {
            get { return tdssectioncode; }
            set { tdssectioncode = value; }
        }
        private string tdssectionname;

        public string TDSSectionName
        {
            get { return tdssectionname; }
            set { tdssectionname = value; }
        }
        private string tdschallandetailnondeductioncertificate;

        public string TDSChallanDetailNonDeductionCertificate
        {
            get { return tdschallandetailnondeductioncertificate; }
            set { tdschallandetailnondeductioncertificate = value; }
        }
        /// <summary>
        /// Total TDS and tax deposited are independent fields, so nothing here makes them equal or
        /// keeps one below the other.
        /// </summary>
        private double tdschallandetailtotaltds;

        public double TDSChallanDetailTotalTDS
        {
            get { return tdschallandetailtotaltds; }
            set { tdschallandetailtotaltds = value; }
        }
        private double tdschallandetailtaxdeposited;

        public double TDSChallanDetailTaxDeposited
        {
            get { return tdschallandetailtaxdeposited; }
            set { tdschallandetailtaxdeposited = value; }
        }
    }
}
