/*
 * Holds one record made of employee, designation and department details, up to 31 numbered slots
 * for each kind of per-slot value, and decimal totals, all kept as a mutable property bag. Every
 * property is a plain get/set over its own private field, with no validation, conversion or
 * cross-field logic, so the code that fills an instance must keep related values consistent. Int
 * slots and their string "Call" counterparts with the same suffix use separate fields, and writing
 * one never updates the other. Totals are stored values, not sums computed from the slots.
 */
using System;
using Evrenia.DevadminDAL.DTO.Base;

namespace Evrenia.PayrollDAL.DTO.DailyAttendance
{
    /// <summary>
    /// Adds no constructor or method to ReportPaginationDTO, so an instance can be passed wherever
    /// that base type is expected. A new instance starts with C# defaults in every field declared
    /// here, apart from the two -1 initialisers. An unfilled instance therefore reads 0 for
    /// numbers, null for strings and default(DateTime) for the date of birth.
    /// </summary>
    public class AttendanceRegisterReportNewDTO : ReportPaginationDTO
    {
        /// <summary>
        /// In a multi-variable declaration an initialiser applies only to its own variable, so only
        /// designationid and departmentid start at -1 and employeeid starts at 0. A fresh instance
        /// therefore reports EmployeeId 0, DesignationId -1 and DepartmentId -1. An unassigned
        /// designation or department can be told apart from an assigned 0, but an unassigned
        /// employee id cannot.
        /// </summary>
        private int employeeid, designationid = -1, departmentid = -1;
        /// <summary>
        /// These text fields start as null and are never trimmed, checked or given a fallback. Code
        /// that formats or concatenates them must allow for null whenever the filling code leaves
        /// one unset.
        /// </summary>
        private string employeecode, employeename, gcmname, leavecode, leavename, employeeesinumber, employeepfnumber;
        /// <summary>
        /// DateTime is a value type, so an unset date of birth is default(DateTime), which is
        /// DateTime.MinValue, rather than null. Code that needs to detect a missing date has to
        /// compare against that value.
        /// </summary>
        private DateTime employeedateofbirth;
        /// <summary>
        /// These descriptive strings are filled apart from the numeric ids in the -1-initialised
        /// declaration. Nothing ties a code or name here to its id, so assigning DesignationId or
        /// DepartmentId does not clear or refresh the matching code and name.
        /// </summary>
        private string designationcode, designationname, employeefathername, departmentcode, departmentname;
        /// <summary>
        /// With no access modifier the field is private by C# default, as are the other unmarked
        /// fields below. A byte holds only 0 to 255, so a larger int needs an explicit cast; in an
        /// unchecked context, for example, (byte)256 wraps to 0.
        /// </summary>
        byte daytype;
        /// <summary>
        /// First numbered series, exposed as DATE1 to DATE31 with field n behind property n.
        /// Suffixes past 31 have no field, and a slot that is never written keeps its default 0.
        /// Because each slot is a separate field rather than an array element, code that walks the
        /// series has to name each property in turn.
        /// </summary>
        private int date1, date2, date3, date4, date5, date6, date7, date8, date9, date10, date11, date12, date13, date14, date15,
            date16, date17, date18, date19, date20, date21, date22, date23, date24, date25, date26, date27, date28, date29, date30, date31;
        /// <summary>
        /// String series exposed as DayOfDate1 to DayOfDate31, sharing suffixes with the int DATE
        /// series but not its storage. Filling DATE7 leaves DayOfDate7 untouched, so both must be
        /// written if a row is to carry both forms for one suffix.
        /// </summary>
        private string dayofdate1, dayofdate2, dayofdate3, dayofdate4, dayofdate5, dayofdate6, dayofdate7, dayofdate8, dayofdate9, dayofdate10,
            dayofdate11, dayofdate12, dayofdate13, dayofdate14, dayofdate15, dayofdate16,
            dayofdate17, dayofdate18, dayofdate19, dayofdate20,
            dayofdate21, dayofdate22, dayofdate23, dayofdate24,
            dayofdate25, dayofdate26, dayofdate27, dayofdate28,
            dayofdate29, dayofdate30, dayofdate31;
        /// <summary>
        /// Seven decimal totals exposed as TPP, TWO, TOH, TLeave, TAbsent, THoliday and TTotal.
        /// TTotal is stored, not computed: nothing adds the other six into it, so changing one
        /// total does not move TTotal. Decimal keeps fractions such as 0.5 exact, which the int
        /// slot series cannot hold.
        /// </summary>
        private decimal tpp, two, toh, tleave, tabsent, tholiday, ttotal;
        /// <summary>
        /// Decimal totals paired by name with the numbered int series, for example TotalLateInHours
        /// beside LateIn1 to LateIn31. None is derived from its series, so TotalLateInHours equals
        /// the sum of the LateIn slots only if the filling code writes it that way.
        /// </summary>
        private decimal totalinhours, totalouthours,
            totallateinhours, totalothours, totalearlyouthours,
            totalotfactorhours, totalpihours, totalpreviousintime, totalpreviousouttime;
        /// <summary>
        /// String forms paired by name with the decimal totals above, such as CallTotalInHours
        /// beside TotalInHours. Each pair shares no storage, so the string can disagree with the
        /// decimal if only one side is written.
        /// </summary>
        private string calltotalpihours, calltotalinhours, calltotalouthours, calltotallateinhours, calltotalothours,
                 calltotalearlyouthours, calltotalotfactorhours, calltotalpreviousintime, calltotalpreviousouttime;
        /// <summary>
        /// String series exposed as CallDATE1 to CallDATE31, one field per suffix. Each field is
        /// independent of the int DATE field with the same suffix.
        /// </summary>
        private string calldate1, calldate2, calldate3, calldate4, calldate5, calldate6, calldate7, calldate8, calldate9, calldate10,
            calldate11, calldate12, calldate13, calldate14, calldate15, calldate16,
            calldate17, calldate18, calldate19, calldate20,
            calldate21, calldate22, calldate23, calldate24,
            calldate25, calldate26, calldate27, calldate28,
            calldate29, calldate30, calldate31, calltotal;
        /// <summary>
        /// Int series exposed as PIDATE1 to PIDATE31. A separate string series, CallPI1 to
        /// CallPI31, uses the same suffixes in its own fields.
        /// </summary>
        private int pidate1, pidate2, pidate3, pidate4, pidate5, pidate6, pidate7, pidate8, pidate9, pidate10, pidate11, pidate12,
            pidate13, pidate14, pidate15, pidate16, pidate17, pidate18, pidate19, pidate20, pidate21, pidate22, pidate23,
            pidate24, pidate25, pidate26, pidate27, pidate28, pidate29, pidate30, pidate31;
        /// <summary>
        /// Int series exposed as TotalOTPI1 to TotalOTPI31, with a separate string series
        /// CallTotalOTPI1 to CallTotalOTPI31 on the same suffixes. Despite the Total prefix these
        /// are 31 separate slots, and no member in the class adds them up.
        /// </summary>
        private int totalotpi1, totalotpi2, totalotpi3, totalotpi4,
                         totalotpi5, totalotpi6, totalotpi7, totalotpi8,
                         totalotpi9, totalotpi10, totalotpi11, totalotpi12,
                         totalotpi13, totalotpi14, totalotpi15, totalotpi16,
                         totalotpi17, totalotpi18, totalotpi19, totalotpi20,
                         totalotpi21, totalotpi22, totalotpi23, totalotpi24,
                         totalotpi25, totalotpi26, totalotpi27, totalotpi28,
                         totalotpi29, totalotpi30, totalotpi31;
        /// <summary>
        /// String series exposed as CallPI1 to CallPI31. Nothing converts between these strings and
        /// the PIDATE ints, so the filling code must write both.
        /// </summary>
        private string callpi1, callpi2, callpi3, callpi4, callpi5, callpi6, callpi7, callpi8, callpi9, callpi10, callpi11,
             callpi12, callpi13, callpi14, callpi15, callpi16, callpi17, callpi18, callpi19, callpi20, callpi21, callpi22, callpi23,
             callpi24, callpi25, callpi26, callpi27, callpi28, callpi29, callpi30, callpi31;
        /// <summary>
        /// Int series exposed as OUTDATE1 to OUTDATE31, stored independently of the DATE series on
        /// the same suffixes.
        /// </summary>
        private int outdate1, outdate2, outdate3, outdate4, outdate5, outdate6, outdate7, outdate8, outdate9, outdate10, outdate11,
            outdate12, outdate13, outdate14, outdate15, outdate16, outdate17, outdate18, outdate19, outdate20,
            outdate21, outdate22, outdate23, outdate24, outdate25, outdate26, outdate27, outdate28, outdate29,
            outdate30, outdate31;
        /// <summary>
        /// String series exposed as CallOUTDATE1 to CallOUTDATE31, separate from the OUTDATE ints
        /// with matching suffixes.
        /// </summary>
        private string calloutdate1, calloutdate2, calloutdate3, calloutdate4, calloutdate5, calloutdate6, calloutdate7, calloutdate8,
                      calloutdate9, calloutdate10, calloutdate11, calloutdate12, calloutdate13, calloutdate14, calloutdate15, calloutdate16,
                      calloutdate17, calloutdate18, calloutdate19, calloutdate20, calloutdate21, calloutdate22, calloutdate23, calloutdate24,
                      calloutdate25, calloutdate26, calloutdate27, calloutdate28, calloutdate29, calloutdate30, calloutdate31;
        /// <summary>
        /// Int series exposed as LateIn1 to LateIn31. An int slot holds whole numbers only, so a
        /// fractional source value must be rounded or scaled before it is stored; an explicit cast
        /// of 7.9 to int, for example, truncates to 7.
        /// </summary>
        private int latein1, latein2, latein3, latein4, latein5, latein6, latein7, latein8, latein9, latein10, latein11,
               latein12, latein13, latein14, latein15, latein16, latein17, latein18, latein19, latein20, latein21,
               latein22, latein23, latein24, latein25, latein26, latein27, latein28, latein29, latein30, latein31;
        /// <summary>
        /// String series exposed as CallLateIn1 to CallLateIn31, separate from the LateIn ints and
        /// from the decimal TotalLateInHours.
        /// </summary>
        private string calllatein1, calllatein2, calllatein3, calllatein4, calllatein5, calllatein6, calllatein7, calllatein8,
                calllatein9, calllatein10, calllatein11, calllatein12, calllatein13, calllatein14, calllatein15, calllatein16,
                calllatein17, calllatein18, calllatein19, calllatein20, calllatein21, calllatein22, calllatein23, calllatein24,
                calllatein25, calllatein26, calllatein27, calllatein28, calllatein29, calllatein30, calllatein31;
        /// <summary>
        /// Int series exposed as EarlyOut1 to EarlyOut31. Any int is accepted, including negative
        /// values, since the setters do not check their input.
        /// </summary>
        private int earlyout1, earlyout2, earlyout3, earlyout4, earlyout5, earlyout6, earlyout7, earlyout8, earlyout9, earlyout10, earlyout11,
            earlyout12, earlyout13, earlyout14, earlyout15, earlyout16, earlyout17, earlyout18, earlyout19, earlyout20,
            earlyout21, earlyout22, earlyout23, earlyout24, earlyout25, earlyout26, earlyout27, earlyout28, earlyout29,
            earlyout30, earlyout31;
        /// <summary>
        /// String series exposed as CallEarlyOut1 to CallEarlyOut31, stored apart from the EarlyOut
        /// ints on the same suffixes.
        /// </summary>
        private string callearlyout1, callearlyout2, callearlyout3, callearlyout4, callearlyout5, callearlyout6, callearlyout7,
              callearlyout8, callearlyout9, callearlyout10, callearlyout11, callearlyout12, callearlyout13, callearlyout14,
              callearlyout15, callearlyout16, callearlyout17, callearlyout18, callearlyout19, callearlyout20, callearlyout21,
              callearlyout22, callearlyout23, callearlyout24, callearlyout25, callearlyout26, callearlyout27, callearlyout28,
              callearlyout29, callearlyout30, callearlyout31;
        /// <summary>
        /// Int series exposed as OTHours1 to OTHours31, independent of the decimal TotalOTHours and
        /// TotalOTFactorHours. Summing 31 int slots in a caller can overflow int in an unchecked
        /// context, where int.MaxValue + 1 wraps to int.MinValue.
        /// </summary>
        private int othours1, othours2, othours3, othours4, othours5, othours6, othours7, othours8, othours9, othours10,
            othours11, othours12, othours13, othours14, othours15, othours16, othours17, othours18, othours19, othours20,
            othours21, othours22, othours23, othours24, othours25, othours26, othours27, othours28, othours29, othours30, othours31;
        /// <summary>
        /// String series exposed as CallOTHours1 to CallOTHours31, separate from the OTHours ints
        /// with matching suffixes.
        /// </summary>
        private string callothours1, callothours2, callothours3, callothours4, callothours5, callothours6, callothours7, callothours8,
                callothours9, callothours10, callothours11, callothours12, callothours13, callothours14, callothours15, callothours16,
                callothours17, callothours18, callothours19, callothours20, callothours21, callothours22, callothours23, callothours24,
                callothours25, callothours26, callothours27, callothours28, callothours29, callothours30, callothours31;
        /// <summary>
        /// String-only series exposed as Shift1 to Shift31, with no int counterpart. An unset slot
        /// reads null, not an empty string.
        /// </summary>
        private string shift1, shift2, shift3, shift4, shift5, shift6, shift7, shift8, shift9, shift10, shift11,
             shift12, shift13, shift14, shift15, shift16, shift17, shift18, shift19, shift20, shift21,
             shift22, shift23, shift24, shift25, shift26, shift27, shift28, shift29, shift30, shift31;
        /// <summary>
        /// String series exposed as Leave1 to Leave31. It is stored apart from LeaveCode,
        /// LeaveName, the decimal Leave and the PLeave series, so none of those changes when a slot
        /// here is written.
        /// </summary>
        private string leave1, leave2, leave3, leave4, leave5, leave6, leave7, leave8, leave9, leave10, leave11,
            leave12, leave13, leave14, leave15, leave16, leave17, leave18, leave19, leave20, leave21,
            leave22, leave23, leave24, leave25, leave26, leave27, leave28, leave29, leave30, leave31;
        /// <summary>
        /// String series exposed as CallTotalOTPI1 to CallTotalOTPI31, paired by suffix with the
        /// TotalOTPI ints but kept in separate fields.
        /// </summary>
        private string calltotalotpi1, calltotalotpi2, calltotalotpi3, calltotalotpi4, calltotalotpi5, calltotalotpi6, calltotalotpi7, calltotalotpi8,
             calltotalotpi9, calltotalotpi10, calltotalotpi11, calltotalotpi12, calltotalotpi13, calltotalotpi14, calltotalotpi15, calltotalotpi16,
             calltotalotpi17, calltotalotpi18, calltotalotpi19, calltotalotpi20, calltotalotpi21, calltotalotpi22, calltotalotpi23, calltotalotpi24,
             calltotalotpi25, calltotalotpi26, calltotalotpi27, calltotalotpi28, calltotalotpi29, calltotalotpi30, calltotalotpi31;
        /// <summary>
        /// These decimals are private by default and back Present, Absent, Leave, HalfLave,
        /// Holiday, DaysPaid, OthersComOff and Others. DaysPaid is not computed from the others:
        /// with Present set to 20, Holiday set to 4 and DaysPaid never assigned, DaysPaid still
        /// reads 0.
        /// </summary>
        decimal present, absent, leave, halflave, holiday, dayspaid, otherscomoff, others;
        /// <summary>
        /// Accepts any string or null. No fixed set of values is enforced here.
        /// </summary>
        private string employeesex;
        /// <summary>
        /// Int series exposed as PREVIOUSINTIME1 to PREVIOUSINTIME31, independent of the decimal
        /// TotalPreviousINTime and of the string series on the same suffixes.
        /// </summary>
        private int previousintime1, previousintime2, previousintime3, previousintime4, previousintime5, previousintime6, previousintime7,
             previousintime8, previousintime9, previousintime10, previousintime11, previousintime12, previousintime13, previousintime14,
             previousintime15, previousintime16, previousintime17, previousintime18, previousintime19, previousintime20, previousintime21,
             previousintime22, previousintime23, previousintime24, previousintime25, previousintime26, previousintime27, previousintime28,
             previousintime29, previousintime30, previousintime31;
        /// <summary>
        /// Int series exposed as PREVIOUSOUTTIME1 to PREVIOUSOUTTIME31, stored apart from
        /// PREVIOUSINTIME and from the decimal TotalPreviousOUTTime.
        /// </summary>
        private int previousouttime1, previousouttime2, previousouttime3, previousouttime4, previousouttime5, previousouttime6,
             previousouttime7, previousouttime8, previousouttime9, previousouttime10, previousouttime11, previousouttime12,
             previousouttime13, previousouttime14, previousouttime15, previousouttime16, previousouttime17, previousouttime18,
             previousouttime19, previousouttime20, previousouttime21, previousouttime22, previousouttime23, previousouttime24,
             previousouttime25, previousouttime26, previousouttime27, previousouttime28, previousouttime29, previousouttime30, previousouttime31;
        /// <summary>
        /// String series exposed as CallPREVIOUSINTIME1 to CallPREVIOUSINTIME31, one field per
        /// suffix, separate from the int PREVIOUSINTIME slots.
        /// </summary>
        private string callpreviousintime1, callpreviousintime2, callpreviousintime3, callpreviousintime4, callpreviousintime5, callpreviousintime6, callpreviousintime7,
             callpreviousintime8, callpreviousintime9, callpreviousintime10, callpreviousintime11, callpreviousintime12, callpreviousintime13, callpreviousintime14,
             callpreviousintime15, callpreviousintime16, callpreviousintime17, callpreviousintime18, callpreviousintime19, callpreviousintime20, callpreviousintime21,
             callpreviousintime22, callpreviousintime23, callpreviousintime24, callpreviousintime25, callpreviousintime26, callpreviousintime27, callpreviousintime28,
             callpreviousintime29, callpreviousintime30, callpreviousintime31;
        /// <summary>
        /// String series exposed as CallPREVIOUSOUTTIME1 to CallPREVIOUSOUTTIME31, separate from
        /// the int PREVIOUSOUTTIME slots with matching suffixes.
        /// </summary>
        private string callpreviousouttime1, callpreviousouttime2, callpreviousouttime3, callpreviousouttime4, callpreviousouttime5, callpreviousouttime6,
             callpreviousouttime7, callpreviousouttime8, callpreviousouttime9, callpreviousouttime10, callpreviousouttime11, callpreviousouttime12,
             callpreviousouttime13, callpreviousouttime14, callpreviousouttime15, callpreviousouttime16, callpreviousouttime17, callpreviousouttime18,
             callpreviousouttime19, callpreviousouttime20, callpreviousouttime21, callpreviousouttime22, callpreviousouttime23, callpreviousouttime24,
             callpreviousouttime25, callpreviousouttime26, callpreviousouttime27, callpreviousouttime28, callpreviousouttime29, callpreviousouttime30, callpreviousouttime31;
        /// <summary>
        /// These decimals are private by default and back PreTypeWO, PreTypeHoliday and PreTypePP.
        /// They do not share storage with TWO, THoliday or TPP, so similarly named values can
        /// differ.
        /// </summary>
        decimal pretypewo, pretypeholiday, pretypepp;
        /// <summary>
        /// String series exposed as PLeave1 to PLeave31, kept apart from the Leave series: writing
        /// Leave3 leaves PLeave3 unchanged.
        /// </summary>
        private string pleave1, pleave2, pleave3, pleave4, pleave5, pleave6, pleave7, pleave8, pleave9, pleave10, pleave11,
            pleave12, pleave13, pleave14, pleave15, pleave16, pleave17, pleave18, pleave19, pleave20, pleave21,
            pleave22, pleave23, pleave24, pleave25, pleave26, pleave27, pleave28, pleave29, pleave30, pleave31;
        /// <summary>
        /// Decimal totals exposed as TotalPreLateInHours, TotalPreEarlyOutHours and
        /// TotalPreWOOTHours. They are stored independently of TotalLateInHours and
        /// TotalEarlyOutHours.
        /// </summary>
        private decimal totalprelateinhours, totalpreearlyouthours, totalprewoothours;
        /// <summary>
        /// String forms paired by name with the three decimal totals above. Each is written and
        /// read on its own.
        /// </summary>
        private string calltotalprelateinhours, calltotalpreearlyouthours, calltotalprewoothours;
        /// <summary>
        /// Int exposed as ESI. It is unrelated to the string EmployeeESINumber, so assigning one
        /// leaves the other as it was.
        /// </summary>
        private int esi;
        /// <summary>
        /// Backs HalfLeave. It is a separate field from halflave, which backs HalfLave, so a value
        /// written through one of these two properties is not visible through the other.
        /// </summary>
        private decimal halfleave;




