/*
 * A plain data holder in which each property reads and writes its own backing field with no
 * checks. Every member is virtual so NHibernate can create lazy-loading proxies of the class.
 */
using System.Collections.Generic;
using Evrenia.DevadminDAL.Poco;

namespace Evrenia.PayrollDAL.Poco
{
    /// <summary>
    /// Caste category master (MCASTECATEGORY) with its castes in CasteCategoryDetailArray
    /// (MCASTECATEGORYDETAIL). ReservationPercentage is stored unchecked.
    /// </summary>
    public class CasteCategory : GB4Master
    {
        private int id;
        private string code;
        private string name;
        private double reservationpercentage;
        /// <summary>
        /// Null until assigned or loaded.
        /// </summary>
        private IList<CasteCategoryDetail> castecategorydetailarray;

        public virtual int Id
        {
            get { return id; }
            set { id = value; }
        }

        public virtual string Code
        {
            get { return code; }
            set { code = value; }
        }

        public virtual string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// Any double is kept as given, such as 150 or -5, because the setter does no range check.
        /// </summary>
        public virtual double ReservationPercentage
        {
            get { return reservationpercentage; }
            set { reservationpercentage = value; }
        }

        /// <summary>
        /// The getter returns the stored list itself, so adding to it changes this entity's
        /// collection. Assigning through the setter replaces the whole list.
        /// </summary>
        public virtual IList<CasteCategoryDetail> CasteCategoryDetailArray
        {
            get { return castecategorydetailarray; }
            set { castecategorydetailarray = value; }
        }
    }
}
