// Stand-in for the maker's Evrenia.MMDAL assembly, which is not here: the types and members
// that the payroll DAL uses from namespace Evrenia.MMDAL.Poco.Reporting, written from their callers.
namespace Evrenia.MMDAL.Poco.Reporting
{
    public class ShiftReport { }
    public class StoreReport { }
    public class ItemReport { }
    public class ItemCategoryReport { }
    public class ItemSubCategoryReport { }
}
