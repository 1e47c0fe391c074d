/*
 * Holds a large flat record of settings values: decimal percentages and weightages, text numbers
 * and address lines, byte type codes, integer limits, and many references kept as an Id with a
 * matching Code and Name. Each property only reads or writes its own private field, and there is
 * no constructor, validation or computation. A new instance's state therefore comes from field
 * initializers alone, and no call order is required. Nothing links one field to another, so
 * whoever fills an instance decides which values agree. The object is plainly mutable with no
 * locking, so sharing one across threads needs coordination outside it.
 */
namespace Evrenia.PayrollDAL.DTO.OULevelSetting
{
    /// <summary>
    /// With no constructor, a fresh instance starts from the initializers below. Uninitialized ints
    /// and decimals are 0 and strings are null. Many reference ids start at -1, and a few Code/Name
    /// strings start at "". A caller testing whether a reference was set has to know which of these
    /// starting values applies to that particular field.
    /// </summary>
    public class OULevelSettingDTO
    {
        /// <summary>
        /// Id, Code and Name start as 0, null and null, and this class never generates or checks
        /// them.
        /// </summary>
        private int id;
        private string code;
        private string name;
        /// <summary>
        /// Kept as decimal, so a fractional value such as 58.5 is stored exactly, and the default
        /// is 0 until assigned.
        /// </summary>
        private decimal oulevelsettingretirementage;
        /// <summary>
        /// These three defaults add up to 100 (30 + 50 + 20). No setter rechecks that total, so
        /// changing one weightage leaves the sum to whoever assigns the others.
        /// </summary>
        private decimal oulevelsettingqualityweightage = 30;
        private decimal oulevelsettingrateweightage = 50;
        private decimal oulevelsettingdeliveryweightage = 20;
        /// <summary>
        /// Decimal with no initializer, so it reads 0 until set. Negative values are accepted as
        /// given.
        /// </summary>
        private decimal oulevelsettingchargesperkilometer;
        /// <summary>
        /// This is the first Id/Code/Name triple. The three are separate fields, so setting the Id
        /// does not fill in the Code or Name. Its Id defaults to 0, not -1 as many later ids do.
        /// </summary>
        private int salarypayableaccountid;
        private string salarypayableaccountcode;
        private string salarypayableaccountname;
        /// <summary>
        /// The percentage fields are decimals with no range check. Nothing here fixes whether
        /// twelve percent is stored as 12 or as 0.12. Negative values or values above 100 are kept
        /// unchanged.
        /// </summary>
        private decimal oulevelsettingepfemployerpercentage;
        /// <summary>
        /// The "actual" percentage is a separate field from the plain percentage above it. Neither
        /// is computed from the other, so both must be assigned independently.
        /// </summary>
        private decimal oulevelsettingepfemployeractualpercentage;
        /// <summary>
        /// Decimal like the percentages around it rather than a flag type, so callers see whatever
        /// number was stored, 0 by default.
        /// </summary>
        private decimal oulevelsettingfpfapplicable;
        private decimal oulevelsettingfpfemployerpercentage;
        private decimal oulevelsettingfpfemployeractualpercentage;
        private decimal oulevelsettingdliemployerpercentage;
        private decimal oulevelsettingdliemployeractualpercentage;
        /// <summary>
        /// The employee-side percentages follow the employer-side ones in the same pattern: a plain
        /// value and an "actual" value with no link between them.
        /// </summary>
        private decimal oulevelsettingepfemployeepercentage;
        private decimal oulevelsettingepfemployeeactualpercentage;
        /// <summary>
        /// The two admin percentages are stored independently of the contribution percentages
        /// above. No total across them is computed or checked here.
        /// </summary>
        private decimal oulevelsettingpfadminpercentage;
        private decimal oulevelsettingdliadminpercentage;
        /// <summary>
        /// Bank name plus four address lines, each a separate nullable string. Unset lines read as
        /// null, not as empty text.
        /// </summary>
        private string oulevelsettingpfbankname;
        private string oulevelsettingpfbankaddress1;
        private string oulevelsettingpfbankaddress2;
        private string oulevelsettingpfbankaddress3;
        private string oulevelsettingpfbankaddress4;
        /// <summary>
        /// From here down to the absent-leave group, each reference triple keeps its Id at the int
        /// default of 0. The ids from the delivery-OU field onward start at -1 instead.
        /// </summary>
        private int epfemployeeid;
        private string epfemployeecode;
        private string epfemployeename;
        private int epfemployerid;
        private string epfemployercode;
        private string epfemployername;
        private int fpfemployerid;
        private string fpfemployercode;
        private string fpfemployername;
        /// <summary>
        /// Wages references follow the same Id/Code/Name layout. The Code and Name are copies held
        /// alongside the Id, not lookups.
        /// </summary>
        private int dliwagesid;
        private string dliwagescode;
        private string dliwagesname;
        private int dliemployerid;
        private string dliemployercode;
        private string dliemployername;
        private int pfwagesid;
        private string pfwagescode;
        private string pfwagesname;
        /// <summary>
        /// The field names use the spelling "waged", and the PensionWagedId/Code/Name properties
        /// match it exactly.
        /// </summary>
        private int pensionwagedid;
        private string pensionwagedcode;
        private string pensionwagedname;
        /// <summary>
        /// Number, group and code are held as strings, so leading zeros or letters survive
        /// untouched. They read as null when unset.
        /// </summary>
        private string oulevelsettingpfnumber;
        private string oulevelsettingpfgroup;
        private string oulevelsettingepfcode;
        /// <summary>
        /// A posting-type reference triple with Id 0 by default. This class has no list of valid
        /// posting types.
        /// </summary>
        private int pfpostingtypeid;
        private string pfpostingtypecode;
        private string pfpostingtypename;
        /// <summary>
        /// ESI text fields, each null until set. Nothing trims or validates them.
        /// </summary>
        private string oulevelsettingesinumber;
        private string oulevelsettingesilocaloff;
        private string oulevelsettingesidispensary;
        /// <summary>
        /// Held as a string, unlike the decimal percentages next to it. Any arithmetic on it needs
        /// a parse first, and null or non-numeric text is stored without complaint.
        /// </summary>
        private string oulevelsettingesiwageceiling;
        /// <summary>
        /// The employee and employer ESI percentages are plain decimals defaulting to 0. Their sum
        /// is never formed or checked here.
        /// </summary>
        private decimal oulevelsettingesiemployeepercentage;
        private decimal oulevelsettingesiemployerpercentage;
        /// <summary>
        /// The ESI reference triples below all start with Id 0 and null Code/Name strings.
        /// </summary>
        private int esiwageid;
        private string esiwagecode;
        private string esiwagename;
        private int esiemployeeid;
        private string esiemployeecode;
        private string esiemployeename;
        private int esiemployerid;
        private string esiemployercode;
        private string esiemployername;
        private int esilopdaysid;
        private string esilopdayscode;
        private string esilopdaysname;
        private int esivolsharpid;
        private string esivolsharpcode;
        private string esivolsharpname;
        private int esiearnedbasicid;
        private string esiearnedbasiccode;
        private string esiearnedbasicname;
        private int esiuptodtid;
        private string esiuptodtcode;
        private string esiuptodtname;
        private int esipostingtypeid;
        private string esipostingtypecode;
        private string esipostingtypename;
        /// <summary>
        /// The TDS identifiers are strings, so their format is whatever the caller supplies.
        /// </summary>
        private string oulevelsettingtdsaccountnumber;
        private string oulevelsettingpangirno;
        private string oulevelsettingpaynature;
        /// <summary>
        /// A formula reference triple whose Id defaults to 0, unlike the later formula ids, which
        /// start at -1.
        /// </summary>
        private int tdsformulaid;
        private string tdsformulacode;
        private string tdsformulaname;
        /// <summary>
        /// A single decimal percentage with no bounds and a default of 0.
        /// </summary>
        private decimal oulevelsettingtdspercentage;
        /// <summary>
        /// Four independent address strings. An unset line is null, so a caller joining them must
        /// skip nulls itself.
        /// </summary>
        private string oulevelsettingcircleaddress1;
        private string oulevelsettingcircleaddress2;
        private string oulevelsettingcircleaddress3;
        private string oulevelsettingcircleaddress4;
        /// <summary>
        /// An int with no initializer, so it starts at 0. No sequence or increment logic lives
        /// here.
        /// </summary>
        private int oulevelsettingpackexciseslno;
        /// <summary>
        /// Kept as short, so values outside -32768 to 32767 cannot be stored. Forcing 40000 in with
        /// an unchecked cast gives -25536.
        /// </summary>
        private short oulevelsettingbackdateattendanceday;
        /// <summary>
        /// LOP-days reference triple with Id 0 by default, matching the ESI LOP-days triple above.
        /// </summary>
        private int pflopdaysid;   
        private string pflopdayscode;
        private string pflopdaysname;
        /// <summary>
        /// Repayment posting type reference, stored as Id/Code/Name with Id 0 until set.
        /// </summary>
        private int repaymentpostingtypeid;
        private string repaymentpostingtypecode;
        private string repaymentpostingtypename;
        /// <summary>
        /// Admin amount reference triple whose Id starts at 0 like its neighbours.
        /// </summary>
        private int pfadminamountid;
        private string pfadminamountcode;
        private string pfadminamountname;     
        /// <summary>
        /// The Id field is named dlidminamountid, while its Code and Name fields are named
        /// dliadminamount. The DLIAdminAmountId property reads and writes this field.
        /// </summary>
        private int dlidminamountid;
        private string dliadminamountcode;
        private string dliadminamountname;
        /// <summary>
        /// An account reference and a transaction reference, each as a triple with Id 0 by default.
        /// </summary>
        private int interaccountid;
        private string interaccountcode;
        private string interaccountname;
        private int interbiztransactionid;
        private string interbiztransactioncode;
        private string interbiztransactionname;
        /// <summary>
        /// The first reference Id initialised to -1, so a fresh instance reports -1 here rather
        /// than 0. From here on, most reference ids use -1 as their unset value.
        /// </summary>
        private int deliveryouid = -1;
        private string deliveryoucode;
        private string deliveryouname;
        private int transfersendid = -1;
        private string transfersendcode;
        private string transfersendname;
        private int transferreceivedid = -1;
        private string transferreceivedcode;
        private string transferreceivedname;
        /// <summary>
        /// Party and party-branch ids both start at -1. Nothing here requires the branch to belong
        /// to the party.
        /// </summary>
        private int partyid = -1;
        private string partycode;
        private string partyname;
        private int partybranchid = -1;
        private string partybranchcode;
        private string partybranchname;
        /// <summary>
        /// Indent reference with Id -1 and null Code/Name until set.
        /// </summary>
        private int indentid = -1;
        private string indentcode;
        private string indentname;
        /// <summary>
        /// The business-transaction references that follow each start at -1, and their Code and
        /// Name strings start as null.
        /// </summary>
        private int adjustmentbiztransactionid = -1;
        private string adjustmentbiztransactioncode;
        private string adjustmentbiztransactionname;
        private int deliverybiztransactionid = -1;
        private string deliverybiztransactioncode;
        private string deliverybiztransactionname;
        private int activitybiztransactionid = -1;
        private string activitybiztransactioncode;
        private string activitybiztransactionname;
        private int todobiztransactionid = -1;
        private string todobiztransactioncode;
        private string todobiztransactionname;
        private int mrpbiztransactionid = -1;
        private string mrpbiztransactioncode;
        private string mrpbiztransactionname;
        private int mrpmakebiztransactionid = -1;
        private string mrpmakebiztransactioncode;
        private string mrpmakebiztransactionname;
        private int workorderbiztransactionid = -1;
        private string workorderbiztransactioncode;
        private string workorderbiztransactionname;
        private int subcontractbiztransactionid = -1;
        private string subcontractbiztransactioncode;
        private string subcontractbiztransactionname;
        /// <summary>
        /// Byte action-type codes with no initializer, so both start at 0. The meaning of each code
        /// is not defined in this class.
        /// </summary>
        private byte oulevelsettingmrpbuyactiontype;
        private byte oulevelsettingmrpmakeactiontype;
        /// <summary>
        /// Absent-leave reference with Id -1 by default.
        /// </summary>
        private int absentleaveid = -1;
        private string absentleavecode;
        private string absentleavename;

