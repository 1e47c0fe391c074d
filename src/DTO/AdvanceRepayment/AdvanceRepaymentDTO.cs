/*
 * Holds one repayment made against an advance. It carries the repayment's number, date, amount
 * repaid and balance installment, with payment type, cheque and bank details, and an interest
 * block. Each field sits behind a plain get/set property with no checking. Only bankid (-1) and
 * the remarks ("") have initializers; the rest take language defaults. The interest amount, the
 * amount it is charged on, the day count and the from/to dates are stored independently. Nothing
 * here derives the days from the dates or the interest from the other values.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.AdvanceRepayment
{
    public class AdvanceRepaymentDTO
    {

        #region Declaration

        private int advancerepaymentid;
        /// <summary>
        /// ouid has no initializer, so a new repayment reads 0 here, while AdvanceDTO starts OUId
        /// at -1.
        /// </summary>
        private int ouid;
        private string oucode;
        private string ouname;
        /// <summary>
        /// AdvanceId and AdvanceAdvanceNumber both point at the parent advance. The class does not
        /// check that they refer to the same record.
        /// </summary>
        private int advanceid;
        private string advanceadvancenumber;
        private int biztransactiontypeid;
        private string biztransactiontypecode;
        private string biztransactiontypename;
        private string advancerepaymentrepaymentnumber;
        private DateTime advancerepaymentrepaymentdate;
        /// <summary>
        /// Balance installment and amount repaid are double, matching AdvanceDTO's amount fields
        /// rather than the decimal report DTOs.
        /// </summary>
        private double advancerepaymentbalanceinstallment;
        private double advancerepaymentamountrepaid;
        private int paymenttypeid;
        private string paymenttypename;
        private double advancerepaymentchequeno;
        private DateTime advancerepaymentchequedate;
        /// <summary>
        /// Nature is a byte here, but AdvanceRepaymentPicklistDTO exposes Nature as a string, so
        /// filling one from the other needs an explicit mapping.
        /// </summary>
        private byte advancerepaymentnature;
        private string advancerepaymentremarks = "";
        /// <summary>
        /// Starts at -1, unlike paymenttypeid, which starts at 0. Bank code and name start null.
        /// </summary>
        private int bankid = -1;
        private string bankcode;
        private string bankname;
        /// <summary>
        /// The temporary balance installment and temporary amount remaining are kept apart from the
        /// main balance fields. Setting one pair does not update the other.
        /// </summary>
        private double advancerepaymenttempbalanceinstallment;
        private double advancerepaymenttempamountremaining;
        private byte advancerepaymentstatus;
        /// <summary>
        /// A short, so the version ranges from -32768 to 32767.
        /// </summary>
        private short advancerepaymentversion;
        private double advancerepaymentinterestamount;
        private double advancerepaymentinterestonamount;
        /// <summary>
        /// Int16 and short are the same type, so this field matches the short
        /// AdvanceRepaymentInterestDays property without conversion.
        /// </summary>
        private Int16 advancerepaymentinterestdays;
        /// <summary>
        /// Interest from and to dates default to DateTime.MinValue until assigned.
        /// </summary>
        private DateTime advancerepaymentinterestfromdate;
        private DateTime advancerepaymentinteresttodate;
        /// <summary>
        /// Audit ids start at 0 and audit dates at DateTime.MinValue, because none has an
        /// initializer.
        /// </summary>
        private int advancerepaymentcreatedbyid;
        private DateTime advancerepaymentcreatedon;
        private int advancerepaymentmodifiedbyid;
        private DateTime advancerepaymentmodifiedon;

        #endregion

        #region Properties
  
        public int AdvanceRepaymentId { get => advancerepaymentid; set => advancerepaymentid = value; }
        public int OUId { get => ouid; set => ouid = value; }
        public string OUCode { get => oucode; set => oucode = value; }
        public string OUName { get => ouname; set => ouname = value; }
        public int AdvanceId { get => advanceid; set => advanceid = value; }
        public string AdvanceAdvanceNumber { get => advanceadvancenumber; set => advanceadvancenumber = value; }
        public int BizTransactionTypeId { get => biztransactiontypeid; set => biztransactiontypeid = value; }
        public string BizTransactionTypeCode { get => biztransactiontypecode; set => biztransactiontypecode = value; }
        public string BizTransactionTypeName { get => biztransactiontypename; set => biztransactiontypename = value; }
        public string AdvanceRepaymentRepaymentNumber { get => advancerepaymentrepaymentnumber; set => advancerepaymentrepaymentnumber = value; }
        public DateTime AdvanceRepaymentRepaymentDate { get => advancerepaymentrepaymentdate; set => advancerepaymentrepaymentdate = value; }
        public double AdvanceRepaymentBalanceInstallment { get => advancerepaymentbalanceinstallment; set => advancerepaymentbalanceinstallment = value; }
        public double AdvanceRepaymentAmountRepaid { get => advancerepaymentamountrepaid; set => advancerepaymentamountrepaid = value; }
        public int PaymentTypeId { get => paymenttypeid; set => paymenttypeid = value; }
        public string PaymentTypeName { get => paymenttypename; set => paymenttypename = value; }
        public double AdvanceRepaymentChequeNo { get => advancerepaymentchequeno; set => advancerepaymentchequeno = value; }
        public DateTime AdvanceRepaymentChequeDate { get => advancerepaymentchequedate; set => advancerepaymentchequedate = value; }
        public byte AdvanceRepaymentNature { get => advancerepaymentnature; set => advancerepaymentnature = value; }
        public string AdvanceRepaymentRemarks { get => advancerepaymentremarks; set => advancerepaymentremarks = value; }
        
        public int BankId { get => bankid; set => bankid = value; }
        public string BankCode { get => bankcode; set => bankcode = value; }
        public string BankName { get => bankname; set => bankname = value; }

        public double AdvanceRepaymentTempBalanceInstallment { get => advancerepaymenttempbalanceinstallment; set => advancerepaymenttempbalanceinstallment = value; }
        public double AdvanceRepaymentTempAmountRemaining { get => advancerepaymenttempamountremaining; set => advancerepaymenttempamountremaining = value; }
        public byte AdvanceRepaymentStatus { get => advancerepaymentstatus; set => advancerepaymentstatus = value; }
        public short AdvanceRepaymentVersion { get => advancerepaymentversion; set => advancerepaymentversion = value; }
        public DateTime AdvanceRepaymentInterestFromDate { get => advancerepaymentinterestfromdate; set => advancerepaymentinterestfromdate = value; }
        public DateTime AdvanceRepaymentInterestToDate { get => advancerepaymentinteresttodate; set => advancerepaymentinteresttodate = value; }

        public double AdvanceRepaymentInterestAmount { get => advancerepaymentinterestamount; set => advancerepaymentinterestamount = value; }
        public double AdvanceRepaymentInterestOnAmount { get => advancerepaymentinterestonamount; set => advancerepaymentinterestonamount = value; }
        public short AdvanceRepaymentInterestDays { get => advancerepaymentinterestdays; set => advancerepaymentinterestdays = value; }

        public int AdvanceRepaymentCreatedById { get => advancerepaymentcreatedbyid; set => advancerepaymentcreatedbyid = value; }
        public DateTime AdvanceRepaymentCreatedOn { get => advancerepaymentcreatedon; set => advancerepaymentcreatedon = value; }
        public int AdvanceRepaymentModifiedById { get => advancerepaymentmodifiedbyid; set => advancerepaymentmodifiedbyid = value; }
        public DateTime AdvanceRepaymentModifiedOn { get => advancerepaymentmodifiedon; set => advancerepaymentmodifiedon = value; }
      
    #endregion
}

}
