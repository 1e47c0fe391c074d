/*
 * Holds one pay-process row tied to an employee and a reference document detail: the pay period
 * name and date range, the net salary and the bill value. It declares no constructor, so a new
 * instance starts with zeros, a null name and DateTime.MinValue dates.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.Employee
{
    public class CrewCostPayProcessReportDTO
    {
        private decimal netsalary;
        private string payperiodname;
        private DateTime fromdate;
        private DateTime todate;
        private int referencedocumentdetailid;
        private decimal billvalue;
        private int employeeid;
        public string PayPeriodName { get => payperiodname; set => payperiodname = value; }
        public decimal NetSalary { get => netsalary; set => netsalary = value; }

        public DateTime FromDate { get => fromdate; set => fromdate = value; }

        public DateTime ToDate { get => todate; set => todate = value; }
        public int ReferenceDocumentDetailId { get => referencedocumentdetailid; set => referencedocumentdetailid = value; }
        public decimal BillValue { get => billvalue; set => billvalue = value; }
        public int EmployeeId { get => employeeid; set => employeeid = value; }
        
    }
}
