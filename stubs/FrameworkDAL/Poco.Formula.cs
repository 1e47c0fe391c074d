// Stand-in for the maker's Evrenia.FrameworkDAL assembly, which is not here: the types and members
// that the payroll DAL uses from namespace Evrenia.FrameworkDAL.Poco.Formula, written from their callers.
namespace Evrenia.FrameworkDAL.Poco.Formula
{
    public class Formula
    {
        public virtual int Id { get; set; }
        public virtual byte FormulaType { get; set; }
        public virtual byte DataType { get; set; }
        public virtual string Expression { get; set; }
        public virtual string FunctionName { get; set; }
    }
}
