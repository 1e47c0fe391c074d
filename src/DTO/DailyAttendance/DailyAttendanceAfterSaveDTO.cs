/*
 * Holds the editable columns of one daily attendance record as flat get/set properties, together
 * with its id, version and modification time. Every property reads and writes its backing field
 * directly, so nothing is validated or converted. Ints start at 0, strings at null and the date at
 * DateTime.MinValue until they are set. Compared with DailyAttendanceSimpleDTO, it has no employee
 * id or attendance date, and it keeps the version as an int rather than a short.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.DailyAttendance
{
    public class DailyAttendanceAfterSaveDTO
    {
        /// <summary>
        /// The version is an int here but a short in DailyAttendanceSimpleDTO and
        /// DailyAttendanceSynchReturnSimpleDTO, so moving it into either needs an explicit cast. In
        /// an unchecked context, a value above 32767 wraps to a negative number.
        /// </summary>
        private int dailyattendanceversion;
        private int dailyattendanceid;
        private int postingpositionid;
        private int worktypeid;
        private int worksubtypeid;
        private int mmdetailid;
        private string dailyattendancesupervisor;
        private string dailyattendanceremarks;
        private string dailyattendanceworkdone;
        private string dailyattendancelocation;
        /// <summary>
        /// DateTime is a value type, so an unset value reads as DateTime.MinValue rather than null,
        /// and callers cannot tell "never set" apart from that date.
        /// </summary>
        private DateTime dailyattendancemodifiedon;

        public int DailyAttendanceVersion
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
