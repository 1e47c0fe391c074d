/*
 * Holds one leave definition as data, mostly as plain field and property pairs. Seven byte
 * settings each have a paired name string: encashable, balance maintained, carried over, credit
 * method, leave type, include holiday and surrounding day. Setting the byte also fills its name by
 * casting the byte to an enum in Gb4EnumDTO and calling ToString. The name properties can also be
 * set directly without touching the byte, so whichever setter runs last decides the text. Credit
 * and salary formula links default to id -1 with empty code and name, and tracking required
 * defaults to 1.
 */
using System;
using Jallario.DevadminDAL.DTO.Enum;

namespace Evrenia.PayrollDAL.DTO.Leave
{
    public class LeaveDTO
    {
        /// <summary>
        /// LeaveId, Integer
        /// </summary>
        private int leaveid;

        /// <summary>
        /// LeaveCode, String
        /// </summary>
        private string leavecode;

        /// <summary>
        /// LeaveName, String
        /// </summary>
        private string leavename;

        /// <summary>
        /// LeaveIsEncashable, ByteSize
        /// </summary>
        private byte leaveisencashable;
        /// <summary>
        /// Paired names start as empty strings, not null, so a leave whose byte setting is never
        /// assigned still reads an empty name. Assigning the byte, even to 0, replaces that empty
        /// string with the enum text.
        /// </summary>
        private string leaveisencashablename = "";

        /// <summary>
        /// LeaveIsBalanceMaintained, ByteSize
        /// </summary>
        private byte leaveisbalancemaintained;
        private string leaveisbalancemaintainedname = "";

        /// <summary>
        /// LeaveIsCarriedOver, ByteSize
        /// </summary>
        private byte leaveiscarriedover;
        private string leaveiscarriedovername = "";

        /// <summary>
        /// LeaveCreditMethod, ByteSize
        /// </summary>
        private byte leavecreditmethod;
        private string leavecreditmethodname = "";

        /// <summary>
        /// LeaveLeaveType, ByteSize
        /// </summary>
        private byte leaveleavetype;
        private string leaveleavetypename = "";

        /// <summary>
        /// LeaveLeaveSalaryPercent, Number
        /// </summary>
        private double leaveleavesalarypercent;

        /// <summary>
        /// LeaveIncludeHoliday, ByteSize
        /// </summary>
        private byte leaveincludeholiday;
        private string leaveincludeholidayname = "";

        /// <summary>
        /// LeaveSurroundingDay, ByteSize
        /// </summary>
        private byte leavesurroundingday;
        private string leavesurroundingdayname = "";

        /// <summary>
        /// LeaveIsApplicable, ByteSize
        /// </summary>
        private byte leaveleaveisapplicable;
        /// <summary>
        /// The LTA leave ids and names are each stored as one string that starts empty; nothing
        /// here parses them or keeps the two strings in step.
        /// </summary>
        private string leaveltaleaveids = "";
        private string leaveltaleavenames = "";

        /// <summary>
        /// The formula id starts at -1 rather than the int default 0, so an unset formula reads -1
        /// while its code and name read empty.
        /// </summary>
        private int leavecreditformulaid = -1;
        private string leavecreditformulacode = "";
        private string leavecreditformulaname = "";

        /// <summary>
        /// The salary formula link uses the same defaults as the credit formula link: id -1 and
        /// empty code and name.
        /// </summary>
        private int leavesalaryformulaid = -1;
        private string leavesalaryformulacode = "";
        private string leavesalaryformulaname = "";
        private string leavedisplaycode = "";
        /// <summary>
        /// Starts at 1 rather than the byte default 0, so a new instance reads 1 for tracking
        /// required until it is set otherwise.
        /// </summary>
        private byte leaveistrackingrequired = 1;

        /// <summary>
        /// LeaveSortOrder, SmallInteger
        /// </summary>
        private short leavesortorder;

        /// <summary>
        /// LeaveStatus, ByteSize
        /// </summary>
        private byte leavestatus;

        /// <summary>
        /// LeaveVersion, SmallInteger
        /// </summary>
        private short leaveversion;

