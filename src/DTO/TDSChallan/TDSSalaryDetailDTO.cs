/*
 * Holds one employee's salary detail record of a TDS return: employment period, income,
 * exemptions, deductions, tax totals, the LL and Lender Pan/Name slots, and superannuation fund
 * figures. It carries TdsReturnId, TdsReturnChallanId, TdsReturnEmployeeId and TdsChallanId so it
 * can be matched to the return, challan and employee DTOs, and TDSSection16ADTO points back to it
 * through TDSSalaryDetailId. Each property only reads or writes its field. No total is recomputed,
 * and no count is checked against the slots that are filled.
 */
namespace Evrenia.PayrollDAL.DTO.TDSChallan
{
    public class TDSSalaryDetailDTO
    {
        private long tdssalarydetailId;
        /// <summary>
        /// An int here but a long on TDSReturnDTO, so copying it from that type needs an explicit
        /// cast.
        /// </summary>
        private int TtdsreturnId;
        private long tdsreturnchallanid;
        private long tdsreturnemployeeid;
        private int slno;
        private string mode;
        private string epan;
        private string epanrefnumber;
        private int employeeid;
        private string ename;
        private string ecategory;
        /// <summary>
        /// Both employment dates stay DateTime.MinValue when unset; nothing checks that
        /// EmploymentFrom is not after EmploymentTo.
        /// </summary>
        private System.DateTime employmentfrom;
        private System.DateTime employmentto;
        /// <summary>
        /// The income, deduction and exemption fields in this class are ints, so they hold whole
        /// units only. An explicit cast of 1234.75m to int gives 1234, because the decimal
        /// conversion truncates toward zero. Only TotalIT, TotalSC, TotalCess and the
        /// superannuation figures are decimal.
        /// </summary>
        private int totalsalary;
        /// <summary>
        /// CountOfSalaryDetail and CountOf6ADetail are stored numbers only; nothing ties them to
        /// the records held elsewhere.
        /// </summary>
        private int countofsalarydetail;
        private int totaldeduction;
        private int salaryincome;
        private int otherincome;
        /// <summary>
        /// GrossTotalIncome is not derived from SalaryIncome and OtherIncome; a caller who wants
        /// 600000 + 20000 = 620000 must set it.
        /// </summary>
        private int grosstotalincome;
        private int countof6Adetail;
        private int grosstotaldeduction6A;
        private int totaltaxableincome;
        /// <summary>
        /// Unlike the int fields around them, these decimal tax totals keep fractional amounts such
        /// as 1040.50.
        /// </summary>
        private decimal totalit;
        private decimal totalsc;
        private decimal totalcess;
        private int itrelief;
        /// <summary>
        /// NetItPayable, TotalTDS and ShortOrExcess are stored as given. ShortOrExcess is an int
        /// that accepts negative values, and no property computes it from the other two.
        /// </summary>
        private int netitpayable;
        private int totaltds;
        private int shortorexcess;
        private int totaldeduction80;
        /// <summary>
        /// The current and previous pairs are independent fields; their sums are not kept anywhere
        /// in this class.
        /// </summary>
        private int currenttaxable;
        private int previoustaxable;
        private int currenttotaltds;
        private int previoustotaltds;
        private int ishigerrate;
        private int isrentabove;
        /// <summary>
        /// CountOfLandLoardPan is not tied to how many of LL1 to LL4 are filled. With four fixed
        /// slots, a count above 4 has no matching fields, and unused slots stay null.
        /// </summary>
        private int countoflandloardpan;
        private string ll1pan;
        private string ll1name;
        private string ll2pan;
        private string ll2name;
        private string ll3pan;
        private string ll3name;
        private string ll4pan;
        private string ll4name;
        private int isinterestpaid;
        /// <summary>
        /// Follows the same layout as the LL slots: a count plus four fixed Pan/Name pairs, with
        /// unused ones left null.
        /// </summary>
        private int countoflenderpan;
        private string lender1pan;
        private string lender1name;
        private string lender2pan;
        private string lender2name;
        private string lender3pan;
        private string lender3name;
        private string lender4pan;
        private string lender4name;
        /// <summary>
        /// An int flag like IsHigerRate, IsRentAbove and IsInterestPaid; the setter accepts any
        /// int.
        /// </summary>
        private int issuperannuationbytrustees;
        private string fundname;
        /// <summary>
        /// The contribution dates default to DateTime.MinValue when the fund fields are not filled.
        /// </summary>
        private System.DateTime contributionfromdate;
        private System.DateTime contributiontodate;
        private decimal contributionamountrepaid;
        private decimal avgrateoftaxdeduction;
        private decimal superannuationtds;
        private decimal grosstotalofsuperannuationfund;
        private int grosssalary;
        private int perquisites;
        private int prfitInlieu;
        private int travel;
        private int gratuity;
        private int commutedpension;
        private int leavesalary;
        /// <summary>
        /// TotalExemption is not computed from these parts; for example, HRA 120000 plus Travel
        /// 30000 gives 150000 only if the caller assigns it.
        /// </summary>
        private int hra;
        private int otherexemption;
        private int totalexemption;
        private int incomefromOtherresource;
        private int rebate;
        private int tdschallanid;

