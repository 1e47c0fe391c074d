/*
 * Carries a flat set of return header, batch, deductor, responsible-person, challan, deductee,
 * salary-detail and two section-row values, each as a get/set property over its own private field.
 * Nothing is computed or checked: totals, counts and flags are stored exactly as assigned, so any
 * relation between them, such as a total matching its parts or a count matching filled slots, must
 * be kept by whoever fills the object. There is no constructor, so a new instance starts with
 * numbers at zero, strings null and dates at DateTime.MinValue until set. The groups share one
 * object, but no member links them; their Id and serial-number values are the only keys it
 * carries. Properties can be set and read in any order, since none depends on another.
 */
using System;


namespace Evrenia.PayrollDAL.DTO.TDSChallan
{
    /// <summary>
    /// This is a reference type with no Equals or GetHashCode override, so two instances holding
    /// identical values still compare unequal with == and act as distinct dictionary keys. The
    /// public properties are its whole visible surface, so renaming one changes what every reader
    /// or writer of the class binds to, while the private fields can be renamed freely.
    /// </summary>
    public class TDSPostedDTO
    {


        /// <summary>
        /// Return-level header values. The sequence and total-batches fields are decimal rather
        /// than integer, so a fractional value such as 1.5 is kept unchanged; nothing here rounds
        /// it or rejects it.
        /// </summary>
        private long tdsreturnid;
        private string tdsreturnfiletype;
        private DateTime tdsreturnfiledate;
        private decimal tdsreturnfilesequence;
        private decimal tdsreturntotalbatches;

        /// <summary>
        /// Organisation-unit and period identity for the return. The three period fields are
        /// spelled tdsretun..., while their public properties are spelled TDSReturnPeriod..., so a
        /// search on one spelling does not find the other.
        /// </summary>
        private string tdsreturntan;
        private int tdsreturnouid;
        private string tdsreturnoucode;
        private string tdsreturnouname;
        private int tdsretunperiodid;
        private string tdsretunperiodcode;
        private string tdsretunperiodname;
        private string tdsreturnpan;

        /// <summary>
        /// Batch numbering. The batch serial is long while the run serial, BatchNumber and
        /// NumberOfChallan are decimal; moving a decimal into the long needs an explicit cast,
        /// which truncates toward zero, so 3.7m becomes 3 and -3.7m becomes -3.
        /// </summary>
        private long tdsreturnbatchid;
        private long tdsreturnbatchslno;
        private decimal tdsreturnbatchrunslno;
        private decimal batchnumber;
        private decimal numberofchallan;

        private string formnumber;
        /// <summary>
        /// Stored as int, so any value from int.MinValue to int.MaxValue is accepted; nothing
        /// limits it to 0 and 1.
        /// </summary>
        private int ispreviousperiodoffield;
        private string previoustokennumber;

        /// <summary>
        /// Deductor identity and contact details. These TAN and PAN fields are separate from
        /// tdsreturntan and tdsreturnpan above, so setting one pair leaves the other untouched and
        /// the two can disagree.
        /// </summary>
        private string tan;
        private string pan;
        /// <summary>
        /// Both years are decimal and independent; nothing checks that one follows the other or
        /// that either is a whole number.
        /// </summary>
        private decimal assesmentyear;
        private decimal financialyear;
        private string period;
        private string name;
        private string branch;
        private string address1;
        private string address2;
        private string address3;
        private string address4;
        private string address5;
        /// <summary>
        /// A state code and a state name are held side by side with no lookup between them, so
        /// changing State does not update StateName.
        /// </summary>
        private string state;
        private string statename;
        private string pincode;
        private string email;
        private string stdcode;
        private string phone;

        /// <summary>
        /// The address-changed flag is an int like the other flags in this class, and the alternate
        /// contact fields are kept apart from the primary ones; a null alternate value does not
        /// fall back to the primary value.
        /// </summary>
        private int isaddresschanged;
        private string alternatestdcode;
        private string alternatephone;
        private string alternateemail;

        private string deductortype;


        /// <summary>
        /// Responsible-person details mirror the deductor group above under a p prefix. The field
        /// holding the alternate e-mail is spelled palrernateemail, and its property keeps that
        /// spelling as PAlrernateEMail.
        /// </summary>
        private string personname;
        private string designation;
        private string paddress1;
        private string paddress2;
        private string paddress3;
        private string paddress4;
        private string paddress5;
        private string pstate;
        private string ppincode;
        private string pemail;
        private string pstdcode;
        private string pphone;
        private string pmobile;
        private string ppan;
        private int ispaddresschanged;
        private string palternatestdcode;
        private string palternatephone;
        private string palrernateemail;
        /// <summary>
        /// The deposit total is decimal, but the record count and gross income are strings, so any
        /// number formatting or parsing of those two happens outside this class, and a string here
        /// can hold text that is not a number at all.
        /// </summary>
        private decimal totaldepositamount;
        private string countofrecords;
        private string totalgrossincome;
        private string paocode;
        private string paoregistrationnumber;
        private string ddocode;
        private string ddoregistrationnumber;
        private string ministry;
        private string ministrynameother;
        private string ain;
        private string gstin;


