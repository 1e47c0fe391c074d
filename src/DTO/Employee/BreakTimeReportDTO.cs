/*
 * Holds one row of a break-time report: an employee and attendance date, up to five in/out time
 * pairs, break and lunch figures, early and late values, the shift and the OU. Every member is a
 * private field with a public property that reads and writes it directly, with no checks or
 * conversion, so a reader gets exactly what the filler set. It derives from ReportPaginationDTO,
 * so each row also carries the members of that base type.
 */
using System;
using Evrenia.DevadminDAL.DTO.Base;

namespace Evrenia.PayrollDAL.DTO.Employee
{
    public class BreakTimeReportDTO : ReportPaginationDTO
    {
        private int employeeid;
        private string employeecode;
        private string employeename;
        /// <summary>
        /// AttendanceDate is a non-nullable DateTime, so a row that never had it set reads
        /// DateTime.MinValue rather than null.
        /// </summary>
        private DateTime attendancedate;
        /// <summary>
        /// The five in/out pairs are fixed numbered slots rather than a list. Unused slots read 0,
        /// so a consumer cannot tell an empty slot from a stored 0 by these members alone.
        /// </summary>
        private int intime1;
        private int outtime1;
        private int intime2;
        private int outtime2;
        private int intime3;
        private int outtime3;
        private int intime4;
        private int outtime4;
        private int intime5;
        private int outtime5;
        private int breakduration;
        /// <summary>
        /// Each Call string sits beside an int with a matching base name, but the class never fills
        /// one from the other. Setting Intime1 to a new value leaves CallINTIME1 unchanged, so a
        /// filler must set both for them to agree.
        /// </summary>
        private string callintime1;
        private string callouttime1;
        private string callintime2;
        private string callouttime2;
        private string callintime3;
        private string callouttime3;
        private string callintime4;
        private string callouttime4;
        private string callintime5;
        private string callouttime5;
        private string callbreakduration;
        /// <summary>
        /// LunchFromTime and LunchToTime are stored as given. Nothing here checks that the lunch
        /// range lies inside FromTime and ToTime or that the from-time comes before the to-time.
        /// </summary>
        private int lunchfromtime;
        private int lunchtotime;
        /// <summary>
        /// EarlyIn, LateIn, EarlyOut, LateOut and LunchExcessShort are not computed from the time
        /// slots or the shift times. They hold whatever value was assigned and default to 0.
        /// </summary>
        private int earlyin;
        private int latein;
        private int earlyout;
        private int lateout;
        private int lunchexcessshort;
        private string calllunchfromtime;
        private string calllunchtotime;
        private string callearlyin;
        private string calllatein;
        private string callearlyout;
        private string calllateout;
        private string callexcessshort;
        private string shiftcode;
        private string shiftname;
        /// <summary>
        /// FromTime and ToTime are plain ints like the other time slots, and no unit or range is
        /// enforced on them.
        /// </summary>
        private int fromtime;
        private int totime;
        private string oucode;
        private string ouname;

        public int EmployeeId { get => employeeid; set => employeeid = value; }
        public string EmployeeCode { get => employeecode; set => employeecode = value; }
        public string EmployeeName { get => employeename; set => employeename = value; }
        public DateTime AttendanceDate { get => attendancedate; set => attendancedate = value; }
        public int Intime1 { get => intime1; set => intime1 = value; }
        public int Outtime1 { get => outtime1; set => outtime1 = value; }
        public int Intime2 { get => intime2; set => intime2 = value; }
        public int Outtime2 { get => outtime2; set => outtime2 = value; }
        public int Intime3 { get => intime3; set => intime3 = value; }
        public int Outtime3 { get => outtime3; set => outtime3 = value; }
        public int Intime4 { get => intime4; set => intime4 = value; }
        public int Outtime4 { get => outtime4; set => outtime4 = value; }
        public int Intime5 { get => intime5; set => intime5 = value; }
        public int Outtime5 { get => outtime5; set => outtime5 = value; }
        public int BreakDuration { get => breakduration; set => breakduration = value; }
        public string CallINTIME1 { get => callintime1; set => callintime1 = value; }
        public string CallOUTTIME1 { get => callouttime1; set => callouttime1 = value; }
        public string CallINTIME2 { get => callintime2; set => callintime2 = value; }
        public string CallOUTTIME2 { get => callouttime2; set => callouttime2 = value; }
        public string CallINTIME3 { get => callintime3; set => callintime3 = value; }
        public string CallOUTTIME3 { get => callouttime3; set => callouttime3 = value; }
        public string CallINTIME4 { get => callintime4; set => callintime4 = value; }
        public string CallOUTTIME4 { get => callouttime4; set => callouttime4 = value; }
        public string CallINTIME5 { get => callintime5; set => callintime5 = value; }
        public string CallOUTTIME5 { get => callouttime5; set => callouttime5 = value; }
        public string CallBREAKDURATION { get => callbreakduration; set => callbreakduration = value; }
        public int LunchFromTime { get => lunchfromtime; set => lunchfromtime = value; }
        public int LunchToTime { get => lunchtotime; set => lunchtotime = value; }

        public int EarlyIn { get => earlyin; set => earlyin = value; }
        public int LateIn { get => latein; set => latein = value; }
        public int EarlyOut { get => earlyout; set => earlyout = value; }
        public int LateOut { get => lateout; set => lateout = value; }
        public int LunchExcessShort { get => lunchexcessshort; set => lunchexcessshort = value; }
        public string CallLUNCHFROMTIME { get => calllunchfromtime; set => calllunchfromtime = value; }
        public string CallLUNCHTOTIME { get => calllunchtotime; set => calllunchtotime = value; }
        public string CallEARLYIN { get => callearlyin; set => callearlyin = value; }

        public string CallLATEIN { get => calllatein; set => calllatein = value; }
        public string CallEARLYOUT { get => callearlyout; set => callearlyout = value; }
        public string CallLATEOUT { get => calllateout; set => calllateout = value; }
        public string CallEXCESSSHORT { get => callexcessshort; set => callexcessshort = value; }

        public string ShiftCode { get => shiftcode; set => shiftcode = value; }
        public string ShiftName { get => shiftname; set => shiftname = value; }
        public int FromTime { get => fromtime; set => fromtime = value; }
        public int ToTime { get => totime; set => totime = value; }
        public string OUCode { get => oucode; set => oucode = value; }
        public string OUName { get => ouname; set => ouname = value; }
        /// <summary>
        /// A new instance has every field at its default: 0 for ints, null for strings and
        /// DateTime.MinValue for the date. It is filled only through the setters.
        /// </summary>
        public BreakTimeReportDTO()
        { }
    }
}
