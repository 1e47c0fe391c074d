/*
 * Holds one batch of a TDS return: form and period details, deductor identity and contact fields,
 * a second P-prefixed block of address and contact fields, batch totals, and the PAO, DDO,
 * ministry, AIN and GSTIN fields. TdsReturnId links it to TDSReturnDTO, and TDSReturnChallanDTO
 * refers back to it through TdsReturnBatchId. Each property is a plain get/set over its field,
 * with no validation, trimming or cross-field checks, so whoever fills the object decides every
 * value.
 */
namespace Evrenia.PayrollDAL.DTO.TDSChallan
{
    public class TDSReturnBatchDTO
    {
        private long tdsreturnbatchid;
        /// <summary>
        /// An int here but a long on TDSReturnDTO, so assigning from that type needs an explicit
        /// cast.
        /// </summary>
        private int tdsreturnid;
        /// <summary>
        /// SlNo and RunSlNo are longs here, while TDSReturnChallanDTO keeps its own as ints.
        /// </summary>
        private long slno;
        private long runslno;
        private int batchnumber;
        /// <summary>
        /// NumberOfChallan is a stored count; nothing compares it with the challan records that
        /// share this batch id.
        /// </summary>
        private int numberofchallan;
        private string formnumber;
        /// <summary>
        /// An int flag that accepts any value; PreviousTokenNumber is kept independently of it.
        /// </summary>
        private int ispreviousperiodoffield;
        private string previoustokennumber;
        private string tan;
        private string pan;
        /// <summary>
        /// AssessmentYear and FinancialYear are decimals; the class does not check how they relate
        /// to Period or to each other.
        /// </summary>
        private decimal assessmentyear;
        private decimal financialyear;
        private string period;
        private string name;
        private string branch;
        /// <summary>
        /// Five fixed address lines; unfilled ones stay null unless the caller assigns an empty
        /// string, and no line length is enforced.
        /// </summary>
        private string address1;
        private string address2;
        private string address3;
        private string address4;
        private string address5;
        /// <summary>
        /// State and StateName are separate values and are not checked against each other.
        /// </summary>
        private string state;
        private string statename;
        private string pincode;
        private string email;
        private string stdcode;
        private string phone;
        /// <summary>
        /// An int flag with no range check, like IsPAddressChanged below.
        /// </summary>
        private int isaddresschanged;
        private string alternatestdcode;
        private string alternatephone;
        private string alternateemail;
        private string deductortype;
        private string personname;
        private string designation;
        /// <summary>
        /// The P-prefixed block mirrors the address and contact fields above but has no StateName
        /// counterpart, and it adds PMobile and PPan.
        /// </summary>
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
        /// TotalDepositAmount is a decimal stored as given, not summed from the challan records of
        /// the batch.
        /// </summary>
        private decimal totaldepositamount;
        /// <summary>
        /// CountOfRecords and TotalGrossInCome are strings, so any arithmetic or comparison needs
        /// parsing first; null means the value was never set.
        /// </summary>
        private string countofrecords;
        private string totalgrossincome;
        /// <summary>
        /// The PAO and DDO codes and registration numbers are free text, with no format or length
        /// check.
        /// </summary>
        private string paocode;
        private string paoregistrationnumber;
        private string ddocode;
        private string ddoregistrationnumber;
        /// <summary>
        /// Ministry and MinistryNameOther are independent strings; nothing here chooses one over
        /// the other.
        /// </summary>
        private string ministry;
        private string ministrynameother;
        private string ain;
        /// <summary>
        /// AIN and GSTIN are held as given; the class does not validate either.
        /// </summary>
        private string gstin;

