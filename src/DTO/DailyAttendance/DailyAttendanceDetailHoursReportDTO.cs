/*
 * Holds one flat record of values: each piece of data sits in a private field, and a property
 * exposes it with a getter that returns the field and a setter that stores the incoming value
 * unchanged. There is no validation, conversion, rounding or cross-field logic anywhere in the
 * class. Most members come in runs of 31 numbered slots, and several int runs have a string run
 * with the same index (DATE1 and CallDATE1, OTHours1 and CallOTHours1). Nothing here fills,
 * derives or synchronises one slot or total from another, so whoever populates an instance must
 * keep related values consistent. Fields start at language defaults (0, null, DateTime.MinValue),
 * except DesignationId and DepartmentId, which start at -1, and properties can be set and read in
 * any order.
 */
using Evrenia.DevadminDAL.DTO.Base;

namespace Evrenia.PayrollDAL.DTO.DailyAttendance
{
  /// <summary>
  /// Derives from ReportPaginationDTO, which the using directive above brings in, so an instance
  /// also carries whatever members that base type defines. No constructor is declared, so the
  /// compiler supplies a public parameterless one; it runs the field initializers that put -1 into
  /// designationid and departmentid, and those are the only non-default starting values. Because
  /// the class is public, has a parameterless constructor and has public setters on every property,
  /// reflection-based mappers and serializers can create and fill it. The class is not sealed, so a
  /// subclass can add further members on top of these.
  /// </summary>
  public  class DailyAttendanceDetailHoursReportDTO :ReportPaginationDTO
    {
        /// <summary>
        /// Backing field for OUCode. It starts as null and keeps whatever string is assigned,
        /// including an empty string, which is a different value from null.
        /// </summary>
        private string oucode;

        /// <summary>
        /// Stores the code exactly as given, with no trimming or case folding, so "A1" and "a1 "
        /// are kept as two different values. Whoever compares codes taken from this property must
        /// normalise them first if that matters.
        /// </summary>
        public string OUCode
        {
            get { return oucode; }
            set { oucode = value; }
        }
        /// <summary>
        /// Backing field for OUName; like oucode it starts as null.
        /// </summary>
        private string ouname;

        /// <summary>
        /// Kept separately from OUCode. Setting one never changes the other, so a code and a name
        /// on the same instance can disagree unless the caller sets both from the same source.
        /// </summary>
        public string OUName
        {
            get { return ouname; }
            set { ouname = value; }
        }
        /// <summary>
        /// Starts at 0. Unlike designationid and departmentid it has no -1 initializer, so an id
        /// that was never assigned cannot be told apart from one that was assigned 0.
        /// </summary>
        private int employeeid;

        /// <summary>
        /// Accepts any int, including 0 and negative values. No lookup or existence check happens
        /// when it is set.
        /// </summary>
        public int EmployeeId
        {
            get { return employeeid; }
            set { employeeid = value; }
        }
        private string employeecode;

        /// <summary>
        /// A string held apart from the numeric EmployeeId. Nothing here checks that the two
        /// identify the same record, so a caller that changes one must update the other itself.
        /// </summary>
        public string EmployeeCode
        {
            get { return employeecode; }
            set { employeecode = value; }
        }
        private string employeename;

        /// <summary>
        /// Null until assigned. Any code that formats or concatenates it has to allow for null,
        /// because the class supplies no fallback text.
        /// </summary>
        public string EmployeeName
        {
            get { return employeename; }
            set { employeename = value; }
        }
        private string gcmname;

        /// <summary>
        /// A plain string slot with no matching code or id member in this class. It starts as null
        /// and is stored exactly as given.
        /// </summary>
        public string GcmName
        {
            get { return gcmname; }
            set { gcmname = value; }
        }
        private string leavecode;

        /// <summary>
        /// A single-valued string that is separate from the numbered Leave1..Leave31 and
        /// PLeave1..PLeave31 runs and from the decimal Leave property. Assigning it does not touch
        /// any of those.
        /// </summary>
        public string LeaveCode
        {
            get { return leavecode; }
            set { leavecode = value; }
        }
        private string leavename;

        /// <summary>
        /// Independent of LeaveCode. A name can be set without a code and the reverse, and nothing
        /// checks that they belong together.
        /// </summary>
        public string LeaveName
        {
            get { return leavename; }
            set { leavename = value; }
        }
        /// <summary>
        /// Backing field for EmployeeESINumber. Because it is a string, any leading zeros and
        /// non-digit characters in the value are kept as given.
        /// </summary>
        private string employeeesinumber;

        /// <summary>
        /// Has no link to the int ESI property near the end of the class. The two have separate
        /// fields, and setting one leaves the other unchanged.
        /// </summary>
        public string EmployeeESINumber
        {
            get { return employeeesinumber; }
            set { employeeesinumber = value; }
        }
        private string employeepfnumber;

        /// <summary>
        /// Stored as a string with the same as-given handling as EmployeeESINumber. It starts as
        /// null, and no format or length is checked.
        /// </summary>
        public string EmployeePFNumber
        {
            get { return employeepfnumber; }
            set { employeepfnumber = value; }
        }
        /// <summary>
        /// A non-nullable DateTime, so an unset value reads back as DateTime.MinValue rather than
        /// null. A consumer that needs to show "unknown" must compare against DateTime.MinValue.
        /// </summary>
        private System.DateTime employeedateofbirth;

        /// <summary>
        /// Stores the whole DateTime value, time-of-day and Kind included. Two values for the same
        /// calendar day with different times therefore compare as unequal.
        /// </summary>
        public System.DateTime EmployeeDateOfBirth
        {
            get { return employeedateofbirth; }
            set { employeedateofbirth = value; }
        }
        /// <summary>
        /// The -1 initializer marks "not assigned" and is different from a valid id of 0. A test
        /// for "has a designation" should therefore compare with -1, not 0. Nothing resets the
        /// field, so an instance that is reused must be set back to -1 by the caller.
        /// </summary>
        private int designationid = -1;

        /// <summary>
        /// The setter accepts -1 or any other int without checks. Assigning -1 explicitly gives the
        /// same state as a fresh instance.
        /// </summary>
        public int DesignationId
        {
            get { return designationid; }
            set { designationid = value; }
        }
        private string designationcode;

        /// <summary>
        /// Not linked to DesignationId. DesignationId can still be -1 while a code is present, and
        /// a consumer must not assume that one implies the other.
        /// </summary>
        public string DesignationCode
        {
            get { return designationcode; }
            set { designationcode = value; }
        }
        private string designationname;

        /// <summary>
        /// Third independent designation value next to DesignationId and DesignationCode. It starts
        /// as null and is stored exactly as given.
        /// </summary>
        public string DesignationName
        {
            get { return designationname; }
            set { designationname = value; }
        }
        private string employeefathername;

        /// <summary>
        /// A free-text string that starts as null. No length or content rules are applied.
        /// </summary>
        public string EmployeeFatherName
        {
            get { return employeefathername; }
            set { employeefathername = value; }
        }
        /// <summary>
        /// Uses the same -1 "not assigned" initializer as designationid, so a check for a missing
        /// department should compare with -1, not 0.
        /// </summary>
        private int departmentid = -1;

        /// <summary>
        /// Accepts any int. Like DesignationId it is not cross-checked against DepartmentCode or
        /// DepartmentName.
        /// </summary>
        public int DepartmentId
        {
            get { return departmentid; }
            set { departmentid = value; }
        }
        private string departmentcode;

        /// <summary>
        /// Set independently of DepartmentId. A code can be present while the id still reads -1.
        /// </summary>
        public string DepartmentCode
        {
            get { return departmentcode; }
            set { departmentcode = value; }
        }
        private string departmentname;

        /// <summary>
        /// Stored exactly as given. Changing it leaves DepartmentCode and DepartmentId unchanged.
        /// </summary>
        public string DepartmentName
        {
            get { return departmentname; }
            set { departmentname = value; }
        }
        /// <summary>
        /// A byte holds only 0 to 255. Assigning an int needs an explicit cast; in an unchecked
        /// context that cast keeps the low 8 bits, so (byte)257 stores 1, while in a checked
        /// context it throws OverflowException.
        /// </summary>
        private byte daytype;

        /// <summary>
        /// One value for the whole instance. None of the numbered runs below has a per-slot
        /// counterpart of this field, and setting it changes nothing else.
        /// </summary>
        public byte Daytype
        {
            get { return daytype; }
            set { daytype = value; }
        }
        /// <summary>
        /// First of the int slots DATE1..DATE31. They are 31 separate fields rather than an array,
        /// so code that walks them must name each property or use reflection on the numeric suffix.
        /// A slot that is never written reads 0.
        /// </summary>
        private int date1;

        /// <summary>
        /// CallDATE1 is the string slot with the same index. Nothing in this class converts this
        /// int into that string, so the two can disagree: for example, DATE1 = 5 with CallDATE1
        /// still null.
        /// </summary>
        public int DATE1
        {
            get { return date1; }
            set { date1 = value; }
        }
        private int date2;

        public int DATE2
        {
            get { return date2; }
            set { date2 = value; }
        }
        private int date3;

        public int DATE3
        {
            get { return date3; }
            set { date3 = value; }
        }
        private int date4;

        public int DATE4
        {
            get { return date4; }
            set { date4 = value; }
        }
        private int date5;

        public int DATE5
        {
            get { return date5; }
            set { date5 = value; }
        }
        private int date6;

        public int DATE6
        {
            get { return date6; }
            set { date6 = value; }
        }
        private int date7;

        public int DATE7
        {
            get { return date7; }
            set { date7 = value; }
        }
        private int date8;

        public int DATE8
        {
            get { return date8; }
            set { date8 = value; }
        }
        private int date9;

        public int DATE9
        {
            get { return date9; }
            set { date9 = value; }
        }
        /// <summary>
        /// Backing field for the tenth DATE slot. From here on the suffix has two digits, which
        /// matters to any code that builds property names by concatenating "DATE" and an index.
        /// </summary>
        private int date10;

        /// <summary>
        /// Under ordinal string sorting "DATE10" comes before "DATE2", so sorting reflected
        /// property names gives DATE1, DATE10, DATE11 … DATE19, DATE2, DATE20. A consumer that
        /// needs slot order must parse the numeric suffix rather than sort by name.
        /// </summary>
        public int DATE10
        {
            get { return date10; }
            set { date10 = value; }
        }
        private int date11;

        public int DATE11
        {
            get { return date11; }
            set { date11 = value; }
        }
        private int date12;

        public int DATE12
        {
            get { return date12; }
            set { date12 = value; }
        }
        private int date13;

        public int DATE13
        {
            get { return date13; }
            set { date13 = value; }
        }
        private int date14;

        public int DATE14
        {
            get { return date14; }
            set { date14 = value; }
        }
        private int date15;

        public int DATE15
        {
            get { return date15; }
            set { date15 = value; }
        }
        private int date16;

        public int DATE16
        {
            get { return date16; }
            set { date16 = value; }
        }
        private int date17;

        public int DATE17
        {
            get { return date17; }
            set { date17 = value; }
        }
        private int date18;

        public int DATE18
        {
            get { return date18; }
            set { date18 = value; }
        }
        private int date19;

        public int DATE19
        {
            get { return date19; }
            set { date19 = value; }
        }
        private int date20;

        public int DATE20
        {
            get { return date20; }
            set { date20 = value; }
        }
        private int date21;

        public int DATE21
        {
            get { return date21; }
            set { date21 = value; }
        }
        private int date22;

        public int DATE22
        {
            get { return date22; }
            set { date22 = value; }
        }
        private int date23;

        public int DATE23
        {
            get { return date23; }
            set { date23 = value; }
        }
        private int date24;

        public int DATE24
        {
            get { return date24; }
            set { date24 = value; }
        }
        private int date25;

        public int DATE25
        {
            get { return date25; }
            set { date25 = value; }
        }
        private int date26;

        public int DATE26
        {
            get { return date26; }
            set { date26 = value; }
        }
        private int date27;

        public int DATE27
        {
            get { return date27; }
            set { date27 = value; }
        }
        private int date28;

        public int DATE28
        {
            get { return date28; }
            set { date28 = value; }
        }
        private int date29;

        public int DATE29
        {
            get { return date29; }
            set { date29 = value; }
        }
        private int date30;

        public int DATE30
        {
            get { return date30; }
            set { date30 = value; }
        }
        /// <summary>
        /// Backing field for the last DATE slot. There is no slot 32, so a loop over this run must
        /// stop at 31 inclusive.
        /// </summary>
        private int date31;

        /// <summary>
        /// Slots beyond those a caller fills keep their defaults. For example, if only 1 to 30 are
        /// written, DATE31 reads 0 and CallDATE31 reads null.
        /// </summary>
        public int DATE31
        {
            get { return date31; }
            set { date31 = value; }
        }
        /// <summary>
        /// Starts the string run DayOfDate1..DayOfDate31. No format is enforced, and no code here
        /// derives these values from the DATE slots or from any DateTime, so they can be out of
        /// step with the int slots.
        /// </summary>
        private string dayofdate1;

        /// <summary>
        /// Null until assigned. An empty string and null are stored as two different values.
        /// </summary>
        public string DayOfDate1
        {
            get { return dayofdate1; }
            set { dayofdate1 = value; }
        }
        private string dayofdate2;

        public string DayOfDate2
        {
            get { return dayofdate2; }
            set { dayofdate2 = value; }
        }
        private string dayofdate3;

        public string DayOfDate3
        {
            get { return dayofdate3; }
            set { dayofdate3 = value; }
        }
        private string dayofdate4;

        public string DayOfDate4
        {
            get { return dayofdate4; }
            set { dayofdate4 = value; }
        }
        private string dayofdate5;

        public string DayOfDate5
        {
            get { return dayofdate5; }
            set { dayofdate5 = value; }
        }
        private string dayofdate6;

        public string DayOfDate6
        {
            get { return dayofdate6; }
            set { dayofdate6 = value; }
        }
        private string dayofdate7;

        public string DayOfDate7
        {
            get { return dayofdate7; }
            set { dayofdate7 = value; }
        }
        private string dayofdate8;

        public string DayOfDate8
        {
            get { return dayofdate8; }
            set { dayofdate8 = value; }
        }
        private string dayofdate9;

        public string DayOfDate9
        {
            get { return dayofdate9; }
            set { dayofdate9 = value; }
        }
        private string dayofdate10;

        public string DayOfDate10
        {
            get { return dayofdate10; }
            set { dayofdate10 = value; }
        }
        private string dayofdate11;

        public string DayOfDate11
        {
            get { return dayofdate11; }
            set { dayofdate11 = value; }
        }
        private string dayofdate12;

        public string DayOfDate12
        {
            get { return dayofdate12; }
            set { dayofdate12 = value; }
        }
        private string dayofdate13;

        public string DayOfDate13
        {
            get { return dayofdate13; }
            set { dayofdate13 = value; }
        }
        private string dayofdate14;

        public string DayOfDate14
        {
            get { return dayofdate14; }
            set { dayofdate14 = value; }
        }
        private string dayofdate15;

        public string DayOfDate15
        {
            get { return dayofdate15; }
            set { dayofdate15 = value; }
        }
        private string dayofdate16;

        public string DayOfDate16
        {
            get { return dayofdate16; }
            set { dayofdate16 = value; }
        }
        private string dayofdate17;