        /// <summary>
        /// First of the CallDATE properties. Like every property in the class, the setter stores
        /// the reference it is given, null included, and the getter returns it unchanged.
        /// </summary>
        public string CallDATE1
        {
            get { return calldate1; }
            set { calldate1 = value; }
        }
        public string CallDATE2
        {
            get { return calldate2; }
            set { calldate2 = value; }
        }
        public string CallDATE3
        {
            get { return calldate3; }
            set { calldate3 = value; }
        }
        public string CallDATE4
        {
            get { return calldate4; }
            set { calldate4 = value; }
        }
        public string CallDATE5
        {
            get { return calldate5; }
            set { calldate5 = value; }
        }
        public string CallDATE6
        {
            get { return calldate6; }
            set { calldate6 = value; }
        }
        public string CallDATE7
        {
            get { return calldate7; }
            set { calldate7 = value; }
        }
        public string CallDATE8
        {
            get { return calldate8; }
            set { calldate8 = value; }
        }
        public string CallDATE9
        {
            get { return calldate9; }
            set { calldate9 = value; }
        }
        public string CallDATE10
        {
            get { return calldate10; }
            set { calldate10 = value; }
        }
        public string CallDATE11
        {
            get { return calldate11; }
            set { calldate11 = value; }
        }
        public string CallDATE12
        {
            get { return calldate12; }
            set { calldate12 = value; }
        }
        public string CallDATE13
        {
            get { return calldate13; }
            set { calldate13 = value; }
        }
        public string CallDATE14
        {
            get { return calldate14; }
            set { calldate14 = value; }
        }
        public string CallDATE15
        {
            get { return calldate15; }
            set { calldate15 = value; }
        }
        public string CallDATE16
        {
            get { return calldate16; }
            set { calldate16 = value; }
        }
        public string CallDATE17
        {
            get { return calldate17; }
            set { calldate17 = value; }
        }
        public string CallDATE18
        {
            get { return calldate18; }
            set { calldate18 = value; }
        }
        public string CallDATE19
        {
            get { return calldate19; }
            set { calldate19 = value; }
        }
        public string CallDATE20
        {
            get { return calldate20; }
            set { calldate20 = value; }
        }
        public string CallDATE21
        {
            get { return calldate21; }
            set { calldate21 = value; }
        }
        public string CallDATE22
        {
            get { return calldate22; }
            set { calldate22 = value; }
        }
        public string CallDATE23
        {
            get { return calldate23; }
            set { calldate23 = value; }
        }
        public string CallDATE24
        {
            get { return calldate24; }
            set { calldate24 = value; }
        }
        public string CallDATE25
        {
            get { return calldate25; }
            set { calldate25 = value; }
        }
        public string CallDATE26
        {
            get { return calldate26; }
            set { calldate26 = value; }
        }
        public string CallDATE27
        {
            get { return calldate27; }
            set { calldate27 = value; }
        }
        public string CallDATE28
        {
            get { return calldate28; }
            set { calldate28 = value; }
        }
        public string CallDATE29
        {
            get { return calldate29; }
            set { calldate29 = value; }
        }
        public string CallDATE30
        {
            get { return calldate30; }
            set { calldate30 = value; }
        }
        /// <summary>
        /// Last CallDATE slot. There is no indexer or bounds check; a value for a suffix past 31
        /// simply has no property to go into.
        /// </summary>
        public string CallDATE31
        {
            get { return calldate31; }
            set { calldate31 = value; }
        }
        /// <summary>
        /// Decimal total with no range check, so negative or fractional values are stored as given.
        /// It is not derived from any numbered series.
        /// </summary>
        public decimal TotalInHours
        {
            get { return totalinhours; }
            set { totalinhours = value; }
        }
        /// <summary>
        /// Stored apart from TotalInHours; nothing computes one from the other or from the OUTDATE
        /// slots.
        /// </summary>
        public decimal TotalOutHours
        {
            get { return totalouthours; }
            set { totalouthours = value; }
        }
        /// <summary>
        /// Decimal total independent of the PREVIOUSINTIME int slots. The slots are not summed into
        /// it.
        /// </summary>
        public decimal TotalPreviousINTime
        {
            get { return totalpreviousintime; }
            set { totalpreviousintime = value; }
        }
        /// <summary>
        /// Decimal total independent of the PREVIOUSOUTTIME int slots. Its string form is
        /// CallTotalPreviousOUTTime.
        /// </summary>
        public decimal TotalPreviousOUTTime
        {
            get { return totalpreviousouttime; }
            set { totalpreviousouttime = value; }
        }
        /// <summary>
        /// Decimal total that no member derives from OTHours1 to OTHours31. The filling code
        /// decides its value.
        /// </summary>
        public decimal TotalOTHours
        {
            get { return totalothours; }
            set { totalothours = value; }
        }
        /// <summary>
        /// Decimal total paired by name with the LateIn series and with CallTotalLateInHours,
        /// without shared storage.
        /// </summary>
        public decimal TotalLateInHours
        {
            get { return totallateinhours; }
            set { totallateinhours = value; }
        }
        /// <summary>
        /// Decimal total paired by name with the EarlyOut series. Changing an EarlyOut slot does
        /// not adjust it.
        /// </summary>
        public decimal TotalEarlyOutHours
        {
            get { return totalearlyouthours; }
            set { totalearlyouthours = value; }
        }
        /// <summary>
        /// Kept separately from TotalOTHours. No factor is applied here, so this value is whatever
        /// the caller assigns.
        /// </summary>
        public decimal TotalOTFactorHours
        {
            get { return totalotfactorhours; }
            set { totalotfactorhours = value; }
        }
        /// <summary>
        /// Decimal total independent of the PIDATE slots. Its string counterpart is
        /// CallTotalPIHours.
        /// </summary>
        public decimal TotalPIHours
        {
            get { return totalpihours; }
            set { totalpihours = value; }
        }
        /// <summary>
        /// String form of the PI total. It may differ from TotalPIHours if only one of the two is
        /// written.
        /// </summary>
        public string CallTotalPIHours
        {
            get { return calltotalpihours; }
            set { calltotalpihours = value; }
        }
        /// <summary>
        /// String counterpart of TotalInHours. It reads null until assigned, even when TotalInHours
        /// holds a value.
        /// </summary>
        public string CallTotalInHours
        {
            get { return calltotalinhours; }
            set { calltotalinhours = value; }
        }
        /// <summary>
        /// String counterpart of TotalPreviousINTime, stored in its own field.
        /// </summary>
        public string CallTotalPreviousINTime
        {
            get { return calltotalpreviousintime; }
            set { calltotalpreviousintime = value; }
        }
        /// <summary>
        /// String counterpart of TotalPreviousOUTTime, stored in its own field.
        /// </summary>
        public string CallTotalPreviousOUTTime
        {
            get { return calltotalpreviousouttime; }
            set { calltotalpreviousouttime = value; }
        }
        /// <summary>
        /// String counterpart of TotalOutHours. No formatting is applied on get or set.
        /// </summary>
        public string CallTotalOutHours
        {
            get { return calltotalouthours; }
            set { calltotalouthours = value; }
        }
        /// <summary>
        /// String counterpart of TotalOTHours, independent of the CallOTHours series.
        /// </summary>
        public string CallTotalOTHours
        {
            get { return calltotalothours; }
            set { calltotalothours = value; }
        }
        /// <summary>
        /// String counterpart of TotalLateInHours. It reads null if never written.
        /// </summary>
        public string CallTotalLateInHours
        {
            get { return calltotallateinhours; }
            set { calltotallateinhours = value; }
        }
        /// <summary>
        /// String counterpart of TotalEarlyOutHours, with no shared storage.
        /// </summary>
        public string CallTotalEarlyOutHours
        {
            get { return calltotalearlyouthours; }
            set { calltotalearlyouthours = value; }
        }
        /// <summary>
        /// String counterpart of TotalOTFactorHours, written and read on its own.
        /// </summary>
        public string CallTotalOTFactorHours
        {
            get { return calltotalotfactorhours; }
            set { calltotalotfactorhours = value; }
        }

