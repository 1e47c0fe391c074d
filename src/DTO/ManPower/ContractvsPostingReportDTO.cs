using System;
using Evrenia.DevadminDAL.DTO.Base;

namespace Evrenia.PayrollDAL.DTO.ManPower
{
    /// <summary>
    /// One contract line against its postings, with the columns of the report's three forms:
    /// posts required (Quantity plus one reliever per six, Relivers) against posted employees,
    /// calculated against paid days, and the billing view of the line (rates, billing type and
    /// frequency codes with their texts, next billing date).
    /// </summary>
    public class ContractvsPostingReportDTO : ReportPaginationDTO
    {
        public int DocumentId { get; set; }
        public string DocumentNumber { get; set; }
        public DateTime DocumentDate { get; set; }
        public int PartyId { get; set; }
        public string PartyCode { get; set; }
        public string PartyName { get; set; }
        public string PartyShortName { get; set; }
        public string PartyBranchCode { get; set; }
        public string PartyBranchName { get; set; }
        public string PartyBranchShortName { get; set; }
        public int SlNo { get; set; }
        public int ItemId { get; set; }
        public int SKUId { get; set; }
        public string ItemCode { get; set; }
        public string ItemName { get; set; }
        public string ItemDescription { get; set; }
        public decimal Quantity { get; set; }
        public decimal Relivers { get; set; }
        public int Posted { get; set; }
        public decimal CalculatedDays { get; set; }
        public decimal PaidDays { get; set; }
        public decimal Shortage { get; set; }
        public decimal Rate { get; set; }
        public decimal RateFc { get; set; }
        public int CurrencyId { get; set; }
        public string Remarks { get; set; }
        public DateTime ApplicableFrom { get; set; }
        public DateTime ApplicableTo { get; set; }
        public DateTime ProcessedTill { get; set; }
        public int BillingType { get; set; }
        public int Frequency { get; set; }
        public string TextBillingType { get; set; }
        public string TextFrequency { get; set; }
        public DateTime NextDate { get; set; }
    }
}
