/*
 * Carries one employee's payout row: net salary and pay period, bank and branch details,
 * department, party, unit, currency, pay group and employee type. It derives from
 * ReportPaginationDTO, so each instance also holds that base type's members. Every property
 * returns or stores a single private field without checks. BankId, BankBranchId and DepartmentId
 * start at -1 while the other ids start at 0, which is what an unfilled instance reports.
 */
using System; 
using Evrenia.DevadminDAL.DTO.Base;

namespace Evrenia.PayrollDAL.DTO.PayProcess
{
    public class PayoutDTO : ReportPaginationDTO
    {
        #region Variables

        private int employeeid;
        private string employeecode;
        private string employeename;
        /// <summary>
        /// EmployeeSortOrder is only stored; the class does not order anything by it.
        /// </summary>
        private int employeesortorder;
        /// <summary>
        /// NetSalary is decimal here but double in PayProcessDTO, so copying from there needs a
        /// (decimal) cast, which throws OverflowException for NaN or infinity.
        /// </summary>
        private decimal netsalary;
        private int payperiodid;
        /// <summary>
        /// The period dates read DateTime.MinValue until set, and nothing checks that the from date
        /// precedes the to date.
        /// </summary>
        private DateTime payperiodfromdate;
        private DateTime payperiodtodate;
        /// <summary>
        /// BankId starts at -1, so a row whose bank was never filled reads -1, not 0; a check for 0
        /// will not detect it.
        /// </summary>
        private int bankid = -1; 
        /// <summary>
        /// AccountNumber is a string, so leading zeros survive: "00123" stays as written, where a
        /// numeric type would store 123.
        /// </summary>
        private string accountnumber;  
        private string bankcode; 
        private string bankname; 
        private string bankremarks;  
        /// <summary>
        /// BankBranchId uses the same -1 starting value as BankId; the branch and bank ids are not
        /// checked against each other.
        /// </summary>
        private int bankbranchid = -1;
        private string bankbranchcode; 
        private string bankbranchname; 
        private string bankbranchremarks;
        /// <summary>
        /// bankbranchifsc and ifsccode are two separate strings behind BankBranchIfsc and IFSCCode;
        /// setting one leaves the other null, so a reader must pick the one its data source fills.
        /// </summary>
        private string bankbranchifsc;
        private string ifsccode;
        /// <summary>
        /// DepartmentId starts at -1 here, while LeaveStatusDTO starts its DepartmentId at 0.
        /// </summary>
        private int departmentid = -1;
        private string departmentcode;
        private string departmentname;
        /// <summary>
        /// PartyCode and PartyName are stored independently, with no id alongside them.
        /// </summary>
        private string partycode;
        private string partyname;
        /// <summary>
        /// EmployeeUnitId and EmployeeTypeId start at 0, not -1 like the bank and department ids,
        /// so the unset marker differs within this class.
        /// </summary>
        private int employeeunitid;
        private string employeeunitcode;
        private string employeeunitname;
        /// <summary>
        /// Currency code and name are plain strings; nothing checks the code against any list.
        /// </summary>
        private string wagepaymentcurrencycode;
        private string wagepaymentcurrencyname;
        private string paygroupcode;
        private string paygroupname;
        private int employeetypeid;
        private string employeetypecode;
        private string employeetypename;
        #endregion

