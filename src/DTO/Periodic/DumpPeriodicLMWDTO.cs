/*
 * Defines two flat auto-property rows. DumpPeriodicLMWDTO holds an employee's period dates, pay
 * period, periodic id, version and WORKOUID, and DumpPeriodicLMWAddonDTO pairs an add-on field
 * name with a deduction amount for an employee. EMPLOYEEID is the only field that both rows share.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.Periodic
{
    public class DumpPeriodicLMWDTO
    {
        public int EMPLOYEEID { get; set; }

        public DateTime PERIODFROMDATE { get; set; }
        public DateTime PERIODTODATE { get; set; }
        public int PAYPERIODID { get; set; }
        public string EMPLOYEECODE { get; set; }
        public int PERIODICID { get; set; }
        public int VERSION { get; set; }
        public int WORKOUID { get; set; }
    }

    public class DumpPeriodicLMWAddonDTO
    {
        public int EMPLOYEEID { get; set; }
        public string ADDONFIELDNAME { get; set; }
        public decimal DEDUCTIONAMOUNT { get; set; }
    }
}
