/*
 * Holds one payment row for a bank upload report: the paying company and its own bank account, the
 * employee and their bank account, net salary in two amounts, contact details, and text fields
 * describing the transaction and pay period. Each property simply reads or writes its private
 * field, with no validation, formatting or cross-field logic. The class derives from
 * ReportPaginationDTO. Several values appear in more than one form, such as a date and a text
 * date, or an int and a code, and the object never keeps those forms in step.
 */
using System;
using Evrenia.DevadminDAL.DTO.Base;

namespace Evrenia.PayrollDAL.DTO.PayProcess
{
    /// <summary>
    /// None of the members below touches the ReportPaginationDTO base, so the object is a flat bag
    /// of values.
    /// </summary>
    public class EmployeeBankUploadingReportDTO : ReportPaginationDTO
    {
        string payperiodcode;
        string paymentnumber;
        /// <summary>
        /// PaidOn is a non-nullable DateTime, so an unset value reads as DateTime.MinValue rather
        /// than null. PaidDate is a separate string and does not change when PaidOn is set.
        /// </summary>
        DateTime paidon;
        string companyshortname;
        string companyname;
        string ourbankaccountname;
        string ourbankifsc;
        string ourbankswiftcode;
        string ourbankaccountnumber;
        /// <summary>
        /// NetSalary and NetSalaryFC are independent decimals; nothing here converts one into the
        /// other, so each must be assigned on its own.
        /// </summary>
        decimal netsalary;
        decimal netsalaryfc;
        /// <summary>
        /// CurrencyCode and Currency are two separate strings with no link, so setting one leaves
        /// the other null.
        /// </summary>
        string currencycode;
        string employeename;
        string bankcode;
        string bankname;
        string accountnumber;
        string bankbranch;
        string bankbranchcode;
        /// <summary>
        /// IFSCCode, BankBranchIFSC and OurBankIFSC are three independent strings, the last for the
        /// company's own account, so filling one leaves the others null.
        /// </summary>
        string ifsccode;
        string mobile;
        string mail;
        string secondarymail;
        string secondarymobile;
        string biztransactiontypename;
        string remarks;
        string senderinformation;
        /// <summary>
        /// AccountType is an int and AccountTypeCode is a separate string; assigning one never sets
        /// the other.
        /// </summary>
        int accounttype;
        string cr;
        string currency;
        string texttype;
        string accountshortname;
        /// <summary>
        /// SlNo is a string here, unlike the long SlNo in CrewSalaryReconcillationReportDTO, so
        /// comparisons are textual: "10" sorts before "9".
        /// </summary>
        string slno;
        string paiddate;
        string paymentdescription;
        /// <summary>
        /// PeriodName, PayPeriodName and StringPayPeriodName are three independent strings
        /// alongside PayPeriodCode; none is derived from another or from PayperiodToDate.
        /// </summary>
        string periodname;
        string paymode;
        string bankbranchifsc;
        string paytypename;
        string payperiodname;
        string employeecode;
        string credit;
        string accounttypecode;
        string transactioncode;
        string stringpayperiodname;
        string transactiontypecode;
        string texttypename;
        /// <summary>
        /// Like PaidOn, PayperiodToDate reads as DateTime.MinValue when it is never set, since
        /// DateTime cannot be null.
        /// </summary>
        DateTime payperiodtodate;
        string beneficiaryid;
        public string BeneficiaryID { get { return beneficiaryid; } set { beneficiaryid = value; } }
        public string TransactionTypeCode { get { return transactiontypecode; } set { transactiontypecode = value; } }
        public string TextTypeName { get { return texttypename; } set { texttypename = value; } }
        public DateTime PayperiodToDate { get { return payperiodtodate; } set { payperiodtodate = value; } }
        public string PayTypeName { get { return paytypename; } set { paytypename = value; } }
        public string PayPeriodCode { get { return payperiodcode; } set { payperiodcode = value; } }
        public string PaymentNumber { get { return paymentnumber; } set { paymentnumber = value; } }
        public DateTime PaidOn { get { return paidon; } set { paidon = value; } }
        public string CompanyShortName { get { return companyshortname; } set { companyshortname = value; } }
        public string CompanyName { get { return companyname; } set { companyname = value; } }
        public string OurBankAccountName { get { return ourbankaccountname; } set { ourbankaccountname = value; } }

        public string OurBankIFSC { get { return ourbankifsc; } set { ourbankifsc = value; } }

        public string OurBankSwiftCode { get { return ourbankswiftcode; } set { ourbankswiftcode = value; } }
        public string OurBankAccountNumber { get { return ourbankaccountnumber; } set { ourbankaccountnumber = value; } }

        public string CurrencyCode { get { return currencycode; } set { currencycode = value; } }
        public string EmployeeName { get { return employeename; } set { employeename = value; } }
        public string BankCode { get { return bankcode; } set { bankcode = value; } }

        public string BankName { get { return bankname; } set { bankname = value; } }
        public decimal NetSalary { get { return netsalary; } set { netsalary = value; } }
        public decimal NetSalaryFC { get { return netsalaryfc; } set { netsalaryfc = value; } }
        public string AccountNumber { get { return accountnumber; } set { accountnumber = value; } }

        public string BankBranch { get { return bankbranch; } set { bankbranch = value; } }

        public string BankBranchCode { get { return bankbranchcode; } set { bankbranchcode = value; } }

        public string IFSCCode { get { return ifsccode; } set { ifsccode = value; } }

        public string Mobile { get { return mobile; } set { mobile = value; } }

        public string Mail { get { return mail; } set { mail = value; } }

        public string BIZTransactionTypeName { get { return biztransactiontypename; } set { biztransactiontypename = value; } }

        public string Remarks { get { return remarks; } set { remarks = value; } }

        public string SenderInformation { get { return senderinformation; } set { senderinformation = value; } }

        public int AccountType { get { return accounttype; } set { accounttype = value; } }

        public string CR { get { return cr; } set { cr = value; } }

        public string Currency { get { return currency; } set { currency = value; } }

        public string TextType { get { return texttype; } set { texttype = value; } }

        public string AccountShortName { get { return accountshortname; } set { accountshortname = value; } }

        public string SlNo { get { return slno; } set { slno = value; } }

        public string PaymentDescription { get { return paymentdescription; } set { paymentdescription = value; } }
        public string PaidDate { get { return paiddate; } set { paiddate = value; } }

        public string PeriodName { get { return periodname; } set { periodname = value; } }

        public string PayMode { get { return paymode; } set { paymode = value; } }

        public string SecondaryMail { get { return secondarymail; } set { secondarymail = value; } }

        public string SecondaryMobile { get { return secondarymobile; } set { secondarymobile = value; } }

        public string BankBranchIFSC { get { return bankbranchifsc; } set { bankbranchifsc = value; } }
        public string PayPeriodName { get { return payperiodname; } set { payperiodname = value; } }
        public string EmployeeCode { get { return employeecode; } set { employeecode = value; } }

        public string Credit { get { return credit; } set { credit = value; } }
        public string AccountTypeCode { get { return accounttypecode; } set { accounttypecode = value; } }

        public string TransactionCode { get { return transactioncode; } set { transactioncode = value; } }
        public string StringPayPeriodName { get { return stringpayperiodname; } set { stringpayperiodname = value; } }

    }
}
