/*
 * Holds one row of a numbered overtime grid. It stores ids and names for the overtime record,
 * department, employee and pay period. It then holds four parallel groups of 31 slots: DATE1 to
 * DATE31 and FactorDATE1 to FactorDATE31 as decimals, and DayOfDate1 to DayOfDate31 and DateTime1
 * to DateTime31 as strings. Slot n of each group shares the suffix n, but nothing in the class
 * ties the groups together or checks that they are filled consistently. It extends
 * ReportPaginationDTO, so an instance also carries whatever that base type declares. Every
 * property here is a bare get/set over its own field with no calculation.
 */
using Evrenia.DevadminDAL.DTO.Base;

namespace Evrenia.PayrollDAL.DTO.OverTime
{
    /// <summary>
    /// Inheriting ReportPaginationDTO means an instance can be passed wherever that base type is
    /// expected. Code holding it through a base-typed reference sees only the base members until it
    /// casts back to OverTimeDailyDTO.
    /// </summary>
    public class OverTimeDailyDTO : ReportPaginationDTO
    {
        /// <summary>
        /// All int ids in this type start at 0. In OverTimeDTO, PeriodId, ShiftId, WorkTypeId and
        /// EmployeeId start at -1, so code that moves values between the two types cannot use one
        /// unset test for both.
        /// </summary>
        private int overtimeid;
        private int departmentid;
        private string departmentname;
        private int employeeid;
        private string employeecode;
        private string employeename;
        /// <summary>
        /// A plain string that is null until assigned; the class gives it no meaning beyond
        /// storage.
        /// </summary>
        private string gcmname;
        /// <summary>
        /// Each dateN is a decimal that starts at 0m, so an untouched slot and a slot set to zero
        /// read the same. Decimal keeps base-10 values exact: adding 0.1m and 0.2m from two slots
        /// gives exactly 0.3m, which the same sum in double would not.
        /// </summary>
        private decimal date1;
        private decimal date2;
        private decimal date3;
        private decimal date4;
        private decimal date5;
        private decimal date6;
        private decimal date7;
        private decimal date8;
        private decimal date9;
        private decimal date10;
        private decimal date11;
        private decimal date12;
        private decimal date13;
        private decimal date14;
        private decimal date15;
        private decimal date16;
        private decimal date17;
        private decimal date18;
        private decimal date19;
        private decimal date20;
        private decimal date21;
        private decimal date22;
        private decimal date23;
        private decimal date24;
        private decimal date25;
        private decimal date26;
        private decimal date27;
        private decimal date28;
        private decimal date29;
        private decimal date30;
        private decimal date31;
        /// <summary>
        /// The dayofdateN strings start as null, so a slot the caller never filled returns null,
        /// not an empty string. Formatting code has to guard against null before calling string
        /// methods on them.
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
        /// Despite their names, the datetimeN fields are strings, not System.DateTime. The class
        /// neither parses nor validates them, so text comes back exactly as stored. Sorting them is
        /// by character: an ordinal comparison puts "10:00" before "9:00".
        /// </summary>
        private string datetime1;
        private string datetime2;
        private string datetime3;
        private string datetime4;
        private string datetime5;
        private string datetime6;
        private string datetime7;
        private string datetime8;
        private string datetime9;
        private string datetime10;
        private string datetime11;
        private string datetime12;
        private string datetime13;
        private string datetime14;
        private string datetime15;
        private string datetime16;
        private string datetime17;
        private string datetime18;
        private string datetime19;
        private string datetime20;
        private string datetime21;
        private string datetime22;
        private string datetime23;
        private string datetime24;
        private string datetime25;
        private string datetime26;
        private string datetime27;
        private string datetime28;
        private string datetime29;
        private string datetime30;
        private string datetime31;
        /// <summary>
        /// The factordateN decimals run parallel to dateN by suffix and also start at 0m. The class
        /// never combines a factor with its matching dateN, so any product or total of the two must
        /// come from the caller.
        /// </summary>
        private decimal factordate1;
        private decimal factordate2;
        private decimal factordate3;
        private decimal factordate4;
        private decimal factordate5;
        private decimal factordate6;
        private decimal factordate7;
        private decimal factordate8;
        private decimal factordate9;
        private decimal factordate10;
        private decimal factordate11;
        private decimal factordate12;
        private decimal factordate13;
        private decimal factordate14;
        private decimal factordate15;
        private decimal factordate16;
        private decimal factordate17;
        private decimal factordate18;
        private decimal factordate19;
        private decimal factordate20;
        private decimal factordate21;
        private decimal factordate22;
        private decimal factordate23;
        private decimal factordate24;
        private decimal factordate25;
        private decimal factordate26;
        private decimal factordate27;
        private decimal factordate28;
        private decimal factordate29;
        private decimal factordate30;
        private decimal factordate31;
        /// <summary>
        /// Pay period name and id are stored separately; setting one leaves the other as it was,
        /// and neither is looked up from the other.
        /// </summary>
        private string payperiodname;
        /// <summary>
        /// Starts at 0 like the other ids here, whereas OverTimeDTO.PeriodId starts at -1.
        /// </summary>
        private int payperiodid;


