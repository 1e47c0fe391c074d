/*
 * Carries one employee's attendance record for a single date: the shift, department and work type
 * it falls under, the day type and leave taken, and time figures such as in and out times and
 * worked, short, extra and overtime amounts. The class only stores values. None of its accessors
 * compute, validate or relate one figure to another, so whatever fills the record must keep the
 * figures consistent. Every member is a private field behind a virtual property, so a subclass or
 * runtime proxy can override the accessors, and the type extends GB4Transaction.
 */
using System;
using Evrenia.AdminDAL.Poco;

namespace Evrenia.PayrollDAL.Poco
{
    public class DailyAttendance : Evrenia.DevadminDAL.Poco.GB4Transaction
    {
        private int id;
        public virtual int Id
        {
            get { return id; }
            set { id = value; }
        }
        /// <summary>
        /// DateTime is a value type, so this and the other date fields read DateTime.MinValue until
        /// set, never null.
        /// </summary>
        private DateTime attendancedate;
        public virtual DateTime AttendanceDate
        {
            get { return attendancedate; }
            set { attendancedate = value; }
        }
        private Employee employee;
        public virtual Employee Employee
        {
            get { return employee; }
            set { employee = value; }
        }

        private Evrenia.MMDAL.Poco.Shift shift;
        public virtual Evrenia.MMDAL.Poco.Shift Shift
        {
            get { return shift; }
            set { shift = value; }
        }

        /// <summary>
        /// A raw byte, so any value from 0 to 255 is accepted; the codes it carries are not defined
        /// in this class.
        /// </summary>
        private byte daytype;
        public virtual byte DayType
        {
            get { return daytype; }
            set { daytype = value; }
        }
        /// <summary>
        /// Held apart from FirstHalfLeave and SecondHalfLeave further down; setting one of the
        /// three never changes the others.
        /// </summary>
        private Leave leave; //Leave Type
        public virtual Leave Leave
        {
            get { return leave; }
            set { leave = value; }
        }
        /// <summary>
        /// In and out times and the hour counts below are shorts, limited to -32768 to 32767, and
        /// no unit or range is enforced here.
        /// </summary>
        private short intime;
        public virtual short InTime
        {
            get { return intime; }
            set { intime = value; }
        }
        private short outtime;
        public virtual short OutTime
        {
            get { return outtime; }
            set { outtime = value; }
        }
        private short workedhours;
        public virtual short WorkedHours
        {
            get { return workedhours; }
            set { workedhours = value; }
        }
        private short earlyin;
        public virtual short EarlyIn
        {
            get { return earlyin; }
            set { earlyin = value; }
        }
        private short earlyout;
        public virtual short EarlyOut
        {
            get { return earlyout; }
            set { earlyout = value; }
        }
        private short shorthours;
        public virtual short ShortHours
        {
            get { return shorthours; }
            set { shorthours = value; }
        }
        private short extrahours;
        public virtual short ExtraHours
        {
            get { return extrahours; }
            set { extrahours = value; }
        }
        private short othours;
        public virtual short OtHours
        {
            get { return othours; }
            set { othours = value; }
        }
        /// <summary>
        /// The only fractional time figure, so it can hold a value such as 1.5 that the short
        /// fields cannot.
        /// </summary>
        private double otfactorhours;
        public virtual double OtFactorHours
        {
            get { return otfactorhours; }
            set { otfactorhours = value; }
        }

        private string remarks;
        public virtual string Remarks
        {
            get { return remarks; }
            set { remarks = value; }
        }
        private short shiftmins;
        public virtual short ShiftMins
        {
            get { return shiftmins; }
            set { shiftmins = value; }
        }
        private short bushours;
        public virtual short BusHours
        {
            get { return bushours; }
            set { bushours = value; }
        }
        private short perhours;
        public virtual short PerHours
        {
            get { return perhours; }
            set { perhours = value; }
        }
        private Department department;
        public virtual Department Department
        {
            get { return department; }
            set { department = value; }
        }

        private string location;
        public virtual string Location
        {
            get { return location; }
            set { location = value; }
        }


