/*
 * Holds one employee's attendance record. It combines identity, designation and department details
 * with up to 31 per-day values kept in several parallel forms, plus period totals and leave
 * balance figures. Every member is a plain field behind a getter and setter that does no
 * computing, so each value, including every total and balance, is exactly what a caller last
 * stored. Numeric figures and their string forms are independent fields, and setting one never
 * updates another, so code that fills a record must set each related member itself. The class
 * derives from ReportPaginationDTO, so an instance can be passed wherever that type is expected.
 */
using System;
using Evrenia.DevadminDAL.DTO.Base;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.PayrollDAL.DTO.PayProcess;

namespace Evrenia.PayrollDAL.DTO.DailyAttendance
{
    /// <summary>
    /// There is no constructor. On a new instance every int, decimal and byte is zero, every string
    /// is null and both DateTime fields are DateTime.MinValue. The exceptions are DesignationId and
    /// DepartmentId, which start at -1.
    /// </summary>
    public class DailyAttendanceWithLeaveSummaryDTO : ReportPaginationDTO
    {
        #region fields..
        /// <summary>
        /// employeeid stays 0 until it is set, and nothing here rejects 0 or a negative id.
        /// </summary>
        private int employeeid;
        /// <summary>
        /// All of these strings start as null, not empty, so code that formats or compares them
        /// must handle null.
        /// </summary>
        private string employeecode, employeename, sex, gcmname,leavecode, leavename, employeeesinumber, employeepfnumber;
        /// <summary>
        /// An unset date reads as DateTime.MinValue (year 1), which cannot be told apart from a
        /// stored value of that same date, because neither field is nullable.
        /// </summary>
        private DateTime employeedateofbirth,pfjoindate;
        private string designationcode, designationname, employeefathername, departmentcode, departmentname;
        /// <summary>
        /// daytype is a byte, so it holds only 0 to 255. A value from a wider integer must be cast
        /// before it is assigned, and an unchecked cast of 300 wraps to 44.
        /// </summary>
        private byte daytype;
        /// <summary>
        /// There are thirty-one fixed slots, one per day number. For a period shorter than 31 days
        /// the unused high slots keep 0, so a reader cannot tell an unused slot from a day whose
        /// value was 0.
        /// </summary>
        private int date1, date2, date3, date4, date5, date6, date7, date8, date9, date10, date11, date12, date13, date14, date15, date16, date17, date18, date19, date20, date21, date22, date23, date24, date25, date26, date27, date28, date29, date30, date31;
        /// <summary>
        /// These use the same 1 to 31 numbering as the date fields. Slot N here pairs with date N
        /// only by its number, and nothing links their contents.
        /// </summary>
        private string dayofdate1, dayofdate2, dayofdate3, dayofdate4, dayofdate5, dayofdate6, dayofdate7, dayofdate8, dayofdate9, dayofdate10, dayofdate11, dayofdate12, dayofdate13, dayofdate14, dayofdate15, dayofdate16, dayofdate17, dayofdate18, dayofdate19, dayofdate20, dayofdate21, dayofdate22, dayofdate23, dayofdate24, dayofdate25, dayofdate26, dayofdate27, dayofdate28, dayofdate29, dayofdate30, dayofdate31;
        /// <summary>
        /// These t-prefixed decimals are stored separately, and ttotal is not summed from the
        /// others. A caller that changes one of them must also update ttotal if the two are meant
        /// to match.
        /// </summary>
        private decimal tpp, two, toh, tleave, tabsent, tholiday, ttotal;
        /// <summary>
        /// These hour totals are int, so any fractional part must be dropped or rounded by whoever
        /// fills them before assignment.
        /// </summary>
        private int totalworkedhours, totalbushours, totalperhours, totalothours, totalextrahours, totalshorthours, totalpihours;
        /// <summary>
        /// Unlike the int hour totals above, these two are decimal and can hold fractions.
        /// </summary>
        private decimal totalotfactorhours,total;
        /// <summary>
        /// These string forms sit beside the numeric fields, for example calltotalworkedhours
        /// beside totalworkedhours and calldateN beside dateN. They are stored separately and never
        /// converted to or from the numbers, so the two can disagree when only one is set.
        /// </summary>
        private string calltotalpihours, calltotalworkedhours, calltotalbushours, calltotalperhours, calltotalothours, calltotalextrahours, calltotalshorthours, calltotalotfactorhours, callldate1, callldate2, callldate3, callldate4, callldate5, callldate6, callldate7, callldate8, callldate9, callldate10, callldate11, callldate12, callldate13, callldate14, callldate15, callldate16, callldate17, callldate18, callldate19, callldate20, callldate21, callldate22, callldate23, callldate24, callldate25, callldate26, callldate27, callldate28, callldate29, callldate30, callldate31, calltotal, calldate1, calldate2, calldate3, calldate4, calldate5, calldate6, calldate7, calldate8, calldate9, calldate10, calldate11, calldate12, calldate13, calldate14, calldate15, calldate16, calldate17, calldate18, calldate19, calldate20, calldate21, calldate22, calldate23, calldate24, calldate25, calldate26, calldate27, calldate28, calldate29, calldate30, calldate31;

