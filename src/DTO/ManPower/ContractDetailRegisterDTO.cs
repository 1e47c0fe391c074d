/*
 * Holds one row of the contract detail register as plain data. Each property reads and writes its
 * own private field, with no computing, checking or converting, so the report shows exactly what
 * was put in. As a ReportPaginationDTO, each row also carries that base type's members beside the
 * contract columns. Nothing here ties the fields together: rates, values, texts and dates are
 * independent and are only as consistent as whatever fills them.
 */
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
        /// <summary>
        /// One backing field per property below, in the same order, and in this class only its
        /// property touches each one. Fields never set keep their type defaults: 0 for int and
        /// decimal, null for string, DateTime.MinValue for dates.
        /// </summary>
        int documentid;
        string documentnumber;
        DateTime documentdate;
        string partycode;
        string partyname;
        string partybranchcode;
        string partybranchname;
        string itemcode;
        string itemname;
        string currency;
        string skucode;
        string skuname;
        decimal quantity;
        decimal ratefc;
        decimal rate;
        decimal itemnetvalue;
        string remarks;
        DateTime processedtill;
        string allocationname;
        string allocationshortname;
        string billingtype;
        string frequency;
        string pricetype;
        string pricefixtype;
        string preposttype;
        string partialperiod;
        DateTime applicablefrom;
        DateTime applicableto;
        DateTime periodfrom;
        DateTime periodto;
        int documentstatus;
        string textdocumentstatus;
        string billvaluedetail;
        DateTime nextdate;

        public int DocumentId { get { return documentid; } set { documentid = value; } }
        public string DocumentNumber { get { return documentnumber; } set { documentnumber = value; } }
        public DateTime DocumentDate { get { return documentdate; } set { documentdate = value; } }
        public string PartyCode { get { return partycode; } set { partycode = value; } }
        public string PartyName { get { return partyname; } set { partyname = value; } }
        public string PartyBranchCode { get { return partybranchcode; } set { partybranchcode = value; } }
        public string PartyBranchName { get { return partybranchname; } set { partybranchname = value; } }
        public string ItemCode { get { return itemcode; } set { itemcode = value; } }
        public string ItemName { get { return itemname; } set { itemname = value; } }
        public string Currency { get { return currency; } set { currency = value; } }
        public string SKUCode { get { return skucode; } set { skucode = value; } }
        public string SKUName { get { return skuname; } set { skuname = value; } }
        public decimal Quantity { get { return quantity; } set { quantity = value; } }
        /// <summary>
        /// RateFc and Rate are two separately stored decimals. Nothing here converts one into the
        /// other or links either of them to Currency.
        /// </summary>
        public decimal RateFc { get { return ratefc; } set { ratefc = value; } }
        public decimal Rate { get { return rate; } set { rate = value; } }
        /// <summary>
        /// ItemNetValue is stored as given, not worked out from Quantity and Rate, so changing
        /// either of those on a row leaves it as it was.
        /// </summary>
        public decimal ItemNetValue { get { return itemnetvalue; } set { itemnetvalue = value; } }
        public string Remarks { get { return remarks; } set { remarks = value; } }
        /// <summary>
        /// ProcessedTill, like every date here, is a non-nullable DateTime, so a contract with no
        /// processing yet can only show DateTime.MinValue or whatever date the source supplied.
        /// </summary>
        public DateTime ProcessedTill { get { return processedtill; } set { processedtill = value; } }
        public string AllocationName { get { return allocationname; } set { allocationname = value; } }
        public string AllocationShortName { get { return allocationshortname; } set { allocationshortname = value; } }
        /// <summary>
        /// These six are strings. ContractvsPostingReportDTO keeps BillingType and Frequency as int
        /// codes with separate text properties, so values can't be copied between the two types
        /// without a code-to-text lookup.
        /// </summary>
        public string BillingType { get { return billingtype; } set { billingtype = value; } }
        public string Frequency { get { return frequency; } set { frequency = value; } }
        public string PriceType { get { return pricetype; } set { pricetype = value; } }
        public string PriceFixType { get { return pricefixtype; } set { pricefixtype = value; } }
        public string PrePostType { get { return preposttype; } set { preposttype = value; } }
        public string PartialPeriod { get { return partialperiod; } set { partialperiod = value; } }
        /// <summary>
        /// The applicable range and the period range are two independent pairs, and no check here
        /// keeps a From at or before its To.
        /// </summary>
        public DateTime ApplicableFrom { get { return applicablefrom; } set { applicablefrom = value; } }
        public DateTime ApplicableTo { get { return applicableto; } set { applicableto = value; } }
        public DateTime PeriodFrom { get { return periodfrom; } set { periodfrom = value; } }
        public DateTime PeriodTo { get { return periodto; } set { periodto = value; } }
        public int DocumentStatus { get { return documentstatus; } set { documentstatus = value; } }
        public string TextDocumentStatus { get { return textdocumentstatus; } set { textdocumentstatus = value; } }
        public string BillValueDetail { get { return billvaluedetail; } set { billvaluedetail = value; } }
        public DateTime NextDate { get { return nextdate; } set { nextdate = value; } }
    }
}