        public string DayOfDate17
        {
            get { return dayofdate17; }
            set { dayofdate17 = value; }
        }
        private string dayofdate18;

        public string DayOfDate18
        {
            get { return dayofdate18; }
            set { dayofdate18 = value; }
        }
        private string dayofdate19;

        public string DayOfDate19
        {
            get { return dayofdate19; }
            set { dayofdate19 = value; }
        }
        private string dayofdate20;

        public string DayOfDate20
        {
            get { return dayofdate20; }
            set { dayofdate20 = value; }
        }
        private string dayofdate21;

        public string DayOfDate21
        {
            get { return dayofdate21; }
            set { dayofdate21 = value; }
        }
        private string dayofdate22;

        public string DayOfDate22
        {
            get { return dayofdate22; }
            set { dayofdate22 = value; }
        }
        private string dayofdate23;

        public string DayOfDate23
        {
            get { return dayofdate23; }
            set { dayofdate23 = value; }
        }
        private string dayofdate24;

        public string DayOfDate24
        {
            get { return dayofdate24; }
            set { dayofdate24 = value; }
        }
        private string dayofdate25;

        public string DayOfDate25
        {
            get { return dayofdate25; }
            set { dayofdate25 = value; }
        }
        private string dayofdate26;

        public string DayOfDate26
        {
            get { return dayofdate26; }
            set { dayofdate26 = value; }
        }
        private string dayofdate27;

        public string DayOfDate27
        {
            get { return dayofdate27; }
            set { dayofdate27 = value; }
        }
        private string dayofdate28;

        public string DayOfDate28
        {
            get { return dayofdate28; }
            set { dayofdate28 = value; }
        }
        private string dayofdate29;

        public string DayOfDate29
        {
            get { return dayofdate29; }
            set { dayofdate29 = value; }
        }
        private string dayofdate30;

        public string DayOfDate30
        {
            get { return dayofdate30; }
            set { dayofdate30 = value; }
        }
        /// <summary>
        /// Last DayOfDate slot. Like the others it has no link to DATE31 or CallDATE31.
        /// </summary>
        private string dayofdate31;

        public string DayOfDate31
        {
            get { return dayofdate31; }
            set { dayofdate31 = value; }
        }
        /// <summary>
        /// Starts the decimal totals. Totals are decimal while the per-slot values are int, so a
        /// total can hold a fraction such as 0.5 that no int slot can. No property here sums a run
        /// into a total, so setting DATE1 to 5 leaves every total unchanged.
        /// </summary>
        private decimal tpp;

        /// <summary>
        /// Stored as assigned, with no rounding. A value such as 12.25m reads back as 12.25m.
        /// </summary>
        public decimal TPP
        {
            get { return tpp; }
            set { tpp = value; }
        }
        private decimal two;

        /// <summary>
        /// An independent decimal. Assigning it changes neither TTotal nor any other total.
        /// </summary>
        public decimal TWO
        {
            get { return two; }
            set { two = value; }
        }
        private decimal toh;

        /// <summary>
        /// An independent decimal that starts at 0m. No property here computes it.
        /// </summary>
        public decimal TOH
        {
            get { return toh; }
            set { toh = value; }
        }
        private decimal tleave;

        /// <summary>
        /// Decimal total kept apart from the decimal Leave property further down and from the
        /// Leave1..Leave31 strings. None of them updates this field.
        /// </summary>
        public decimal TLeave
        {
            get { return tleave; }
            set { tleave = value; }
        }
        private decimal tabsent;

        /// <summary>
        /// Not linked to the Absent property further down. The two have separate fields and can
        /// hold different numbers.
        /// </summary>
        public decimal TAbsent
        {
            get { return tabsent; }
            set { tabsent = value; }
        }
        private decimal tholiday;

        /// <summary>
        /// Separate from the Holiday and PreTypeHoliday properties further down. Setting any one of
        /// these three leaves the other two unchanged.
        /// </summary>
        public decimal THoliday
        {
            get { return tholiday; }
            set { tholiday = value; }
        }
        /// <summary>
        /// Backing field for TTotal. It starts at 0m and nothing in the class writes it except the
        /// TTotal setter.
        /// </summary>
        private decimal ttotal;

        /// <summary>
        /// TTotal is stored, not derived. It is not the sum of TPP, TWO, TOH, TLeave, TAbsent and
        /// THoliday: after setting TPP = 20 and TAbsent = 2 it still reads 0 until assigned. After
        /// changing any component, the caller must reassign it if it should match.
        /// </summary>
        public decimal TTotal
        {
            get { return ttotal; }
            set { ttotal = value; }
        }
        /// <summary>
        /// First of several int hour totals. An int cannot hold fractions, so assigning a decimal
        /// such as 7.9m needs an explicit cast, which truncates toward zero and stores 7.
        /// </summary>
        private int totalinhours;

        /// <summary>
        /// The string CallTotalInHours is set separately. The class never formats this int into
        /// that string.
        /// </summary>
        public int TotalInHours
        {
            get { return totalinhours; }
            set { totalinhours = value; }
        }
        private int totalouthours;

        /// <summary>
        /// An independent int. Its string counterpart CallTotalOutHours uses a backing field
        /// declared in the block further down.
        /// </summary>
        public int TotalOutHours
        {
            get { return totalouthours; }
            set { totalouthours = value; }
        }
        private int totallateinhours;

        /// <summary>
        /// Not computed from the LateIn1..LateIn31 slots. Filling those slots leaves this total at
        /// whatever it was last set to, which is 0 by default.
        /// </summary>
        public int TotalLateInHours
        {
            get { return totallateinhours; }
            set { totallateinhours = value; }
        }
        private int totalothours;

        /// <summary>
        /// Not the sum of OTHours1..OTHours31: setting OTHours1 = 3 and OTHours2 = 4 leaves this at
        /// 0, not 7, until the caller assigns it.
        /// </summary>
        public int TotalOTHours
        {
            get { return totalothours; }
            set { totalothours = value; }
        }
        private int totalearlyouthours;

        /// <summary>
        /// Not derived from the EarlyOut1..EarlyOut31 slots. The caller assigns it explicitly.
        /// </summary>
        public int TotalEarlyOutHours
        {
            get { return totalearlyouthours; }
            set { totalearlyouthours = value; }
        }
        /// <summary>
        /// Unlike the int totals around it, this one is decimal, so it can keep a value such as
        /// 12.5. Arithmetic that mixes it with the int totals converts the ints to decimal.
        /// </summary>
        private decimal totalotfactorhours;

        /// <summary>
        /// Stored exactly as assigned. Nothing ties it to TotalOTHours, so the two can be set to
        /// unrelated values.
        /// </summary>
        public decimal TotalOTFactorHours
        {
            get { return totalotfactorhours; }
            set { totalotfactorhours = value; }
        }
        private int totalpihours;

        /// <summary>
        /// An int total that is independent of the PIDATE and TotalOTPI runs. Filling those runs
        /// does not change it.
        /// </summary>
        public int TotalPIHours
        {
            get { return totalpihours; }
            set { totalpihours = value; }
        }
        private int totalpreviousintime;

        /// <summary>
        /// Int total with a string counterpart, CallTotalPreviousINTime. It is not computed from
        /// PREVIOUSINTIME1..PREVIOUSINTIME31.
        /// </summary>
        public int TotalPreviousINTime
        {
            get { return totalpreviousintime; }
            set { totalpreviousintime = value; }
        }
        private int totalpreviousouttime;

        /// <summary>
        /// Int total that is not derived from the PREVIOUSOUTTIME slots. Its string form is the
        /// separately stored CallTotalPreviousOUTTime.
        /// </summary>
        public int TotalPreviousOUTTime
        {
            get { return totalpreviousouttime; }
            set { totalpreviousouttime = value; }
        }
        private string calltotalpihours;

        /// <summary>
        /// The string counterpart of TotalPIHours. It can hold any text format, and the class
        /// neither parses it into nor formats it from the int.
        /// </summary>
        public string CallTotalPIHours
        {
            get { return calltotalpihours; }
            set { calltotalpihours = value; }
        }
        private string calltotalinhours;

        /// <summary>
        /// Independent of TotalInHours. If a caller updates the int and not this string, a report
        /// that reads both will show two different figures.
        /// </summary>
        public string CallTotalInHours
        {
            get { return calltotalinhours; }
            set { calltotalinhours = value; }
        }
        /// <summary>
        /// These backing fields are declared together, but their properties come after
        /// CallTotalPreviousOUTTime. Field order within a class has no effect on behaviour, so when
        /// looking for the field behind one of those properties, look here rather than next to the
        /// property.
        /// </summary>
        private string calltotalouthours;
        private string calltotallateinhours;
        private string calltotalothours;
        private string calltotalearlyouthours;
        private string calltotalotfactorhours;
        private string calltotalpreviousintime;

        /// <summary>
        /// Returns calltotalpreviousintime, which is declared directly above; the block of five
        /// fields before it belongs to properties further down.
        /// </summary>
        public string CallTotalPreviousINTime
        {
            get { return calltotalpreviousintime; }
            set { calltotalpreviousintime = value; }
        }
        private string calltotalpreviousouttime;

        /// <summary>
        /// The string form of TotalPreviousOUTTime. It is stored separately, with no conversion
        /// between the two.
        /// </summary>
        public string CallTotalPreviousOUTTime
        {
            get { return calltotalpreviousouttime; }
            set { calltotalpreviousouttime = value; }
        }

        /// <summary>
        /// Reads calltotalouthours from the earlier block of declarations, not from a field beside
        /// this property.
        /// </summary>
        public string CallTotalOutHours
        {
            get { return calltotalouthours; }
            set { calltotalouthours = value; }
        }

        /// <summary>
        /// Backed by calltotalothours from the same earlier block. It has no link to the int
        /// TotalOTHours.
        /// </summary>
        public string CallTotalOTHours
        {
            get { return calltotalothours; }
            set { calltotalothours = value; }
        }
        /// <summary>
        /// Backed by calltotallateinhours from the earlier block. It is independent of
        /// TotalLateInHours and of CallTotalPreLateInHours further down.
        /// </summary>
        public string CallTotalLateInHours
        {
            get { return calltotallateinhours; }
            set { calltotallateinhours = value; }
        }

        /// <summary>
        /// Backed by calltotalearlyouthours from the earlier block. It is independent of
        /// TotalEarlyOutHours and CallTotalPreEarlyOutHours.
        /// </summary>
        public string CallTotalEarlyOutHours
        {
            get { return calltotalearlyouthours; }
            set { calltotalearlyouthours = value; }
        }

        /// <summary>
        /// Backed by calltotalotfactorhours from the earlier block. It is the string counterpart of
        /// the decimal TotalOTFactorHours, and nothing converts one into the other.
        /// </summary>
        public string CallTotalOTFactorHours
        {
            get { return calltotalotfactorhours; }
            set { calltotalotfactorhours = value; }
        }
        /// <summary>
        /// Starts the string run CallDATE1..CallDATE31. A null here does not imply that the DATE
        /// slot with the same index is 0, nor the reverse, because each slot is set on its own.
        /// </summary>
        private string calldate1;

        /// <summary>
        /// Stores any text, including an empty string. Code that displays this run should not
        /// assume a fixed width or format.
        /// </summary>
        public string CallDATE1
        {
            get { return calldate1; }
            set { calldate1 = value; }
        }
        private string calldate2;

        public string CallDATE2
        {
            get { return calldate2; }
            set { calldate2 = value; }
        }
        private string calldate3;

        public string CallDATE3
        {
            get { return calldate3; }
            set { calldate3 = value; }
        }
        private string calldate4;

        public string CallDATE4
        {
            get { return calldate4; }
            set { calldate4 = value; }
        }
        private string calldate5;

        public string CallDATE5
        {
            get { return calldate5; }
            set { calldate5 = value; }
        }
        private string calldate6;

        public string CallDATE6
        {
            get { return calldate6; }
            set { calldate6 = value; }
        }
        private string calldate7;

        public string CallDATE7
        {
            get { return calldate7; }
            set { calldate7 = value; }
        }
        private string calldate8;

        public string CallDATE8
        {
            get { return calldate8; }
            set { calldate8 = value; }
        }
        private string calldate9;

        public string CallDATE9
        {
            get { return calldate9; }
            set { calldate9 = value; }
        }
        private string calldate10;

        public string CallDATE10
        {
            get { return calldate10; }
            set { calldate10 = value; }
        }
        private string calldate11;

        public string CallDATE11
        {
            get { return calldate11; }
            set { calldate11 = value; }
        }
        private string calldate12;

        public string CallDATE12
        {
            get { return calldate12; }
            set { calldate12 = value; }
        }
        private string calldate13;

        public string CallDATE13
        {
            get { return calldate13; }
            set { calldate13 = value; }
        }
        private string calldate14;

        public string CallDATE14
        {
            get { return calldate14; }
            set { calldate14 = value; }
        }
        private string calldate15;

        public string CallDATE15
        {
            get { return calldate15; }
            set { calldate15 = value; }
        }
        private string calldate16;

        public string CallDATE16
        {
            get { return calldate16; }
            set { calldate16 = value; }
        }
        private string calldate17;

        public string CallDATE17
        {
            get { return calldate17; }
            set { calldate17 = value; }
        }
        private string calldate18;

        public string CallDATE18
        {
            get { return calldate18; }
            set { calldate18 = value; }
        }
        private string calldate19;

        public string CallDATE19
        {
            get { return calldate19; }
            set { calldate19 = value; }
        }
        private string calldate20;

        public string CallDATE20
        {
            get { return calldate20; }
            set { calldate20 = value; }
        }
        private string calldate21;

        public string CallDATE21
        {
            get { return calldate21; }
            set { calldate21 = value; }
        }
        private string calldate22;

        public string CallDATE22
        {
            get { return calldate22; }
            set { calldate22 = value; }
        }
        private string calldate23;

        public string CallDATE23
        {
            get { return calldate23; }
            set { calldate23 = value; }
        }
        private string calldate24;

        public string CallDATE24
        {
            get { return calldate24; }
            set { calldate24 = value; }
        }
        private string calldate25;

        public string CallDATE25
        {
            get { return calldate25; }
            set { calldate25 = value; }
        }
        private string calldate26;

        public string CallDATE26
        {
            get { return calldate26; }
            set { calldate26 = value; }
        }
        private string calldate27;

        public string CallDATE27
        {
            get { return calldate27; }
            set { calldate27 = value; }
        }
        private string calldate28;

        public string CallDATE28
        {
            get { return calldate28; }
            set { calldate28 = value; }
        }
        private string calldate29;

        public string CallDATE29
        {
            get { return calldate29; }
            set { calldate29 = value; }
        }
        private string calldate30;

        public string CallDATE30
        {
            get { return calldate30; }
            set { calldate30 = value; }
        }
        private string calldate31;

        /// <summary>
        /// Last CallDATE slot. Slots a caller leaves unwritten stay null.
        /// </summary>
        public string CallDATE31
        {
            get { return calldate31; }
            set { calldate31 = value; }
        }
        private string calltotal;

        /// <summary>
        /// Starts the int run PIDATE1..PIDATE31. As in every int run, an unwritten slot reads 0, so
        /// 0 alone cannot signal "missing".
        /// </summary>
        private int pidate1;