        #endregion fields..

        #region properties..

        /// <summary>
        /// CalllDATE1 to CalllDATE31 expose the callldate fields one to one. Any code that binds by
        /// property name must use the names exactly as spelled, with three l characters.
        /// </summary>
        public string CalllDATE1
        {
            get { return callldate1; }
            set { callldate1 = value; }
        }

        public string CalllDATE2
        {
            get { return callldate2; }
            set { callldate2 = value; }
        }

        public string CalllDATE3
        {
            get { return callldate3; }
            set { callldate3 = value; }
        }

        public string CalllDATE4
        {
            get { return callldate4; }
            set { callldate4 = value; }
        }

        public string CalllDATE5
        {
            get { return callldate5; }
            set { callldate5 = value; }
        }

        public string CalllDATE6
        {
            get { return callldate6; }
            set { callldate6 = value; }
        }

        public string CalllDATE7
        {
            get { return callldate7; }
            set { callldate7 = value; }
        }

        public string CalllDATE8
        {
            get { return callldate8; }
            set { callldate8 = value; }
        }

        public string CalllDATE9
        {
            get { return callldate9; }
            set { callldate9 = value; }
        }

        public string CalllDATE10
        {
            get { return callldate10; }
            set { callldate10 = value; }
        }

        public string CalllDATE11
        {
            get { return callldate11; }
            set { callldate11 = value; }
        }

        public string CalllDATE12
        {
            get { return callldate12; }
            set { callldate12 = value; }
        }

        public string CalllDATE13
        {
            get { return callldate13; }
            set { callldate13 = value; }
        }

        public string CalllDATE14
        {
            get { return callldate14; }
            set { callldate14 = value; }
        }

        public string CalllDATE15
        {
            get { return callldate15; }
            set { callldate15 = value; }
        }

        public string CalllDATE16
        {
            get { return callldate16; }
            set { callldate16 = value; }
        }

        public string CalllDATE17
        {
            get { return callldate17; }
            set { callldate17 = value; }
        }

        public string CalllDATE18
        {
            get { return callldate18; }
            set { callldate18 = value; }
        }

        public string CalllDATE19
        {
            get { return callldate19; }
            set { callldate19 = value; }
        }

        public string CalllDATE20
        {
            get { return callldate20; }
            set { callldate20 = value; }
        }

        public string CalllDATE21
        {
            get { return callldate21; }
            set { callldate21 = value; }
        }

        public string CalllDATE22
        {
            get { return callldate22; }
            set { callldate22 = value; }
        }

        public string CalllDATE23
        {
            get { return callldate23; }
            set { callldate23 = value; }
        }

        public string CalllDATE24
        {
            get { return callldate24; }
            set { callldate24 = value; }
        }

        public string CalllDATE25
        {
            get { return callldate25; }
            set { callldate25 = value; }
        }

        public string CalllDATE26
        {
            get { return callldate26; }
            set { callldate26 = value; }
        }

        public string CalllDATE27
        {
            get { return callldate27; }
            set { callldate27 = value; }
        }

