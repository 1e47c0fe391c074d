/*
 * Holds one report row as plain mutable state: employee, designation and department details,
 * several series of 31 numbered slots, and row totals. Every value is read and written through
 * pass-through properties, with no logic between them. The class runs no code of its own beyond
 * two field initializers, so whoever fills an instance decides every value and every relationship
 * among them. Many numeric members have a string twin with a parallel name, and the two are stored
 * separately, so the filler must set both. Pagination state comes from the ReportPaginationDTO
 * base, whose members this class never reads or writes.
 */
using System;
using System.Data.SqlClient;
using Microsoft.Extensions.ObjectPool;
using Evrenia.DevadminDAL.DTO.Base;

namespace Evrenia.PayrollDAL.DTO.DailyAttendance
{
    /// <summary>
    /// Derives from ReportPaginationDTO, so an instance carries that base type's members alongside
    /// the fields below. No constructor is declared, so the implicit parameterless one runs and
    /// only the field initializers give non-default values. DesignationId and DepartmentId start at
    /// -1. Every other int, short, byte and decimal starts at 0, every string at null, and the
    /// DateTime at DateTime.MinValue. Callers can create an instance with new and fill it property
    /// by property, in any order, since no setter depends on another having run first.
    /// </summary>
    public class DailyAttendanceWorkedHoursReportDTO : ReportPaginationDTO
    {
        /// <summary>
        /// Starts at 0 because it has no initializer, unlike designationid and departmentid near
        /// the end, which start at -1. From this class alone, a row whose EmployeeId reads 0 cannot
        /// be told apart from one whose id was never assigned. Code that needs that distinction has
        /// to track it elsewhere.
        /// </summary>
        private int employeeid;
        /// <summary>
        /// Employee text fields start as null rather than as empty strings. A consumer that calls a
        /// member such as Length or Trim on one before it is set gets a NullReferenceException.
        /// String concatenation and interpolation, by contrast, render a null string as empty text.
        /// </summary>
        private string employeecode;
        /// <summary>
        /// Set separately from employeecode; the class never checks that a name and a code refer to
        /// the same employee.
        /// </summary>
        private string employeename;
        /// <summary>
        /// Kept as a free-form string and exposed unchanged by GcmName. The class places no format,
        /// length or emptiness rule on it.
        /// </summary>
        private string gcmname;
        /// <summary>
        /// The leave code and leave name sit at row level as a single pair, not one per numbered
        /// slot. One instance can therefore hold only one code and one name, however many numbered
        /// slots are filled.
        /// </summary>
        private string leavecode;
        private string leavename;
        /// <summary>
        /// These two numbers are held as strings, so leading zeros, spaces or separators survive
        /// exactly as assigned. Nothing converts, trims or validates them; an empty string and null
        /// are both accepted and stay distinct.
        /// </summary>
        private string employeeesinumber;
        private string employeepfnumber;
        /// <summary>
        /// DateTime is a value type, so this field is never null; until assigned it holds
        /// DateTime.MinValue. No nullable type is used here, so code that must tell "not set" from
        /// a real value has to compare against DateTime.MinValue.
        /// </summary>
        private DateTime employeedateofbirth;
        /// <summary>
        /// Designation is described by three members: a numeric id declared near the end with a -1
        /// start, this code, and the name below. The three are set separately, and nothing checks
        /// that they describe the same designation, so updating one leaves the others as they were.
        /// </summary>
        private string designationcode;
        private string designationname;
        /// <summary>
        /// Plain string that stays null until assigned, exposed through EmployeeFatherName without
        /// change.
        /// </summary>
        private string employeefathername;
        /// <summary>
        /// Like the designation trio, the department id, code and name are independent fields.
        /// Changing DepartmentId does not clear or refresh these two strings, so a row can carry an
        /// id and a name that no longer match if only one is rewritten.
        /// </summary>
        private string departmentcode;
        private string departmentname;
        /// <summary>
        /// Stored as a byte, so it holds 0 to 255. Assigning a wider integer needs an explicit
        /// cast, and in an unchecked context an out-of-range value wraps: (byte)300 gives 44,
        /// because 300 − 256 = 44. It is a single row-level value, not one per numbered slot, so
        /// the slots below cannot each carry their own value of this kind.
        /// </summary>
        private byte daytype;
        /// <summary>
        /// First of 31 int slots, date1 through date31. Each is a separate field rather than an
        /// array element, so slot n can be reached only by its own name. A zero-based loop index i
        /// must map to slot i + 1, and there is no slot 0 or slot 32. Slots that are never assigned
        /// stay at 0, which reads the same as an explicit zero.
        /// </summary>
        private int date1;
        private int date2;
        private int date3;
        private int date4;
        private int date5;
        private int date6;
        private int date7;
        private int date8;
        private int date9;
        private int date10;
        private int date11;
        private int date12;
        private int date13;
        private int date14;
        private int date15;
        private int date16;
        private int date17;
        private int date18;
        private int date19;
        private int date20;
        private int date21;
        private int date22;
        private int date23;
        private int date24;
        private int date25;
        private int date26;
        private int date27;
        private int date28;
        private int date29;
        private int date30;
        private int date31;
        /// <summary>
        /// String slots dayofdate1 through dayofdate31, parallel by index to date1 through date31.
        /// They start as null and are not derived from the int slots. The two series stay in step
        /// only if the filler writes both for the same index, for example date5 and dayofdate5
        /// together.
        /// </summary>
        private string dayofdate1;
        private string dayofdate2;
        private string dayofdate3;
        private string dayofdate4;
        private string dayofdate5;
        private string dayofdate6;
        private string dayofdate7;
        private string dayofdate8;
        private string dayofdate9;
        private string dayofdate10;
        private string dayofdate11;
        private string dayofdate12;
        private string dayofdate13;
        private string dayofdate14;
        private string dayofdate15;
        private string dayofdate16;
        private string dayofdate17;
        private string dayofdate18;
        private string dayofdate19;
        private string dayofdate20;
        private string dayofdate21;
        private string dayofdate22;
        private string dayofdate23;
        private string dayofdate24;
        private string dayofdate25;
        private string dayofdate26;
        private string dayofdate27;
        private string dayofdate28;
        private string dayofdate29;
        private string dayofdate30;
        private string dayofdate31;
        /// <summary>
        /// Seven decimal totals, tpp through ttotal. Being decimal, they accept fractional values
        /// such as 0.5 without the truncation the int totals below would force. ttotal is stored,
        /// not computed: setting the other six to 20, 2, 1.5, 0, 0 and 0 still leaves ttotal at 0
        /// until it is assigned, rather than 23.5.
        /// </summary>
        private decimal tpp;
        private decimal two;
        private decimal toh;
        private decimal tleave;
        private decimal tabsent;
        private decimal tholiday;
        private decimal ttotal;
        /// <summary>
        /// Six int totals for the row. Because they are int, a fractional value has to be converted
        /// before assignment, and an explicit cast such as (int)7.5m truncates toward zero and
        /// stores 7. Any rounding rule therefore belongs to the code that fills the row, not to
        /// this class.
        /// </summary>
        private int totalworkedhours;
        /// <summary>
        /// Shares no storage with the other hour totals; each int here changes only when its own
        /// property is set.
        /// </summary>
        private int totalbushours;
        private int totalperhours;
        private int totalothours;
        private int totalextrahours;
        private int totalshorthours;
        /// <summary>
        /// Unlike the int hour totals above, this one is decimal, so a product such as 5 × 1.5 =
        /// 7.5 is stored without loss. Copying it into one of the int totals requires an explicit
        /// cast, which would drop the fraction and store 7.
        /// </summary>
        private decimal totalotfactorhours;
        /// <summary>
        /// Row-level decimal, separate from ttotal above and from totalotfactorhours. The class
        /// does not relate the three, so each holds whatever was last assigned to it.
        /// </summary>
        private decimal total;
        /// <summary>
        /// Int total that sits beside the pidate1 to pidate31 slots declared further down. It is
        /// not recalculated when those slots change, so it reflects only whatever the filler last
        /// assigned.
        /// </summary>
        private int totalpihours;
        /// <summary>
        /// Int counter that starts at 0. No lower or upper limit is checked, so a negative value is
        /// accepted and read back as given.
        /// </summary>
        private int totallopleave;
        /// <summary>
        /// Holds a count set by the caller; nothing ties it to how many numbered slots are filled.
        /// Setting it to 28, for example, leaves the slots numbered 29 to 31 at their defaults
        /// unless they are assigned separately, and setting it to 31 does not fill any slot.
        /// </summary>
        private int totaldays;
        /// <summary>
        /// String twins of the int and decimal totals above, one per total. Each has its own
        /// storage: setting TotalWorkedHours does not update calltotalworkedhours. A string can
        /// therefore disagree with its number if only one side is rewritten, for example after a
        /// total is recalculated.
        /// </summary>
        private string calltotalpihours;
        private string calltotalworkedhours;
        private string calltotalbushours;
        private string calltotalperhours;
        private string calltotalothours;
        private string calltotalextrahours;
        private string calltotalshorthours;
        private string calltotalotfactorhours;
        /// <summary>
        /// Series of 31 strings whose names carry three l characters, callldate1 to callldate31.
        /// They are a different set of fields from calldate1 to calldate31 further down. Their
        /// properties, such as CalllDATE1 and CallDATE1, differ by a single letter, so choosing the
        /// wrong one still compiles and silently fills the other series.
        /// </summary>
        private string callldate1;
        private string callldate2;
        private string callldate3;
        private string callldate4;
        private string callldate5;
        private string callldate6;
        private string callldate7;
        private string callldate8;
        private string callldate9;
        private string callldate10;
        private string callldate11;
        private string callldate12;
        private string callldate13;
        private string callldate14;
        private string callldate15;
        private string callldate16;
        private string callldate17;
        private string callldate18;
        private string callldate19;
        private string callldate20;
        private string callldate21;
        private string callldate22;
        private string callldate23;
        private string callldate24;
        private string callldate25;
        private string callldate26;
        private string callldate27;
        private string callldate28;
        private string callldate29;
        private string callldate30;
        private string callldate31;
        /// <summary>
        /// String twin paired by name with the decimal total field. Like the other string twins, it
        /// is stored separately and starts as null.
        /// </summary>
        private string calltotal;
        /// <summary>
        /// Second 31-slot string series, distinct from the callldate series above. Nothing copies
        /// values between the two series, or between these strings and the int date slots.
        /// </summary>
        private string calldate1;
        private string calldate2;
        private string calldate3;
        private string calldate4;
        private string calldate5;
        private string calldate6;
        private string calldate7;
        private string calldate8;
        private string calldate9;
        private string calldate10;
        private string calldate11;
        private string calldate12;
        private string calldate13;
        private string calldate14;
        private string calldate15;
        private string calldate16;
        private string calldate17;
        private string calldate18;
        private string calldate19;
        private string calldate20;
        private string calldate21;
        private string calldate22;
        private string calldate23;
        private string calldate24;
        private string calldate25;
        private string calldate26;
        private string calldate27;
        private string calldate28;
        private string calldate29;
        private string calldate30;
        private string calldate31;
        /// <summary>
        /// String forms of the three short minute values that follow. They are set independently,
        /// so a caller that changes ShiftMinutes must also refresh CallShiftMinutes if both are
        /// read later.
        /// </summary>
        private string callshiftminutes;
        private string callgraceminutes;
        private string callbreakminutes;
        /// <summary>
        /// These three minute values are short, so each holds -32768 to 32767. Assigning an int
        /// needs an explicit cast, and an out-of-range value wraps in an unchecked context:
        /// (short)40000 becomes -25536, since 40000 − 65536 = -25536. Values that fit, such as 480
        /// or 30, pass through unchanged.
        /// </summary>
        private short shiftminutes;
        private short graceminutes;
        private short breakminutes;
        /// <summary>
        /// Int count kept apart from totaldays. The class does not require TotalWorkedDays to be no
        /// greater than TotalDays, so a row can hold 30 worked days against 28 total days if the
        /// filler assigns them that way.
        /// </summary>
        private int totalworkeddays;
        /// <summary>
        /// Row-level short pair, intime and outtime. They are distinct from the per-slot int fields
        /// intime1 to intime31 and outtime1 to outtime31 declared later, which use int instead of
        /// short. Copying a per-slot value into one of these needs an explicit narrowing cast.
        /// </summary>
        private short intime;
        private short outtime;
        /// <summary>
        /// String twins of the short intime and outtime pair. They are stored separately, start as
        /// null and do not change when the short values change.
        /// </summary>
        private string callintime;
        private string callouttime;
        /// <summary>
        /// 31 int slots, totalcalculatedot1 to totalcalculatedot31, with no running total kept
        /// among them. A caller that wants a sum across the slots must add them itself. With int
        /// storage, an unchecked sum above 2,147,483,647 wraps to a negative number.
        /// </summary>
        private int totalcalculatedot1;
        private int totalcalculatedot2;
        private int totalcalculatedot3;
        private int totalcalculatedot4;
        private int totalcalculatedot5;
        private int totalcalculatedot6;
        private int totalcalculatedot7;
        private int totalcalculatedot8;
        private int totalcalculatedot9;
        private int totalcalculatedot10;
        private int totalcalculatedot11;
        private int totalcalculatedot12;
        private int totalcalculatedot13;
        private int totalcalculatedot14;
        private int totalcalculatedot15;
        private int totalcalculatedot16;
        private int totalcalculatedot17;
        private int totalcalculatedot18;
        private int totalcalculatedot19;
        private int totalcalculatedot20;
        private int totalcalculatedot21;
        private int totalcalculatedot22;
        private int totalcalculatedot23;
        private int totalcalculatedot24;
        private int totalcalculatedot25;
        private int totalcalculatedot26;
        private int totalcalculatedot27;
        private int totalcalculatedot28;
        private int totalcalculatedot29;
        private int totalcalculatedot30;
        private int totalcalculatedot31;
        /// <summary>
        /// String twins of the 31 totalcalculatedot slots, index for index. calltotalcalculatedot7
        /// pairs with totalcalculatedot7 by name only; nothing in the class links their values.
        /// </summary>
        private string calltotalcalculatedot1;
        private string calltotalcalculatedot2;
        private string calltotalcalculatedot3;
        private string calltotalcalculatedot4;
        private string calltotalcalculatedot5;
        private string calltotalcalculatedot6;
        private string calltotalcalculatedot7;
        private string calltotalcalculatedot8;
        private string calltotalcalculatedot9;
        private string calltotalcalculatedot10;
        private string calltotalcalculatedot11;
        private string calltotalcalculatedot12;
        private string calltotalcalculatedot13;
        private string calltotalcalculatedot14;
        private string calltotalcalculatedot15;
        private string calltotalcalculatedot16;
        private string calltotalcalculatedot17;
        private string calltotalcalculatedot18;
        private string calltotalcalculatedot19;
        private string calltotalcalculatedot20;
        private string calltotalcalculatedot21;
        private string calltotalcalculatedot22;
        private string calltotalcalculatedot23;
        private string calltotalcalculatedot24;
        private string calltotalcalculatedot25;
        private string calltotalcalculatedot26;
        private string calltotalcalculatedot27;
        private string calltotalcalculatedot28;
        private string calltotalcalculatedot29;
        private string calltotalcalculatedot30;
        private string calltotalcalculatedot31;
        /// <summary>
        /// 31 int slots, pidate1 to pidate31, parallel by index to the date slots. TotalPIHours is
        /// a separate stored int and is not refreshed when any of these change.
        /// </summary>
        private int pidate1;
        private int pidate2;
        private int pidate3;
        private int pidate4;
        private int pidate5;
        private int pidate6;
        private int pidate7;
        private int pidate8;
        private int pidate9;
        private int pidate10;
        private int pidate11;
        private int pidate12;
        private int pidate13;
        private int pidate14;
        private int pidate15;
        private int pidate16;
        private int pidate17;
        private int pidate18;
        private int pidate19;
        private int pidate20;
        private int pidate21;
        private int pidate22;
        private int pidate23;
        private int pidate24;
        private int pidate25;
        private int pidate26;
        private int pidate27;
        private int pidate28;
        private int pidate29;
        private int pidate30;
        private int pidate31;
        /// <summary>
        /// callpi1 to callpi31 are string slots. They form a separate series from callpidate1 to
        /// callpidate31 below. Both sets are indexed 1 to 31, and neither is filled from the other.
        /// </summary>
        private string callpi1;
        private string callpi2;
        private string callpi3;
        private string callpi4;
        private string callpi5;
        private string callpi6;
        private string callpi7;
        private string callpi8;
        private string callpi9;
        private string callpi10;
        private string callpi11;
        private string callpi12;
        private string callpi13;
        private string callpi14;
        private string callpi15;
        private string callpi16;
        private string callpi17;
        private string callpi18;
        private string callpi19;
        private string callpi20;
        private string callpi21;
        private string callpi22;
        private string callpi23;
        private string callpi24;
        private string callpi25;
        private string callpi26;
        private string callpi27;
        private string callpi28;
        private string callpi29;
        private string callpi30;
        private string callpi31;
        /// <summary>
        /// 31 int slots, totalotpi1 to totalotpi31. The grand total that follows is decimal while
        /// these are int. Adding them into it therefore widens implicitly from int to decimal and
        /// needs no cast.
        /// </summary>
        private int totalotpi1;
        private int totalotpi2;
        private int totalotpi3;
        private int totalotpi4;
        private int totalotpi5;
        private int totalotpi6;
        private int totalotpi7;
        private int totalotpi8;
        private int totalotpi9;
        private int totalotpi10;
        private int totalotpi11;
        private int totalotpi12;
        private int totalotpi13;
        private int totalotpi14;
        private int totalotpi15;
        private int totalotpi16;
        private int totalotpi17;
        private int totalotpi18;
        private int totalotpi19;
        private int totalotpi20;
        private int totalotpi21;
        private int totalotpi22;
        private int totalotpi23;
        private int totalotpi24;
        private int totalotpi25;
        private int totalotpi26;
        private int totalotpi27;
        private int totalotpi28;
        private int totalotpi29;
        private int totalotpi30;
        private int totalotpi31;
        /// <summary>
        /// Decimal grand total for the totalotpi series. It is not computed from those slots here,
        /// so it equals their sum only when the filler assigns that sum.
        /// </summary>
        private decimal gttotalotpi;
        /// <summary>
        /// String twins of totalotpi1 to totalotpi31, one per index. They hold their own values,
        /// independent of the int slots.
        /// </summary>
        private string calltotalotpi1;
        private string calltotalotpi2;
        private string calltotalotpi3;
        private string calltotalotpi4;
        private string calltotalotpi5;
        private string calltotalotpi6;
        private string calltotalotpi7;
        private string calltotalotpi8;
        private string calltotalotpi9;
        private string calltotalotpi10;
        private string calltotalotpi11;
        private string calltotalotpi12;
        private string calltotalotpi13;
        private string calltotalotpi14;
        private string calltotalotpi15;
        private string calltotalotpi16;
        private string calltotalotpi17;
        private string calltotalotpi18;
        private string calltotalotpi19;
        private string calltotalotpi20;
        private string calltotalotpi21;
        private string calltotalotpi22;
        private string calltotalotpi23;
        private string calltotalotpi24;
        private string calltotalotpi25;
        private string calltotalotpi26;
        private string calltotalotpi27;
        private string calltotalotpi28;
        private string calltotalotpi29;
        private string calltotalotpi30;
        private string calltotalotpi31;
        /// <summary>
        /// String twin of the decimal grand total above. It starts as null and is not refreshed
        /// when the decimal changes.
        /// </summary>
        private string callgttotalotpi;
        /// <summary>
        /// Another string series indexed by pi slot, callpidate1 to callpidate31. It coexists with
        /// callpi1 to callpi31, so each index has two string fields alongside its pidate int, and
        /// each is set on its own.
        /// </summary>
        private string callpidate1;
        private string callpidate2;
        private string callpidate3;
        private string callpidate4;
        private string callpidate5;
        private string callpidate6;
        private string callpidate7;
        private string callpidate8;
        private string callpidate9;
        private string callpidate10;
        private string callpidate11;
        private string callpidate12;
        private string callpidate13;
        private string callpidate14;
        private string callpidate15;
        private string callpidate16;
        private string callpidate17;
        private string callpidate18;
        private string callpidate19;
        private string callpidate20;
        private string callpidate21;
        private string callpidate22;
        private string callpidate23;
        private string callpidate24;
        private string callpidate25;
        private string callpidate26;
        private string callpidate27;
        private string callpidate28;
        private string callpidate29;
        private string callpidate30;
        private string callpidate31;
        /// <summary>
        /// Per-slot int in-times, intime1 to intime31. They are int, unlike the row-level short
        /// intime, so they accept any int value. Copying one into Intime requires a cast that wraps
        /// values outside the short range.
        /// </summary>
        private int intime1;
        private int intime2;
        private int intime3;
        private int intime4;
        private int intime5;
        private int intime6;
        private int intime7;
        private int intime8;
        private int intime9;
        private int intime10;
        private int intime11;
        private int intime12;
        private int intime13;
        private int intime14;
        private int intime15;
        private int intime16;
        private int intime17;
        private int intime18;
        private int intime19;
        private int intime20;
        private int intime21;
        private int intime22;
        private int intime23;
        private int intime24;
        private int intime25;
        private int intime26;
        private int intime27;
        private int intime28;
        private int intime29;
        private int intime30;
        private int intime31;
        /// <summary>
        /// Per-slot int out-times, outtime1 to outtime31, paired with intime1 to intime31 by index.
        /// The class holds no rule that an out value exceed its in value. Subtracting a pair, for
        /// example outtime4 − intime4, gives whatever the stored numbers yield, including a
        /// negative result.
        /// </summary>
        private int outtime1;
        private int outtime2;
        private int outtime3;
        private int outtime4;
        private int outtime5;
        private int outtime6;
        private int outtime7;
        private int outtime8;
        private int outtime9;
        private int outtime10;
        private int outtime11;
        private int outtime12;
        private int outtime13;
        private int outtime14;
        private int outtime15;
        private int outtime16;
        private int outtime17;
        private int outtime18;
        private int outtime19;
        private int outtime20;
        private int outtime21;
        private int outtime22;
        private int outtime23;
        private int outtime24;
        private int outtime25;
        private int outtime26;
        private int outtime27;
        private int outtime28;
        private int outtime29;
        private int outtime30;
        private int outtime31;
        /// <summary>
        /// String twins of the per-slot out-times, callouttime1 to callouttime31. They are set
        /// independently of outtime1 to outtime31 and start as null.
        /// </summary>
        private string callouttime1;
        private string callouttime2;
        private string callouttime3;
        private string callouttime4;
        private string callouttime5;
        private string callouttime6;
        private string callouttime7;
        private string callouttime8;
        private string callouttime9;
        private string callouttime10;
        private string callouttime11;
        private string callouttime12;
        private string callouttime13;
        private string callouttime14;
        private string callouttime15;
        private string callouttime16;
        private string callouttime17;
        private string callouttime18;
        private string callouttime19;
        private string callouttime20;
        private string callouttime21;
        private string callouttime22;
        private string callouttime23;
        private string callouttime24;
        private string callouttime25;
        private string callouttime26;
        private string callouttime27;
        private string callouttime28;
        private string callouttime29;
        private string callouttime30;
        private string callouttime31;
        /// <summary>
        /// String twins of intime1 to intime31. They are stored separately, are null until set, and
        /// differ from the single row-level callintime field.
        /// </summary>
        private string callintime1;
        private string callintime2;
        private string callintime3;
        private string callintime4;
        private string callintime5;
        private string callintime6;
        private string callintime7;
        private string callintime8;
        private string callintime9;
        private string callintime10;
        private string callintime11;
        private string callintime12;
        private string callintime13;
        private string callintime14;
        private string callintime15;
        private string callintime16;
        private string callintime17;
        private string callintime18;
        private string callintime19;
        private string callintime20;
        private string callintime21;
        private string callintime22;
        private string callintime23;
        private string callintime24;
        private string callintime25;
        private string callintime26;
        private string callintime27;
        private string callintime28;
        private string callintime29;
        private string callintime30;
        private string callintime31;
        /// <summary>
        /// These two ids start at -1 instead of 0. An instance that was never given a designation
        /// reads -1, which a consumer can test to tell an unset id from a real one. That test only
        /// works while real ids are never -1.
        /// </summary>
        private int designationid = -1;
        /// <summary>
        /// Same -1 starting value as designationid. Later assignments are not checked, so any other
        /// negative value can replace it.
        /// </summary>
        private int departmentid = -1;

