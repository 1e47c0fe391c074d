using System;
using Evrenia.DevadminDAL.DTO.Base;

namespace Evrenia.PayrollDAL.DTO.ManPower
{
    /// <summary>
    /// One contract line of the contract detail register. BillingType, Frequency, PriceType,
    /// PriceFixType, PrePostType and PartialPeriod hold the texts of those codes, as the query
    /// selects them; DocumentStatus is the code and TextDocumentStatus its text.
    /// </summary>
    public class ContractDetailRegisterDTO : ReportPaginationDTO
    {
        public int DocumentId { get; set; }
        public string DocumentNumber { get; set; }
        public DateTime DocumentDate { get; set; }
        public string PartyCode { get; set; }
        public string PartyName { get; set; }
        public string PartyBranchCode { get; set; }
        public string PartyBranchName { get; set; }
        public string ItemCode { get; set; }
        public string ItemName { get; set; }
        public string Currency { get; set; }
        public string SKUCode { get; set; }
        public string SKUName { get; set; }
        public decimal Quantity { get; set; }
        public decimal RateFc { get; set; }
        public decimal Rate { get; set; }
        public decimal ItemNetValue { get; set; }
        public string Remarks { get; set; }
        public DateTime ProcessedTill { get; set; }
        public string AllocationName { get; set; }
        public string AllocationShortName { get; set; }
        public string BillingType { get; set; }
        public string Frequency { get; set; }
        public string PriceType { get; set; }
        public string PriceFixType { get; set; }
        public string PrePostType { get; set; }
        public string PartialPeriod { get; set; }
        public DateTime ApplicableFrom { get; set; }
        public DateTime ApplicableTo { get; set; }
        public DateTime PeriodFrom { get; set; }
        public DateTime PeriodTo { get; set; }
        public int DocumentStatus { get; set; }
        public string TextDocumentStatus { get; set; }
        public string BillValueDetail { get; set; }
        public DateTime NextDate { get; set; }
    }
}