        /// <summary>
        /// Accepts any int, including negative values. No range check is tied to the index.
        /// </summary>
        public int PIDATE1
        {
            get { return pidate1; }
            set { pidate1 = value; }
        }
        private int pidate2;

        public int PIDATE2
        {
            get { return pidate2; }
            set { pidate2 = value; }
        }
        private int pidate3;

        public int PIDATE3
        {
            get { return pidate3; }
            set { pidate3 = value; }
        }
        private int pidate4;

        public int PIDATE4
        {
            get { return pidate4; }
            set { pidate4 = value; }
        }
        private int pidate5;

        public int PIDATE5
        {
            get { return pidate5; }
            set { pidate5 = value; }
        }
        private int pidate6;

        public int PIDATE6
        {
            get { return pidate6; }
            set { pidate6 = value; }
        }
        private int pidate7;

        public int PIDATE7
        {
            get { return pidate7; }
            set { pidate7 = value; }
        }
        private int pidate8;

        public int PIDATE8
        {
            get { return pidate8; }
            set { pidate8 = value; }
        }
        private int pidate9;

        public int PIDATE9
        {
            get { return pidate9; }
            set { pidate9 = value; }
        }
        private int pidate10;

        public int PIDATE10
        {
            get { return pidate10; }
            set { pidate10 = value; }
        }
        private int pidate11;

        public int PIDATE11
        {
            get { return pidate11; }
            set { pidate11 = value; }
        }
        private int pidate12;

        public int PIDATE12
        {
            get { return pidate12; }
            set { pidate12 = value; }
        }
        private int pidate13;

        public int PIDATE13
        {
            get { return pidate13; }
            set { pidate13 = value; }
        }
        private int pidate14;

        public int PIDATE14
        {
            get { return pidate14; }
            set { pidate14 = value; }
        }
        private int pidate15;

        public int PIDATE15
        {
            get { return pidate15; }
            set { pidate15 = value; }
        }
        private int pidate16;

        public int PIDATE16
        {
            get { return pidate16; }
            set { pidate16 = value; }
        }
        private int pidate17;

        public int PIDATE17
        {
            get { return pidate17; }
            set { pidate17 = value; }
        }
        private int pidate18;

        public int PIDATE18
        {
            get { return pidate18; }
            set { pidate18 = value; }
        }
        private int pidate19;

        public int PIDATE19
        {
            get { return pidate19; }
            set { pidate19 = value; }
        }
        private int pidate20;

        public int PIDATE20
        {
            get { return pidate20; }
            set { pidate20 = value; }
        }
        private int pidate21;

        public int PIDATE21
        {
            get { return pidate21; }
            set { pidate21 = value; }
        }
        private int pidate22;

        public int PIDATE22
        {
            get { return pidate22; }
            set { pidate22 = value; }
        }
        private int pidate23;

        public int PIDATE23
        {
            get { return pidate23; }
            set { pidate23 = value; }
        }
        private int pidate24;

        public int PIDATE24
        {
            get { return pidate24; }
            set { pidate24 = value; }
        }
        private int pidate25;

        public int PIDATE25
        {
            get { return pidate25; }
            set { pidate25 = value; }
        }
        private int pidate26;

        public int PIDATE26
        {
            get { return pidate26; }
            set { pidate26 = value; }
        }
        private int pidate27;

        public int PIDATE27
        {
            get { return pidate27; }
            set { pidate27 = value; }
        }
        private int pidate28;

        public int PIDATE28
        {
            get { return pidate28; }
            set { pidate28 = value; }
        }
        private int pidate29;

        public int PIDATE29
        {
            get { return pidate29; }
            set { pidate29 = value; }
        }
        private int pidate30;

        public int PIDATE30
        {
            get { return pidate30; }
            set { pidate30 = value; }
        }
        /// <summary>
        /// Backing field for the last PIDATE slot; nothing follows it at index 32.
        /// </summary>
        private int pidate31;

        public int PIDATE31
        {
            get { return pidate31; }
            set { pidate31 = value; }
        }
        /// <summary>
        /// Starts TotalOTPI1..TotalOTPI31. Each slot is its own stored int, not a running sum:
        /// TotalOTPI3 does not include TotalOTPI1 or TotalOTPI2 unless the caller computed it that
        /// way.
        /// </summary>
        private int totalotpi1;

        /// <summary>
        /// Its string counterpart, CallTotalOTPI1, is declared much further down. Code that
        /// renumbers or extends this run must change that run by hand as well.
        /// </summary>
        public int TotalOTPI1
        {
            get { return totalotpi1; }
            set { totalotpi1 = value; }
        }
        private int totalotpi2;

        public int TotalOTPI2
        {
            get { return totalotpi2; }
            set { totalotpi2 = value; }
        }
        private int totalotpi3;

        public int TotalOTPI3
        {
            get { return totalotpi3; }
            set { totalotpi3 = value; }
        }
        private int totalotpi4;

        public int TotalOTPI4
        {
            get { return totalotpi4; }
            set { totalotpi4 = value; }
        }
        private int totalotpi5;

        public int TotalOTPI5
        {
            get { return totalotpi5; }
            set { totalotpi5 = value; }
        }
        private int totalotpi6;

        public int TotalOTPI6
        {
            get { return totalotpi6; }
            set { totalotpi6 = value; }
        }
        private int totalotpi7;

        public int TotalOTPI7
        {
            get { return totalotpi7; }
            set { totalotpi7 = value; }
        }
        private int totalotpi8;

        public int TotalOTPI8
        {
            get { return totalotpi8; }
            set { totalotpi8 = value; }
        }
        private int totalotpi9;

        public int TotalOTPI9
        {
            get { return totalotpi9; }
            set { totalotpi9 = value; }
        }
        private int totalotpi10;

        public int TotalOTPI10
        {
            get { return totalotpi10; }
            set { totalotpi10 = value; }
        }
        private int totalotpi11;

        public int TotalOTPI11
        {
            get { return totalotpi11; }
            set { totalotpi11 = value; }
        }
        private int totalotpi12;

        public int TotalOTPI12
        {
            get { return totalotpi12; }
            set { totalotpi12 = value; }
        }
        private int totalotpi13;

        public int TotalOTPI13
        {
            get { return totalotpi13; }
            set { totalotpi13 = value; }
        }
        private int totalotpi14;

        public int TotalOTPI14
        {
            get { return totalotpi14; }
            set { totalotpi14 = value; }
        }
        private int totalotpi15;

        public int TotalOTPI15
        {
            get { return totalotpi15; }
            set { totalotpi15 = value; }
        }
        private int totalotpi16;

        public int TotalOTPI16
        {
            get { return totalotpi16; }
            set { totalotpi16 = value; }
        }
        private int totalotpi17;

        public int TotalOTPI17
        {
            get { return totalotpi17; }
            set { totalotpi17 = value; }
        }
        private int totalotpi18;

        public int TotalOTPI18
        {
            get { return totalotpi18; }
            set { totalotpi18 = value; }
        }
        private int totalotpi19;

        public int TotalOTPI19
        {
            get { return totalotpi19; }
            set { totalotpi19 = value; }
        }
        private int totalotpi20;

        public int TotalOTPI20
        {
            get { return totalotpi20; }
            set { totalotpi20 = value; }
        }
        private int totalotpi21;

        public int TotalOTPI21
        {
            get { return totalotpi21; }
            set { totalotpi21 = value; }
        }
        private int totalotpi22;

        public int TotalOTPI22
        {
            get { return totalotpi22; }
            set { totalotpi22 = value; }
        }
        private int totalotpi23;

        public int TotalOTPI23
        {
            get { return totalotpi23; }
            set { totalotpi23 = value; }
        }
        private int totalotpi24;

        public int TotalOTPI24
        {
            get { return totalotpi24; }
            set { totalotpi24 = value; }
        }
        private int totalotpi25;

        public int TotalOTPI25
        {
            get { return totalotpi25; }
            set { totalotpi25 = value; }
        }
        private int totalotpi26;

        public int TotalOTPI26
        {
            get { return totalotpi26; }
            set { totalotpi26 = value; }
        }
        private int totalotpi27;

        public int TotalOTPI27
        {
            get { return totalotpi27; }
            set { totalotpi27 = value; }
        }
        private int totalotpi28;

        public int TotalOTPI28
        {
            get { return totalotpi28; }
            set { totalotpi28 = value; }
        }
        private int totalotpi29;

        public int TotalOTPI29
        {
            get { return totalotpi29; }
            set { totalotpi29 = value; }
        }
        private int totalotpi30;

        public int TotalOTPI30
        {
            get { return totalotpi30; }
            set { totalotpi30 = value; }
        }
        /// <summary>
        /// Last TotalOTPI slot. Setting it does not update TotalPIHours or any other total.
        /// </summary>
        private int totalotpi31;

        public int TotalOTPI31
        {
            get { return totalotpi31; }
            set { totalotpi31 = value; }
        }
        /// <summary>
        /// Starts the string run CallPI1..CallPI31. Nothing in the class links a CallPI slot to the
        /// PIDATE or TotalOTPI slot with the same index.
        /// </summary>
        private string callpi1;

        /// <summary>
        /// Null until set, and stored exactly as given.
        /// </summary>
        public string CallPI1
        {
            get { return callpi1; }
            set { callpi1 = value; }
        }
        private string callpi2;

        public string CallPI2
        {
            get { return callpi2; }
            set { callpi2 = value; }
        }
        private string callpi3;

        public string CallPI3
        {
            get { return callpi3; }
            set { callpi3 = value; }
        }
        private string callpi4;

        public string CallPI4
        {
            get { return callpi4; }
            set { callpi4 = value; }
        }
        private string callpi5;

        public string CallPI5
        {
            get { return callpi5; }
            set { callpi5 = value; }
        }
        private string callpi6;

        public string CallPI6
        {
            get { return callpi6; }
            set { callpi6 = value; }
        }
        private string callpi7;

        public string CallPI7
        {
            get { return callpi7; }
            set { callpi7 = value; }
        }
        private string callpi8;

        public string CallPI8
        {
            get { return callpi8; }
            set { callpi8 = value; }
        }
        private string callpi9;

        public string CallPI9
        {
            get { return callpi9; }
            set { callpi9 = value; }
        }
        private string callpi10;

        public string CallPI10
        {
            get { return callpi10; }
            set { callpi10 = value; }
        }
        private string callpi11;

        public string CallPI11
        {
            get { return callpi11; }
            set { callpi11 = value; }
        }
        private string callpi12;

        public string CallPI12
        {
            get { return callpi12; }
            set { callpi12 = value; }
        }
        private string callpi13;

        public string CallPI13
        {
            get { return callpi13; }
            set { callpi13 = value; }
        }
        private string callpi14;

        public string CallPI14
        {
            get { return callpi14; }
            set { callpi14 = value; }
        }
        private string callpi15;

        public string CallPI15
        {
            get { return callpi15; }
            set { callpi15 = value; }
        }
        private string callpi16;

        public string CallPI16
        {
            get { return callpi16; }
            set { callpi16 = value; }
        }
        private string callpi17;

        public string CallPI17
        {
            get { return callpi17; }
            set { callpi17 = value; }
        }
        private string callpi18;

        public string CallPI18
        {
            get { return callpi18; }
            set { callpi18 = value; }
        }
        private string callpi19;

        public string CallPI19
        {
            get { return callpi19; }
            set { callpi19 = value; }
        }
        private string callpi20;

        public string CallPI20
        {
            get { return callpi20; }
            set { callpi20 = value; }
        }
        private string callpi21;

        public string CallPI21
        {
            get { return callpi21; }
            set { callpi21 = value; }
        }
        private string callpi22;

        public string CallPI22
        {
            get { return callpi22; }
            set { callpi22 = value; }
        }
        private string callpi23;

        public string CallPI23
        {
            get { return callpi23; }
            set { callpi23 = value; }
        }
        private string callpi24;

        public string CallPI24
        {
            get { return callpi24; }
            set { callpi24 = value; }
        }
        private string callpi25;

        public string CallPI25
        {
            get { return callpi25; }
            set { callpi25 = value; }
        }
        private string callpi26;

        public string CallPI26
        {
            get { return callpi26; }
            set { callpi26 = value; }
        }
        private string callpi27;

        public string CallPI27
        {
            get { return callpi27; }
            set { callpi27 = value; }
        }
        private string callpi28;

        public string CallPI28
        {
            get { return callpi28; }
            set { callpi28 = value; }
        }
        private string callpi29;

        public string CallPI29
        {
            get { return callpi29; }
            set { callpi29 = value; }
        }
        private string callpi30;

        public string CallPI30
        {
            get { return callpi30; }
            set { callpi30 = value; }
        }
        /// <summary>
        /// Last CallPI slot, read and written independently of PIDATE31.
        /// </summary>
        private string callpi31;

        public string CallPI31
        {
            get { return callpi31; }
            set { callpi31 = value; }
        }
        /// <summary>
        /// Starts the int run OUTDATE1..OUTDATE31. Unwritten slots read 0, and these values do not
        /// feed TotalOutHours.
        /// </summary>
        private int outdate1;

        /// <summary>
        /// Any int is accepted, and there is no check against DATE1 or PIDATE1.
        /// </summary>
        public int OUTDATE1
        {
            get { return outdate1; }
            set { outdate1 = value; }
        }
        private int outdate2;

        public int OUTDATE2
        {
            get { return outdate2; }
            set { outdate2 = value; }
        }
        private int outdate3;

        public int OUTDATE3
        {
            get { return outdate3; }
            set { outdate3 = value; }
        }
        private int outdate4;

        public int OUTDATE4
        {
            get { return outdate4; }
            set { outdate4 = value; }
        }
        private int outdate5;

        public int OUTDATE5
        {
            get { return outdate5; }
            set { outdate5 = value; }
        }
        private int outdate6;

        public int OUTDATE6
        {
            get { return outdate6; }
            set { outdate6 = value; }
        }
        private int outdate7;

        public int OUTDATE7
        {
            get { return outdate7; }
            set { outdate7 = value; }
        }
        private int outdate8;

        public int OUTDATE8
        {
            get { return outdate8; }
            set { outdate8 = value; }
        }
        private int outdate9;

        public int OUTDATE9
        {
            get { return outdate9; }
            set { outdate9 = value; }
        }
        private int outdate10;

        public int OUTDATE10
        {
            get { return outdate10; }
            set { outdate10 = value; }
        }
        private int outdate11;

        public int OUTDATE11
        {
            get { return outdate11; }
            set { outdate11 = value; }
        }
        private int outdate12;

        public int OUTDATE12
        {
            get { return outdate12; }
            set { outdate12 = value; }
        }
        private int outdate13;

        public int OUTDATE13
        {
            get { return outdate13; }
            set { outdate13 = value; }
        }
        private int outdate14;

        public int OUTDATE14
        {
            get { return outdate14; }
            set { outdate14 = value; }
        }
        private int outdate15;

        public int OUTDATE15
        {
            get { return outdate15; }
            set { outdate15 = value; }
        }
        private int outdate16;

        public int OUTDATE16
        {
            get { return outdate16; }
            set { outdate16 = value; }
        }
        private int outdate17;

        public int OUTDATE17
        {
            get { return outdate17; }
            set { outdate17 = value; }
        }
        private int outdate18;

        public int OUTDATE18
        {
            get { return outdate18; }
            set { outdate18 = value; }
        }
        private int outdate19;

