/*
 * Carries one gate entry record for reporting as independent virtual properties over private
 * fields, with no validation and no setter that changes another value. Times, weights and codes
 * are kept as raw numbers exactly as supplied, so any meaning or unit comes from whoever fills the
 * object. The related objects, such as transporter, driver, vehicle, party, village, city, item
 * and store, are plain references that stay null until assigned. Numeric members default to zero
 * and DateTime members to DateTime.MinValue when never set.
 */
using System;
using Evrenia.DevadminDAL.DTO.Base;

namespace Evrenia.PayrollDAL.Poco.Reporting
{
    public class GateEntryReport
    {
        private int id;

        public virtual int Id
        {
            get { return id; }
            set { id = value; }
        }

        private string number;

        public virtual string Number
        {
            get { return number; }
            set { number = value; }
        }

        /// <summary>
        /// Date, DateIn, DateOut and ReferenceDate are non-nullable DateTime, so an absent date
        /// cannot be null. An unset one reads as DateTime.MinValue, and readers that need to spot a
        /// missing date must compare against that.
        /// </summary>
        private System.DateTime date;

        public virtual System.DateTime Date
        {
            get { return date; }
            set { date = value; }
        }

        private System.DateTime datein;

        public virtual System.DateTime DateIn
        {
            get { return datein; }
            set { datein = value; }
        }

        /// <summary>
        /// TimeIn is a short held apart from DateIn, and nothing here combines the two, so a full
        /// arrival moment needs both read together.
        /// </summary>
        private short timein;

        public virtual short TimeIn
        {
            get { return timein; }
            set { timein = value; }
        }

        private System.DateTime dateout;

        public virtual System.DateTime DateOut
        {
            get { return dateout; }
            set { dateout = value; }
        }

        private short timeout;

        public virtual short TimeOut
        {
            get { return timeout; }
            set { timeout = value; }
        }

        /// <summary>
        /// Duration is stored, not computed: changing DateIn, TimeIn, DateOut or TimeOut leaves it
        /// as it was, so whoever updates those must set Duration too.
        /// </summary>
        private short duration;

        public virtual short Duration
        {
            get { return duration; }
            set { duration = value; }
        }

        /// <summary>
        /// Nature is a bare byte with no enum mapping or name property, unlike
        /// PayPeriodReport.PeriodType, so reports see only the number, which is 0 when unset.
        /// </summary>
        private byte nature;

        public virtual byte Nature
        {
            get { return nature; }
            set { nature = value; }
        }

        /// <summary>
        /// Transporter and Party share the PartyReport type but are separate references, and
        /// assigning one never fills the other.
        /// </summary>
        private Evrenia.AccountsDAL.Poco.Reporting.PartyReport transporter;

        public virtual Evrenia.AccountsDAL.Poco.Reporting.PartyReport Transporter
        {
            get { return transporter; }
            set { transporter = value; }
        }


        private Evrenia.FrameworkDAL.Poco.Reporting.UserReport driver;

        public virtual Evrenia.FrameworkDAL.Poco.Reporting.UserReport Driver
        {
            get { return driver; }
            set { driver = value; }
        }


        private Evrenia.FrameworkDAL.Poco.Reporting.GcmReport vehicletype;

        public virtual Evrenia.FrameworkDAL.Poco.Reporting.GcmReport VehicleType
        {
            get { return vehicletype; }
            set { vehicletype = value; }
        }


        private Evrenia.LogisticsDAL.Poco.Reporting.VehicleReport vehicle;

        public virtual Evrenia.LogisticsDAL.Poco.Reporting.VehicleReport Vehicle
        {
            get { return vehicle; }
            set { vehicle = value; }
        }


        private Evrenia.AccountsDAL.Poco.Reporting.PartyReport party;

        public virtual Evrenia.AccountsDAL.Poco.Reporting.PartyReport Party
        {
            get { return party; }
            set { party = value; }
        }


        private Evrenia.PayrollDAL.Poco.Reporting.VillageReport village;

        public virtual Evrenia.PayrollDAL.Poco.Reporting.VillageReport Village
        {
            get { return village; }
            set { village = value; }
        }