        /// <summary>
        /// LeaveCreatedById, Integer
        /// </summary>
        private int leavecreatedbyid;

        /// <summary>
        /// LeaveCreatedOn, timestamp 
        /// </summary>
        private System.DateTime leavecreatedon;

        /// <summary>
        /// LeaveCreatedByName, String
        /// </summary>
        private string leavecreatedbyname;

        /// <summary>
        /// LeaveModifiedById, Integer
        /// </summary>
        private int leavemodifiedbyid;

        /// <summary>
        /// LeaveModifiedOn, timestamp 
        /// </summary>
        private System.DateTime leavemodifiedon;

        /// <summary>
        /// LeaveModifiedByName, String
        /// </summary>
        private string leavemodifiedbyname;

        /// <summary>
        /// LeaveId property
        /// </summary>
        public int LeaveId
        {
            get
            {
                return leaveid;
            }
            set
            {
                // The id is stored as given, so an instance never assigned an id reads 0.
                leaveid = value;
            }
        }

        /// <summary>
        /// LeaveCode property
        /// </summary>
        public string LeaveCode
        {
            get
            {
                return leavecode;
            }
            set
            {
                leavecode = value;
            }
        }

        /// <summary>
        /// LeaveName property
        /// </summary>
        public string LeaveName
        {
            get
            {
                return leavename;
            }
            set
            {
                leavename = value;
            }
        }

        /// <summary>
        /// LeaveIsEncashable property
        /// </summary>
        public byte LeaveIsEncashable
        {
            get
            {
                return leaveisencashable;
            }
            set
            {
                // The byte is stored first, so the cast on the next line reads the new value back
                // through the getter.
                leaveisencashable = value;
                // The cast goes through DetailTypeNameStatus, and ToString gives the text for that
                // enum value, which is the member name when one is defined for it. For example,
                // setting 1 writes the name of the member whose value is 1. This overwrites any
                // name set earlier through LeaveIsEncashableName.
                LeaveIsEncashableName = ((Gb4EnumDTO.DetailTypeNameStatus)LeaveIsEncashable).ToString();
            }
        }

        /// <summary>
        /// LeaveIsEncashableName property
        /// </summary>
        public string LeaveIsEncashableName
        {
            get
            {
                return leaveisencashablename;
            }
            set
            {
                // Setting the name directly leaves the byte unchanged, so byte and name can
                // disagree until the byte is set again.
                leaveisencashablename = value;
            }
        }

        /// <summary>
        /// LeaveIsBalanceMaintained property
        /// </summary>
        public byte LeaveIsBalanceMaintained
        {
            get
            {
                return leaveisbalancemaintained;
            }
            set
            {
                leaveisbalancemaintained = value;
                // Same pattern through LeaveIsBalanceMaintainedNameStatus: the byte value picks
                // the enum value whose text becomes LeaveIsBalanceMaintainedName.
                LeaveIsBalanceMaintainedName = ((Gb4EnumDTO.LeaveIsBalanceMaintainedNameStatus)LeaveIsBalanceMaintained).ToString();
            }
        }

        /// <summary>
        /// LeaveIsBalanceMaintainedName property
        /// </summary>
        public string LeaveIsBalanceMaintainedName
        {
            get
            {
                return leaveisbalancemaintainedname;
            }
            set
            {
                leaveisbalancemaintainedname = value;
            }
        }

        /// <summary>
        /// LeaveIsCarriedOver property
        /// </summary>
        public byte LeaveIsCarriedOver
        {
            get
            {
                return leaveiscarriedover;
            }
            set
            {
                leaveiscarriedover = value;
                // Uses LeaveIsCarriedOverStatus to fill LeaveIsCarriedOverName. Setting 0 still
                // runs the cast, so the name becomes the text for 0 rather than staying empty.
                LeaveIsCarriedOverName = ((Gb4EnumDTO.LeaveIsCarriedOverStatus)LeaveIsCarriedOver).ToString();
            }
        }