        private short latein;
        public virtual short LateIn
        {
            get { return latein; }
            set { latein = value; }
        }
        private short lateout;
        public virtual short LateOut
        {
            get { return lateout; }
            set { lateout = value; }
        }
        /// <summary>
        /// WorkType and WorkSubType both reference Gcm entries, and nothing here checks that the
        /// subtype belongs to the type.
        /// </summary>
        private Evrenia.FrameworkDAL.Poco.Gcm.Gcm worktype;
        public virtual Evrenia.FrameworkDAL.Poco.Gcm.Gcm WorkType
        {
            get { return worktype; }
            set { worktype = value; }
        }
        /// <summary>
        /// The three IsManual members are bytes rather than bools, so values other than 0 and 1 can
        /// be stored and callers decide what they mean.
        /// </summary>
        private byte ismanualintime;
        public virtual byte IsManualInTime
        {
            get { return ismanualintime; }
            set { ismanualintime = value; }
        }
        private byte ismanualouttime;
        public virtual byte IsManualOutTime
        {
            get { return ismanualouttime; }
            set { ismanualouttime = value; }
        }
        private byte ismanualdaytype;
        public virtual byte IsManualDayType
        {
            get { return ismanualdaytype; }
            set { ismanualdaytype = value; }
        }
        private Reason reason;
        public virtual Reason Reason
        {
            get { return reason; }
            set { reason = value; }
        }
        /// <summary>
        /// Kept apart from DayType and not updated when DayType changes.
        /// </summary>
        private byte previousdaytype;
        public virtual byte PreviousDayType
        {
            get { return previousdaytype; }
            set { previousdaytype = value; }
        }
        private short pihours;
        public virtual short PiHours
        {
            get { return pihours; }
            set { pihours = value; }
        }
        private Evrenia.MMDAL.Poco.MMDetail mmdetail;
        public virtual Evrenia.MMDAL.Poco.MMDetail MMDetail
        {
            get { return mmdetail; }
            set { mmdetail = value; }
        }
        private Evrenia.FrameworkDAL.Poco.Gcm.Gcm worksubtype;
        public virtual Evrenia.FrameworkDAL.Poco.Gcm.Gcm WorkSubType
        {
            get { return worksubtype; }
            set { worksubtype = value; }
        }

        /// <summary>
        /// Unlike the object references above, OuId, PostingPositionId, TimeSheetId and
        /// WageRuleVersionId are plain ints, so an unset one reads as 0 and no related object is
        /// attached.
        /// </summary>
        private int ouid;
        public virtual int OuId
        {
            get { return ouid; }
            set { ouid = value; }
        }
        private string workdone;
        public virtual string WorkDone
        {
            get { return workdone; }
            set { workdone = value; }
        }
        private string supervisor;
        public virtual string Supervisor
        {
            get { return supervisor; }
            set { supervisor = value; }
        }
        private int postingpositionid;
        public virtual int PostingPositionId
        {
            get { return postingpositionid; }
            set { postingpositionid = value; }
        }
        
        
        private int timesheetid;
        public virtual int TimeSheetId
        {
            get { return timesheetid; }
            set { timesheetid = value; }
        }
        /// <summary>
        /// Starts as an empty string, unlike Remarks, Location and the other string fields, which
        /// start as null.
        /// </summary>
        private string timesheetnumber = "";
        public virtual string TimeSheetNumber
        {
            get { return timesheetnumber; }
            set { timesheetnumber = value; }
        }
        /// <summary>
        /// Starts at -1, unlike the other int fields, which start at 0, so a fresh record can be
        /// told apart from one explicitly set to 0.
        /// </summary>
        private int previousshiftid = -1;
        public virtual int PreviousShiftId
        {
            get { return previousshiftid; }
            set { previousshiftid = value; }
        }
        private Leave firsthalfleave;
        public virtual Leave FirstHalfLeave
        {
            get { return firsthalfleave; }
            set { firsthalfleave = value; }
        }
        private Leave secondhalfleave;
        public virtual Leave SecondHalfLeave
        {
            get { return secondhalfleave; }
            set { secondhalfleave = value; }
        }
        private int wageruleversionid;
        public virtual int WageRuleVersionId
        {
            get { return wageruleversionid; }
            set { wageruleversionid = value; }
        }
        /// <summary>
        /// Stored apart from WorkedHours; this class never sums or compares the two.
        /// </summary>
        private short totalworkedhours;
        public virtual short TotalWorkedHours
        {
            get { return totalworkedhours; }
            set { totalworkedhours = value; }
        }
    }
}
