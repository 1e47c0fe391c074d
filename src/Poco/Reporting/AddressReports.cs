/*
 * Holds one address row for reporting as plain get/set properties over private fields, with no
 * validation and no computed values. ObjectTypeId and ObjectId are bare ints, so the object keeps
 * no reference to the record they identify. City, Country and Region are nested report objects
 * rather than ids, so callers reach their fields through those references. Every property is
 * virtual, so a subclass can override any of them.
 */
namespace Evrenia.PayrollDAL.Poco.Reporting;
public class AddressReports
{
    #region Variables
    private int id;
    private int objecttypeid;
    private int objectid;
    /// <summary>
    /// AddressType and AddressNature are byte codes in the range 0 to 255. This class attaches no
    /// meaning to the values, and both read 0 until they are set.
    /// </summary>
    private byte addresstype;
    private byte addressnature;
    /// <summary>
    /// Line1 to Line5 are stored separately and never joined here. Any line that was not set stays
    /// null, so code that formats the address has to skip nulls rather than expect empty strings.
    /// </summary>
    private string line1;
    private string line2;
    private string line3;
    private string line4;
    private string line5;
    private string zipcode;
    private CityReport city;
    private CountryReports country;
    private string phone;
    private string mobile;
    private string fax;
    private string web;
    private string geocode;
    private string mail;
    private RegionReport region;
    /// <summary>
    /// The tax and registration fields from here down are free-form strings with no format checks;
    /// whatever is assigned is returned unchanged.
    /// </summary>
    private string vattinnumber;
    private string vatcstnumber;
    private string pan;
    private string tan;
    private string servicetaxnumber;
    private string excisedivision;
    private string exciserange;
    private string excisecodenumber;
    private string excisenotification;
    private string excisecircle;
    private string excisecollectrate;
    private string exciseregisternumber;
    private string tdscircle;
    #endregion

    #region Public Methods
    public virtual int Id { get => id; set => id = value; }
    public virtual int ObjectTypeId { get => objecttypeid; set => objecttypeid = value; }
    public virtual int ObjectId { get => objectid; set => objectid = value; }
    public virtual byte AddressType { get => addresstype; set => addresstype = value; }
    public virtual byte AddressNature { get => addressnature; set => addressnature = value; }
    public virtual string Line1 { get => line1; set => line1 = value; }
    public virtual string Line2 { get => line2; set => line2 = value; }
    public virtual string Line3 { get => line3; set => line3 = value; }
    public virtual string Line4 { get => line4; set => line4 = value; }
    public virtual string Line5 { get => line5; set => line5 = value; }
    public virtual string ZipCode { get => zipcode; set => zipcode = value; }
    /// <summary>
    /// City, Country and Region are references that stay null until assigned, so reading CityName,
    /// for example, needs a null check on City first.
    /// </summary>
    public virtual CityReport City { get => city; set => city = value; }
    public virtual CountryReports Country { get => country; set => country = value; }
    public virtual string Phone { get => phone; set => phone = value; }
    public virtual string Mobile { get => mobile; set => mobile = value; }
    public virtual string Fax { get => fax; set => fax = value; }
    public virtual string Web { get => web; set => web = value; }

    public virtual string GeoCode { get => geocode; set => geocode = value; }
    public virtual string Mail { get => mail; set => mail = value; }
    public virtual RegionReport Region { get => region; set => region = value; }
    public virtual string VATTINNumber { get => vattinnumber; set => vattinnumber = value; }
    public virtual string VATCSTNumber { get => vatcstnumber; set => vatcstnumber = value; }
    public virtual string PAN { get => pan; set => pan = value; }
    public virtual string TAN { get => tan; set => tan = value; }
    public virtual string ServiceTaxNumber { get => servicetaxnumber; set => servicetaxnumber = value; }
    public virtual string ExciseDivision { get => excisedivision; set => excisedivision = value; }
    public virtual string ExciseRange { get => exciserange; set => exciserange = value; }
    public virtual string ExciseCodeNumber { get => excisecodenumber; set => excisecodenumber = value; }
    public virtual string ExciseNotification { get => excisenotification; set => excisenotification = value; }
    public virtual string ExciseCircle { get => excisecircle; set => excisecircle = value; }
    public virtual string ExciseCollectrate { get => excisecollectrate; set => excisecollectrate = value; }
    public virtual string ExciseRegisterNumber { get => exciseregisternumber; set => exciseregisternumber = value; }
    public virtual string TDSCircle { get => tdscircle; set => tdscircle = value; }
    #endregion
}
