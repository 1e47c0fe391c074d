/*
 * Models an employee's declaration for a period together with its detail lines. Declaration holds
 * the header: employee, period, plan number and status, dates, lock status, counts and figures
 * from a previous salary. DeclarationDetail holds one line with its type, particulars, amounts,
 * date range, approver and status. A Declaration lists its lines in DeclarationDetailArray, and
 * each line points back through its Declaration property. Neither side updates the other, so code
 * that builds them must set both. Both classes are marked Serializable and keep each value in a
 * private field behind an unchecked virtual property.
 */
using System;
using System.Collections.Generic;
using Evrenia.FrameworkDAL.Poco.User;

namespace Evrenia.PayrollDAL.Poco
{
    /// <summary>
    /// Serializable makes the runtime serializer write every field, so any Employee, Period or
    /// detail object set on an instance must also be serializable or serialization throws.
    /// </summary>
    [Serializable]
    public class Declaration : Evrenia.DevadminDAL.Poco.GB4Transaction
    {
    

        private int id;
        public virtual int Id
        {
            get { return id; }
            set { id = value; }
        }


        private Employee employee;
        public virtual Employee Employee
        {
            get { return employee; }
            set { employee = value; }
        }
        private Evrenia.AdminDAL.Poco.Period period;
        public virtual Evrenia.AdminDAL.Poco.Period Period
        {
            get { return period; }
            set { period = value; }
        }
        /// <summary>
        /// PlanNumber, Planstatus, LockStatus and CalculationMethod are raw bytes from 0 to 255,
        /// and their codes are not defined in this class.
        /// </summary>
        private byte plannumber;
        public virtual byte PlanNumber
        {
            get { return plannumber; }
            set { plannumber = value; }
        }
        private DateTime submittedon;
        public virtual DateTime SubmittedOn
        {
            get { return submittedon; }
            set { submittedon = value; }
        }
        private byte planstatus;
        public virtual byte Planstatus
        {
            get { return planstatus; }
            set { planstatus = value; }
        }

        private DateTime plandate;
        public virtual DateTime PlanDate
        {
            get { return plandate; }
            set { plandate = value; }
        }

        private string remarks;
        public virtual string Remarks
        {
            get { return remarks; }
            set { remarks = value; }
        }

        private byte lockstatus;
        public virtual byte LockStatus
        {
            get { return lockstatus; }
            set { lockstatus = value; }
        }
        /// <summary>
        /// Starts as null because no list is created here, so code must assign one before adding
        /// lines. Adding a line to it does not set that line's Declaration property.
        /// </summary>
        private IList<DeclarationDetail> declarationdetailarray;
        public virtual IList<DeclarationDetail> DeclarationDetailArray
        {
            get { return declarationdetailarray; }
            set { declarationdetailarray = value; }
        }

        private byte calculationmethod;
        public virtual byte CalculationMethod
        {
            get { return calculationmethod; }
            set { calculationmethod = value; }
        }

        /// <summary>
        /// Counts held as bytes, so each tops out at 255.
        /// </summary>
        private byte noofeducation;
        public virtual byte NoOfEducation
        {
            get { return noofeducation; }
            set { noofeducation = value; }
        }
        private byte noofhostel;
        public virtual byte NoOfHostel
        {
            get { return noofhostel; }
            set { noofhostel = value; }
        }

        /// <summary>
        /// The Previous figures are stored as given; nothing here adds them to the detail lines or
        /// checks them against those lines.
        /// </summary>
        private double previoussalary;
        public virtual double PreviousSalary
        {
            get { return previoussalary; }
            set { previoussalary = value; }
        }
        private double previoustds;
        public virtual double PreviousTDS
        {
            get { return previoustds; }
            set { previoustds = value; }
        }
        private double previouspt;
        public virtual double PreviousPT
        {
            get { return previouspt; }
            set { previouspt = value; }
        }
        private double previouspf;
        public virtual double PreviousPF
        {
            get { return previouspf; }
            set { previouspf = value; }
        }





    
    }
    /// <summary>
    /// One line of a Declaration. Its Declaration back reference is serialized along with it, and
    /// the serializer tracks object identity, so the parent-child cycle is written once instead of
    /// recursing.
    /// </summary>
    [Serializable]
    public class DeclarationDetail
    {
        private int id;