        public string CalllDATE28
        {
            get { return callldate28; }
            set { callldate28 = value; }
        }

        public string CalllDATE29
        {
            get { return callldate29; }
            set { callldate29 = value; }
        }

        public string CalllDATE30
        {
            get { return callldate30; }
            set { callldate30 = value; }
        }

        public string CalllDATE31
        {
            get { return callldate31; }
            set { callldate31 = value; }
        }

        /// <summary>
        /// CallDATE1 to CallDATE31 form a second string set, separate from both CalllDATE1 to
        /// CalllDATE31 and the int DATE1 to DATE31. Writing one of these properties changes only
        /// its own field.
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

        public string CallDATE31
        {
            get { return calldate31; }
            set { calldate31 = value; }
        }

        /// <summary>
        /// Each int hour total below and its Call-prefixed string property further down form an
        /// independent pair. For example, setting TotalWorkedHours to 8 leaves CallTotalWorkedHours
        /// null until it is set as well.
        /// </summary>
        public int TotalWorkedHours
        {
            get { return totalworkedhours; }
            set { totalworkedhours = value; }
        }

        public int TotalPerHours
        {
            get { return totalperhours; }
            set { totalperhours = value; }
        }

        public int TotalOTHours
        {
            get { return totalothours; }
            set { totalothours = value; }
        }

        public int TotalBusHours
        {
            get { return totalbushours; }
            set { totalbushours = value; }
        }

        public int TotalExtraHours
        {
            get { return totalextrahours; }
            set { totalextrahours = value; }
        }

        public int TotalShortHours
        {
            get { return totalshorthours; }
            set { totalshorthours = value; }
        }

        /// <summary>
        /// TotalOTFactorHours is decimal while TotalOTHours is int, so it can hold a fractional
        /// value such as 1.5. Nothing here derives it from TotalOTHours.
        /// </summary>
        public decimal TotalOTFactorHours
        {
            get { return totalotfactorhours; }
            set { totalotfactorhours = value; }
        }
        /// <summary>
        /// Total is a decimal held apart from TTotal and from the string CallTotal, and none of the
        /// three is computed from another.
        /// </summary>
        public decimal Total
        {
          get { return total; }
           set { total = value; }
        }

        /// <summary>
        /// TotalPIHours belongs with the int totals, and its string partner is CallTotalPIHours
        /// just below.
        /// </summary>
        public int TotalPIHours
        {
          get { return totalpihours; }
            set { totalpihours = value; }
        }
        public string CallTotalPIHours
        {
            get { return calltotalpihours; }
            set { calltotalpihours = value; }
        }
        public string CallTotal
        {
            get { return calltotal; }
            set { calltotal = value; }
        }
        public string CallTotalWorkedHours
        {
            get { return calltotalworkedhours; }
            set { calltotalworkedhours = value; }
        }

        public string CallTotalPerHours
        {
            get { return calltotalperhours; }
            set { calltotalperhours = value; }
        }

        public string CallTotalOTHours
        {
            get { return calltotalothours; }
            set { calltotalothours = value; }
        }

        public string CallTotalBusHours
        {
            get { return calltotalbushours; }
            set { calltotalbushours = value; }
        }

        public string CallTotalExtraHours
        {
            get { return calltotalextrahours; }
            set { calltotalextrahours = value; }
        }

        public string CallTotalShortHours
        {
            get { return calltotalshorthours; }
            set { calltotalshorthours = value; }
        }

        public string CallTotalOTFactorHours
        {
            get { return calltotalotfactorhours; }
            set { calltotalotfactorhours = value; }
        }
        /// <summary>
        /// Both the numeric EmployeeId and the string EmployeeCode are stored, and nothing checks
        /// that they refer to the same employee.
        /// </summary>
        public int EmployeeId
        {
            get { return employeeid; }
            set { employeeid = value; }
        }
        public string EmployeeCode
        {
            get { return employeecode; }
            set { employeecode = value; }
        }
        public string EmployeeName
        {
            get { return employeename; }
            set { employeename = value; }
        }

