/*
 * Holds one employee posting record as plain auto-properties with no logic, joining service-rule,
 * work-type and party fields into a single flat row.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.DailyAttendance
{
    public class EmployeePostingDetailDTO
    {
        public int EmployeeId { get; set; }
        public string EmployeeCode { get; set; }
        public string EmployeeName { get; set; }
        public int ServiceRuleId { get; set; }
        public string ServiceRuleCode { get; set; }
        public string ServiceRuleName { get; set; }
        public string WorkTypeName { get; set; }
        /// <summary>
        /// FromDate and ToDate are non-nullable, so unset values read as DateTime.MinValue, and
        /// nothing here checks that FromDate is not after ToDate.
        /// </summary>
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public string PostingStatus { get; set; }
        public string PartyCode { get; set; }
        public string PartyName { get; set; }
        public string PartyBranchCode { get; set; }
        public string PartyBranchName { get; set; }
        public string DocumentNumber { get; set; }
        public DateTime DocumentDate { get; set; }

    }

}