        /// <summary>
        /// City is an object reference while StateId is only an int key, so no state details are
        /// available from this object, and an unset StateId reads 0.
        /// </summary>
        private Evrenia.FrameworkDAL.Poco.Reporting.CityReport city;

        public virtual Evrenia.FrameworkDAL.Poco.Reporting.CityReport City
        {
            get { return city; }
            set { city = value; }
        }


        private int stateid;

        public virtual int StateId
        {
            get { return stateid; }
            set { stateid = value; }
        }

        private string referencenumber;

        public virtual string ReferenceNumber
        {
            get { return referencenumber; }
            set { referencenumber = value; }
        }

        private System.DateTime referencedate;

        public virtual System.DateTime ReferenceDate
        {
            get { return referencedate; }
            set { referencedate = value; }
        }

        private byte materialtype;

        public virtual byte MaterialType
        {
            get { return materialtype; }
            set { materialtype = value; }
        }

        private Evrenia.MMDAL.Poco.Reporting.ItemReport item;

        public virtual Evrenia.MMDAL.Poco.Reporting.ItemReport Item
        {
            get { return item; }
            set { item = value; }
        }


        private Evrenia.MMDAL.Poco.Reporting.ItemCategoryReport gateentryitemcategory;

        public virtual Evrenia.MMDAL.Poco.Reporting.ItemCategoryReport GateEntryItemCategory
        {
            get { return gateentryitemcategory; }
            set { gateentryitemcategory = value; }
        }


        private Evrenia.MMDAL.Poco.Reporting.ItemSubCategoryReport gateentryitemsubcategory;

        public virtual Evrenia.MMDAL.Poco.Reporting.ItemSubCategoryReport GateEntryItemSubCategory
        {
            get { return gateentryitemsubcategory; }
            set { gateentryitemsubcategory = value; }
        }

        private string description;

        public virtual string Description
        {
            get { return description; }
            set { description = value; }
        }

        /// <summary>
        /// EntryStatus is a plain int and MaterialType a byte; neither is checked against a set of
        /// allowed values, so any number assigned is kept.
        /// </summary>
        private int entrystatus;

        public virtual int EntryStatus
        {
            get { return entrystatus; }
            set { entrystatus = value; }
        }

        /// <summary>
        /// The two weighment readings are doubles, while LoadingWeight, GrossWeight and
        /// UnloadingWeight below are shorts; nothing converts or reconciles between them.
        /// </summary>
        private double firstweightment;

        public virtual double FirstWeightment
        {
            get { return firstweightment; }
            set { firstweightment = value; }
        }

        private double secondweightment;

        public virtual double SecondWeightment
        {
            get { return secondweightment; }
            set { secondweightment = value; }
        }

        private Evrenia.AdminDAL.Poco.Reporting.BIZTransactionTypeReport biztransactiontype;

        public virtual Evrenia.AdminDAL.Poco.Reporting.BIZTransactionTypeReport BIZTransactionType
        {
            get { return biztransactiontype; }
            set { biztransactiontype = value; }
        }


        private Evrenia.MMDAL.Poco.Reporting.StoreReport assignedstore;

        public virtual Evrenia.MMDAL.Poco.Reporting.StoreReport AssignedStore
        {
            get { return assignedstore; }
            set { assignedstore = value; }
        }

        /// <summary>
        /// A short holds -32768 to 32767. An int assigned here needs an explicit cast, which wraps
        /// in an unchecked context, so 40000 would be stored as -25536.
        /// </summary>
        private short loadingweight;

        public virtual short LoadingWeight
        {
            get { return loadingweight; }
            set { loadingweight = value; }
        }

        private short grossweight;

        public virtual short GrossWeight
        {
            get { return grossweight; }
            set { grossweight = value; }
        }

        private short ratefinalize;

        public virtual short RateFinalize
        {
            get { return ratefinalize; }
            set { ratefinalize = value; }
        }

        /// <summary>
        /// Values and RateFinalize are shorts with the same range as the weights and, like them,
        /// are kept exactly as set.
        /// </summary>
        private short values;

        public virtual short Values
        {
            get { return values; }
            set { values = value; }
        }

        private short unloadingweight;

        public virtual short UnloadingWeight
        {
            get { return unloadingweight; }
            set { unloadingweight = value; }
        }
    }
}