        public virtual int Id
        {
            get { return id; }
            set { id = value; }
        }

        private Declaration declaration;

        public virtual Declaration Declaration
        {
            get { return declaration; }
            set { declaration = value; }
        }

        /// <summary>
        /// Slno and TypeSlno are longs kept apart from the int Id, and nothing here keeps them
        /// unique or ordered.
        /// </summary>
        private long slno;

        public virtual long Slno
        {
            get { return slno; }
            set { slno = value; }
        }

        private byte type;

        public virtual byte Type
        {
            get { return type; }
            set { type = value; }
        }

        private long typeslno;
        public virtual long TypeSlno
        {
            get { return typeslno; }
            set { typeslno = value; }
        }

        private string particulars;
        public virtual string Particulars
        {
            get { return particulars; }
            set { particulars = value; }
        }

        /// <summary>
        /// Principle and Interest are separate amounts, and no total is computed from them.
        /// </summary>
        private double principle;
        public virtual double Principle
        {
            get { return principle; }
            set { principle = value; }
        }

        private double interest;
        public virtual double Interest
        {
            get { return interest; }
            set { interest = value; }
        }

        private TDSContact tdscontact;
        public virtual TDSContact TDSContact
        {
            get { return tdscontact; }
            set { tdscontact = value; }
        }

        private string detailremarks;
        public virtual string DetailRemarks
        {
            get { return detailremarks; }
            set { detailremarks = value; }
        }
        private byte detailstatus;
        public virtual byte DetailStatus
        {
            get { return detailstatus; }
            set { detailstatus = value; }
        }
        private string feedback;
        public virtual string Feedback
        {
            get { return feedback; }
            set { feedback = value; }
        }

        /// <summary>
        /// Independent of DeclaredAmount below, so nothing limits the approved figure to the
        /// declared one.
        /// </summary>
        private double approvedamount;
        public virtual double ApprovedAmount
        {
            get { return approvedamount; }
            set { approvedamount = value; }
        }

        /// <summary>
        /// FromPeriod and ToPeriod read DateTime.MinValue until set and are not checked for order,
        /// so ToPeriod may fall before FromPeriod.
        /// </summary>
        private DateTime fromperiod;
        public virtual DateTime FromPeriod
        {
            get { return fromperiod; }
            set { fromperiod = value; }
        }

        private DateTime toperiod;
        public virtual DateTime ToPeriod
        {
            get { return toperiod; }
            set { toperiod = value; }
        }
        private double rentreceived;
        public virtual double RentReceived
        {
            get { return rentreceived; }
            set { rentreceived = value; }
        }
        /// <summary>
        /// LocalTax, StandardDeduction and NetIncome are all stored rather than derived, so setting
        /// the first two leaves NetIncome unchanged.
        /// </summary>
        private double localtax;

        public virtual double LocalTax
        {
            get { return localtax; }
            set { localtax = value; }
        }
        private double standarddeduction;
        public virtual double StandardDeduction
        {
            get { return standarddeduction; }
            set { standarddeduction = value; }
        }
        private double netincome;
        public virtual double NetIncome
        {
            get { return netincome; }
            set { netincome = value; }
        }


        private TDSSectionDetail tdssectiondetail;
        public virtual TDSSectionDetail TDSSectionDetail
        {
            get { return tdssectiondetail; }
            set { tdssectiondetail = value; }
        }
        /// <summary>
        /// A byte rather than a bool, so any value from 0 to 255 is accepted.
        /// </summary>
        private byte ismetro;
        public virtual byte IsMetro
        {
            get { return ismetro; }
            set { ismetro = value; }
        }
        private double declaredamount;
        public virtual double DeclaredAmount
        {
            get { return declaredamount; }
            set { declaredamount = value; }
        }

        /// <summary>
        /// Approver and ApprovedOn are set independently, so a line can hold one without the other.
        /// </summary>
        private User approver;
        public virtual User Approver
        {
            get { return approver; }
            set { approver = value; }
        }

        private DateTime approvedon;
        public virtual DateTime ApprovedOn
        {
            get { return approvedon; }
            set { approvedon = value; }
        }
        

    }
}
