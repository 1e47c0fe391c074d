/*
 * Stores a large set of independent settings as private fields: numeric rates and percentages,
 * codes and text lines, byte-valued selectors, integer identifiers and limits, and references to
 * Account, Formula, BIZTransaction, Party, location, city and other objects. Each field is read
 * and written through a public virtual property whose getter returns the field and whose setter
 * assigns it, with no validation, conversion or computed members. No setter touches another field,
 * so properties can be set in any order and none depends on another. Fields that are never
 * assigned keep their C# defaults: zero for numbers and null for strings and object references,
 * and readers must expect those.
 */
using Evrenia.FrameworkDAL.Poco.Formula;
using Evrenia.AccountsDAL.Poco;
using Evrenia.AdminDAL.Poco;

namespace Evrenia.PayrollDAL.Poco
{
	/// <summary>
	/// No constructor is declared, so C# supplies a parameterless one that leaves every field at
	/// its default; values only arrive later through the setters.
	/// </summary>
	public class OULevelSetting
	{

		#region Class Variables



		/// <summary>
		/// Backs Id; it starts at 0, and any int, including a negative one, is accepted unchanged.
		/// </summary>
		int id;

		/// <summary>
		/// A double, so a fractional value such as 58.5 is stored exactly as given; nothing in the
		/// class relates it to any date or age.
		/// </summary>
		double retirementage;

		/// <summary>
		/// No unit or currency is attached to this rate; the class multiplies nothing, so any
		/// product with a distance is worked out by the caller.
		/// </summary>
		double chargesperkilometer;

		/// <summary>
		/// Null until assigned, so code that reads SalaryPayableAccount must handle a missing
		/// account itself.
		/// </summary>
		Account salarypayableaccount;

		/// <summary>
		/// Stored apart from the matching actual percentage; setting one of the pair leaves the
		/// other as it was.
		/// </summary>
		double epfemployerpercentage;

		/// <summary>
		/// Backs EPFEmployerActualPercentage; the employee-side actual rate lives in the separate
		/// field epfemployeeactualpercentage.
		/// </summary>
		double epfemployeractualpercentage;

		/// <summary>
		/// A double rather than a bool, so any number can be held; the class gives no special
		/// meaning to 0 or 1.
		/// </summary>
		double fpfapplicable;

		double fpfemployerpercentage;

		/// <summary>
		/// Backs FPFEmployerActualPercentage, independent of fpfemployerpercentage above.
		/// </summary>
		double fpfemployeractualpercentage;

		double dliemployerpercentage;

		/// <summary>
		/// Backs DLIEmployerActualPercentage, independent of dliemployerpercentage above.
		/// </summary>
		double dliemployeractualpercentage;

		/// <summary>
		/// Employee-side pair, kept apart from the employer percentages; nothing requires the two
		/// sides to match or to add up to a total.
		/// </summary>
		double epfemployeepercentage;

		double epfemployeeactualpercentage;

		/// <summary>
		/// The admin percentages and the PFAdminAmount and DLIAdminAmount formulas are separate
		/// members; neither is derived from the other, so both can be set at once.
		/// </summary>
		double pfadminpercentage;

		double dliadminpercentage;

		/// <summary>
		/// Bank name plus a fixed four-line address; a fifth line has no slot, and each line can be
		/// null on its own.
		/// </summary>
		string pfbankname;

		string pfbankaddress1;

		string pfbankaddress2;

		string pfbankaddress3;

		string pfbankaddress4;

		/// <summary>
		/// Formula references start as null; a caller that evaluates one of them has to check that
		/// it was assigned first.
		/// </summary>
		Formula epfemployee;

		Formula epfemployer;

		Formula fpfemployer;

		Formula dliwages;

		Formula dliemployer;

		Formula pfwages;

		Formula pensionwaged;

		/// <summary>
		/// Identifiers are kept as strings, so a code such as "007" keeps its leading zeros instead
		/// of turning into the number 7.
		/// </summary>
		string pfnumber;

		string pfgroup;

		string epfcode;

		/// <summary>
		/// Although named as a type, this holds a BIZTransaction reference, unlike the trip posting
		/// selectors further down, which are bytes.
		/// </summary>
		BIZTransaction pfpostingtype;

		string esinumber;

		string esilocaloff;

		string esidispensary;

		/// <summary>
		/// A ceiling kept as text: any comparison with a number requires the caller to parse it
		/// first and decide what null or non-numeric text means.
		/// </summary>
		string esiwageceiling;

		/// <summary>
		/// ESI percentages sit beside the ESIEmployee and ESIEmployer formulas; the class does not
		/// say which of the two a calculation uses.
		/// </summary>
		double esiemployeepercentage;

		double esiemployerpercentage;

		Formula esiwage;

		Formula esiemployee;

		Formula esiemployer;

		Formula esilopdays;

		Formula esivolsharp;

		Formula esiearnedbasic;