        /// <summary>
        /// Challan group. Its slot serial is int while its running serial is decimal, the same
        /// split used by the section groups below.
        /// </summary>
        private long tdsreturnchallanid;
        private int tdsreturnchallanslno;
        private decimal tdsreturnchallanrunslno;
        private decimal countofdeductee;
        /// <summary>
        /// An int flag; like the others, any int value is stored, not only 0 or 1.
        /// </summary>
        private int isnillchallan;
        /// <summary>
        /// The challan serial is a string while the last challan number is decimal, so comparing or
        /// ordering the two needs an explicit conversion.
        /// </summary>
        private string challanserialnumber;
        private decimal lastchallannumber;
        private decimal ddoserialnumber;
        /// <summary>
        /// The field name has a doubled c before Code; the public property is spelled
        /// BankBranchCode.
        /// </summary>
        private string bankbranchcCode;
        /// <summary>
        /// An unset challan date reads back as DateTime.MinValue rather than null, because DateTime
        /// is a value type.
        /// </summary>
        private DateTime dateofbankchallan;
        /// <summary>
        /// Challan amount parts. TotalAmount is not derived from them: if a total is meant to equal
        /// its parts, for example 1000 IT + 0 SC + 40 cess + 0 interest + 0 other = 1040, the
        /// caller must assign 1040 itself.
        /// </summary>
        private decimal itamount;
        private decimal scamount;
        private decimal cessamount;
        private decimal interestamount;
        private decimal otheramount;
        private decimal totalamount;
        /// <summary>
        /// Annexure amounts run parallel to the challan amounts but are separate fields; setting
        /// ITAmount does not change AnnexureIt, and AnnexureTotal is not summed from the other
        /// annexure values.
        /// </summary>
        private decimal annexuredeposit;
        private decimal annexureit;
        private decimal annexuresc;
        private decimal annexurecess;
        private decimal annexuretotal;
        private decimal annexureinterest;
        private decimal annexureothers;
        /// <summary>
        /// An int flag with no range check on the values it accepts.
        /// </summary>
        private int isbookorcash;
        private decimal feeamount;
        private decimal minorchallanhead;


        /// <summary>
        /// Deductee group. Unlike the challan group, both the slot serial and the running serial
        /// here are int, so no decimal-to-int conversion is needed for this group.
        /// </summary>
        private long tdsreturnemployeeid;
        private int tdsreturnemployeeslno;
        private int tdsreturnemployeerunslno;
        private string deducteecode;
        private string ecode;
        private string ename;
        private string epan;
        private string epanref;
        /// <summary>
        /// Per-deductee tax parts and totals are independent fields; Total is not computed from it,
        /// sc and cess, and TotalDeposited may differ from Total without any check.
        /// </summary>
        private decimal it;
        private decimal sc;
        private decimal cess;
        private decimal total;
        private decimal totaldeposited;
        private decimal amountpaid;
        /// <summary>
        /// Pay-or-credit, deduction and deposit dates are stored independently; no ordering among
        /// them is enforced, and each reads DateTime.MinValue until set.
        /// </summary>
        private DateTime datepaycredit;
        private DateTime datededuct;
        private DateTime datedeposit;
        /// <summary>
        /// Stored as given with no range check; nothing here fixes its scale or rounds it.
        /// </summary>
        private decimal ratetaxdeducted;
        private string remarks1;
        private string remarks2;
        private string remarks3;
        private string section;
        private string certificatenumber;


