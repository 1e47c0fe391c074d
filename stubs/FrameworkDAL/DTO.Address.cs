// Stand-in for the maker's Evrenia.FrameworkDAL assembly, which is not here: the types and members
// that the payroll DAL uses from namespace Evrenia.FrameworkDAL.DTO.Address, written from their callers.
namespace Evrenia.FrameworkDAL.DTO.Address
{
    public class AddressDTO
    {
        public int AddressId { get; set; }
        public int AddressObjectTypeId { get; set; }
        public int AddressObjectId { get; set; }
        public int AddressAddressType { get; set; }
        public int AddressAddressNature { get; set; }
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string AddressLine3 { get; set; }
        public string AddressLine4 { get; set; }
        public string AddressLine5 { get; set; }
        public string AddressZipCode { get; set; }
        public int CityId { get; set; }
        public string CityCode { get; set; }
        public string CityName { get; set; }
        public int CountryId { get; set; }
        public string CountryCode { get; set; }
        public string CountryName { get; set; }
        public string AddressPhone { get; set; }
        public string AddressMobile { get; set; }
        public string AddressFax { get; set; }
        public string AddressWeb { get; set; }
        public string AddressGeoCode { get; set; }
        public int StandardRegionId { get; set; }
        public int AddressVersion { get; set; }
        public string StandardRegionCode { get; set; }
        public string StandardRegionName { get; set; }
    }
    public class ContactDTO { }
}
