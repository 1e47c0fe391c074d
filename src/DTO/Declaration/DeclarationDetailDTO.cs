/*
 * Describes one line of a declaration. It carries serial numbers, a byte-coded type and status,
 * the amounts declared and approved and their split into principal, interest, rent, local tax,
 * standard deduction and net income, and the covered date range. It also holds the linked TDS
 * contact and section detail, who approved the line and when, and an attached file reference.
 * Every property reads and writes its backing field directly with no checks or derived values. A
 * line ties to its header only through DeclarationId, and nothing here makes that match the
 * DeclarationDTO that holds it in its list.
 */
namespace Evrenia.PayrollDAL.DTO.Declaration
{
    using System;

    /// <summary>
    /// Summary description for DeclarationDetailDTO.
    /// </summary>
    public class DeclarationDetailDTO
    {
        #region Declarations

        /// <summary>
        /// The detail id and the parent DeclarationId are int, while the two serial numbers below
        /// are long.
        /// </summary>
        private int declarationdetailid;
        private long declarationdetailslno;
        private long declarationdetailtypeslno;
        private byte declarationdetailtype;
        /// <summary>
        /// Particulars, remarks and feedback start as empty strings, but the TDS contact, section
        /// detail and approver strings start null, so readers of those must allow for null.
        /// </summary>
        private string declarationdetailparticulars = "";
        /// <summary>
        /// Amounts in this class are double, whereas DeclarationReportDTO carries the matching
        /// report figures as decimal.
        /// </summary>
        private double declarationdetailprinciple;
        private double declarationdetailinterest;
        private string declarationdetaildetailremarks = "";
        private byte declarationdetaildetailstatus;
        private string declarationdetailfeedback = "";
        private double declarationdetailapprovedamount;
        /// <summary>
        /// The from and to dates have no initializer and read DateTime.MinValue until set, and
        /// nothing checks their order.
        /// </summary>
        private DateTime declarationdetailfromperiod;
        private DateTime declarationdetailtoperiod;
        private double declarationdetailrentreceived;
        private double declarationdetaillocaltax;
        private double declarationdetailstandarddeduction;
        /// <summary>
        /// Net income is a separate stored value, so setting rent received, local tax or standard
        /// deduction does not update it.
        /// </summary>
        private double declarationdetailnetincome;
        private int declarationid;

        private int tdscontactid;
        private string tdscontactname;
        private string tdscontactpan;

        private int tdssectiondetailid;
        private string tdssectiondetailsectiondetail;
        private string tdssectiondetailremarks;
        /// <summary>
        /// Approver id starts at -1 rather than 0, so a fresh line reads -1 until an approver is
        /// assigned, while TDSContactId and TDSSectionDetailId start at 0.
        /// </summary>
        private int approverid = -1;
        private string approvercode;
        private string approvername;
        /// <summary>
        /// DateTime.Now is read once as each instance is constructed, so every new line carries its
        /// local creation time as its approval time even before any approval. Reading the property
        /// later does not refresh it.
        /// </summary>
        private DateTime declarationdetailapprovedon = System.DateTime.Now;
        private string alfrescoid;
        private string filename;
        /// <summary>
        /// AlfresURL starts empty while AlfrescoId and FileName start null, so the three need
        /// different emptiness checks.
        /// </summary>
        private string alfresurl = "";
        /// <summary>
        /// Stored as a byte, not a bool, so any value from 0 to 255 is accepted.
        /// </summary>
        private byte declarationdetailismetro;
        private double declarationdetaildeclaredamount;

        #endregion Declarations
        #region Properties
        public int DeclarationDetailId
        {
            get { return declarationdetailid; }
            set { declarationdetailid = value; }
        }