        /// <summary>
        /// Salary-detail group. Its identifier is long, but its serial is short, which caps it at
        /// 32767.
        /// </summary>
        private long tdssalarydetailId;
        private short tdssalarydetailslno;
        private string salarydetailmode;
        private string salarydetailepan;
        private string salarydetailepanrefnumber;
        private string salarydetailename;
        private string salarydetailecategory;
        /// <summary>
        /// Employment from and to dates are not checked against each other, so a from-date after
        /// the to-date is stored as is.
        /// </summary>
        private DateTime salarydetailemploymentfrom;
        private DateTime salarydetailemploymentto;
        private decimal salarydetailtotalsalary;
        /// <summary>
        /// This count is int, while the 6A count below is byte and the landlord and lender counts
        /// are decimal, so the same kind of value uses three different types within this group.
        /// </summary>
        private int salarydetailcountofsalarydetail;
        private decimal salarydetailtotaldeduction;
        private decimal salarydetailsalaryincome;
        private decimal salarydetailotherincome;
        private decimal salarydetailgrosstotalincome;
        /// <summary>
        /// A byte holds only 0 to 255; code that casts a larger int into it wraps silently in an
        /// unchecked context, so (byte)300 stores 44.
        /// </summary>
        private byte salarydetailcountof6Adetail;
        private decimal salarydetailgrosstotaldeduction6A;
        private decimal salarydetailtotaltaxableincome;
        private decimal salarydetailtotalit;
        private decimal salarydetailtotalsc;
        private decimal salarydetailtotalcess;
        private decimal salarydetailitrelief;
        private decimal salarydetailnetitpayable;
        private decimal salarydetailtotaltds;
        /// <summary>
        /// A signed decimal, so it can hold a negative result as readily as a positive one; its
        /// sign is not interpreted here.
        /// </summary>
        private decimal salarydetailshortorexcess;
        /// <summary>
        /// Current and previous taxable and TDS values sit beside the totals above without any
        /// arithmetic linking them.
        /// </summary>
        private decimal salarydetailtotaldeduction80;
        private decimal salarydetailcurrenttaxable;
        private decimal salarydetailprevioustaxable;
        private decimal salarydetailcurrenttotaltds;
        private decimal salarydetailprevioustotaltds;
        /// <summary>
        /// These two flags are bytes rather than the int used for other flags in the class, so
        /// assigning from an int requires a cast.
        /// </summary>
        private byte salarydetailishigerrate;
        private byte salarydetailisrentabove;
        /// <summary>
        /// The count is decimal, and there are exactly four name/PAN slot pairs; nothing ties the
        /// count to the number of slots filled, so a count of 5, or 2 with four slots filled, is
        /// stored without complaint.
        /// </summary>
        private decimal salarydetailcountoflandloardpan;
        private string salarydetailll1pan;
        private string salarydetailll1name;
        private string salarydetailll2pan;
        private string salarydetailll2name;
        private string salarydetailll3pan;
        private string salarydetailll3name;
        private string salarydetailll4pan;
        private string salarydetailll4name;
        private int salarydetailisinterestpaid;
        /// <summary>
        /// The lender count and the four lender slot pairs follow the same pattern as the landlord
        /// fields, with no link between the count and the filled slots.
        /// </summary>
        private decimal salarydetailcountoflenderpan;
        private string salarydetaillender1pan;
        private string salarydetaillender1name;
        private string salarydetaillender2pan;
        private string salarydetaillender2name;
        private string salarydetaillender3pan;
        private string salarydetaillender3name;
        private string salarydetaillender4pan;
        private string salarydetaillender4name;
        /// <summary>
        /// Superannuation details: an int flag, a fund name, a contribution date range that reads
        /// DateTime.MinValue until set, and amounts that are each assigned separately.
        /// </summary>
        private int salarydetailissuperannuationbytrustees;
        private string salarydetailfundname;
        private DateTime salarydetailcontributionfromdate;
        private DateTime salarydetailcontributiontodate;
        private decimal salarydetailcontributionamountrepaid;
        private decimal salarydetailavgrateoftaxdeduction;
        private decimal salarydetailsuperannuationtds;
        private decimal salarydetailgrosstotalofsuperannuationfund;
        /// <summary>
        /// Salary breakdown fields. SalaryDetailTotalExemption is not summed from the travel,
        /// gratuity, pension, leave, HRA and other exemption fields, so it has to be set directly.
        /// </summary>
        private decimal salarydetailgrosssalary;
        private decimal salarydetailperquisites;
        private decimal salarydetailprfitInlieu;
        private decimal salarydetailtravel;
        private decimal salarydetailgratuity;
        private decimal salarydetailcommutedpension;
        private decimal salarydetailleavesalary;
        private decimal salarydetailhra;
        private decimal salarydetailotherexemption;
        private decimal salarydetailtotalexemption;
        private decimal salarydetailincomefromOtherresource;
        private decimal salarydetailrebate;

        /// <summary>
        /// Section-16 row fields: an int slot serial, a decimal running serial and a string section
        /// identifier, stored alongside the salary detail without any link to it.
        /// </summary>
        private long tdssection16id;
        private int tdssection16slno;
        private decimal tdssection16runningslno;
        private string sectionid;
        private decimal tdssection16totaldeduction;