        /// <summary>
        /// The location and city ids have no initializer, so they start at 0 even though the
        /// transaction references around them use -1.
        /// </summary>
        private int fromlocationid;
        private string fromlocationname;
        private string fromlocationcode;

        private int tolocationid;
        private string tolocationname;
        private string tolocationcode;

        private int fromcityid;
        private string fromcityname;
        private string fromcitycode;

        private int tocityid;
        private string tocityname;
        private string tocitycode;
        /// <summary>
        /// The explicit 0 here equals the byte default, so removing the initializer would not
        /// change a new instance.
        /// </summary>
        private byte isloadsimplebooking = 0;
        private byte deliverytrack = 0;
        /// <summary>
        /// Free-text settings strings, each null until assigned and never checked for length or
        /// content.
        /// </summary>
        private string oulevelsettingtitle;
        private string oulevelsettingsubject;
        private string oulevelsettingkeywords;
        private string oulevelsettingcreator;
        private string oulevelsettingproducer;
        private string oulevelsettingreason;
        private string oulevelsettinglocation;
        /// <summary>
        /// Cheque-bounce transaction reference starting at -1.
        /// </summary>
        private int chequebouncebiztransactionid = -1;
        private string chequebouncebiztransactioncode;
        private string chequebouncebiztransactionname;

        /// <summary>
        /// Bounce-charges account reference with Id -1 by default.
        /// </summary>
        private int bouncechargesaccountid = -1;
        private string bouncechargesaccountcode;
        private string bouncechargesaccountname;

        /// <summary>
        /// Each formula reference in this run keeps its Id at -1 and leaves its Code and Name null.
        /// </summary>
        private int salarygrossformulaid = -1;
        private string salarygrossformulacode;
        private string salarygrossformulaname;

        /// <summary>
        /// The field and property names use the spelling "gratuti", and the GratutiDaysFormula
        /// properties match it.
        /// </summary>
        private int gratutidaysformulaid = -1;
        private string gratutidaysformulacode;
        private string gratutidaysformulaname;

        private int bonusonamountformulaid = -1;
        private string bonusonamountformulacode;
        private string bonusonamountformulaname;

        private int bonusformulaid = -1;
        private string bonusformulacode;
        private string bonusformulaname;

        /// <summary>
        /// Overtime and attendance type bytes start at 0, and their code values are interpreted
        /// outside this class.
        /// </summary>
        private byte oulevelsettingovertimetype;
        private byte oulevelsettingattendancetype;

        /// <summary>
        /// Auto-call transaction reference with Id -1 by default.
        /// </summary>
        private int autocallbiztransactionid = -1;
        private string autocallbiztransactioncode;
        private string autocallbiztransactionname;

        /// <summary>
        /// Default bank account reference, Id -1 until assigned.
        /// </summary>
        private int defaultbankaccountid = -1;
        private string defaultbankaccountcode;
        private string defaultbankaccountname;

