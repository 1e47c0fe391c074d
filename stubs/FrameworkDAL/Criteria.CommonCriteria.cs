// Stand-in for the maker's Evrenia.FrameworkDAL assembly: the comparison that GetCondition applies.
namespace Evrenia.FrameworkDAL.Criteria.CommonCriteria
{
    public enum OperationType { Equal, EqualTo, NotEqual, LessThan, LessThanEqual, GreaterThan, GreaterThanEqual, Like }
}
