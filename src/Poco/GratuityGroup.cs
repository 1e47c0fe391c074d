/*
 * Describes a gratuity group as a header with eligibility thresholds and a list of detail rows.
 * Each row gives a band of years, a number of days and a formula reference. Header and rows point
 * at each other through GratuityGroupDetailArray and GratuityGroupDetail.GratuityGroup. Nothing
 * keeps the two sides in step, so adding a row means setting both.
 */
using System.Collections.Generic;
using Evrenia.DevadminDAL.Poco;
using Evrenia.FrameworkDAL.Poco.Formula;

namespace Evrenia.PayrollDAL.Poco
{
    public class GratuityGroup : GB4Master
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

        /// <summary>
        /// Both thresholds are doubles, so fractional values such as 4.5 are allowed; neither is
        /// derived from the other.
        /// </summary>
        private double eligibilitydays;

        public virtual double EligibilityDays
        {
            get { return eligibilitydays; }
            set { eligibilitydays = value; }
        }

        private double eligibilityyears;

        public virtual double EligibilityYears
        {
            get { return eligibilityyears; }
            set { eligibilityyears = value; }
        }

        /// <summary>
        /// The list is never created here, so it is null on a new group until a caller assigns one.
        /// </summary>
        private IList<GratuityGroupDetail> gratuitygroupdetailarray;

        public virtual IList<GratuityGroupDetail> GratuityGroupDetailArray
        {
            get { return gratuitygroupdetailarray; }
            set { gratuitygroupdetailarray = value; }
        }
    }

    public class GratuityGroupDetail
    {
        private int id;

        public virtual int Id
        {
            get { return id; }
            set { id = value; }
        }

        private GratuityGroup gratuitygroup;

        public virtual GratuityGroup GratuityGroup
        {
            get { return gratuitygroup; }
            set { gratuitygroup = value; }
        }

        private short slno;

        public virtual short SlNo
        {
            get { return slno; }
            set { slno = value; }
        }

        /// <summary>
        /// YearsFrom and YearsTo are not checked here for order or for overlap with other rows of
        /// the same group.
        /// </summary>
        private double yearsfrom;

        public virtual double YearsFrom
        {
            get { return yearsfrom; }
            set { yearsfrom = value; }
        }

        private double yearsto;

        public virtual double YearsTo
        {
            get { return yearsto; }
            set { yearsto = value; }
        }

        private double noofdays;

        public virtual double NoOfDays
        {
            get { return noofdays; }
            set { noofdays = value; }
        }

        private Formula basedon;

        public virtual Formula BasedOn
        {
            get { return basedon; }
            set { basedon = value; }
        }
    }
}