        /// <summary>
        /// Four separate byte posting-type codes for the trip entries, each 0 by default. The
        /// advance, expense, shortage and hire-charges groups below each pair a transaction
        /// reference with one or two account references.
        /// </summary>
        private byte oulevelsettingtripadvancepostingtype;
        private byte oulevelsettingtripexpensepostingtype;
        private byte oulevelsettingtripshortagepostingtype;
        private byte oulevelsettingtriphirechargespostingtype;
        /// <summary>
        /// Advance group: a transaction reference, a credit account reference and a byte account
        /// type. The explicit 0 on the type matches the default the other account-type bytes get
        /// implicitly.
        /// </summary>
        private int advancebiztransactionid = -1;
        private string advancebiztransactioncode;
        private string advancebiztransactionname;
        private int advancecreditaccountid = -1;
        private string advancecreditaccountcode;
        private string advancecreditaccountname;
        private byte advancecreditaccounttype = 0;
        /// <summary>
        /// Expense is the only trip group here with both a credit and a debit account, each with
        /// its own byte type. The two accounts are never compared.
        /// </summary>
        private int expensebiztransactionid = -1;
        private string expensebiztransactioncode;
        private string expensebiztransactionname;
        private int expensecreditaccountid = -1;
        private string expensecreditaccountcode;
        private string expensecreditaccountname;
        private byte expensecreditaccounttype;
        private int expensedebitaccountid = -1;
        private string expensedebitaccountcode;
        private string expensedebitaccountname;
        private byte expensedebitaccounttype;
        /// <summary>
        /// Shortage transaction and account references start at -1. The account type byte starts at
        /// 0.
        /// </summary>
        private int shortagebiztransactionid = -1;
        private string shortagebiztransactioncode;
        private string shortagebiztransactionname;
        private int shortageaccountid = -1;
        private string shortageaccountcode;
        private string shortageaccountname;
        private byte shortageaccounttype;
        /// <summary>
        /// Hire-charges references follow the same -1 Id and byte-type layout as the shortage
        /// group.
        /// </summary>
        private int hirechargesbiztransactionid = -1;
        private string hirechargesbiztransactioncode;
        private string hirechargesbiztransactionname;
        private int hirechargesaccountid = -1;
        private string hirechargesaccountcode;
        private string hirechargesaccountname;
        private byte hirechargesaccounttype;
        /// <summary>
        /// Stock valuation type code, explicitly 0 and equal to the byte default.
        /// </summary>
        private byte oulevelsettingstockvaluationtype = 0;
        private int branchtransferbiztransactionid = -1;
        private string branchtransferbiztransactioncode;
        private string branchtransferbiztransactionname;
        /// <summary>
        /// These formula triples start their Code and Name at "" rather than null. A fresh instance
        /// returns empty strings here, while the later gross formula returns null.
        /// </summary>
        private int ptformulaid = -1;
        private string ptformulacode = "";
        private string ptformulaname = "";
        private int ptcategoryformulaid = -1;
        private string ptcategoryformulacode = "";
        private string ptcategoryformulaname = "";
        /// <summary>
        /// Booking transaction reference with Id -1 by default.
        /// </summary>
        private int bookingbiztransactionid = -1;
        private string bookingbiztransactioncode;
        private string bookingbiztransactionname;
        /// <summary>
        /// The round-off setting is a byte code starting at 0. No rounding is done in this class.
        /// </summary>
        private byte oulevelsettingnetsalaryroundoff = 0;
        /// <summary>
        /// Inter transaction reference starting at -1. Its properties appear near the absent-leave
        /// properties rather than beside this field.
        /// </summary>
        private int intermmbiztransactionid = -1;
        private string intermmbiztransactioncode;
        private string intermmbiztransactionname;
        /// <summary>
        /// Unlike most numeric settings, the OT fields start with non-zero defaults, so a fresh
        /// instance already carries limits. Eligible minutes starts at 25.
        /// </summary>
        private int oulevelsettingoteligableminutes = 25;
        /// <summary>
        /// Monthly OT default of 960. Nothing here caps a day or a month against it; callers do
        /// that.
        /// </summary>
        private int oulevelsettingmaximumotinmonth = 960;
        /// <summary>
        /// The backing fields say "time", while their properties are named
        /// OULevelSettingMaxAllowedOTForMale and ...ForFemale. The defaults are 1170 and 1140.
        /// </summary>
        private int oulevelsettingmaxallowedtimeformale = 1170;
        private int oulevelsettingmaxallowedtimeforfemale = 1140;
        /// <summary>
        /// Read against the trailing comments, the stored integers are minutes written as
        /// hours.minutes. So 90 shows as 1.30, meaning one hour thirty, not 1.3 hours. The defaults
        /// differ by sex and by even or odd day.
        /// </summary>
        private int oulevelsettingmaleothoursinevendays =120;// 2.0
        private int oulevelsettingfemaleothoursinevendays = 60; // 1.0
        private int oulevelsettingmaleothoursinodddays = 60; // 1.0
        private int oulevelsettingfemaleothoursinodddays =90;// 1.30
        /// <summary>
        /// The OT and break-time expression formula references start with Id -1 and empty-string
        /// Code and Name.
        /// </summary>
        private int otexpressionformulaid = -1;
        private string otexpressionformulacode = "";
        private string otexpressionformulaname = "";
        private int breaktimeexpressionformulaid = -1;
        private string breaktimeexpressionformulacode = "";
        private string breaktimeexpressionformulaname = "";
        /// <summary>
        /// Comp-off leave reference with Id -1 and "" Code and Name by default.
        /// </summary>
        private int compoffleaveid = -1;
        private string compoffleavecode = "";
        private string compoffleavename = "";
        /// <summary>
        /// The field is named ouismssapplicalble, and the property exposing it is
        /// OULevelSettingIsMssApplicable.
        /// </summary>
        private byte ouismssapplicalble = 0;
        /// <summary>
        /// A byte, so run-days values are limited to 0 through 255, starting at 0.
        /// </summary>
        private byte oulevelsettingbatchotpirundays = 0;
        /// <summary>
        /// Work sub-type starts at -1 with "" strings. The field order puts Name before Code, but
        /// each property returns its own matching field.
        /// </summary>
        private int worksubtypeid = -1;
        private string worksubtypename = "";
        private string worksubtypecode = "";
        /// <summary>
        /// Gross formula Id is -1, but its Code and Name have no initializer and start null, unlike
        /// the other PT formula triples.
        /// </summary>
        private int ptgrossformulaid = -1;
        private string ptgrossformulacode;
        private string ptgrossformulaname;
        /// <summary>
        /// Sale order, sale invoice and receipt transaction references each start at -1.
        /// </summary>
        private int saleorderbiztransactionid = -1;
        private string saleorderbiztransactioncode;
        private string saleorderbiztransactionname;
        private int saleinvoicebiztransactionid = -1;
        private string saleinvoicebiztransactioncode;
        private string saleinvoicebiztransactionname;
        private int receiptbiztransactionid = -1;
        private string receiptbiztransactioncode;
        private string receiptbiztransactionname;
        /// <summary>
        /// Relieving and termination formula references, with Id -1 and null strings until
        /// assigned.
        /// </summary>
        private int releivingformulaid = -1;
        private string releivingformulacode;
        private string releivingformulaname;
        private int terminationformulaid = -1;
        private string terminationformulacode;
        private string terminationformulaname;
        /// <summary>
        /// Encash status is a byte code. The eligible and maximum days are decimals with no check
        /// that eligible stays at or under maximum.
        /// </summary>
        private byte oulevelsettingencashstatus;
        private decimal oulevelsettingencasheligibledays;
        private decimal oulevelsettingencashmaximumdays;
        /// <summary>
        /// The encash formula and the encash post field are separate references, each with Id -1.
        /// </summary>
        private int encashformulaid = -1;
        private string encashformulacode;
        private string encashformulaname;
        private int encashpostfieldid = -1;
        private string encashpostfieldcode;
        private string encashpostfieldname;
        /// <summary>
        /// Three LTA formula references, each with Id -1 and null strings, set independently of
        /// each other.
        /// </summary>
        private int ltaelementformulaid = -1;
        private string ltaelementformulacode;
        private string ltaelementformulaname;
        private int ltaeligibledaysformulaid = -1;
        private string ltaeligibledaysformulacode;
        private string ltaeligibledaysformulaname;
        private int ltaamountperdayformulaid = -1;
        private string ltaamountperdayformulacode;
        private string ltaamountperdayformulaname;
        /// <summary>
        /// Both bytes start at 1 rather than 0, so a fresh instance already carries a non-zero
        /// store-wise valuation and adjustment type.
        /// </summary>
        private byte oulevelsettingisstorewisevaluation = 1;
        private byte oulevelsettingadjustmenttype = 1;
        /// <summary>
        /// The weightage properties pass values straight through. Setting quality to 40 leaves rate
        /// at 50 and delivery at 20, for a total of 110.
        /// </summary>
        public decimal OULevelSettingQualityWeightage
        {
            get { return oulevelsettingqualityweightage; }
            set { oulevelsettingqualityweightage = value; }
        }

        public decimal OULevelSettingRateWeightage
        {
            get { return oulevelsettingrateweightage; }
            set { oulevelsettingrateweightage = value; }
        }

