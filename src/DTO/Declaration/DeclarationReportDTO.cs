/*
 * Shapes one row of a declaration report as a single flat object. Employee and declaration fields
 * such as department, PAN, designation, lock status, regime and remarks sit beside line fields
 * such as serial, period, type, section, particulars, amounts, metro flag, feedback and TDS
 * contact. It derives from ReportPaginationDTO and adds only plain pass-through properties, so
 * each value is stored and returned exactly as set.
 */
namespace Evrenia.PayrollDAL.DTO.Declaration
{
    using Evrenia.DevadminDAL.DTO.Base;

    /// <summary>
    /// Summary description for DeclarationReportDTO.
    /// </summary>
    public class DeclarationReportDTO : ReportPaginationDTO
    {
        #region Constructor

        /// <summary>
        /// The constructor adds nothing beyond the base constructor and the field initializers, so
        /// every field except DepartmentId starts at its type default.
        /// </summary>
        public DeclarationReportDTO()
        {
        }
        #endregion Constructor
        #region Declarations

        private int declarationid;
        private int employeeid;
        private string employeecode;
        private string employeename;
        /// <summary>
        /// DepartmentId starts at -1, as in DeclarationDTO, so a row that never has a department
        /// set reads -1.
        /// </summary>
        private int departmentid = -1;
        private string departmentcode;
        private string departmentname;
        private string pannumber;
        private string designation;
        /// <summary>
        /// Lock status and the metro field are strings here, whereas DeclarationDTO and
        /// DeclarationDetailDTO keep the corresponding values as bytes, so this class holds them in
        /// text form rather than as codes.
        /// </summary>
        private string lockstatus;
        private string regime;
        private string remarks;
        /// <summary>
        /// SlNo is an int, whereas DeclarationDetailDTO's serial numbers are long, so copying one
        /// across needs a narrowing conversion.
        /// </summary>
        private int slno;
        /// <summary>
        /// The period bounds are strings, not DateTime, so any date formatting happens before they
        /// are assigned, and no order between them is checked.
        /// </summary>
        private string fromperiod;
        private string toperiod;
        private string type;
        private string section;
        private string particulars;
        /// <summary>
        /// All amounts are decimal, while DeclarationDetailDTO stores the same kinds of figures as
        /// double. Copying values across therefore needs an explicit conversion, which throws
        /// OverflowException for NaN, infinity or a double outside decimal's range.
        /// </summary>
        private decimal declaredamount;
        private decimal approvedamount;
        private decimal principle;
        private decimal interest;
        private decimal rentreceived;
        private decimal localtax;
        private decimal standarddeduction;
        private decimal netincome;
        private string metrononmetro;
        private string detailremarks;
        private string feedback;
        private string tdsname;
        private string tdspan;
        #endregion Declarations
        #region Properties
        public int DeclarationId {
            get { return declarationid; }
            set { declarationid = value; }
        }
        public int EmployeeId {
            get { return employeeid; }
            set { employeeid = value; }
        }
        public string EmployeeCode {
            get { return employeecode; }
            set { employeecode = value; }
        }
        public string EmployeeName {
            get { return employeename; }
            set { employeename = value; }
        }        
        public int DepartmentId {
            get { return departmentid; }
            set { departmentid = value; }
        }
        public string DepartmentCode {
            get { return departmentcode; }
            set { departmentcode = value; }
        }
        public string DepartmentName {
            get { return departmentname; }
            set { departmentname = value; }
        }
        public string PANNumber {
            get { return pannumber; }
            set { pannumber = value; }
        }
        public string Designation {
            get { return designation; }
            set { designation = value; }
        }
        public string LockStatus {
            get { return lockstatus; }
            set { lockstatus = value; }
        }
        public string Regime {
            get { return regime; }
            set { regime = value; }
        }
        public string Remarks {
            get { return remarks; }
            set { remarks = value; }
        }
        public string Type {
            get { return type; }
            set { type = value; }
        }
        public string Section {
            get { return section; }
            set { section = value; }
        }
        public string Particulars {
            get { return particulars; }
            set { particulars = value; }
        }
        public decimal DeclaredAmount {
            get { return declaredamount; }
            set { declaredamount = value; }
        }
        public decimal ApprovedAmount {
            get { return approvedamount; }
            set { approvedamount = value; }
        }
        public decimal Principle {
            get { return principle; }
            set { principle = value; }
        }
        public decimal Interest {
            get { return interest; }
            set { interest = value; }
        }
        public decimal RentReceived {
            get { return rentreceived; }
            set { rentreceived = value; }
        }
        public decimal LocalTax {
            get { return localtax; }
            set { localtax = value; }
        }
        public decimal StandardDeduction {
            get { return standarddeduction; }
            set { standarddeduction = value; }
        }
        public decimal NetIncome {
            get { return netincome; }
            set { netincome = value; }
        }
        public string MetroNonmetro {
            get { return metrononmetro; }
            set { metrononmetro = value; }
        }
        public string DetailRemarks {
            get { return detailremarks; }
            set { detailremarks = value; }
        }
        public string Feedback {
            get { return feedback; }
            set { feedback = value; }
        }
        public string TDSName {
            get { return tdsname; }
            set { tdsname = value; }
        }
        public string TDSPAN {
            get { return tdspan; }
            set { tdspan = value; }
        }
        public int SlNo {
            get { return slno; }
            set { slno = value; }
        }
        public string FromPeriod {
            get { return fromperiod; }
            set { fromperiod = value; }
        }
        public string ToPeriod {
            get { return toperiod; }
            set { toperiod = value; }
        }       

        #endregion Properties
    }
}
