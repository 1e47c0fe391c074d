/*
 * Wraps a single string, FieldName, with no other data or logic.
 */
namespace Evrenia.PayrollDAL.DTO.DailyAttendance
{
    public class EmployeeTDSDetailService2ReportDTO
    {
        private string fieldname;
        public string FieldName { get { return fieldname; } set { fieldname = value; } }
    }
}
