/*
 * Holds one daily attendance record as flat values. These are the record id and version, the
 * employee and attendance date it belongs to, the posting position, work type and subtype ids, an
 * MMDetailId, four free-text fields and the last modification time. It adds EmployeeId and the
 * attendance date to the columns of DailyAttendanceAfterSaveDTO. Every property is a direct read
 * and write of its private field. No property validates or normalises, so ids of 0, null strings
 * and DateTime.MinValue dates are all stored as given.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.DailyAttendance
{
    public class DailyAttendanceSimpleDTO
    {
        /// <summary>
        /// The version is a short, with a range of -32768 to 32767. Assigning an int version such
        /// as DailyAttendanceAfterSaveDTO.DailyAttendanceVersion needs an explicit cast, and 40000
        /// cast unchecked becomes -25536.
        /// </summary>
        private short dailyattendanceversion;
        private int dailyattendanceid;
        private int postingpositionid;
        /// <summary>
        /// The attendance date and the modification time are separate DateTime values. Both default
        /// to DateTime.MinValue and keep whatever Kind and time of day they are given.
        /// </summary>
        private DateTime dailyattendanceattendancedate;
        private int worktypeid;
        private int worksubtypeid;
        private int employeeid;
        private int mmdetailid;
        /// <summary>
        /// The four text fields accept null and empty strings alike, and no length limit is
        /// enforced here.
        /// </summary>
        private string dailyattendancesupervisor;
        private string dailyattendanceremarks;
        private string dailyattendanceworkdone;
        private string dailyattendancelocation;
        private DateTime dailyattendancemodifiedon;

        public short DailyAttendanceVersion
        {
            get
            {
                return dailyattendanceversion;
            }

            set
            {
                dailyattendanceversion = value;
            }
        }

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

        public int PostingPositionId
        {
            get
            {
                return postingpositionid;
            }

            set
            {
                postingpositionid = value;
            }
        }

        public DateTime DailyAttendanceAttendanceDate
        {
            get
            {
                return dailyattendanceattendancedate;
            }

            set
            {
                dailyattendanceattendancedate = value;
            }
        }

        public int WorkTypeId
        {
            get
            {
                return worktypeid;
            }

            set
            {
                worktypeid = value;
            }
        }

        public int WorkSubTypeId
        {
            get
            {
                return worksubtypeid;
            }

            set
            {
                worksubtypeid = value;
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

        public int MMDetailId
        {
            get
            {
                return mmdetailid;
            }

            set
            {
                mmdetailid = value;
            }
        }

        public string DailyAttendanceSupervisor
        {
            get
            {
                return dailyattendancesupervisor;
            }

            set
            {
                dailyattendancesupervisor = value;
            }
        }

        public string DailyAttendanceRemarks
        {
            get
            {
                return dailyattendanceremarks;
            }

            set
            {
                dailyattendanceremarks = value;
            }
        }

        public string DailyAttendanceWorkDone
        {
            get
            {
                return dailyattendanceworkdone;
            }

            set
            {
                dailyattendanceworkdone = value;
            }
        }

        public string DailyAttendanceLocation
        {
            get
            {
                return dailyattendancelocation;
            }

            set
            {
                dailyattendancelocation = value;
            }
        }

        public DateTime DailyAttendanceModifiedOn
        {
            get
            {
                return dailyattendancemodifiedon;
            }

            set
            {
                dailyattendancemodifiedon = value;
            }
        }
    }
}
