/*
 * Holds a pay request header: organization unit, period and transaction type, a request number and
 * date, a reference number and date, a payout type and post type, and the pay period with a from
 * and to date. It also carries the list of PayRequestDetail lines, a pay configuration id and the
 * ids of the people in its approval chain. Values are only stored, and nothing validates the date
 * range or the list.
 */
using System.Collections.Generic;
using Evrenia.AdminDAL.Poco;
using Evrenia.DevadminDAL.Poco;

namespace Evrenia.PayrollDAL.Poco
{
    public class PayRequest : GB4Transaction
    {
        /// <summary>
        /// payconfigurationid starts at -1 while every other int id starts at 0, so an unset
        /// configuration reads -1 rather than 0.
        /// </summary>
        private int id; private BIZTransactionType biztransactiontype; private OrganizationUnit ou; private Period period; private string requestnumber; private System.DateTime requestdate; private string referencenumber; private System.DateTime referencedate; private byte payouttype; private FrameworkDAL.Poco.Gcm.Gcm posttype; private PayPeriod payperiod; private System.DateTime fromdate; private System.DateTime todate; private IList<PayRequestDetail> payrequestdetailarray; private int payconfigurationid = -1; private int functionalreportingto; private int adminreportingto; private int departmentincharge; private int modifiedbyfunctionalreportingto; private int modifiedbyadminreportingto;

        public virtual int Id { get => id; set => id = value; }
        public virtual Evrenia.AdminDAL.Poco.BIZTransactionType BizTransactionType { get => biztransactiontype; set => biztransactiontype = value; }
        public virtual Evrenia.AdminDAL.Poco.OrganizationUnit OU { get => ou; set => ou = value; }
        public virtual Evrenia.AdminDAL.Poco.Period Period { get => period; set => period = value; }
        public virtual string RequestNumber { get => requestnumber; set => requestnumber = value; }
        public virtual System.DateTime RequestDate { get => requestdate; set => requestdate = value; }
        public virtual string ReferenceNumber { get => referencenumber; set => referencenumber = value; }
        public virtual System.DateTime ReferenceDate { get => referencedate; set => referencedate = value; }
        /// <summary>
        /// PayOutType is a raw byte that accepts any value from 0 to 255, while PostType is a Gcm
        /// object that stays null until assigned.
        /// </summary>
        public virtual byte PayOutType { get => payouttype; set => payouttype = value; }
        public virtual Evrenia.FrameworkDAL.Poco.Gcm.Gcm PostType { get => posttype; set => posttype = value; }
        public virtual Evrenia.PayrollDAL.Poco.PayPeriod PayPeriod { get => payperiod; set => payperiod = value; }
        /// <summary>
        /// FromDate and ToDate are independent of PayPeriod; nothing here checks that FromDate
        /// precedes ToDate or that both fall inside the pay period.
        /// </summary>
        public virtual System.DateTime FromDate { get => fromdate; set => fromdate = value; }
        public virtual System.DateTime ToDate { get => todate; set => todate = value; }
        public virtual IList<PayRequestDetail> PayRequestDetailArray { get => payrequestdetailarray; set => payrequestdetailarray = value; }
        public virtual int PayConfigurationId { get => payconfigurationid; set => payconfigurationid = value; }
        public virtual int FunctionalReportingTo { get => functionalreportingto; set => functionalreportingto = value; }
        public virtual int AdminReportingTo { get => adminreportingto; set => adminreportingto = value; }
        public virtual int DepartmentIncharge { get => departmentincharge; set => departmentincharge = value; }
        public virtual int ModifiedByFunctionalReportingTo { get => modifiedbyfunctionalreportingto; set => modifiedbyfunctionalreportingto = value; }
        public virtual int ModifiedByAdminReportingTo { get => modifiedbyadminreportingto; set => modifiedbyadminreportingto = value; }
    }
}