        /// <summary>
        /// LeaveIsCarriedOverName property
        /// </summary>
        public string LeaveIsCarriedOverName
        {
            get
            {
                return leaveiscarriedovername;
            }
            set
            {
                leaveiscarriedovername = value;
            }
        }

        /// <summary>
        /// LeaveCreditMethod property
        /// </summary>
        public byte LeaveCreditMethod
        {
            get
            {
                return leavecreditmethod;
            }
            set
            {
                leavecreditmethod = value;
                // The credit method byte maps through LeaveCreditMethodNameStatus. It is separate
                // from LeaveCreditFormulaId, which this setter leaves alone.
                LeaveCreditMethodName = ((Gb4EnumDTO.LeaveCreditMethodNameStatus)LeaveCreditMethod).ToString();
            }
        }

        /// <summary>
        /// LeaveCreditMethodName property
        /// </summary>
        public string LeaveCreditMethodName
        {
            get
            {
                return leavecreditmethodname;
            }
            set
            {
                leavecreditmethodname = value;
            }
        }

        /// <summary>
        /// LeaveLeaveType property
        /// </summary>
        public byte LeaveLeaveType
        {
            get
            {
                return leaveleavetype;
            }
            set
            {
                leaveleavetype = value;
                // The leave type maps through LeaveLeaveTypeNameStatus into LeaveLeaveTypeName,
                // replacing whatever that name held.
                LeaveLeaveTypeName = ((Gb4EnumDTO.LeaveLeaveTypeNameStatus)LeaveLeaveType).ToString();
            }
        }

        /// <summary>
        /// LeaveLeaveTypeName property
        /// </summary>
        public string LeaveLeaveTypeName
        {
            get
            {
                return leaveleavetypename;
            }
            set
            {
                leaveleavetypename = value;
            }
        }

        /// <summary>
        /// LeaveLeaveSalaryPercent property
        /// </summary>
        public double LeaveLeaveSalaryPercent
        {
            get
            {
                return leaveleavesalarypercent;
            }
            set
            {
                // Stored as a double with no range check, so any value assigned, including one
                // above 100 or below 0, is kept as given.
                leaveleavesalarypercent = value;
            }
        }

        /// <summary>
        /// LeaveIncludeHoliday property
        /// </summary>
        public byte LeaveIncludeHoliday
        {
            get
            {
                return leaveincludeholiday;
            }
            set
            {
                leaveincludeholiday = value;
                // Include holiday maps through LeaveIncludeHolidayNameStatus, the same
                // byte-to-name step as the other settings.
                LeaveIncludeHolidayName = ((Gb4EnumDTO.LeaveIncludeHolidayNameStatus)LeaveIncludeHoliday).ToString();
            }
        }

        /// <summary>
        /// LeaveIncludeHolidayName property
        /// </summary>
        public string LeaveIncludeHolidayName
        {
            get
            {
                return leaveincludeholidayname;
            }
            set
            {
                leaveincludeholidayname = value;
            }
        }

        /// <summary>
        /// LeaveSurroundingDay property
        /// </summary>
        public byte LeaveSurroundingDay
        {
            get
            {
                return leavesurroundingday;
            }
            set
            {
                leavesurroundingday = value;
                // Surrounding day maps through LeaveSurroundingDayStatus into
                // LeaveSurroundingDayName.
                LeaveSurroundingDayName = ((Gb4EnumDTO.LeaveSurroundingDayStatus)LeaveSurroundingDay).ToString();
            }
        }

        /// <summary>
        /// LeaveSurroundingDayName property
        /// </summary>
        public string LeaveSurroundingDayName
        {
            get
            {
                return leavesurroundingdayname;
            }
            set
            {
                leavesurroundingdayname = value;
            }
        }

        /// <summary>
        /// LeaveIsApplicable property
        /// </summary>
        public byte LeaveIsApplicable
        {
            get
            {
                return leaveleaveisapplicable;
            }
            set
            {
                // Unlike the settings above, this byte has no paired name, so nothing else changes
                // when it is set; its backing field is named leaveleaveisapplicable.
                leaveleaveisapplicable = value;
            }
        }