        /// <summary>
        /// Section-6A row fields, shaped like the section-16 group; the running serial is decimal,
        /// so whole-number logic on it needs a conversion.
        /// </summary>
        private long tdssection6Aid;
        private int tdssection6Aslno;
        private decimal tdssection6Arunningslno;
        private string section6aid;
        private decimal tdssection6Atotalamount;


        /// <summary>
        /// Every property from here on is an expression-bodied pass-through to its field; adding
        /// validation means turning that property into a block body, and the field stays the only
        /// place the value is stored.
        /// </summary>
        public long TDSReturnId { get => tdsreturnid; set => tdsreturnid = value; }
        public string TDSReturnFileType { get => tdsreturnfiletype; set => tdsreturnfiletype = value; }
        public DateTime TDSReturnFileDate { get => tdsreturnfiledate; set => tdsreturnfiledate = value; }
        public decimal TDSReturnFileSequence { get => tdsreturnfilesequence; set => tdsreturnfilesequence = value; }
        public decimal TDSReturnTotalBatches { get => tdsreturntotalbatches; set => tdsreturntotalbatches = value; }

        public string TDSReturnTAN { get => tdsreturntan; set => tdsreturntan = value; }
        public int TDSReturnOUId { get => tdsreturnouid; set => tdsreturnouid = value; }
        public string TDSReturnOUCode { get => tdsreturnoucode; set => tdsreturnoucode = value; }
        public string TDSReturnOUName { get => tdsreturnouname; set => tdsreturnouname = value; }
        /// <summary>
        /// These three properties read and write the tdsretun... fields, so the property names and
        /// the field names are spelled differently.
        /// </summary>
        public int TDSReturnPeriodId { get => tdsretunperiodid; set => tdsretunperiodid = value; }
        public string TDSReturnPeriodCode { get => tdsretunperiodcode; set => tdsretunperiodcode = value; }
        public string TDSReturnPeriodName { get => tdsretunperiodname; set => tdsretunperiodname = value; }
        public string TDSReturnPAN { get => tdsreturnpan; set => tdsreturnpan = value; }

        public long TDSReturnBatchId { get => tdsreturnbatchid; set => tdsreturnbatchid = value; }
        /// <summary>
        /// The property name is spelled TDSRetunBatchSlNo, and its type is long rather than the
        /// decimal used by the neighbouring batch properties.
        /// </summary>
        public long TDSRetunBatchSlNo { get => tdsreturnbatchslno; set => tdsreturnbatchslno = value; }
        public decimal TDSReturnBatchRunSlNo { get => tdsreturnbatchrunslno; set => tdsreturnbatchrunslno = value; }
        public decimal BatchNumber { get => batchnumber; set => batchnumber = value; }
        public decimal NumberOfChallan { get => numberofchallan; set => numberofchallan = value; }

        public string FormNumber { get => formnumber; set => formnumber = value; }
        public int IsPreviousPeriodOfField { get => ispreviousperiodoffield; set => ispreviousperiodoffield = value; }
        public string PreviousTokenNumber { get => previoustokennumber; set => previoustokennumber = value; }
        /// <summary>
        /// TAN and PAN are separate from TDSReturnTAN, TDSReturnPAN and PPan; each one holds its
        /// own value, and none is copied to another.
        /// </summary>
        public string TAN { get => tan; set => tan = value; }
        public string PAN { get => pan; set => pan = value; }
        /// <summary>
        /// The property keeps the spelling AssesmentYear.
        /// </summary>
        public decimal AssesmentYear { get => assesmentyear; set => assesmentyear = value; }
        public decimal FinancialYear { get => financialyear; set => financialyear = value; }
        public string Period { get => period; set => period = value; }
        public string Name { get => name; set => name = value; }
        public string Branch { get => branch; set => branch = value; }
        public string Address1 { get => address1; set => address1 = value; }
        public string Address2 { get => address2; set => address2 = value; }
        public string Address3 { get => address3; set => address3 = value; }
        public string Address4 { get => address4; set => address4 = value; }
        public string Address5 { get => address5; set => address5 = value; }
        public string State { get => state; set => state = value; }
        public string StateName { get => statename; set => statename = value; }
        public string PinCode { get => pincode; set => pincode = value; }
        public string EMail { get => email; set => email = value; }
        public string StdCode { get => stdcode; set => stdcode = value; }
        public string Phone { get => phone; set => phone = value; }

        /// <summary>
        /// Like every other flag here, IsAddressChanged accepts any int value.
        /// </summary>
        public int IsAddressChanged { get => isaddresschanged; set => isaddresschanged = value; }
        public string AlternateStdCode { get => alternatestdcode; set => alternatestdcode = value; }
        public string AlternatePhone { get => alternatephone; set => alternatephone = value; }
        public string AlternateEMail { get => alternateemail; set => alternateemail = value; }
        public string DeductorType { get => deductortype; set => deductortype = value; }