        public int OUTDATE19
        {
            get { return outdate19; }
            set { outdate19 = value; }
        }
        private int outdate20;

        public int OUTDATE20
        {
            get { return outdate20; }
            set { outdate20 = value; }
        }
        private int outdate21;

        public int OUTDATE21
        {
            get { return outdate21; }
            set { outdate21 = value; }
        }
        private int outdate22;

        public int OUTDATE22
        {
            get { return outdate22; }
            set { outdate22 = value; }
        }
        private int outdate23;

        public int OUTDATE23
        {
            get { return outdate23; }
            set { outdate23 = value; }
        }
        private int outdate24;

        public int OUTDATE24
        {
            get { return outdate24; }
            set { outdate24 = value; }
        }
        private int outdate25;

        public int OUTDATE25
        {
            get { return outdate25; }
            set { outdate25 = value; }
        }
        private int outdate26;

        public int OUTDATE26
        {
            get { return outdate26; }
            set { outdate26 = value; }
        }
        private int outdate27;

        public int OUTDATE27
        {
            get { return outdate27; }
            set { outdate27 = value; }
        }
        private int outdate28;

        public int OUTDATE28
        {
            get { return outdate28; }
            set { outdate28 = value; }
        }
        private int outdate29;

        public int OUTDATE29
        {
            get { return outdate29; }
            set { outdate29 = value; }
        }
        private int outdate30;

        public int OUTDATE30
        {
            get { return outdate30; }
            set { outdate30 = value; }
        }
        /// <summary>
        /// Last OUTDATE slot, with no slot 32 after it.
        /// </summary>
        private int outdate31;

        public int OUTDATE31
        {
            get { return outdate31; }
            set { outdate31 = value; }
        }
        /// <summary>
        /// Starts CallOUTDATE1..CallOUTDATE31, the string slots matching OUTDATE by index. The
        /// class does no conversion between the two runs.
        /// </summary>
        private string calloutdate1;

        /// <summary>
        /// Keeps the exact string assigned, including null or empty.
        /// </summary>
        public string CallOUTDATE1
        {
            get { return calloutdate1; }
            set { calloutdate1 = value; }
        }
        private string calloutdate2;

        public string CallOUTDATE2
        {
            get { return calloutdate2; }
            set { calloutdate2 = value; }
        }
        private string calloutdate3;

        public string CallOUTDATE3
        {
            get { return calloutdate3; }
            set { calloutdate3 = value; }
        }
        private string calloutdate4;

        public string CallOUTDATE4
        {
            get { return calloutdate4; }
            set { calloutdate4 = value; }
        }
        private string calloutdate5;

        public string CallOUTDATE5
        {
            get { return calloutdate5; }
            set { calloutdate5 = value; }
        }
        private string calloutdate6;

        public string CallOUTDATE6
        {
            get { return calloutdate6; }
            set { calloutdate6 = value; }
        }
        private string calloutdate7;

        public string CallOUTDATE7
        {
            get { return calloutdate7; }
            set { calloutdate7 = value; }
        }
        private string calloutdate8;

        public string CallOUTDATE8
        {
            get { return calloutdate8; }
            set { calloutdate8 = value; }
        }
        private string calloutdate9;

        public string CallOUTDATE9
        {
            get { return calloutdate9; }
            set { calloutdate9 = value; }
        }
        private string calloutdate10;

        public string CallOUTDATE10
        {
            get { return calloutdate10; }
            set { calloutdate10 = value; }
        }
        private string calloutdate11;

        public string CallOUTDATE11
        {
            get { return calloutdate11; }
            set { calloutdate11 = value; }
        }
        private string calloutdate12;

        public string CallOUTDATE12
        {
            get { return calloutdate12; }
            set { calloutdate12 = value; }
        }
        private string calloutdate13;

        public string CallOUTDATE13
        {
            get { return calloutdate13; }
            set { calloutdate13 = value; }
        }
        private string calloutdate14;

        public string CallOUTDATE14
        {
            get { return calloutdate14; }
            set { calloutdate14 = value; }
        }
        private string calloutdate15;

        public string CallOUTDATE15
        {
            get { return calloutdate15; }
            set { calloutdate15 = value; }
        }
        private string calloutdate16;

        public string CallOUTDATE16
        {
            get { return calloutdate16; }
            set { calloutdate16 = value; }
        }
        private string calloutdate17;

        public string CallOUTDATE17
        {
            get { return calloutdate17; }
            set { calloutdate17 = value; }
        }
        private string calloutdate18;

        public string CallOUTDATE18
        {
            get { return calloutdate18; }
            set { calloutdate18 = value; }
        }
        private string calloutdate19;

        public string CallOUTDATE19
        {
            get { return calloutdate19; }
            set { calloutdate19 = value; }
        }
        private string calloutdate20;

        public string CallOUTDATE20
        {
            get { return calloutdate20; }
            set { calloutdate20 = value; }
        }
        private string calloutdate21;

        public string CallOUTDATE21
        {
            get { return calloutdate21; }
            set { calloutdate21 = value; }
        }
        private string calloutdate22;

        public string CallOUTDATE22
        {
            get { return calloutdate22; }
            set { calloutdate22 = value; }
        }
        private string calloutdate23;

        public string CallOUTDATE23
        {
            get { return calloutdate23; }
            set { calloutdate23 = value; }
        }
        private string calloutdate24;

        public string CallOUTDATE24
        {
            get { return calloutdate24; }
            set { calloutdate24 = value; }
        }
        private string calloutdate25;

        public string CallOUTDATE25
        {
            get { return calloutdate25; }
            set { calloutdate25 = value; }
        }
        private string calloutdate26;

        public string CallOUTDATE26
        {
            get { return calloutdate26; }
            set { calloutdate26 = value; }
        }
        private string calloutdate27;

        public string CallOUTDATE27
        {
            get { return calloutdate27; }
            set { calloutdate27 = value; }
        }
        private string calloutdate28;

        public string CallOUTDATE28
        {
            get { return calloutdate28; }
            set { calloutdate28 = value; }
        }
        private string calloutdate29;

        public string CallOUTDATE29
        {
            get { return calloutdate29; }
            set { calloutdate29 = value; }
        }
        private string calloutdate30;

        public string CallOUTDATE30
        {
            get { return calloutdate30; }
            set { calloutdate30 = value; }
        }
        /// <summary>
        /// Last CallOUTDATE slot; it keeps null if never assigned.
        /// </summary>
        private string calloutdate31;

        public string CallOUTDATE31
        {
            get { return calloutdate31; }
            set { calloutdate31 = value; }
        }
        /// <summary>
        /// Starts the int run LateIn1..LateIn31. Negative values are not rejected, because the
        /// setter stores any int from -2,147,483,648 to 2,147,483,647.
        /// </summary>
        private int latein1;

        /// <summary>
        /// Independent of TotalLateInHours and TotalPreLateInHours. Neither total changes when this
        /// slot is written.
        /// </summary>
        public int LateIn1
        {
            get { return latein1; }
            set { latein1 = value; }
        }
        private int latein2;

        public int LateIn2
        {
            get { return latein2; }
            set { latein2 = value; }
        }
        private int latein3;

        public int LateIn3
        {
            get { return latein3; }
            set { latein3 = value; }
        }
        private int latein4;

        public int LateIn4
        {
            get { return latein4; }
            set { latein4 = value; }
        }
        private int latein5;

        public int LateIn5
        {
            get { return latein5; }
            set { latein5 = value; }
        }
        private int latein6;

        public int LateIn6
        {
            get { return latein6; }
            set { latein6 = value; }
        }
        private int latein7;

        public int LateIn7
        {
            get { return latein7; }
            set { latein7 = value; }
        }
        private int latein8;

        public int LateIn8
        {
            get { return latein8; }
            set { latein8 = value; }
        }
        private int latein9;

        public int LateIn9
        {
            get { return latein9; }
            set { latein9 = value; }
        }
        private int latein10;

        public int LateIn10
        {
            get { return latein10; }
            set { latein10 = value; }
        }
        private int latein11;

        public int LateIn11
        {
            get { return latein11; }
            set { latein11 = value; }
        }
        private int latein12;

        public int LateIn12
        {
            get { return latein12; }
            set { latein12 = value; }
        }
        private int latein13;

        public int LateIn13
        {
            get { return latein13; }
            set { latein13 = value; }
        }
        private int latein14;

        public int LateIn14
        {
            get { return latein14; }
            set { latein14 = value; }
        }
        private int latein15;

        public int LateIn15
        {
            get { return latein15; }
            set { latein15 = value; }
        }
        private int latein16;

        public int LateIn16
        {
            get { return latein16; }
            set { latein16 = value; }
        }
        private int latein17;

        public int LateIn17
        {
            get { return latein17; }
            set { latein17 = value; }
        }
        private int latein18;

        public int LateIn18
        {
            get { return latein18; }
            set { latein18 = value; }
        }
        private int latein19;

        public int LateIn19
        {
            get { return latein19; }
            set { latein19 = value; }
        }
        private int latein20;

        public int LateIn20
        {
            get { return latein20; }
            set { latein20 = value; }
        }
        private int latein21;

        public int LateIn21
        {
            get { return latein21; }
            set { latein21 = value; }
        }
        private int latein22;

        public int LateIn22
        {
            get { return latein22; }
            set { latein22 = value; }
        }
        private int latein23;

        public int LateIn23
        {
            get { return latein23; }
            set { latein23 = value; }
        }
        private int latein24;

        public int LateIn24
        {
            get { return latein24; }
            set { latein24 = value; }
        }
        private int latein25;

        public int LateIn25
        {
            get { return latein25; }
            set { latein25 = value; }
        }
        private int latein26;

        public int LateIn26
        {
            get { return latein26; }
            set { latein26 = value; }
        }
        private int latein27;

        public int LateIn27
        {
            get { return latein27; }
            set { latein27 = value; }
        }
        private int latein28;

        public int LateIn28
        {
            get { return latein28; }
            set { latein28 = value; }
        }
        private int latein29;

        public int LateIn29
        {
            get { return latein29; }
            set { latein29 = value; }
        }
        private int latein30;

        public int LateIn30
        {
            get { return latein30; }
            set { latein30 = value; }
        }
        /// <summary>
        /// Last LateIn slot, with nothing at index 32.
        /// </summary>
        private int latein31;

        public int LateIn31
        {
            get { return latein31; }
            set { latein31 = value; }
        }
        /// <summary>
        /// Starts CallLateIn1..CallLateIn31, the string forms stored beside the LateIn ints.
        /// Keeping them in step is the caller's job.
        /// </summary>
        private string calllatein1;

        /// <summary>
        /// Null until assigned. Empty text is kept as empty, not turned into null.
        /// </summary>
        public string CallLateIn1
        {
            get { return calllatein1; }
            set { calllatein1 = value; }
        }
        private string calllatein2;

        public string CallLateIn2
        {
            get { return calllatein2; }
            set { calllatein2 = value; }
        }
        private string calllatein3;

        public string CallLateIn3
        {
            get { return calllatein3; }
            set { calllatein3 = value; }
        }
        private string calllatein4;

        public string CallLateIn4
        {
            get { return calllatein4; }
            set { calllatein4 = value; }
        }
        private string calllatein5;

        public string CallLateIn5
        {
            get { return calllatein5; }
            set { calllatein5 = value; }
        }
        private string calllatein6;

        public string CallLateIn6
        {
            get { return calllatein6; }
            set { calllatein6 = value; }
        }
        private string calllatein7;

        public string CallLateIn7
        {
            get { return calllatein7; }
            set { calllatein7 = value; }
        }
        private string calllatein8;

        public string CallLateIn8
        {
            get { return calllatein8; }
            set { calllatein8 = value; }
        }
        private string calllatein9;

        public string CallLateIn9
        {
            get { return calllatein9; }
            set { calllatein9 = value; }
        }
        private string calllatein10;

        public string CallLateIn10
        {
            get { return calllatein10; }
            set { calllatein10 = value; }
        }
        private string calllatein11;

        public string CallLateIn11
        {
            get { return calllatein11; }
            set { calllatein11 = value; }
        }
        private string calllatein12;

        public string CallLateIn12
        {
            get { return calllatein12; }
            set { calllatein12 = value; }
        }
        private string calllatein13;

        public string CallLateIn13
        {
            get { return calllatein13; }
            set { calllatein13 = value; }
        }
        private string calllatein14;

        public string CallLateIn14
        {
            get { return calllatein14; }
            set { calllatein14 = value; }
        }
        private string calllatein15;

        public string CallLateIn15
        {
            get { return calllatein15; }
            set { calllatein15 = value; }
        }
        private string calllatein16;

        public string CallLateIn16
        {
            get { return calllatein16; }
            set { calllatein16 = value; }
        }
        private string calllatein17;

        public string CallLateIn17
        {
            get { return calllatein17; }
            set { calllatein17 = value; }
        }
        private string calllatein18;

        public string CallLateIn18
        {
            get { return calllatein18; }
            set { calllatein18 = value; }
        }
        private string calllatein19;

        public string CallLateIn19
        {
            get { return calllatein19; }
            set { calllatein19 = value; }
        }
        private string calllatein20;

        public string CallLateIn20
        {
            get { return calllatein20; }
            set { calllatein20 = value; }
        }
        private string calllatein21;

        public string CallLateIn21
        {
            get { return calllatein21; }
            set { calllatein21 = value; }
        }
        private string calllatein22;

        public string CallLateIn22
        {
            get { return calllatein22; }
            set { calllatein22 = value; }
        }
        private string calllatein23;

        public string CallLateIn23
        {
            get { return calllatein23; }
            set { calllatein23 = value; }
        }
        private string calllatein24;

        public string CallLateIn24
        {
            get { return calllatein24; }
            set { calllatein24 = value; }
        }
        private string calllatein25;

        public string CallLateIn25
        {
            get { return calllatein25; }
            set { calllatein25 = value; }
        }
        private string calllatein26;

        public string CallLateIn26
        {
            get { return calllatein26; }
            set { calllatein26 = value; }
        }
        private string calllatein27;

        public string CallLateIn27
        {
            get { return calllatein27; }
            set { calllatein27 = value; }
        }
        private string calllatein28;

        public string CallLateIn28
        {
            get { return calllatein28; }
            set { calllatein28 = value; }
        }
        private string calllatein29;

        public string CallLateIn29
        {
            get { return calllatein29; }
            set { calllatein29 = value; }
        }
        private string calllatein30;

        public string CallLateIn30
        {
            get { return calllatein30; }
            set { calllatein30 = value; }
        }
        /// <summary>
        /// Last CallLateIn slot.
        /// </summary>
        private string calllatein31;

        public string CallLateIn31
        {
            get { return calllatein31; }
            set { calllatein31 = value; }
        }
        /// <summary>
        /// Starts the int run EarlyOut1..EarlyOut31. Unwritten slots read 0 and do not add into
        /// TotalEarlyOutHours.
        /// </summary>
        private int earlyout1;

        /// <summary>
        /// Stores any int as given. Nothing compares it with the LateIn or OUTDATE slots of the
        /// same index.
        /// </summary>
        public int EarlyOut1
        {
            get { return earlyout1; }
            set { earlyout1 = value; }
        }
        private int earlyout2;

        public int EarlyOut2
        {
            get { return earlyout2; }
            set { earlyout2 = value; }
        }
        private int earlyout3;