        public long TdsReturnBatchId { get { return tdsreturnbatchid; } set { tdsreturnbatchid = value; } }
        public int TdsReturnId { get { return tdsreturnid; } set { tdsreturnid = value; } }
        public long SlNo { get { return slno; } set { slno = value; } }
        public long RunSlNo { get { return runslno; } set { runslno = value; } }
        public int BatchNumber { get { return batchnumber; } set { batchnumber = value; } }
        public int NumberOfChallan { get { return numberofchallan; } set { numberofchallan = value; } }
        public string FormNumber { get { return formnumber; } set { formnumber = value; } }
        public int IsPreviousPeriodOfField { get { return ispreviousperiodoffield; } set { ispreviousperiodoffield = value; } }
        public string PreviousTokenNumber { get { return previoustokennumber; } set { previoustokennumber = value; } }
        public string TAN { get { return tan; } set { tan = value; } }
        public string PAN { get { return pan; } set { pan = value; } }
        public decimal AssessmentYear { get { return assessmentyear; } set { assessmentyear = value; } }
        public decimal FinancialYear { get { return financialyear; } set { financialyear = value; } }
        public string Period { get { return period; } set { period = value; } }
        public string Name { get { return name; } set { name = value; } }
        public string Branch { get { return branch; } set { branch = value; } }
        public string Address1 { get { return address1; } set { address1 = value; } }
        public string Address2 { get { return address2; } set { address2 = value; } }
        public string Address3 { get { return address3; } set { address3 = value; } }
        public string Address4 { get { return address4; } set { address4 = value; } }
        public string Address5 { get { return address5; } set { address5 = value; } }
        public string State { get { return state; } set { state = value; } }
        public string StateName { get { return statename; } set { statename = value; } }
        public string PinCode { get { return pincode; } set { pincode = value; } }
        public string EMail { get { return email; } set { email = value; } }
        public string StdCode { get { return stdcode; } set { stdcode = value; } }
        public string Phone { get { return phone; } set { phone = value; } }
        public int IsAddressChanged { get { return isaddresschanged; } set { isaddresschanged = value; } }
        public string AlternateStdCode { get { return alternatestdcode; } set { alternatestdcode = value; } }
        public string AlternatePhone { get { return alternatephone; } set { alternatephone = value; } }
        public string AlternateEMail { get { return alternateemail; } set { alternateemail = value; } }
        public string DeductorType { get { return deductortype; } set { deductortype = value; } }
        public string PersonName { get { return personname; } set { personname = value; } }
        public string Designation { get { return designation; } set { designation = value; } }
        public string PAddress1 { get { return paddress1; } set { paddress1 = value; } }
        public string PAddress2 { get { return paddress2; } set { paddress2 = value; } }
        public string PAddress3 { get { return paddress3; } set { paddress3 = value; } }
        public string PAddress4 { get { return paddress4; } set { paddress4 = value; } }
        public string PAddress5 { get { return paddress5; } set { paddress5 = value; } }
        public string PState { get { return pstate; } set { pstate = value; } }
        public string PPinCode { get { return ppincode; } set { ppincode = value; } }
        public string PEMail { get { return pemail; } set { pemail = value; } }
        public string PStdCode { get { return pstdcode; } set { pstdcode = value; } }
        public string PPhone { get { return pphone; } set { pphone = value; } }
        public string PMobile { get { return pmobile; } set { pmobile = value; } }
        public string PPan { get { return ppan; } set { ppan = value; } }
        public int IsPAddressChanged { get { return ispaddresschanged; } set { ispaddresschanged = value; } }
        public string PAlternateSTDCode { get { return palternatestdcode; } set { palternatestdcode = value; } }
        public string PAlternatePhone { get { return palternatephone; } set { palternatephone = value; } }
        public string PAlrernateEMail { get { return palrernateemail; } set { palrernateemail = value; } }
        public decimal TotalDepositAmount { get { return totaldepositamount; } set { totaldepositamount = value; } }
        public string CountOfRecords { get { return countofrecords; } set { countofrecords = value; } }
        public string TotalGrossInCome { get { return totalgrossincome; } set { totalgrossincome = value; } }
        public string PAOCode { get { return paocode; } set { paocode = value; } }
        public string PAORegistrationNumber { get { return paoregistrationnumber; } set { paoregistrationnumber = value; } }
        public string DDOCode { get { return ddocode; } set { ddocode = value; } }
        public string DDORegistrationNumber { get { return ddoregistrationnumber; } set { ddoregistrationnumber = value; } }
        public string Ministry { get { return ministry; } set { ministry = value; } }
        public string MinistryNameOther { get { return ministrynameother; } set { ministrynameother = value; } }
        public string AIN { get { return ain; } set { ain = value; } }
        public string GSTIN { get { return gstin; } set { gstin = value; } }
        /// <summary>
        /// Leaves every field at its default: ids, counts and amounts 0, and strings null.
        /// </summary>
        public TDSReturnBatchDTO()
        {
        }
    }//class

}//namespace