		/// <summary>
		/// Formula references for ESI follow the same rule as the PF ones: null until assigned,
		/// with no check on their content.
		/// </summary>
		Formula esiuptodt;
        /// <summary>
        /// Written with an explicit private modifier; the fields above that have no modifier are
        /// private too, because class members default to private in C#.
        /// </summary>
        private BIZTransaction esipostingtype;

		/// <summary>
		/// TDS account number, PAN/GIR text and pay nature are free strings with no length or
		/// format check.
		/// </summary>
		string tdsaccountnumber;

		string pangirno;

		string paynature;

		/// <summary>
		/// Both a formula and a flat percentage are kept for TDS; nothing here chooses between
		/// them, so a caller may find both filled.
		/// </summary>
		Formula tdsformula;

		double tdspercentage;

		/// <summary>
		/// Same four-line layout as the PF bank address, with each line independently nullable.
		/// </summary>
		string circleaddress1;

		string circleaddress2;

		string circleaddress3;

		string circleaddress4;

		/// <summary>
		/// An int counter, which tops out at 2,147,483,647; no increment is done here, so any
		/// sequencing happens in the caller.
		/// </summary>
		int packexciseslno;
		
		/// <summary>
		/// A short, so it accepts -32,768 to 32,767, negatives included; the setter does not
		/// restrict it to a positive count of days.
		/// </summary>
		short backdateattendanceday;

        /// <summary>
        /// The loss-of-pay formula for PF is separate from ESILopDays, so the two can differ.
        /// </summary>
        private Formula pflopdays;

        /// <summary>
        /// Despite being named a posting type, this is a BIZTransaction reference, the same as
        /// PFPostingType and ESIPostingType.
        /// </summary>
        private BIZTransaction repaymentpostingtype;

        private Formula pfadminamount;

        private Formula dliadminamount;

        /// <summary>
        /// The account and the transaction for inter postings are set on their own; nothing
        /// requires both to be present together.
        /// </summary>
        private Account interaccount;

        private BIZTransaction interbiztransaction;

        /// <summary>
        /// Three independent weights with no rule that they sum to anything: 40, 30 and 30 or 0.5,
        /// 0.5 and 0.5 are accepted alike.
        /// </summary>
        private double qualityweightage;

        private double rateweightage;

        private double deliveryweightage;

        /// <summary>
        /// Holds an OrganizationUnit reference; it is null until set.
        /// </summary>
        private OrganizationUnit deliveryou;

        /// <summary>
        /// Send and receive transactions are separate fields, so a caller can leave either one
        /// null.
        /// </summary>
        private BIZTransaction transfersend;

        private BIZTransaction transferreceived;

        /// <summary>
        /// Party and branch are stored separately; nothing checks that the branch belongs to the
        /// party.
        /// </summary>
        private Party party;

        private PartyBranch partybranch;

        /// <summary>
        /// Transaction references from indent through subcontract are each optional and unrelated
        /// to one another in this class.
        /// </summary>
        private BIZTransaction indent;

        private BIZTransaction adjustmentbiztransaction;

        private BIZTransaction deliverybiztransaction;

        private BIZTransaction activitybiztransaction;

        private BIZTransaction todobiztransaction;

        private BIZTransaction mrpbiztransaction;

        private BIZTransaction mrpmakebiztransaction;

        private BIZTransaction workorderbiztransaction;

        private BIZTransaction subcontractbiztransaction;

        /// <summary>
        /// Action types for the buy and make paths are bytes, so only 0–255 fits, and the class
        /// gives no meaning to any particular value.
        /// </summary>
        private byte mrpbuyactiontype;

        private byte mrpmakeactiontype;

        /// <summary>
        /// Stored as a plain int id rather than an object reference, unlike most links here;
        /// turning it into a record is the caller's job.
        /// </summary>
        private int absentleaveid;

        /// <summary>
        /// The type is written out in full because, inside this class, the bare name Location binds
        /// to the string property Location declared further down.
        /// </summary>
        private Evrenia.FrameworkDAL.Poco.Location.Location fromlocation;

        private Evrenia.FrameworkDAL.Poco.Location.Location tolocation;

        /// <summary>
        /// Origin and destination are independent references; nothing stops both from naming the
        /// same city or either from being null.
        /// </summary>
        private Evrenia.FrameworkDAL.Poco.City.City fromcity;

        private Evrenia.FrameworkDAL.Poco.City.City tocity;
        /// <summary>
        /// A byte used in place of a bool; any value from 0 to 255 is stored as given.
        /// </summary>
        private byte isloadsimplebooking;

        private byte deliverytrack;

        /// <summary>
        /// Seven free-text strings, from title through location; they start as null and are not
        /// checked for content.
        /// </summary>
        private string title;

        private string subject;

        private string keywords;

        private string creator;

        private string producer;

        private string reason;

        private string location;

