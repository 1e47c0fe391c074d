/*
 * Holds one daily attendance row, given by its id, employee and attendance date, together with one
 * error log entry, given by id, code and name. Each property only stores and returns its field.
 * Nothing ties the error fields to the attendance fields, so whoever fills the object must set
 * both sides consistently. Unset ints read 0, strings null and the date DateTime.MinValue.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.DailyAttendance
{
    public class DailyAttendanceErrorLogDTO
    {
        /// <summary>
        /// Backs the DailyAttendanceId property.
        /// </summary>
        private int dailyattendancid;
        private int employeeid;
        /// <summary>
        /// AttendanceDate keeps any time of day it is given; nothing here trims it to the date
        /// part.
        /// </summary>
        private DateTime attendancedate;
        private int errorlogid;
        private string errorlogcode;
        private string errorlogname;
        

        public int DailyAttendanceId
        {
            get
            {
                return dailyattendancid;
            }

            set
            {
                dailyattendancid = value;
            }
        }

        public int EmployeeId
        {
            get
            {
                return employeeid;
            }

            set
            {
                employeeid = value;
            }
        }
        public DateTime AttendanceDate
        {
            get
            {
                return attendancedate;
            }

            set
            {
                attendancedate = value;
            }
        }

        public int ErrorLogId
        {
            get
            {
                return errorlogid;
            }

            set
            {
                errorlogid = value;
            }
        }

        public string ErrorLogCode
        {
            get
            {
                return errorlogcode;
            }

            set
            {
                errorlogcode = value;
            }
        }

        public string ErrorLogName
        {
            get
            {
                return errorlogname;
            }

            set
            {
                errorlogname = value;
            }
        }
    }
}
