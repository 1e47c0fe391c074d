// Stand-in for the maker's Evrenia.FrameworkDAL assembly, which is not here: the country entity that
// the payroll DAL's HQL names (Country country, address.Country), beside City and Region.
namespace Evrenia.FrameworkDAL.Poco.Country
{
    public class Country
    {
        public virtual int Id { get; set; }
        public virtual string Code { get; set; }
        public virtual string Name { get; set; }
    }
}
