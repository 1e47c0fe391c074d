/*
 * Holds one wage rule history row as auto-properties: the employee, service rule, party and
 * branch, work type and sub-type, an effective date range and a wage rate. EFFECTIVEFROM and
 * EFFECTIVETO are non-nullable and read DateTime.MinValue when unset, and their order is never
 * checked.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.WageRule
{
    public class WageRuleHistoryDTO
    {
        public int WAGERULEID { get; set; }
        public int EMPLOYEEID { get; set; }
        public string EMPLOYEECODE { get; set; }
        public string EMPLOYEENAME { get; set; }
        public int SERVICERULEID { get; set; }
        public string SERVICERULECODE { get; set; }
        public string SERVICERULENAME { get; set; }
        public int PARTYID { get; set; }
        public string PARTYCODE { get; set; }
        public string PARTYNAME { get; set; }
        public int PARTYBRANCHID { get; set; }
        public string PARTYBRANCHCODE { get; set; }
        public string PARTYBRANCHNAME { get; set; }
        public int WORKTYPEID { get; set; }
        public string WORKTYPECODE { get; set; }
        public string WORKTYPENAME { get; set; }
        public int WORKSUBTYPEID { get; set; }
        public string WORKTYPESUBCODE { get; set; }
        public string WORKSUBTYPENAME { get; set; }
        public DateTime EFFECTIVEFROM { get; set; }
        public DateTime EFFECTIVETO { get; set; }
        /// <summary>
        /// A decimal, unlike the double WageRuleVersionWageRate, so moving a value between them
        /// needs an explicit cast.
        /// </summary>
        public decimal WAGERATE { get; set; }

    }
}