        public decimal OULevelSettingDeliveryWeightage
        {
            get { return oulevelsettingdeliveryweightage; }
            set { oulevelsettingdeliveryweightage = value; }
        }
        /// <summary>
        /// Plain identity accessors; Code and Name below are not derived from Id.
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        public string Code
        {
            get { return code; }
            set { code = value; }
        }
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        /// <summary>
        /// No age range is checked, so 0, negative or fractional ages are stored as given.
        /// </summary>
        public decimal OULevelSettingRetirementAge
        {
            get { return oulevelsettingretirementage; }
            set { oulevelsettingretirementage = value; }
        }        
        public decimal OULevelSettingChargesPerKilometer
        {
            get { return oulevelsettingchargesperkilometer; }
            set { oulevelsettingchargesperkilometer = value; }
        }
        /// <summary>
        /// Setting SalaryPayableAccountId leaves the Code and Name properties as they were, so all
        /// three need assigning together.
        /// </summary>
        public int SalaryPayableAccountId
        {
            get { return salarypayableaccountid; }
            set { salarypayableaccountid = value; }
        }
        public string SalaryPayableAccountCode
        {
            get { return salarypayableaccountcode; }
            set { salarypayableaccountcode = value; }
        }
        public string SalaryPayableAccountName
        {
            get { return salarypayableaccountname; }
            set { salarypayableaccountname = value; }
        }
        /// <summary>
        /// The percentage getters return the stored decimal unchanged. Any rounding or scaling
        /// happens in the caller.
        /// </summary>
        public decimal OULevelSettingEPFEmployerPercentage
        {
            get { return oulevelsettingepfemployerpercentage; }
            set { oulevelsettingepfemployerpercentage = value; }
        }
        public decimal OULevelSettingEPFEmployerActualPercentage
        {
            get { return oulevelsettingepfemployeractualpercentage; }
            set { oulevelsettingepfemployeractualpercentage = value; }
        }
        /// <summary>
        /// Exposes the decimal field directly. Any non-zero value is returned as stored, not
        /// reduced to a flag.
        /// </summary>
        public decimal OULevelSettingFPFApplicable
        {
            get { return oulevelsettingfpfapplicable; }
            set { oulevelsettingfpfapplicable = value; }
        }
        public decimal OULevelSettingFPFEmployerPercentage
        {
            get { return oulevelsettingfpfemployerpercentage; }
            set { oulevelsettingfpfemployerpercentage = value; }
        }
        public decimal OULevelSettingFPFEmployerActualPercentage
        {
            get { return oulevelsettingfpfemployeractualpercentage; }
            set { oulevelsettingfpfemployeractualpercentage = value; }
        }
        public decimal OULevelSettingDLIEmployerPercentage
        {
            get { return oulevelsettingdliemployerpercentage; }
            set { oulevelsettingdliemployerpercentage = value; }
        }
        public decimal OULevelSettingDLIEmployerActualPercentage
        {
            get { return oulevelsettingdliemployeractualpercentage; }
            set { oulevelsettingdliemployeractualpercentage = value; }
        }
        public decimal OULevelSettingEPFEmployeePercentage
        {
            get { return oulevelsettingepfemployeepercentage; }
            set { oulevelsettingepfemployeepercentage = value; }
        }
        public decimal OULevelSettingEPFEmployeeActualPercentage
        {
            get { return oulevelsettingepfemployeeactualpercentage; }
            set { oulevelsettingepfemployeeactualpercentage = value; }
        }
        public decimal OULevelSettingPFAdminPercentage
        {
            get { return oulevelsettingpfadminpercentage; }
            set { oulevelsettingpfadminpercentage = value; }
        }
        public decimal OULevelSettingDLIAdminPercentage
        {
            get { return oulevelsettingdliadminpercentage; }
            set { oulevelsettingdliadminpercentage = value; }
        }
        /// <summary>
        /// Bank name and address lines come back null when never set.
        /// </summary>
        public string OULevelSettingPFBankName
        {
            get { return oulevelsettingpfbankname; }
            set { oulevelsettingpfbankname = value; }
        }
        public string OULevelSettingPFBankAddress1
        {
            get { return oulevelsettingpfbankaddress1; }
            set { oulevelsettingpfbankaddress1 = value; }
        }
        public string OULevelSettingPFBankAddress2
        {
            get { return oulevelsettingpfbankaddress2; }
            set { oulevelsettingpfbankaddress2 = value; }
        }
        public string OULevelSettingPFBankAddress3
        {
            get { return oulevelsettingpfbankaddress3; }
            set { oulevelsettingpfbankaddress3 = value; }
        }
        public string OULevelSettingPFBankAddress4
        {
            get { return oulevelsettingpfbankaddress4; }
            set { oulevelsettingpfbankaddress4 = value; }
        }
        /// <summary>
        /// EPF reference accessors; an unset EPFEmployeeId reads 0, not -1.
        /// </summary>
        public int EPFEmployeeId
        {
            get { return epfemployeeid; }
            set { epfemployeeid = value; }
        }
        public string EPFEmployeeCode
        {
            get { return epfemployeecode; }
            set { epfemployeecode = value; }
        }
        public string EPFEmployeeName
        {
            get { return epfemployeename; }
            set { epfemployeename = value; }
        }
        public int EPFEmployerId
        {
            get { return epfemployerid; }
            set { epfemployerid = value; }
        }
        public string EPFEmployerCode
        {
            get { return epfemployercode; }
            set { epfemployercode = value; }
        }
        public string EPFEmployerName
        {
            get { return epfemployername; }
            set { epfemployername = value; }
        }
        public int FPFEmployerId
        {
            get { return fpfemployerid; }
            set { fpfemployerid = value; }
        }
        public string FPFEmployerCode
        {
            get { return fpfemployercode; }
            set { fpfemployercode = value; }
        }
        public string FPFEmployerName
        {
            get { return fpfemployername; }
            set { fpfemployername = value; }
        }
        public int DLIWagesId
        {
            get { return dliwagesid; }
            set { dliwagesid = value; }
        }
        public string DLIWagesCode
        {
            get { return dliwagescode; }
            set { dliwagescode = value; }
        }
        public string DLIWagesName
        {
            get { return dliwagesname; }
            set { dliwagesname = value; }
        }
        public int DLIEmployerId
        {
            get { return dliemployerid; }
            set { dliemployerid = value; }
        }
        public string DLIEmployerCode
        {
            get { return dliemployercode; }
            set { dliemployercode = value; }
        }
        public string DLIEmployerName
        {
            get { return dliemployername; }
            set { dliemployername = value; }
        }
        public int PFWagesId
        {
            get { return pfwagesid; }
            set { pfwagesid = value; }
        }
        public string PFWagesCode
        {
            get { return pfwagescode; }
            set { pfwagescode = value; }
        }
        public string PFWagesName
        {
            get { return pfwagesname; }
            set { pfwagesname = value; }
        }
        public int PensionWagedId
        {
            get { return pensionwagedid; }
            set { pensionwagedid = value; }
        }
        public string PensionWagedCode
        {
            get { return pensionwagedcode; }
            set { pensionwagedcode = value; }
        }
        public string PensionWagedName
        {
            get { return pensionwagedname; }
            set { pensionwagedname = value; }
        }
        /// <summary>
        /// PF number, group and code are returned exactly as stored, with no formatting.
        /// </summary>
        public string OULevelSettingPFNumber
        {
            get { return oulevelsettingpfnumber; }
            set { oulevelsettingpfnumber = value; }
        }
        public string OULevelSettingPFGroup
        {
            get { return oulevelsettingpfgroup; }
            set { oulevelsettingpfgroup = value; }
        }
        public string OULevelSettingEPFCode
        {
            get { return oulevelsettingepfcode; }
            set { oulevelsettingepfcode = value; }
        }
        public int PFPostingTypeId
        {
            get { return pfpostingtypeid; }
            set { pfpostingtypeid = value; }
        }
        public string PFPostingTypeCode
        {
            get { return pfpostingtypecode; }
            set { pfpostingtypecode = value; }
        }
        public string PFPostingTypeName
        {
            get { return pfpostingtypename; }
            set { pfpostingtypename = value; }
        }
        public string OULevelSettingESINumber
        {
            get { return oulevelsettingesinumber; }
            set { oulevelsettingesinumber = value; }
        }
        public string OULevelSettingESILocalOff
        {
            get { return oulevelsettingesilocaloff; }
            set { oulevelsettingesilocaloff = value; }
        }
        public string OULevelSettingESIDispensary
        {
            get { return oulevelsettingesidispensary; }
            set { oulevelsettingesidispensary = value; }
        }
        /// <summary>
        /// Returns the stored text. A caller needing a number must parse it and handle null or bad
        /// text.
        /// </summary>
        public string OULevelSettingESIWageceiling
        {
            get { return oulevelsettingesiwageceiling; }
            set { oulevelsettingesiwageceiling = value; }
        }
        /// <summary>
        /// Returns the ESI percentages without range checks or conversion.
        /// </summary>
        public decimal OULevelSettingESIEmployeePercentage
        {
            get { return oulevelsettingesiemployeepercentage; }
            set { oulevelsettingesiemployeepercentage = value; }
        }
        public decimal OULevelSettingESIEmployerPercentage
        {
            get { return oulevelsettingesiemployerpercentage; }
            set { oulevelsettingesiemployerpercentage = value; }
        }
        public int ESIWageId
        {
            get { return esiwageid; }
            set { esiwageid = value; }
        }
        public string ESIWageCode
        {
            get { return esiwagecode; }
            set { esiwagecode = value; }
        }
        public string ESIWageName
        {
            get { return esiwagename; }
            set { esiwagename = value; }
        }
        public int ESIEmployeeId
        {
            get { return esiemployeeid; }
            set { esiemployeeid = value; }
        }
        public string ESIEmployeeCode
        {
            get { return esiemployeecode; }
            set { esiemployeecode = value; }
        }
        public string ESIEmployeeName
        {
            get { return esiemployeename; }
            set { esiemployeename = value; }
        }
        public int ESIEmployerId
        {
            get { return esiemployerid; }
            set { esiemployerid = value; }
        }
        public string ESIEmployerCode
        {
            get { return esiemployercode; }
            set { esiemployercode = value; }
        }
        public string ESIEmployerName
        {
            get { return esiemployername; }
            set { esiemployername = value; }
        }
        public int ESILopDaysId
        {
            get { return esilopdaysid; }
            set { esilopdaysid = value; }
        }
        public string ESILopDaysCode
        {
            get { return esilopdayscode; }
            set { esilopdayscode = value; }
        }
        public string ESILopDaysName
        {
            get { return esilopdaysname; }
            set { esilopdaysname = value; }
        }
        public int ESIVolSharpId
        {
            get { return esivolsharpid; }
            set { esivolsharpid = value; }
        }
        public string ESIVolSharpCode
        {
            get { return esivolsharpcode; }
            set { esivolsharpcode = value; }
        }
        public string ESIVolSharpName
        {
            get { return esivolsharpname; }
            set { esivolsharpname = value; }
        }
        public int ESIEarnedBasicId
        {
            get { return esiearnedbasicid; }
            set { esiearnedbasicid = value; }
        }
        public string ESIEarnedBasicCode
        {
            get { return esiearnedbasiccode; }
            set { esiearnedbasiccode = value; }
        }
        public string ESIEarnedBasicName
        {
            get { return esiearnedbasicname; }
            set { esiearnedbasicname = value; }
        }
        public int ESIUpToDtId
        {
            get { return esiuptodtid; }
            set { esiuptodtid = value; }
        }
        public string ESIUpToDtCode
        {
            get { return esiuptodtcode; }
            set { esiuptodtcode = value; }
        }
        public string ESIUpToDtName
        {
            get { return esiuptodtname; }
            set { esiuptodtname = value; }
        }
        public int ESIPostingTypeId
        {
            get { return esipostingtypeid; }
            set { esipostingtypeid = value; }
        }
        public string ESIPostingTypeCode
        {
            get { return esipostingtypecode; }
            set { esipostingtypecode = value; }
        }
        public string ESIPostingTypeName
        {
            get { return esipostingtypename; }
            set { esipostingtypename = value; }
        }
        /// <summary>
        /// TDS text and formula accessors; the formula Id reads 0 when unset.
        /// </summary>
        public string OULevelSettingTDSAccountNumber
        {
            get { return oulevelsettingtdsaccountnumber; }
            set { oulevelsettingtdsaccountnumber = value; }
        }
        public string OULevelSettingPangirNo
        {
            get { return oulevelsettingpangirno; }
            set { oulevelsettingpangirno = value; }
        }
        public string OULevelSettingPayNature
        {
            get { return oulevelsettingpaynature; }
            set { oulevelsettingpaynature = value; }
        }
        public int TDSFormulaId
        {
            get { return tdsformulaid; }
            set { tdsformulaid = value; }
        }
        public string TDSFormulaCode
        {
            get { return tdsformulacode; }
            set { tdsformulacode = value; }
        }
        public string TDSFormulaName
        {
            get { return tdsformulaname; }
            set { tdsformulaname = value; }
        }
        public decimal OULevelSettingTDSPercentage
        {
            get { return oulevelsettingtdspercentage; }
            set { oulevelsettingtdspercentage = value; }
        }
        public string OULevelSettingCircleAddress1
        {
            get { return oulevelsettingcircleaddress1; }
            set { oulevelsettingcircleaddress1 = value; }
        }
        public string OULevelSettingCircleAddress2
        {
            get { return oulevelsettingcircleaddress2; }
            set { oulevelsettingcircleaddress2 = value; }
        }
        public string OULevelSettingCircleAddress3
        {
            get { return oulevelsettingcircleaddress3; }
            set { oulevelsettingcircleaddress3 = value; }
        }
        public string OULevelSettingCircleAddress4
        {
            get { return oulevelsettingcircleaddress4; }
            set { oulevelsettingcircleaddress4 = value; }
        }
        /// <summary>
        /// Plain int accessor starting at 0; no serial numbers are issued here.
        /// </summary>
        public int OULevelSettingPackExciseSlNo
        {
            get { return oulevelsettingpackexciseslno; }
            set { oulevelsettingpackexciseslno = value; }
        }
        /// <summary>
        /// Exposes the short field, so callers passing an int need an explicit cast, and values
        /// outside the short range wrap or fail per their own checked context.
        /// </summary>
        public short OULevelSettingBackDateAttendanceDay
        {
            get { return oulevelsettingbackdateattendanceday; }
            set { oulevelsettingbackdateattendanceday = value; }
        }
        public int PFLopDaysId
        {
            get { return pflopdaysid; }
            set { pflopdaysid = value; }
        }
        public string PFLopDaysCode
        {
            get { return pflopdayscode; }
            set { pflopdayscode = value; }
        }
        public string PFLopDaysName
        {
            get { return pflopdaysname; }
            set { pflopdaysname = value; }
        }               
        public int RepaymentPostingTypeId
        {
            get { return repaymentpostingtypeid; }
            set { repaymentpostingtypeid = value; }
        }
        public string RepaymentPostingTypeCode
        {
            get { return repaymentpostingtypecode; }
            set { repaymentpostingtypecode = value; }
        }
        public string RepaymentPostingTypeName
        {
            get { return repaymentpostingtypename; }
            set { repaymentpostingtypename = value; }
        }        
        public int PFAdminAmountId
        {
            get { return pfadminamountid; }
            set { pfadminamountid = value; }
        }
        public string PFAdminAmountCode
        {
            get { return pfadminamountcode; }
            set { pfadminamountcode = value; }
        }
        public string PFAdminAmountName
        {
            get { return pfadminamountname; }
            set { pfadminamountname = value; }
        }        
        /// <summary>
        /// Reads and writes dlidminamountid. The matching Code and Name properties use
        /// dliadminamountcode and dliadminamountname.
        /// </summary>
        public int DLIAdminAmountId
        {
            get { return dlidminamountid; }
            set { dlidminamountid = value; }
        }
        public string DLIAdminAmountCode
        {
            get { return dliadminamountcode; }
            set { dliadminamountcode = value; }
        }
        public string DLIAdminAmountName
        {
            get { return dliadminamountname; }
            set { dliadminamountname = value; }
        }
        public int InterAccountId
        {
            get { return interaccountid; }
            set { interaccountid = value; }
        }
        public string InterAccountCode
        {
            get { return interaccountcode; }
            set { interaccountcode = value; }
        }
        public string InterAccountName
        {
            get { return interaccountname; }
            set { interaccountname = value; }
        }
        public int InterBIZTransactionId
        {
            get { return interbiztransactionid; }
            set { interbiztransactionid = value; }
        }
        public string InterBIZTransactionCode
        {
            get { return interbiztransactioncode; }
            set { interbiztransactioncode = value; }
        }
        public string InterBIZTransactionName
        {
            get { return interbiztransactionname; }
            set { interbiztransactionname = value; }
        }

