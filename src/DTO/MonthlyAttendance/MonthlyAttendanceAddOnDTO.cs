/*
 * One employee's monthly attendance record for a pay period. It holds ids alongside code and name
 * pairs for the employee, organisational unit, pay period, party, branch, item, and work type and
 * subtype. It also carries decimal day and hour counts and document and reference numbers with
 * dates. Every property is a plain get/set over a private field, with no validation and no derived
 * totals, so whatever fills it must keep related values consistent.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.MonthlyAttendance
{
    /// <summary>
    /// Several property names differ in spelling from MonthlyAttendanceReportDTO: HoliDays against
    /// Holidays, OtHours against OTHours, and OtFactorsHours against OTFactorHours. Any copy that
    /// matches properties by exact name will skip those pairs and leave them at 0.
    /// </summary>
    public class MonthlyAttendanceAddonDTO
    {private int monthlyattendanceid;

        /// <summary>
        /// The int ids here read 0 until assigned, and nothing ties EmployeeId to EmployeeCode or
        /// EmployeeName.
        /// </summary>
        public int MonthlyAttendanceId
        {
            get { return monthlyattendanceid; }
            set { monthlyattendanceid = value; }
        }

        private int employeeid;

        public int EmployeeId
        {
            get { return employeeid; }
            set { employeeid = value; }
        }

        private string employeecode;
        public string EmployeeCode
        {
            get { return employeecode; }
            set { employeecode = value; }
        }

        private string employeename;
        public string EmployeeName
        {
            get { return employeename; }
            set { employeename = value; }
        }

        /// <summary>
        /// OUId sits alongside four separate text forms: code, name, short name and display name.
        /// Each is set on its own, so one can change without the others.
        /// </summary>
        private int ouid;

        public int OUId
        {
            get { return ouid; }
            set { ouid = value; }
        }

        private string oucode;
        public string OUCode
        {
            get { return oucode; }
            set { oucode = value; }
        }

        private string ouname;
        public string OUName
        {
            get { return ouname; }
            set { ouname = value; }
        }

        private string oushortname;
        public string OUShortName
        {
            get { return oushortname; }
            set { oushortname = value; }
        }

        private string oudisplayname;
        public string OUDisplayName
        {
            get { return oudisplayname; }
            set { oudisplayname = value; }
        }

        /// <summary>
        /// PayPeriodId, PayPeriodCode and PayPeriodName are filled independently; no lookup happens
        /// here.
        /// </summary>
        private int payperiodid;

        public int PayPeriodId
        {
            get { return payperiodid; }
            set { payperiodid = value; }
        }

        private string payperiodcode;
        public string PayPeriodCode
        {
            get { return payperiodcode; }
            set { payperiodcode = value; }
        }

        private string payperiodname;
        public string PayPeriodName
        {
            get { return payperiodname; }
            set { payperiodname = value; }
        }

        /// <summary>
        /// Day counts are decimals so half days such as 0.5 are kept exactly.
        /// </summary>
        private decimal presentdays;

        public decimal PresentDays
        {
            get { return presentdays; }
            set { presentdays = value; }
        }

        private decimal workeddays;

        public decimal WorkedDays
        {
            get { return workeddays; }
            set { workeddays = value; }
        }

        private decimal weeklyoff;

        public decimal WeeklyOff
        {
            get { return weeklyoff; }
            set { weeklyoff = value; }
        }

        private decimal holidays;

        public decimal HoliDays
        {
            get { return holidays; }
            set { holidays = value; }
        }

        private decimal leavedays;

        public decimal LeaveDays
        {
            get { return leavedays; }
            set { leavedays = value; }
        }

        /// <summary>
        /// PaidDays is stored as given. With PresentDays 20, WeeklyOff 4 and HoliDays 1, PaidDays
        /// still reads 0 unless it is assigned.
        /// </summary>
        private decimal paiddays;

        public decimal PaidDays
        {
            get { return paiddays; }
            set { paiddays = value; }
        }

        /// <summary>
        /// WorkedHours and PaidHours are independent values, and neither is derived from the day
        /// counts.
        /// </summary>
        private decimal workedhours;

        public decimal WorkedHours
        {
            get { return workedhours; }
            set { workedhours = value; }
        }

        private decimal paidhours;

        public decimal PaidHours
        {
            get { return paidhours; }
            set { paidhours = value; }
        }

        /// <summary>
        /// Official and personal permission hours are kept apart rather than summed.
        /// </summary>
        private decimal officialpermissionhours;

        public decimal OfficialPermissionHours
        {
            get { return officialpermissionhours; }
            set { officialpermissionhours = value; }
        }

        private decimal personalpermissionhours;

        public decimal PersonalPermissionHours
        {
            get { return personalpermissionhours; }
            set { personalpermissionhours = value; }
        }

        /// <summary>
        /// EarlyIn, EarlyOut, LateIn and LateOut are decimals whose unit is not fixed by this
        /// class, so the filling code decides it.
        /// </summary>
        private decimal earlyin;

        public decimal EarlyIn
        {
            get { return earlyin; }
            set { earlyin = value; }
        }

        private decimal earlyout;

        public decimal EarlyOut
        {
            get { return earlyout; }
            set { earlyout = value; }
        }

        private decimal latein;

        public decimal LateIn
        {
            get { return latein; }
            set { latein = value; }
        }

        private decimal lateout;

        public decimal LateOut
        {
            get { return lateout; }
            set { lateout = value; }
        }

        /// <summary>
        /// ShortageHours and ExtraHours are both stored, and neither is computed from WorkedHours
        /// against any expected figure.
        /// </summary>
        private decimal shortagehours;

        public decimal ShortageHours
        {
            get { return shortagehours; }
            set { shortagehours = value; }
        }

        private decimal extrahours;

        public decimal ExtraHours
        {
            get { return extrahours; }
            set { extrahours = value; }
        }

        /// <summary>
        /// OtHours and OtFactorsHours are both stored, and no factor is applied here to turn one
        /// into the other.
        /// </summary>
        private decimal othours;

        public decimal OtHours
        {
            get { return othours; }
            set { othours = value; }
        }

        private decimal otfactorshours;

        public decimal OtFactorsHours
        {
            get { return otfactorshours; }
            set { otfactorshours = value; }
        }

        /// <summary>
        /// Absent is a decimal like the other day counts, so partial absences can be recorded.
        /// </summary>
        private decimal absent;

        public decimal Absent
        {
            get { return absent; }
            set { absent = value; }
        }

        /// <summary>
        /// CompWork and CompOff are stored separately, and nothing here nets one against the other.
        /// </summary>
        private decimal compwork;

        public decimal CompWork
        {
            get { return compwork; }
            set { compwork = value; }
        }

        private decimal compoff;

        public decimal CompOff
        {
            get { return compoff; }
            set { compoff = value; }
        }

        /// <summary>
        /// LeaveHours is independent of LeaveDays, so the two can disagree.
        /// </summary>
        private decimal leavehours;

        public decimal LeaveHours
        {
            get { return leavehours; }
            set { leavehours = value; }
        }

        /// <summary>
        /// WorkTypeId is the only id for the work type; WorkTypeCode and WorkTypeName further down
        /// are set on their own.
        /// </summary>
        private int worktypeid;

        public int WorkTypeId
        {
            get { return worktypeid; }
            set { worktypeid = value; }
        }

        private string documentnumber;

        public string DocumentNumber
        {
            get { return documentnumber; }
            set { documentnumber = value; }
        }

        /// <summary>
        /// DateTime is a value type, so an unassigned DocumentDate reads DateTime.MinValue rather
        /// than null. Callers cannot tell "not set" from that value. ReferenceDate behaves the
        /// same.
        /// </summary>
        private DateTime documentdate;

        public DateTime DocumentDate
        {
            get { return documentdate; }
            set { documentdate = value; }
        }

        private string referencenumber;

        public string ReferenceNumber
        {
            get { return referencenumber; }
            set { referencenumber = value; }
        }

        private DateTime referencedate;

        public DateTime ReferenceDate
        {
            get { return referencedate; }
            set { referencedate = value; }
        }

        /// <summary>
        /// Party and branch appear here only as codes and names, with no numeric id.
        /// </summary>
        private string partycode;

        public string PartyCode
        {
            get { return partycode; }
            set { partycode = value; }
        }

        private string partyname;

        public string PartyName
        {
            get { return partyname; }
            set { partyname = value; }
        }

        private string partybranchcode;

        public string PartyBranchCode
        {
            get { return partybranchcode; }
            set { partybranchcode = value; }
        }

        private string partybranchname;

        public string PartyBranchName
        {
            get { return partybranchname; }
            set { partybranchname = value; }
        }

        /// <summary>
        /// ItemCode and ItemName are a code and name pair with no id.
        /// </summary>
        private string itemcode;

        public string ItemCode
        {
            get { return itemcode; }
            set { itemcode = value; }
        }

        private string itemname;

        public string ItemName
        {
            get { return itemname; }
            set { itemname = value; }
        }

        /// <summary>
        /// Work subtype and work type each come as a code and name pair.
        /// </summary>
        private string worksubtypecode;

        public string WorkSubTypeCode
        {
            get { return worksubtypecode; }
            set { worksubtypecode = value; }
        }

        private string worksubtypename;

        public string WorkSubTypeName
        {
            get { return worksubtypename; }
            set { worksubtypename = value; }
        }

        private string worktypecode;

        public string WorkTypeCode
        {
            get { return worktypecode; }
            set { worktypecode = value; }
        }

        private string worktypename;

        public string WorkTypeName
        {
            get { return worktypename; }
            set { worktypename = value; }
        }

        /// <summary>
        /// OtDays and BillDays are stored as given; this class does not derive them from OtHours or
        /// any day count.
        /// </summary>
        private decimal otdays;

        public decimal OtDays
        {
            get { return otdays; }
            set { otdays = value; }
        }

        private decimal billdays;

        public decimal BillDays
        {
            get { return billdays; }
            set { billdays = value; }
        }
    }
}