        public string PersonName { get => personname; set => personname = value; }
        public string Designation { get => designation; set => designation = value; }
        public string PAddress1 { get => paddress1; set => paddress1 = value; }
        public string PAddress2 { get => paddress2; set => paddress2 = value; }
        public string PAddress3 { get => paddress3; set => paddress3 = value; }
        public string PAddress4 { get => paddress4; set => paddress4 = value; }
        public string PAddress5 { get => paddress5; set => paddress5 = value; }
        public string PState { get => pstate; set => pstate = value; }
        public string PPinCode { get => ppincode; set => ppincode = value; }
        public string PEMail { get => pemail; set => pemail = value; }
        public string PStdCode { get => pstdcode; set => pstdcode = value; }
        public string PPhone { get => pphone; set => pphone = value; }
        public string PMobile { get => pmobile; set => pmobile = value; }
        /// <summary>
        /// PPan is separate from PAN, TDSReturnPAN, EPan and SalaryDetailEPan, and none of them is
        /// copied into the others.
        /// </summary>
        public string PPan { get => ppan; set => ppan = value; }
        public int IsPAddressChanged { get => ispaddresschanged; set => ispaddresschanged = value; }
        public string PAlternateSTDCode { get => palternatestdcode; set => palternatestdcode = value; }
        public string PAlternatePhone { get => palternatephone; set => palternatephone = value; }
        /// <summary>
        /// The public name keeps the spelling PAlrernateEMail, so anything binding to it by name
        /// must use that exact spelling.
        /// </summary>
        public string PAlrernateEMail { get => palrernateemail; set => palrernateemail = value; }
        public decimal TotalDepositAmount { get => totaldepositamount; set => totaldepositamount = value; }
        /// <summary>
        /// Both properties are strings, though the deposit total just above is decimal.
        /// </summary>
        public string CountOfRecords { get => countofrecords; set => countofrecords = value; }
        public string TotalGrossInCome { get => totalgrossincome; set => totalgrossincome = value; }
        public string PAOCode { get => paocode; set => paocode = value; }
        public string PAORegistrationNumber { get => paoregistrationnumber; set => paoregistrationnumber = value; }
        public string DDOCode { get => ddocode; set => ddocode = value; }
        public string DDORegistrationNumber { get => ddoregistrationnumber; set => ddoregistrationnumber = value; }
        public string Ministry { get => ministry; set => ministry = value; }
        public string MinistryNameOther { get => ministrynameother; set => ministrynameother = value; }
        public string AIN { get => ain; set => ain = value; }
        public string GSTIN { get => gstin; set => gstin = value; }

        public long TDSReturnChallanId { get => tdsreturnchallanid; set => tdsreturnchallanid = value; }
        public int TDSReturnChallanSlNo { get => tdsreturnchallanslno; set => tdsreturnchallanslno = value; }
        public decimal TDSReturnChallanRunSlNo { get => tdsreturnchallanrunslno; set => tdsreturnchallanrunslno = value; }
        public decimal CountOfDeductee { get => countofdeductee; set => countofdeductee = value; }
        public int IsNillChallan { get => isnillchallan; set => isnillchallan = value; }
        public string ChallanSerialNumber { get => challanserialnumber; set => challanserialnumber = value; }
        public decimal LastChallanNumber { get => lastchallannumber; set => lastchallannumber = value; }
        public decimal DDOSerialNumber { get => ddoserialnumber; set => ddoserialnumber = value; }
        /// <summary>
        /// Backed by bankbranchcCode; the property spelling and the field spelling differ.
        /// </summary>
        public string BankBranchCode { get => bankbranchcCode; set => bankbranchcCode = value; }
        public DateTime DateOfBankChallan { get => dateofbankchallan; set => dateofbankchallan = value; }
        public decimal ITAmount { get => itamount; set => itamount = value; }
        public decimal SCAmount { get => scamount; set => scamount = value; }
        public decimal CessAmount { get => cessamount; set => cessamount = value; }
        public decimal InterestAmount { get => interestamount; set => interestamount = value; }
        public decimal OtherAmount { get => otheramount; set => otheramount = value; }
        /// <summary>
        /// Returns only what was last assigned; no sum of the amount properties above is computed
        /// here.
        /// </summary>
        public decimal TotalAmount { get => totalamount; set => totalamount = value; }
        public decimal AnnexureDeposit { get => annexuredeposit; set => annexuredeposit = value; }
        public decimal AnnexureIt { get => annexureit; set => annexureit = value; }
        public decimal AnnexureSc { get => annexuresc; set => annexuresc = value; }
        public decimal AnnexureCess { get => annexurecess; set => annexurecess = value; }
        public decimal AnnexureTotal { get => annexuretotal; set => annexuretotal = value; }
        public decimal AnnexureInterest { get => annexureinterest; set => annexureinterest = value; }
        public decimal AnnexureOthers { get => annexureothers; set => annexureothers = value; }
        public int IsBookOrCash { get => isbookorcash; set => isbookorcash = value; }
        public decimal FeeAmount { get => feeamount; set => feeamount = value; }
        public decimal MinorChallanHead { get => minorchallanhead; set => minorchallanhead = value; }