        #region Properties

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
        public int EmployeeSortOrder
        {
            get { return employeesortorder; }
            set { employeesortorder = value; }
        }
        public decimal NetSalary
        {
            get { return netsalary; }
            set { netsalary = value; }
        }
        public int PayPeriodId
        {
            get { return payperiodid; }
            set { payperiodid = value; }
        }
        public DateTime PayPeriodFromDate
        {
            get { return payperiodfromdate; }
            set { payperiodfromdate = value; }
        }
        public DateTime PayPeriodToDate
        {
            get { return payperiodtodate; }
            set { payperiodtodate = value; }
        }
        public int BankId
        {
            get
            {
                return bankid;
            }
            set
            {
                bankid = value;
            }
        }
        public string BankCode
        {
            get
            {
                return bankcode;
            }
            set
            {
                bankcode = value;
            }
        }
        public string BankName
        {
            get
            {
                return bankname;
            }
            set
            {
                bankname = value;
            }
        }
        public string BankRemarks
        {
            get
            {
                return bankremarks;
            }
            set
            {
                bankremarks = value;
            }
        }
        public int BankBranchId
        {
            get
            {
                return bankbranchid;
            }
            set
            {
                bankbranchid = value;
            }
        }
        public string BankBranchCode
        {
            get
            {
                return bankbranchcode;
            }
            set
            {
                bankbranchcode = value;
            }
        }
        public string BankBranchName
        {
            get
            {
                return bankbranchname;
            }
            set
            {
                bankbranchname = value;
            }
        }
        public string BankBranchRemarks
        {
            get
            {
                return bankbranchremarks;
            }
            set
            {
                bankbranchremarks = value;
            }
        }
        /// <summary>
        /// AccountNumber is the only virtual property in this class, so a derived type can change
        /// only how the account number is read or stored.
        /// </summary>
        public virtual string AccountNumber
        {
            get
            {
                return accountnumber;
            }
            set
            {
                accountnumber = value;
            }
        }
        /// <summary>
        /// IFSCCode returns ifsccode, not bankbranchifsc; BankBranchIfsc exposes the other field.
        /// </summary>
        public string IFSCCode
        {
            get
            {
                return ifsccode;
            }
            set
            {
                ifsccode = value;
            }
        }
        public int DepartmentId
        {
            get
            {
                return departmentid;
            }
            set
            {
                departmentid = value;
            }
        }

        public string DepartmentCode
        {
            get
            {
                return departmentcode;
            }
            set
            {
                departmentcode = value;
            }
        }

        public string DepartmentName
        {
            get
            {
                return departmentname;
            }
            set
            {
                departmentname = value;
            }
        }
        public string PartyCode
        {
            get
            {
                return partycode;
            }
            set
            {
                partycode = value;
            }
        }
        public string PartyName
        {
            get
            {
                return partyname;
            }
            set
            {
                partyname = value;
            }
        }
        public string WagePaymentCurrencyCode
        {
            get { return wagepaymentcurrencycode; }
            set { wagepaymentcurrencycode = value; }
        }
        public string WagePaymentCurrencyName
        {
            get { return wagepaymentcurrencyname; }
            set { wagepaymentcurrencyname = value; }
        }
        public int EmployeeUnitId
        {
            get { return employeeunitid; }
            set { employeeunitid = value; }
        }
        public string EmployeeUnitCode
        {
            get { return employeeunitcode; }
            set { employeeunitcode = value; }
        }
        public string EmployeeUnitName
        {
            get { return employeeunitname; }
            set { employeeunitname = value; }
        }

        public string BankBranchIfsc
        {
            get { return bankbranchifsc; }
            set { bankbranchifsc = value; }
        }
        /// <summary>
        /// PayGroupCode and PayGroupName have no id field here, unlike department and employee
        /// type.
        /// </summary>
        public string PayGroupCode
        {
            get
            {
                return paygroupcode;
            }
            set
            {
                paygroupcode = value;
            }
        }
        public string PayGroupName
        {
            get
            {
                return paygroupname;
            }
            set
            {
                paygroupname = value;
            }
        }
        /// <summary>
        /// EmployeeTypeId reads 0 until set, and its code and name are not filled from it.
        /// </summary>
        public int EmployeeTypeId
        {
            get
            {
                return employeetypeid;
            }
            set
            {
                employeetypeid = value;
            }
        }
        public string EmployeeTypeCode
        {
            get
            {
                return employeetypecode;
            }
            set
            {
                employeetypecode = value;
            }
        }
        public string EmployeeTypeName
        {
            get
            {
                return employeetypename;
            }
            set
            {
                employeetypename = value;
            }
        }
        #endregion
    }
}
