/*
 * Carries four values of one daily attendance record (its id, version, status and modification
 * time) through plain pass-through properties with no checks.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.DailyAttendance
{
    public class DailyAttendanceBeforeSaveDTO
    {
        private int dailyattendanceid;
        /// <summary>
        /// The version is an int here, unlike the short version fields of DailyAttendanceSimpleDTO
        /// and DailyAttendanceSynchReturnSimpleDTO.
        /// </summary>
        private int version;
        /// <summary>
        /// Status is a bare int with no range check, so any value passes through unchanged,
        /// including 0 on an object that was never set.
        /// </summary>
        private int status;
        private DateTime modifiedon;

        public int DailyAttendanceId
        {
            get
            {
                return dailyattendanceid;
            }

            set
            {
                dailyattendanceid = value;
            }
        }

        public int Version
        {
            get
            {
                return version;
            }

            set
            {
                version = value;
            }
        }

        public int Status
        {
            get
            {
                return status;
            }

            set
            {
                status = value;
            }
        }
        public DateTime ModifiedOn
        {
            get
            {
                return modifiedon;
            }

            set
            {
                modifiedon = value;
            }
        }
    }
}
