/*
 * A value type holding only an id, so a default instance has Id 0 and each assignment copies it.
 */
namespace Zenvovo.PayrollDAL.DTO.MonthlyAttendance
{
    public struct MonthlyAttendancePicklistDTO
    {
        private int id;

        public int Id
        {
            get { return id; }
            set { id = value; }
        }
    }
}