        /// <summary>
        /// Starts at 0, unlike DesignationId and DepartmentId, which start at -1. An unset employee
        /// id is therefore indistinguishable from an assigned 0.
        /// </summary>
        public int EmployeeId
        {
            get { return employeeid; }
            set { employeeid = value; }
        }
        /// <summary>
        /// Kept as a string, so a code such as "007" keeps its leading zeros, which parsing to int
        /// would turn into 7.
        /// </summary>
        public string EmployeeCode
        {
            get { return employeecode; }
            set { employeecode = value; }
        }
        /// <summary>
        /// Plain string with no length or null check.
        /// </summary>
        public string EmployeeName
        {
            get { return employeename; }
            set { employeename = value; }
        }
        /// <summary>
        /// Stored exactly as assigned, null allowed.
        /// </summary>
        public string GcmName
        {
            get { return gcmname; }
            set { gcmname = value; }
        }
        /// <summary>
        /// Independent of the Leave1 to Leave31 slots and of the decimal Leave. Setting it changes
        /// none of them.
        /// </summary>
        public string LeaveCode
        {
            get { return leavecode; }
            set { leavecode = value; }
        }
        /// <summary>
        /// String stored separately from LeaveCode. The two are not kept in step by this class.
        /// </summary>
        public string LeaveName
        {
            get { return leavename; }
            set { leavename = value; }
        }

        /// <summary>
        /// Byte-typed, so callers passing an int need an explicit cast and can lose values above
        /// 255.
        /// </summary>
        public byte Daytype
        {
            get { return daytype; }
            set { daytype = value; }
        }
        /// <summary>
        /// First of the DATE int slots. Property DATEn reads and writes field daten for every n
        /// from 1 to 31.
        /// </summary>
        public int DATE1
        {
            get { return date1; }
            set { date1 = value; }
        }
        public int DATE2
        {
            get { return date2; }
            set { date2 = value; }
        }
        public int DATE3
        {
            get { return date3; }
            set { date3 = value; }
        }
        public int DATE4
        {
            get { return date4; }
            set { date4 = value; }
        }
        public int DATE5
        {
            get { return date5; }
            set { date5 = value; }
        }
        public int DATE6
        {
            get { return date6; }
            set { date6 = value; }
        }
        public int DATE7
        {
            get { return date7; }
            set { date7 = value; }
        }
        public int DATE8
        {
            get { return date8; }
            set { date8 = value; }
        }
        public int DATE9
        {
            get { return date9; }
            set { date9 = value; }
        }
        public int DATE10
        {
            get { return date10; }
            set { date10 = value; }
        }
        public int DATE11
        {
            get { return date11; }
            set { date11 = value; }
        }
        public int DATE12
        {
            get { return date12; }
            set { date12 = value; }
        }
        public int DATE13
        {
            get { return date13; }
            set { date13 = value; }
        }
        public int DATE14
        {
            get { return date14; }
            set { date14 = value; }
        }
        public int DATE15
        {
            get { return date15; }
            set { date15 = value; }
        }
        public int DATE16
        {
            get { return date16; }
            set { date16 = value; }
        }
        public int DATE17
        {
            get { return date17; }
            set { date17 = value; }
        }
        public int DATE18
        {
            get { return date18; }
            set { date18 = value; }
        }
        public int DATE19
        {
            get { return date19; }
            set { date19 = value; }
        }
        public int DATE20
        {
            get { return date20; }
            set { date20 = value; }
        }
        public int DATE21
        {
            get { return date21; }
            set { date21 = value; }
        }
        public int DATE22
        {
            get { return date22; }
            set { date22 = value; }
        }
        public int DATE23
        {
            get { return date23; }
            set { date23 = value; }
        }
        public int DATE24
        {
            get { return date24; }
            set { date24 = value; }
        }
        public int DATE25
        {
            get { return date25; }
            set { date25 = value; }
        }
        public int DATE26
        {
            get { return date26; }
            set { date26 = value; }
        }
        public int DATE27
        {
            get { return date27; }
            set { date27 = value; }
        }
        public int DATE28
        {
            get { return date28; }
            set { date28 = value; }
        }
        public int DATE29
        {
            get { return date29; }
            set { date29 = value; }
        }
        public int DATE30
        {
            get { return date30; }
            set { date30 = value; }
        }
        /// <summary>
        /// Final DATE slot. If the filling code does not use it, it keeps whatever it was last
        /// given, or 0 if never set.
        /// </summary>
        public int DATE31
        {
            get { return date31; }
            set { date31 = value; }
        }

        /// <summary>
        /// First DayOfDate string slot. It is unrelated to DATE1 in storage and reads null until
        /// set.
        /// </summary>
        public string DayOfDate1
        {
            get { return dayofdate1; }
            set { dayofdate1 = value; }
        }
        public string DayOfDate2
        {
            get { return dayofdate2; }
            set { dayofdate2 = value; }
        }
        public string DayOfDate3
        {
            get { return dayofdate3; }
            set { dayofdate3 = value; }
        }
        public string DayOfDate4
        {
            get { return dayofdate4; }
            set { dayofdate4 = value; }
        }
        public string DayOfDate5
        {
            get { return dayofdate5; }
            set { dayofdate5 = value; }
        }
        public string DayOfDate6
        {
            get { return dayofdate6; }
            set { dayofdate6 = value; }
        }
        public string DayOfDate7
        {
            get { return dayofdate7; }
            set { dayofdate7 = value; }
        }
        public string DayOfDate8
        {
            get { return dayofdate8; }
            set { dayofdate8 = value; }
        }
        public string DayOfDate9
        {
            get { return dayofdate9; }
            set { dayofdate9 = value; }
        }
        public string DayOfDate10
        {
            get { return dayofdate10; }
            set { dayofdate10 = value; }
        }
        public string DayOfDate11
        {
            get { return dayofdate11; }
            set { dayofdate11 = value; }
        }
        public string DayOfDate12
        {
            get { return dayofdate12; }
            set { dayofdate12 = value; }
        }
        public string DayOfDate13
        {
            get { return dayofdate13; }
            set { dayofdate13 = value; }
        }
        public string DayOfDate14
        {
            get { return dayofdate14; }
            set { dayofdate14 = value; }
        }
        public string DayOfDate15
        {
            get { return dayofdate15; }
            set { dayofdate15 = value; }
        }
        public string DayOfDate16
        {
            get { return dayofdate16; }
            set { dayofdate16 = value; }
        }
        public string DayOfDate17
        {
            get { return dayofdate17; }
            set { dayofdate17 = value; }
        }
        public string DayOfDate18
        {
            get { return dayofdate18; }
            set { dayofdate18 = value; }
        }
        public string DayOfDate19
        {
            get { return dayofdate19; }
            set { dayofdate19 = value; }
        }
        public string DayOfDate20
        {
            get { return dayofdate20; }
            set { dayofdate20 = value; }
        }
        public string DayOfDate21
        {
            get { return dayofdate21; }
            set { dayofdate21 = value; }
        }
        public string DayOfDate22
        {
            get { return dayofdate22; }
            set { dayofdate22 = value; }
        }
        public string DayOfDate23
        {
            get { return dayofdate23; }
            set { dayofdate23 = value; }
        }
        public string DayOfDate24
        {
            get { return dayofdate24; }
            set { dayofdate24 = value; }
        }
        public string DayOfDate25
        {
            get { return dayofdate25; }
            set { dayofdate25 = value; }
        }
        public string DayOfDate26
        {
            get { return dayofdate26; }
            set { dayofdate26 = value; }
        }
        public string DayOfDate27
        {
            get { return dayofdate27; }
            set { dayofdate27 = value; }
        }
        public string DayOfDate28
        {
            get { return dayofdate28; }
            set { dayofdate28 = value; }
        }
        public string DayOfDate29
        {
            get { return dayofdate29; }
            set { dayofdate29 = value; }
        }
        public string DayOfDate30
        {
            get { return dayofdate30; }
            set { dayofdate30 = value; }
        }
        /// <summary>
        /// Final DayOfDate slot. Like the rest of the series, it accepts any string.
        /// </summary>
        public string DayOfDate31
        {
            get { return dayofdate31; }
            set { dayofdate31 = value; }
        }

        /// <summary>
        /// Decimal total. Fractions such as 12.5 are kept exactly.
        /// </summary>
        public decimal TPP
        {
            get { return tpp; }
            set { tpp = value; }
        }

