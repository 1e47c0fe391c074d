/*
 * Carries one claim row for an employee: the activity, the claim number and date, the amount, the
 * recovery type and percentage, and the reference document detail, number and description it ties
 * to. Properties read and write their fields directly with no validation.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.Employee
{
    public class CrewClaimReportDTO
    {
        private string activitycode;
        private string activityname;
        /// <summary>
        /// RecoveryType is an int here, while CrewCostDocumentDTO keeps its RecoveryType as a
        /// string, so values do not copy between the two without conversion.
        /// </summary>
        private int recoverytype;
        private decimal claimamount;
        private decimal recoverypercentage;
        /// <summary>
        /// The same int key also appears on CrewCostDocumentDTO, CrewCostPayProcessReportDTO and
        /// CrewCostSheetReportDTO.
        /// </summary>
        private int referencedocumentdetailid;
        private string claimnumber;
        private DateTime claimdate;
        private int employeeid;
        private string referencenumber;
        private string referencedescription;
        public string ReferenceNumber { get => referencenumber; set => referencenumber = value; }
        public string ReferenceDescription { get => referencedescription; set => referencedescription = value; }
        public int EmployeeId { get => employeeid; set => employeeid = value; }
        public string ActivityCode { get => activitycode; set => activitycode = value; }
        public string ActivityName { get => activityname; set => activityname = value; }
        public int RecoveryType { get => recoverytype; set => recoverytype = value; }
        public decimal ClaimAmount { get => claimamount; set => claimamount = value; }
        public decimal RecoveryPercentage { get => recoverypercentage; set => recoverypercentage = value; }
        public int ReferenceDocumentDetailId { get => referencedocumentdetailid; set => referencedocumentdetailid = value; }
        public string ClaimNumber { get => claimnumber; set => claimnumber = value; }
        public DateTime ClaimDate { get => claimdate; set => claimdate = value; }
        public CrewClaimReportDTO()
        {
        }
    }
}
