/*
 * Holds one employee's attendance for a single day, with the current shift next to a previous
 * shift code and description, plus work type, department, designation, day type fields, in and out
 * times, worked hours and remarks. No member checks or derives anything: each setter stores the
 * value in its own private field and each getter returns it unchanged. The values are only as
 * consistent as whatever fills them. Unset members keep the CLR defaults: 0 for the int members,
 * null for the strings and DateTime.MinValue for the attendance date. There is no constructor, so
 * callers set members one at a time in any order.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.Employee
{
    /// <summary>
    /// As a class, an instance is shared by reference, so a change made through one variable is
    /// seen through every other variable holding the same object.
    /// </summary>
    public class DailyAttedanceShiftChangedEmployeeDetailDTO
    {
        /// <summary>
        /// Starts at 0, so a new instance cannot be told apart from a row whose id really is 0.
        /// </summary>
        private int dailyattendanceid;
        /// <summary>
        /// DailyAttendanceId,
        /// </summary>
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
        /// <summary>
        /// A DateTime carries a time of day as well as a date, and equality compares the whole
        /// value. Two values on the same day with different times are therefore not equal.
        /// </summary>
        private DateTime dailyattendanceattendancedate;
        /// <summary>
        /// DailyAttendanceAttendanceDate,
        /// </summary>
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

        /// <summary>
        /// This numeric day type lives beside the text members DayType and
        /// DailyAttendanceTextDayType further down. Nothing ties the three together, so setting one
        /// leaves the other two as they were.
        /// </summary>
        private int dailyattendancedaytype;
        /// <summary>
        /// DailyAttendanceDayType,
        /// </summary>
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

        /// <summary>
        /// Work type id, code and name are stored separately. Setting the id does not look up or
        /// change the code or the name.
        /// </summary>
        private int worktypeid;
        /// <summary>
        /// WorkTypeId,
        /// </summary>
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

        private string worktypecode;
        /// <summary>
        /// WorkTypeCode,
        /// </summary>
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

        private string worktypename;
        /// <summary>
        /// WorkTypeName,
        /// </summary>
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

        /// <summary>
        /// Employee id, code and name are independent fields, and none of them is checked against
        /// another.
        /// </summary>
        private int employeeid;
        /// <summary>
        /// EmployeeId, 
        /// </summary>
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

        private string employeecode;
        /// <summary>
        /// EmployeeCode,
        /// </summary>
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

        private string employeename;
        /// <summary>
        /// EmployeeName,
        /// </summary>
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

        /// <summary>
        /// SexName as text and EmployeeSex as an int are held apart. Changing one never updates the
        /// other.
        /// </summary>
        private string sexname;
        /// <summary>
        /// SexName,
        /// </summary>
        public string SexName
        {
            get
            {
                return sexname;
            }

            set
            {
                sexname = value;
            }
        }

        private int employeesex;
        /// <summary>
        /// EmployeeSex,
        /// </summary>
        public int EmployeeSex
        {
            get
            {
                return employeesex;
            }

            set
            {
                employeesex = value;
            }
        }

        /// <summary>
        /// The value is only stored here; nothing in this class orders instances by it.
        /// </summary>
        private int sortorder;
        /// <summary>
        /// SortOrder,
        /// </summary>
        public int SortOrder
        {
            get
            {
                return sortorder;
            }

            set
            {
                sortorder = value;
            }
        }

        /// <summary>
        /// Only the current shift has an id. The previous shift is kept only by its code and
        /// description below.
        /// </summary>
        private int shiftid;
        /// <summary>
        /// ShiftId,
        /// </summary>
        public int ShiftId
        {
            get
            {
                return shiftid;
            }

            set
            {
                shiftid = value;
            }
        }

        private string shiftcode;
        /// <summary>
        /// ShiftCode,
        /// </summary>
        public string ShiftCode
        {
            get
            {
                return shiftcode;
            }

            set
            {
                shiftcode = value;
            }
        }

        private string shiftdescription;
        /// <summary>
        /// ShiftDescription,
        /// </summary>
        public string ShiftDescription
        {
            get
            {
                return shiftdescription;
            }

            set
            {
                shiftdescription = value;
            }
        }
        /// <summary>
        /// Kept side by side with ShiftCode, but the class never compares the two. Equal codes, or
        /// null, are stored as given.
        /// </summary>
        private string previousshiftcode;
        /// <summary>
        /// PreviousShiftCode,
        /// </summary>
        public string PreviousShiftCode
        {
            get
            {
                return previousshiftcode;
            }

            set
            {
                previousshiftcode = value;
            }
        }

        private string previousshiftdescription;
        /// <summary>
        /// PreviousShiftDescription,
        /// </summary>
        public string PreviousShiftDescription
        {
            get
            {
                return previousshiftdescription;
            }

            set
            {
                previousshiftdescription = value;
            }
        }

        /// <summary>
        /// Stays null until set, like every string member here.
        /// </summary>
        private string dailyattendancelocation;
        /// <summary>
        /// DailyAttendanceLocation,
        /// </summary>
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

        /// <summary>
        /// Department id, code and name are separate values with no lookup between them.
        /// </summary>
        private int departmentid;
        /// <summary>
        /// DepartmentId, 
        /// </summary>
        public int DepartmentId
        {
            get
            {
                return departmentid;
            }

            set
            {
                departmentid = value;
            }
        }

        private string departmentcode;
        /// <summary>
        /// DepartmentCode,
        /// </summary>
        public string DepartmentCode
        {
            get
            {
                return departmentcode;
            }

            set
            {
                departmentcode = value;
            }
        }

        private string departmentname;
        /// <summary>
        /// DepartmentName,
        /// </summary>
        public string DepartmentName
        {
            get
            {
                return departmentname;
            }

            set
            {
                departmentname = value;
            }
        }

        /// <summary>
        /// Designation id, code and name follow the same pattern as the department members: stored
        /// independently and never cross-checked.
        /// </summary>
        private int designationid;
        /// <summary>
        /// DesignationId,
        /// </summary>
        public int DesignationId
        {
            get
            {
                return designationid;
            }

            set
            {
                designationid = value;
            }
        }
        private string designationcode;
        /// <summary>
        /// DesignationCode, 
        /// </summary>
        public string DesignationCode
        {
            get
            {
                return designationcode;
            }

            set
            {
                designationcode = value;
            }
        }

        private string designationname;
        /// <summary>
        /// DesignationName,
        /// </summary>
        public string DesignationName
        {
            get
            {
                return designationname;
            }

            set
            {
                designationname = value;
            }
        }

        /// <summary>
        /// This text day type sits alongside the int DailyAttendanceDayType, and the two are not
        /// converted into each other.
        /// </summary>
        private string daytype;
        /// <summary>
        /// DayType,
        /// </summary>
        public string DayType
        {
            get
            {
                return daytype;
            }

            set
            {
                daytype = value;
            }
        }

        private string dailyattendancetextdaytype;
        /// <summary>
        /// DailyAttendanceTextDayType,
        /// </summary>
        public string DailyAttendanceTextDayType
        {
            get
            {
                return dailyattendancetextdaytype;
            }

            set
            {
                dailyattendancetextdaytype = value;
            }
        }
        
        /// <summary>
        /// In and out times are whole-number ints, not DateTime or TimeSpan values. Setting them
        /// does not recompute DailyAttendanceWorkedHours: with in set to 9 and out to 17, worked
        /// hours stays at its prior value, which is 0 on a new object.
        /// </summary>
        private int dailyattendanceintime;
        /// <summary>
        /// DailyAttendanceInTime, 
        /// </summary>
        public int DailyAttendanceInTime
        {
            get
            {
                return dailyattendanceintime;
            }

            set
            {
                dailyattendanceintime = value;
            }
        }

        private int dailyattendanceouttime;
        /// <summary>
        /// DailyAttendanceOutTime,
        /// </summary>
        public int DailyAttendanceOutTime
        {
            get
            {
                return dailyattendanceouttime;
            }

            set
            {
                dailyattendanceouttime = value;
            }
        }

        /// <summary>
        /// An int holds only whole numbers. Storing a fractional amount needs an explicit cast,
        /// which truncates toward zero, so (int)7.5 becomes 7.
        /// </summary>
        private int dailyattendanceworkedhours;
        /// <summary>
        /// DailyAttendanceWorkedHours,
        /// </summary>
        public int DailyAttendanceWorkedHours
        {
            get
            {
                return dailyattendanceworkedhours;
            }

            set
            {
                dailyattendanceworkedhours = value;
            }
        }

        /// <summary>
        /// Null until set; an empty string and null are different values here.
        /// </summary>
        private string dailyattendanceremarks;
        /// <summary>
        /// DailyAttendanceRemarks,
        /// </summary>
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
    }
}