        /// <summary>
        /// Decimal total, independent of PreTypeWO and TotalPreWOOTHours despite the similar names.
        /// </summary>
        public decimal TWO
        {
            get { return two; }
            set { two = value; }
        }
        /// <summary>
        /// Decimal total stored on its own and never derived from the numbered slots.
        /// </summary>
        public decimal TOH
        {
            get { return toh; }
            set { toh = value; }
        }
        /// <summary>
        /// Decimal total kept apart from the Leave decimal and from the Leave string series.
        /// </summary>
        public decimal TLeave
        {
            get { return tleave; }
            set { tleave = value; }
        }
        /// <summary>
        /// Decimal total kept apart from the Absent decimal property.
        /// </summary>
        public decimal TAbsent
        {
            get { return tabsent; }
            set { tabsent = value; }
        }
        /// <summary>
        /// Decimal total kept apart from Holiday and PreTypeHoliday.
        /// </summary>
        public decimal THoliday
        {
            get { return tholiday; }
            set { tholiday = value; }
        }
        /// <summary>
        /// Not recalculated from TPP, TWO, TOH, TLeave, TAbsent or THoliday. With TPP set to 20 and
        /// TTotal never set, TTotal reads 0.
        /// </summary>
        public decimal TTotal
        {
            get { return ttotal; }
            set { ttotal = value; }
        }
        /// <summary>
        /// String, so an identifier such as "0012" keeps its leading zeros instead of becoming 12.
        /// It is separate from the int ESI property.
        /// </summary>
        public string EmployeeESINumber
        {
            get { return employeeesinumber; }
            set { employeeesinumber = value; }
        }
        /// <summary>
        /// Stored as a string for the same reason as EmployeeESINumber. Any text, or null, is
        /// accepted.
        /// </summary>
        public string EmployeePFNumber
        {
            get { return employeepfnumber; }
            set { employeepfnumber = value; }
        }
        /// <summary>
        /// Reads DateTime.MinValue when never assigned, because DateTime cannot be null.
        /// </summary>
        public DateTime EmployeeDateOfBirth
        {
            get { return employeedateofbirth; }
            set { employeedateofbirth = value; }
        }
        /// <summary>
        /// Starts at -1 from its field initialiser. Any int, including -1 written explicitly, is
        /// accepted on set.
        /// </summary>
        public int DesignationId
        {
            get { return designationid; }
            set { designationid = value; }
        }
        /// <summary>
        /// Not looked up from DesignationId; both must be written for a consistent record.
        /// </summary>
        public string DesignationCode
        {
            get { return designationcode; }
            set { designationcode = value; }
        }
        public string DesignationName
        {
            get { return designationname; }
            set { designationname = value; }
        }
        public string EmployeeFatherName
        {
            get { return employeefathername; }
            set { employeefathername = value; }
        }
        /// <summary>
        /// Starts at -1, like DesignationId. It has no link to DepartmentCode or DepartmentName.
        /// </summary>
        public int DepartmentId
        {
            get { return departmentid; }
            set { departmentid = value; }
        }
        /// <summary>
        /// String stored as given. It is not refreshed when DepartmentId changes.
        /// </summary>
        public string DepartmentCode
        {
            get { return departmentcode; }
            set { departmentcode = value; }
        }
        public string DepartmentName
        {
            get { return departmentname; }
            set { departmentname = value; }
        }
        /// <summary>
        /// First PIDATE int slot. It is filled apart from CallPI1 and from TotalPIHours.
        /// </summary>
        public int PIDATE1
        {
            get { return pidate1; }
            set { pidate1 = value; }
        }
        public int PIDATE2
        {
            get { return pidate2; }
            set { pidate2 = value; }
        }
        public int PIDATE3
        {
            get { return pidate3; }
            set { pidate3 = value; }
        }
        public int PIDATE4
        {
            get { return pidate4; }
            set { pidate4 = value; }
        }
        public int PIDATE5
        {
            get { return pidate5; }
            set { pidate5 = value; }
        }
        public int PIDATE6
        {
            get { return pidate6; }
            set { pidate6 = value; }
        }
        public int PIDATE7
        {
            get { return pidate7; }
            set { pidate7 = value; }
        }
        public int PIDATE8
        {
            get { return pidate8; }
            set { pidate8 = value; }
        }
        public int PIDATE9
        {
            get { return pidate9; }
            set { pidate9 = value; }
        }
        public int PIDATE10
        {
            get { return pidate10; }
            set { pidate10 = value; }
        }
        public int PIDATE11
        {
            get { return pidate11; }
            set { pidate11 = value; }
        }
        public int PIDATE12
        {
            get { return pidate12; }
            set { pidate12 = value; }
        }
        public int PIDATE13
        {
            get { return pidate13; }
            set { pidate13 = value; }
        }
        public int PIDATE14
        {
            get { return pidate14; }
            set { pidate14 = value; }
        }
        public int PIDATE15
        {
            get { return pidate15; }
            set { pidate15 = value; }
        }
        public int PIDATE16
        {
            get { return pidate16; }
            set { pidate16 = value; }
        }
        public int PIDATE17
        {
            get { return pidate17; }
            set { pidate17 = value; }
        }
        public int PIDATE18
        {
            get { return pidate18; }
            set { pidate18 = value; }
        }
        public int PIDATE19
        {
            get { return pidate19; }
            set { pidate19 = value; }
        }
        public int PIDATE20
        {
            get { return pidate20; }
            set { pidate20 = value; }
        }
        public int PIDATE21
        {
            get { return pidate21; }
            set { pidate21 = value; }
        }
        public int PIDATE22
        {
            get { return pidate22; }
            set { pidate22 = value; }
        }
        public int PIDATE23
        {
            get { return pidate23; }
            set { pidate23 = value; }
        }
        public int PIDATE24
        {
            get { return pidate24; }
            set { pidate24 = value; }
        }
        public int PIDATE25
        {
            get { return pidate25; }
            set { pidate25 = value; }
        }
        public int PIDATE26
        {
            get { return pidate26; }
            set { pidate26 = value; }
        }
        public int PIDATE27
        {
            get { return pidate27; }
            set { pidate27 = value; }
        }
        public int PIDATE28
        {
            get { return pidate28; }
            set { pidate28 = value; }
        }
        public int PIDATE29
        {
            get { return pidate29; }
            set { pidate29 = value; }
        }
        public int PIDATE30
        {
            get { return pidate30; }
            set { pidate30 = value; }
        }
        /// <summary>
        /// Final PIDATE slot. Its string partner by suffix is CallPI31.
        /// </summary>
        public int PIDATE31
        {
            get { return pidate31; }
            set { pidate31 = value; }
        }
        /// <summary>
        /// First TotalOTPI int slot. It is a single per-suffix value, not a total of the series.
        /// </summary>
        public int TotalOTPI1
        {
            get { return totalotpi1; }
            set { totalotpi1 = value; }
        }
        public int TotalOTPI2
        {
            get { return totalotpi2; }
            set { totalotpi2 = value; }
        }
        public int TotalOTPI3
        {
            get { return totalotpi3; }
            set { totalotpi3 = value; }
        }
        public int TotalOTPI4
        {
            get { return totalotpi4; }
            set { totalotpi4 = value; }
        }
        public int TotalOTPI5
        {
            get { return totalotpi5; }
            set { totalotpi5 = value; }
        }
        public int TotalOTPI6
        {
            get { return totalotpi6; }
            set { totalotpi6 = value; }
        }
        public int TotalOTPI7
        {
            get { return totalotpi7; }
            set { totalotpi7 = value; }
        }
        public int TotalOTPI8
        {
            get { return totalotpi8; }
            set { totalotpi8 = value; }
        }
        public int TotalOTPI9
        {
            get { return totalotpi9; }
            set { totalotpi9 = value; }
        }
        public int TotalOTPI10
        {
            get { return totalotpi10; }
            set { totalotpi10 = value; }
        }
        public int TotalOTPI11
        {
            get { return totalotpi11; }
            set { totalotpi11 = value; }
        }
        public int TotalOTPI12
        {
            get { return totalotpi12; }
            set { totalotpi12 = value; }
        }
        public int TotalOTPI13
        {
            get { return totalotpi13; }
            set { totalotpi13 = value; }
        }
        public int TotalOTPI14
        {
            get { return totalotpi14; }
            set { totalotpi14 = value; }
        }
        public int TotalOTPI15
        {
            get { return totalotpi15; }
            set { totalotpi15 = value; }
        }
        public int TotalOTPI16
        {
            get { return totalotpi16; }
            set { totalotpi16 = value; }
        }
        public int TotalOTPI17
        {
            get { return totalotpi17; }
            set { totalotpi17 = value; }
        }
        public int TotalOTPI18
        {
            get { return totalotpi18; }
            set { totalotpi18 = value; }
        }
        public int TotalOTPI19
        {
            get { return totalotpi19; }
            set { totalotpi19 = value; }
        }
        public int TotalOTPI20
        {
            get { return totalotpi20; }
            set { totalotpi20 = value; }
        }
        public int TotalOTPI21
        {
            get { return totalotpi21; }
            set { totalotpi21 = value; }
        }
        public int TotalOTPI22
        {
            get { return totalotpi22; }
            set { totalotpi22 = value; }
        }
        public int TotalOTPI23
        {
            get { return totalotpi23; }
            set { totalotpi23 = value; }
        }
        public int TotalOTPI24
        {
            get { return totalotpi24; }
            set { totalotpi24 = value; }
        }
        public int TotalOTPI25
        {
            get { return totalotpi25; }
            set { totalotpi25 = value; }
        }
        public int TotalOTPI26
        {
            get { return totalotpi26; }
            set { totalotpi26 = value; }
        }
        public int TotalOTPI27
        {
            get { return totalotpi27; }
            set { totalotpi27 = value; }
        }
        public int TotalOTPI28
        {
            get { return totalotpi28; }
            set { totalotpi28 = value; }
        }
        public int TotalOTPI29
        {
            get { return totalotpi29; }
            set { totalotpi29 = value; }
        }
        public int TotalOTPI30
        {
            get { return totalotpi30; }
            set { totalotpi30 = value; }
        }
        /// <summary>
        /// Final TotalOTPI slot. Nothing adds the 31 slots together in this class.
        /// </summary>
        public int TotalOTPI31
        {
            get { return totalotpi31; }
            set { totalotpi31 = value; }
        }
        /// <summary>
        /// First CallPI string slot. Reads null until written, regardless of PIDATE1.
        /// </summary>
        public string CallPI1
        {
            get { return callpi1; }
            set { callpi1 = value; }
        }
        public string CallPI2
        {
            get { return callpi2; }
            set { callpi2 = value; }
        }
        public string CallPI3
        {
            get { return callpi3; }
            set { callpi3 = value; }
        }
        public string CallPI4
        {
            get { return callpi4; }
            set { callpi4 = value; }
        }
        public string CallPI5
        {
            get { return callpi5; }
            set { callpi5 = value; }
        }
        public string CallPI6
        {
            get { return callpi6; }
            set { callpi6 = value; }
        }
        public string CallPI7
        {
            get { return callpi7; }
            set { callpi7 = value; }
        }
        public string CallPI8
        {
            get { return callpi8; }
            set { callpi8 = value; }
        }
        public string CallPI9
        {
            get { return callpi9; }
            set { callpi9 = value; }
        }
        public string CallPI10
        {
            get { return callpi10; }
            set { callpi10 = value; }
        }
        public string CallPI11
        {
            get { return callpi11; }
            set { callpi11 = value; }
        }
        public string CallPI12
        {
            get { return callpi12; }
            set { callpi12 = value; }
        }
        public string CallPI13
        {
            get { return callpi13; }
            set { callpi13 = value; }
        }
        public string CallPI14
        {
            get { return callpi14; }
            set { callpi14 = value; }
        }
        public string CallPI15
        {
            get { return callpi15; }
            set { callpi15 = value; }
        }
        public string CallPI16
        {
            get { return callpi16; }
            set { callpi16 = value; }
        }
        public string CallPI17
        {
            get { return callpi17; }
            set { callpi17 = value; }
        }
        public string CallPI18
        {
            get { return callpi18; }
            set { callpi18 = value; }
        }
        public string CallPI19
        {
            get { return callpi19; }
            set { callpi19 = value; }
        }
        public string CallPI20
        {
            get { return callpi20; }
            set { callpi20 = value; }
        }
        public string CallPI21
        {
            get { return callpi21; }
            set { callpi21 = value; }
        }
        public string CallPI22
        {
            get { return callpi22; }
            set { callpi22 = value; }
        }
        public string CallPI23
        {
            get { return callpi23; }
            set { callpi23 = value; }
        }
        public string CallPI24
        {
            get { return callpi24; }
            set { callpi24 = value; }
        }
        public string CallPI25
        {
            get { return callpi25; }
            set { callpi25 = value; }
        }
        public string CallPI26
        {
            get { return callpi26; }
            set { callpi26 = value; }
        }
        public string CallPI27
        {
            get { return callpi27; }
            set { callpi27 = value; }
        }
        public string CallPI28
        {
            get { return callpi28; }
            set { callpi28 = value; }
        }
        public string CallPI29
        {
            get { return callpi29; }
            set { callpi29 = value; }
        }
        public string CallPI30
        {
            get { return callpi30; }
            set { callpi30 = value; }
        }
        /// <summary>
        /// Final CallPI slot, written and read independently.
        /// </summary>
        public string CallPI31
        {
            get { return callpi31; }
            set { callpi31 = value; }
        }
        /// <summary>
        /// First OUTDATE int slot. Its string partner by suffix is CallOUTDATE1.
        /// </summary>
        public int OUTDATE1
        {
            get { return outdate1; }
            set { outdate1 = value; }
        }
        public int OUTDATE2
        {
            get { return outdate2; }
            set { outdate2 = value; }
        }
        public int OUTDATE3
        {
            get { return outdate3; }
            set { outdate3 = value; }
        }
        public int OUTDATE4
        {
            get { return outdate4; }
            set { outdate4 = value; }
        }
        public int OUTDATE5
        {
            get { return outdate5; }
            set { outdate5 = value; }
        }
        public int OUTDATE6
        {
            get { return outdate6; }
            set { outdate6 = value; }
        }
        public int OUTDATE7
        {
            get { return outdate7; }
            set { outdate7 = value; }
        }
        public int OUTDATE8
        {
            get { return outdate8; }
            set { outdate8 = value; }
        }
        public int OUTDATE9
        {
            get { return outdate9; }
            set { outdate9 = value; }
        }
        public int OUTDATE10
        {
            get { return outdate10; }
            set { outdate10 = value; }
        }
        public int OUTDATE11
        {
            get { return outdate11; }
            set { outdate11 = value; }
        }
        public int OUTDATE12
        {
            get { return outdate12; }
            set { outdate12 = value; }
        }
        public int OUTDATE13
        {
            get { return outdate13; }
            set { outdate13 = value; }
        }
        public int OUTDATE14
        {
            get { return outdate14; }
            set { outdate14 = value; }
        }
        public int OUTDATE15
        {
            get { return outdate15; }
            set { outdate15 = value; }
        }
        public int OUTDATE16
        {
            get { return outdate16; }
            set { outdate16 = value; }
        }
        public int OUTDATE17
        {
            get { return outdate17; }
            set { outdate17 = value; }
        }
        public int OUTDATE18
        {
            get { return outdate18; }
            set { outdate18 = value; }
        }
        public int OUTDATE19
        {
            get { return outdate19; }
            set { outdate19 = value; }
        }
        public int OUTDATE20
        {
            get { return outdate20; }
            set { outdate20 = value; }
        }
        public int OUTDATE21
        {
            get { return outdate21; }
            set { outdate21 = value; }
        }
        public int OUTDATE22
        {
            get { return outdate22; }
            set { outdate22 = value; }
        }
        public int OUTDATE23
        {
            get { return outdate23; }
            set { outdate23 = value; }
        }
        public int OUTDATE24
        {
            get { return outdate24; }
            set { outdate24 = value; }
        }
        public int OUTDATE25
        {
            get { return outdate25; }
            set { outdate25 = value; }
        }
        public int OUTDATE26
        {
            get { return outdate26; }
            set { outdate26 = value; }
        }
        public int OUTDATE27
        {
            get { return outdate27; }
            set { outdate27 = value; }
        }
        public int OUTDATE28
        {
            get { return outdate28; }
            set { outdate28 = value; }
        }
        public int OUTDATE29
        {
            get { return outdate29; }
            set { outdate29 = value; }
        }
        public int OUTDATE30
        {
            get { return outdate30; }
            set { outdate30 = value; }
        }
        /// <summary>
        /// Final OUTDATE slot. It accepts any int with no range check.
        /// </summary>
        public int OUTDATE31
        {
            get { return outdate31; }
            set { outdate31 = value; }
        }
        /// <summary>
        /// First CallOUTDATE string slot. Writing OUTDATE1 does not fill it.
        /// </summary>
        public string CallOUTDATE1
        {
            get { return calloutdate1; }
            set { calloutdate1 = value; }
        }
        public string CallOUTDATE2
        {
            get { return calloutdate2; }
            set { calloutdate2 = value; }
        }
        public string CallOUTDATE3
        {
            get { return calloutdate3; }
            set { calloutdate3 = value; }
        }
        public string CallOUTDATE4
        {
            get { return calloutdate4; }
            set { calloutdate4 = value; }
        }
        public string CallOUTDATE5
        {
            get { return calloutdate5; }
            set { calloutdate5 = value; }
        }
        public string CallOUTDATE6
        {
            get { return calloutdate6; }
            set { calloutdate6 = value; }
        }
        public string CallOUTDATE7
        {
            get { return calloutdate7; }
            set { calloutdate7 = value; }
        }
        public string CallOUTDATE8
        {
            get { return calloutdate8; }
            set { calloutdate8 = value; }
        }
        public string CallOUTDATE9
        {
            get { return calloutdate9; }
            set { calloutdate9 = value; }
        }
        public string CallOUTDATE10
        {
            get { return calloutdate10; }
            set { calloutdate10 = value; }
        }
        public string CallOUTDATE11
        {
            get { return calloutdate11; }
            set { calloutdate11 = value; }
        }
        public string CallOUTDATE12
        {
            get { return calloutdate12; }
            set { calloutdate12 = value; }
        }
        public string CallOUTDATE13
        {
            get { return calloutdate13; }
            set { calloutdate13 = value; }
        }
        public string CallOUTDATE14
        {
            get { return calloutdate14; }
            set { calloutdate14 = value; }
        }
        public string CallOUTDATE15
        {
            get { return calloutdate15; }
            set { calloutdate15 = value; }
        }
        public string CallOUTDATE16
        {
            get { return calloutdate16; }
            set { calloutdate16 = value; }
        }
        public string CallOUTDATE17
        {
            get { return calloutdate17; }
            set { calloutdate17 = value; }
        }
        public string CallOUTDATE18
        {
            get { return calloutdate18; }
            set { calloutdate18 = value; }
        }
        public string CallOUTDATE19
        {
            get { return calloutdate19; }
            set { calloutdate19 = value; }
        }
        public string CallOUTDATE20
        {
            get { return calloutdate20; }
            set { calloutdate20 = value; }
        }
        public string CallOUTDATE21
        {
            get { return calloutdate21; }
            set { calloutdate21 = value; }
        }
        public string CallOUTDATE22
        {
            get { return calloutdate22; }
            set { calloutdate22 = value; }
        }
        public string CallOUTDATE23
        {
            get { return calloutdate23; }
            set { calloutdate23 = value; }
        }
        public string CallOUTDATE24
        {
            get { return calloutdate24; }
            set { calloutdate24 = value; }
        }
        public string CallOUTDATE25
        {
            get { return calloutdate25; }
            set { calloutdate25 = value; }
        }
        public string CallOUTDATE26
        {
            get { return calloutdate26; }
            set { calloutdate26 = value; }
        }
        public string CallOUTDATE27
        {
            get { return calloutdate27; }
            set { calloutdate27 = value; }
        }
        public string CallOUTDATE28
        {
            get { return calloutdate28; }
            set { calloutdate28 = value; }
        }
        public string CallOUTDATE29
        {
            get { return calloutdate29; }
            set { calloutdate29 = value; }
        }
        public string CallOUTDATE30
        {
            get { return calloutdate30; }
            set { calloutdate30 = value; }
        }
        /// <summary>
        /// Final CallOUTDATE slot.
        /// </summary>
        public string CallOUTDATE31
        {
            get { return calloutdate31; }
            set { calloutdate31 = value; }
        }
        /// <summary>
        /// First LateIn int slot. Whole numbers only, so fractional source values must be converted
        /// by the caller before assignment.
        /// </summary>
        public int LateIn1
        {
            get { return latein1; }
            set { latein1 = value; }
        }
        public int LateIn2
        {
            get { return latein2; }
            set { latein2 = value; }
        }
        public int LateIn3
        {
            get { return latein3; }
            set { latein3 = value; }
        }
        public int LateIn4
        {
            get { return latein4; }
            set { latein4 = value; }
        }
        public int LateIn5
        {
            get { return latein5; }
            set { latein5 = value; }
        }
        public int LateIn6
        {
            get { return latein6; }
            set { latein6 = value; }
        }
        public int LateIn7
        {
            get { return latein7; }
            set { latein7 = value; }
        }
        public int LateIn8
        {
            get { return latein8; }
            set { latein8 = value; }
        }
        public int LateIn9
        {
            get { return latein9; }
            set { latein9 = value; }
        }
        public int LateIn10
        {
            get { return latein10; }
            set { latein10 = value; }
        }
        public int LateIn11
        {
            get { return latein11; }
            set { latein11 = value; }
        }
        public int LateIn12
        {
            get { return latein12; }
            set { latein12 = value; }
        }
        public int LateIn13
        {
            get { return latein13; }
            set { latein13 = value; }
        }
        public int LateIn14
        {
            get { return latein14; }
            set { latein14 = value; }
        }
        public int LateIn15
        {
            get { return latein15; }
            set { latein15 = value; }
        }
        public int LateIn16
        {
            get { return latein16; }
            set { latein16 = value; }
        }
        public int LateIn17
        {
            get { return latein17; }
            set { latein17 = value; }
        }
        public int LateIn18
        {
            get { return latein18; }
            set { latein18 = value; }
        }
        public int LateIn19
        {
            get { return latein19; }
            set { latein19 = value; }
        }
        public int LateIn20
        {
            get { return latein20; }
            set { latein20 = value; }
        }
        public int LateIn21
        {
            get { return latein21; }
            set { latein21 = value; }
        }
        public int LateIn22
        {
            get { return latein22; }
            set { latein22 = value; }
        }
        public int LateIn23
        {
            get { return latein23; }
            set { latein23 = value; }
        }
        public int LateIn24
        {
            get { return latein24; }
            set { latein24 = value; }
        }
        public int LateIn25
        {
            get { return latein25; }
            set { latein25 = value; }
        }
        public int LateIn26
        {
            get { return latein26; }
            set { latein26 = value; }
        }
        public int LateIn27
        {
            get { return latein27; }
            set { latein27 = value; }
        }
        public int LateIn28
        {
            get { return latein28; }
            set { latein28 = value; }
        }
        public int LateIn29
        {
            get { return latein29; }
            set { latein29 = value; }
        }
        public int LateIn30
        {
            get { return latein30; }
            set { latein30 = value; }
        }
        /// <summary>
        /// Final LateIn slot. Its string partner by suffix is CallLateIn31.
        /// </summary>
        public int LateIn31
        {
            get { return latein31; }
            set { latein31 = value; }
        }
        /// <summary>
        /// First CallLateIn string slot, with no link to LateIn1 or TotalLateInHours.
        /// </summary>
        public string CallLateIn1
        {
            get { return calllatein1; }
            set { calllatein1 = value; }
        }
        public string CallLateIn2
        {
            get { return calllatein2; }
            set { calllatein2 = value; }
        }
        public string CallLateIn3
        {
            get { return calllatein3; }
            set { calllatein3 = value; }
        }
        public string CallLateIn4
        {
            get { return calllatein4; }
            set { calllatein4 = value; }
        }
        public string CallLateIn5
        {
            get { return calllatein5; }
            set { calllatein5 = value; }
        }
        public string CallLateIn6
        {
            get { return calllatein6; }
            set { calllatein6 = value; }
        }
        public string CallLateIn7
        {
            get { return calllatein7; }
            set { calllatein7 = value; }
        }
        public string CallLateIn8
        {
            get { return calllatein8; }
            set { calllatein8 = value; }
        }
        public string CallLateIn9
        {
            get { return calllatein9; }
            set { calllatein9 = value; }
        }
        public string CallLateIn10
        {
            get { return calllatein10; }
            set { calllatein10 = value; }
        }
        public string CallLateIn11
        {
            get { return calllatein11; }
            set { calllatein11 = value; }
        }
        public string CallLateIn12
        {
            get { return calllatein12; }
            set { calllatein12 = value; }
        }
        public string CallLateIn13
        {
            get { return calllatein13; }
            set { calllatein13 = value; }
        }
        public string CallLateIn14
        {
            get { return calllatein14; }
            set { calllatein14 = value; }
        }
        public string CallLateIn15
        {
            get { return calllatein15; }
            set { calllatein15 = value; }
        }
        public string CallLateIn16
        {
            get { return calllatein16; }
            set { calllatein16 = value; }
        }
        public string CallLateIn17
        {
            get { return calllatein17; }
            set { calllatein17 = value; }
        }
        public string CallLateIn18
        {
            get { return calllatein18; }
            set { calllatein18 = value; }
        }
        public string CallLateIn19
        {
            get { return calllatein19; }
            set { calllatein19 = value; }
        }
        public string CallLateIn20
        {
            get { return calllatein20; }
            set { calllatein20 = value; }
        }
        public string CallLateIn21
        {
            get { return calllatein21; }
            set { calllatein21 = value; }
        }
        public string CallLateIn22
        {
            get { return calllatein22; }
            set { calllatein22 = value; }
        }
        public string CallLateIn23
        {
            get { return calllatein23; }
            set { calllatein23 = value; }
        }
        public string CallLateIn24
        {
            get { return calllatein24; }
            set { calllatein24 = value; }
        }
        public string CallLateIn25
        {
            get { return calllatein25; }
            set { calllatein25 = value; }
        }
        public string CallLateIn26
        {
            get { return calllatein26; }
            set { calllatein26 = value; }
        }
        public string CallLateIn27
        {
            get { return calllatein27; }
            set { calllatein27 = value; }
        }
        public string CallLateIn28
        {
            get { return calllatein28; }
            set { calllatein28 = value; }
        }
        public string CallLateIn29
        {
            get { return calllatein29; }
            set { calllatein29 = value; }
        }
        public string CallLateIn30
        {
            get { return calllatein30; }
            set { calllatein30 = value; }
        }
        /// <summary>
        /// Final CallLateIn slot.
        /// </summary>
        public string CallLateIn31
        {
            get { return calllatein31; }
            set { calllatein31 = value; }
        }
        /// <summary>
        /// First EarlyOut int slot. Negative values are stored as given.
        /// </summary>
        public int EarlyOut1
        {
            get { return earlyout1; }
            set { earlyout1 = value; }
        }
        public int EarlyOut2
        {
            get { return earlyout2; }
            set { earlyout2 = value; }
        }
        public int EarlyOut3
        {
            get { return earlyout3; }
            set { earlyout3 = value; }
        }
        public int EarlyOut4
        {
            get { return earlyout4; }
            set { earlyout4 = value; }
        }
        public int EarlyOut5
        {
            get { return earlyout5; }
            set { earlyout5 = value; }
        }
        public int EarlyOut6
        {
            get { return earlyout6; }
            set { earlyout6 = value; }
        }
        public int EarlyOut7
        {
            get { return earlyout7; }
            set { earlyout7 = value; }
        }
        public int EarlyOut8
        {
            get { return earlyout8; }
            set { earlyout8 = value; }
        }
        public int EarlyOut9
        {
            get { return earlyout9; }
            set { earlyout9 = value; }
        }
        public int EarlyOut10
        {
            get { return earlyout10; }
            set { earlyout10 = value; }
        }
        public int EarlyOut11
        {
            get { return earlyout11; }
            set { earlyout11 = value; }
        }
        public int EarlyOut12
        {
            get { return earlyout12; }
            set { earlyout12 = value; }
        }
        public int EarlyOut13
        {
            get { return earlyout13; }
            set { earlyout13 = value; }
        }
        public int EarlyOut14
        {
            get { return earlyout14; }
            set { earlyout14 = value; }
        }
        public int EarlyOut15
        {
            get { return earlyout15; }
            set { earlyout15 = value; }
        }
        public int EarlyOut16
        {
            get { return earlyout16; }
            set { earlyout16 = value; }
        }
        public int EarlyOut17
        {
            get { return earlyout17; }
            set { earlyout17 = value; }
        }
        public int EarlyOut18
        {
            get { return earlyout18; }
            set { earlyout18 = value; }
        }
        public int EarlyOut19
        {
            get { return earlyout19; }
            set { earlyout19 = value; }
        }
        public int EarlyOut20
        {
            get { return earlyout20; }
            set { earlyout20 = value; }
        }
        public int EarlyOut21
        {
            get { return earlyout21; }
            set { earlyout21 = value; }
        }
        public int EarlyOut22
        {
            get { return earlyout22; }
            set { earlyout22 = value; }
        }
        public int EarlyOut23
        {
            get { return earlyout23; }
            set { earlyout23 = value; }
        }
        public int EarlyOut24
        {
            get { return earlyout24; }
            set { earlyout24 = value; }
        }
        public int EarlyOut25
        {
            get { return earlyout25; }
            set { earlyout25 = value; }
        }
        public int EarlyOut26
        {
            get { return earlyout26; }
            set { earlyout26 = value; }
        }
        public int EarlyOut27
        {
            get { return earlyout27; }
            set { earlyout27 = value; }
        }
        public int EarlyOut28
        {
            get { return earlyout28; }
            set { earlyout28 = value; }
        }
        public int EarlyOut29
        {
            get { return earlyout29; }
            set { earlyout29 = value; }
        }
        public int EarlyOut30
        {
            get { return earlyout30; }
            set { earlyout30 = value; }
        }
        /// <summary>
        /// Final EarlyOut slot. It is unaffected by TotalEarlyOutHours.
        /// </summary>
        public int EarlyOut31
        {
            get { return earlyout31; }
            set { earlyout31 = value; }
        }
        /// <summary>
        /// First CallEarlyOut string slot, filled separately from EarlyOut1.
        /// </summary>
        public string CallEarlyOut1
        {
            get { return callearlyout1; }
            set { callearlyout1 = value; }
        }
        public string CallEarlyOut2
        {
            get { return callearlyout2; }
            set { callearlyout2 = value; }
        }
        public string CallEarlyOut3
        {
            get { return callearlyout3; }
            set { callearlyout3 = value; }
        }
        public string CallEarlyOut4
        {
            get { return callearlyout4; }
            set { callearlyout4 = value; }
        }
        public string CallEarlyOut5
        {
            get { return callearlyout5; }
            set { callearlyout5 = value; }
        }
        public string CallEarlyOut6
        {
            get { return callearlyout6; }
            set { callearlyout6 = value; }
        }
        public string CallEarlyOut7
        {
            get { return callearlyout7; }
            set { callearlyout7 = value; }
        }
        public string CallEarlyOut8
        {
            get { return callearlyout8; }
            set { callearlyout8 = value; }
        }
        public string CallEarlyOut9
        {
            get { return callearlyout9; }
            set { callearlyout9 = value; }
        }
        public string CallEarlyOut10
        {
            get { return callearlyout10; }
            set { callearlyout10 = value; }
        }
        public string CallEarlyOut11
        {
            get { return callearlyout11; }
            set { callearlyout11 = value; }
        }
        public string CallEarlyOut12
        {
            get { return callearlyout12; }
            set { callearlyout12 = value; }
        }
        public string CallEarlyOut13
        {
            get { return callearlyout13; }
            set { callearlyout13 = value; }
        }
        public string CallEarlyOut14
        {
            get { return callearlyout14; }
            set { callearlyout14 = value; }
        }
        public string CallEarlyOut15
        {
            get { return callearlyout15; }
            set { callearlyout15 = value; }
        }
        public string CallEarlyOut16
        {
            get { return callearlyout16; }
            set { callearlyout16 = value; }
        }
        public string CallEarlyOut17
        {
            get { return callearlyout17; }
            set { callearlyout17 = value; }
        }
        public string CallEarlyOut18
        {
            get { return callearlyout18; }
            set { callearlyout18 = value; }
        }
        public string CallEarlyOut19
        {
            get { return callearlyout19; }
            set { callearlyout19 = value; }
        }
        public string CallEarlyOut20
        {
            get { return callearlyout20; }
            set { callearlyout20 = value; }
        }
        public string CallEarlyOut21
        {
            get { return callearlyout21; }
            set { callearlyout21 = value; }
        }
        public string CallEarlyOut22
        {
            get { return callearlyout22; }
            set { callearlyout22 = value; }
        }
        public string CallEarlyOut23
        {
            get { return callearlyout23; }
            set { callearlyout23 = value; }
        }
        public string CallEarlyOut24
        {
            get { return callearlyout24; }
            set { callearlyout24 = value; }
        }
        public string CallEarlyOut25
        {
            get { return callearlyout25; }
            set { callearlyout25 = value; }
        }
        public string CallEarlyOut26
        {
            get { return callearlyout26; }
            set { callearlyout26 = value; }
        }
        public string CallEarlyOut27
        {
            get { return callearlyout27; }
            set { callearlyout27 = value; }
        }
        public string CallEarlyOut28
        {
            get { return callearlyout28; }
            set { callearlyout28 = value; }
        }
        public string CallEarlyOut29
        {
            get { return callearlyout29; }
            set { callearlyout29 = value; }
        }
        public string CallEarlyOut30
        {
            get { return callearlyout30; }
            set { callearlyout30 = value; }
        }
        /// <summary>
        /// Final CallEarlyOut slot.
        /// </summary>
        public string CallEarlyOut31
        {
            get { return callearlyout31; }
            set { callearlyout31 = value; }
        }
        /// <summary>
        /// First OTHours int slot. It is not fed into TotalOTHours or TotalOTFactorHours by this
        /// class.
        /// </summary>
        public int OTHours1
        {
            get { return othours1; }
            set { othours1 = value; }
        }
        public int OTHours2
        {
            get { return othours2; }
            set { othours2 = value; }
        }
        public int OTHours3
        {
            get { return othours3; }
            set { othours3 = value; }
        }
        public int OTHours4
        {
            get { return othours4; }
            set { othours4 = value; }
        }
        public int OTHours5
        {
            get { return othours5; }
            set { othours5 = value; }
        }
        public int OTHours6
        {
            get { return othours6; }
            set { othours6 = value; }
        }
        public int OTHours7
        {
            get { return othours7; }
            set { othours7 = value; }
        }
        public int OTHours8
        {
            get { return othours8; }
            set { othours8 = value; }
        }
        public int OTHours9
        {
            get { return othours9; }
            set { othours9 = value; }
        }
        public int OTHours10
        {
            get { return othours10; }
            set { othours10 = value; }
        }
        public int OTHours11
        {
            get { return othours11; }
            set { othours11 = value; }
        }
        public int OTHours12
        {
            get { return othours12; }
            set { othours12 = value; }
        }
        public int OTHours13
        {
            get { return othours13; }
            set { othours13 = value; }
        }
        public int OTHours14
        {
            get { return othours14; }
            set { othours14 = value; }
        }
        public int OTHours15
        {
            get { return othours15; }
            set { othours15 = value; }
        }
        public int OTHours16
        {
            get { return othours16; }
            set { othours16 = value; }
        }
        public int OTHours17
        {
            get { return othours17; }
            set { othours17 = value; }
        }
        public int OTHours18
        {
            get { return othours18; }
            set { othours18 = value; }
        }
        public int OTHours19
        {
            get { return othours19; }
            set { othours19 = value; }
        }
        public int OTHours20
        {
            get { return othours20; }
            set { othours20 = value; }
        }
        public int OTHours21
        {
            get { return othours21; }
            set { othours21 = value; }
        }
        public int OTHours22
        {
            get { return othours22; }
            set { othours22 = value; }
        }
        public int OTHours23
        {
            get { return othours23; }
            set { othours23 = value; }
        }
        public int OTHours24
        {
            get { return othours24; }
            set { othours24 = value; }
        }
        public int OTHours25
        {
            get { return othours25; }
            set { othours25 = value; }
        }
        public int OTHours26
        {
            get { return othours26; }
            set { othours26 = value; }
        }
        public int OTHours27
        {
            get { return othours27; }
            set { othours27 = value; }
        }
        public int OTHours28
        {
            get { return othours28; }
            set { othours28 = value; }
        }
        public int OTHours29
        {
            get { return othours29; }
            set { othours29 = value; }
        }
        public int OTHours30
        {
            get { return othours30; }
            set { othours30 = value; }
        }
        /// <summary>
        /// Final OTHours slot. Its string partner by suffix is CallOTHours31.
        /// </summary>
        public int OTHours31
        {
            get { return othours31; }
            set { othours31 = value; }
        }
        /// <summary>
        /// First CallOTHours string slot. Reads null until written.
        /// </summary>
        public string CallOTHours1
        {
            get { return callothours1; }
            set { callothours1 = value; }
        }
        public string CallOTHours2
        {
            get { return callothours2; }
            set { callothours2 = value; }
        }
        public string CallOTHours3
        {
            get { return callothours3; }
            set { callothours3 = value; }
        }
        public string CallOTHours4
        {
            get { return callothours4; }
            set { callothours4 = value; }
        }
        public string CallOTHours5
        {
            get { return callothours5; }
            set { callothours5 = value; }
        }
        public string CallOTHours6
        {
            get { return callothours6; }
            set { callothours6 = value; }
        }
        public string CallOTHours7
        {
            get { return callothours7; }
            set { callothours7 = value; }
        }
        public string CallOTHours8
        {
            get { return callothours8; }
            set { callothours8 = value; }
        }
        public string CallOTHours9
        {
            get { return callothours9; }
            set { callothours9 = value; }
        }
        public string CallOTHours10
        {
            get { return callothours10; }
            set { callothours10 = value; }
        }
        public string CallOTHours11
        {
            get { return callothours11; }
            set { callothours11 = value; }
        }
        public string CallOTHours12
        {
            get { return callothours12; }
            set { callothours12 = value; }
        }
        public string CallOTHours13
        {
            get { return callothours13; }
            set { callothours13 = value; }
        }
        public string CallOTHours14
        {
            get { return callothours14; }
            set { callothours14 = value; }
        }
        public string CallOTHours15
        {
            get { return callothours15; }
            set { callothours15 = value; }
        }
        public string CallOTHours16
        {
            get { return callothours16; }
            set { callothours16 = value; }
        }
        public string CallOTHours17
        {
            get { return callothours17; }
            set { callothours17 = value; }
        }
        public string CallOTHours18
        {
            get { return callothours18; }
            set { callothours18 = value; }
        }
        public string CallOTHours19
        {
            get { return callothours19; }
            set { callothours19 = value; }
        }
        public string CallOTHours20
        {
            get { return callothours20; }
            set { callothours20 = value; }
        }
        public string CallOTHours21
        {
            get { return callothours21; }
            set { callothours21 = value; }
        }
        public string CallOTHours22
        {
            get { return callothours22; }
            set { callothours22 = value; }
        }
        public string CallOTHours23
        {
            get { return callothours23; }
            set { callothours23 = value; }
        }
        public string CallOTHours24
        {
            get { return callothours24; }
            set { callothours24 = value; }
        }
        public string CallOTHours25
        {
            get { return callothours25; }
            set { callothours25 = value; }
        }
        public string CallOTHours26
        {
            get { return callothours26; }
            set { callothours26 = value; }
        }
        public string CallOTHours27
        {
            get { return callothours27; }
            set { callothours27 = value; }
        }
        public string CallOTHours28
        {
            get { return callothours28; }
            set { callothours28 = value; }
        }
        public string CallOTHours29
        {
            get { return callothours29; }
            set { callothours29 = value; }
        }
        public string CallOTHours30
        {
            get { return callothours30; }
            set { callothours30 = value; }
        }
        /// <summary>
        /// Final CallOTHours slot.
        /// </summary>
        public string CallOTHours31
        {
            get { return callothours31; }
            set { callothours31 = value; }
        }