        /// <summary>
        /// The bounce transaction and the charges account are set independently; either one can be
        /// null while the other is filled.
        /// </summary>
        private BIZTransaction chequebouncebiztransaction;

        private Account bouncechargesaccount;

        /// <summary>
        /// Uses the full type name for Formula; it is written through SalaryGrossFormula like every
        /// other formula.
        /// </summary>
        private Evrenia.FrameworkDAL.Poco.Formula.Formula salarygrossformula;

        /// <summary>
        /// Overtime, attendance and stock valuation selectors are bytes from 0 to 255 with no
        /// meaning fixed here.
        /// </summary>
        private byte overtimetype;

        private byte attendancetype;

        private byte stockvaluationtype;

        /// <summary>
        /// Like absentleaveid, this holds a numeric leave id, not a leave object.
        /// </summary>
        private int compoffleaveid;

        /// <summary>
        /// A byte, so only whole values from 0 to 255 fit; a fraction such as 0.5 cannot be stored
        /// in it.
        /// </summary>
        private byte netsalaryroundoff;

        /// <summary>
        /// A byte caps this day count at 255; a larger number cannot be assigned without an
        /// explicit cast, and an unchecked cast wraps, for example 300 becomes 44.
        /// </summary>
        private byte batchotpirundays;

        private BIZTransaction intermmbiztransaction;
        private BIZTransaction autocallbiztransaction;
        /// <summary>
        /// Backs GratutiDaysFormula; the property spelling differs from the field name, so search
        /// for both when tracing usages.
        /// </summary>
        private Formula gratuitydaysformula;
        private Formula bonusonamountformula;
        private Formula bonusformula;
        private Account defaultbankaccount;
        /// <summary>
        /// Each trip posting group pairs a byte selector with a transaction and one or more
        /// accounts; nothing checks that the selector matches which of them is filled.
        /// </summary>
        private byte tripadvancepostingtype;
        private BIZTransaction advancebiztransaction;
        private Account advancecreditaccount;
        private byte tripexpensepostingtype;
        private BIZTransaction expensebiztransaction;
        private Account expensecreditaccount;
        /// <summary>
        /// The expense group alone carries both a credit and a debit account.
        /// </summary>
        private Account expensedebitaccount;
        private byte tripshortagepostingtype;
        private BIZTransaction shortagebiztransaction;
        private Account shortageaccount;
        private byte triphirechargespostingtype;
        private BIZTransaction hirechargesbiztransaction;
        private Account hirechargesaccount;
        private BIZTransaction branchtransferbiztransaction;
        private Formula ptformula;
        private Formula ptcategoryformula;
        private BIZTransaction bookingbiztransaction;
        /// <summary>
        /// Overtime limits are plain ints with no cross-check: a monthly maximum smaller than a
        /// single day's allowance is accepted.
        /// </summary>
        private int oteligableminutes;
        private int maximumotinmonth;
        /// <summary>
        /// Backs MaxAllowedOTForMale; its companion below backs MaxAllowedOTForFemale.
        /// </summary>
        private int maxallowedtimeformale;
        private int maxallowedtimeforfemale;
        /// <summary>
        /// Separate limits for even and odd days and for each sex give four independent values,
        /// none derived from another.
        /// </summary>
        private int maleothoursinevendays;
        private int femaleothoursinevendays;
        private int maleothoursinodddays;
        private int femaleothoursinodddays;
        private byte ismssapplicable;
        private Formula otexpressionformula;
        /// <summary>
        /// Uses the full Gcm type name; the reference is null until set.
        /// </summary>
        private Evrenia.FrameworkDAL.Poco.Gcm.Gcm worksubtype;
        private Formula ptgrossformula;
        /// <summary>
        /// Sale order, sale invoice and receipt transactions are stored independently of one
        /// another.
        /// </summary>
        private BIZTransaction saleorderbiztransaction;
        private BIZTransaction saleinvoicebiztransaction;
        private BIZTransaction receiptbiztransaction;
        /// <summary>
        /// Relieving and termination formulas are kept apart, so the two cases can be set up
        /// differently.
        /// </summary>
        private Formula releivingformula;
        private Formula terminationformula;
        private byte encashstatus;
        /// <summary>
        /// Eligible and maximum days are separate doubles with no ordering rule; eligible 30 with
        /// maximum 20 is accepted as is.
        /// </summary>
        private double encasheligibledays;
        private double encashmaximumdays;
        private Formula encashformula;
        /// <summary>
        /// Holds an AdditionDeduction reference, not a formula; it is null until set.
        /// </summary>
        private AdditionDeduction encashpostfield;
        /// <summary>
        /// The three LTA formulas are separate references, and any of them may be null while the
        /// others are set.
        /// </summary>
        private Formula ltaelementformula;
        private Formula ltaeligibledaysformula;
        private Formula ltaamountperdayformula;
        private byte isstorewisevaluation;
        /// <summary>
        /// Another byte selector, 0–255, with no values defined in this class.
        /// </summary>
        private byte adjustmenttype;

