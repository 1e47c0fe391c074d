// Stand-in for the maker's Evrenia.FrameworkDAL assembly, which is not here: the types and members
// that the payroll DAL uses from namespace Evrenia.FrameworkDAL.Poco.Address, written from their callers.
namespace Evrenia.FrameworkDAL.Poco.Address
{
    public class Address
    {
        public virtual int Id { get; set; }
        public virtual int ObjectTypeId { get; set; }
        public virtual int ObjectId { get; set; }
        public virtual int AddressType { get; set; }
        public virtual int AddressNature { get; set; }
        public virtual string Line1 { get; set; }
        public virtual string Line2 { get; set; }
        public virtual string Line3 { get; set; }
        public virtual string Line4 { get; set; }
        public virtual string Line5 { get; set; }
        public virtual string ZipCode { get; set; }
        public virtual Evrenia.FrameworkDAL.Poco.City.City City { get; set; }
        public virtual Evrenia.FrameworkDAL.Poco.Country.Country Country { get; set; }
        public virtual Evrenia.FrameworkDAL.Poco.Region.Region StandardRegion { get; set; }
        public virtual string Phone { get; set; }
        public virtual string Mobile { get; set; }
        public virtual string Fax { get; set; }
        public virtual string Web { get; set; }
        public virtual string GeoCode { get; set; }
        public virtual int Version { get; set; }
    }
    public class Contact { }
}
