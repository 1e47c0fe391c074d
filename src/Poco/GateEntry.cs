/*
 * Holds one gate entry as a plain record: each value sits in a private field behind a virtual
 * property whose getter and setter only read or write that field, with no validation, conversion
 * or side effect. The class derives from GB4Transaction. It links by reference to two parties, a
 * driver, a vehicle and vehicle type, an item and its categories, a village, city and state, a
 * store, an organization unit and a period. Times, weights, codes and status are kept as bare
 * numbers. No member computes one value from another, so the code that fills the record must keep
 * related fields consistent. Examples are the in and out times, the duration and the weights.
 */
using System;
using Evrenia.AccountsDAL.Poco;
using Evrenia.AdminDAL.Poco;
using Evrenia.DevadminDAL.Poco;
using Evrenia.FrameworkDAL.Poco.Gcm;
using Evrenia.FrameworkDAL.Poco.Region;
using Evrenia.LogisticsDAL.Poco;
using Evrenia.MMDAL.Poco;

namespace Evrenia.PayrollDAL.Poco
{
    public class GateEntry : GB4Transaction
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

        private DateTime date;

        public virtual DateTime Date
        {
            get { return date; }
            set { date = value; }
        }

        /// <summary>
        /// DateIn and TimeIn are stored apart: the date carries no time of day taken from TimeIn.
        /// TimeIn is a short, so whatever time encoding it holds must fit in -32768 to 32767.
        /// </summary>
        private DateTime datein;

        public virtual DateTime DateIn
        {
            get { return datein; }
            set { datein = value; }
        }

        private short timein;

        public virtual short TimeIn
        {
            get { return timein; }
            set { timein = value; }
        }

        private DateTime dateout;

        public virtual DateTime DateOut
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
        /// Duration is stored, not derived: setting TimeIn or TimeOut does not change it, so a
        /// caller that moves either time must update Duration too.
        /// </summary>
        private short duration;

        public virtual short Duration
        {
            get { return duration; }
            set { duration = value; }
        }

        /// <summary>
        /// Nature is a raw byte code with no enumeration or check here, so any value from 0 to 255
        /// is accepted.
        /// </summary>
        private byte nature;

        public virtual byte Nature
        {
            get { return nature; }
            set { nature = value; }
        }

        /// <summary>
        /// Transporter and Party share the Party type but are separate fields; assigning one leaves
        /// the other untouched, and both may name the same party.
        /// </summary>
        private Party transporter;

        public virtual Party Transporter
        {
            get { return transporter; }
            set { transporter = value; }
        }

        private Driver driver;

        public virtual Driver Driver
        {
            get { return driver; }
            set { driver = value; }
        }

        private Gcm vehicletype;

        public virtual Gcm VehicleType
        {
            get { return vehicletype; }
            set { vehicletype = value; }
        }

        private Vehicle vehicle;

        public virtual Vehicle Vehicle
        {
            get { return vehicle; }
            set { vehicle = value; }
        }

        private Party party;

        public virtual Party Party
        {
            get { return party; }
            set { party = value; }
        }

        /// <summary>
        /// Village, City and State are independent references; nothing here checks that the village
        /// lies in the city or the city in the state.
        /// </summary>
        private Village village;

        public virtual Village Village
        {
            get { return village; }
            set { village = value; }
        }

        /// <summary>
        /// Written with its full namespace because Evrenia.FrameworkDAL.Poco.City is not imported
        /// by a using directive in this file.
        /// </summary>
        private Evrenia.FrameworkDAL.Poco.City.City city;

        public virtual Evrenia.FrameworkDAL.Poco.City.City City
        {
            get { return city; }
            set { city = value; }
        }

        private Region state;

        public virtual Region State
        {
            get { return state; }
            set { state = value; }
        }

        private string referencenumber;

        public virtual string ReferenceNumber
        {
            get { return referencenumber; }
            set { referencenumber = value; }
        }

        private DateTime referencedate;

        public virtual DateTime ReferenceDate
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

        /// <summary>
        /// Item, GateEntryItemCategory and GateEntryItemSubCategory are set separately, so a
        /// category that does not match the item can be stored; keeping them aligned is up to the
        /// code that fills this record.
        /// </summary>
        private Item item;

        public virtual Item Item
        {
            get { return item; }
            set { item = value; }
        }

        private ItemCategory gateentryitemcategory;

        public virtual ItemCategory GateEntryItemCategory
        {
            get { return gateentryitemcategory; }
            set { gateentryitemcategory = value; }
        }

        private ItemSubCategory gateentryitemsubcategory;

        public virtual ItemSubCategory GateEntryItemSubCategory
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

        private int entrystatus;

        public virtual int EntryStatus
        {
            get { return entrystatus; }
            set { entrystatus = value; }
        }

        /// <summary>
        /// The two weighings are doubles stored as given; no net weight is computed here, e.g.
        /// 12500.0 and 4300.0 stay as two values and the 8200.0 difference is left to callers.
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

        private BIZTransactionType biztransactiontype;

        public virtual BIZTransactionType BIZTransactionType
        {
            get { return biztransactiontype; }
            set { biztransactiontype = value; }
        }

        private Store assignedstore;

        public virtual Store AssignedStore
        {
            get { return assignedstore; }
            set { assignedstore = value; }
        }

        /// <summary>
        /// LoadingWeight, GrossWeight and UnloadingWeight are shorts, unlike the double weighings,
        /// so they hold whole numbers from -32768 to 32767. Copying a double weighing into one
        /// needs an explicit cast, which truncates toward zero; outside that range in an unchecked
        /// context, the cast yields an unspecified value.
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

        /// <summary>
        /// DocumentIds and DocumentNumbers are each kept as one string; nothing here splits or
        /// parses them, or checks that they correspond to each other.
        /// </summary>
        private string documentids;

        public virtual string DocumentIds
        {
            get { return documentids; }
            set { documentids = value; }
        }

        private string documentnumbers;

        public virtual string DocumentNumbers
        {
            get { return documentnumbers; }
            set { documentnumbers = value; }
        }

        private OrganizationUnit ou;

        public virtual OrganizationUnit OU
        {
            get { return ou; }
            set { ou = value; }
        }

        private Period period;

        public virtual Period Period
        {
            get { return period; }
            set { period = value; }
        }

        private string lrnumber;

        public virtual string LRNumber
        {
            get { return lrnumber; }
            set { lrnumber = value; }
        }

        private DateTime lrdate;

        public virtual DateTime LRDate
        {
            get { return lrdate; }
            set { lrdate = value; }
        }

        private string remarks;

        public virtual string Remarks
        {
            get { return remarks; }
            set { remarks = value; }
        }

        /// <summary>
        /// The constructor sets nothing, so a new GateEntry has null for every reference and
        /// string, 0 for every number and DateTime.MinValue for every date until assigned.
        /// </summary>
        public GateEntry()
        {
        }
    }
}
