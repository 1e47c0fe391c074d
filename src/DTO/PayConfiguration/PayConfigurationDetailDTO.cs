/*
 * Keeps the values of one pay configuration detail entry as a mutable set of fields: its own and
 * parent ids, a serial number, field codes and types, salary and contra account references, a pay
 * element, a claim head and several byte switches. Each property reads or writes its own backing
 * field with no checks or side effects, so callers may set them in any order. The account, pay
 * element and claim head ids start at -1 and three byte switches start at 1, while every other
 * field starts at the C# default.
 */
namespace Evrenia.PayrollDAL.DTO.PayConfiguration

{
    public class PayConfigurationDetailDTO

    {

        //Properties

        #region Properties



        private int payconfigurationdetailid;

        private int payconfigurationid;

        /// <summary>
        /// A short, so the serial number is limited to -32768 through 32767, and nothing here
        /// checks that it is positive or unique.
        /// </summary>
        private short payconfigurationdetailslno;

        private byte payconfigurationdetailfieldtype;

        /// <summary>
        /// Starts at -1 instead of the int default 0, so a new object holds -1 until an account is
        /// assigned; the code and name strings beside it start null.
        /// </summary>
        private int salaryaccountid = -1;

        private string salaryaccountcode;

        private string salaryaccountname;

        /// <summary>
        /// Same -1 start as the salary account id. The salary and contra groups are set
        /// independently, and nothing keeps them consistent.
        /// </summary>
        private int contraaccountid = -1;

        private string contraaccountcode;

        private string contraaccountname;

        /// <summary>
        /// Starts at -1 at construction like the account ids, while the pay element code and name
        /// stay null until set.
        /// </summary>
        private int payelementid = -1;

        private string payelementcode;

        private string payelementname;

        private string payconfigurationdetailfieldcode;

        private byte payconfigurationdetailoperationtype;

        /// <summary>
        /// A byte rather than a bool, so any value from 0 to 255 is accepted; the same holds for
        /// every Is switch in this class.
        /// </summary>
        private byte payconfigurationdetailisseprateaccount;

        private byte payconfigurationdetailisemployeeaccount;

        private byte payconfigurationdetailiscontraaccountmerge;

        private byte payconfigurationdetailissalaryaccountmerge;

        /// <summary>
        /// Separate from payconfigurationdetailfieldtype, and setting one does not change the
        /// other.
        /// </summary>
        private byte payconfigurationdetailactualfieldtype;

        private string payconfigurationdetailactualfieldname;

        /// <summary>
        /// Starts at 1, as does the contra cost center switch below, while the earlier Is switches
        /// start at 0, the byte default.
        /// </summary>
        private byte payconfigurationdetailissalarycostcenter = 1;

        private byte payconfigurationdetailiscontracostcenter = 1;

        /// <summary>
        /// The explicit 0 equals the byte default, so removing the initializer would not change a
        /// new object.
        /// </summary>
        private byte payconfigurationdetailclaimtype = 0;

        /// <summary>
        /// Starts at -1 at construction, matching the account and pay element ids.
        /// </summary>
        private int claimheadid = -1;

        private string claimheadcode;

        private string claimheadname;

        /// <summary>
        /// Starts at 1, so a new detail has this switch set unless a caller writes 0.
        /// </summary>
        private byte payconfigurationdetailprintrequired = 1;

        #endregion



        //Let Get

        #region Let Get

        public int PayConfigurationDetailId

        {

            get { return payconfigurationdetailid; }

            set { payconfigurationdetailid = value; }

        }
        public int PayConfigurationId

        {

            get { return payconfigurationid; }

            set { payconfigurationid = value; }

        }

        public short PayConfigurationDetailSlNo

        {

            get { return payconfigurationdetailslno; }

            set { payconfigurationdetailslno = value; }

        }

        public byte PayConfigurationDetailFieldType

        {

            get { return payconfigurationdetailfieldtype; }

            set { payconfigurationdetailfieldtype = value; }

        }