        public long TDSReturnEmployeeId { get => tdsreturnemployeeid; set => tdsreturnemployeeid = value; }
        public int TDSReturnEmployeeSlNo { get => tdsreturnemployeeslno; set => tdsreturnemployeeslno = value; }
        public int TDSReturnEmployeeRunSlNo { get => tdsreturnemployeerunslno; set => tdsreturnemployeerunslno = value; }
        public string DeducteeCode { get => deducteecode; set => deducteecode = value; }
        public string ECode { get => ecode; set => ecode = value; }
        public string EName { get => ename; set => ename = value; }
        /// <summary>
        /// EPan and SalaryDetailEPan are separate stores, so the same deductee PAN must be set on
        /// both if both are read.
        /// </summary>
        public string EPan { get => epan; set => epan = value; }
        public string EPanRef { get => epanref; set => epanref = value; }
        public decimal IT { get => it; set => it = value; }
        public decimal SC { get => sc; set => sc = value; }
        public decimal CESS { get => cess; set => cess = value; }
        /// <summary>
        /// Total is independent of IT, SC and CESS; setting those three does not update it.
        /// </summary>
        public decimal Total { get => total; set => total = value; }
        public decimal TotalDeposited { get => totaldeposited; set => totaldeposited = value; }
        public decimal AmountPaid { get => amountpaid; set => amountpaid = value; }
        public DateTime DatePayCredit { get => datepaycredit; set => datepaycredit = value; }
        public DateTime DateDeduct { get => datededuct; set => datededuct = value; }
        public DateTime DateDeposit { get => datedeposit; set => datedeposit = value; }
        public decimal RateTaxDeducted { get => ratetaxdeducted; set => ratetaxdeducted = value; }
        public string Remarks1 { get => remarks1; set => remarks1 = value; }
        public string Remarks2 { get => remarks2; set => remarks2 = value; }
        public string Remarks3 { get => remarks3; set => remarks3 = value; }
        public string Section { get => section; set => section = value; }
        public string CertificateNumber { get => certificatenumber; set => certificatenumber = value; }


