/*
 * Describes one service rule version row with party, period, rate and status details. Its extra
 * code/value pairs are held as a list of MINMAXADDON objects, the second class in this file. Both
 * classes only store what they are given.
 */
using System;
using System.Collections.Generic;
using Evrenia.DevadminDAL.DTO.Base;

namespace Evrenia.PayrollDAL.DTO.ServiceRule
{
    public class MINMAXRateReportDTO : ReportPaginationDTO
    {
        private int serviceruleversionid;
        private string servicerulecode;
        private string servicerulename;
        private string partycode;
        private string partyname;
        private string partyshortname;
        private string remarks;
        private int serviceruleversion;
        private DateTime effectivefrom;
        private DateTime effectiveto;
        /// <summary>
        /// BillRate is decimal here, whereas ServiceRuleVersionDTO keeps its bill rate as double,
        /// so moving a rate between them needs an explicit conversion.
        /// </summary>
        private decimal billrate;
        private string currencycode;
        /// <summary>
        /// NoofPeriods is int, while ServiceRuleVersionDTO.NoOfPeriods is long, so copying from
        /// there needs an explicit cast that loses values above int.MaxValue.
        /// </summary>
        private int noofperiods;
        /// <summary>
        /// UOM is int, while the version DTO's rate UOM is byte. A byte widens to int implicitly,
        /// but going back needs a cast.
        /// </summary>
        private int uom;
        private decimal dutyhours;
        private string rolename;
        private int status;
        /// <summary>
        /// Has no initializer, so MINMAXADDONArray is null until a list is assigned and must be
        /// checked before it is iterated.
        /// </summary>
        private List<MINMAXADDON> minmaxaddonarray;

        public int ServiceRuleVersionId { get => serviceruleversionid; set => serviceruleversionid = value; }
        public string ServiceRuleCode { get => servicerulecode; set => servicerulecode = value; }
        public string ServiceRuleName { get => servicerulename; set => servicerulename = value; }
        public string PartyCode { get => partycode; set => partycode = value; }
        public string PartyName { get => partyname; set => partyname = value; }
        public string PartyShortName { get => partyshortname; set => partyshortname = value; }
        public int ServiceRuleVersion { get => serviceruleversion; set => serviceruleversion = value; }
        public DateTime EffectiveFrom { get => effectivefrom; set => effectivefrom = value; }
        public DateTime EffectiveTo { get => effectiveto; set => effectiveto = value; }
        public string Remarks { get => remarks; set => remarks = value; }
        public decimal BillRate { get => billrate; set => billrate = value; }
        public string CurrencyCode { get => currencycode; set => currencycode = value; }
        public int NoofPeriods { get => noofperiods; set => noofperiods = value; }
        public int UOM { get => uom; set => uom = value; }
        public decimal DutyHours { get => dutyhours; set => dutyhours = value; }
        public string RoleName { get => rolename; set => rolename = value; }
        public int Status { get => status; set => status = value; }
        public List<MINMAXADDON> MINMAXADDONArray { get => minmaxaddonarray; set => minmaxaddonarray = value; }
    }

    public class MINMAXADDON
    {
        /// <summary>
        /// Both code and value are strings, so a numeric value has to be parsed by whoever reads
        /// it.
        /// </summary>
        private string fieldcode;
        private string fieldvalue;

        public string FieldCode { get => fieldcode; set => fieldcode = value; }
        public string FieldValue { get => fieldvalue; set => fieldvalue = value; }
    }
}
