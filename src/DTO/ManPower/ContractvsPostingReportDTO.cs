/*
 * Holds one contract line set against its postings, as plain get/set pairs over private fields
 * with no logic. Party, branch and item appear both as ids and as codes, names and short names, so
 * a row can be shown without further lookups. Billing type and frequency are kept as int codes
 * beside their texts. A filter can compare the codes while the report prints the texts.
 */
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
        int documentid;
        string documentnumber;
        DateTime documentdate;
        int partyid;
        string partycode;
        string partyname;
        string partyshortname;
        string partybranchcode;
        string partybranchname;
        string partybranchshortname;
        int slno;
        int itemid;
        int skuid;
        string itemcode;
        string itemname;
        string itemdescription;
        /// <summary>
        /// Quantity and Relivers are decimals, while Posted is an int count. With one reliever per
        /// six posts, Quantity 12 goes with Relivers 2, so 14 posts stand against Posted. The class
        /// only stores these figures and computes none of them.
        /// </summary>
        decimal quantity;
        decimal relivers;
        int posted;
        /// <summary>
        /// CalculatedDays, PaidDays and Shortage are stored values. Nothing here derives Shortage
        /// from the other two or from the post counts.
        /// </summary>
        decimal calculateddays;
        decimal paiddays;
        decimal shortage;
        decimal rate;
        decimal ratefc;
        /// <summary>
        /// CurrencyId is an id only, whereas ContractDetailRegisterDTO carries its currency as a
        /// string.
        /// </summary>
        int currencyid;
        string remarks;
        DateTime applicablefrom;
        DateTime applicableto;
        DateTime processedtill;
        /// <summary>
        /// These int codes pair with TextBillingType and TextFrequency below. Setting one does not
        /// update the other, so a row filled by hand needs both.
        /// </summary>
        int billingtype;
        int frequency;
        string textbillingtype;
        string textfrequency;
        DateTime nextdate;

        public int DocumentId { get { return documentid; } set { documentid = value; } }
        public string DocumentNumber { get { return documentnumber; } set { documentnumber = value; } }
        public DateTime DocumentDate { get { return documentdate; } set { documentdate = value; } }
        public int PartyId { get { return partyid; } set { partyid = value; } }
        public string PartyCode { get { return partycode; } set { partycode = value; } }
        public string PartyName { get { return partyname; } set { partyname = value; } }
        public string PartyShortName { get { return partyshortname; } set { partyshortname = value; } }
        public string PartyBranchCode { get { return partybranchcode; } set { partybranchcode = value; } }
        public string PartyBranchName { get { return partybranchname; } set { partybranchname = value; } }
        public string PartyBranchShortName { get { return partybranchshortname; } set { partybranchshortname = value; } }
        public int SlNo { get { return slno; } set { slno = value; } }
        public int ItemId { get { return itemid; } set { itemid = value; } }
        public int SKUId { get { return skuid; } set { skuid = value; } }
        public string ItemCode { get { return itemcode; } set { itemcode = value; } }
        public string ItemName { get { return itemname; } set { itemname = value; } }
        public string ItemDescription { get { return itemdescription; } set { itemdescription = value; } }
        public decimal Quantity { get { return quantity; } set { quantity = value; } }
        public decimal Relivers { get { return relivers; } set { relivers = value; } }
        public int Posted { get { return posted; } set { posted = value; } }
        public decimal CalculatedDays { get { return calculateddays; } set { calculateddays = value; } }
        public decimal PaidDays { get { return paiddays; } set { paiddays = value; } }
        public decimal Shortage { get { return shortage; } set { shortage = value; } }
        public decimal Rate { get { return rate; } set { rate = value; } }
        public decimal RateFc { get { return ratefc; } set { ratefc = value; } }
        public int CurrencyId { get { return currencyid; } set { currencyid = value; } }
        public string Remarks { get { return remarks; } set { remarks = value; } }
        public DateTime ApplicableFrom { get { return applicablefrom; } set { applicablefrom = value; } }
        public DateTime ApplicableTo { get { return applicableto; } set { applicableto = value; } }
        public DateTime ProcessedTill { get { return processedtill; } set { processedtill = value; } }
        public int BillingType { get { return billingtype; } set { billingtype = value; } }
        public int Frequency { get { return frequency; } set { frequency = value; } }
        public string TextBillingType { get { return textbillingtype; } set { textbillingtype = value; } }
        public string TextFrequency { get { return textfrequency; } set { textfrequency = value; } }
        public DateTime NextDate { get { return nextdate; } set { nextdate = value; } }
    }
}