        /// <summary>
        /// Returns -1 if it is read before any assignment, because of the field initializer.
        /// </summary>
        public int PayelementId

        {

            get { return payelementid; }

            set { payelementid = value; }

        }

        public string PayelementCode
        {

            get { return payelementcode; }

            set { payelementcode = value; }

        }

        public string PayelementName

        {

            get { return payelementname; }

            set { payelementname = value; }

        }



        public string PayConfigurationDetailFieldCode

        {

            get { return payconfigurationdetailfieldcode; }

            set { payconfigurationdetailfieldcode = value; }

        }

        public byte PayConfigurationDetailOperationType

        {

            get { return payconfigurationdetailoperationtype; }

            set { payconfigurationdetailoperationtype = value; }

        }

        public byte PayConfigurationDetailIsSeprateAccount

        {

            get { return payconfigurationdetailisseprateaccount; }

            set { payconfigurationdetailisseprateaccount = value; }

        }

        public int SalaryAccountId

        {

            get { return salaryaccountid; }

            set { salaryaccountid = value; }

        }

        public string SalaryAccountCode

        {

            get { return salaryaccountcode; }

            set { salaryaccountcode = value; }

        }

        public string SalaryAccountName

        {

            get { return salaryaccountname; }

            set { salaryaccountname = value; }

        }

        public byte PayConfigurationDetailIsEmployeeAccount

        {

            get { return payconfigurationdetailisemployeeaccount; }

            set { payconfigurationdetailisemployeeaccount = value; }

        }

        public int ContraAccountId

        {

            get { return contraaccountid; }

            set { contraaccountid = value; }

        }

        public string ContraAccountCode

        {

            get { return contraaccountcode; }

            set { contraaccountcode = value; }

        }

        public string ContraAccountName

        {

            get { return contraaccountname; }

            set { contraaccountname = value; }

        }

        public byte PayConfigurationDetailIsContraAccountMerge

        {

            get { return payconfigurationdetailiscontraaccountmerge; }

            set { payconfigurationdetailiscontraaccountmerge = value; }

        }

        public byte PayConfigurationDetailIsSalaryAccountMerge

        {

            get { return payconfigurationdetailissalaryaccountmerge; }

            set { payconfigurationdetailissalaryaccountmerge = value; }

        }

        public byte PayConfigurationDetailActualFieldType

        {

            get { return payconfigurationdetailactualfieldtype; }

            set { payconfigurationdetailactualfieldtype = value; }

        }

        public string PayConfigurationDetailActualFieldName

        {

            get { return payconfigurationdetailactualfieldname; }

            set { payconfigurationdetailactualfieldname = value; }

        }

        /// <summary>
        /// Returns 1 on a new object, and no member of this class changes it except this setter.
        /// </summary>
        public byte PayConfigurationDetailIsSalaryCostCenter

        {

            get { return payconfigurationdetailissalarycostcenter; }

            set { payconfigurationdetailissalarycostcenter = value; }

        }

        public byte PayConfigurationDetailIsContraCostCenter

        {

            get { return payconfigurationdetailiscontracostcenter; }

            set { payconfigurationdetailiscontracostcenter = value; }

        }

        public byte PayConfigurationDetailClaimType

        {

            get { return payconfigurationdetailclaimtype; }

            set { payconfigurationdetailclaimtype = value; }

        }

        public int ClaimHeadId

        {

            get { return claimheadid; }

            set { claimheadid = value; }

        }

        public string ClaimHeadCode

        {

            get { return claimheadcode; }

            set { claimheadcode = value; }

        }

        public string ClaimHeadName

        {

            get { return claimheadname; }

            set { claimheadname = value; }

        }

        /// <summary>
        /// Reads 1 until it is set; like every property here, it stores the value as given.
        /// </summary>
        public byte PayConfigurationDetailPrintRequired

        {

            get { return payconfigurationdetailprintrequired; }

            set { payconfigurationdetailprintrequired = value; }

        }

        #endregion

    }

}