        /// <summary>
        /// Returns -1 on a fresh instance. Code checking for an unset delivery OU should compare
        /// against -1, not 0.
        /// </summary>
        public int DeliveryOuId
        {
            get { return deliveryouid; }
            set { deliveryouid = value; }
        }
        public string DeliveryOuCode
        {
            get { return deliveryoucode; }
            set { deliveryoucode = value; }
        }
        public string DeliveryOuName
        {
            get { return deliveryouname; }
            set { deliveryouname = value; }
        }

        public int TransferSendId
        {
            get { return transfersendid; }
            set { transfersendid = value; }
        }
        public string TransferSendCode
        {
            get { return transfersendcode; }
            set { transfersendcode = value; }
        }
        public string TransferSendName
        {
            get { return transfersendname; }
            set { transfersendname = value; }
        }

        public int TransferReceivedId
        {
            get { return transferreceivedid; }
            set { transferreceivedid = value; }
        }
        public string TransferReceivedCode
        {
            get { return transferreceivedcode; }
            set { transferreceivedcode = value; }
        }
        public string TransferReceivedName
        {
            get { return transferreceivedname; }
            set { transferreceivedname = value; }
        }

        public int PartyId
        {
            get { return partyid; }
            set { partyid = value; }
        }
        public string PartyCode
        {
            get { return partycode; }
            set { partycode = value; }
        }
        public string PartyName
        {
            get { return partyname; }
            set { partyname = value; }
        }

        public int PartyBranchId
        {
            get { return partybranchid; }
            set { partybranchid = value; }
        }
        public string PartyBranchCode
        {
            get { return partybranchcode; }
            set { partybranchcode = value; }
        }
        public string PartyBranchName
        {
            get { return partybranchname; }
            set { partybranchname = value; }
        }
        public int IndentId
        {
            get { return indentid; }
            set { indentid = value; }
        }
        public string IndentCode
        {
            get { return indentcode; }
            set { indentcode = value; }
        }
        public string IndentName
        {
            get { return indentname; }
            set { indentname = value; }
        }
        public int AdjustmentBizTransactionId
        {
            get { return adjustmentbiztransactionid; }
            set { adjustmentbiztransactionid = value; }
        }
        public string AdjustmentBizTransactionCode
        {
            get { return adjustmentbiztransactioncode; }
            set { adjustmentbiztransactioncode = value; }
        }
        public string AdjustmentBizTransactionName
        {
            get { return adjustmentbiztransactionname; }
            set { adjustmentbiztransactionname = value; }
        }
        public int DeliveryBizTransactionId
        {
            get { return deliverybiztransactionid; }
            set { deliverybiztransactionid = value; }
        }
        public string DeliveryBizTransactionCode
        {
            get { return deliverybiztransactioncode; }
            set { deliverybiztransactioncode = value; }
        }
        public string DeliveryBizTransactionName
        {
            get { return deliverybiztransactionname; }
            set { deliverybiztransactionname = value; }
        }
        public int MRPBizTransactionId
        {
            get { return mrpbiztransactionid; }
            set { mrpbiztransactionid = value; }
        }
        public string MRPBizTransactionCode
        {
            get { return mrpbiztransactioncode; }
            set { mrpbiztransactioncode = value; }
        }
        public string MRPBizTransactionName
        {
            get { return mrpbiztransactionname; }
            set { mrpbiztransactionname = value; }
        }
        public int MRPMakeBizTransactionId
        {
            get { return mrpmakebiztransactionid; }
            set { mrpmakebiztransactionid = value; }
        }
        public string MRPMakeBizTransactionCode
        {
            get { return mrpmakebiztransactioncode; }
            set { mrpmakebiztransactioncode = value; }
        }
        public string MRPMakeBizTransactionName
        {
            get { return mrpmakebiztransactionname; }
            set { mrpmakebiztransactionname = value; }
        }
        public int WorkOrderBizTransactionId
        {
            get { return workorderbiztransactionid; }
            set { workorderbiztransactionid = value; }
        }
        public string WorkOrderBizTransactionCode
        {
            get { return workorderbiztransactioncode; }
            set { workorderbiztransactioncode = value; }
        }
        public string WorkOrderBizTransactionName
        {
            get { return workorderbiztransactionname; }
            set { workorderbiztransactionname = value; }
        }

