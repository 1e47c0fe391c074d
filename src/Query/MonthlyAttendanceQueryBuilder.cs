/*
 * Declares a partial class whose public constructor does no work.
 */
namespace Evrenia.PayrollDAL.Query
{
    public partial class MonthlyAttendanceQueryBuilder
    {
        public MonthlyAttendanceQueryBuilder()
        {

        }
    }
}