        public long TDSSalaryDetailId { get => tdssalarydetailId; set => tdssalarydetailId = value; }
        /// <summary>
        /// A short serial: assigning a value above 32767 from an int requires a cast and wraps in
        /// an unchecked context.
        /// </summary>
        public short TDSSalaryDetailSlNo { get => tdssalarydetailslno; set => tdssalarydetailslno = value; }
        public string SalaryDetailMode { get => salarydetailmode; set => salarydetailmode = value; }
        public string SalaryDetailEPan { get => salarydetailepan; set => salarydetailepan = value; }
        public string SalaryDetailEPanRefNumber { get => salarydetailepanrefnumber; set => salarydetailepanrefnumber = value; }
        public string SalaryDetailEName { get => salarydetailename; set => salarydetailename = value; }
        public string SalaryDetailECategory { get => salarydetailecategory; set => salarydetailecategory = value; }
        public DateTime SalaryDetailEmploymentFrom { get => salarydetailemploymentfrom; set => salarydetailemploymentfrom = value; }
        public DateTime SalaryDetailEmploymentTo { get => salarydetailemploymentto; set => salarydetailemploymentto = value; }
        public decimal SalaryDetailTotalSalary { get => salarydetailtotalsalary; set => salarydetailtotalsalary = value; }
        public int SalaryDetailCountOfSalaryDetail { get => salarydetailcountofsalarydetail; set => salarydetailcountofsalarydetail = value; }
        public decimal SalaryDetailTotalDeduction { get => salarydetailtotaldeduction; set => salarydetailtotaldeduction = value; }
        public decimal SalaryDetailSalaryIncome { get => salarydetailsalaryincome; set => salarydetailsalaryincome = value; }
        public decimal SalaryDetailOtherIncome { get => salarydetailotherincome; set => salarydetailotherincome = value; }
        public decimal SalaryDetailGrossTotalIncome { get => salarydetailgrosstotalincome; set => salarydetailgrosstotalincome = value; }
        /// <summary>
        /// A byte count, limited to 0 to 255.
        /// </summary>
        public byte SalaryDetailCountOf6ADetail { get => salarydetailcountof6Adetail; set => salarydetailcountof6Adetail = value; }
        public decimal SalaryDetailGrossTotalDeduction6A { get => salarydetailgrosstotaldeduction6A; set => salarydetailgrosstotaldeduction6A = value; }
        public decimal SalaryDetailTotalTaxableIncome { get => salarydetailtotaltaxableincome; set => salarydetailtotaltaxableincome = value; }
        public decimal SalaryDetailTotalIT { get => salarydetailtotalit; set => salarydetailtotalit = value; }
        public decimal SalaryDetailTotalSC { get => salarydetailtotalsc; set => salarydetailtotalsc = value; }
        public decimal SalaryDetailTotalCESS { get => salarydetailtotalcess; set => salarydetailtotalcess = value; }
        /// <summary>
        /// The property is spelled SalaryDetailITReliff, while its field is salarydetailitrelief.
        /// </summary>
        public decimal SalaryDetailITReliff { get => salarydetailitrelief; set => salarydetailitrelief = value; }
        public decimal SalaryDetailNetITPayable { get => salarydetailnetitpayable; set => salarydetailnetitpayable = value; }
        public decimal SalaryDetailTotalTDS { get => salarydetailtotaltds; set => salarydetailtotaltds = value; }
        public decimal SalaryDetailShortOrExcess { get => salarydetailshortorexcess; set => salarydetailshortorexcess = value; }
        public decimal SalaryDetailTotalDeduction80 { get => salarydetailtotaldeduction80; set => salarydetailtotaldeduction80 = value; }
        public decimal SalaryDetailCurrentTaxable { get => salarydetailcurrenttaxable; set => salarydetailcurrenttaxable = value; }
        public decimal SalaryDetailPreviousTaxable { get => salarydetailprevioustaxable; set => salarydetailprevioustaxable = value; }
        public decimal SalaryDetailCurrentTotalTDS { get => salarydetailcurrenttotaltds; set => salarydetailcurrenttotaltds = value; }
        public decimal SalaryDetailPreviousTotalTDS { get => salarydetailprevioustotaltds; set => salarydetailprevioustotaltds = value; }
        public byte SalaryDetailIsHigerRate { get => salarydetailishigerrate; set => salarydetailishigerrate = value; }
        public byte SalaryDetailIsRentAbove { get => salarydetailisrentabove; set => salarydetailisrentabove = value; }
        /// <summary>
        /// The property name says LandLord, while its field is spelled
        /// salarydetailcountoflandloardpan.
        /// </summary>
        public decimal SalaryDetailCountOfLandLordPAN { get => salarydetailcountoflandloardpan; set => salarydetailcountoflandloardpan = value; }
        public string SalaryDetailLL1PAN { get => salarydetailll1pan; set => salarydetailll1pan = value; }
        public string SalaryDetailLL1NAME { get => salarydetailll1name; set => salarydetailll1name = value; }
        public string SalaryDetailLL2PAN { get => salarydetailll2pan; set => salarydetailll2pan = value; }
        public string SalaryDetailLL2NAME { get => salarydetailll2name; set => salarydetailll2name = value; }
        public string SalaryDetailLL3PAN { get => salarydetailll3pan; set => salarydetailll3pan = value; }
        public string SalaryDetailLL3NAME { get => salarydetailll3name; set => salarydetailll3name = value; }
        public string SalaryDetailLL4PAN { get => salarydetailll4pan; set => salarydetailll4pan = value; }
        public string SalaryDetailLL4NAME { get => salarydetailll4name; set => salarydetailll4name = value; }
        public int SalaryDetailIsInterestPaid { get => salarydetailisinterestpaid; set => salarydetailisinterestpaid = value; }
        public decimal SalaryDetailCountOfLenderPAN { get => salarydetailcountoflenderpan; set => salarydetailcountoflenderpan = value; }
        public string SalaryDetailLender1PAN { get => salarydetaillender1pan; set => salarydetaillender1pan = value; }
        public string SalaryDetailLender1Name { get => salarydetaillender1name; set => salarydetaillender1name = value; }
        public string SalaryDetailLender2PAN { get => salarydetaillender2pan; set => salarydetaillender2pan = value; }
        public string SalaryDetailLender2Name { get => salarydetaillender2name; set => salarydetaillender2name = value; }
        public string SalaryDetailLender3PAN { get => salarydetaillender3pan; set => salarydetaillender3pan = value; }
        public string SalaryDetailLender3Name { get => salarydetaillender3name; set => salarydetaillender3name = value; }
        public string SalaryDetailLender4PAN { get => salarydetaillender4pan; set => salarydetaillender4pan = value; }
        public string SalaryDetailLender4Name { get => salarydetaillender4name; set => salarydetaillender4name = value; }
        public int SalaryDetailIsSuperAnnuationByTrustees { get => salarydetailissuperannuationbytrustees; set => salarydetailissuperannuationbytrustees = value; }
        public string SalaryDetailFundName { get => salarydetailfundname; set => salarydetailfundname = value; }
        public DateTime SalaryDetailContributionFromDate { get => salarydetailcontributionfromdate; set => salarydetailcontributionfromdate = value; }
        public DateTime SalaryDetailContributionToDate { get => salarydetailcontributiontodate; set => salarydetailcontributiontodate = value; }
        public decimal SalaryDetailContributionAmountRepaid { get => salarydetailcontributionamountrepaid; set => salarydetailcontributionamountrepaid = value; }
        public decimal SalaryDetailAvgRateOfTaxDeduction { get => salarydetailavgrateoftaxdeduction; set => salarydetailavgrateoftaxdeduction = value; }
        public decimal SalaryDetailSuperAnnuationTDS { get => salarydetailsuperannuationtds; set => salarydetailsuperannuationtds = value; }
        public decimal SalaryDetailGrossTotalOfSuperAnnuationFund { get => salarydetailgrosstotalofsuperannuationfund; set => salarydetailgrosstotalofsuperannuationfund = value; }
        public decimal SalaryDetailGrossSalary { get => salarydetailgrosssalary; set => salarydetailgrosssalary = value; }
        public decimal SalaryDetailPerquisites { get => salarydetailperquisites; set => salarydetailperquisites = value; }
        /// <summary>
        /// The property keeps the spelling PrfitInLieu from its field.
        /// </summary>
        public decimal SalaryDetailPrfitInLieu { get => salarydetailprfitInlieu; set => salarydetailprfitInlieu = value; }
        public decimal SalaryDetailTravel { get => salarydetailtravel; set => salarydetailtravel = value; }
        public decimal SalaryDetailGratuity { get => salarydetailgratuity; set => salarydetailgratuity = value; }
        public decimal SalaryDetailCommutedPension { get => salarydetailcommutedpension; set => salarydetailcommutedpension = value; }
        public decimal SalaryDetailLeaveSalary { get => salarydetailleavesalary; set => salarydetailleavesalary = value; }
        public decimal SalaryDetailHRA { get => salarydetailhra; set => salarydetailhra = value; }
        public decimal SalaryDetailOtherExemption { get => salarydetailotherexemption; set => salarydetailotherexemption = value; }
        /// <summary>
        /// Stored independently of the individual exemption properties above.
        /// </summary>
        public decimal SalaryDetailTotalExemption { get => salarydetailtotalexemption; set => salarydetailtotalexemption = value; }
        public decimal SalaryDetailIncomeFromOtherResource { get => salarydetailincomefromOtherresource; set => salarydetailincomefromOtherresource = value; }
        public decimal SalaryDetailRebate { get => salarydetailrebate; set => salarydetailrebate = value; }

