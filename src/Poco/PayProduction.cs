/*
 * Holds the header of a production entry: organization unit, period, transaction type, number and
 * date, a reference number and date, a shift, free-text particulars, and the list of
 * PayProductionDetail lines. It stores values only and checks nothing.
 */
using System.Collections.Generic;
using Evrenia.AdminDAL.Poco;
using Evrenia.DevadminDAL.Poco;
using Evrenia.MMDAL.Poco;

namespace Evrenia.PayrollDAL.Poco
{
    public class PayProduction : GB4Transaction
    {
        /// <summary>
        /// Dates default to DateTime.MinValue, and the shift, period and other references stay null
        /// until assigned.
        /// </summary>
        private int id; private OrganizationUnit ou; private Period period; private BIZTransactionType biztransactiontype; private string number; private System.DateTime date; private string referencenumber; private System.DateTime referencedate; private Shift shift; private string particulars; private IList<PayProductionDetail> payproductiondetailarray;

        public virtual int Id { get => id; set => id = value; }
        public virtual Evrenia.AdminDAL.Poco.OrganizationUnit OU { get => ou; set => ou = value; }
        public virtual Evrenia.AdminDAL.Poco.Period Period { get => period; set => period = value; }
        public virtual Evrenia.AdminDAL.Poco.BIZTransactionType BizTransactionType { get => biztransactiontype; set => biztransactiontype = value; }
        public virtual string Number { get => number; set => number = value; }
        public virtual System.DateTime Date { get => date; set => date = value; }
        public virtual string ReferenceNumber { get => referencenumber; set => referencenumber = value; }
        public virtual System.DateTime ReferenceDate { get => referencedate; set => referencedate = value; }
        public virtual Evrenia.MMDAL.Poco.Shift Shift { get => shift; set => shift = value; }
        public virtual string Particulars { get => particulars; set => particulars = value; }
        /// <summary>
        /// Adding a detail to this list does not set that detail's PayProduction, so the caller
        /// assigns both sides of the link.
        /// </summary>
        public virtual IList<PayProductionDetail> PayProductionDetailArray { get => payproductiondetailarray; set => payproductiondetailarray = value; }
    }
}
