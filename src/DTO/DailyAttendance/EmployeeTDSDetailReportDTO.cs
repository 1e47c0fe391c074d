/*
 * Wraps a single string in Query and carries nothing else.
 */
namespace Evrenia.PayrollDAL.DTO.DailyAttendance
{
    public class EmployeeTDSDetailReportDTO
    {
        private string query;
        public string Query { get { return query; } set { query = value; } }
    }
}
