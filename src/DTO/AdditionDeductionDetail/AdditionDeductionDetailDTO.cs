/*
 * Carries one addition or deduction detail row: the OU, pay configuration, pay group, DA group and
 * employee it is scoped to, the pay period and date range, the target field, the amounts, and
 * audit data. Every member is a plain get/set property over a private field, with no validation.
 * Unlike AdditionDeductionDTO, no setter here updates another property. Two properties are
 * virtual, so a derived class can change how the end date and the amount are read or stored.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.AdditionDeductionDetail
{
    using Gb4Enum = Jallario.DevadminDAL.DTO.Enum.Gb4EnumDTO;
    /// <summary>
    /// Mutable row object. A new instance has OUId, PayConfigurationId, PayGroupId, DAGroupId,
    /// EmployeeId, PayProcessId and AdvanceId at -1, the other numbers at 0, strings null and dates
    /// at DateTime.MinValue.
    /// </summary>
    public class AdditionDeductionDetailDTO
    {
        #region Properties       
        private int additiondeductiondetailid;
        public int AdditionDeductionDetailId
        {
            get { return additiondeductiondetailid; }
            set { additiondeductiondetailid = value; }
        }
        /// <summary>
        /// Period type, pay revision nature and applicable are bytes with no enum conversion here,
        /// so any value from 0 to 255 is kept as is.
        /// </summary>
        private byte additiondeductiondetailperiodtype;
        public byte AdditionDeductionDetailPeriodType
        {
            get { return additiondeductiondetailperiodtype; }
            set { additiondeductiondetailperiodtype = value; }
        }
        private byte additiondeductiondetailpayrevisionnature;
        public byte AdditionDeductionDetailPayRevisionNature
        {
            get { return additiondeductiondetailpayrevisionnature; }
            set { additiondeductiondetailpayrevisionnature = value; }
        }
        private byte additiondeductiondetailapplicable;
        public byte AdditionDeductionDetailApplicable
        {
            get { return additiondeductiondetailapplicable; }
            set { additiondeductiondetailapplicable = value; }
        }
        /// <summary>
        /// Each scope id is paired with a code and a name that are stored separately. Changing OUId
        /// does not clear or refresh OUCode or OUName, so a caller changing scope must set all
        /// three.
        /// </summary>
        private int ouid = -1;
        public int OUId
        {
            get { return ouid; }
            set { ouid = value; }
        }
        private string oucode;
        public string OUCode
        {
            get { return oucode; }
            set { oucode = value; }
        }
        private string ouname;
        public string OUName
        {
            get { return ouname; }
            set { ouname = value; }
        }
        private int payconfigurationid = -1;
        public int PayConfigurationId
        {
            get { return payconfigurationid; }
            set { payconfigurationid = value; }
        }
        private string payconfigurationcode;
        public string PayConfigurationCode
        {
            get { return payconfigurationcode; }
            set { payconfigurationcode = value; }
        }
        private string payconfigurationname;
        public string PayConfigurationName
        {
            get { return payconfigurationname; }
            set { payconfigurationname = value; }
        }
        private int paygroupid = -1;
        public int PayGroupId
        {
            get { return paygroupid; }
            set { paygroupid = value; }
        }
        private string paygroupcode;
        public string PayGroupCode
        {
            get { return paygroupcode; }
            set { paygroupcode = value; }
        }
        private string paygroupname;
        public string PayGroupName
        {
            get { return paygroupname; }
            set { paygroupname = value; }
        }
        private int dagroupid = -1;
        public int DAGroupId
        {
            get { return dagroupid; }
            set { dagroupid = value; }
        }
        private string dagroupcode;
        public string DAGroupCode
        {
            get { return dagroupcode; }
            set { dagroupcode = value; }
        }
        private string dagroupname;
        public string DAGroupName
        {
            get { return dagroupname; }
            set { dagroupname = value; }
        }
        private int employeeid = -1;
        public int EmployeeId
        {
            get { return employeeid; }
            set { employeeid = value; }
        }
        private string employeecode;
        public string EmployeeCode
        {
            get { return employeecode; }
            set { employeecode = value; }
        }
        private string employeename;
        public string EmployeeName
        {
            get { return employeename; }
            set { employeename = value; }
        }
        /// <summary>
        /// Unlike the scope ids, PayPeriodId starts at 0, so an unset period cannot be told apart
        /// from id 0 by this value alone.
        /// </summary>
        private int payperiodid;
        public int PayPeriodId
        {
            get { return payperiodid; }
            set { payperiodid = value; }
        }
        private string payperiodcode;
        public string PayPeriodCode
        {
            get { return payperiodcode; }
            set { payperiodcode = value; }
        }
        private string payperiodname;
        public string PayPeriodName
        {
            get { return payperiodname; }
            set { payperiodname = value; }
        }
        /// <summary>
        /// The from and to dates are independent. Nothing here checks that from is on or before to,
        /// and an unset date reads as DateTime.MinValue.
        /// </summary>
        private DateTime additiondeductiondetailfromdate;
        public DateTime AdditionDeductionDetailFromDate
        {
            get { return additiondeductiondetailfromdate; }
            set { additiondeductiondetailfromdate = value; }
        }
        private DateTime additiondeductiondetailtodate;
        /// <summary>
        /// Virtual, so a derived class can override reading or writing of the end date, and code
        /// holding a derived instance through this type gets the override.
        /// </summary>
        public virtual DateTime AdditionDeductionDetailToDate
        {
            get { return additiondeductiondetailtodate; }
            set { additiondeductiondetailtodate = value; }
        }
        /// <summary>
        /// Separate from AdditionDeductionDetailSL_NO below: the two shorts have their own fields,
        /// and setting one leaves the other unchanged.
        /// </summary>
        private short additiondeductiondetailslno;
        public short AdditionDeductionDetailSlNo
        {
            get { return additiondeductiondetailslno; }
            set { additiondeductiondetailslno = value; }
        }
        /// <summary>
        /// Starts at 0, unlike the -1 defaults. The field code, actual name and description are
        /// independent strings and are not derived from this id.
        /// </summary>
        private int additiondeductiondetailfieldid;
        public int AdditionDeductionDetailFieldId
        {
            get { return additiondeductiondetailfieldid; }
            set { additiondeductiondetailfieldid = value; }
        }
        private string additiondeductiondetailfieldcode;
        public string AdditionDeductionDetailFieldCode
        {
            get { return additiondeductiondetailfieldcode; }
            set { additiondeductiondetailfieldcode = value; }
        }
        private string additiondeductiondetailfieldactualname;
        public string AdditionDeductionDetailFieldActualName
        {
            get { return additiondeductiondetailfieldactualname; }
            set { additiondeductiondetailfieldactualname = value; }
        }
        private string additiondeductiondetailfielddescription;
        public string AdditionDeductionDetailFieldDescription
        {
            get { return additiondeductiondetailfielddescription; }
            set { additiondeductiondetailfielddescription = value; }
        }
        /// <summary>
        /// Per-row copies of the partial-allowed flag and split type. Nothing here links them to
        /// the definition's values, so whoever builds the row must copy them.
        /// </summary>
        private byte additiondeductiondetailispartialallowed;
        public byte AdditionDeductionDetailIsPartialAllowed
        {
            get { return additiondeductiondetailispartialallowed; }
            set { additiondeductiondetailispartialallowed = value; }
        }
        private byte additiondeductiondetailsplittype;
        public byte AdditionDeductionDetailSplitType
        {
            get { return additiondeductiondetailsplittype; }
            set { additiondeductiondetailsplittype = value; }
        }
        /// <summary>
        /// Virtual like the end date, so a derived class may supply its own amount handling.
        /// AdditionDeductionDetailProcessedAmount below is a separate double and is not computed
        /// from this one.
        /// </summary>
        private double additiondeductiondetailamount;
        public virtual double AdditionDeductionDetailAmount
        {
            get { return additiondeductiondetailamount; }
            set { additiondeductiondetailamount = value; }
        }
        private double additiondeductiondetailprocessedamount;
        public double AdditionDeductionDetailProcessedAmount
        {
            get { return additiondeductiondetailprocessedamount; }
            set { additiondeductiondetailprocessedamount = value; }
        }
        private string additiondeductiondetailreference;
        public string AdditionDeductionDetailReference
        {
            get { return additiondeductiondetailreference; }
            set { additiondeductiondetailreference = value; }
        }
        private string additiondeductiondetailremarks;
        public string AdditionDeductionDetailRemarks
        {
            get { return additiondeductiondetailremarks; }
            set { additiondeductiondetailremarks = value; }
        }
        /// <summary>
        /// Stored apart from AdditionDeductionDetailRemarks, and the two texts do not affect each
        /// other.
        /// </summary>
        private string additiondeductiondetailprocessremarks;
        public string AdditionDeductionDetailProcessRemarks
        {
            get { return additiondeductiondetailprocessremarks; }
            set { additiondeductiondetailprocessremarks = value; }
        }
        /// <summary>
        /// Starts at -1 rather than 0, like the scope ids.
        /// </summary>
        private int payprocessid = -1;
        public int PayProcessId
        {
            get { return payprocessid; }
            set { payprocessid = value; }
        }
        /// <summary>
        /// Second serial number field. It is independent of AdditionDeductionDetailSlNo.
        /// </summary>
        private short additiondeductiondetailsl_no;
        public short AdditionDeductionDetailSL_NO
        {
            get { return additiondeductiondetailsl_no; }
            set { additiondeductiondetailsl_no = value; }
        }
        private byte additiondeductiondetailstatus;
        public byte AdditionDeductionDetailStatus
        {
            get { return additiondeductiondetailstatus; }
            set { additiondeductiondetailstatus = value; }
        }
        private short additiondeductiondetailsortorder;
        public short AdditionDeductionDetailSortOrder
        {
            get { return additiondeductiondetailsortorder; }
            set { additiondeductiondetailsortorder = value; }
        }
        private byte additiondeductiondetailsourcetype;
        public byte AdditionDeductionDetailSourceType
        {
            get { return additiondeductiondetailsourcetype; }
            set { additiondeductiondetailsourcetype = value; }
        }
        /// <summary>
        /// The version and audit fields are plain values, and nothing here increments the version
        /// or stamps the dates.
        /// </summary>
        private short additiondeductiondetailversion;
        public short AdditionDeductionDetailVersion
        {
            get { return additiondeductiondetailversion; }
            set { additiondeductiondetailversion = value; }
        }
        private int additiondeductiondetailcreatedbyid;
        public int AdditionDeductionDetailCreatedById
        {
            get { return additiondeductiondetailcreatedbyid; }
            set { additiondeductiondetailcreatedbyid = value; }
        }
        private DateTime additiondeductiondetailcreatedon;
        public DateTime AdditionDeductionDetailCreatedOn
        {
            get { return additiondeductiondetailcreatedon; }
            set { additiondeductiondetailcreatedon = value; }
        }
        private int additiondeductiondetailmodifiedbyid;
        public int AdditionDeductionDetailModifiedById
        {
            get { return additiondeductiondetailmodifiedbyid; }
            set { additiondeductiondetailmodifiedbyid = value; }
        }
        private DateTime additiondeductiondetailmodifiedon;
        public DateTime AdditionDeductionDetailModifiedOn
        {
            get { return additiondeductiondetailmodifiedon; }
            set { additiondeductiondetailmodifiedon = value; }
        }
        /// <summary>
        /// Last of the -1 defaults. Like the other ids, it is not checked against any stored record
        /// here.
        /// </summary>
        private int advanceid = -1;
        public int AdvanceId
        {
            get { return advanceid; }
            set { advanceid = value; }
        }
        #endregion
    }
}
