/*
 * Groups an employee's wage, posting, daily attendance, pay process and advance detail lists into
 * one object. Each list is null until a caller assigns it.
 */
using System.Collections.Generic;
using Evrenia.PayrollDAL.DTO.PayProcess;

namespace Evrenia.PayrollDAL.DTO.DailyAttendance
{
    public class EmployeeAllDetailDTO
    {
        public IList<EmployeeWageDetailDTO> EmployeeWageDetailDTOs { get; set; }

        public IList<EmployeePostingDetailDTO> EmployeePostingDetailDTOs { get; set; }

        /// <summary>
        /// DailyAttendanceDTOs is declared as List rather than IList, so only a List or a subclass
        /// of it can be assigned.
        /// </summary>
        public List<DailyAttendanceDTO> DailyAttendanceDTOs { get; set; }

        public IList<PayProcessNewDTO> PayProcessNewDTOs { get; set; }

        public IList<EmployeeAdvanceDetailDTO> EmployeeAdvanceDetailDTOs { get; set; }
    }
}