        public int SubContractBizTransactionId
        {
            get { return subcontractbiztransactionid; }
            set { subcontractbiztransactionid = value; }
        }
        public string SubContractBizTransactionCode
        {
            get { return subcontractbiztransactioncode; }
            set { subcontractbiztransactioncode = value; }
        }
        public string SubContractBizTransactionName
        {
            get { return subcontractbiztransactionname; }
            set { subcontractbiztransactionname = value; }
        }
        /// <summary>
        /// Returns the raw byte action codes, 0 unless assigned.
        /// </summary>
        public byte OULevelSettingMRPBuyActionType
        {
            get { return oulevelsettingmrpbuyactiontype; }
            set { oulevelsettingmrpbuyactiontype = value; }
        }
        public byte OULevelSettingMRPMakeActionType
        {
            get { return oulevelsettingmrpmakeactiontype; }
            set { oulevelsettingmrpmakeactiontype = value; }
        }
        public int AbsentLeaveId
        {
            get { return absentleaveid; }
            set { absentleaveid = value; }
        }
        public string AbsentLeaveCode
        {
            get { return absentleavecode; }
            set { absentleavecode = value; }
        }
        public string AbsentLeaveName
        {
            get { return absentleavename; }
            set { absentleavename = value; }
        }        

        /// <summary>
        /// These accessors expose the intermm fields declared much further up.
        /// </summary>
        public int InterMMBiztransactionId
        {
            get { return intermmbiztransactionid; }
            set { intermmbiztransactionid = value; }
        }
        public string InterMMBiztransactionCode
        {
            get { return intermmbiztransactioncode; }
            set { intermmbiztransactioncode = value; }
        }
        public string InterMMBiztransactionName
        {
            get { return intermmbiztransactionname; }
            set { intermmbiztransactionname = value; }
        }        

        
        /// <summary>
        /// Location and city ids read 0 when unset, unlike the -1 references around them.
        /// </summary>
        public int FromLocationId
        {
            get { return fromlocationid; }
            set { fromlocationid = value; }
        }
        public string FromLocationCode
        {
            get { return fromlocationcode; }
            set { fromlocationcode = value; }
        }
        public string FromLocationName
        {
            get { return fromlocationname; }
            set { fromlocationname = value; }
        }

        public int ToLocationId
        {
            get { return tolocationid; }
            set { tolocationid = value; }
        }
        public string ToLocationCode
        {
            get { return tolocationcode; }
            set { tolocationcode = value; }
        }
        public string ToLocationName
        {
            get { return tolocationname; }
            set { tolocationname = value; }
        }

        public int FromCityId
        {
            get { return fromcityid; }
            set { fromcityid = value; }
        }
        public string FromCityCode
        {
            get { return fromcitycode; }
            set { fromcitycode = value; }
        }
        public string FromCityName
        {
            get { return fromcityname; }
            set { fromcityname = value; }
        }

        public int ToCityId
        {
            get { return tocityid; }
            set { tocityid = value; }
        }
        public string ToCityCode
        {
            get { return tocitycode; }
            set { tocitycode = value; }
        }
        public string ToCityName
        {
            get { return tocityname; }
            set { tocityname = value; }
        }        
        /// <summary>
        /// Exposed as byte rather than bool, so values other than 0 and 1 can be stored and
        /// returned.
        /// </summary>
        public byte IsLoadSimpleBooking
        {
            get { return isloadsimplebooking; }
            set { isloadsimplebooking = value; }
        }

        public byte DeliveryTrack
        {
            get { return deliverytrack; }
            set { deliverytrack = value; }
        }

        public int ActivityBiztransactionId
        {
            get { return activitybiztransactionid; }
            set { activitybiztransactionid = value; }
        }
        public string ActivityBiztransactionCode
        {
            get { return activitybiztransactioncode; }
            set { activitybiztransactioncode = value; }
        }
        public string ActivityBiztransactionName
        {
            get { return activitybiztransactionname; }
            set { activitybiztransactionname = value; }
        }

        public int ToDoBiztransactionId
        {
            get { return todobiztransactionid; }
            set { todobiztransactionid = value; }
        }
        public string ToDoBiztransactionCode
        {
            get { return todobiztransactioncode; }
            set { todobiztransactioncode = value; }
        }
        public string ToDoBiztransactionName
        {
            get { return todobiztransactionname; }
            set { todobiztransactionname = value; }
        }
        /// <summary>
        /// Each text accessor returns its own string, null until set.
        /// </summary>
        public string OULevelSettingTitle
        {
            get { return oulevelsettingtitle; }
            set { oulevelsettingtitle = value; }
        }
        public string OULevelSettingSubject
        {
            get { return oulevelsettingsubject; }
            set { oulevelsettingsubject = value; }
        }
        public string OULevelSettingKeywords
        {
            get { return oulevelsettingkeywords; }
            set { oulevelsettingkeywords = value; }
        }
        public string OULevelSettingCreator
        {
            get { return oulevelsettingcreator; }
            set { oulevelsettingcreator = value; }
        }
        public string OULevelSettingProducer
        {
            get { return oulevelsettingproducer; }
            set { oulevelsettingproducer = value; }
        }
        public string OULevelSettingReason
        {
            get { return oulevelsettingreason; }
            set { oulevelsettingreason = value; }
        }
        public string OULevelSettingLocation
        {
            get { return oulevelsettinglocation; }
            set { oulevelsettinglocation = value; }
        }

        /// <summary>
        /// Cheque-bounce accessors; the Id reads -1 until assigned.
        /// </summary>
        public int ChequeBounceBIZtransactionId
        {
            get { return chequebouncebiztransactionid; }
            set { chequebouncebiztransactionid = value; }
        }
        public string ChequeBounceBIZtransactionCode
        {
            get { return chequebouncebiztransactioncode; }
            set { chequebouncebiztransactioncode = value; }
        }
        public string ChequeBounceBIZtransactionName
        {
            get { return chequebouncebiztransactionname; }
            set { chequebouncebiztransactionname = value; }
        }

        public int BounceChargesAccountId
        {
            get { return bouncechargesaccountid; }
            set { bouncechargesaccountid = value; }
        }
        public string BounceChargesAccountCode
        {
            get { return bouncechargesaccountcode; }
            set { bouncechargesaccountcode = value; }
        }
        public string BounceChargesAccountName
        {
            get { return bouncechargesaccountname; }
            set { bouncechargesaccountname = value; }
        }

        /// <summary>
        /// Formula accessors for salary gross, gratuity days and bonus; each Id reads -1 until
        /// assigned.
        /// </summary>
        public int SalaryGrossFormulaId
        {
            get { return salarygrossformulaid; }
            set { salarygrossformulaid = value; }
        }
        public string SalaryGrossFormulaCode
        {
            get { return salarygrossformulacode; }
            set { salarygrossformulacode = value; }
        }
        public string SalaryGrossFormulaName
        {
            get { return salarygrossformulaname; }
            set { salarygrossformulaname = value; }
        }


        public int GratutiDaysFormulaId
        {
            get { return gratutidaysformulaid; }
            set { gratutidaysformulaid = value; }
        }
        public string GratutiDaysFormulaCode
        {
            get { return gratutidaysformulacode; }
            set { gratutidaysformulacode = value; }
        }
        public string GratutiDaysFormulaName
        {
            get { return gratutidaysformulaname; }
            set { gratutidaysformulaname = value; }
        }


        public int BonusonAmountFormulaId
        {
            get { return bonusonamountformulaid; }
            set { bonusonamountformulaid = value; }
        }
        public string BonusonAmountFormulaCode
        {
            get { return bonusonamountformulacode; }
            set { bonusonamountformulacode = value; }
        }
        public string BonusonAmountFormulaName
        {
            get { return bonusonamountformulaname; }
            set { bonusonamountformulaname = value; }
        }
        public int BonusFormulaId
        {
            get { return bonusformulaid; }
            set { bonusformulaid = value; }
        }
        public string BonusFormulaCode
        {
            get { return bonusformulacode; }
            set { bonusformulacode = value; }
        }
        public string BonusFormulaName
        {
            get { return bonusformulaname; }
            set { bonusformulaname = value; }
        }
        /// <summary>
        /// Raw byte type codes for overtime and attendance, with no translation.
        /// </summary>
        public byte OULevelSettingOvertimeType
        {
            get { return oulevelsettingovertimetype; }
            set { oulevelsettingovertimetype = value; }
        }
        public byte OULevelSettingAttendanceType
        {
            get { return oulevelsettingattendancetype; }
            set { oulevelsettingattendancetype = value; }
        }

        public int AutoCallBIZTransactionId
        {
            get { return autocallbiztransactionid; }
            set { autocallbiztransactionid = value; }
        }
        public string AutoCallBIZTransactionCode
        {
            get { return autocallbiztransactioncode; }
            set { autocallbiztransactioncode = value; }
        }
        public string AutoCallBIZTransactionName
        {
            get { return autocallbiztransactionname; }
            set { autocallbiztransactionname = value; }
        }
        public int DefaultBankAccountId
        {
            get { return defaultbankaccountid; }
            set { defaultbankaccountid = value; }
        }
        public string DefaultBankAccountCode
        {
            get { return defaultbankaccountcode; }
            set { defaultbankaccountcode = value; }
        }
        public string DefaultBankAccountName
        {
            get { return defaultbankaccountname; }
            set { defaultbankaccountname = value; }
        }