        /// <summary>
        /// First Shift slot. The series is string-only, so no numeric form exists to keep in step.
        /// </summary>
        public string Shift1
        {
            get { return shift1; }
            set { shift1 = value; }
        }
        public string Shift2
        {
            get { return shift2; }
            set { shift2 = value; }
        }

        public string Shift3
        {
            get { return shift3; }
            set { shift3 = value; }
        }
        public string Shift4
        {
            get { return shift4; }
            set { shift4 = value; }
        }
        public string Shift5
        {
            get { return shift5; }
            set { shift5 = value; }
        }
        public string Shift6
        {
            get { return shift6; }
            set { shift6 = value; }
        }
        public string Shift7
        {
            get { return shift7; }
            set { shift7 = value; }
        }
        public string Shift8
        {
            get { return shift8; }
            set { shift8 = value; }
        }
        public string Shift9
        {
            get { return shift9; }
            set { shift9 = value; }
        }
        public string Shift10
        {
            get { return shift10; }
            set { shift10 = value; }
        }
        public string Shift11
        {
            get { return shift11; }
            set { shift11 = value; }
        }
        public string Shift12
        {
            get { return shift12; }
            set { shift12 = value; }
        }
        public string Shift13
        {
            get { return shift13; }
            set { shift13 = value; }
        }
        public string Shift14
        {
            get { return shift14; }
            set { shift14 = value; }
        }
        public string Shift15
        {
            get { return shift15; }
            set { shift15 = value; }
        }
        public string Shift16
        {
            get { return shift16; }
            set { shift16 = value; }
        }
        public string Shift17
        {
            get { return shift17; }
            set { shift17 = value; }
        }
        public string Shift18
        {
            get { return shift18; }
            set { shift18 = value; }
        }
        public string Shift19
        {
            get { return shift19; }
            set { shift19 = value; }
        }
        public string Shift20
        {
            get { return shift20; }
            set { shift20 = value; }
        }
        public string Shift21
        {
            get { return shift21; }
            set { shift21 = value; }
        }
        public string Shift22
        {
            get { return shift22; }
            set { shift22 = value; }
        }
        public string Shift23
        {
            get { return shift23; }
            set { shift23 = value; }
        }
        public string Shift24
        {
            get { return shift24; }
            set { shift24 = value; }
        }
        public string Shift25
        {
            get { return shift25; }
            set { shift25 = value; }
        }
        public string Shift26
        {
            get { return shift26; }
            set { shift26 = value; }
        }
        public string Shift27
        {
            get { return shift27; }
            set { shift27 = value; }
        }
        public string Shift28
        {
            get { return shift28; }
            set { shift28 = value; }
        }
        public string Shift29
        {
            get { return shift29; }
            set { shift29 = value; }
        }
        public string Shift30
        {
            get { return shift30; }
            set { shift30 = value; }
        }
        /// <summary>
        /// Final Shift slot.
        /// </summary>
        public string Shift31
        {
            get { return shift31; }
            set { shift31 = value; }
        }
        /// <summary>
        /// First Leave string slot. It is separate from PLeave1, LeaveCode and the decimal Leave.
        /// </summary>
        public string Leave1
        {
            get { return leave1; }
            set { leave1 = value; }
        }
        public string Leave2
        {
            get { return leave2; }
            set { leave2 = value; }
        }
        public string Leave3
        {
            get { return leave3; }
            set { leave3 = value; }
        }
        public string Leave4
        {
            get { return leave4; }
            set { leave4 = value; }
        }
        public string Leave5
        {
            get { return leave5; }
            set { leave5 = value; }
        }
        public string Leave6
        {
            get { return leave6; }
            set { leave6 = value; }
        }
        public string Leave7
        {
            get { return leave7; }
            set { leave7 = value; }
        }
        public string Leave8
        {
            get { return leave8; }
            set { leave8 = value; }
        }
        public string Leave9
        {
            get { return leave9; }
            set { leave9 = value; }
        }
        public string Leave10
        {
            get { return leave10; }
            set { leave10 = value; }
        }
        public string Leave11
        {
            get { return leave11; }
            set { leave11 = value; }
        }
        public string Leave12
        {
            get { return leave12; }
            set { leave12 = value; }
        }
        public string Leave13
        {
            get { return leave13; }
            set { leave13 = value; }
        }
        public string Leave14
        {
            get { return leave14; }
            set { leave14 = value; }
        }
        public string Leave15
        {
            get { return leave15; }
            set { leave15 = value; }
        }
        public string Leave16
        {
            get { return leave16; }
            set { leave16 = value; }
        }
        public string Leave17
        {
            get { return leave17; }
            set { leave17 = value; }
        }
        public string Leave18
        {
            get { return leave18; }
            set { leave18 = value; }
        }
        public string Leave19
        {
            get { return leave19; }
            set { leave19 = value; }
        }
        public string Leave20
        {
            get { return leave20; }
            set { leave20 = value; }
        }
        public string Leave21
        {
            get { return leave21; }
            set { leave21 = value; }
        }
        public string Leave22
        {
            get { return leave22; }
            set { leave22 = value; }
        }
        public string Leave23
        {
            get { return leave23; }
            set { leave23 = value; }
        }
        public string Leave24
        {
            get { return leave24; }
            set { leave24 = value; }
        }
        public string Leave25
        {
            get { return leave25; }
            set { leave25 = value; }
        }
        public string Leave26
        {
            get { return leave26; }
            set { leave26 = value; }
        }
        public string Leave27
        {
            get { return leave27; }
            set { leave27 = value; }
        }
        public string Leave28
        {
            get { return leave28; }
            set { leave28 = value; }
        }
        public string Leave29
        {
            get { return leave29; }
            set { leave29 = value; }
        }
        public string Leave30
        {
            get { return leave30; }
            set { leave30 = value; }
        }
        /// <summary>
        /// Final Leave slot. Its PLeave partner by suffix is PLeave31, held in its own field.
        /// </summary>
        public string Leave31
        {
            get { return leave31; }
            set { leave31 = value; }
        }

