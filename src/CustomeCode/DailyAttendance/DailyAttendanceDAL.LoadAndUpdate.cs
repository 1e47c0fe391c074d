using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.PayrollDAL.DTO.DailyAttendance;

namespace Evrenia.PayrollDAL.CustomeCode.DailyAttendance
{
    public partial class DailyAttendanceDAL : IDailyAttendanceDAL
    {
        /// <summary>
        /// Recomputes the saved daily attendance of the filter's date, employee, shift, unit,
        /// department and pay configuration from their punches, through
        /// UpdateDailyattendanceforSameAndAcrossDate, which commits each step and rethrows on
        /// failure. Returns a status message instead of rows.
        /// </summary>
        public string LoadandUpdateDailyAttendanceFromPunch(DailyAttendanceFilterDTO DailyAttendanceFilterDTO, LoginDTO LoginDTO)
        {
            UpdateDailyattendanceforSameAndAcrossDate(DailyAttendanceFilterDTO, LoginDTO);
            return "Daily attendance updated from punches.";
        }
    }
}