        /// <summary>
        /// Each trip posting type is its own byte, so setting one does not affect the other three.
        /// </summary>
        public byte OULevelSettingTripAdvancePostingType
        {
            get { return oulevelsettingtripadvancepostingtype; }
            set { oulevelsettingtripadvancepostingtype = value; }
        }
        public byte OULevelSettingTripExpensePostingType
        {
            get { return oulevelsettingtripexpensepostingtype; }
            set { oulevelsettingtripexpensepostingtype = value; }
        }
        public byte OULevelSettingTripShortagePostingType
        {
            get { return oulevelsettingtripshortagepostingtype; }
            set { oulevelsettingtripshortagepostingtype = value; }
        }
        public byte OULevelSettingTripHireChargesPostingType
        {
            get { return oulevelsettingtriphirechargespostingtype; }
            set { oulevelsettingtriphirechargespostingtype = value; }
        }
        public int AdvanceBIZtransactionId
        {
            get { return advancebiztransactionid; }
            set { advancebiztransactionid = value; }
        }
        public string AdvanceBIZtransactionCode
        {
            get { return advancebiztransactioncode; }
            set { advancebiztransactioncode = value; }
        }
        public string AdvanceBIZtransactionName
        {
            get { return advancebiztransactionname; }
            set { advancebiztransactionname = value; }
        }
        public int AdvanceCreditAccountId
        {
            get { return advancecreditaccountid; }
            set { advancecreditaccountid = value; }
        }
        public string AdvanceCreditAccountCode
        {
            get { return advancecreditaccountcode; }
            set { advancecreditaccountcode = value; }
        }
        public string AdvanceCreditAccountName
        {
            get { return advancecreditaccountname; }
            set { advancecreditaccountname = value; }
        }
        /// <summary>
        /// Account type bytes return 0 by default, whether or not the field has an explicit
        /// initializer.
        /// </summary>
        public byte AdvanceCreditAccountType
        {
            get { return advancecreditaccounttype; }
            set { advancecreditaccounttype = value; }
        }

        public int ExpenseBIZtransactionId
        {
            get { return expensebiztransactionid; }
            set { expensebiztransactionid = value; }
        }
        public string ExpenseBIZtransactionCode
        {
            get { return expensebiztransactioncode; }
            set { expensebiztransactioncode = value; }
        }
        public string ExpenseBIZtransactionName
        {
            get { return expensebiztransactionname; }
            set { expensebiztransactionname = value; }
        }
        public int ExpenseCreditAccountId
        {
            get { return expensecreditaccountid; }
            set { expensecreditaccountid = value; }
        }
        public string ExpenseCreditAccountCode
        {
            get { return expensecreditaccountcode; }
            set { expensecreditaccountcode = value; }
        }
        public string ExpenseCreditAccountName
        {
            get { return expensecreditaccountname; }
            set { expensecreditaccountname = value; }
        }
        public byte ExpenseCreditAccountType
        {
            get { return expensecreditaccounttype; }
            set { expensecreditaccounttype = value; }
        }
        public int ExpenseDebitAccountId
        {
            get { return expensedebitaccountid; }
            set { expensedebitaccountid = value; }
        }
        public string ExpenseDebitAccountCode
        {
            get { return expensedebitaccountcode; }
            set { expensedebitaccountcode = value; }
        }
        public string ExpenseDebitAccountName
        {
            get { return expensedebitaccountname; }
            set { expensedebitaccountname = value; }
        }
        public byte ExpenseDebitAccountType
        {
            get { return expensedebitaccounttype; }
            set { expensedebitaccounttype = value; }
        }

        public int ShortageBIZtransactionId
        {
            get { return shortagebiztransactionid; }
            set { shortagebiztransactionid = value; }
        }
        public string ShortageBIZtransactionCode
        {
            get { return shortagebiztransactioncode; }
            set { shortagebiztransactioncode = value; }
        }
        public string ShortageBIZtransactionName
        {
            get { return shortagebiztransactionname; }
            set { shortagebiztransactionname = value; }
        }
        public int ShortageAccountId
        {
            get { return shortageaccountid; }
            set { shortageaccountid = value; }
        }
        public string ShortageAccountCode
        {
            get { return shortageaccountcode; }
            set { shortageaccountcode = value; }
        }
        public string ShortageAccountName
        {
            get { return shortageaccountname; }
            set { shortageaccountname = value; }
        }
        public byte ShortageAccountType
        {
            get { return shortageaccounttype; }
            set { shortageaccounttype = value; }
        }

        public int HireChargesBIZtransactionId
        {
            get { return hirechargesbiztransactionid; }
            set { hirechargesbiztransactionid = value; }
        }
        public string HireChargesBIZtransactionCode
        {
            get { return hirechargesbiztransactioncode; }
            set { hirechargesbiztransactioncode = value; }
        }
        public string HireChargesBIZtransactionName
        {
            get { return hirechargesbiztransactionname; }
            set { hirechargesbiztransactionname = value; }
        }
        public int HireChargesAccountId
        {
            get { return hirechargesaccountid; }
            set { hirechargesaccountid = value; }
        }
        public string HireChargesAccountCode
        {
            get { return hirechargesaccountcode; }
            set { hirechargesaccountcode = value; }
        }
        public string HireChargesAccountName
        {
            get { return hirechargesaccountname; }
            set { hirechargesaccountname = value; }
        }
        public byte HireChargesAccountType
        {
            get { return hirechargesaccounttype; }
            set { hirechargesaccounttype = value; }
        }
        /// <summary>
        /// Returns the stored valuation code, 0 unless set.
        /// </summary>
        public byte OULevelSettingStockvaluationType
        {
            get { return oulevelsettingstockvaluationtype; }
            set { oulevelsettingstockvaluationtype = value; }
        }
        public int BranchTransferBiztransactionId
        {
            get { return branchtransferbiztransactionid; }
            set { branchtransferbiztransactionid = value; }
        }
        public string BranchTransferBiztransactionCode
        {
            get { return branchtransferbiztransactioncode; }
            set { branchtransferbiztransactioncode = value; }
        }
        public string BranchTransferBiztransactionName
        {
            get { return branchtransferbiztransactionname; }
            set { branchtransferbiztransactionname = value; }
        }
        /// <summary>
        /// Returns "" rather than null on a fresh instance, so checks for missing text must cover
        /// empty strings.
        /// </summary>
        public int PTFormulaId
        {
            get { return ptformulaid; }
            set { ptformulaid = value; }
        }
        public string PTFormulaCode
        {
            get { return ptformulacode; }
            set { ptformulacode = value; }
        }
        public string PTFormulaName
        {
            get { return ptformulaname; }
            set { ptformulaname = value; }
        }
        public int PTCategoryFormulaId
        {
            get { return ptcategoryformulaid; }
            set { ptcategoryformulaid = value; }
        }
        public string PTCategoryFormulaCode
        {
            get { return ptcategoryformulacode; }
            set { ptcategoryformulacode = value; }
        }
        public string PTCategoryFormulaName
        {
            get { return ptcategoryformulaname; }
            set { ptcategoryformulaname = value; }
        }

        public int BookingBiztransactionId
        {
            get { return bookingbiztransactionid; }
            set { bookingbiztransactionid = value; }
        }
        public string BookingBiztransactionCode
        {
            get { return bookingbiztransactioncode; }
            set { bookingbiztransactioncode = value; }
        }
        public string BookingBiztransactionName
        {
            get { return bookingbiztransactionname; }
            set { bookingbiztransactionname = value; }
        }

        /// <summary>
        /// Returns the byte code only; no round-off arithmetic is done here.
        /// </summary>
        public byte OULevelSettingNetSalaryRoundOff
        {
            get { return oulevelsettingnetsalaryroundoff; }
            set { oulevelsettingnetsalaryroundoff = value; }
        }
        /// <summary>
        /// Returns 25 until changed. The setter accepts zero or negative values.
        /// </summary>
        public int OULevelSettingOTEligableMinutes
        {
            get { return oulevelsettingoteligableminutes; }
            set { oulevelsettingoteligableminutes = value; }
        }
        public int OULevelSettingMaximumOTInMonth
        {
            get { return oulevelsettingmaximumotinmonth; }
            set { oulevelsettingmaximumotinmonth = value; }
        }
        /// <summary>
        /// Reads and writes oulevelsettingmaxallowedtimeformale; the female counterpart below uses
        /// oulevelsettingmaxallowedtimeforfemale.
        /// </summary>
        public int OULevelSettingMaxAllowedOTForMale
        {
            get { return oulevelsettingmaxallowedtimeformale; }
            set { oulevelsettingmaxallowedtimeformale = value; }
        }
        public int OULevelSettingMaxAllowedOTForFemale
        {
            get { return oulevelsettingmaxallowedtimeforfemale; }
            set { oulevelsettingmaxallowedtimeforfemale = value; }
        }
        /// <summary>
        /// The four even/odd OT accessors return the minute values stored in their fields, such as
        /// 120 for males on even days.
        /// </summary>
        public int OULevelSettingMaleOTHoursInEvenDays
        {
            get { return oulevelsettingmaleothoursinevendays; }
            set { oulevelsettingmaleothoursinevendays = value; }
        }
        public int OULevelSettingFemaleOTHoursInEvenDays
        {
            get { return oulevelsettingfemaleothoursinevendays; }
            set { oulevelsettingfemaleothoursinevendays = value; }
        }
        public int OULevelSettingMaleOTHoursInOddDays
        {
            get { return oulevelsettingmaleothoursinodddays; }
            set { oulevelsettingmaleothoursinodddays = value; }
        }
        public int OULevelSettingFemaleOTHoursInOddDays
        {
            get { return oulevelsettingfemaleothoursinodddays; }
            set { oulevelsettingfemaleothoursinodddays = value; }
        }
        
