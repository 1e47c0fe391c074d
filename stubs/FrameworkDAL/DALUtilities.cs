// Stand-in for the maker's Evrenia.FrameworkDAL assembly, which is not here: the types and members
// that the payroll DAL uses from namespace Evrenia.FrameworkDAL.DALUtilities, written from their callers.
namespace Evrenia.FrameworkDAL.DALUtilities
{
    public class BizTransactionTypeGeneratorDetailAttribute : System.Attribute
    {
        public BizTransactionTypeGeneratorDetailAttribute(string PropertyName) { this.PropertyName = PropertyName; }
        public string PropertyName { get; }
    }
    public class EntityLogFieldsAttribute : System.Attribute
    {
        public EntityLogFieldsAttribute(string PropertyName) { this.PropertyName = PropertyName; }
        public string PropertyName { get; }
    }
}
