/*
 * Holds only an int id behind a plain get and set; unassigned, it reads zero.
 */
namespace Evrenia.PayrollDAL.DTO.DailyAttendance
{
    public class DailyAttendancePicklistDTO
    {
        private int id;

        public int Id
        {
            get
            {
                return id;
            }

            set
            {
                id = value;
            }
        }
    }
}
