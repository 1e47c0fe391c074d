/*
 * Records a request tied to an advance and an employee. It holds the organization unit, pay period
 * and transaction type the request belongs to, the installment, requested and approved amounts,
 * and the interest amounts, days and date range. Every value sits in a private field behind a
 * virtual get/set property, with no checks and no derived values. Whatever fills the record must
 * keep the amounts, interest days and interest dates consistent with each other.
 */
using System;
using Evrenia.AdminDAL.Poco;

namespace Evrenia.PayrollDAL.Poco
{
    public class EmiChangeRequest : Evrenia.DevadminDAL.Poco.GB4Transaction
    {
        private int id;
        public virtual int Id
        {
            get { return id; }
            set { id = value; }
        }

        private BIZTransactionType biztransactiontype;
        public virtual BIZTransactionType BIZTransactionType
        {
            get { return biztransactiontype; }
            set { biztransactiontype = value; }
        }

        private OrganizationUnit ou;
        public virtual OrganizationUnit OU
        {
            get { return ou; }
            set { ou = value; }
        }

        /// <summary>
        /// A plain int held apart from the PayPeriod reference below, and nothing ties the two
        /// together.
        /// </summary>
        private int periodid;
        public virtual int PeriodId
        {
            get { return periodid; }
            set { periodid = value; }
        }

        private string number;
        public virtual string Number
        {
            get { return number; }
            set { number = value; }
        }

        /// <summary>
        /// Like the other DateTime fields here, reads DateTime.MinValue until set.
        /// </summary>
        private DateTime date;
        public virtual DateTime Date
        {
            get { return date; }
            set { date = value; }
        }

        private Advance advance;
        public virtual Advance Advance
        {
            get { return advance; }
            set { advance = value; }
        }

        private Employee employee;
        public virtual Employee Employee
        {
            get { return employee; }
            set { employee = value; }
        }

        private PayPeriod payperiod;
        public virtual PayPeriod PayPeriod
        {
            get { return payperiod; }
            set { payperiod = value; }
        }

        /// <summary>
        /// The amounts are doubles and so are binary approximations. No rule such as approved not
        /// exceeding requested is enforced here.
        /// </summary>
        private double installmentamount;
        public virtual double InstallmentAmount
        {
            get { return installmentamount; }
            set { installmentamount = value; }
        }

        private double requestedamount;
        public virtual double RequestedAmount
        {
            get { return requestedamount; }
            set { requestedamount = value; }
        }

        private double approvedamount;
        public virtual double ApprovedAmount
        {
            get { return approvedamount; }
            set { approvedamount = value; }
        }

        private string remarks;
        public virtual string Remarks
        {
            get { return remarks; }
            set { remarks = value; }
        }

        private double interestamount;
        public virtual double InterestAmount
        {
            get { return interestamount; }
            set { interestamount = value; }
        }

        private double interestonamount;
        public virtual double InterestOnAmount
        {
            get { return interestonamount; }
            set { interestonamount = value; }
        }

        /// <summary>
        /// Stored rather than counted from InterestFromDate and InterestTillDate, and as a short it
        /// cannot go above 32767.
        /// </summary>
        private short interestdays;
        public virtual short InterestDays
        {
            get { return interestdays; }
            set { interestdays = value; }
        }

        /// <summary>
        /// A raw byte code whose values are not defined in this class.
        /// </summary>
        private byte interestpaytype;
        public virtual byte InterestPayType
        {
            get { return interestpaytype; }
            set { interestpaytype = value; }
        }

        private DateTime interestfromdate;
        public virtual DateTime InterestFromDate
        {
            get { return interestfromdate; }
            set { interestfromdate = value; }
        }

        private DateTime interesttilldate;
        public virtual DateTime InterestTillDate
        {
            get { return interesttilldate; }
            set { interesttilldate = value; }
        }
    }
}