        #endregion



        #region Public Properties

        /// <summary>
        /// Virtual, like every property in this class, so a subclass can override the getter or
        /// setter; the base versions here only pass the field through.
        /// </summary>
        public virtual double QualityWeightage
        {
            get { return this.qualityweightage; }
            set { this.qualityweightage = value; }
        }

        public virtual double RateWeightage
        {
            get { return this.rateweightage; }
            set { this.rateweightage = value; }
        }

        public virtual double DeliveryWeightage
        {
            get { return this.deliveryweightage; }
            set { this.deliveryweightage = value; }
        }

        /// <summary>
        /// Declared after the weightage properties; the order of members has no effect on
        /// behaviour.
        /// </summary>
        public virtual int Id
		{
			get { return this.id; }
			set { this.id = value; }
		}

		public virtual double RetirementAge
		{
			get { return this.retirementage; }
			set { this.retirementage = value; }
		}

		public virtual double ChargesPerKilometer
		{
			get { return this.chargesperkilometer; }
			set { this.chargesperkilometer = value; }
		}

		public virtual Account SalaryPayableAccount
		{
			get { return this.salarypayableaccount; }
			set { this.salarypayableaccount = value; }
		}

		public virtual double EPFEmployerPercentage
		{
			get { return this.epfemployerpercentage; }
			set { this.epfemployerpercentage = value; }
		}

		/// <summary>
		/// Reads and writes epfemployeractualpercentage, the field paired with
		/// EPFEmployerPercentage.
		/// </summary>
		public virtual double EPFEmployerActualPercentage
		{
			get { return this.epfemployeractualpercentage; }
			set { this.epfemployeractualpercentage = value; }
		}

		/// <summary>
		/// Returns the stored double as is; a caller treating it as a yes-or-no flag must choose
		/// its own threshold.
		/// </summary>
		public virtual double FPFApplicable
		{
			get { return this.fpfapplicable; }
			set { this.fpfapplicable = value; }
		}

		public virtual double FPFEmployerPercentage
		{
			get { return this.fpfemployerpercentage; }
			set { this.fpfemployerpercentage = value; }
		}

		public virtual double FPFEmployerActualPercentage
		{
			// Passes the value through to fpfemployeractualpercentage.
			get { return this.fpfemployeractualpercentage; }
			set { this.fpfemployeractualpercentage = value; }
		}

		public virtual double DLIEmployerPercentage
		{
			get { return this.dliemployerpercentage; }
			set { this.dliemployerpercentage = value; }
		}

		public virtual double DLIEmployerActualPercentage
		{
			get { return this.dliemployeractualpercentage; }
			set { this.dliemployeractualpercentage = value; }
		}

		public virtual double EPFEmployeePercentage
		{
			get { return this.epfemployeepercentage; }
			set { this.epfemployeepercentage = value; }
		}

		public virtual double EPFEmployeeActualPercentage
		{
			get { return this.epfemployeeactualpercentage; }
			set { this.epfemployeeactualpercentage = value; }
		}

		public virtual double PFAdminPercentage
		{
			get { return this.pfadminpercentage; }
			set { this.pfadminpercentage = value; }
		}

		public virtual double DLIAdminPercentage
		{
			get { return this.dliadminpercentage; }
			set { this.dliadminpercentage = value; }
		}

		public virtual string PFBankName
		{
			get { return this.pfbankname; }
			set { this.pfbankname = value; }
		}

		public virtual string PFBankAddress1
		{
			get { return this.pfbankaddress1; }
			set { this.pfbankaddress1 = value; }
		}

		public virtual string PFBankAddress2
		{
			get { return this.pfbankaddress2; }
			set { this.pfbankaddress2 = value; }
		}

		public virtual string PFBankAddress3
		{
			get { return this.pfbankaddress3; }
			set { this.pfbankaddress3 = value; }
		}

		public virtual string PFBankAddress4
		{
			get { return this.pfbankaddress4; }
			set { this.pfbankaddress4 = value; }
		}

		public virtual Formula EPFEmployee
		{
			get { return this.epfemployee; }
			set { this.epfemployee = value; }
		}

		public virtual Formula EPFEmployer
		{
			get { return this.epfemployer; }
			set { this.epfemployer = value; }
		}

		public virtual Formula FPFEmployer
		{
			get { return this.fpfemployer; }
			set { this.fpfemployer = value; }
		}

		public virtual Formula DLIWages
		{
			get { return this.dliwages; }
			set { this.dliwages = value; }
		}

		public virtual Formula DLIEmployer
		{
			get { return this.dliemployer; }
			set { this.dliemployer = value; }
		}

		public virtual Formula PFWages
		{
			get { return this.pfwages; }
			set { this.pfwages = value; }
		}

		public virtual Formula PensionWaged
		{
			get { return this.pensionwaged; }
			set { this.pensionwaged = value; }
		}