        /// <summary>
        /// Sex accepts any string, including null or empty, with no fixed set of values enforced.
        /// </summary>
        public string Sex
        {
            get { return sex; }
            set { sex = value; }
        }

        public string GcmName
        {
            get { return gcmname; }
            set { gcmname = value; }
        }

        public string LeaveCode
        {
            get { return leavecode; }
            set { leavecode = value; }
        }

        public string LeaveName
        {
            get { return leavename; }
            set { leavename = value; }
        }
        /// <summary>
        /// Daytype holds a single byte for the whole record, unlike the 31 per-day slots that
        /// follow.
        /// </summary>
        public byte Daytype
        {
            get { return daytype; }
            set { daytype = value; }
        }

        /// <summary>
        /// DATE1 to DATE31 map to date1 to date31, so property DATEN is day slot N. There is no
        /// array or indexer, so code that loops over the days must reach each slot by name or
        /// through reflection.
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

        public int DATE31
        {
            get { return date31; }
            set { date31 = value; }
        }

        /// <summary>
        /// DayOfDate1 to DayOfDate31 use the same slot numbering as DATE1 to DATE31.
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

        public string DayOfDate31
        {
            get { return dayofdate31; }
            set { dayofdate31 = value; }
        }

        /// <summary>
        /// TPP through TTotal expose the t-prefixed decimals with no rounding or scale applied on
        /// get or set.
        /// </summary>
        public decimal TPP
        {
            get { return tpp; }
            set { tpp = value; }
        }

        public decimal TWO
        {
            get { return two; }
            set { two = value; }
        }

        public decimal TOH
        {
            get { return toh; }
            set { toh = value; }
        }

        public decimal TLeave
        {
            get { return tleave; }
            set { tleave = value; }
        }

        public decimal TAbsent
        {
            get { return tabsent; }
            set { tabsent = value; }
        }

        public decimal THoliday
        {
            get { return tholiday; }
            set { tholiday = value; }
        }

        public decimal TTotal
        {
            get { return ttotal; }
            set { ttotal = value; }
        }

        /// <summary>
        /// EmployeeESINumber and EmployeePFNumber are strings, so leading zeros and non-digit
        /// characters are kept exactly as assigned.
        /// </summary>
        public string EmployeeESINumber
        {
            get { return employeeesinumber; }
            set { employeeesinumber = value; }
        }

        public string EmployeePFNumber
        {
            get { return employeepfnumber; }
            set { employeepfnumber = value; }
        }

        /// <summary>
        /// DateTime is a value type, so an unset EmployeeDateOfBirth reads as DateTime.MinValue
        /// rather than null.
        /// </summary>
        public DateTime EmployeeDateOfBirth
        {
            get { return employeedateofbirth; }
            set { employeedateofbirth = value; }
        }

        public DateTime PFJoinDate
        {
            get { return pfjoindate; }
            set { pfjoindate = value; }
        }
        /// <summary>
        /// designationid starts at -1 rather than 0, so code that treats 0 as unset will see -1 on
        /// a fresh instance. The setter accepts any id, including 0.
        /// </summary>
        private int designationid=-1;

        public int DesignationId
        {
            get { return designationid; }
            set { designationid = value; }
        }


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
        /// departmentid also starts at -1, and DepartmentCode and DepartmentName below are free
        /// strings that are not tied to it.
        /// </summary>
        private int departmentid=-1;

        public int DepartmentId
        {
            get { return departmentid; }
            set { departmentid = value; }
        }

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
        /// These leave figures are auto-properties that start at 0. Balance and LeaveBalance are
        /// two separate values, and neither is worked out from Opening, AllotedLeave and
        /// TakenLeave. With Opening 10, AllotedLeave 5 and TakenLeave 3, both still read 0 until a
        /// caller sets them.
        /// </summary>
        public decimal Opening { get; set; }
        public decimal AllotedLeave { get; set; }
        public decimal TakenLeave { get; set; }
        public decimal LeaveBalance { get; set; }
        public decimal Balance { get; set; }
        /// <summary>
        /// LeaveType is an int with no range check.
        /// </summary>
        public int LeaveType { get; set; }

        #endregion properties..
    }
}
