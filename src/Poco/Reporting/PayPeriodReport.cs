/*
 * Describes one pay period for reporting through virtual properties over private fields. Only the
 * PeriodType setter does extra work: it writes the enum name of the new value into PeriodTypeName.
 * TotalDays and PayForDays are stored as given, and nothing recomputes them from FromDate and
 * ToDate.
 */
using System;
using Evrenia.DevadminDAL.DTO.Base;
using Jallario.DevadminDAL.DTO.Enum;

namespace Evrenia.PayrollDAL.Poco.Reporting
{
    public class PayPeriodReport
    {
        private int id;

        public virtual int Id
        {
            get { return id; }
            set { id = value; }
        }



        private string code;

        public virtual string Code
        {
            get { return code; }
            set { code = value; }
        }



        private string name;

        public virtual string Name
        {
            get { return name; }
            set { name = value; }
        }



        private System.DateTime fromdate;

        public virtual System.DateTime FromDate
        {
            get { return fromdate; }
            set { fromdate = value; }
        }



        private System.DateTime todate;

        public virtual System.DateTime ToDate
        {
            get { return todate; }
            set { todate = value; }
        }

        private short totaldays;

        public virtual short TotalDays
        {
            get { return totaldays; }
            set { totaldays = value; }
        }

        private System.DateTime paydate;

        public virtual System.DateTime PayDate
        {
            get { return paydate; }
            set { paydate = value; }
        }

        private byte periodtype;

        public virtual byte PeriodType
        {
            get { return periodtype; }
            // Casts the byte to Gb4EnumDTO.PayPeriodTypeName and stores its ToString text, which
            // stays null until PeriodType is first set. A value with no matching member yields its
            // digits, so if 7 had no member the text would be "7". The name goes through the
            // virtual PeriodTypeName property, so an override there also runs. A later direct set
            // of PeriodTypeName stays until PeriodType is set again.
            set
            {
                periodtype = value;
                PeriodTypeName = ((Gb4EnumDTO.PayPeriodTypeName)(value)).ToString();
            }
        }



        private string periodtypename;

        public virtual string PeriodTypeName
        {
            get { return periodtypename; }
            set { periodtypename = value; }
        }

        private string displayname;

        public virtual string DisplayName
        {
            get { return displayname; }
            set { displayname = value; }
        }

        private double payfordays;

        public virtual double PayForDays
        {
            get { return payfordays; }
            set { payfordays = value; }
        }
    }
}