		public virtual string PFNumber
		{
			get { return this.pfnumber; }
			set { this.pfnumber = value; }
		}

		public virtual string PFGroup
		{
			get { return this.pfgroup; }
			set { this.pfgroup = value; }
		}

		public virtual string EPFCode
		{
			get { return this.epfcode; }
			set { this.epfcode = value; }
		}

		public virtual BIZTransaction PFPostingType
		{
			get { return this.pfpostingtype; }
			set { this.pfpostingtype = value; }
		}

		public virtual string ESINumber
		{
			get { return this.esinumber; }
			set { this.esinumber = value; }
		}

		public virtual string ESILocalOff
		{
			get { return this.esilocaloff; }
			set { this.esilocaloff = value; }
		}

		public virtual string ESIDispensary
		{
			get { return this.esidispensary; }
			set { this.esidispensary = value; }
		}

		/// <summary>
		/// Hands back the raw string, so null or blank text reaches the caller unchanged.
		/// </summary>
		public virtual string ESIWageceiling
		{
			get { return this.esiwageceiling; }
			set { this.esiwageceiling = value; }
		}

		public virtual double ESIEmployeePercentage
		{
			get { return this.esiemployeepercentage; }
			set { this.esiemployeepercentage = value; }
		}

		public virtual double ESIEmployerPercentage
		{
			get { return this.esiemployerpercentage; }
			set { this.esiemployerpercentage = value; }
		}

		public virtual Formula ESIWage
		{
			get { return this.esiwage; }
			set { this.esiwage = value; }
		}

		public virtual Formula ESIEmployee
		{
			get { return this.esiemployee; }
			set { this.esiemployee = value; }
		}

		public virtual Formula ESIEmployer
		{
			get { return this.esiemployer; }
			set { this.esiemployer = value; }
		}

		public virtual Formula ESILopDays
		{
			get { return this.esilopdays; }
			set { this.esilopdays = value; }
		}

		public virtual Formula ESIVolSharp
		{
			get { return this.esivolsharp; }
			set { this.esivolsharp = value; }
		}

		public virtual Formula ESIEarnedBasic
		{
			get { return this.esiearnedbasic; }
			set { this.esiearnedbasic = value; }
		}

		public virtual Formula ESIUpToDt
		{
			get { return this.esiuptodt; }
			set { this.esiuptodt = value; }
		}

		public virtual BIZTransaction ESIPostingType
		{
			get { return this.esipostingtype; }
			set { this.esipostingtype = value; }
		}

		public virtual string TDSAccountNumber
		{
			get { return this.tdsaccountnumber; }
			set { this.tdsaccountnumber = value; }
		}

		public virtual string PangirNo
		{
			get { return this.pangirno; }
			set { this.pangirno = value; }
		}

		public virtual string PayNature
		{
			get { return this.paynature; }
			set { this.paynature = value; }
		}

		public virtual Formula TDSFormula
		{
			get { return this.tdsformula; }
			set { this.tdsformula = value; }
		}

		public virtual double TDSPercentage
		{
			get { return this.tdspercentage; }
			set { this.tdspercentage = value; }
		}

		public virtual string CircleAddress1
		{
			get { return this.circleaddress1; }
			set { this.circleaddress1 = value; }
		}

		public virtual string CircleAddress2
		{
			get { return this.circleaddress2; }
			set { this.circleaddress2 = value; }
		}

		public virtual string CircleAddress3
		{
			get { return this.circleaddress3; }
			set { this.circleaddress3 = value; }
		}

		public virtual string CircleAddress4
		{
			get { return this.circleaddress4; }
			set { this.circleaddress4 = value; }
		}

        public virtual int PackExciseSlNo
        {
            get { return this.packexciseslno; }
            set { this.packexciseslno = value; }
        }

        public virtual short BackDateAttendanceDay
        {
            get { return this.backdateattendanceday; }
            set { this.backdateattendanceday = value; }
        }

        public virtual Formula PFLopDays
        {
            get { return this.pflopdays; }
            set { this.pflopdays = value; }
        }

        public virtual BIZTransaction RepaymentPostingType
        {
            get { return this.repaymentpostingtype; }
            set { this.repaymentpostingtype = value; }
        }

        public virtual Formula PFAdminAmount
        {
            get { return this.pfadminamount; }
            set { this.pfadminamount = value; }
        }

        public virtual Formula DLIAdminAmount
        {
            get { return this.dliadminamount; }
            set { this.dliadminamount = value; }
        }

        public virtual Account InterAccount
        {
            get { return this.interaccount; }
            set { this.interaccount = value; }
        }

        public virtual BIZTransaction InterBIZTransaction
        {
            get { return this.interbiztransaction; }
            set { this.interbiztransaction = value; }
        }

        public virtual OrganizationUnit DeliveryOu
        {
            get { return this.deliveryou; }
            set { this.deliveryou = value; }
        }