        public int EarlyOut3
        {
            get { return earlyout3; }
            set { earlyout3 = value; }
        }
        private int earlyout4;

        public int EarlyOut4
        {
            get { return earlyout4; }
            set { earlyout4 = value; }
        }
        private int earlyout5;

        public int EarlyOut5
        {
            get { return earlyout5; }
            set { earlyout5 = value; }
        }
        private int earlyout6;

        public int EarlyOut6
        {
            get { return earlyout6; }
            set { earlyout6 = value; }
        }
        private int earlyout7;

        public int EarlyOut7
        {
            get { return earlyout7; }
            set { earlyout7 = value; }
        }
        private int earlyout8;

        public int EarlyOut8
        {
            get { return earlyout8; }
            set { earlyout8 = value; }
        }
        private int earlyout9;

        public int EarlyOut9
        {
            get { return earlyout9; }
            set { earlyout9 = value; }
        }
        private int earlyout10;

        public int EarlyOut10
        {
            get { return earlyout10; }
            set { earlyout10 = value; }
        }
        private int earlyout11;

        public int EarlyOut11
        {
            get { return earlyout11; }
            set { earlyout11 = value; }
        }
        private int earlyout12;

        public int EarlyOut12
        {
            get { return earlyout12; }
            set { earlyout12 = value; }
        }
        private int earlyout13;

        public int EarlyOut13
        {
            get { return earlyout13; }
            set { earlyout13 = value; }
        }
        private int earlyout14;

        public int EarlyOut14
        {
            get { return earlyout14; }
            set { earlyout14 = value; }
        }
        private int earlyout15;

        public int EarlyOut15
        {
            get { return earlyout15; }
            set { earlyout15 = value; }
        }
        private int earlyout16;

        public int EarlyOut16
        {
            get { return earlyout16; }
            set { earlyout16 = value; }
        }
        private int earlyout17;

        public int EarlyOut17
        {
            get { return earlyout17; }
            set { earlyout17 = value; }
        }
        private int earlyout18;

        public int EarlyOut18
        {
            get { return earlyout18; }
            set { earlyout18 = value; }
        }
        private int earlyout19;

        public int EarlyOut19
        {
            get { return earlyout19; }
            set { earlyout19 = value; }
        }
        private int earlyout20;

        public int EarlyOut20
        {
            get { return earlyout20; }
            set { earlyout20 = value; }
        }
        private int earlyout21;

        public int EarlyOut21
        {
            get { return earlyout21; }
            set { earlyout21 = value; }
        }
        private int earlyout22;

        public int EarlyOut22
        {
            get { return earlyout22; }
            set { earlyout22 = value; }
        }
        private int earlyout23;

        public int EarlyOut23
        {
            get { return earlyout23; }
            set { earlyout23 = value; }
        }
        private int earlyout24;

        public int EarlyOut24
        {
            get { return earlyout24; }
            set { earlyout24 = value; }
        }
        private int earlyout25;

        public int EarlyOut25
        {
            get { return earlyout25; }
            set { earlyout25 = value; }
        }
        private int earlyout26;

        public int EarlyOut26
        {
            get { return earlyout26; }
            set { earlyout26 = value; }
        }
        private int earlyout27;

        public int EarlyOut27
        {
            get { return earlyout27; }
            set { earlyout27 = value; }
        }
        private int earlyout28;

        public int EarlyOut28
        {
            get { return earlyout28; }
            set { earlyout28 = value; }
        }
        private int earlyout29;

        public int EarlyOut29
        {
            get { return earlyout29; }
            set { earlyout29 = value; }
        }
        private int earlyout30;

        public int EarlyOut30
        {
            get { return earlyout30; }
            set { earlyout30 = value; }
        }
        /// <summary>
        /// Last EarlyOut slot, with no slot 32 after it.
        /// </summary>
        private int earlyout31;

        public int EarlyOut31
        {
            get { return earlyout31; }
            set { earlyout31 = value; }
        }
        /// <summary>
        /// Starts CallEarlyOut1..CallEarlyOut31, the string slots that match EarlyOut by index.
        /// Nothing converts between the two runs.
        /// </summary>
        private string callearlyout1;

        /// <summary>
        /// Stored exactly as assigned.
        /// </summary>
        public string CallEarlyOut1
        {
            get { return callearlyout1; }
            set { callearlyout1 = value; }
        }
        private string callearlyout2;

        public string CallEarlyOut2
        {
            get { return callearlyout2; }
            set { callearlyout2 = value; }
        }
        private string callearlyout3;

        public string CallEarlyOut3
        {
            get { return callearlyout3; }
            set { callearlyout3 = value; }
        }
        private string callearlyout4;

        public string CallEarlyOut4
        {
            get { return callearlyout4; }
            set { callearlyout4 = value; }
        }
        private string callearlyout5;

        public string CallEarlyOut5
        {
            get { return callearlyout5; }
            set { callearlyout5 = value; }
        }
        private string callearlyout6;

        public string CallEarlyOut6
        {
            get { return callearlyout6; }
            set { callearlyout6 = value; }
        }
        private string callearlyout7;

        public string CallEarlyOut7
        {
            get { return callearlyout7; }
            set { callearlyout7 = value; }
        }
        private string callearlyout8;

        public string CallEarlyOut8
        {
            get { return callearlyout8; }
            set { callearlyout8 = value; }
        }
        private string callearlyout9;

        public string CallEarlyOut9
        {
            get { return callearlyout9; }
            set { callearlyout9 = value; }
        }
        private string callearlyout10;

        public string CallEarlyOut10
        {
            get { return callearlyout10; }
            set { callearlyout10 = value; }
        }
        private string callearlyout11;

        public string CallEarlyOut11
        {
            get { return callearlyout11; }
            set { callearlyout11 = value; }
        }
        private string callearlyout12;

        public string CallEarlyOut12
        {
            get { return callearlyout12; }
            set { callearlyout12 = value; }
        }
        private string callearlyout13;

        public string CallEarlyOut13
        {
            get { return callearlyout13; }
            set { callearlyout13 = value; }
        }
        private string callearlyout14;

        public string CallEarlyOut14
        {
            get { return callearlyout14; }
            set { callearlyout14 = value; }
        }
        private string callearlyout15;

        public string CallEarlyOut15
        {
            get { return callearlyout15; }
            set { callearlyout15 = value; }
        }
        private string callearlyout16;

        public string CallEarlyOut16
        {
            get { return callearlyout16; }
            set { callearlyout16 = value; }
        }
        private string callearlyout17;

        public string CallEarlyOut17
        {
            get { return callearlyout17; }
            set { callearlyout17 = value; }
        }
        private string callearlyout18;

        public string CallEarlyOut18
        {
            get { return callearlyout18; }
            set { callearlyout18 = value; }
        }
        private string callearlyout19;

        public string CallEarlyOut19
        {
            get { return callearlyout19; }
            set { callearlyout19 = value; }
        }
        private string callearlyout20;

        public string CallEarlyOut20
        {
            get { return callearlyout20; }
            set { callearlyout20 = value; }
        }
        private string callearlyout21;

        public string CallEarlyOut21
        {
            get { return callearlyout21; }
            set { callearlyout21 = value; }
        }
        private string callearlyout22;

        public string CallEarlyOut22
        {
            get { return callearlyout22; }
            set { callearlyout22 = value; }
        }
        private string callearlyout23;

        public string CallEarlyOut23
        {
            get { return callearlyout23; }
            set { callearlyout23 = value; }
        }
        private string callearlyout24;

        public string CallEarlyOut24
        {
            get { return callearlyout24; }
            set { callearlyout24 = value; }
        }
        private string callearlyout25;

        public string CallEarlyOut25
        {
            get { return callearlyout25; }
            set { callearlyout25 = value; }
        }
        private string callearlyout26;

        public string CallEarlyOut26
        {
            get { return callearlyout26; }
            set { callearlyout26 = value; }
        }
        private string callearlyout27;

        public string CallEarlyOut27
        {
            get { return callearlyout27; }
            set { callearlyout27 = value; }
        }
        private string callearlyout28;

        public string CallEarlyOut28
        {
            get { return callearlyout28; }
            set { callearlyout28 = value; }
        }
        private string callearlyout29;

        public string CallEarlyOut29
        {
            get { return callearlyout29; }
            set { callearlyout29 = value; }
        }
        private string callearlyout30;

        public string CallEarlyOut30
        {
            get { return callearlyout30; }
            set { callearlyout30 = value; }
        }
        /// <summary>
        /// Last CallEarlyOut slot.
        /// </summary>
        private string callearlyout31;

        public string CallEarlyOut31
        {
            get { return callearlyout31; }
            set { callearlyout31 = value; }
        }
        /// <summary>
        /// Starts the int run OTHours1..OTHours31. These slots are not summed into TotalOTHours or
        /// TotalOTFactorHours: OTHours1 = 3 plus OTHours2 = 4 leaves both totals unchanged.
        /// </summary>
        private int othours1;

        /// <summary>
        /// Accepts any int, with no cap or minimum per slot.
        /// </summary>
        public int OTHours1
        {
            get { return othours1; }
            set { othours1 = value; }
        }
        private int othours2;

        public int OTHours2
        {
            get { return othours2; }
            set { othours2 = value; }
        }
        private int othours3;

        public int OTHours3
        {
            get { return othours3; }
            set { othours3 = value; }
        }
        private int othours4;

        public int OTHours4
        {
            get { return othours4; }
            set { othours4 = value; }
        }
        private int othours5;

        public int OTHours5
        {
            get { return othours5; }
            set { othours5 = value; }
        }
        private int othours6;

        public int OTHours6
        {
            get { return othours6; }
            set { othours6 = value; }
        }
        private int othours7;

        public int OTHours7
        {
            get { return othours7; }
            set { othours7 = value; }
        }
        private int othours8;

        public int OTHours8
        {
            get { return othours8; }
            set { othours8 = value; }
        }
        private int othours9;

        public int OTHours9
        {
            get { return othours9; }
            set { othours9 = value; }
        }
        private int othours10;

        public int OTHours10
        {
            get { return othours10; }
            set { othours10 = value; }
        }
        private int othours11;

        public int OTHours11
        {
            get { return othours11; }
            set { othours11 = value; }
        }
        private int othours12;

        public int OTHours12
        {
            get { return othours12; }
            set { othours12 = value; }
        }
        private int othours13;

        public int OTHours13
        {
            get { return othours13; }
            set { othours13 = value; }
        }
        private int othours14;

        public int OTHours14
        {
            get { return othours14; }
            set { othours14 = value; }
        }
        private int othours15;

        public int OTHours15
        {
            get { return othours15; }
            set { othours15 = value; }
        }
        private int othours16;

        public int OTHours16
        {
            get { return othours16; }
            set { othours16 = value; }
        }
        private int othours17;

        public int OTHours17
        {
            get { return othours17; }
            set { othours17 = value; }
        }
        private int othours18;

        public int OTHours18
        {
            get { return othours18; }
            set { othours18 = value; }
        }
        private int othours19;

        public int OTHours19
        {
            get { return othours19; }
            set { othours19 = value; }
        }
        private int othours20;

        public int OTHours20
        {
            get { return othours20; }
            set { othours20 = value; }
        }
        private int othours21;

        public int OTHours21
        {
            get { return othours21; }
            set { othours21 = value; }
        }
        private int othours22;

        public int OTHours22
        {
            get { return othours22; }
            set { othours22 = value; }
        }
        private int othours23;

        public int OTHours23
        {
            get { return othours23; }
            set { othours23 = value; }
        }
        private int othours24;

        public int OTHours24
        {
            get { return othours24; }
            set { othours24 = value; }
        }
        private int othours25;

        public int OTHours25
        {
            get { return othours25; }
            set { othours25 = value; }
        }
        private int othours26;

        public int OTHours26
        {
            get { return othours26; }
            set { othours26 = value; }
        }
        private int othours27;

        public int OTHours27
        {
            get { return othours27; }
            set { othours27 = value; }
        }
        private int othours28;

        public int OTHours28
        {
            get { return othours28; }
            set { othours28 = value; }
        }
        private int othours29;

        public int OTHours29
        {
            get { return othours29; }
            set { othours29 = value; }
        }
        private int othours30;

        public int OTHours30
        {
            get { return othours30; }
            set { othours30 = value; }
        }
        /// <summary>
        /// Last OTHours slot.
        /// </summary>
        private int othours31;

        public int OTHours31
        {
            get { return othours31; }
            set { othours31 = value; }
        }
        /// <summary>
        /// Starts CallOTHours1..CallOTHours31, the string forms of the OTHours slots. They are
        /// written separately and can hold any text.
        /// </summary>
        private string callothours1;

        /// <summary>
        /// Null until assigned. The class never builds this string from OTHours1.
        /// </summary>
        public string CallOTHours1
        {
            get { return callothours1; }
            set { callothours1 = value; }
        }
        private string callothours2;

        public string CallOTHours2
        {
            get { return callothours2; }
            set { callothours2 = value; }
        }
        private string callothours3;

        public string CallOTHours3
        {
            get { return callothours3; }
            set { callothours3 = value; }
        }
        private string callothours4;

        public string CallOTHours4
        {
            get { return callothours4; }
            set { callothours4 = value; }
        }
        private string callothours5;

        public string CallOTHours5
        {
            get { return callothours5; }
            set { callothours5 = value; }
        }
        private string callothours6;

        public string CallOTHours6
        {
            get { return callothours6; }
            set { callothours6 = value; }
        }
        private string callothours7;

        public string CallOTHours7
        {
            get { return callothours7; }
            set { callothours7 = value; }
        }
        private string callothours8;

        public string CallOTHours8
        {
            get { return callothours8; }
            set { callothours8 = value; }
        }
        private string callothours9;

        public string CallOTHours9
        {
            get { return callothours9; }
            set { callothours9 = value; }
        }
        private string callothours10;

        public string CallOTHours10
        {
            get { return callothours10; }
            set { callothours10 = value; }
        }
        private string callothours11;

        public string CallOTHours11
        {
            get { return callothours11; }
            set { callothours11 = value; }
        }
        private string callothours12;

        public string CallOTHours12
        {
            get { return callothours12; }
            set { callothours12 = value; }
        }
        private string callothours13;

        public string CallOTHours13
        {
            get { return callothours13; }
            set { callothours13 = value; }
        }
        private string callothours14;

        public string CallOTHours14
        {
            get { return callothours14; }
            set { callothours14 = value; }
        }
        private string callothours15;

        public string CallOTHours15
        {
            get { return callothours15; }
            set { callothours15 = value; }
        }
        private string callothours16;

        public string CallOTHours16
        {
            get { return callothours16; }
            set { callothours16 = value; }
        }
        private string callothours17;

        public string CallOTHours17
        {
            get { return callothours17; }
            set { callothours17 = value; }
        }
        private string callothours18;

        public string CallOTHours18
        {
            get { return callothours18; }
            set { callothours18 = value; }
        }
        private string callothours19;

        public string CallOTHours19
        {
            get { return callothours19; }
            set { callothours19 = value; }
        }
        private string callothours20;

        public string CallOTHours20
        {
            get { return callothours20; }
            set { callothours20 = value; }
        }
        private string callothours21;

        public string CallOTHours21
        {
            get { return callothours21; }
            set { callothours21 = value; }
        }
        private string callothours22;