        /// <summary>
        /// Decimal, so half values such as 19.5 are kept exactly. It is not computed from any slot
        /// series.
        /// </summary>
        public decimal Present
        {
            get { return present; }
            set { present = value; }
        }
        /// <summary>
        /// Independent of TAbsent; the two may hold different values.
        /// </summary>
        public decimal Absent
        {
            get { return absent; }
            set { absent = value; }
        }
        /// <summary>
        /// Decimal stored apart from TLeave, LeaveCode and the Leave string slots.
        /// </summary>
        public decimal Leave
        {
            get { return leave; }
            set { leave = value; }
        }
        /// <summary>
        /// Backed by halflave, a field separate from halfleave behind HalfLeave, so each of these
        /// two properties keeps its own value.
        /// </summary>
        public decimal HalfLave
        {
            get { return halflave; }
            set { halflave = value; }
        }
        /// <summary>
        /// Decimal stored apart from THoliday and PreTypeHoliday.
        /// </summary>
        public decimal Holiday
        {
            get { return holiday; }
            set { holiday = value; }
        }
        /// <summary>
        /// Stored, not derived. Its value comes only from whatever the filling code assigns.
        /// </summary>
        public decimal DaysPaid
        {
            get { return dayspaid; }
            set { dayspaid = value; }
        }
        /// <summary>
        /// Decimal stored on its own, with no link to Others.
        /// </summary>
        public decimal OthersComOff
        {
            get { return otherscomoff; }
            set { otherscomoff = value; }
        }
        /// <summary>
        /// Decimal stored on its own, with no link to OthersComOff.
        /// </summary>
        public decimal Others
        {
            get { return others; }
            set { others = value; }
        }
        /// <summary>
        /// Any string or null is accepted; no fixed set of values is enforced.
        /// </summary>
        public string EmployeeSex
        {
            get { return employeesex; }
            set { employeesex = value; }
        }