        public long TDSSection16Id { get => tdssection16id; set => tdssection16id = value; }
        public int TDSSection16SlNo { get => tdssection16slno; set => tdssection16slno = value; }
        public decimal TDSSection16RunningSlNo { get => tdssection16runningslno; set => tdssection16runningslno = value; }
        /// <summary>
        /// SectionId, Section and Section6AId are three distinct string properties; setting one
        /// does not change the others.
        /// </summary>
        public string SectionId { get => sectionid; set => sectionid = value; }
        public decimal TDSSection16TotalDeduction { get => tdssection16totaldeduction; set => tdssection16totaldeduction = value; }

        public long TDSSection6AId { get => tdssection6Aid; set => tdssection6Aid = value; }
        public int TDSSection6ASlNo { get => tdssection6Aslno; set => tdssection6Aslno = value; }
        public decimal TDSSection6ARunningSlNo { get => tdssection6Arunningslno; set => tdssection6Arunningslno = value; }
        public string Section6AId { get => section6aid; set => section6aid = value; }
        /// <summary>
        /// The section-6A total is stored as assigned and is not summed into any salary-detail
        /// total.
        /// </summary>
        public decimal TDSSection6ATotalAmount { get => tdssection6Atotalamount; set => tdssection6Atotalamount = value; }


    }
}