        public string CallOTHours22
        {
            get { return callothours22; }
            set { callothours22 = value; }
        }
        private string callothours23;

        public string CallOTHours23
        {
            get { return callothours23; }
            set { callothours23 = value; }
        }
        private string callothours24;

        public string CallOTHours24
        {
            get { return callothours24; }
            set { callothours24 = value; }
        }
        private string callothours25;

        public string CallOTHours25
        {
            get { return callothours25; }
            set { callothours25 = value; }
        }
        private string callothours26;

        public string CallOTHours26
        {
            get { return callothours26; }
            set { callothours26 = value; }
        }
        private string callothours27;

        public string CallOTHours27
        {
            get { return callothours27; }
            set { callothours27 = value; }
        }
        private string callothours28;

        public string CallOTHours28
        {
            get { return callothours28; }
            set { callothours28 = value; }
        }
        private string callothours29;

        public string CallOTHours29
        {
            get { return callothours29; }
            set { callothours29 = value; }
        }
        private string callothours30;

        public string CallOTHours30
        {
            get { return callothours30; }
            set { callothours30 = value; }
        }
        /// <summary>
        /// Last CallOTHours slot.
        /// </summary>
        private string callothours31;

        public string CallOTHours31
        {
            get { return callothours31; }
            set { callothours31 = value; }
        }
        /// <summary>
        /// Starts the string run Shift1..Shift31. Empty string and null are distinct values here,
        /// and both are stored as given.
        /// </summary>
        private string shift1;

        /// <summary>
        /// No set of allowed values is enforced, so any text is accepted.
        /// </summary>
        public string Shift1
        {
            get { return shift1; }
            set { shift1 = value; }
        }
        private string shift2;

        public string Shift2
        {
            get { return shift2; }
            set { shift2 = value; }
        }
        private string shift3;

        public string Shift3
        {
            get { return shift3; }
            set { shift3 = value; }
        }
        private string shift4;

        public string Shift4
        {
            get { return shift4; }
            set { shift4 = value; }
        }
        private string shift5;

        public string Shift5
        {
            get { return shift5; }
            set { shift5 = value; }
        }
        private string shift6;

        public string Shift6
        {
            get { return shift6; }
            set { shift6 = value; }
        }
        private string shift7;

        public string Shift7
        {
            get { return shift7; }
            set { shift7 = value; }
        }
        private string shift8;

        public string Shift8
        {
            get { return shift8; }
            set { shift8 = value; }
        }
        private string shift9;

        public string Shift9
        {
            get { return shift9; }
            set { shift9 = value; }
        }
        private string shift10;

        public string Shift10
        {
            get { return shift10; }
            set { shift10 = value; }
        }
        private string shift11;

        public string Shift11
        {
            get { return shift11; }
            set { shift11 = value; }
        }
        private string shift12;

        public string Shift12
        {
            get { return shift12; }
            set { shift12 = value; }
        }
        private string shift13;

        public string Shift13
        {
            get { return shift13; }
            set { shift13 = value; }
        }
        private string shift14;

        public string Shift14
        {
            get { return shift14; }
            set { shift14 = value; }
        }
        private string shift15;

        public string Shift15
        {
            get { return shift15; }
            set { shift15 = value; }
        }
        private string shift16;

        public string Shift16
        {
            get { return shift16; }
            set { shift16 = value; }
        }
        private string shift17;

        public string Shift17
        {
            get { return shift17; }
            set { shift17 = value; }
        }
        private string shift18;

        public string Shift18
        {
            get { return shift18; }
            set { shift18 = value; }
        }
        private string shift19;

        public string Shift19
        {
            get { return shift19; }
            set { shift19 = value; }
        }
        private string shift20;

        public string Shift20
        {
            get { return shift20; }
            set { shift20 = value; }
        }
        private string shift21;

        public string Shift21
        {
            get { return shift21; }
            set { shift21 = value; }
        }
        private string shift22;

        public string Shift22
        {
            get { return shift22; }
            set { shift22 = value; }
        }
        private string shift23;

        public string Shift23
        {
            get { return shift23; }
            set { shift23 = value; }
        }
        private string shift24;

        public string Shift24
        {
            get { return shift24; }
            set { shift24 = value; }
        }
        private string shift25;

        public string Shift25
        {
            get { return shift25; }
            set { shift25 = value; }
        }
        private string shift26;

        public string Shift26
        {
            get { return shift26; }
            set { shift26 = value; }
        }
        private string shift27;

        public string Shift27
        {
            get { return shift27; }
            set { shift27 = value; }
        }
        private string shift28;

        public string Shift28
        {
            get { return shift28; }
            set { shift28 = value; }
        }
        private string shift29;

        public string Shift29
        {
            get { return shift29; }
            set { shift29 = value; }
        }
        private string shift30;

        public string Shift30
        {
            get { return shift30; }
            set { shift30 = value; }
        }
        /// <summary>
        /// Last Shift slot.
        /// </summary>
        private string shift31;

        public string Shift31
        {
            get { return shift31; }
            set { shift31 = value; }
        }
        /// <summary>
        /// Starts the string run Leave1..Leave31. It is separate from the decimal property named
        /// Leave, from LeaveCode and LeaveName, and from the PLeave run; writing a slot here
        /// changes none of them.
        /// </summary>
        private string leave1;

        /// <summary>
        /// Null until set. No code or format check is applied.
        /// </summary>
        public string Leave1
        {
            get { return leave1; }
            set { leave1 = value; }
        }
        private string leave2;

        public string Leave2
        {
            get { return leave2; }
            set { leave2 = value; }
        }
        private string leave3;

        public string Leave3
        {
            get { return leave3; }
            set { leave3 = value; }
        }
        private string leave4;

        public string Leave4
        {
            get { return leave4; }
            set { leave4 = value; }
        }
        private string leave5;

        public string Leave5
        {
            get { return leave5; }
            set { leave5 = value; }
        }
        private string leave6;

        public string Leave6
        {
            get { return leave6; }
            set { leave6 = value; }
        }
        private string leave7;

        public string Leave7
        {
            get { return leave7; }
            set { leave7 = value; }
        }
        private string leave8;

        public string Leave8
        {
            get { return leave8; }
            set { leave8 = value; }
        }
        private string leave9;

        public string Leave9
        {
            get { return leave9; }
            set { leave9 = value; }
        }
        private string leave10;

        public string Leave10
        {
            get { return leave10; }
            set { leave10 = value; }
        }
        private string leave11;

        public string Leave11
        {
            get { return leave11; }
            set { leave11 = value; }
        }
        private string leave12;

        public string Leave12
        {
            get { return leave12; }
            set { leave12 = value; }
        }
        private string leave13;

        public string Leave13
        {
            get { return leave13; }
            set { leave13 = value; }
        }
        private string leave14;

        public string Leave14
        {
            get { return leave14; }
            set { leave14 = value; }
        }
        private string leave15;

        public string Leave15
        {
            get { return leave15; }
            set { leave15 = value; }
        }
        private string leave16;

        public string Leave16
        {
            get { return leave16; }
            set { leave16 = value; }
        }
        private string leave17;

        public string Leave17
        {
            get { return leave17; }
            set { leave17 = value; }
        }
        private string leave18;

        public string Leave18
        {
            get { return leave18; }
            set { leave18 = value; }
        }
        private string leave19;

        public string Leave19
        {
            get { return leave19; }
            set { leave19 = value; }
        }
        private string leave20;

        public string Leave20
        {
            get { return leave20; }
            set { leave20 = value; }
        }
        private string leave21;

        public string Leave21
        {
            get { return leave21; }
            set { leave21 = value; }
        }
        private string leave22;

        public string Leave22
        {
            get { return leave22; }
            set { leave22 = value; }
        }
        private string leave23;

        public string Leave23
        {
            get { return leave23; }
            set { leave23 = value; }
        }
        private string leave24;

        public string Leave24
        {
            get { return leave24; }
            set { leave24 = value; }
        }
        private string leave25;

        public string Leave25
        {
            get { return leave25; }
            set { leave25 = value; }
        }
        private string leave26;

        public string Leave26
        {
            get { return leave26; }
            set { leave26 = value; }
        }
        private string leave27;

        public string Leave27
        {
            get { return leave27; }
            set { leave27 = value; }
        }
        private string leave28;

        public string Leave28
        {
            get { return leave28; }
            set { leave28 = value; }
        }
        private string leave29;

        public string Leave29
        {
            get { return leave29; }
            set { leave29 = value; }
        }
        private string leave30;

        public string Leave30
        {
            get { return leave30; }
            set { leave30 = value; }
        }
        /// <summary>
        /// Last Leave slot, with no slot 32 after it.
        /// </summary>
        private string leave31;

        public string Leave31
        {
            get { return leave31; }
            set { leave31 = value; }
        }
        /// <summary>
        /// Starts the decimal counts Present, Absent, Leave, HalfLave, Holiday, DaysPaid,
        /// OthersComOff and Others. Each is stored independently: Present = 20 and Holiday = 4
        /// leave DaysPaid at 0 until it is assigned.
        /// </summary>
        private decimal present;

        /// <summary>
        /// Decimal, so fractional amounts such as 19.5 are kept exactly.
        /// </summary>
        public decimal Present
        {
            get { return present; }
            set { present = value; }
        }
        private decimal absent;

        /// <summary>
        /// Separate from TAbsent above. The two properties have their own fields.
        /// </summary>
        public decimal Absent
        {
            get { return absent; }
            set { absent = value; }
        }
        /// <summary>
        /// The field behind the decimal Leave property. Despite the shared name it has nothing to
        /// do with the Leave1..Leave31 string slots or with TLeave.
        /// </summary>
        private decimal leave;

        /// <summary>
        /// Stores a decimal. Code that reflects over properties whose names start with "Leave" will
        /// also pick up LeaveCode, LeaveName and the numbered string slots, so it must filter on
        /// type or suffix.
        /// </summary>
        public decimal Leave
        {
            get { return leave; }
            set { leave = value; }
        }
        /// <summary>
        /// Its own field, distinct from halfleave at the end of the class. Writing HalfLave does
        /// not change HalfLeave, and the reverse is also true, so a consumer must read the property
        /// that the producer writes.
        /// </summary>
        private decimal halflave;

        public decimal HalfLave
        {
            get { return halflave; }
            set { halflave = value; }
        }
        /// <summary>
        /// Independent of THoliday and PreTypeHoliday. The three hold separate values.
        /// </summary>
        private decimal holiday;

        public decimal Holiday
        {
            get { return holiday; }
            set { holiday = value; }
        }
        /// <summary>
        /// Stored, not computed from Present, Leave, Holiday or any other count. The caller assigns
        /// it directly.
        /// </summary>
        private decimal dayspaid;

        public decimal DaysPaid
        {
            get { return dayspaid; }
            set { dayspaid = value; }
        }
        /// <summary>
        /// Not included in Others; the two are separate decimals.
        /// </summary>
        private decimal otherscomoff;

        public decimal OthersComOff
        {
            get { return otherscomoff; }
            set { otherscomoff = value; }
        }
        /// <summary>
        /// A decimal that starts at 0m and is set independently of OthersComOff.
        /// </summary>
        private decimal others;

        public decimal Others
        {
            get { return others; }
            set { others = value; }
        }
        /// <summary>
        /// A free-form string with no restricted set of values, starting as null.
        /// </summary>
        private string employeesex;

        public string EmployeeSex
        {
            get { return employeesex; }
            set { employeesex = value; }
        }
        /// <summary>
        /// Starts CallTotalOTPI1..CallTotalOTPI31, declared far from the int TotalOTPI run they
        /// match by index. Any change to one run's numbering must be mirrored by hand in the other.
        /// </summary>
        private string calltotalotpi1;

        /// <summary>
        /// Holds text as given. Nothing formats it from TotalOTPI1.
        /// </summary>
        public string CallTotalOTPI1
        {
            get { return calltotalotpi1; }
            set { calltotalotpi1 = value; }
        }
        private string calltotalotpi2;

        public string CallTotalOTPI2
        {
            get { return calltotalotpi2; }
            set { calltotalotpi2 = value; }
        }
        private string calltotalotpi3;

        public string CallTotalOTPI3
        {
            get { return calltotalotpi3; }
            set { calltotalotpi3 = value; }
        }
        private string calltotalotpi4;

        public string CallTotalOTPI4
        {
            get { return calltotalotpi4; }
            set { calltotalotpi4 = value; }
        }
        private string calltotalotpi5;

        public string CallTotalOTPI5
        {
            get { return calltotalotpi5; }
            set { calltotalotpi5 = value; }
        }
        private string calltotalotpi6;

        public string CallTotalOTPI6
        {
            get { return calltotalotpi6; }
            set { calltotalotpi6 = value; }
        }
        private string calltotalotpi7;

        public string CallTotalOTPI7
        {
            get { return calltotalotpi7; }
            set { calltotalotpi7 = value; }
        }
        private string calltotalotpi8;

        public string CallTotalOTPI8
        {
            get { return calltotalotpi8; }
            set { calltotalotpi8 = value; }
        }
        private string calltotalotpi9;

        public string CallTotalOTPI9
        {
            get { return calltotalotpi9; }
            set { calltotalotpi9 = value; }
        }
        private string calltotalotpi10;

        public string CallTotalOTPI10
        {
            get { return calltotalotpi10; }
            set { calltotalotpi10 = value; }
        }
        private string calltotalotpi11;

        public string CallTotalOTPI11
        {
            get { return calltotalotpi11; }
            set { calltotalotpi11 = value; }
        }
        private string calltotalotpi12;

        public string CallTotalOTPI12
        {
            get { return calltotalotpi12; }
            set { calltotalotpi12 = value; }
        }
        private string calltotalotpi13;

        public string CallTotalOTPI13
        {
            get { return calltotalotpi13; }
            set { calltotalotpi13 = value; }
        }
        private string calltotalotpi14;

        public string CallTotalOTPI14
        {
            get { return calltotalotpi14; }
            set { calltotalotpi14 = value; }
        }
        private string calltotalotpi15;

        public string CallTotalOTPI15
        {
            get { return calltotalotpi15; }
            set { calltotalotpi15 = value; }
        }
        private string calltotalotpi16;

        public string CallTotalOTPI16
        {
            get { return calltotalotpi16; }
            set { calltotalotpi16 = value; }
        }
        private string calltotalotpi17;

        public string CallTotalOTPI17
        {
            get { return calltotalotpi17; }
            set { calltotalotpi17 = value; }
        }
        private string calltotalotpi18;

        public string CallTotalOTPI18
        {
            get { return calltotalotpi18; }
            set { calltotalotpi18 = value; }
        }
        private string calltotalotpi19;

        public string CallTotalOTPI19
        {
            get { return calltotalotpi19; }
            set { calltotalotpi19 = value; }
        }
        private string calltotalotpi20;

        public string CallTotalOTPI20
        {
            get { return calltotalotpi20; }
            set { calltotalotpi20 = value; }
        }
        private string calltotalotpi21;

        public string CallTotalOTPI21
        {
            get { return calltotalotpi21; }
            set { calltotalotpi21 = value; }
        }
        private string calltotalotpi22;

        public string CallTotalOTPI22
        {
            get { return calltotalotpi22; }
            set { calltotalotpi22 = value; }
        }
        private string calltotalotpi23;