        /// <summary>
        /// The property names its type with the full namespace while the field uses the bare
        /// BIZTransaction name.
        /// </summary>
        public virtual Evrenia.AdminDAL.Poco.BIZTransaction TransferSend
        {
            get { return this.transfersend; }
            set { this.transfersend = value; }
        }

        public virtual Evrenia.AdminDAL.Poco.BIZTransaction TransferReceived
        {
            get { return this.transferreceived; }
            set { this.transferreceived = value; }
        }

        public virtual Party Party
        {
            get { return this.party; }
            set { this.party = value; }
        }

        public virtual Evrenia.AccountsDAL.Poco.PartyBranch PartyBranch
        {
            get { return this.partybranch; }
            set { this.partybranch = value; }
        }

        public virtual Evrenia.AdminDAL.Poco.BIZTransaction Indent
        {
            get { return this.indent; }
            set { this.indent = value; }
        }

        public virtual BIZTransaction AdjustmentBizTransaction
        {
            get { return this.adjustmentbiztransaction; }
            set { this.adjustmentbiztransaction = value; }
        }

        public virtual BIZTransaction DeliveryBizTransaction
        {
            get { return this.deliverybiztransaction; }
            set { this.deliverybiztransaction = value; }
        }

        public virtual BIZTransaction MRPBizTransaction
        {
            get { return this.mrpbiztransaction; }
            set { this.mrpbiztransaction = value; }
        }

        public virtual BIZTransaction MRPMakeBizTransaction
        {
            get { return this.mrpmakebiztransaction; }
            set { this.mrpmakebiztransaction = value; }
        }

        public virtual BIZTransaction WorkOrderBizTransaction
        {
            get { return this.workorderbiztransaction; }
            set { this.workorderbiztransaction = value; }
        }

        public virtual BIZTransaction SubcontractBizTransaction
        {
            get { return this.subcontractbiztransaction; }
            set { this.subcontractbiztransaction = value; }
        }

        public virtual byte MRPBuyActionType
        {
            get { return this.mrpbuyactiontype; }
            set { this.mrpbuyactiontype = value; }
        }

        public virtual byte MRPMakeActionType
        {
            get { return this.mrpmakeactiontype; }
            set { this.mrpmakeactiontype = value; }
        }

        public virtual int AbsentLeaveId
        {
            get { return this.absentleaveid; }
            set { this.absentleaveid = value; }
        }

        public virtual BIZTransaction InterMMBiztransaction
        {
            get { return this.intermmbiztransaction; }
            set { this.intermmbiztransaction = value; }
        }

        /// <summary>
        /// The full type name is needed here for the same reason as on the field: the bare name
        /// would bind to the Location property.
        /// </summary>
        public virtual Evrenia.FrameworkDAL.Poco.Location.Location FromLocation
        {
            get { return this.fromlocation; }
            set { this.fromlocation = value; }
        }

        public virtual Evrenia.FrameworkDAL.Poco.Location.Location ToLocation
        {
            get { return this.tolocation; }
            set { this.tolocation = value; }
        }

        public virtual Evrenia.FrameworkDAL.Poco.City.City FromCity
        {
            get { return this.fromcity; }
            set { this.fromcity = value; }
        }

        public virtual Evrenia.FrameworkDAL.Poco.City.City ToCity
        {
            get { return this.tocity; }
            set { this.tocity = value; }
        }

        public virtual BIZTransaction ActivityBiztransaction
        {
            get { return this.activitybiztransaction; }
            set { this.activitybiztransaction = value; }
        }

        public virtual BIZTransaction ToDoBiztransaction
        {
            get { return this.todobiztransaction; }
            set { this.todobiztransaction = value; }
        }

        public virtual byte IsLoadSimpleBooking
        {
            get { return this.isloadsimplebooking; }
            set { this.isloadsimplebooking = value; }
        }

        public virtual byte DeliveryTrack
        {
            get { return this.deliverytrack; }
            set { this.deliverytrack = value; }
        }

        public virtual string Title
        {
            get { return this.title; }
            set { this.title = value; }
        }

        public virtual string Subject
        {
            get { return this.subject; }
            set { this.subject = value; }
        }

        public virtual string Keywords
        {
            get { return this.keywords; }
            set { this.keywords = value; }
        }

        public virtual string Creator
        {
            get { return this.creator; }
            set { this.creator = value; }
        }

        public virtual string Producer
        {
            get { return this.producer; }
            set { this.producer = value; }
        }

        public virtual string Reason
        {
            get { return this.reason; }
            set { this.reason = value; }
        }

        /// <summary>
        /// This string property is the member the bare name Location binds to inside this class.
        /// </summary>
        public virtual string Location
        {
            get { return this.location; }
            set { this.location = value; }
        }

        public virtual BIZTransaction ChequeBounceBIZtransaction
        {
            get { return this.chequebouncebiztransaction; }
            set { this.chequebouncebiztransaction = value; }
        }