        public long TdsSalaryDetailId { get { return tdssalarydetailId; } set { tdssalarydetailId = value; } }
        public int TdsReturnId { get { return TtdsreturnId; } set { TtdsreturnId = value; } }
        public long TdsReturnChallanId { get { return tdsreturnchallanid; } set { tdsreturnchallanid = value; } }
        public long TdsReturnEmployeeId { get { return tdsreturnemployeeid; } set { tdsreturnemployeeid = value; } }
        public int SlNo { get { return slno; } set { slno = value; } }
        public string Mode { get { return mode; } set { mode = value; } }
        public string EPan { get { return epan; } set { epan = value; } }
        public string EPanRefNumber { get { return epanrefnumber; } set { epanrefnumber = value; } }
        public int EmployeeId { get { return employeeid; } set { employeeid = value; } }
        public string EName { get { return ename; } set { ename = value; } }

        public string ECategory { get { return ecategory; } set { ecategory = value; } }
        public System.DateTime EmploymentFrom { get { return employmentfrom; } set { employmentfrom = value; } }
        public System.DateTime EmploymentTo { get { return employmentto; } set { employmentto = value; } }
        public int TotalSalary { get { return totalsalary; } set { totalsalary = value; } }
        public int CountOfSalaryDetail { get { return countofsalarydetail; } set { countofsalarydetail = value; } }
        public int TotalDeduction { get { return totaldeduction; } set { totaldeduction = value; } }
        public int SalaryIncome { get { return salaryincome; } set { salaryincome = value; } }
        public int OtherIncome { get { return otherincome; } set { otherincome = value; } }
        public int GrossTotalIncome { get { return grosstotalincome; } set { grosstotalincome = value; } }
        public int CountOf6ADetail { get { return countof6Adetail; } set { countof6Adetail = value; } }
        public int GrossTotalDeduction6A { get { return grosstotaldeduction6A; } set { grosstotaldeduction6A = value; } }
        public int TotalTaxableIncome { get { return totaltaxableincome; } set { totaltaxableincome = value; } }
        public decimal TotalIT { get { return totalit; } set { totalit = value; } }
        public decimal TotalSC { get { return totalsc; } set { totalsc = value; } }
        public decimal TotalCess { get { return totalcess; } set { totalcess = value; } }
        public int ITRelief { get { return itrelief; } set { itrelief = value; } }
        public int NetItPayable { get { return netitpayable; } set { netitpayable = value; } }
        public int TotalTDS { get { return totaltds; } set { totaltds = value; } }
        public int ShortOrExcess { get { return shortorexcess; } set { shortorexcess = value; } }
        public int TotalDeduction80 { get { return totaldeduction80; } set { totaldeduction80 = value; } }
        public int CurrentTaxable { get { return currenttaxable; } set { currenttaxable = value; } }
        public int PreviousTaxable { get { return previoustaxable; } set { previoustaxable = value; } }
        public int CurrentTotalTDS { get { return currenttotaltds; } set { currenttotaltds = value; } }
        public int PreviousTotalTDS { get { return previoustotaltds; } set { previoustotaltds = value; } }
        public int IsHigerRate { get { return ishigerrate; } set { ishigerrate = value; } }
        public int IsRentAbove { get { return isrentabove; } set { isrentabove = value; } }
        public int CountOfLandLoardPan { get { return countoflandloardpan; } set { countoflandloardpan = value; } }
        public string LL1Pan { get { return ll1pan; } set { ll1pan = value; } }
        public string LL1Name { get { return ll1name; } set { ll1name = value; } }
        public string LL2Pan { get { return ll2pan; } set { ll2pan = value; } }
        public string LL2Name { get { return ll2name; } set { ll2name = value; } }
        public string LL3Pan { get { return ll3pan; } set { ll3pan = value; } }
        public string LL3Name { get { return ll3name; } set { ll3name = value; } }
        public string LL4Pan { get { return ll4pan; } set { ll4pan = value; } }
        public string LL4Name { get { return ll4name; } set { ll4name = value; } }
        public int IsInterestPaid { get { return isinterestpaid; } set { isinterestpaid = value; } }
        public int CountOfLenderPan { get { return countoflenderpan; } set { countoflenderpan = value; } }
        public string Lender1Pan { get { return lender1pan; } set { lender1pan = value; } }
        public string Lender1Name { get { return lender1name; } set { lender1name = value; } }
        public string Lender2Pan { get { return lender2pan; } set { lender2pan = value; } }
        public string Lender2Name { get { return lender2name; } set { lender2name = value; } }
        public string Lender3Pan { get { return lender3pan; } set { lender3pan = value; } }
        public string Lender3Name { get { return lender3name; } set { lender3name = value; } }
        public string Lender4Pan { get { return lender4pan; } set { lender4pan = value; } }
        public string Lender4Name { get { return lender4name; } set { lender4name = value; } }
        public int IsSuperAnnuationByTrustees { get { return issuperannuationbytrustees; } set { issuperannuationbytrustees = value; } }
        public string FundName { get { return fundname; } set { fundname = value; } }
        public System.DateTime ContributionFromDate { get { return contributionfromdate; } set { contributionfromdate = value; } }
        public System.DateTime ContributionToDate { get { return contributiontodate; } set { contributiontodate = value; } }
        public decimal ContributionAmountRepaid { get { return contributionamountrepaid; } set { contributionamountrepaid = value; } }
        public decimal AvgRateOfTaxDeduction { get { return avgrateoftaxdeduction; } set { avgrateoftaxdeduction = value; } }
        public decimal SuperAnnuationTDS { get { return superannuationtds; } set { superannuationtds = value; } }
        public decimal GrossTotalOfSuperAnnuationFund { get { return grosstotalofsuperannuationfund; } set { grosstotalofsuperannuationfund = value; } }
        public int GrossSalary { get { return grosssalary; } set { grosssalary = value; } }
        public int Perquisites { get { return perquisites; } set { perquisites = value; } }
        public int PrfitInLieu { get { return prfitInlieu; } set { prfitInlieu = value; } }
        public int Travel { get { return travel; } set { travel = value; } }
        public int Gratuity { get { return gratuity; } set { gratuity = value; } }
        public int CommutedPension { get { return commutedpension; } set { commutedpension = value; } }
        public int LeaveSalary { get { return leavesalary; } set { leavesalary = value; } }
        public int HRA { get { return hra; } set { hra = value; } }
        public int OtherExemption { get { return otherexemption; } set { otherexemption = value; } }
        public int TotalExemption { get { return totalexemption; } set { totalexemption = value; } }
        public int IncomeFromOtherResource { get { return incomefromOtherresource; } set { incomefromOtherresource = value; } }
        public int Rebate { get { return rebate; } set { rebate = value; } }
        public int TdsChallanId { get { return tdschallanid; } set { tdschallanid = value; } }
        /// <summary>
        /// Leaves every field at its default: ints and decimals 0, strings null, and dates
        /// DateTime.MinValue.
        /// </summary>
        public TDSSalaryDetailDTO()
        {
        }
    }//class
}//namespace
