/*
 * Holds one daily attendance entry for an employee: the date and entry id, day type, work type and
 * sub type, remarks, location, supervisor and work-done text, and a version number. It also holds
 * the linked time sheet with its number and status, a business transaction type, the party and
 * party branch, an attendance status and a posting position id. Every member is a private field
 * behind a property that stores and returns it without checks, so ids, codes and names are not
 * matched against one another. A new instance holds 0 in each number, null in each string and
 * DateTime.MinValue in AttendanceDate.
 */
using System;
using Evrenia.AdminDAL;
using Evrenia.FrameworkBLL;

namespace Evrenia.PayrollDAL.DTO.Employee
{
    /// <summary>
    /// As a class, an instance is shared by reference between variables.
    /// </summary>
    public class EmployeeDailyAttendanceLoadDTO
    {
        /// <summary>
        /// Includes a time-of-day part, and equality compares that part too.
        /// </summary>
        private DateTime attendancedate;
        /// <summary>
        /// AttendanceDate,
        /// </summary>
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

        
         
        /// <summary>
        /// Reads 0 on a new object, the same as a real id of 0.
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
        /// A byte holds only 0 to 255. Assigning an int needs an explicit cast, which wraps in the
        /// default unchecked context, so (byte)256 gives 0. The other DTOs keep day type as int or
        /// string, so values moved between them need conversion.
        /// </summary>
        private byte daytype;
        /// <summary>
        /// DayType,
        /// </summary>
        public byte DayType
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

        /// <summary>
        /// Work type id, code and name are stored separately with no lookup.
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
        /// The sub type is held on its own. Nothing requires it to belong to the work type above.
        /// </summary>
        private int worksubtypeid;
        /// <summary>
        /// WorkSubTypeId	,
        /// </summary>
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

        private string worksubtypecode;
        /// <summary>
        /// WorkSubTypeCode	,
        /// </summary>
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

        private string worksubtypename;
        /// <summary>
        /// WorkSubTypeName	,
        /// </summary>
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

        /// <summary>
        /// Remarks, location, supervisor and work-done text all stay null until set.
        /// </summary>
        private string remarks;
        /// <summary>
        /// Remarks ,
        /// </summary>
        public string Remarks
        {
            get
            {
                return remarks;
            }

            set
            {
                remarks = value;
            }
        }

        private string location;
        /// <summary>
        /// Location,
        /// </summary>
        public string Location
        {
            get
            {
                return location;
            }

            set
            {
                location = value;
            }
        }
        private string supervisor;
        /// <summary>
        /// Supervisor ,
        /// </summary>
        public string Supervisor
        {
            get
            {
                return supervisor;
            }

            set
            {
                supervisor = value;
            }
        }

        private string workdone;
        /// <summary>
        /// Workdone
        /// </summary>
        public string Workdone
        {
            get
            {
                return workdone;
            }

            set
            {
                workdone = value;
            }
        }

        /// <summary>
        /// Stored as given; the class never increments it when another member changes.
        /// </summary>
        private int version;
        /// <summary>
        /// Version
        /// </summary>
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
        /// <summary>
        /// Time sheet id, number and status are separate values. A 0 id on a new object means only
        /// that nothing was set.
        /// </summary>
        private int timesheetid;
        /// <summary>
        /// TimeSheetId
        /// </summary>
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



        private string timesheetnumber;
        /// <summary>
        /// TimeSheetNumber
        /// </summary>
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

        /// <summary>
        /// The int status codes carry no meaning inside this class.
        /// </summary>
        private int timesheetstatus;
        /// <summary>
        /// TimeSheetStatus
        /// </summary>
        public int TimeSheetStatus
        {
            get
            {
                return timesheetstatus;
            }

            set
            {
                timesheetstatus = value;
            }
        }

        /// <summary>
        /// The transaction type id and name are not tied to each other here.
        /// </summary>
        private int biztransactiontypeid;
        /// <summary>
        /// BiztransactionTypeId,
        /// </summary>
        public int BiztransactionTypeId
        {
            get
            {
                return biztransactiontypeid;
            }

            set
            {
                biztransactiontypeid = value;
            }
        }

        private string biztransactiontypename;
        /// <summary>
        /// BiztransactionTypeName,
        /// </summary>
        public string BiztransactionTypeName
        {
            get
            {
                return biztransactiontypename;
            }

            set
            {
                biztransactiontypename = value;
            }
        }
        
        /// <summary>
        /// Party and party branch members are independent. Nothing checks that the branch belongs
        /// to the party.
        /// </summary>
        private int partyid;
        /// <summary>
        /// PartyId,
        /// </summary>
        public int PartyId
        {
            get
            {
                return partyid;
            }

            set
            {
                partyid = value;
            }
        }

        private string partycode;
        /// <summary>
        /// PartyCode, 
        /// </summary>
        public string PartyCode
        {
            get
            {
                return partycode;
            }

            set
            {
                partycode = value;
            }
        }

        private string partyname;
        /// <summary>
        /// PartyName, 
        /// </summary>
        public string PartyName
        {
            get
            {
                return partyname;
            }

            set
            {
                partyname = value;
            }
        }

        private int partybranchid;
        /// <summary>
        /// PartyBranchId,
        /// </summary>
        public int PartyBranchId
        {
            get
            {
                return partybranchid;
            }

            set
            {
                partybranchid = value;
            }
        }

        private string partybranchcode;
        /// <summary>
        /// PartyBranchCode, 
        /// </summary>
        public string PartyBranchCode
        {
            get
            {
                return partybranchcode;
            }

            set
            {
                partybranchcode = value;
            }
        }

        private string partybranchname;
        /// <summary>
        /// PartyBranchName, 
        /// </summary>
        public string PartyBranchName
        {
            get
            {
                return partybranchname;
            }

            set
            {
                partybranchname = value;
            }
        }

        /// <summary>
        /// This status is separate from TimeSheetStatus, and neither is updated from the other.
        /// </summary>
        private int dailyattendancestatus;
        /// <summary>
        /// DailyAttendanceStatus
        /// </summary>
        public int DailyAttendanceStatus
        {
            get
            {
                return dailyattendancestatus;
            }

            set
            {
                dailyattendancestatus = value;
            }
        }
        /// <summary>
        /// Defaults to 0 like the other ids.
        /// </summary>
        private int postingpositionid;
        /// <summary>
        /// PostingPositionId,
        /// </summary>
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
    }
}