        public virtual Account BounceChargesAccount
        {
            get { return this.bouncechargesaccount; }
            set { this.bouncechargesaccount = value; }
        }

        public virtual Evrenia.FrameworkDAL.Poco.Formula.Formula SalaryGrossFormula
        {
            get { return this.salarygrossformula; }
            set { this.salarygrossformula = value; }
        }

        public virtual byte OvertimeType
        {
            get { return this.overtimetype; }
            set { this.overtimetype = value; }
        }

        public virtual byte AttendanceType
        {
            get { return this.attendancetype; }
            set { this.attendancetype = value; }
        }

       

        public virtual byte StockvaluationType
        {
            get { return this.stockvaluationtype; }
            set { this.stockvaluationtype = value; }
        }

        public virtual BIZTransaction AutoCallBIZTransaction
        {
            get { return this.autocallbiztransaction; }
            set { this.autocallbiztransaction = value; }
        }

        /// <summary>
        /// The getter and setter use gratuitydaysformula, so renaming either side needs both
        /// updated.
        /// </summary>
        public virtual Formula GratutiDaysFormula
        {
            get { return this.gratuitydaysformula; }
            set { this.gratuitydaysformula = value; }
        }

        public virtual Formula BonusonAmountFormula
        {
            get { return this.bonusonamountformula; }
            set { this.bonusonamountformula = value; }
        }

        public virtual Formula BonusFormula
        {
            get { return this.bonusformula; }
            set { this.bonusformula = value; }
        }

        public virtual Account DefaultBankAccount
        {
            get { return this.defaultbankaccount; }
            set { this.defaultbankaccount = value; }
        }

        public virtual byte TripAdvancePostingType
        {
            get { return this.tripadvancepostingtype; }
            set { this.tripadvancepostingtype = value; }
        }

        public virtual BIZTransaction AdvanceBIZtransaction
        {
            get { return this.advancebiztransaction; }
            set { this.advancebiztransaction = value; }
        }

        public virtual Account AdvanceCreditAccount
        {
            get { return this.advancecreditaccount; }
            set { this.advancecreditaccount = value; }
        }

        public virtual byte TripExpensePostingType
        {
            get { return this.tripexpensepostingtype; }
            set { this.tripexpensepostingtype = value; }
        }

        public virtual BIZTransaction ExpenseBIZtransaction
        {
            get { return this.expensebiztransaction; }
            set { this.expensebiztransaction = value; }
        }

        public virtual Account ExpenseCreditAccount
        {
            get { return this.expensecreditaccount; }
            set { this.expensecreditaccount = value; }
        }

        public virtual Account ExpenseDebitAccount
        {
            get { return this.expensedebitaccount; }
            set { this.expensedebitaccount = value; }
        }

        public virtual byte TripShortagePostingType
        {
            get { return this.tripshortagepostingtype; }
            set { this.tripshortagepostingtype = value; }
        }

        public virtual BIZTransaction ShortageBIZtransaction
        {
            get { return this.shortagebiztransaction; }
            set { this.shortagebiztransaction = value; }
        }

        public virtual Account ShortageAccount
        {
            get { return this.shortageaccount; }
            set { this.shortageaccount = value; }
        }

        public virtual byte TripHireChargesPostingType
        {
            get { return this.triphirechargespostingtype; }
            set { this.triphirechargespostingtype = value; }
        }

        public virtual BIZTransaction HireChargesBIZtransaction
        {
            get { return this.hirechargesbiztransaction; }
            set { this.hirechargesbiztransaction = value; }
        }

        public virtual Account HireChargesAccount
        {
            get { return this.hirechargesaccount; }
            set { this.hirechargesaccount = value; }
        }

        public virtual BIZTransaction BranchTransferBiztransaction
        {
            get { return this.branchtransferbiztransaction; }
            set { this.branchtransferbiztransaction = value; }
        }

        public virtual Formula PTFormula
        {
            get { return this.ptformula; }
            set { this.ptformula = value; }
        }

        public virtual Formula PTCategoryFormula
        {
            get { return this.ptcategoryformula; }
            set { this.ptcategoryformula = value; }
        }

        public virtual BIZTransaction BookingBiztransaction
        {
            get { return this.bookingbiztransaction; }
            set { this.bookingbiztransaction = value; }
        }

        public virtual int OTEligableMinutes
        {
            get { return this.oteligableminutes; }
            set { this.oteligableminutes = value; }
        }

        public virtual int MaximumOTInMonth
        {
            get { return this.maximumotinmonth; }
            set { this.maximumotinmonth = value; }
        }

        /// <summary>
        /// Backed by maxallowedtimeformale, not by a field named after the property.
        /// </summary>
        public virtual int MaxAllowedOTForMale
        {
            get { return this.maxallowedtimeformale; }
            set { this.maxallowedtimeformale = value; }
        }

        public virtual int MaxAllowedOTForFemale
        {
            get { return this.maxallowedtimeforfemale; }
            set { this.maxallowedtimeforfemale = value; }
        }