        public string CallTotalOTPI23
        {
            get { return calltotalotpi23; }
            set { calltotalotpi23 = value; }
        }
        private string calltotalotpi24;

        public string CallTotalOTPI24
        {
            get { return calltotalotpi24; }
            set { calltotalotpi24 = value; }
        }
        private string calltotalotpi25;

        public string CallTotalOTPI25
        {
            get { return calltotalotpi25; }
            set { calltotalotpi25 = value; }
        }
        private string calltotalotpi26;

        public string CallTotalOTPI26
        {
            get { return calltotalotpi26; }
            set { calltotalotpi26 = value; }
        }
        private string calltotalotpi27;

        public string CallTotalOTPI27
        {
            get { return calltotalotpi27; }
            set { calltotalotpi27 = value; }
        }
        private string calltotalotpi28;

        public string CallTotalOTPI28
        {
            get { return calltotalotpi28; }
            set { calltotalotpi28 = value; }
        }
        private string calltotalotpi29;

        public string CallTotalOTPI29
        {
            get { return calltotalotpi29; }
            set { calltotalotpi29 = value; }
        }
        private string calltotalotpi30;

        public string CallTotalOTPI30
        {
            get { return calltotalotpi30; }
            set { calltotalotpi30 = value; }
        }
        /// <summary>
        /// Last CallTotalOTPI slot.
        /// </summary>
        private string calltotalotpi31;

        public string CallTotalOTPI31
        {
            get { return calltotalotpi31; }
            set { calltotalotpi31 = value; }
        }
        /// <summary>
        /// Starts the int run PREVIOUSINTIME1..PREVIOUSINTIME31. Unwritten slots read 0, and this
        /// run does not feed TotalPreviousINTime.
        /// </summary>
        private int previousintime1;

        /// <summary>
        /// Accepts any int without a range check.
        /// </summary>
        public int PREVIOUSINTIME1
        {
            get { return previousintime1; }
            set { previousintime1 = value; }
        }
        private int previousintime2;

        public int PREVIOUSINTIME2
        {
            get { return previousintime2; }
            set { previousintime2 = value; }
        }
        private int previousintime3;

        public int PREVIOUSINTIME3
        {
            get { return previousintime3; }
            set { previousintime3 = value; }
        }
        private int previousintime4;

        public int PREVIOUSINTIME4
        {
            get { return previousintime4; }
            set { previousintime4 = value; }
        }
        private int previousintime5;

        public int PREVIOUSINTIME5
        {
            get { return previousintime5; }
            set { previousintime5 = value; }
        }
        private int previousintime6;

        public int PREVIOUSINTIME6
        {
            get { return previousintime6; }
            set { previousintime6 = value; }
        }
        private int previousintime7;

        public int PREVIOUSINTIME7
        {
            get { return previousintime7; }
            set { previousintime7 = value; }
        }
        private int previousintime8;

        public int PREVIOUSINTIME8
        {
            get { return previousintime8; }
            set { previousintime8 = value; }
        }
        private int previousintime9;

        public int PREVIOUSINTIME9
        {
            get { return previousintime9; }
            set { previousintime9 = value; }
        }
        private int previousintime10;

        public int PREVIOUSINTIME10
        {
            get { return previousintime10; }
            set { previousintime10 = value; }
        }
        private int previousintime11;

        public int PREVIOUSINTIME11
        {
            get { return previousintime11; }
            set { previousintime11 = value; }
        }
        private int previousintime12;

        public int PREVIOUSINTIME12
        {
            get { return previousintime12; }
            set { previousintime12 = value; }
        }
        private int previousintime13;

        public int PREVIOUSINTIME13
        {
            get { return previousintime13; }
            set { previousintime13 = value; }
        }
        private int previousintime14;

        public int PREVIOUSINTIME14
        {
            get { return previousintime14; }
            set { previousintime14 = value; }
        }
        private int previousintime15;

        public int PREVIOUSINTIME15
        {
            get { return previousintime15; }
            set { previousintime15 = value; }
        }
        private int previousintime16;

        public int PREVIOUSINTIME16
        {
            get { return previousintime16; }
            set { previousintime16 = value; }
        }
        private int previousintime17;

        public int PREVIOUSINTIME17
        {
            get { return previousintime17; }
            set { previousintime17 = value; }
        }
        private int previousintime18;

        public int PREVIOUSINTIME18
        {
            get { return previousintime18; }
            set { previousintime18 = value; }
        }
        private int previousintime19;

        public int PREVIOUSINTIME19
        {
            get { return previousintime19; }
            set { previousintime19 = value; }
        }
        private int previousintime20;

        public int PREVIOUSINTIME20
        {
            get { return previousintime20; }
            set { previousintime20 = value; }
        }
        private int previousintime21;

        public int PREVIOUSINTIME21
        {
            get { return previousintime21; }
            set { previousintime21 = value; }
        }
        private int previousintime22;

        public int PREVIOUSINTIME22
        {
            get { return previousintime22; }
            set { previousintime22 = value; }
        }
        private int previousintime23;

        public int PREVIOUSINTIME23
        {
            get { return previousintime23; }
            set { previousintime23 = value; }
        }
        private int previousintime24;

        public int PREVIOUSINTIME24
        {
            get { return previousintime24; }
            set { previousintime24 = value; }
        }
        private int previousintime25;

        public int PREVIOUSINTIME25
        {
            get { return previousintime25; }
            set { previousintime25 = value; }
        }
        private int previousintime26;

        public int PREVIOUSINTIME26
        {
            get { return previousintime26; }
            set { previousintime26 = value; }
        }
        private int previousintime27;

        public int PREVIOUSINTIME27
        {
            get { return previousintime27; }
            set { previousintime27 = value; }
        }
        private int previousintime28;

        public int PREVIOUSINTIME28
        {
            get { return previousintime28; }
            set { previousintime28 = value; }
        }
        private int previousintime29;

        public int PREVIOUSINTIME29
        {
            get { return previousintime29; }
            set { previousintime29 = value; }
        }
        private int previousintime30;

        public int PREVIOUSINTIME30
        {
            get { return previousintime30; }
            set { previousintime30 = value; }
        }
        /// <summary>
        /// Last PREVIOUSINTIME slot.
        /// </summary>
        private int previousintime31;

        public int PREVIOUSINTIME31
        {
            get { return previousintime31; }
            set { previousintime31 = value; }
        }
        /// <summary>
        /// Starts the int run PREVIOUSOUTTIME1..PREVIOUSOUTTIME31. It is independent of
        /// PREVIOUSINTIME and of OUTDATE at the same index.
        /// </summary>
        private int previousouttime1;

        /// <summary>
        /// Stores the value as given. No ordering against PREVIOUSINTIME1 is checked.
        /// </summary>
        public int PREVIOUSOUTTIME1
        {
            get { return previousouttime1; }
            set { previousouttime1 = value; }
        }
        private int previousouttime2;

        public int PREVIOUSOUTTIME2
        {
            get { return previousouttime2; }
            set { previousouttime2 = value; }
        }
        private int previousouttime3;

        public int PREVIOUSOUTTIME3
        {
            get { return previousouttime3; }
            set { previousouttime3 = value; }
        }
        private int previousouttime4;

        public int PREVIOUSOUTTIME4
        {
            get { return previousouttime4; }
            set { previousouttime4 = value; }
        }
        private int previousouttime5;

        public int PREVIOUSOUTTIME5
        {
            get { return previousouttime5; }
            set { previousouttime5 = value; }
        }
        private int previousouttime6;

        public int PREVIOUSOUTTIME6
        {
            get { return previousouttime6; }
            set { previousouttime6 = value; }
        }
        private int previousouttime7;

        public int PREVIOUSOUTTIME7
        {
            get { return previousouttime7; }
            set { previousouttime7 = value; }
        }
        private int previousouttime8;

        public int PREVIOUSOUTTIME8
        {
            get { return previousouttime8; }
            set { previousouttime8 = value; }
        }
        private int previousouttime9;

        public int PREVIOUSOUTTIME9
        {
            get { return previousouttime9; }
            set { previousouttime9 = value; }
        }
        private int previousouttime10;

        public int PREVIOUSOUTTIME10
        {
            get { return previousouttime10; }
            set { previousouttime10 = value; }
        }
        private int previousouttime11;

        public int PREVIOUSOUTTIME11
        {
            get { return previousouttime11; }
            set { previousouttime11 = value; }
        }
        private int previousouttime12;

        public int PREVIOUSOUTTIME12
        {
            get { return previousouttime12; }
            set { previousouttime12 = value; }
        }
        private int previousouttime13;

        public int PREVIOUSOUTTIME13
        {
            get { return previousouttime13; }
            set { previousouttime13 = value; }
        }
        private int previousouttime14;

        public int PREVIOUSOUTTIME14
        {
            get { return previousouttime14; }
            set { previousouttime14 = value; }
        }
        private int previousouttime15;

        public int PREVIOUSOUTTIME15
        {
            get { return previousouttime15; }
            set { previousouttime15 = value; }
        }
        private int previousouttime16;

        public int PREVIOUSOUTTIME16
        {
            get { return previousouttime16; }
            set { previousouttime16 = value; }
        }
        private int previousouttime17;

        public int PREVIOUSOUTTIME17
        {
            get { return previousouttime17; }
            set { previousouttime17 = value; }
        }
        private int previousouttime18;

        public int PREVIOUSOUTTIME18
        {
            get { return previousouttime18; }
            set { previousouttime18 = value; }
        }
        private int previousouttime19;

        public int PREVIOUSOUTTIME19
        {
            get { return previousouttime19; }
            set { previousouttime19 = value; }
        }
        private int previousouttime20;

        public int PREVIOUSOUTTIME20
        {
            get { return previousouttime20; }
            set { previousouttime20 = value; }
        }
        private int previousouttime21;

        public int PREVIOUSOUTTIME21
        {
            get { return previousouttime21; }
            set { previousouttime21 = value; }
        }
        private int previousouttime22;

        public int PREVIOUSOUTTIME22
        {
            get { return previousouttime22; }
            set { previousouttime22 = value; }
        }
        private int previousouttime23;

        public int PREVIOUSOUTTIME23
        {
            get { return previousouttime23; }
            set { previousouttime23 = value; }
        }
        private int previousouttime24;

        public int PREVIOUSOUTTIME24
        {
            get { return previousouttime24; }
            set { previousouttime24 = value; }
        }
        private int previousouttime25;

        public int PREVIOUSOUTTIME25
        {
            get { return previousouttime25; }
            set { previousouttime25 = value; }
        }
        private int previousouttime26;

        public int PREVIOUSOUTTIME26
        {
            get { return previousouttime26; }
            set { previousouttime26 = value; }
        }
        private int previousouttime27;

        public int PREVIOUSOUTTIME27
        {
            get { return previousouttime27; }
            set { previousouttime27 = value; }
        }
        private int previousouttime28;

        public int PREVIOUSOUTTIME28
        {
            get { return previousouttime28; }
            set { previousouttime28 = value; }
        }
        private int previousouttime29;

        public int PREVIOUSOUTTIME29
        {
            get { return previousouttime29; }
            set { previousouttime29 = value; }
        }
        private int previousouttime30;

        public int PREVIOUSOUTTIME30
        {
            get { return previousouttime30; }
            set { previousouttime30 = value; }
        }
        /// <summary>
        /// Last PREVIOUSOUTTIME slot.
        /// </summary>
        private int previousouttime31;

        public int PREVIOUSOUTTIME31
        {
            get { return previousouttime31; }
            set { previousouttime31 = value; }
        }
        /// <summary>
        /// Starts CallPREVIOUSINTIME1..CallPREVIOUSINTIME31, the string forms of the PREVIOUSINTIME
        /// slots. They are set separately.
        /// </summary>
        private string callpreviousintime1;

        /// <summary>
        /// Null until assigned, and never derived from PREVIOUSINTIME1.
        /// </summary>
        public string CallPREVIOUSINTIME1
        {
            get { return callpreviousintime1; }
            set { callpreviousintime1 = value; }
        }
        private string callpreviousintime2;

        public string CallPREVIOUSINTIME2
        {
            get { return callpreviousintime2; }
            set { callpreviousintime2 = value; }
        }
        private string callpreviousintime3;

        public string CallPREVIOUSINTIME3
        {
            get { return callpreviousintime3; }
            set { callpreviousintime3 = value; }
        }
        private string callpreviousintime4;

        public string CallPREVIOUSINTIME4
        {
            get { return callpreviousintime4; }
            set { callpreviousintime4 = value; }
        }
        private string callpreviousintime5;

        public string CallPREVIOUSINTIME5
        {
            get { return callpreviousintime5; }
            set { callpreviousintime5 = value; }
        }
        private string callpreviousintime6;

        public string CallPREVIOUSINTIME6
        {
            get { return callpreviousintime6; }
            set { callpreviousintime6 = value; }
        }
        private string callpreviousintime7;

        public string CallPREVIOUSINTIME7
        {
            get { return callpreviousintime7; }
            set { callpreviousintime7 = value; }
        }
        private string callpreviousintime8;

        public string CallPREVIOUSINTIME8
        {
            get { return callpreviousintime8; }
            set { callpreviousintime8 = value; }
        }
        private string callpreviousintime9;

        public string CallPREVIOUSINTIME9
        {
            get { return callpreviousintime9; }
            set { callpreviousintime9 = value; }
        }
        private string callpreviousintime10;

        public string CallPREVIOUSINTIME10
        {
            get { return callpreviousintime10; }
            set { callpreviousintime10 = value; }
        }
        private string callpreviousintime11;

        public string CallPREVIOUSINTIME11
        {
            get { return callpreviousintime11; }
            set { callpreviousintime11 = value; }
        }
        private string callpreviousintime12;

        public string CallPREVIOUSINTIME12
        {
            get { return callpreviousintime12; }
            set { callpreviousintime12 = value; }
        }
        private string callpreviousintime13;

        public string CallPREVIOUSINTIME13
        {
            get { return callpreviousintime13; }
            set { callpreviousintime13 = value; }
        }
        private string callpreviousintime14;

        public string CallPREVIOUSINTIME14
        {
            get { return callpreviousintime14; }
            set { callpreviousintime14 = value; }
        }
        private string callpreviousintime15;

        public string CallPREVIOUSINTIME15
        {
            get { return callpreviousintime15; }
            set { callpreviousintime15 = value; }
        }
        private string callpreviousintime16;

        public string CallPREVIOUSINTIME16
        {
            get { return callpreviousintime16; }
            set { callpreviousintime16 = value; }
        }
        private string callpreviousintime17;

        public string CallPREVIOUSINTIME17
        {
            get { return callpreviousintime17; }
            set { callpreviousintime17 = value; }
        }
        private string callpreviousintime18;

        public string CallPREVIOUSINTIME18
        {
            get { return callpreviousintime18; }
            set { callpreviousintime18 = value; }
        }
        private string callpreviousintime19;

        public string CallPREVIOUSINTIME19
        {
            get { return callpreviousintime19; }
            set { callpreviousintime19 = value; }
        }
        private string callpreviousintime20;

        public string CallPREVIOUSINTIME20
        {
            get { return callpreviousintime20; }
            set { callpreviousintime20 = value; }
        }
        private string callpreviousintime21;

        public string CallPREVIOUSINTIME21
        {
            get { return callpreviousintime21; }
            set { callpreviousintime21 = value; }
        }
        private string callpreviousintime22;

