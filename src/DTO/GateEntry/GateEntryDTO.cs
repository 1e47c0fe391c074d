/*
 * Holds one gate entry record. It covers the in and out dates and times; the transporter, driver,
 * vehicle, party, village, city, state, item, category and transaction type involved; weighments
 * and weight fields; linked documents; the organisational unit and period; and audit fields for
 * status, version and who created or changed the entry. It is a set of plain get/set properties
 * with no checks, and each reference is kept as an id, a code and a name. One static property
 * holds a single value shared by every instance. A small struct at the end carries only an id and
 * a number.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.GateEntry
{
    public class GateEntryDTO
    {
        #region Variables
        private int gateentryid;
        private string gateentrynumber;
        private DateTime gateentrydate;
        private DateTime gateentrydatein;
        /// <summary>
        /// The times in and out and the duration are Int16 values, not DateTime or TimeSpan, so
        /// each is limited to -32768..32767 and carries no date; the matching dates are in the
        /// separate DateIn and DateOut fields.
        /// </summary>
        private Int16 gateentrytimein;
        private DateTime gateentrydateout;
        private Int16 gateentrytimeout;
        private Int16 gateentryduration;
        /// <summary>
        /// Nature, material type, status and source type are single bytes (0..255), and this class
        /// gives no meaning to their values.
        /// </summary>
        private Byte gateentrynature;
        private string gateentryreferencenumber;
        private DateTime gateentryreferencedate;
        private Byte gateentrymaterialtype;
        /// <summary>
        /// Reference ids here start at -1 rather than 0, so a new object holds -1 for transporter,
        /// driver, vehicle type, vehicle, party, village, city, state, item, category, subcategory,
        /// transaction type, assigned store, organisational unit and period.
        /// </summary>
        private int transporterid = -1;
        private string transportercode;
        private string transportername;
        private int driverid = -1;
        private string drivercode;
        private string driverdrivername;
        private int vehicletypeid = -1;
        private string vehicletypecode;
        private string vehicletypename;
        private int vehicleid = -1;
        private string vehiclenumber;
        private int partyid = -1;
        private string partycode;
        private string partyname;
        /// <summary>
        /// The party-is-account flag has no initializer and starts at 0; the field is declared as
        /// byte and the property as Byte, which are the same type.
        /// </summary>
        private byte partyisaccount;
        private int villageid = -1;
        private string villagecode;
        private string villagename;
        private int cityid = -1;
        private string citycode;
        private string cityname;
        private int stateid = -1;
        private string statecode;
        private string statename;
        private int itemid = -1;
        private string itemcode;
        private string itemname;
        private int gateentryitemcategoryid = -1;
        private string gateentryitemcategorycode;
        private string gateentryitemcategoryname;
        private int gateentryitemsubcategoryid = -1;
        private string gateentryitemsubcategorycode;
        private string gateentryitemsubcategoryname;
        private int biztransactiontypeid = -1;
        private string biztransactiontypecode;
        private string biztransactiontypename;
        private string gateentrydescription;
        /// <summary>
        /// GateEntryEntryStatus is an int and is stored separately from the Byte GateEntryStatus
        /// below, so setting one does not change the other.
        /// </summary>
        private int gateentryentrystatus;
        /// <summary>
        /// The first and second weighments are doubles, so they keep fractional values, unlike the
        /// short weight fields further down.
        /// </summary>
        private double gateentryfirstweightment;
        private double gateentrysecondweightment;
        private int assignedstoreid = -1;
        private string assignedstorecode;
        private string assignedstorename;
        /// <summary>
        /// These five values are shorts that start at 0, so nothing above 32767 fits. A double
        /// weighment such as 12345.6 can be copied into one of them only with an explicit cast,
        /// which truncates it to 12345.
        /// </summary>
        private short gateentryloadingweight = 0;
        private short gateentrygrossweight = 0;
        private short gateentryratefinalize = 0;
        private short gateentryvalues = 0;
        private short gateentryunloadingweight = 0;
        /// <summary>
        /// Document ids and document numbers are each held in a single string rather than in a
        /// collection, and this class does not define how several values are joined.
        /// </summary>
        private string gateentrydocumentids;
        private string gateentrydocumentnumbers;
        /// <summary>
        /// The LR number and the remarks start as empty strings rather than null, so reading them
        /// before assignment gives a non-null string; the other strings in this class start as
        /// null.
        /// </summary>
        private string gateentrylrnumber = "";
        /// <summary>
        /// The LR date has no initializer and starts at DateTime.MinValue, as do all the other
        /// DateTime fields in this class.
        /// </summary>
        private DateTime gateentrylrdate;
        private string gateentryremarks = "";
        private int ouid = -1 ;
        private string oucode;
        private string ouname;
        private int periodid = -1 ;
        private string periodcode;
        private string periodname;

        private Byte gateentrystatus;
        /// <summary>
        /// The version is an Int16 kept with the status and audit fields; this class only stores it
        /// and never changes it.
        /// </summary>
        private Int16 gateentryversion;
        private Byte gateentrysourcetype;
        /// <summary>
        /// Created-by and modified-by are each held as an id and a name only, without the code that
        /// the reference fields above carry.
        /// </summary>
        private int gateentrycreatedbyid;
        private string gateentrycreatedbyname;
        private DateTime gateentrycreatedon;
        private int gateentrymodifiedbyid;
        private string gateentrymodifiedbyname;
        private DateTime gateentrymodifiedon;
        #endregion
        #region Properties
        /// <summary>
        /// Each instance property below reads or writes its backing field and does nothing else, so
        /// it accepts null strings and any value in the field type's range.
        /// </summary>
        public int GateEntryId { get { return gateentryid; } set { gateentryid = value; } }
        public string GateEntryNumber { get { return gateentrynumber; } set { gateentrynumber = value; } }
        public DateTime GateEntryDate { get { return gateentrydate; } set { gateentrydate = value; } }
        public DateTime GateEntryDateIn { get { return gateentrydatein; } set { gateentrydatein = value; } }
        public Int16 GateEntryTimeIn { get { return gateentrytimein; } set { gateentrytimein = value; } }
        public DateTime GateEntryDateOut { get { return gateentrydateout; } set { gateentrydateout = value; } }
        public Int16 GateEntryTimeOut { get { return gateentrytimeout; } set { gateentrytimeout = value; } }
        public Int16 GateEntryDuration { get { return gateentryduration; } set { gateentryduration = value; } }
        public Byte GateEntryNature { get { return gateentrynature; } set { gateentrynature = value; } }
        public string GateEntryReferenceNumber { get { return gateentryreferencenumber; } set { gateentryreferencenumber = value; } }
        public DateTime GateEntryReferenceDate { get { return gateentryreferencedate; } set { gateentryreferencedate = value; } }
        public Byte GateEntryMaterialType { get { return gateentrymaterialtype; } set { gateentrymaterialtype = value; } }
        public int TransporterId { get { return transporterid; } set { transporterid = value; } }
        public string TransporterCode { get { return transportercode; } set { transportercode = value; } }
        public string TransporterName { get { return transportername; } set { transportername = value; } }
        public int DriverId { get { return driverid; } set { driverid = value; } }
        public string DriverCode { get { return drivercode; } set { drivercode = value; } }
        public string DriverDriverName { get { return driverdrivername; } set { driverdrivername = value; } }
        public int VehicleTypeId { get { return vehicletypeid; } set { vehicletypeid = value; } }
        public string VehicleTypeCode { get { return vehicletypecode; } set { vehicletypecode = value; } }
        public string VehicleTypeName { get { return vehicletypename; } set { vehicletypename = value; } }
        public int VehicleId { get { return vehicleid; } set { vehicleid = value; } }
        public string VehicleNumber { get { return vehiclenumber; } set { vehiclenumber = value; } }
        public int PartyId { get { return partyid; } set { partyid = value; } }
        public string PartyCode { get { return partycode; } set { partycode = value; } }
        public string PartyName { get { return partyname; } set { partyname = value; } }
        public int VillageId { get { return villageid; } set { villageid = value; } }
        public Byte PartyIsAccount { get { return partyisaccount; } set { partyisaccount = value; } }
        public string VillageCode { get { return villagecode; } set { villagecode = value; } }
        public string VillageName { get { return villagename; } set { villagename = value; } }
        public int CityId { get { return cityid; } set { cityid = value; } }
        public string CityCode { get { return citycode; } set { citycode = value; } }
        public string CityName { get { return cityname; } set { cityname = value; } }
        public int StateId { get { return stateid; } set { stateid = value; } }
        public string StateCode { get { return statecode; } set { statecode = value; } }
        public string StateName { get { return statename; } set { statename = value; } }
        public int ItemId { get { return itemid; } set { itemid = value; } }
        public string ItemCode { get { return itemcode; } set { itemcode = value; } }
        public string ItemName { get { return itemname; } set { itemname = value; } }
        public int GateEntryItemCategoryId { get { return gateentryitemcategoryid; } set { gateentryitemcategoryid = value; } }
        public string GateEntryItemCategoryCode { get { return gateentryitemcategorycode; } set { gateentryitemcategorycode = value; } }
        public string GateEntryItemCategoryName { get { return gateentryitemcategoryname; } set { gateentryitemcategoryname = value; } }
        public int GateEntryItemSubCategoryId { get { return gateentryitemsubcategoryid; } set { gateentryitemsubcategoryid = value; } }
        public string GateEntryItemSubCategoryCode { get { return gateentryitemsubcategorycode; } set { gateentryitemsubcategorycode = value; } }
        public string GateEntryItemSubCategoryName { get { return gateentryitemsubcategoryname; } set { gateentryitemsubcategoryname = value; } }
        /// <summary>
        /// The instance property is spelled BIZTransactionTypeId and is backed by a field that
        /// starts at -1; it is separate from the static BizTransactionTypeId at the end of the
        /// class.
        /// </summary>
        public int BIZTransactionTypeId { get { return biztransactiontypeid; } set { biztransactiontypeid = value; } }
        public string BIZTransactionTypeCode { get { return biztransactiontypecode; } set { biztransactiontypecode = value; } }
        public string BIZTransactionTypeName { get { return biztransactiontypename; } set { biztransactiontypename = value; } }
        public string GateEntryDescription { get { return gateentrydescription; } set { gateentrydescription = value; } }
        public int GateEntryEntryStatus { get { return gateentryentrystatus; } set { gateentryentrystatus = value; } }
        public double GateEntryFirstWeightment { get { return gateentryfirstweightment; } set { gateentryfirstweightment = value; } }
        public double GateEntrySecondWeightment { get { return gateentrysecondweightment; } set { gateentrysecondweightment = value; } }
        public int AssignedStoreId { get { return assignedstoreid; } set { assignedstoreid = value; } }
        public string AssignedStoreCode { get { return assignedstorecode; } set { assignedstorecode = value; } }
        public string AssignedStoreName { get { return assignedstorename; } set { assignedstorename = value; } }
        public short GateEntryLoadingWeight { get { return gateentryloadingweight; } set { gateentryloadingweight = value; } }
        public short GateEntryGrossWeight { get { return gateentrygrossweight; } set { gateentrygrossweight = value; } }
        public short GateEntryRateFinalize { get { return gateentryratefinalize; } set { gateentryratefinalize = value; } }
        public short GateEntryValues { get { return gateentryvalues; } set { gateentryvalues = value; } }
        public short GateEntryUnloadingWeight { get { return gateentryunloadingweight; } set { gateentryunloadingweight = value; } }
        public string GateEntryDocumentIds { get { return gateentrydocumentids; } set { gateentrydocumentids = value; } }
        public string GateEntryDocumentNumbers { get { return gateentrydocumentnumbers; } set { gateentrydocumentnumbers = value; } }
        public string GateEntryLRNumber { get { return gateentrylrnumber; } set { gateentrylrnumber = value; } }
        public DateTime GateEntryLRDate { get { return gateentrylrdate; } set { gateentrylrdate = value; } }
        public string GateEntryRemarks { get { return gateentryremarks; } set { gateentryremarks = value; } }
        public int OUId { get { return ouid; } set { ouid = value; } }
        public string OUCode { get { return oucode; } set { oucode = value; } }
        public string OUName { get { return ouname; } set { ouname = value; } }
        public int PeriodId { get { return periodid; } set { periodid = value; } }
        public string PeriodCode { get { return periodcode; } set { periodcode = value; } }
        public string PeriodName { get { return periodname; } set { periodname = value; } }
        
        public Byte GateEntryStatus { get { return gateentrystatus; } set { gateentrystatus = value; } }
        public Int16 GateEntryVersion { get { return gateentryversion; } set { gateentryversion = value; } }
        public Byte GateEntrySourceType { get { return gateentrysourcetype; } set { gateentrysourcetype = value; } }
        public int GateEntryCreatedById { get { return gateentrycreatedbyid; } set { gateentrycreatedbyid = value; } }
        public string GateEntryCreatedByName { get { return gateentrycreatedbyname; } set { gateentrycreatedbyname = value; } }
        public DateTime GateEntryCreatedOn { get { return gateentrycreatedon; } set { gateentrycreatedon = value; } }
        public int GateEntryModifiedById { get { return gateentrymodifiedbyid; } set { gateentrymodifiedbyid = value; } }
        public string GateEntryModifiedByName { get { return gateentrymodifiedbyname; } set { gateentrymodifiedbyname = value; } }
        public DateTime GateEntryModifiedOn { get { return gateentrymodifiedon; } set { gateentrymodifiedon = value; } }
        /// <summary>
        /// This static auto-property holds one value shared by every GateEntryDTO and every thread;
        /// it starts at 0 and belongs to no instance. Setting it for one entry changes what every
        /// other code path reads. It is not the same storage as the instance BIZTransactionTypeId
        /// above, whose name differs only in the casing of Biz.
        /// </summary>
        public static int BizTransactionTypeId { get; set; }
        #endregion
    }
  /// <summary>
  /// A value-type pair of an id and a number. Because it is a struct, it is copied on assignment
  /// and when read through a List indexer, so changing a copy leaves the stored value as it was; a
  /// default value has Id 0 and a null Number.
  /// </summary>
  public struct GateEntryPicklistDTO
    {
        #region Variables
        private int id;
        private string number;
        #endregion
        #region Properties
        public int Id { get { return id; } set { id = value; } }
        public string Number { get { return number; } set { number = value; } }
        #endregion
    }
}
