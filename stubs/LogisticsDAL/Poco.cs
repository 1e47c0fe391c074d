// Stand-in for the maker's Evrenia.LogisticsDAL assembly, which is not here: the types and members
// that the payroll DAL uses from namespace Evrenia.LogisticsDAL.Poco, written from their callers.
namespace Evrenia.LogisticsDAL.Poco
{
    public class Driver { }
    public class Vehicle { public virtual int Id { get; set; } }
}
