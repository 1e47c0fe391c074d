/*
 * Bundles a daily attendance filter and a login object into one value so both can be passed as a
 * single object. Neither property is checked, and each reads null until it is assigned.
 */
using Evrenia.FrameworkDAL.DTO.Login;

namespace Evrenia.PayrollDAL.DTO.DailyAttendance
{
    public class AysnchDailyAttendanceFilterDTO
    {
        private DailyAttendanceFilterDTO dailyattendancefilterdto;
        private LoginDTO logindto;
        public DailyAttendanceFilterDTO DailyAttendanceFilterDTO
        {
            get
            {
                return dailyattendancefilterdto;
            }

            set
            {
                dailyattendancefilterdto = value;
            }
        }

        public LoginDTO LoginDTO
        {
            get
            {
                return logindto;
            }

            set
            {
                logindto = value;
            }
        }
    }
}