        /// <summary>
        /// Expression formula accessors return "" Code and Name on a fresh instance.
        /// </summary>
        public int OTExpressionFormulaId
        {
            get { return otexpressionformulaid; }
            set { otexpressionformulaid = value; }
        }
        public string OTExpressionFormulaCode
        {
            get { return otexpressionformulacode; }
            set { otexpressionformulacode = value; }
        }
        public string OTExpressionFormulaName
        {
            get { return otexpressionformulaname; }
            set { otexpressionformulaname = value; }
        }


        public int BreakTimeExpressionFormulaId
        {
            get { return breaktimeexpressionformulaid; }
            set { breaktimeexpressionformulaid = value; }
        }
        public string BreakTimeExpressionFormulaCode
        {
            get { return breaktimeexpressionformulacode; }
            set { breaktimeexpressionformulacode = value; }
        }
        public string BreakTimeExpressionFormulaName
        {
            get { return breaktimeexpressionformulaname; }
            set { breaktimeexpressionformulaname = value; }
        }

        public int CompOffLeaveId
        {
            get { return compoffleaveid; }
            set { compoffleaveid = value; }
        }
        public string CompOffLeaveCode
        {
            get { return compoffleavecode; }
            set { compoffleavecode = value; }
        }
        public string CompOffLeaveName
        {
            get { return compoffleavename; }
            set { compoffleavename = value; }
        }       
               

        /// <summary>
        /// Byte accessor, so values above 255 cannot be set without an explicit cast.
        /// </summary>
        public byte OULevelSettingBatchOTPIRunDays
        {
            get { return oulevelsettingbatchotpirundays; }
            set { oulevelsettingbatchotpirundays = value; }
        }
        /// <summary>
        /// Backed by ouismssapplicalble, and it returns a byte code rather than a bool.
        /// </summary>
        public byte OULevelSettingIsMssApplicable
        {
            get { return ouismssapplicalble; }
            set { ouismssapplicalble = value; }
        }
        /// <summary>
        /// Work sub-type accessors; the Id reads -1 and the strings read "" until set.
        /// </summary>
        public int WorkSubTypeId
        {
            get { return worksubtypeid; }
            set { worksubtypeid = value; }
        }
        public string WorkSubTypeCode
        {
            get { return worksubtypecode; }
            set { worksubtypecode = value; }
        }
        public string WorkSubTypeName
        {
            get { return worksubtypename; }
            set { worksubtypename = value; }
        }

        /// <summary>
        /// The gross formula Code and Name read null on a fresh instance, unlike the "" of the
        /// PTFormula accessors.
        /// </summary>
        public int PTGrossFormulaId
        {
            get { return ptgrossformulaid; }
            set { ptgrossformulaid = value; }
        }
        public string PTGrossFormulaCode
        {
            get { return ptgrossformulacode; }
            set { ptgrossformulacode = value; }
        }
        public string PTGrossFormulaName
        {
            get { return ptgrossformulaname; }
            set { ptgrossformulaname = value; }
        }
        public int SaleOrderBizTransactionId
        {
            get { return saleorderbiztransactionid; }
            set { saleorderbiztransactionid = value; }
        }
        public string SaleOrderBizTransactionCode
        {
            get { return saleorderbiztransactioncode; }
            set { saleorderbiztransactioncode = value; }
        }
        public string SaleOrderBizTransactionName
        {
            get { return saleorderbiztransactionname; }
            set { saleorderbiztransactionname = value; }
        }
        public int SaleInvoiceBizTransactionId
        {
            get { return saleinvoicebiztransactionid; }
            set { saleinvoicebiztransactionid = value; }
        }
        public string SaleInvoiceBizTransactionCode
        {
            get { return saleinvoicebiztransactioncode; }
            set { saleinvoicebiztransactioncode = value; }
        }
        public string SaleInvoiceBizTransactionName
        {
            get { return saleinvoicebiztransactionname; }
            set { saleinvoicebiztransactionname = value; }
        }
        public int ReceiptBizTransactionId
        {
            get { return receiptbiztransactionid; }
            set { receiptbiztransactionid = value; }
        }
        public string ReceiptBizTransactionCode
        {
            get { return receiptbiztransactioncode; }
            set { receiptbiztransactioncode = value; }
        }
        public string ReceiptBizTransactionName
        {
            get { return receiptbiztransactionname; }
            set { receiptbiztransactionname = value; }
        }

        public int ReleivingFormulaId
        {
            get { return releivingformulaid; }
            set { releivingformulaid = value; }
        }
        public string ReleivingFormulaCode
        {
            get { return releivingformulacode; }
            set { releivingformulacode = value; }
        }
        public string ReleivingFormulaName
        {
            get { return releivingformulaname; }
            set { releivingformulaname = value; }
        }
        
        public int TerminationFormulaId
        {
            get { return terminationformulaid; }
            set { terminationformulaid = value; }
        }
        public string TerminationFormulaCode
        {
            get { return terminationformulacode; }
            set { terminationformulacode = value; }
        }
        public string TerminationFormulaName
        {
            get { return terminationformulaname; }
            set { terminationformulaname = value; }
        }

        /// <summary>
        /// Encash accessors return the stored values unchanged, including an eligible-days value
        /// larger than the maximum.
        /// </summary>
        public byte OULevelSettingEncashStatus
        {
            get { return oulevelsettingencashstatus; }
            set { oulevelsettingencashstatus = value; }
        }
        public decimal OULevelSettingEncashEligibleDays
        {
            get { return oulevelsettingencasheligibledays; }
            set { oulevelsettingencasheligibledays = value; }
        }
        public decimal OULevelSettingEncashMaximumDays
        {
            get { return oulevelsettingencashmaximumdays; }
            set { oulevelsettingencashmaximumdays = value; }
        }
        public int EncashFormulaId
        {
            get { return encashformulaid; }
            set { encashformulaid = value; }
        }
        public string EncashFormulaCode
        {
            get { return encashformulacode; }
            set { encashformulacode = value; }
        }
        public string EncashFormulaName
        {
            get { return encashformulaname; }
            set { encashformulaname = value; }
        }
        public int EncashPostFieldId
        {
            get { return encashpostfieldid; }
            set { encashpostfieldid = value; }
        }
        public string EncashPostFieldCode
        {
            get { return encashpostfieldcode; }
            set { encashpostfieldcode = value; }
        }
        public string EncashPostFieldName
        {
            get { return encashpostfieldname; }
            set { encashpostfieldname = value; }
        }

        /// <summary>
        /// LTA formula accessors each read -1 until assigned.
        /// </summary>
        public int LTAElementFormulaId
        {
            get { return ltaelementformulaid; }
            set { ltaelementformulaid = value; }
        }
        public string LTAElementFormulaCode
        {
            get { return ltaelementformulacode; }
            set { ltaelementformulacode = value; }
        }
        public string LTAElementFormulaName
        {
            get { return ltaelementformulaname; }
            set { ltaelementformulaname = value; }
        }
        public int LTAEligibleDaysFormulaId
        {
            get { return ltaeligibledaysformulaid; }
            set { ltaeligibledaysformulaid = value; }
        }
        public string LTAEligibleDaysFormulaCode
        {
            get { return ltaeligibledaysformulacode; }
            set { ltaeligibledaysformulacode = value; }
        }
        public string LTAEligibleDaysFormulaName
        {
            get { return ltaeligibledaysformulaname; }
            set { ltaeligibledaysformulaname = value; }
        }
        public int LTAAmountPerDayFormulaId
        {
            get { return ltaamountperdayformulaid; }
            set { ltaamountperdayformulaid = value; }
        }
        public string LTAAmountPerDayFormulaCode
        {
            get { return ltaamountperdayformulacode; }
            set { ltaamountperdayformulacode = value; }
        }
        public string LTAAmountPerDayFormulaName
        {
            get { return ltaamountperdayformulaname; }
            set { ltaamountperdayformulaname = value; }
        }

        /// <summary>
        /// Returns 1 on a fresh instance because of the field initializer.
        /// </summary>
        public byte OULevelSettingIsStorewiseValuation
        {
            get { return oulevelsettingisstorewisevaluation; }
            set { oulevelsettingisstorewisevaluation = value; }
        }

        /// <summary>
        /// Also returns 1 until changed, so callers cannot treat 0 as the starting value.
        /// </summary>
        public byte OULevelSettingAdjustmentType
        {
            get { return oulevelsettingadjustmenttype; }
            set { oulevelsettingadjustmenttype = value; }
        }

    }
}