        /// <summary>
        /// First CallTotalOTPI string slot. It pairs by suffix with TotalOTPI1 but has no shared
        /// storage.
        /// </summary>
        public string CallTotalOTPI1
        {
            get { return calltotalotpi1; }
            set { calltotalotpi1 = value; }
        }
        public string CallTotalOTPI2
        {
            get { return calltotalotpi2; }
            set { calltotalotpi2 = value; }
        }
        public string CallTotalOTPI3
        {
            get { return calltotalotpi3; }
            set { calltotalotpi3 = value; }
        }
        public string CallTotalOTPI4
        {
            get { return calltotalotpi4; }
            set { calltotalotpi4 = value; }
        }
        public string CallTotalOTPI5
        {
            get { return calltotalotpi5; }
            set { calltotalotpi5 = value; }
        }
        public string CallTotalOTPI6
        {
            get { return calltotalotpi6; }
            set { calltotalotpi6 = value; }
        }
        public string CallTotalOTPI7
        {
            get { return calltotalotpi7; }
            set { calltotalotpi7 = value; }
        }
        public string CallTotalOTPI8
        {
            get { return calltotalotpi8; }
            set { calltotalotpi8 = value; }
        }
        public string CallTotalOTPI9
        {
            get { return calltotalotpi9; }
            set { calltotalotpi9 = value; }
        }
        public string CallTotalOTPI10
        {
            get { return calltotalotpi10; }
            set { calltotalotpi10 = value; }
        }
        public string CallTotalOTPI11
        {
            get { return calltotalotpi11; }
            set { calltotalotpi11 = value; }
        }
        public string CallTotalOTPI12
        {
            get { return calltotalotpi12; }
            set { calltotalotpi12 = value; }
        }
        public string CallTotalOTPI13
        {
            get { return calltotalotpi13; }
            set { calltotalotpi13 = value; }
        }
        public string CallTotalOTPI14
        {
            get { return calltotalotpi14; }
            set { calltotalotpi14 = value; }
        }
        public string CallTotalOTPI15
        {
            get { return calltotalotpi15; }
            set { calltotalotpi15 = value; }
        }
        public string CallTotalOTPI16
        {
            get { return calltotalotpi16; }
            set { calltotalotpi16 = value; }
        }
        public string CallTotalOTPI17
        {
            get { return calltotalotpi17; }
            set { calltotalotpi17 = value; }
        }
        public string CallTotalOTPI18
        {
            get { return calltotalotpi18; }
            set { calltotalotpi18 = value; }
        }
        public string CallTotalOTPI19
        {
            get { return calltotalotpi19; }
            set { calltotalotpi19 = value; }
        }
        public string CallTotalOTPI20
        {
            get { return calltotalotpi20; }
            set { calltotalotpi20 = value; }
        }
        public string CallTotalOTPI21
        {
            get { return calltotalotpi21; }
            set { calltotalotpi21 = value; }
        }
        public string CallTotalOTPI22
        {
            get { return calltotalotpi22; }
            set { calltotalotpi22 = value; }
        }
        public string CallTotalOTPI23
        {
            get { return calltotalotpi23; }
            set { calltotalotpi23 = value; }
        }
        public string CallTotalOTPI24
        {
            get { return calltotalotpi24; }
            set { calltotalotpi24 = value; }
        }
        public string CallTotalOTPI25
        {
            get { return calltotalotpi25; }
            set { calltotalotpi25 = value; }
        }
        public string CallTotalOTPI26
        {
            get { return calltotalotpi26; }
            set { calltotalotpi26 = value; }
        }
        public string CallTotalOTPI27
        {
            get { return calltotalotpi27; }
            set { calltotalotpi27 = value; }
        }
        public string CallTotalOTPI28
        {
            get { return calltotalotpi28; }
            set { calltotalotpi28 = value; }
        }
        public string CallTotalOTPI29
        {
            get { return calltotalotpi29; }
            set { calltotalotpi29 = value; }
        }
        public string CallTotalOTPI30
        {
            get { return calltotalotpi30; }
            set { calltotalotpi30 = value; }
        }
        /// <summary>
        /// Final CallTotalOTPI slot.
        /// </summary>
        public string CallTotalOTPI31
        {
            get { return calltotalotpi31; }
            set { calltotalotpi31 = value; }
        }

        /// <summary>
        /// First PREVIOUSINTIME int slot. It does not feed TotalPreviousINTime.
        /// </summary>
        public int PREVIOUSINTIME1
        {
            get { return previousintime1; }
            set { previousintime1 = value; }
        }
        public int PREVIOUSINTIME2
        {
            get { return previousintime2; }
            set { previousintime2 = value; }
        }
        public int PREVIOUSINTIME3
        {
            get { return previousintime3; }
            set { previousintime3 = value; }
        }
        public int PREVIOUSINTIME4
        {
            get { return previousintime4; }
            set { previousintime4 = value; }
        }
        public int PREVIOUSINTIME5
        {
            get { return previousintime5; }
            set { previousintime5 = value; }
        }
        public int PREVIOUSINTIME6
        {
            get { return previousintime6; }
            set { previousintime6 = value; }
        }
        public int PREVIOUSINTIME7
        {
            get { return previousintime7; }
            set { previousintime7 = value; }
        }
        public int PREVIOUSINTIME8
        {
            get { return previousintime8; }
            set { previousintime8 = value; }
        }
        public int PREVIOUSINTIME9
        {
            get { return previousintime9; }
            set { previousintime9 = value; }
        }
        public int PREVIOUSINTIME10
        {
            get { return previousintime10; }
            set { previousintime10 = value; }
        }
        public int PREVIOUSINTIME11
        {
            get { return previousintime11; }
            set { previousintime11 = value; }
        }
        public int PREVIOUSINTIME12
        {
            get { return previousintime12; }
            set { previousintime12 = value; }
        }
        public int PREVIOUSINTIME13
        {
            get { return previousintime13; }
            set { previousintime13 = value; }
        }
        public int PREVIOUSINTIME14
        {
            get { return previousintime14; }
            set { previousintime14 = value; }
        }
        public int PREVIOUSINTIME15
        {
            get { return previousintime15; }
            set { previousintime15 = value; }
        }
        public int PREVIOUSINTIME16
        {
            get { return previousintime16; }
            set { previousintime16 = value; }
        }
        public int PREVIOUSINTIME17
        {
            get { return previousintime17; }
            set { previousintime17 = value; }
        }
        public int PREVIOUSINTIME18
        {
            get { return previousintime18; }
            set { previousintime18 = value; }
        }
        public int PREVIOUSINTIME19
        {
            get { return previousintime19; }
            set { previousintime19 = value; }
        }
        public int PREVIOUSINTIME20
        {
            get { return previousintime20; }
            set { previousintime20 = value; }
        }
        public int PREVIOUSINTIME21
        {
            get { return previousintime21; }
            set { previousintime21 = value; }
        }
        public int PREVIOUSINTIME22
        {
            get { return previousintime22; }
            set { previousintime22 = value; }
        }
        public int PREVIOUSINTIME23
        {
            get { return previousintime23; }
            set { previousintime23 = value; }
        }
        public int PREVIOUSINTIME24
        {
            get { return previousintime24; }
            set { previousintime24 = value; }
        }
        public int PREVIOUSINTIME25
        {
            get { return previousintime25; }
            set { previousintime25 = value; }
        }
        public int PREVIOUSINTIME26
        {
            get { return previousintime26; }
            set { previousintime26 = value; }
        }
        public int PREVIOUSINTIME27
        {
            get { return previousintime27; }
            set { previousintime27 = value; }
        }
        public int PREVIOUSINTIME28
        {
            get { return previousintime28; }
            set { previousintime28 = value; }
        }
        public int PREVIOUSINTIME29
        {
            get { return previousintime29; }
            set { previousintime29 = value; }
        }
        public int PREVIOUSINTIME30
        {
            get { return previousintime30; }
            set { previousintime30 = value; }
        }
        /// <summary>
        /// Final PREVIOUSINTIME slot.
        /// </summary>
        public int PREVIOUSINTIME31
        {
            get { return previousintime31; }
            set { previousintime31 = value; }
        }
        /// <summary>
        /// First PREVIOUSOUTTIME int slot, independent of PREVIOUSINTIME1.
        /// </summary>
        public int PREVIOUSOUTTIME1
        {
            get { return previousouttime1; }
            set { previousouttime1 = value; }
        }
        public int PREVIOUSOUTTIME2
        {
            get { return previousouttime2; }
            set { previousouttime2 = value; }
        }
        public int PREVIOUSOUTTIME3
        {
            get { return previousouttime3; }
            set { previousouttime3 = value; }
        }
        public int PREVIOUSOUTTIME4
        {
            get { return previousouttime4; }
            set { previousouttime4 = value; }
        }
        public int PREVIOUSOUTTIME5
        {
            get { return previousouttime5; }
            set { previousouttime5 = value; }
        }
        public int PREVIOUSOUTTIME6
        {
            get { return previousouttime6; }
            set { previousouttime6 = value; }
        }
        public int PREVIOUSOUTTIME7
        {
            get { return previousouttime7; }
            set { previousouttime7 = value; }
        }
        public int PREVIOUSOUTTIME8
        {
            get { return previousouttime8; }
            set { previousouttime8 = value; }
        }
        public int PREVIOUSOUTTIME9
        {
            get { return previousouttime9; }
            set { previousouttime9 = value; }
        }
        public int PREVIOUSOUTTIME10
        {
            get { return previousouttime10; }
            set { previousouttime10 = value; }
        }
        public int PREVIOUSOUTTIME11
        {
            get { return previousouttime11; }
            set { previousouttime11 = value; }
        }
        public int PREVIOUSOUTTIME12
        {
            get { return previousouttime12; }
            set { previousouttime12 = value; }
        }
        public int PREVIOUSOUTTIME13
        {
            get { return previousouttime13; }
            set { previousouttime13 = value; }
        }
        public int PREVIOUSOUTTIME14
        {
            get { return previousouttime14; }
            set { previousouttime14 = value; }
        }
        public int PREVIOUSOUTTIME15
        {
            get { return previousouttime15; }
            set { previousouttime15 = value; }
        }
        public int PREVIOUSOUTTIME16
        {
            get { return previousouttime16; }
            set { previousouttime16 = value; }
        }
        public int PREVIOUSOUTTIME17
        {
            get { return previousouttime17; }
            set { previousouttime17 = value; }
        }
        public int PREVIOUSOUTTIME18
        {
            get { return previousouttime18; }
            set { previousouttime18 = value; }
        }
        public int PREVIOUSOUTTIME19
        {
            get { return previousouttime19; }
            set { previousouttime19 = value; }
        }
        public int PREVIOUSOUTTIME20
        {
            get { return previousouttime20; }
            set { previousouttime20 = value; }
        }
        public int PREVIOUSOUTTIME21
        {
            get { return previousouttime21; }
            set { previousouttime21 = value; }
        }
        public int PREVIOUSOUTTIME22
        {
            get { return previousouttime22; }
            set { previousouttime22 = value; }
        }
        public int PREVIOUSOUTTIME23
        {
            get { return previousouttime23; }
            set { previousouttime23 = value; }
        }
        public int PREVIOUSOUTTIME24
        {
            get { return previousouttime24; }
            set { previousouttime24 = value; }
        }
        public int PREVIOUSOUTTIME25
        {
            get { return previousouttime25; }
            set { previousouttime25 = value; }
        }
        public int PREVIOUSOUTTIME26
        {
            get { return previousouttime26; }
            set { previousouttime26 = value; }
        }
        public int PREVIOUSOUTTIME27
        {
            get { return previousouttime27; }
            set { previousouttime27 = value; }
        }
        public int PREVIOUSOUTTIME28
        {
            get { return previousouttime28; }
            set { previousouttime28 = value; }
        }
        public int PREVIOUSOUTTIME29
        {
            get { return previousouttime29; }
            set { previousouttime29 = value; }
        }
        public int PREVIOUSOUTTIME30
        {
            get { return previousouttime30; }
            set { previousouttime30 = value; }
        }
        /// <summary>
        /// Final PREVIOUSOUTTIME slot.
        /// </summary>
        public int PREVIOUSOUTTIME31
        {
            get { return previousouttime31; }
            set { previousouttime31 = value; }
        }