        /// <summary>
        /// Each property in this class is a plain get and set over its own private field, with no
        /// validation, conversion or side effect. Reading back returns exactly what was last
        /// assigned, or the field's initial value if nothing was.
        /// </summary>
        public int TotalDays
        {
            get { return totaldays; }
            set { totaldays = value; }
        }
        /// <summary>
        /// First of the CalllDATE series, backed by callldate1. The similarly named CallDATE1
        /// further down reads and writes a different field.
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
        /// CallDATE1 reads and writes calldate1, not callldate1. The two properties are independent
        /// even though their names differ by one letter.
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
        /// Assigning a value here leaves CallTotalWorkedHours unchanged, so the string form must be
        /// set on its own. A decimal source needs an explicit cast first, which truncates.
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
        /// <summary>
        /// Int property over totalbushours; like the other hour totals, it accepts negative values
        /// and values of any size without complaint.
        /// </summary>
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
        /// Decimal property; assigning an int widens implicitly, so TotalOTFactorHours =
        /// TotalOTHours compiles without a cast. The reverse direction needs an explicit cast and
        /// drops any fraction.
        /// </summary>
        public decimal TotalOTFactorHours
        {
            get { return totalotfactorhours; }
            set { totalotfactorhours = value; }
        }
        /// <summary>
        /// Row-level decimal separate from TTotal. The two share no storage, and setting one leaves
        /// the other untouched.
        /// </summary>
        public decimal Total
        {
            get { return total; }
            set { total = value; }
        }
        public int TotalPIHours
        {
            get { return totalpihours; }
            set { totalpihours = value; }
        }
        /// <summary>
        /// String twin of TotalPIHours, independent of the int value.
        /// </summary>
        public string CallTotalPIHours
        {
            get { return calltotalpihours; }
            set { calltotalpihours = value; }
        }
        /// <summary>
        /// String twin of Total, kept in its own field; it is not formatted from Total
        /// automatically.
        /// </summary>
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
        /// String properties for the three minute values. They are set independently of the short
        /// ShiftMinutes, GraceMinutes and BreakMinutes below.
        /// </summary>
        public string CallShiftMinutes
        {
            get { return callshiftminutes; }
            set { callshiftminutes = value; }
        }
        public string CallGraceMinutes
        {
            get { return callgraceminutes; }
            set { callgraceminutes = value; }
        }
        public string CallBreakMinutes
        {
            get { return callbreakminutes; }
            set { callbreakminutes = value; }
        }
        /// <summary>
        /// Typed as short, so a caller passing an int variable must cast. The setter runs no check,
        /// so a negative value is accepted as given.
        /// </summary>
        public short ShiftMinutes
        {
            get { return shiftminutes; }
            set { shiftminutes = value; }
        }
        public short GraceMinutes
        {
            get { return graceminutes; }
            set { graceminutes = value; }
        }
        public short BreakMinutes
        {
            get { return breakminutes; }
            set { breakminutes = value; }
        }
        /// <summary>
        /// The setter enforces no relationship with TotalDays or with the numbered slots.
        /// </summary>
        public int TotalWorkedDays
        {
            get { return totalworkeddays; }
            set { totalworkeddays = value; }
        }
        /// <summary>
        /// Int property with no range check; it reads back exactly what was stored.
        /// </summary>
        public int TotalLOPLeave
        {
            get { return totallopleave; }
            set { totallopleave = value; }
        }
        /// <summary>
        /// Named Intime with a lower-case t, unlike CallInTime and the per-slot INTime1 to
        /// INTime31. C# member names are case-sensitive, so the exact casing must be used by
        /// callers.
        /// </summary>
        public short Intime
        {
            get { return intime; }
            set { intime = value; }
        }
        /// <summary>
        /// Short counterpart to Intime. Nothing compares the two on assignment, so OutTime may be
        /// set lower than Intime.
        /// </summary>
        public short OutTime
        {
            get { return outtime; }
            set { outtime = value; }
        }
        /// <summary>
        /// String companion to Intime, backed by the single callintime field rather than any of the
        /// numbered callintime fields.
        /// </summary>
        public string CallInTime
        {
            get { return callintime; }
            set { callintime = value; }
        }
        public string CallOutTime
        {
            get { return callouttime; }
            set { callouttime = value; }
        }
        /// <summary>
        /// First of 31 int properties, TotalCalculatedOT1 to TotalCalculatedOT31. Each is backed by
        /// its own field, and no aggregate is recomputed when one is set.
        /// </summary>
        public int TotalCalculatedOT1
        {
            get { return totalcalculatedot1; }
            set { totalcalculatedot1 = value; }
        }
        public int TotalCalculatedOT2
        {
            get { return totalcalculatedot2; }
            set { totalcalculatedot2 = value; }
        }
        public int TotalCalculatedOT3
        {
            get { return totalcalculatedot3; }
            set { totalcalculatedot3 = value; }
        }
        public int TotalCalculatedOT4
        {
            get { return totalcalculatedot4; }
            set { totalcalculatedot4 = value; }
        }
        public int TotalCalculatedOT5
        {
            get { return totalcalculatedot5; }
            set { totalcalculatedot5 = value; }
        }
        public int TotalCalculatedOT6
        {
            get { return totalcalculatedot6; }
            set { totalcalculatedot6 = value; }
        }
        public int TotalCalculatedOT7
        {
            get { return totalcalculatedot7; }
            set { totalcalculatedot7 = value; }
        }
        public int TotalCalculatedOT8
        {
            get { return totalcalculatedot8; }
            set { totalcalculatedot8 = value; }
        }
        public int TotalCalculatedOT9
        {
            get { return totalcalculatedot9; }
            set { totalcalculatedot9 = value; }
        }
        public int TotalCalculatedOT10
        {
            get { return totalcalculatedot10; }
            set { totalcalculatedot10 = value; }
        }
        public int TotalCalculatedOT11
        {
            get { return totalcalculatedot11; }
            set { totalcalculatedot11 = value; }
        }
        public int TotalCalculatedOT12
        {
            get { return totalcalculatedot12; }
            set { totalcalculatedot12 = value; }
        }
        public int TotalCalculatedOT13
        {
            get { return totalcalculatedot13; }
            set { totalcalculatedot13 = value; }
        }
        public int TotalCalculatedOT14
        {
            get { return totalcalculatedot14; }
            set { totalcalculatedot14 = value; }
        }
        public int TotalCalculatedOT15
        {
            get { return totalcalculatedot15; }
            set { totalcalculatedot15 = value; }
        }
        public int TotalCalculatedOT16
        {
            get { return totalcalculatedot16; }
            set { totalcalculatedot16 = value; }
        }
        public int TotalCalculatedOT17
        {
            get { return totalcalculatedot17; }
            set { totalcalculatedot17 = value; }
        }
        public int TotalCalculatedOT18
        {
            get { return totalcalculatedot18; }
            set { totalcalculatedot18 = value; }
        }
        public int TotalCalculatedOT19
        {
            get { return totalcalculatedot19; }
            set { totalcalculatedot19 = value; }
        }
        public int TotalCalculatedOT20
        {
            get { return totalcalculatedot20; }
            set { totalcalculatedot20 = value; }
        }
        public int TotalCalculatedOT21
        {
            get { return totalcalculatedot21; }
            set { totalcalculatedot21 = value; }
        }
        public int TotalCalculatedOT22
        {
            get { return totalcalculatedot22; }
            set { totalcalculatedot22 = value; }
        }
        public int TotalCalculatedOT23
        {
            get { return totalcalculatedot23; }
            set { totalcalculatedot23 = value; }
        }
        public int TotalCalculatedOT24
        {
            get { return totalcalculatedot24; }
            set { totalcalculatedot24 = value; }
        }
        public int TotalCalculatedOT25
        {
            get { return totalcalculatedot25; }
            set { totalcalculatedot25 = value; }
        }
        public int TotalCalculatedOT26
        {
            get { return totalcalculatedot26; }
            set { totalcalculatedot26 = value; }
        }
        public int TotalCalculatedOT27
        {
            get { return totalcalculatedot27; }
            set { totalcalculatedot27 = value; }
        }
        public int TotalCalculatedOT28
        {
            get { return totalcalculatedot28; }
            set { totalcalculatedot28 = value; }
        }
        public int TotalCalculatedOT29
        {
            get { return totalcalculatedot29; }
            set { totalcalculatedot29 = value; }
        }
        public int TotalCalculatedOT30
        {
            get { return totalcalculatedot30; }
            set { totalcalculatedot30 = value; }
        }
        public int TotalCalculatedOT31
        {
            get { return totalcalculatedot31; }
            set { totalcalculatedot31 = value; }
        }
        /// <summary>
        /// String companions to the TotalCalculatedOT slots, index for index. Setting an int slot
        /// leaves its string companion as it was.
        /// </summary>
        public string CallTotalCalculatedOT1
        {
            get { return calltotalcalculatedot1; }
            set { calltotalcalculatedot1 = value; }
        }
        public string CallTotalCalculatedOT2
        {
            get { return calltotalcalculatedot2; }
            set { calltotalcalculatedot2 = value; }
        }
        public string CallTotalCalculatedOT3
        {
            get { return calltotalcalculatedot3; }
            set { calltotalcalculatedot3 = value; }
        }
        public string CallTotalCalculatedOT4
        {
            get { return calltotalcalculatedot4; }
            set { calltotalcalculatedot4 = value; }
        }
        public string CallTotalCalculatedOT5
        {
            get { return calltotalcalculatedot5; }
            set { calltotalcalculatedot5 = value; }
        }
        public string CallTotalCalculatedOT6
        {
            get { return calltotalcalculatedot6; }
            set { calltotalcalculatedot6 = value; }
        }
        public string CallTotalCalculatedOT7
        {
            get { return calltotalcalculatedot7; }
            set { calltotalcalculatedot7 = value; }
        }
        public string CallTotalCalculatedOT8
        {
            get { return calltotalcalculatedot8; }
            set { calltotalcalculatedot8 = value; }
        }
        public string CallTotalCalculatedOT9
        {
            get { return calltotalcalculatedot9; }
            set { calltotalcalculatedot9 = value; }
        }
        public string CallTotalCalculatedOT10
        {
            get { return calltotalcalculatedot10; }
            set { calltotalcalculatedot10 = value; }
        }
        public string CallTotalCalculatedOT11
        {
            get { return calltotalcalculatedot11; }
            set { calltotalcalculatedot11 = value; }
        }
        public string CallTotalCalculatedOT12
        {
            get { return calltotalcalculatedot12; }
            set { calltotalcalculatedot12 = value; }
        }
        public string CallTotalCalculatedOT13
        {
            get { return calltotalcalculatedot13; }
            set { calltotalcalculatedot13 = value; }
        }
        public string CallTotalCalculatedOT14
        {
            get { return calltotalcalculatedot14; }
            set { calltotalcalculatedot14 = value; }
        }
        public string CallTotalCalculatedOT15
        {
            get { return calltotalcalculatedot15; }
            set { calltotalcalculatedot15 = value; }
        }
        public string CallTotalCalculatedOT16
        {
            get { return calltotalcalculatedot16; }
            set { calltotalcalculatedot16 = value; }
        }
        public string CallTotalCalculatedOT17
        {
            get { return calltotalcalculatedot17; }
            set { calltotalcalculatedot17 = value; }
        }
        public string CallTotalCalculatedOT18
        {
            get { return calltotalcalculatedot18; }
            set { calltotalcalculatedot18 = value; }
        }
        public string CallTotalCalculatedOT19
        {
            get { return calltotalcalculatedot19; }
            set { calltotalcalculatedot19 = value; }
        }
        public string CallTotalCalculatedOT20
        {
            get { return calltotalcalculatedot20; }
            set { calltotalcalculatedot20 = value; }
        }
        public string CallTotalCalculatedOT21
        {
            get { return calltotalcalculatedot21; }
            set { calltotalcalculatedot21 = value; }
        }
        public string CallTotalCalculatedOT22
        {
            get { return calltotalcalculatedot22; }
            set { calltotalcalculatedot22 = value; }
        }
        public string CallTotalCalculatedOT23
        {
            get { return calltotalcalculatedot23; }
            set { calltotalcalculatedot23 = value; }
        }
        public string CallTotalCalculatedOT24
        {
            get { return calltotalcalculatedot24; }
            set { calltotalcalculatedot24 = value; }
        }
        public string CallTotalCalculatedOT25
        {
            get { return calltotalcalculatedot25; }
            set { calltotalcalculatedot25 = value; }
        }
        public string CallTotalCalculatedOT26
        {
            get { return calltotalcalculatedot26; }
            set { calltotalcalculatedot26 = value; }
        }
        public string CallTotalCalculatedOT27
        {
            get { return calltotalcalculatedot27; }
            set { calltotalcalculatedot27 = value; }
        }
        public string CallTotalCalculatedOT28
        {
            get { return calltotalcalculatedot28; }
            set { calltotalcalculatedot28 = value; }
        }
        public string CallTotalCalculatedOT29
        {
            get { return calltotalcalculatedot29; }
            set { calltotalcalculatedot29 = value; }
        }
        public string CallTotalCalculatedOT30
        {
            get { return calltotalcalculatedot30; }
            set { calltotalcalculatedot30 = value; }
        }
        public string CallTotalCalculatedOT31
        {
            get { return calltotalcalculatedot31; }
            set { calltotalcalculatedot31 = value; }
        }
        /// <summary>
        /// Int property that starts at 0. Unlike DesignationId and DepartmentId, it has no -1
        /// marker for "not assigned".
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
        /// Free-form string with no rule attached; null and empty are both accepted.
        /// </summary>
        public string GcmName
        {
            get { return gcmname; }
            set { gcmname = value; }
        }
        /// <summary>
        /// Row-level leave code; there is one per instance, not one per numbered slot.
        /// </summary>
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
        /// Byte property, so values must fit 0 to 255. Its name uses a lower-case t, which callers
        /// must match exactly.
        /// </summary>
        public byte Daytype
        {
            get { return daytype; }
            set { daytype = value; }
        }
       
