/*
 * Describes one row of a pay configuration: its position, field and operation codes, and the
 * salary and contra accounts it posts to with their merge and cost-centre flags. It also holds a
 * linked Payelement, a print setting, and a claim type and head. Each member is a virtual property
 * over a private field with no logic or validation. The row points back to its owning
 * PayConfiguration, whose PayConfigurationDetailArray holds the rows, and neither side updates the
 * other.
 */
namespace Evrenia.PayrollDAL.Poco
{
    public class PayConfigurationDetail
    {
        
        int id;   
        /// <summary>
        /// Back-reference to the owner. Setting it does not add this row to the owner's detail
        /// list, so the two sides are set separately.
        /// </summary>
        PayConfiguration payconfiguration;  
        /// <summary>
        /// A short, so values range from -32768 to 32767. Nothing here enforces uniqueness or order
        /// among sibling rows.
        /// </summary>
        short slno;   
        /// <summary>
        /// The byte fields in this class are plain codes and flags. The class accepts any value
        /// from 0 to 255 and gives none of them meaning.
        /// </summary>
        byte fieldtype;   
        string fieldcode;   
        byte operationtype;   
        byte isseprateaccount;   
        /// <summary>
        /// Row-level accounts, separate from the owning configuration's own SalaryAccount; this
        /// class does not choose between them.
        /// </summary>
        Evrenia.AccountsDAL.Poco.Account salaryaccount;  
        byte isemployeeaccount;   
        Evrenia.AccountsDAL.Poco.Account contraaccount;  
        /// <summary>
        /// Links the row to a Payelement master record; null until assigned.
        /// </summary>
        Payelement payelement;  
        byte iscontraaccountmerge;   
        byte issalaryaccountmerge;   
        /// <summary>
        /// Kept alongside FieldType and FieldCode; the class stores both pairs independently with
        /// no link between them.
        /// </summary>
        byte actualfieldtype;   
        string actualfieldname;   
        byte issalarycostcenter;   
        byte iscontracostcenter;   
        byte printrequired;   
        byte claimtype;   
        /// <summary>
        /// Points to an Activity from the maintenance layer; no check ties it to ClaimType.
        /// </summary>
        Evrenia.MaintenanceDAL.Poco.Activity claimhead;
                
        public virtual int Id
        {
            get { return id; }
            set { id = value; }
        }

        public virtual PayConfiguration PayConfiguration
        {
            get { return payconfiguration; }
            set { payconfiguration = value; }
        }

        public virtual short SlNo
        {
            get { return slno; }
            set { slno = value; }
        }

        public virtual byte FieldType
        {
            get { return fieldtype; }
            set { fieldtype = value; }
        }

        public virtual string FieldCode
        {
            get { return fieldcode; }
            set { fieldcode = value; }
        }

        public virtual byte OperationType
        {
            get { return operationtype; }
            set { operationtype = value; }
        }

        public virtual byte IsSeprateAccount
        {
            get { return isseprateaccount; }
            set { isseprateaccount = value; }
        }

        public virtual Evrenia.AccountsDAL.Poco.Account SalaryAccount
        {
            get { return salaryaccount; }
            set { salaryaccount = value; }
        }

        public virtual byte IsEmployeeAccount
        {
            get { return isemployeeaccount; }
            set { isemployeeaccount = value; }
        }

        public virtual Evrenia.AccountsDAL.Poco.Account ContraAccount
        {
            get { return contraaccount; }
            set { contraaccount = value; }
        }

        public virtual Payelement Payelement
        {
            get { return payelement; }
            set { payelement = value; }
        }

        public virtual byte IsContraAccountMerge
        {
            get { return iscontraaccountmerge; }
            set { iscontraaccountmerge = value; }
        }

        public virtual byte IsSalaryAccountMerge
        {
            get { return issalaryaccountmerge; }
            set { issalaryaccountmerge = value; }
        }

        public virtual byte ActualFieldType
        {
            get { return actualfieldtype; }
            set { actualfieldtype = value; }
        }

        public virtual string ActualFieldName
        {
            get { return actualfieldname; }
            set { actualfieldname = value; }
        }

        public virtual byte IsSalaryCostCenter
        {
            get { return issalarycostcenter; }
            set { issalarycostcenter = value; }
        }

        public virtual byte IsContraCostCenter
        {
            get { return iscontracostcenter; }
            set { iscontracostcenter = value; }
        }

        public virtual byte PrintRequired
        {
            get { return printrequired; }
            set { printrequired = value; }
        }

        public virtual byte ClaimType
        {
            get { return claimtype; }
            set { claimtype = value; }
        }

        public virtual Evrenia.MaintenanceDAL.Poco.Activity ClaimHead
        {
            get { return claimhead; }
            set { claimhead = value; }
        }

    }
}