        /// <summary>
        /// First CallPREVIOUSINTIME string slot. Writing PREVIOUSINTIME1 leaves it null.
        /// </summary>
        public string CallPREVIOUSINTIME1
        {
            get { return callpreviousintime1; }
            set { callpreviousintime1 = value; }
        }
        public string CallPREVIOUSINTIME2
        {
            get { return callpreviousintime2; }
            set { callpreviousintime2 = value; }
        }
        public string CallPREVIOUSINTIME3
        {
            get { return callpreviousintime3; }
            set { callpreviousintime3 = value; }
        }
        public string CallPREVIOUSINTIME4
        {
            get { return callpreviousintime4; }
            set { callpreviousintime4 = value; }
        }
        public string CallPREVIOUSINTIME5
        {
            get { return callpreviousintime5; }
            set { callpreviousintime5 = value; }
        }
        public string CallPREVIOUSINTIME6
        {
            get { return callpreviousintime6; }
            set { callpreviousintime6 = value; }
        }
        public string CallPREVIOUSINTIME7
        {
            get { return callpreviousintime7; }
            set { callpreviousintime7 = value; }
        }
        public string CallPREVIOUSINTIME8
        {
            get { return callpreviousintime8; }
            set { callpreviousintime8 = value; }
        }
        public string CallPREVIOUSINTIME9
        {
            get { return callpreviousintime9; }
            set { callpreviousintime9 = value; }
        }
        public string CallPREVIOUSINTIME10
        {
            get { return callpreviousintime10; }
            set { callpreviousintime10 = value; }
        }
        public string CallPREVIOUSINTIME11
        {
            get { return callpreviousintime11; }
            set { callpreviousintime11 = value; }
        }
        public string CallPREVIOUSINTIME12
        {
            get { return callpreviousintime12; }
            set { callpreviousintime12 = value; }
        }
        public string CallPREVIOUSINTIME13
        {
            get { return callpreviousintime13; }
            set { callpreviousintime13 = value; }
        }
        public string CallPREVIOUSINTIME14
        {
            get { return callpreviousintime14; }
            set { callpreviousintime14 = value; }
        }
        public string CallPREVIOUSINTIME15
        {
            get { return callpreviousintime15; }
            set { callpreviousintime15 = value; }
        }
        public string CallPREVIOUSINTIME16
        {
            get { return callpreviousintime16; }
            set { callpreviousintime16 = value; }
        }
        public string CallPREVIOUSINTIME17
        {
            get { return callpreviousintime17; }
            set { callpreviousintime17 = value; }
        }
        public string CallPREVIOUSINTIME18
        {
            get { return callpreviousintime18; }
            set { callpreviousintime18 = value; }
        }
        public string CallPREVIOUSINTIME19
        {
            get { return callpreviousintime19; }
            set { callpreviousintime19 = value; }
        }
        public string CallPREVIOUSINTIME20
        {
            get { return callpreviousintime20; }
            set { callpreviousintime20 = value; }
        }
        public string CallPREVIOUSINTIME21
        {
            get { return callpreviousintime21; }
            set { callpreviousintime21 = value; }
        }
        public string CallPREVIOUSINTIME22
        {
            get { return callpreviousintime22; }
            set { callpreviousintime22 = value; }
        }
        public string CallPREVIOUSINTIME23
        {
            get { return callpreviousintime23; }
            set { callpreviousintime23 = value; }
        }
        public string CallPREVIOUSINTIME24
        {
            get { return callpreviousintime24; }
            set { callpreviousintime24 = value; }
        }
        public string CallPREVIOUSINTIME25
        {
            get { return callpreviousintime25; }
            set { callpreviousintime25 = value; }
        }
        public string CallPREVIOUSINTIME26
        {
            get { return callpreviousintime26; }
            set { callpreviousintime26 = value; }
        }
        public string CallPREVIOUSINTIME27
        {
            get { return callpreviousintime27; }
            set { callpreviousintime27 = value; }
        }
        public string CallPREVIOUSINTIME28
        {
            get { return callpreviousintime28; }
            set { callpreviousintime28 = value; }
        }
        public string CallPREVIOUSINTIME29
        {
            get { return callpreviousintime29; }
            set { callpreviousintime29 = value; }
        }
        public string CallPREVIOUSINTIME30
        {
            get { return callpreviousintime30; }
            set { callpreviousintime30 = value; }
        }
        /// <summary>
        /// Final CallPREVIOUSINTIME slot.
        /// </summary>
        public string CallPREVIOUSINTIME31
        {
            get { return callpreviousintime31; }
            set { callpreviousintime31 = value; }
        }
        /// <summary>
        /// First CallPREVIOUSOUTTIME string slot, filled separately from PREVIOUSOUTTIME1.
        /// </summary>
        public string CallPREVIOUSOUTTIME1
        {
            get { return callpreviousouttime1; }
            set { callpreviousouttime1 = value; }
        }
        public string CallPREVIOUSOUTTIME2
        {
            get { return callpreviousouttime2; }
            set { callpreviousouttime2 = value; }
        }
        public string CallPREVIOUSOUTTIME3
        {
            get { return callpreviousouttime3; }
            set { callpreviousouttime3 = value; }
        }
        public string CallPREVIOUSOUTTIME4
        {
            get { return callpreviousouttime4; }
            set { callpreviousouttime4 = value; }
        }
        public string CallPREVIOUSOUTTIME5
        {
            get { return callpreviousouttime5; }
            set { callpreviousouttime5 = value; }
        }
        public string CallPREVIOUSOUTTIME6
        {
            get { return callpreviousouttime6; }
            set { callpreviousouttime6 = value; }
        }
        public string CallPREVIOUSOUTTIME7
        {
            get { return callpreviousouttime7; }
            set { callpreviousouttime7 = value; }
        }
        public string CallPREVIOUSOUTTIME8
        {
            get { return callpreviousouttime8; }
            set { callpreviousouttime8 = value; }
        }
        public string CallPREVIOUSOUTTIME9
        {
            get { return callpreviousouttime9; }
            set { callpreviousouttime9 = value; }
        }
        public string CallPREVIOUSOUTTIME10
        {
            get { return callpreviousouttime10; }
            set { callpreviousouttime10 = value; }
        }
        public string CallPREVIOUSOUTTIME11
        {
            get { return callpreviousouttime11; }
            set { callpreviousouttime11 = value; }
        }
        public string CallPREVIOUSOUTTIME12
        {
            get { return callpreviousouttime12; }
            set { callpreviousouttime12 = value; }
        }
        public string CallPREVIOUSOUTTIME13
        {
            get { return callpreviousouttime13; }
            set { callpreviousouttime13 = value; }
        }
        public string CallPREVIOUSOUTTIME14
        {
            get { return callpreviousouttime14; }
            set { callpreviousouttime14 = value; }
        }
        public string CallPREVIOUSOUTTIME15
        {
            get { return callpreviousouttime15; }
            set { callpreviousouttime15 = value; }
        }
        public string CallPREVIOUSOUTTIME16
        {
            get { return callpreviousouttime16; }
            set { callpreviousouttime16 = value; }
        }
        public string CallPREVIOUSOUTTIME17
        {
            get { return callpreviousouttime17; }
            set { callpreviousouttime17 = value; }
        }
        public string CallPREVIOUSOUTTIME18
        {
            get { return callpreviousouttime18; }
            set { callpreviousouttime18 = value; }
        }
        public string CallPREVIOUSOUTTIME19
        {
            get { return callpreviousouttime19; }
            set { callpreviousouttime19 = value; }
        }
        public string CallPREVIOUSOUTTIME20
        {
            get { return callpreviousouttime20; }
            set { callpreviousouttime20 = value; }
        }
        public string CallPREVIOUSOUTTIME21
        {
            get { return callpreviousouttime21; }
            set { callpreviousouttime21 = value; }
        }
        public string CallPREVIOUSOUTTIME22
        {
            get { return callpreviousouttime22; }
            set { callpreviousouttime22 = value; }
        }
        public string CallPREVIOUSOUTTIME23
        {
            get { return callpreviousouttime23; }
            set { callpreviousouttime23 = value; }
        }
        public string CallPREVIOUSOUTTIME24
        {
            get { return callpreviousouttime24; }
            set { callpreviousouttime24 = value; }
        }
        public string CallPREVIOUSOUTTIME25
        {
            get { return callpreviousouttime25; }
            set { callpreviousouttime25 = value; }
        }
        public string CallPREVIOUSOUTTIME26
        {
            get { return callpreviousouttime26; }
            set { callpreviousouttime26 = value; }
        }
        public string CallPREVIOUSOUTTIME27
        {
            get { return callpreviousouttime27; }
            set { callpreviousouttime27 = value; }
        }
        public string CallPREVIOUSOUTTIME28
        {
            get { return callpreviousouttime28; }
            set { callpreviousouttime28 = value; }
        }
        public string CallPREVIOUSOUTTIME29
        {
            get { return callpreviousouttime29; }
            set { callpreviousouttime29 = value; }
        }
        public string CallPREVIOUSOUTTIME30
        {
            get { return callpreviousouttime30; }
            set { callpreviousouttime30 = value; }
        }
        /// <summary>
        /// Final CallPREVIOUSOUTTIME slot.
        /// </summary>
        public string CallPREVIOUSOUTTIME31
        {
            get { return callpreviousouttime31; }
            set { callpreviousouttime31 = value; }
        }



        /// <summary>
        /// Decimal kept apart from TWO and TotalPreWOOTHours.
        /// </summary>
        public decimal PreTypeWO
        {
            get { return pretypewo; }
            set { pretypewo = value; }
        }
        /// <summary>
        /// Decimal kept apart from THoliday and Holiday.
        /// </summary>
        public decimal PreTypeHoliday
        {
            get { return pretypeholiday; }
            set { pretypeholiday = value; }
        }
        /// <summary>
        /// Decimal kept apart from TPP.
        /// </summary>
        public decimal PreTypePP
        {
            get { return pretypepp; }
            set { pretypepp = value; }
        }
        /// <summary>
        /// First PLeave string slot. It is not copied from or to Leave1.
        /// </summary>
        public string PLeave1
        {
            get { return pleave1; }
            set { pleave1 = value; }
        }
        public string PLeave2
        {
            get { return pleave2; }
            set { pleave2 = value; }
        }
        public string PLeave3
        {
            get { return pleave3; }
            set { pleave3 = value; }
        }
        public string PLeave4
        {
            get { return pleave4; }
            set { pleave4 = value; }
        }
        public string PLeave5
        {
            get { return pleave5; }
            set { pleave5 = value; }
        }
        public string PLeave6
        {
            get { return pleave6; }
            set { pleave6 = value; }
        }
        public string PLeave7
        {
            get { return pleave7; }
            set { pleave7 = value; }
        }
        public string PLeave8
        {
            get { return pleave8; }
            set { pleave8 = value; }
        }
        public string PLeave9
        {
            get { return pleave9; }
            set { pleave9 = value; }
        }
        public string PLeave10
        {
            get { return pleave10; }
            set { pleave10 = value; }
        }
        public string PLeave11
        {
            get { return pleave11; }
            set { pleave11 = value; }
        }
        public string PLeave12
        {
            get { return pleave12; }
            set { pleave12 = value; }
        }
        public string PLeave13
        {
            get { return pleave13; }
            set { pleave13 = value; }
        }
        public string PLeave14
        {
            get { return pleave14; }
            set { pleave14 = value; }
        }
        public string PLeave15
        {
            get { return pleave15; }
            set { pleave15 = value; }
        }
        public string PLeave16
        {
            get { return pleave16; }
            set { pleave16 = value; }
        }
        public string PLeave17
        {
            get { return pleave17; }
            set { pleave17 = value; }
        }
        public string PLeave18
        {
            get { return pleave18; }
            set { pleave18 = value; }
        }
        public string PLeave19
        {
            get { return pleave19; }
            set { pleave19 = value; }
        }
        public string PLeave20
        {
            get { return pleave20; }
            set { pleave20 = value; }
        }
        public string PLeave21
        {
            get { return pleave21; }
            set { pleave21 = value; }
        }
        public string PLeave22
        {
            get { return pleave22; }
            set { pleave22 = value; }
        }
        public string PLeave23
        {
            get { return pleave23; }
            set { pleave23 = value; }
        }
        public string PLeave24
        {
            get { return pleave24; }
            set { pleave24 = value; }
        }
        public string PLeave25
        {
            get { return pleave25; }
            set { pleave25 = value; }
        }
        public string PLeave26
        {
            get { return pleave26; }
            set { pleave26 = value; }
        }
        public string PLeave27
        {
            get { return pleave27; }
            set { pleave27 = value; }
        }
        public string PLeave28
        {
            get { return pleave28; }
            set { pleave28 = value; }
        }
        public string PLeave29
        {
            get { return pleave29; }
            set { pleave29 = value; }
        }
        public string PLeave30
        {
            get { return pleave30; }
            set { pleave30 = value; }
        }
        /// <summary>
        /// Final PLeave slot.
        /// </summary>
        public string PLeave31
        {
            get { return pleave31; }
            set { pleave31 = value; }
        }
        /// <summary>
        /// String counterpart of TotalPreLateInHours, with no shared storage.
        /// </summary>
        public string CallTotalPreLateInHours
        {
            get { return calltotalprelateinhours; }
            set { calltotalprelateinhours = value; }
        }
        /// <summary>
        /// Decimal total independent of TotalLateInHours and of the LateIn slots.
        /// </summary>
        public decimal TotalPreLateInHours
        {
            get { return totalprelateinhours; }
            set { totalprelateinhours = value; }
        }
        /// <summary>
        /// Decimal total independent of TotalEarlyOutHours and of the EarlyOut slots.
        /// </summary>
        public decimal TotalPreEarlyOutHours
        {
            get { return totalpreearlyouthours; }
            set { totalpreearlyouthours = value; }
        }
        /// <summary>
        /// String counterpart of TotalPreEarlyOutHours, written on its own.
        /// </summary>
        public string CallTotalPreEarlyOutHours
        {
            get { return calltotalpreearlyouthours; }
            set { calltotalpreearlyouthours = value; }
        }
        /// <summary>
        /// Decimal total separate from TWO and PreTypeWO.
        /// </summary>
        public decimal TotalPreWOOTHours
        {
            get { return totalprewoothours; }
            set { totalprewoothours = value; }
        }
        /// <summary>
        /// String counterpart of TotalPreWOOTHours.
        /// </summary>
        public string CallTotalPreWOOTHours
        {
            get { return calltotalprewoothours; }
            set { calltotalprewoothours = value; }
        }
        /// <summary>
        /// Int with no link to EmployeeESINumber. Unset, it reads 0.
        /// </summary>
        public int ESI
        {
            get { return esi; }
            set { esi = value; }
        }
        /// <summary>
        /// Backed by halfleave, so it does not reflect values written through HalfLave, and
        /// HalfLave does not reflect values written here.
        /// </summary>
        public decimal HalfLeave
        {
            get { return halfleave; }
            set { halfleave = value; }
        }
    }
}