        /// <summary>
        /// DATE1 to DATE31 expose the int date slots one by one. There is no indexer, so code that
        /// fills them by number must name each property or go through reflection.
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
        /// DayOfDate1 to DayOfDate31 are string slots parallel to DATE1 to DATE31, and neither
        /// series updates the other.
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
        /// Decimal totals exposed as TPP, TWO, TOH, TLeave, TAbsent and THoliday. Each is stored as
        /// assigned, and TTotal below is not derived from them.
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

        /// <summary>
        /// Stored total; setting the six components above leaves it unchanged.
        /// </summary>
        public decimal TTotal
        {
            get { return ttotal; }
            set { ttotal = value; }
        }
        /// <summary>
        /// EmployeeESINumber and EmployeePFNumber return their strings exactly as stored, with no
        /// trimming or format check.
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
        /// Returns DateTime.MinValue until assigned, because DateTime is a non-nullable value type.
        /// </summary>
        public DateTime EmployeeDateOfBirth
        {
            get { return employeedateofbirth; }
            set { employeedateofbirth = value; }
        }
        /// <summary>
        /// Reads -1 until a caller sets it, because the backing field is initialized to -1.
        /// </summary>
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
        /// Also reads -1 until assigned, matching DesignationId.
        /// </summary>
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
        /// PIDATE1 to PIDATE31 expose the int pi slots; TotalPIHours is not recomputed from them.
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
        public int PIDATE31
        {
            get { return pidate31; }
            set { pidate31 = value; }
        }
        /// <summary>
        /// CallPI1 to CallPI31 expose the callpi strings, a separate series from CallPIDATE1 to
        /// CallPIDATE31.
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
        public string CallPI31
        {
            get { return callpi31; }
            set { callpi31 = value; }
        }
        /// <summary>
        /// Decimal grand total for the TotalOTPI slots; it keeps whatever value was last assigned
        /// to it.
        /// </summary>
        public decimal GTTotalOTPI
        {
            get { return gttotalotpi; }
            set { gttotalotpi = value; }
        }
        /// <summary>
        /// TotalOTPI1 to TotalOTPI31 are int slots. A sum such as 120 + 90 = 210 for two filled
        /// slots reaches GTTotalOTPI only if the caller assigns it.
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
        public int TotalOTPI31
        {
            get { return totalotpi31; }
            set { totalotpi31 = value; }
        }
        /// <summary>
        /// String companion to GTTotalOTPI, stored apart from the decimal.
        /// </summary>
        public string CallGTTotalOTPI
        {
            get { return callgttotalotpi; }
            set { callgttotalotpi = value; }
        }
        /// <summary>
        /// String companions to TotalOTPI1 to TotalOTPI31, one per index.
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
        public string CallTotalOTPI31
        {
            get { return calltotalotpi31; }
            set { calltotalotpi31 = value; }
        }
        /// <summary>
        /// CallPIDATE1 to CallPIDATE31 are the second string series over the pi slots, alongside
        /// CallPI1 to CallPI31.
        /// </summary>
        public string CallPIDATE1
        {
            get { return callpidate1; }
            set { callpidate1 = value; }
        }
        public string CallPIDATE2
        {
            get { return callpidate2; }
            set { callpidate2 = value; }
        }
        public string CallPIDATE3
        {
            get { return callpidate3; }
            set { callpidate3 = value; }
        }
        public string CallPIDATE4
        {
            get { return callpidate4; }
            set { callpidate4 = value; }
        }
        public string CallPIDATE5
        {
            get { return callpidate5; }
            set { callpidate5 = value; }
        }
        public string CallPIDATE6
        {
            get { return callpidate6; }
            set { callpidate6 = value; }
        }
        public string CallPIDATE7
        {
            get { return callpidate7; }
            set { callpidate7 = value; }
        }
        public string CallPIDATE8
        {
            get { return callpidate8; }
            set { callpidate8 = value; }
        }
        public string CallPIDATE9
        {
            get { return callpidate9; }
            set { callpidate9 = value; }
        }
        public string CallPIDATE10
        {
            get { return callpidate10; }
            set { callpidate10 = value; }
        }
        public string CallPIDATE11
        {
            get { return callpidate11; }
            set { callpidate11 = value; }
        }
        public string CallPIDATE12
        {
            get { return callpidate12; }
            set { callpidate12 = value; }
        }
        public string CallPIDATE13
        {
            get { return callpidate13; }
            set { callpidate13 = value; }
        }
        public string CallPIDATE14
        {
            get { return callpidate14; }
            set { callpidate14 = value; }
        }
        public string CallPIDATE15
        {
            get { return callpidate15; }
            set { callpidate15 = value; }
        }
        public string CallPIDATE16
        {
            get { return callpidate16; }
            set { callpidate16 = value; }
        }
        public string CallPIDATE17
        {
            get { return callpidate17; }
            set { callpidate17 = value; }
        }
        public string CallPIDATE18
        {
            get { return callpidate18; }
            set { callpidate18 = value; }
        }
        public string CallPIDATE19
        {
            get { return callpidate19; }
            set { callpidate19 = value; }
        }
        public string CallPIDATE20
        {
            get { return callpidate20; }
            set { callpidate20 = value; }
        }
        public string CallPIDATE21
        {
            get { return callpidate21; }
            set { callpidate21 = value; }
        }
        public string CallPIDATE22
        {
            get { return callpidate22; }
            set { callpidate22 = value; }
        }
        public string CallPIDATE23
        {
            get { return callpidate23; }
            set { callpidate23 = value; }
        }
        public string CallPIDATE24
        {
            get { return callpidate24; }
            set { callpidate24 = value; }
        }
        public string CallPIDATE25
        {
            get { return callpidate25; }
            set { callpidate25 = value; }
        }
        public string CallPIDATE26
        {
            get { return callpidate26; }
            set { callpidate26 = value; }
        }
        public string CallPIDATE27
        {
            get { return callpidate27; }
            set { callpidate27 = value; }
        }
        public string CallPIDATE28
        {
            get { return callpidate28; }
            set { callpidate28 = value; }
        }
        public string CallPIDATE29
        {
            get { return callpidate29; }
            set { callpidate29 = value; }
        }
        public string CallPIDATE30
        {
            get { return callpidate30; }
            set { callpidate30 = value; }
        }
        public string CallPIDATE31
        {
            get { return callpidate31; }
            set { callpidate31 = value; }
        }
       
