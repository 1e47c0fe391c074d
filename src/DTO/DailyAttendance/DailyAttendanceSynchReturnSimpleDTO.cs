/*
 * Holds one daily attendance record with the fields of DailyAttendanceSimpleDTO plus a few more.
 * It adds a code and name beside each of the work type, work subtype and employee ids, an int day
 * type, and a timesheet id and number. Each property simply returns or stores its private field,
 * so an id and its code and name are independent and can disagree if they are set from different
 * sources. Nothing is checked or derived; unset ints read 0, strings null and dates
 * DateTime.MinValue.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.DailyAttendance
{
    public class DailyAttendanceSynchReturnSimpleDTO
    {
        /// <summary>
        /// This version is a short, like the one in DailyAttendanceSimpleDTO, so values copy across
        /// without a cast. Copying from the int versions in the other DTOs needs a cast, and values
        /// beyond 32767 wrap when unchecked.
        /// </summary>
        private short dailyattendanceversion;
        private int dailyattendanceid;
        private int postingpositionid;
        /// <summary>
        /// The attendance date is stored as given, including any time of day it carries.
        /// </summary>
        private DateTime dailyattendanceattendancedate;
        private int worktypeid;
        /// <summary>
        /// The code and name sit next to WorkTypeId but are not looked up from it, so whoever fills
        /// the object must set all three.
        /// </summary>
        private string worktypecode;
        private string worktypename;
        private int worksubtypeid;
        /// <summary>
        /// As with the work type, the subtype id, code and name are stored separately and never
        /// cross-checked.
        /// </summary>
        private string worksubtypecode;
        private string worksubtypename;
        private int employeeid;
        /// <summary>
        /// EmployeeCode and EmployeeName are plain strings set beside EmployeeId, with no link
        /// enforced between the three.
        /// </summary>
        private string employeecode;
        private string employeename;
        private int mmdetailid;
        private string dailyattendancesupervisor;
        private string dailyattendanceremarks;
        private string dailyattendanceworkdone;
        private string dailyattendancelocation;
        /// <summary>
        /// The modification time is a DateTime value type, so it never reads null and defaults to
        /// DateTime.MinValue.
        /// </summary>
        private DateTime dailyattendancemodifiedon;
        /// <summary>
        /// The day type is a bare int with no range check and no named values in this class, so 0
        /// is also what an unset object reports.
        /// </summary>
        private int dailyattendancedaytype;
        /// <summary>
        /// A timesheet id of 0 is the default, so it cannot be told apart from an unset value.
        /// TimeSheetNumber is null until assigned and can be set independently of the id.
        /// </summary>
        private int timesheetid;
        private string timesheetnumber;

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

        public string WorkTypeCode
        {
            get
            {
                return worktypecode;
            }

            set
            {
                worktypecode = value;
            }
        }

        public string WorkTypeName
        {
            get
            {
                return worktypename;
            }

            set
            {
                worktypename = value;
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

        public string WorkSubTypeCode
        {
            get
            {
                return worksubtypecode;
            }

            set
            {
                worksubtypecode = value;
            }
        }

        public string WorkSubTypeName
        {
            get
            {
                return worksubtypename;
            }

            set
            {
                worksubtypename = value;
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

        public string EmployeeCode
        {
            get
            {
                return employeecode;
            }

            set
            {
                employeecode = value;
            }
        }

        public string EmployeeName
        {
            get
            {
                return employeename;
            }

            set
            {
                employeename = value;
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
        public int DailyAttendanceDayType
        {
            get
            {
                return dailyattendancedaytype;
            }

            set
            {
                dailyattendancedaytype = value;
            }
        }

        public int TimeSheetId
        {
            get
            {
                return timesheetid;
            }

            set
            {
                timesheetid = value;
            }
        }

        public string TimeSheetNumber
        {
            get
            {
                return timesheetnumber;
            }

            set
            {
                timesheetnumber = value;
            }
        }
    }
}