        /// <summary>
        /// LeaveSortOrder property
        /// </summary>
        public short LeaveSortOrder
        {
            get
            {
                return leavesortorder;
            }
            set
            {
                // Sort order is a short, so it holds -32768 to 32767 and is not renumbered here.
                leavesortorder = value;
            }
        }

        /// <summary>
        /// LeaveStatus property
        /// </summary>
        public byte LeaveStatus
        {
            get
            {
                return leavestatus;
            }
            set
            {
                // Status is stored as given, and no other property reacts when it changes.
                leavestatus = value;
            }
        }

        /// <summary>
        /// LeaveVersion property
        /// </summary>
        public short LeaveVersion
        {
            get
            {
                return leaveversion;
            }
            set
            {
                // This class does not increase the version; it holds whatever value the caller
                // assigns.
                leaveversion = value;
            }
        }

        /// <summary>
        /// LeaveCreatedById property
        /// </summary>
        public int LeaveCreatedById
        {
            get
            {
                return leavecreatedbyid;
            }
            set
            {
                // Audit values for the creator and modifier, with names kept alongside the ids;
                // they are plain stored values with no automatic timestamp.
                leavecreatedbyid = value;
            }
        }

        /// <summary>
        /// LeaveCreatedOn property
        /// </summary>
        public System.DateTime LeaveCreatedOn
        {
            get
            {
                return leavecreatedon;
            }
            set
            {
                // Creation and modification times read DateTime.MinValue until assigned.
                leavecreatedon = value;
            }
        }

        /// <summary>
        /// LeaveCreatedByName property
        /// </summary>
        public string LeaveCreatedByName
        {
            get
            {
                return leavecreatedbyname;
            }
            set
            {
                leavecreatedbyname = value;
            }
        }

        /// <summary>
        /// LeaveModifiedById property
        /// </summary>
        public int LeaveModifiedById
        {
            get
            {
                return leavemodifiedbyid;
            }
            set
            {
                leavemodifiedbyid = value;
            }
        }

        /// <summary>
        /// LeaveModifiedOn property
        /// </summary>
        public System.DateTime LeaveModifiedOn
        {
            get
            {
                return leavemodifiedon;
            }
            set
            {
                leavemodifiedon = value;
            }
        }

        /// <summary>
        /// LeaveModifiedByName property
        /// </summary>
        public string LeaveModifiedByName
        {
            get
            {
                return leavemodifiedbyname;
            }
            set
            {
                leavemodifiedbyname = value;
            }
        }

        /// <summary>
        /// Expression-bodied accessors behave the same as the longer get and set blocks above;
        /// these formula properties return the -1 and empty defaults set on their fields until
        /// assigned.
        /// </summary>
        public int LeaveCreditFormulaId { get => leavecreditformulaid; set => leavecreditformulaid = value; }
        public string LeaveCreditFormulaCode { get => leavecreditformulacode; set => leavecreditformulacode = value; }
        public string LeaveCreditFormulaName { get => leavecreditformulaname; set => leavecreditformulaname = value; }
        public int LeaveSalaryFormulaId { get => leavesalaryformulaid; set => leavesalaryformulaid = value; }
        public string LeaveSalaryFormulaCode { get => leavesalaryformulacode; set => leavesalaryformulacode = value; }
        public string LeaveSalaryFormulaName { get => leavesalaryformulaname; set => leavesalaryformulaname = value; }
        /// <summary>
        /// Declared virtual, so a derived class can override display code and tracking required;
        /// the base accessors return the empty string and 1 defaults until set.
        /// </summary>
        public virtual string LeaveDisplayCode { get => leavedisplaycode; set => leavedisplaycode = value; }
        public virtual byte LeaveIsTrackingRequired { get => leaveistrackingrequired; set => leaveistrackingrequired = value; }
        /// <summary>
        /// LTA ids and names move in and out as raw strings; no splitting or joining is done here.
        /// </summary>
        public string LeaveLTALeaveIds { get => leaveltaleaveids; set => leaveltaleaveids = value; }
        public string LeaveLTALeaveNames { get => leaveltaleavenames; set => leaveltaleavenames = value; }
    }
}