        public int DeclarationId
        {
            get { return declarationid; }
            set { declarationid = value; }
        }
        public long DeclarationDetailSlno
        {
            get { return declarationdetailslno; }
            set { declarationdetailslno = value; }
        }
        public long DeclarationDetailTypeSlno
        {
            get { return declarationdetailtypeslno; }
            set { declarationdetailtypeslno = value; }
        }
        public int TDSContactId
        {
            get { return tdscontactid; }
            set { tdscontactid = value; }
        }
        public string TDSContactName
        {
            get { return tdscontactname; }
            set { tdscontactname = value; }
        }
        public string TDSContactPAN
        {
            get { return tdscontactpan; }
            set { tdscontactpan = value; }
        }
        public int TDSSectionDetailId
        {
            get { return tdssectiondetailid; }
            set { tdssectiondetailid = value; }
        }
        public string TDSSectionDetailSectionDetail
        {
            get { return tdssectiondetailsectiondetail; }
            set { tdssectiondetailsectiondetail = value; }
        }
        public string TDSSectionDetailRemarks
        {
            get { return tdssectiondetailremarks; }
            set { tdssectiondetailremarks = value; }
        }
        /// <summary>
        /// Type and detail status are bytes starting at 0, and this class gives no meaning to their
        /// values.
        /// </summary>
        public byte DeclarationDetailType
        {
            get { return declarationdetailtype; }
            set { declarationdetailtype = value; }
        }
        public string DeclarationDetailParticulars
        {
            get { return declarationdetailparticulars; }
            set { declarationdetailparticulars = value; }
        }
        
        /// <summary>
        /// Principle amount for Home Loan and Loan
        /// </summary>
        public double DeclarationDetailPrinciple
        {
            get { return declarationdetailprinciple; }
            set { declarationdetailprinciple = value; }
        }
        
        /// <summary>
        /// Interest, Medicine, LICAmount, 80G, Hostel Rent & misc Amount
        /// </summary>
        public double DeclarationDetailInterest
        {
            get { return declarationdetailinterest; }
            set { declarationdetailinterest = value; }
        }
        public string DeclarationDetailDetailRemarks
        {
            get { return declarationdetaildetailremarks; }
            set { declarationdetaildetailremarks = value; }
        }
        public byte DeclarationDetailDetailStatus
        {
            get { return declarationdetaildetailstatus; }
            set { declarationdetaildetailstatus = value; }
        }
        public string DeclarationDetailFeedback
        {
            get { return declarationdetailfeedback; }
            set { declarationdetailfeedback = value; }
        }
        public double DeclarationDetailApprovedAmount
        {
            get { return declarationdetailapprovedamount; }
            set { declarationdetailapprovedamount = value; }
        }
        public DateTime DeclarationDetailFromPeriod
        {
            get { return declarationdetailfromperiod; }
            set { declarationdetailfromperiod = value; }
        }
        public DateTime DeclarationDetailToPeriod
        {
            get { return declarationdetailtoperiod; }
            set { declarationdetailtoperiod = value; }
        }

        /// <summary>
        /// House Rent Received 
        /// </summary>
        public double DeclarationDetailRentReceived
        {
            get { return declarationdetailrentreceived; }
            set { declarationdetailrentreceived = value; }
        }

        /// <summary>
        /// Municipal or local taxes which has been paid towards house among the rent paid.
        /// </summary>
        public double DeclarationDetailLocalTax
        {
            get { return declarationdetaillocaltax; }
            set { declarationdetaillocaltax = value; }
        }
        public double DeclarationDetailStandardDeduction
        {
            get { return declarationdetailstandarddeduction; }
            set { declarationdetailstandarddeduction = value; }
        }
        public double DeclarationDetailNetIncome
        {
            get { return declarationdetailnetincome; }
            set { declarationdetailnetincome = value; }
        }
        public int ApproverId
        {
            get { return approverid; }
            set { approverid = value; }
        }
        public string ApproverCode
        {
            get { return approvercode; }
            set { approvercode = value; }
        }
        public string ApproverName
        {
            get { return approvername; }
            set { approvername = value; }
        }
        public DateTime DeclarationDetailApprovedOn
        {
            get { return declarationdetailapprovedon; }
            set { declarationdetailapprovedon = value; }
        }      
        public string AlfrescoId
        {
            get { return alfrescoid; }
            set { alfrescoid = value; }
        }
        public string FileName
        {
            get { return filename; }
            set { filename = value; }
        }

        public string AlfresURL
        {
            get { return alfresurl; }
            set { alfresurl = value; }
        }
        public byte DeclarationDetailIsMetro
        {
            get { return declarationdetailismetro; }
            set { declarationdetailismetro = value; }
        }

        /// <summary>
        /// Declared amount is kept apart from approved amount, and neither is derived from or
        /// limited by the other here.
        /// </summary>
        public double DeclarationDetailDeclaredAmount
        {
            get
            {
                return declarationdetaildeclaredamount;
            }

            set
            {
                declarationdetaildeclaredamount = value;
            }
        }      
        #endregion


        /// <summary>
        /// Constructor
        /// </summary>
        public DeclarationDetailDTO()
        {
        }
    }
}
