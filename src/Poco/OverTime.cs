/*
 * Holds one overtime entry as a header: the organization unit, period and transaction type it
 * belongs to, its number and dates, free-text remarks, the ids of the people in its reporting
 * chain, and the list of OverTimeDetail lines it owns. The class only stores values and computes,
 * validates and links nothing, so every relationship, including each detail's back reference, is
 * set by its callers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Evrenia.AdminDAL.Poco;
using Evrenia.DevadminDAL.Poco;

namespace Evrenia.PayrollDAL.Poco
{
    public class OverTime : GB4Transaction
    {
        /// <summary>
        /// Every field starts at its type default: the object references and the detail list are
        /// null, the ints are 0 and the dates are DateTime.MinValue. The exception is
        /// ouwisedepartmentwiseheadid, which starts at -1, so an unset head id reads -1 rather than
        /// 0.
        /// </summary>
        private int id; private BIZTransactionType biztransactiontype; private OrganizationUnit ou; private Period period; private string overtimenumber; private DateTime overtimedate; private DateTime forthedate; private string remarks; private IList<OverTimeDetail> overtimedetailarray; private int functionalreportingto; private int adminreportingto; private int finalreportingto; private int payconfigurationid; private int createdbyfunctionalreportingto; private int createdbyadminreportingto; private int modifiedbydepartmentheadid; private int ouwisedepartmentwiseheadid = -1;

        public virtual int Id { get => id; set => id = value; }
        public virtual Evrenia.AdminDAL.Poco.BIZTransactionType BIZTransactionType { get => biztransactiontype; set => biztransactiontype = value; }
        public virtual Evrenia.AdminDAL.Poco.OrganizationUnit OU { get => ou; set => ou = value; }
        public virtual Evrenia.AdminDAL.Poco.Period Period { get => period; set => period = value; }
        public virtual string OverTimeNumber { get => overtimenumber; set => overtimenumber = value; }
        public virtual DateTime OverTimeDate { get => overtimedate; set => overtimedate = value; }
        public virtual DateTime ForTheDate { get => forthedate; set => forthedate = value; }
        public virtual string Remarks { get => remarks; set => remarks = value; }
        /// <summary>
        /// Assigning a list here does not set OverTime on the OverTimeDetail items inside it, so
        /// each detail's back reference must be set separately; the property is null until
        /// assigned.
        /// </summary>
        public virtual IList<OverTimeDetail> OverTimeDetailArray { get => overtimedetailarray; set => overtimedetailarray = value; }
        /// <summary>
        /// The reporting-chain, creator and modifier fields are plain int ids, not object
        /// references, so nothing here checks that they point at existing records.
        /// </summary>
        public virtual int FunctionalReportingTo { get => functionalreportingto; set => functionalreportingto = value; }
        public virtual int AdminReportingTo { get => adminreportingto; set => adminreportingto = value; }
        public virtual int FinalReportingTo { get => finalreportingto; set => finalreportingto = value; }
        public virtual int PayConfigurationId { get => payconfigurationid; set => payconfigurationid = value; }
        public virtual int CreatedByFunctionalReportingTo { get => createdbyfunctionalreportingto; set => createdbyfunctionalreportingto = value; }
        public virtual int CreatedByAdminReportingTo { get => createdbyadminreportingto; set => createdbyadminreportingto = value; }
        public virtual int ModifiedByDepartmentHeadId { get => modifiedbydepartmentheadid; set => modifiedbydepartmentheadid = value; }
        public virtual int OuWiseDepartmentWiseHeadId { get => ouwisedepartmentwiseheadid; set => ouwisedepartmentwiseheadid = value; }
    }
}