        public string CallPREVIOUSINTIME22
        {
            get { return callpreviousintime22; }
            set { callpreviousintime22 = value; }
        }
        private string callpreviousintime23;

        public string CallPREVIOUSINTIME23
        {
            get { return callpreviousintime23; }
            set { callpreviousintime23 = value; }
        }
        private string callpreviousintime24;

        public string CallPREVIOUSINTIME24
        {
            get { return callpreviousintime24; }
            set { callpreviousintime24 = value; }
        }
        private string callpreviousintime25;

        public string CallPREVIOUSINTIME25
        {
            get { return callpreviousintime25; }
            set { callpreviousintime25 = value; }
        }
        private string callpreviousintime26;

        public string CallPREVIOUSINTIME26
        {
            get { return callpreviousintime26; }
            set { callpreviousintime26 = value; }
        }
        private string callpreviousintime27;

        public string CallPREVIOUSINTIME27
        {
            get { return callpreviousintime27; }
            set { callpreviousintime27 = value; }
        }
        private string callpreviousintime28;

        public string CallPREVIOUSINTIME28
        {
            get { return callpreviousintime28; }
            set { callpreviousintime28 = value; }
        }
        private string callpreviousintime29;

        public string CallPREVIOUSINTIME29
        {
            get { return callpreviousintime29; }
            set { callpreviousintime29 = value; }
        }
        private string callpreviousintime30;

        public string CallPREVIOUSINTIME30
        {
            get { return callpreviousintime30; }
            set { callpreviousintime30 = value; }
        }
        /// <summary>
        /// Last CallPREVIOUSINTIME slot.
        /// </summary>
        private string callpreviousintime31;

        public string CallPREVIOUSINTIME31
        {
            get { return callpreviousintime31; }
            set { callpreviousintime31 = value; }
        }
        /// <summary>
        /// Starts CallPREVIOUSOUTTIME1..CallPREVIOUSOUTTIME31, the string slots matching
        /// PREVIOUSOUTTIME by index. Nothing converts between the two runs.
        /// </summary>
        private string callpreviousouttime1;

        /// <summary>
        /// Stored exactly as assigned.
        /// </summary>
        public string CallPREVIOUSOUTTIME1
        {
            get { return callpreviousouttime1; }
            set { callpreviousouttime1 = value; }
        }
        private string callpreviousouttime2;

        public string CallPREVIOUSOUTTIME2
        {
            get { return callpreviousouttime2; }
            set { callpreviousouttime2 = value; }
        }
        private string callpreviousouttime3;

        public string CallPREVIOUSOUTTIME3
        {
            get { return callpreviousouttime3; }
            set { callpreviousouttime3 = value; }
        }
        private string callpreviousouttime4;

        public string CallPREVIOUSOUTTIME4
        {
            get { return callpreviousouttime4; }
            set { callpreviousouttime4 = value; }
        }
        private string callpreviousouttime5;

        public string CallPREVIOUSOUTTIME5
        {
            get { return callpreviousouttime5; }
            set { callpreviousouttime5 = value; }
        }
        private string callpreviousouttime6;

        public string CallPREVIOUSOUTTIME6
        {
            get { return callpreviousouttime6; }
            set { callpreviousouttime6 = value; }
        }
        private string callpreviousouttime7;

        public string CallPREVIOUSOUTTIME7
        {
            get { return callpreviousouttime7; }
            set { callpreviousouttime7 = value; }
        }
        private string callpreviousouttime8;

        public string CallPREVIOUSOUTTIME8
        {
            get { return callpreviousouttime8; }
            set { callpreviousouttime8 = value; }
        }
        private string callpreviousouttime9;

        public string CallPREVIOUSOUTTIME9
        {
            get { return callpreviousouttime9; }
            set { callpreviousouttime9 = value; }
        }
        private string callpreviousouttime10;

        public string CallPREVIOUSOUTTIME10
        {
            get { return callpreviousouttime10; }
            set { callpreviousouttime10 = value; }
        }
        private string callpreviousouttime11;

        public string CallPREVIOUSOUTTIME11
        {
            get { return callpreviousouttime11; }
            set { callpreviousouttime11 = value; }
        }
        private string callpreviousouttime12;

        public string CallPREVIOUSOUTTIME12
        {
            get { return callpreviousouttime12; }
            set { callpreviousouttime12 = value; }
        }
        private string callpreviousouttime13;

        public string CallPREVIOUSOUTTIME13
        {
            get { return callpreviousouttime13; }
            set { callpreviousouttime13 = value; }
        }
        private string callpreviousouttime14;

        public string CallPREVIOUSOUTTIME14
        {
            get { return callpreviousouttime14; }
            set { callpreviousouttime14 = value; }
        }
        private string callpreviousouttime15;

        public string CallPREVIOUSOUTTIME15
        {
            get { return callpreviousouttime15; }
            set { callpreviousouttime15 = value; }
        }
        private string callpreviousouttime16;

        public string CallPREVIOUSOUTTIME16
        {
            get { return callpreviousouttime16; }
            set { callpreviousouttime16 = value; }
        }
        private string callpreviousouttime17;

        public string CallPREVIOUSOUTTIME17
        {
            get { return callpreviousouttime17; }
            set { callpreviousouttime17 = value; }
        }
        private string callpreviousouttime18;

        public string CallPREVIOUSOUTTIME18
        {
            get { return callpreviousouttime18; }
            set { callpreviousouttime18 = value; }
        }
        private string callpreviousouttime19;

        public string CallPREVIOUSOUTTIME19
        {
            get { return callpreviousouttime19; }
            set { callpreviousouttime19 = value; }
        }
        private string callpreviousouttime20;

        public string CallPREVIOUSOUTTIME20
        {
            get { return callpreviousouttime20; }
            set { callpreviousouttime20 = value; }
        }
        private string callpreviousouttime21;

        public string CallPREVIOUSOUTTIME21
        {
            get { return callpreviousouttime21; }
            set { callpreviousouttime21 = value; }
        }
        private string callpreviousouttime22;

        public string CallPREVIOUSOUTTIME22
        {
            get { return callpreviousouttime22; }
            set { callpreviousouttime22 = value; }
        }
        private string callpreviousouttime23;

        public string CallPREVIOUSOUTTIME23
        {
            get { return callpreviousouttime23; }
            set { callpreviousouttime23 = value; }
        }
        private string callpreviousouttime24;

        public string CallPREVIOUSOUTTIME24
        {
            get { return callpreviousouttime24; }
            set { callpreviousouttime24 = value; }
        }
        private string callpreviousouttime25;

        public string CallPREVIOUSOUTTIME25
        {
            get { return callpreviousouttime25; }
            set { callpreviousouttime25 = value; }
        }
        private string callpreviousouttime26;

        public string CallPREVIOUSOUTTIME26
        {
            get { return callpreviousouttime26; }
            set { callpreviousouttime26 = value; }
        }
        private string callpreviousouttime27;

        public string CallPREVIOUSOUTTIME27
        {
            get { return callpreviousouttime27; }
            set { callpreviousouttime27 = value; }
        }
        private string callpreviousouttime28;

        public string CallPREVIOUSOUTTIME28
        {
            get { return callpreviousouttime28; }
            set { callpreviousouttime28 = value; }
        }
        private string callpreviousouttime29;

        public string CallPREVIOUSOUTTIME29
        {
            get { return callpreviousouttime29; }
            set { callpreviousouttime29 = value; }
        }
        private string callpreviousouttime30;

        public string CallPREVIOUSOUTTIME30
        {
            get { return callpreviousouttime30; }
            set { callpreviousouttime30 = value; }
        }
        /// <summary>
        /// Last CallPREVIOUSOUTTIME slot.
        /// </summary>
        private string callpreviousouttime31;

        public string CallPREVIOUSOUTTIME31
        {
            get { return callpreviousouttime31; }
            set { callpreviousouttime31 = value; }
        }
        /// <summary>
        /// Starts three decimals, PreTypeWO, PreTypeHoliday and PreTypePP. They are independent of
        /// TWO, THoliday and TPP above: assigning PreTypePP = 3 leaves TPP unchanged.
        /// </summary>
        private decimal pretypewo;

        /// <summary>
        /// Decimal and stored as given, with no rounding.
        /// </summary>
        public decimal PreTypeWO
        {
            get { return pretypewo; }
            set { pretypewo = value; }
        }
        private decimal pretypeholiday;

        /// <summary>
        /// Held apart from Holiday and THoliday.
        /// </summary>
        public decimal PreTypeHoliday
        {
            get { return pretypeholiday; }
            set { pretypeholiday = value; }
        }
        private decimal pretypepp;

        /// <summary>
        /// Not summed into TTotal or any other total.
        /// </summary>
        public decimal PreTypePP
        {
            get { return pretypepp; }
            set { pretypepp = value; }
        }
        /// <summary>
        /// Starts the string run PLeave1..PLeave31. It is separate from Leave1..Leave31, so both
        /// runs can hold values for the same index and neither overrides the other.
        /// </summary>
        private string pleave1;

        /// <summary>
        /// Null until set, with no format check.
        /// </summary>
        public string PLeave1
        {
            get { return pleave1; }
            set { pleave1 = value; }
        }
        private string pleave2;

        public string PLeave2
        {
            get { return pleave2; }
            set { pleave2 = value; }
        }
        private string pleave3;

        public string PLeave3
        {
            get { return pleave3; }
            set { pleave3 = value; }
        }
        private string pleave4;

        public string PLeave4
        {
            get { return pleave4; }
            set { pleave4 = value; }
        }
        private string pleave5;

        public string PLeave5
        {
            get { return pleave5; }
            set { pleave5 = value; }
        }
        private string pleave6;

        public string PLeave6
        {
            get { return pleave6; }
            set { pleave6 = value; }
        }
        private string pleave7;

        public string PLeave7
        {
            get { return pleave7; }
            set { pleave7 = value; }
        }
        private string pleave8;

        public string PLeave8
        {
            get { return pleave8; }
            set { pleave8 = value; }
        }
        private string pleave9;

        public string PLeave9
        {
            get { return pleave9; }
            set { pleave9 = value; }
        }
        private string pleave10;

        public string PLeave10
        {
            get { return pleave10; }
            set { pleave10 = value; }
        }
        private string pleave11;

        public string PLeave11
        {
            get { return pleave11; }
            set { pleave11 = value; }
        }
        private string pleave12;

        public string PLeave12
        {
            get { return pleave12; }
            set { pleave12 = value; }
        }
        private string pleave13;

        public string PLeave13
        {
            get { return pleave13; }
            set { pleave13 = value; }
        }
        private string pleave14;

        public string PLeave14
        {
            get { return pleave14; }
            set { pleave14 = value; }
        }
        private string pleave15;

        public string PLeave15
        {
            get { return pleave15; }
            set { pleave15 = value; }
        }
        private string pleave16;

        public string PLeave16
        {
            get { return pleave16; }
            set { pleave16 = value; }
        }
        private string pleave17;

        public string PLeave17
        {
            get { return pleave17; }
            set { pleave17 = value; }
        }
        private string pleave18;

        public string PLeave18
        {
            get { return pleave18; }
            set { pleave18 = value; }
        }
        private string pleave19;

        public string PLeave19
        {
            get { return pleave19; }
            set { pleave19 = value; }
        }
        private string pleave20;

        public string PLeave20
        {
            get { return pleave20; }
            set { pleave20 = value; }
        }
        private string pleave21;

        public string PLeave21
        {
            get { return pleave21; }
            set { pleave21 = value; }
        }
        private string pleave22;

        public string PLeave22
        {
            get { return pleave22; }
            set { pleave22 = value; }
        }
        private string pleave23;

        public string PLeave23
        {
            get { return pleave23; }
            set { pleave23 = value; }
        }
        private string pleave24;

        public string PLeave24
        {
            get { return pleave24; }
            set { pleave24 = value; }
        }
        private string pleave25;

        public string PLeave25
        {
            get { return pleave25; }
            set { pleave25 = value; }
        }
        private string pleave26;

        public string PLeave26
        {
            get { return pleave26; }
            set { pleave26 = value; }
        }
        private string pleave27;

        public string PLeave27
        {
            get { return pleave27; }
            set { pleave27 = value; }
        }
        private string pleave28;

        public string PLeave28
        {
            get { return pleave28; }
            set { pleave28 = value; }
        }
        private string pleave29;

        public string PLeave29
        {
            get { return pleave29; }
            set { pleave29 = value; }
        }
        private string pleave30;

        public string PLeave30
        {
            get { return pleave30; }
            set { pleave30 = value; }
        }
        /// <summary>
        /// Last PLeave slot, with nothing at index 32.
        /// </summary>
        private string pleave31;

        public string PLeave31
        {
            get { return pleave31; }
            set { pleave31 = value; }
        }
        /// <summary>
        /// This string is declared before its int counterpart TotalPreLateInHours, while the
        /// early-out and WOOT pairs below put the int first. Declaration order has no effect on
        /// behaviour.
        /// </summary>
        private string calltotalprelateinhours;

        /// <summary>
        /// Not formatted from TotalPreLateInHours. The two are written separately.
        /// </summary>
        public string CallTotalPreLateInHours
        {
            get { return calltotalprelateinhours; }
            set { calltotalprelateinhours = value; }
        }
        /// <summary>
        /// An int total that is independent of TotalLateInHours and of the LateIn slots.
        /// </summary>
        private int totalprelateinhours;

        public int TotalPreLateInHours
        {
            get { return totalprelateinhours; }
            set { totalprelateinhours = value; }
        }
        /// <summary>
        /// Independent of TotalEarlyOutHours and of the EarlyOut slots.
        /// </summary>
        private int totalpreearlyouthours;

        public int TotalPreEarlyOutHours
        {
            get { return totalpreearlyouthours; }
            set { totalpreearlyouthours = value; }
        }
        /// <summary>
        /// String counterpart of TotalPreEarlyOutHours, with no conversion between the two.
        /// </summary>
        private string calltotalpreearlyouthours;

        public string CallTotalPreEarlyOutHours
        {
            get { return calltotalpreearlyouthours; }
            set { calltotalpreearlyouthours = value; }
        }
        /// <summary>
        /// An int total that no other member computes.
        /// </summary>
        private int totalprewoothours;

        public int TotalPreWOOTHours
        {
            get { return totalprewoothours; }
            set { totalprewoothours = value; }
        }
        /// <summary>
        /// String counterpart of TotalPreWOOTHours, stored separately.
        /// </summary>
        private string calltotalprewoothours;

        public string CallTotalPreWOOTHours
        {
            get { return calltotalprewoothours; }
            set { calltotalprewoothours = value; }
        }
        /// <summary>
        /// An int with no storage link to the string EmployeeESINumber. Setting one leaves the
        /// other unchanged.
        /// </summary>
        private int esi;

        /// <summary>
        /// Accepts any int and starts at 0.
        /// </summary>
        public int ESI
        {
            get { return esi; }
            set { esi = value; }
        }
        /// <summary>
        /// Separate from halflave further up. This field backs HalfLeave only.
        /// </summary>
        private decimal halfleave;

        /// <summary>
        /// Reads and writes halfleave. It does not forward to HalfLave, so the two properties can
        /// hold different values on the same instance.
        /// </summary>
        public decimal HalfLeave
        {
            get { return halfleave; }
            set { halfleave = value; }
        }

    }
}