        public virtual int MaleOTHoursInEvenDays
        {
            get { return this.maleothoursinevendays; }
            set { this.maleothoursinevendays = value; }
        }

        public virtual int FemaleOTHoursInEvenDays
        {
            get { return this.femaleothoursinevendays; }
            set { this.femaleothoursinevendays = value; }
        }

        public virtual int MaleOTHoursInOddDays
        {
            get { return this.maleothoursinodddays; }
            set { this.maleothoursinodddays = value; }
        }

        public virtual int FemaleOTHoursInOddDays
        {
            get { return this.femaleothoursinodddays; }
            set { this.femaleothoursinodddays = value; }
        }

        public virtual Formula OTExpressionFormula
        {
            get { return this.otexpressionformula; }
            set { this.otexpressionformula = value; }
        }

        public virtual int CompOffLeaveId
        {
            get { return this.compoffleaveid; }
            set { this.compoffleaveid = value; }
        }

        /// <summary>
        /// Returns the stored byte; mapping it to a rounding rule happens outside this class.
        /// </summary>
        public virtual byte NetSalaryRoundOff
        {
            get { return this.netsalaryroundoff; }
            set { this.netsalaryroundoff = value; }
        }

        /// <summary>
        /// Returning a byte caps the value at 255.
        /// </summary>
        public virtual byte BatchOTPIRunDays
        {
            get { return this.batchotpirundays; }
            set { this.batchotpirundays = value; }
        }

        public virtual byte IsMssApplicable
        {
            get { return this.ismssapplicable; }
            set { this.ismssapplicable = value; }
        }

        public virtual Evrenia.FrameworkDAL.Poco.Gcm.Gcm WorkSubType
        {
            get { return this.worksubtype; }
            set { this.worksubtype = value; }
        }

        public virtual Formula PTGrossFormula
        {
            get { return this.ptgrossformula; }
            set { this.ptgrossformula = value; }
        }

        public virtual Evrenia.AdminDAL.Poco.BIZTransaction SaleOrderBizTransaction
        {
            get { return this.saleorderbiztransaction; }
            set { this.saleorderbiztransaction = value; }
        }

        public virtual Evrenia.AdminDAL.Poco.BIZTransaction SaleInvoiceBizTransaction
        {
            get { return this.saleinvoicebiztransaction; }
            set { this.saleinvoicebiztransaction = value; }
        }

        public virtual Evrenia.AdminDAL.Poco.BIZTransaction ReceiptBizTransaction
        {
            get { return this.receiptbiztransaction; }
            set { this.receiptbiztransaction = value; }
        }

        public virtual Formula ReleivingFormula
        {
            get { return this.releivingformula; }
            set { this.releivingformula = value; }
        }

        public virtual Formula TerminationFormula
        {
            get { return this.terminationformula; }
            set { this.terminationformula = value; }
        }

        /// <summary>
        /// A byte status code; encashment settings below are stored whatever this value is.
        /// </summary>
        public virtual byte EncashStatus
        {
            get { return this.encashstatus; }
            set { this.encashstatus = value; }
        }

        /// <summary>
        /// No comparison with EncashMaximumDays is made, so a caller must apply any limit itself.
        /// </summary>
        public virtual double EncashEligibleDays
        {
            get { return this.encasheligibledays; }
            set { this.encasheligibledays = value; }
        }

        public virtual double EncashMaximumDays
        {
            get { return this.encashmaximumdays; }
            set { this.encashmaximumdays = value; }
        }

        public virtual Formula EncashFormula
        {
            get { return this.encashformula; }
            set { this.encashformula = value; }
        }

        /// <summary>
        /// Returns the AdditionDeduction reference that was last set, or null.
        /// </summary>
        public virtual AdditionDeduction EncashPostField
        {
            get { return this.encashpostfield; }
            set { this.encashpostfield = value; }
        }

        public virtual Formula LTAElementFormula
        {
            get { return this.ltaelementformula; }
            set { this.ltaelementformula = value; }
        }

        public virtual Formula LTAEligibleDaysFormula
        {
            get { return this.ltaeligibledaysformula; }
            set { this.ltaeligibledaysformula = value; }
        }

        public virtual Formula LTAAmountPerDayFormula
        {
            get { return this.ltaamountperdayformula; }
            set { this.ltaamountperdayformula = value; }
        }

        /// <summary>
        /// A byte standing for a flag; every value from 0 to 255 is stored as given.
        /// </summary>
        public virtual byte IsStorewiseValuation
        {
            get { return this.isstorewisevaluation; }
            set { this.isstorewisevaluation = value; }
        }

        /// <summary>
        /// The last selector; like the rest, it is a plain byte with no range check.
        /// </summary>
        public virtual byte AdjustmentType
        {
            get { return this.adjustmenttype; }
            set { this.adjustmenttype = value; }
        }
        #endregion
    }
}
