/*
 * Holds one monthly attendance row for reports and derives from ReportPaginationDTO, so each row
 * also carries that base type's members. Every figure is a double that is set and read on its own;
 * no property computes or checks another, so totals such as PaidDays stay consistent only if the
 * code that fills them keeps them so. Employee, PayPeriod, OU and WorkType are references that
 * stay null until assigned, and each count reads 0 when unset.
 */
using Evrenia.DevadminDAL.DTO.Base;

namespace Evrenia.PayrollDAL.Poco.Reporting
{
    public class MonthlyAttendanceReport : ReportPaginationDTO
    {
        /// <summary>
        /// The key is named MonthlyAttendanceId rather than Id as in the other report classes, so
        /// code that reads ids across these types cannot use one property name for all of them.
        /// </summary>
        private int monthlyattendanceid;

        public virtual int MonthlyAttendanceId
        {
            get { return monthlyattendanceid; }
            set { monthlyattendanceid = value; }
        }


        /// <summary>
        /// Employee uses EmployeeMonthlyAttendanceReport rather than EmployeeReport, so the
        /// employee fields available here are those of that type.
        /// </summary>
        private Evrenia.PayrollDAL.Poco.Reporting.EmployeeMonthlyAttendanceReport employee;

        public virtual Evrenia.PayrollDAL.Poco.Reporting.EmployeeMonthlyAttendanceReport Employee
        {
            get { return employee; }
            set { employee = value; }
        }


        private Evrenia.PayrollDAL.Poco.Reporting.PayPeriodReport payperiod;

        public virtual Evrenia.PayrollDAL.Poco.Reporting.PayPeriodReport PayPeriod
        {
            get { return payperiod; }
            set { payperiod = value; }
        }


        private Evrenia.PayrollDAL.Poco.Reporting.OUAttendanceReport ou;

        public virtual Evrenia.PayrollDAL.Poco.Reporting.OUAttendanceReport OU
        {
            get { return ou; }
            set { ou = value; }
        }

        /// <summary>
        /// Day counts are doubles, so fractional values such as 0.5 are kept as given. Adding
        /// several such values can leave tiny binary rounding differences, so compare totals with a
        /// tolerance instead of ==.
        /// </summary>
        private double presentdays;

        public virtual double PresentDays
        {
            get { return presentdays; }
            set { presentdays = value; }
        }

        private double workeddays;

        public virtual double WorkedDays
        {
            get { return workeddays; }
            set { workeddays = value; }
        }

        private double weeklyoff;

        public virtual double WeeklyOff
        {
            get { return weeklyoff; }
            set { weeklyoff = value; }
        }

        private double holidays;

        public virtual double Holidays
        {
            get { return holidays; }
            set { holidays = value; }
        }

        private double leavedays;

        public virtual double LeaveDays
        {
            get { return leavedays; }
            set { leavedays = value; }
        }

        /// <summary>
        /// PaidDays is stored, not derived: changing PresentDays, LeaveDays, Holidays or WeeklyOff
        /// does not update it.
        /// </summary>
        private double paiddays;

        public virtual double PaidDays
        {
            get { return paiddays; }
            set { paiddays = value; }
        }

        private double workedhours;

        public virtual double WorkedHours
        {
            get { return workedhours; }
            set { workedhours = value; }
        }

        private double paidhours;

        public virtual double PaidHours
        {
            get { return paidhours; }
            set { paidhours = value; }
        }

        private double officialpermissionhours;

        public virtual double OfficialPermissionHours
        {
            get { return officialpermissionhours; }
            set { officialpermissionhours = value; }
        }

        private double personalpermissionhours;

        public virtual double PersonalPermissionHours
        {
            get { return personalpermissionhours; }
            set { personalpermissionhours = value; }
        }

        /// <summary>
        /// EarlyIn, EarlyOut, LateIn and LateOut are held as separate doubles with no sign rule, so
        /// a negative value is kept as assigned.
        /// </summary>
        private double earlyin;

        public virtual double EarlyIn
        {
            get { return earlyin; }
            set { earlyin = value; }
        }

        private double earlyout;

        public virtual double EarlyOut
        {
            get { return earlyout; }
            set { earlyout = value; }
        }

        private double latein;

        public virtual double LateIn
        {
            get { return latein; }
            set { latein = value; }
        }

        private double lateout;

        public virtual double LateOut
        {
            get { return lateout; }
            set { lateout = value; }
        }

        private double shortagehours;

        public virtual double ShortageHours
        {
            get { return shortagehours; }
            set { shortagehours = value; }
        }

        private double extrahours;

        public virtual double ExtraHours
        {
            get { return extrahours; }
            set { extrahours = value; }
        }

        /// <summary>
        /// OTHours and OTFactorHours are two separate stored values, and neither setter
        /// recalculates the other.
        /// </summary>
        private double othours;

        public virtual double OTHours
        {
            get { return othours; }
            set { othours = value; }
        }

        private double otfactorhours;

        public virtual double OTFactorHours
        {
            get { return otfactorhours; }
            set { otfactorhours = value; }
        }

        private double absent;

        public virtual double Absent
        {
            get { return absent; }
            set { absent = value; }
        }

        private double compwork;

        public virtual double CompWork
        {
            get { return compwork; }
            set { compwork = value; }
        }

        private double compoff;

        public virtual double CompOff
        {
            get { return compoff; }
            set { compoff = value; }
        }

        private double leavehours;

        public virtual double LeaveHours
        {
            get { return leavehours; }
            set { leavehours = value; }
        }


        /// <summary>
        /// WorkType is typed as Gcm.Gcm from FrameworkDAL.Poco.Gcm, not as a Reporting type like
        /// the other references in these classes.
        /// </summary>
        private Evrenia.FrameworkDAL.Poco.Gcm.Gcm worktype;

        public virtual Evrenia.FrameworkDAL.Poco.Gcm.Gcm WorkType
        {
            get { return worktype; }
            set { worktype = value; }
        }
    }
}