        public int OverTimeId
        {
            get { return overtimeid; }
            set { overtimeid = value; }
        }
        /// <summary>
        /// DepartmentId and DepartmentName are independent fields; changing the id does not refresh
        /// the name.
        /// </summary>
        public int DepartmentId
        {
            get { return departmentid; }
            set { departmentid = value; }
        }
        public string DepartmentName
        {
            get { return departmentname; }
            set { departmentname = value; }
        }
        /// <summary>
        /// Reads 0 until assigned; the same employee in an OverTimeDTO would read -1 in that state.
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
        /// Returns the stored string or null, with no transformation.
        /// </summary>
        public string GcmName
        {
            get { return gcmname; }
            set { gcmname = value; }
        }
        /// <summary>
        /// The 31 DATEn properties are separate members, not one indexed collection. Code that
        /// fills slot n from a computed number needs a switch over the names or a reflection
        /// lookup. A name built as "DATE" + n must keep the upper-case spelling, because
        /// Type.GetProperty matches names case-sensitively unless told to ignore case.
        /// </summary>
        public decimal DATE1
        {
            get { return date1; }
            set { date1 = value; }
        }
        public decimal DATE2
        {
            get { return date2; }
            set { date2 = value; }
        }
        public decimal DATE3
        {
            get { return date3; }
            set { date3 = value; }
        }
        public decimal DATE4
        {
            get { return date4; }
            set { date4 = value; }
        }
        public decimal DATE5
        {
            get { return date5; }
            set { date5 = value; }
        }
        public decimal DATE6
        {
            get { return date6; }
            set { date6 = value; }
        }
        public decimal DATE7
        {
            get { return date7; }
            set { date7 = value; }
        }
        public decimal DATE8
        {
            get { return date8; }
            set { date8 = value; }
        }
        public decimal DATE9
        {
            get { return date9; }
            set { date9 = value; }
        }
        public decimal DATE10
        {
            get { return date10; }
            set { date10 = value; }
        }
        public decimal DATE11
        {
            get { return date11; }
            set { date11 = value; }
        }
        public decimal DATE12
        {
            get { return date12; }
            set { date12 = value; }
        }
        public decimal DATE13
        {
            get { return date13; }
            set { date13 = value; }
        }
        public decimal DATE14
        {
            get { return date14; }
            set { date14 = value; }
        }
        public decimal DATE15
        {
            get { return date15; }
            set { date15 = value; }
        }
        public decimal DATE16
        {
            get { return date16; }
            set { date16 = value; }
        }
        public decimal DATE17
        {
            get { return date17; }
            set { date17 = value; }
        }
        public decimal DATE18
        {
            get { return date18; }
            set { date18 = value; }
        }
        public decimal DATE19
        {
            get { return date19; }
            set { date19 = value; }
        }
        public decimal DATE20
        {
            get { return date20; }
            set { date20 = value; }
        }
        public decimal DATE21
        {
            get { return date21; }
            set { date21 = value; }
        }
        public decimal DATE22
        {
            get { return date22; }
            set { date22 = value; }
        }
        public decimal DATE23
        {
            get { return date23; }
            set { date23 = value; }
        }
        public decimal DATE24
        {
            get { return date24; }
            set { date24 = value; }
        }
        public decimal DATE25
        {
            get { return date25; }
            set { date25 = value; }
        }
        public decimal DATE26
        {
            get { return date26; }
            set { date26 = value; }
        }
        public decimal DATE27
        {
            get { return date27; }
            set { date27 = value; }
        }
        public decimal DATE28
        {
            get { return date28; }
            set { date28 = value; }
        }
        public decimal DATE29
        {
            get { return date29; }
            set { date29 = value; }
        }
        public decimal DATE30
        {
            get { return date30; }
            set { date30 = value; }
        }
        /// <summary>
        /// The last slot of the group, since indexes run only from 1 to 31. Any layout that needs a
        /// 32nd slot needs a new field and property in each of the four groups.
        /// </summary>
        public decimal DATE31
        {
            get { return date31; }
            set { date31 = value; }
        }
        /// <summary>
        /// Names in this group use mixed case, DayOfDate1, unlike DATE1 and FactorDATE1. Code that
        /// builds member names as strings has to follow each group's own spelling.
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
        /// Closes the DayOfDate group. Like its siblings, it returns null until a caller assigns a
        /// string.
        /// </summary>
        public string DayOfDate31
        {
            get { return dayofdate31; }
            set { dayofdate31 = value; }
        }
        /// <summary>
        /// Returns exactly the string last assigned, or null. Nothing converts between this text
        /// and a date value, and nothing checks it against DayOfDate1 or DATE1.
        /// </summary>
        public string DateTime1
        {
            get { return datetime1; }
            set { datetime1 = value; }
        }
        public string DateTime2
        {
            get { return datetime2; }
            set { datetime2 = value; }
        }
        public string DateTime3
        {
            get { return datetime3; }
            set { datetime3 = value; }
        }
        public string DateTime4
        {
            get { return datetime4; }
            set { datetime4 = value; }
        }
        public string DateTime5
        {
            get { return datetime5; }
            set { datetime5 = value; }
        }
        public string DateTime6
        {
            get { return datetime6; }
            set { datetime6 = value; }
        }
        public string DateTime7
        {
            get { return datetime7; }
            set { datetime7 = value; }
        }
        public string DateTime8
        {
            get { return datetime8; }
            set { datetime8 = value; }
        }
        public string DateTime9
        {
            get { return datetime9; }
            set { datetime9 = value; }
        }
        public string DateTime10
        {
            get { return datetime10; }
            set { datetime10 = value; }
        }
        public string DateTime11
        {
            get { return datetime11; }
            set { datetime11 = value; }
        }
        public string DateTime12
        {
            get { return datetime12; }
            set { datetime12 = value; }
        }
        public string DateTime13
        {
            get { return datetime13; }
            set { datetime13 = value; }
        }
        public string DateTime14
        {
            get { return datetime14; }
            set { datetime14 = value; }
        }
        public string DateTime15
        {
            get { return datetime15; }
            set { datetime15 = value; }
        }
        public string DateTime16
        {
            get { return datetime16; }
            set { datetime16 = value; }
        }
        public string DateTime17
        {
            get { return datetime17; }
            set { datetime17 = value; }
        }
        public string DateTime18
        {
            get { return datetime18; }
            set { datetime18 = value; }
        }
        public string DateTime19
        {
            get { return datetime19; }
            set { datetime19 = value; }
        }
        public string DateTime20
        {
            get { return datetime20; }
            set { datetime20 = value; }
        }
        public string DateTime21
        {
            get { return datetime21; }
            set { datetime21 = value; }
        }
        public string DateTime22
        {
            get { return datetime22; }
            set { datetime22 = value; }
        }
        public string DateTime23
        {
            get { return datetime23; }
            set { datetime23 = value; }
        }
        public string DateTime24
        {
            get { return datetime24; }
            set { datetime24 = value; }
        }
        public string DateTime25
        {
            get { return datetime25; }
            set { datetime25 = value; }
        }
        public string DateTime26
        {
            get { return datetime26; }
            set { datetime26 = value; }
        }
        public string DateTime27
        {
            get { return datetime27; }
            set { datetime27 = value; }
        }
        public string DateTime28
        {
            get { return datetime28; }
            set { datetime28 = value; }
        }
        public string DateTime29
        {
            get { return datetime29; }
            set { datetime29 = value; }
        }
        public string DateTime30
        {
            get { return datetime30; }
            set { datetime30 = value; }
        }
        /// <summary>
        /// Closes the DateTime group; as in the others, index n maps to the field datetimen with
        /// the same number.
        /// </summary>
        public string DateTime31
        {
            get { return datetime31; }
            set { datetime31 = value; }
        }
        /// <summary>
        /// Factor slots default to 0m. A consumer that multiplies DATEn by FactorDATEn gets 0 for
        /// any slot whose factor was never set: 2.5m times 0m gives 0m, not 2.5m.
        /// </summary>
        public decimal FactorDATE1
        {
            get { return factordate1; }
            set { factordate1 = value; }
        }
        public decimal FactorDATE2
        {
            get { return factordate2; }
            set { factordate2 = value; }
        }
        public decimal FactorDATE3
        {
            get { return factordate3; }
            set { factordate3 = value; }
        }
        public decimal FactorDATE4
        {
            get { return factordate4; }
            set { factordate4 = value; }
        }
        public decimal FactorDATE5
        {
            get { return factordate5; }
            set { factordate5 = value; }
        }
        public decimal FactorDATE6
        {
            get { return factordate6; }
            set { factordate6 = value; }
        }
        public decimal FactorDATE7
        {
            get { return factordate7; }
            set { factordate7 = value; }
        }
        public decimal FactorDATE8
        {
            get { return factordate8; }
            set { factordate8 = value; }
        }
        public decimal FactorDATE9
        {
            get { return factordate9; }
            set { factordate9 = value; }
        }
        public decimal FactorDATE10
        {
            get { return factordate10; }
            set { factordate10 = value; }
        }
        public decimal FactorDATE11
        {
            get { return factordate11; }
            set { factordate11 = value; }
        }
        public decimal FactorDATE12
        {
            get { return factordate12; }
            set { factordate12 = value; }
        }
        public decimal FactorDATE13
        {
            get { return factordate13; }
            set { factordate13 = value; }
        }
        public decimal FactorDATE14
        {
            get { return factordate14; }
            set { factordate14 = value; }
        }
        public decimal FactorDATE15
        {
            get { return factordate15; }
            set { factordate15 = value; }
        }
        public decimal FactorDATE16
        {
            get { return factordate16; }
            set { factordate16 = value; }
        }
        public decimal FactorDATE17
        {
            get { return factordate17; }
            set { factordate17 = value; }
        }
        public decimal FactorDATE18
        {
            get { return factordate18; }
            set { factordate18 = value; }
        }
        public decimal FactorDATE19
        {
            get { return factordate19; }
            set { factordate19 = value; }
        }
        public decimal FactorDATE20
        {
            get { return factordate20; }
            set { factordate20 = value; }
        }
        public decimal FactorDATE21
        {
            get { return factordate21; }
            set { factordate21 = value; }
        }
        public decimal FactorDATE22
        {
            get { return factordate22; }
            set { factordate22 = value; }
        }
        public decimal FactorDATE23
        {
            get { return factordate23; }
            set { factordate23 = value; }
        }
        public decimal FactorDATE24
        {
            get { return factordate24; }
            set { factordate24 = value; }
        }
        public decimal FactorDATE25
        {
            get { return factordate25; }
            set { factordate25 = value; }
        }
        public decimal FactorDATE26
        {
            get { return factordate26; }
            set { factordate26 = value; }
        }
        public decimal FactorDATE27
        {
            get { return factordate27; }
            set { factordate27 = value; }
        }
        public decimal FactorDATE28
        {
            get { return factordate28; }
            set { factordate28 = value; }
        }
        public decimal FactorDATE29
        {
            get { return factordate29; }
            set { factordate29 = value; }
        }
        public decimal FactorDATE30
        {
            get { return factordate30; }
            set { factordate30 = value; }
        }
        /// <summary>
        /// Completes the fourth group. Each index from 1 to 31 has exactly one DATEn, DayOfDaten,
        /// DateTimen and FactorDATEn property, each backed by the field with the matching
        /// lower-case name.
        /// </summary>
        public decimal FactorDATE31
        {
            get { return factordate31; }
            set { factordate31 = value; }
        }
        /// <summary>
        /// Independent of PayPeriodId; the class does not keep the two in step.
        /// </summary>
        public string PayPeriodName
        {
            get { return payperiodname; }
            set { payperiodname = value; }
        }
        /// <summary>
        /// Reads 0 when unset, which a caller cannot tell apart from an id explicitly set to 0.
        /// </summary>
        public int PayPeriodId
        {
            get { return payperiodid; }
            set { payperiodid = value; }
        }
    }
}