        /// <summary>
        /// CallINTime1 to CallINTime31 are the string forms of the per-slot in-times. They are
        /// spelled with a capital IN, unlike the row-level CallInTime.
        /// </summary>
        public string CallINTime1
        {
            get { return callintime1; }
            set { callintime1 = value; }
        }
        public string CallINTime2
        {
            get { return callintime2; }
            set { callintime2 = value; }
        }
        public string CallINTime3
        {
            get { return callintime3; }
            set { callintime3 = value; }
        }
        public string CallINTime4
        {
            get { return callintime4; }
            set { callintime4 = value; }
        }
        public string CallINTime5
        {
            get { return callintime5; }
            set { callintime5 = value; }
        }
        public string CallINTime6
        {
            get { return callintime6; }
            set { callintime6 = value; }
        }
        public string CallINTime7
        {
            get { return callintime7; }
            set { callintime7 = value; }
        }
        public string CallINTime8
        {
            get { return callintime8; }
            set { callintime8 = value; }
        }
        public string CallINTime9
        {
            get { return callintime9; }
            set { callintime9 = value; }
        }
        public string CallINTime10
        {
            get { return callintime10; }
            set { callintime10 = value; }
        }
        public string CallINTime11
        {
            get { return callintime11; }
            set { callintime11 = value; }
        }
        public string CallINTime12
        {
            get { return callintime12; }
            set { callintime12 = value; }
        }
        public string CallINTime13
        {
            get { return callintime13; }
            set { callintime13 = value; }
        }
        public string CallINTime14
        {
            get { return callintime14; }
            set { callintime14 = value; }
        }
        public string CallINTime15
        {
            get { return callintime15; }
            set { callintime15 = value; }
        }
        public string CallINTime16
        {
            get { return callintime16; }
            set { callintime16 = value; }
        }
        public string CallINTime17
        {
            get { return callintime17; }
            set { callintime17 = value; }
        }
        public string CallINTime18
        {
            get { return callintime18; }
            set { callintime18 = value; }
        }
        public string CallINTime19
        {
            get { return callintime19; }
            set { callintime19 = value; }
        }
        public string CallINTime20
        {
            get { return callintime20; }
            set { callintime20 = value; }
        }
        public string CallINTime21
        {
            get { return callintime21; }
            set { callintime21 = value; }
        }
        public string CallINTime22
        {
            get { return callintime22; }
            set { callintime22 = value; }
        }
        public string CallINTime23
        {
            get { return callintime23; }
            set { callintime23 = value; }
        }
        public string CallINTime24
        {
            get { return callintime24; }
            set { callintime24 = value; }
        }
        public string CallINTime25
        {
            get { return callintime25; }
            set { callintime25 = value; }
        }
        public string CallINTime26
        {
            get { return callintime26; }
            set { callintime26 = value; }
        }
        public string CallINTime27
        {
            get { return callintime27; }
            set { callintime27 = value; }
        }
        public string CallINTime28
        {
            get { return callintime28; }
            set { callintime28 = value; }
        }
        public string CallINTime29
        {
            get { return callintime29; }
            set { callintime29 = value; }
        }
        public string CallINTime30
        {
            get { return callintime30; }
            set { callintime30 = value; }
        }
        public string CallINTime31
        {
            get { return callintime31; }
            set { callintime31 = value; }
        }
        /// <summary>
        /// CallOUTTime1 to CallOUTTime31 are the string forms of the per-slot out-times. Setting
        /// INTime or OUTTime values does not change them.
        /// </summary>
        public string CallOUTTime1
        {
            get { return callouttime1; }
            set { callouttime1 = value; }
        }
        public string CallOUTTime2
        {
            get { return callouttime2; }
            set { callouttime2 = value; }
        }
        public string CallOUTTime3
        {
            get { return callouttime3; }
            set { callouttime3 = value; }
        }
        public string CallOUTTime4
        {
            get { return callouttime4; }
            set { callouttime4 = value; }
        }
        public string CallOUTTime5
        {
            get { return callouttime5; }
            set { callouttime5 = value; }
        }
        public string CallOUTTime6
        {
            get { return callouttime6; }
            set { callouttime6 = value; }
        }
        public string CallOUTTime7
        {
            get { return callouttime7; }
            set { callouttime7 = value; }
        }
        public string CallOUTTime8
        {
            get { return callouttime8; }
            set { callouttime8 = value; }
        }
        public string CallOUTTime9
        {
            get { return callouttime9; }
            set { callouttime9 = value; }
        }
        public string CallOUTTime10
        {
            get { return callouttime10; }
            set { callouttime10 = value; }
        }
        public string CallOUTTime11
        {
            get { return callouttime11; }
            set { callouttime11 = value; }
        }
        public string CallOUTTime12
        {
            get { return callouttime12; }
            set { callouttime12 = value; }
        }
        public string CallOUTTime13
        {
            get { return callouttime13; }
            set { callouttime13 = value; }
        }
        public string CallOUTTime14
        {
            get { return callouttime14; }
            set { callouttime14 = value; }
        }
        public string CallOUTTime15
        {
            get { return callouttime15; }
            set { callouttime15 = value; }
        }
        public string CallOUTTime16
        {
            get { return callouttime16; }
            set { callouttime16 = value; }
        }
        public string CallOUTTime17
        {
            get { return callouttime17; }
            set { callouttime17 = value; }
        }
        public string CallOUTTime18
        {
            get { return callouttime18; }
            set { callouttime18 = value; }
        }
        public string CallOUTTime19
        {
            get { return callouttime19; }
            set { callouttime19 = value; }
        }
        public string CallOUTTime20
        {
            get { return callouttime20; }
            set { callouttime20 = value; }
        }
        public string CallOUTTime21
        {
            get { return callouttime21; }
            set { callouttime21 = value; }
        }
        public string CallOUTTime22
        {
            get { return callouttime22; }
            set { callouttime22 = value; }
        }
        public string CallOUTTime23
        {
            get { return callouttime23; }
            set { callouttime23 = value; }
        }
        public string CallOUTTime24
        {
            get { return callouttime24; }
            set { callouttime24 = value; }
        }
        public string CallOUTTime25
        {
            get { return callouttime25; }
            set { callouttime25 = value; }
        }
        public string CallOUTTime26
        {
            get { return callouttime26; }
            set { callouttime26 = value; }
        }
        public string CallOUTTime27
        {
            get { return callouttime27; }
            set { callouttime27 = value; }
        }
        public string CallOUTTime28
        {
            get { return callouttime28; }
            set { callouttime28 = value; }
        }
        public string CallOUTTime29
        {
            get { return callouttime29; }
            set { callouttime29 = value; }
        }
        public string CallOUTTime30
        {
            get { return callouttime30; }
            set { callouttime30 = value; }
        }
        public string CallOUTTime31
        {
            get { return callouttime31; }
            set { callouttime31 = value; }
        }
        /// <summary>
        /// INTime1 to INTime31 are int, wider than the short Intime property, so values read here
        /// may not fit into Intime without wrapping.
        /// </summary>
        public int INTime1
        {
            get { return intime1; }
            set { intime1 = value; }
        }
        public int INTime2
        {
            get { return intime2; }
            set { intime2 = value; }
        }
        public int INTime3
        {
            get { return intime3; }
            set { intime3 = value; }
        }
        public int INTime4
        {
            get { return intime4; }
            set { intime4 = value; }
        }
        public int INTime5
        {
            get { return intime5; }
            set { intime5 = value; }
        }
        public int INTime6
        {
            get { return intime6; }
            set { intime6 = value; }
        }
        public int INTime7
        {
            get { return intime7; }
            set { intime7 = value; }
        }
        public int INTime8
        {
            get { return intime8; }
            set { intime8 = value; }
        }
        public int INTime9
        {
            get { return intime9; }
            set { intime9 = value; }
        }
        public int INTime10
        {
            get { return intime10; }
            set { intime10 = value; }
        }
        public int INTime11
        {
            get { return intime11; }
            set { intime11 = value; }
        }
        public int INTime12
        {
            get { return intime12; }
            set { intime12 = value; }
        }
        public int INTime13
        {
            get { return intime13; }
            set { intime13 = value; }
        }
        public int INTime14
        {
            get { return intime14; }
            set { intime14 = value; }
        }
        public int INTime15
        {
            get { return intime15; }
            set { intime15 = value; }
        }
        public int INTime16
        {
            get { return intime16; }
            set { intime16 = value; }
        }
        public int INTime17
        {
            get { return intime17; }
            set { intime17 = value; }
        }
        public int INTime18
        {
            get { return intime18; }
            set { intime18 = value; }
        }
        public int INTime19
        {
            get { return intime19; }
            set { intime19 = value; }
        }
        public int INTime20
        {
            get { return intime20; }
            set { intime20 = value; }
        }
        public int INTime21
        {
            get { return intime21; }
            set { intime21 = value; }
        }
        public int INTime22
        {
            get { return intime22; }
            set { intime22 = value; }
        }
        public int INTime23
        {
            get { return intime23; }
            set { intime23 = value; }
        }
        public int INTime24
        {
            get { return intime24; }
            set { intime24 = value; }
        }
        public int INTime25
        {
            get { return intime25; }
            set { intime25 = value; }
        }
        public int INTime26
        {
            get { return intime26; }
            set { intime26 = value; }
        }
        public int INTime27
        {
            get { return intime27; }
            set { intime27 = value; }
        }
        public int INTime28
        {
            get { return intime28; }
            set { intime28 = value; }
        }
        public int INTime29
        {
            get { return intime29; }
            set { intime29 = value; }
        }
        public int INTime30
        {
            get { return intime30; }
            set { intime30 = value; }
        }
        public int INTime31
        {
            get { return intime31; }
            set { intime31 = value; }
        }
        /// <summary>
        /// OUTTime1 to OUTTime31 pair with INTime1 to INTime31 by index; for example, OUTTime3 goes
        /// with INTime3. The class itself never compares or orders them.
        /// </summary>
        public int OUTTime1
        {
            get { return outtime1; }
            set { outtime1 = value; }
        }
        public int OUTTime2
        {
            get { return outtime2; }
            set { outtime2 = value; }
        }
        public int OUTTime3
        {
            get { return outtime3; }
            set { outtime3 = value; }
        }
        public int OUTTime4
        {
            get { return outtime4; }
            set { outtime4 = value; }
        }
        public int OUTTime5
        {
            get { return outtime5; }
            set { outtime5 = value; }
        }
        public int OUTTime6
        {
            get { return outtime6; }
            set { outtime6 = value; }
        }
        public int OUTTime7
        {
            get { return outtime7; }
            set { outtime7 = value; }
        }
        public int OUTTime8
        {
            get { return outtime8; }
            set { outtime8 = value; }
        }
        public int OUTTime9
        {
            get { return outtime9; }
            set { outtime9 = value; }
        }
        public int OUTTime10
        {
            get { return outtime10; }
            set { outtime10 = value; }
        }
        public int OUTTime11
        {
            get { return outtime11; }
            set { outtime11 = value; }
        }
        public int OUTTime12
        {
            get { return outtime12; }
            set { outtime12 = value; }
        }
        public int OUTTime13
        {
            get { return outtime13; }
            set { outtime13 = value; }
        }
        public int OUTTime14
        {
            get { return outtime14; }
            set { outtime14 = value; }
        }
        public int OUTTime15
        {
            get { return outtime15; }
            set { outtime15 = value; }
        }
        public int OUTTime16
        {
            get { return outtime16; }
            set { outtime16 = value; }
        }
        public int OUTTime17
        {
            get { return outtime17; }
            set { outtime17 = value; }
        }
        public int OUTTime18
        {
            get { return outtime18; }
            set { outtime18 = value; }
        }
        public int OUTTime19
        {
            get { return outtime19; }
            set { outtime19 = value; }
        }
        public int OUTTime20
        {
            get { return outtime20; }
            set { outtime20 = value; }
        }
        public int OUTTime21
        {
            get { return outtime21; }
            set { outtime21 = value; }
        }
        public int OUTTime22
        {
            get { return outtime22; }
            set { outtime22 = value; }
        }
        public int OUTTime23
        {
            get { return outtime23; }
            set { outtime23 = value; }
        }
        public int OUTTime24
        {
            get { return outtime24; }
            set { outtime24 = value; }
        }
        public int OUTTime25
        {
            get { return outtime25; }
            set { outtime25 = value; }
        }
        public int OUTTime26
        {
            get { return outtime26; }
            set { outtime26 = value; }
        }
        public int OUTTime27
        {
            get { return outtime27; }
            set { outtime27 = value; }
        }
        public int OUTTime28
        {
            get { return outtime28; }
            set { outtime28 = value; }
        }
        public int OUTTime29
        {
            get { return outtime29; }
            set { outtime29 = value; }
        }
        public int OUTTime30
        {
            get { return outtime30; }
            set { outtime30 = value; }
        }
        /// <summary>
        /// Last slot of the last series. No series goes past index 31, so a value for a 32nd
        /// position has no place in this class.
        /// </summary>
        public int OUTTime31
        {
            get { return outtime31; }
            set { outtime31 = value; }
        }
    }
}
