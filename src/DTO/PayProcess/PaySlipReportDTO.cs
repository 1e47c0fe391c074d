/*
 * Gathers everything a pay slip or settlement report reads into one object: decimal totals,
 * amounts in words, a PayProcessReport, an address, and detail lists for pay configuration, leave,
 * advances, settlement additions and subtractions, other settlement details, leave status and
 * daily attendance. Every value is a public property over a private field. Each setter replaces
 * the stored reference rather than merging into it. Callers fill the object and report code reads
 * it, and the class itself holds no logic.
 */
using System.Collections.Generic;
using Evrenia.FrameworkDAL.DTO.Address;
using Evrenia.PayrollDAL.Poco.Reporting;

namespace Evrenia.PayrollDAL.DTO.PayProcess
{
    public class PaySlipReportDTO
    {
        /// <summary>
        /// Numeric fields start at 0 and the two in-words strings at null. Nothing keeps
        /// TotalNetSalary equal to TotalEarnings minus TotalDeductions, and nothing keeps the words
        /// in step with the numbers.
        /// </summary>
        private decimal totalearnings = 0;
        private decimal totaldeductions = 0;
        private decimal totalnetsalary = 0;
        private string totalnetsalaryinwords;
        /// <summary>
        /// SettlementReportType is a plain int that defaults to 0, and no values are defined or
        /// checked here.
        /// </summary>
        private int settlementreporttype = 0;
        private decimal totalamount = 0;
        private decimal payadditionval = 0;
        private decimal paydeductionval = 0;
        private decimal addition = 0;
        private decimal deduction = 0;
        private decimal leaveamount = 0;
        private decimal bonusamount = 0;
        private decimal gratuityamount = 0;
        private string finalamountinwords;
        private PayProcessReport payprocessreport = null;
        /// <summary>
        /// These three IList fields and LeaveStatusDTOs have no initializer and stay null until
        /// assigned, so consumers must null-check them before iterating.
        /// </summary>
        private IList<EmployeePayConfigurationDetailReportDTO> employeepayconfigurationdetailreportdtos;
        private IList<EmployeeLeaveDetailReportDTO> employeeleavedetailreportdtos;
        private IList<EmployeeAdvanceDetailReportDTO> employeeadvancedetailreportdtos;
        private AddressDTO addressdto = null;
        /// <summary>
        /// The settlement lists, the address and the PayProcessReport are explicitly null by
        /// default.
        /// </summary>
        private List<SettlementDTO> addsettlementdtos = null;
        private List<SettlementDTO> subsettlementdtos = null;
        private List<SettlementRelatedOtherDetailsDTO> settlementrelatedotherdetailsdtos = null;
        /// <summary>
        /// Unlike every other collection here, the daily attendance list starts as an empty List,
        /// so it can be read and added to without first being assigned. Assigning null through the
        /// setter removes that guarantee.
        /// </summary>
        private List<Evrenia.PayrollDAL.DTO.DailyAttendance.DailyAttendanceReportDTO> dailyattendancereportdtos = new List<Evrenia.PayrollDAL.DTO.DailyAttendance.DailyAttendanceReportDTO>();
        /// <summary>
        /// Totalcount is an independent int and is not derived from the Count of any list.
        /// </summary>
        private int totalcount = 0;
        private IList<LeaveStatusDTO> leavestatusdtos;

        public decimal TotalEarnings { get => totalearnings; set => totalearnings = value; }
        public decimal TotalDeductions { get => totaldeductions; set => totaldeductions = value; }
        public decimal TotalNetSalary { get => totalnetsalary; set => totalnetsalary = value; }
        public string TotalNetSalaryInWords { get => totalnetsalaryinwords; set => totalnetsalaryinwords = value; }
        public int SettlementReportType { get => settlementreporttype; set => settlementreporttype = value; }
        public decimal TotalAmount { get => totalamount; set => totalamount = value; }
        public decimal PayAdditionVal { get => payadditionval; set => payadditionval = value; }
        public decimal PayDeductionVal { get => paydeductionval; set => paydeductionval = value; }
        public decimal Addition { get => addition; set => addition = value; }
        public decimal Deduction { get => deduction; set => deduction = value; }
        public decimal LeaveAmount { get => leaveamount; set => leaveamount = value; }
        public decimal BonusAmount { get => bonusamount; set => bonusamount = value; }
        public decimal GratuityAmount { get => gratuityamount; set => gratuityamount = value; }
        public string FinalAmountinWords { get => finalamountinwords; set => finalamountinwords = value; }
        public PayProcessReport PayprocessReport { get => payprocessreport; set => payprocessreport = value; }
        public IList<EmployeePayConfigurationDetailReportDTO> EmployeePayconfigurationDetailReportDTOs { get => employeepayconfigurationdetailreportdtos; set => employeepayconfigurationdetailreportdtos = value; }
        public IList<EmployeeLeaveDetailReportDTO> EmployeeLeaveDetailReportDTOs { get => employeeleavedetailreportdtos; set => employeeleavedetailreportdtos = value; }
        public IList<EmployeeAdvanceDetailReportDTO> EmployeeAdvanceDetailReportDTOs { get => employeeadvancedetailreportdtos; set => employeeadvancedetailreportdtos = value; }
        public AddressDTO AddressDTO { get => addressdto; set => addressdto = value; }
        public List<SettlementDTO> AddSettlementDTOs { get => addsettlementdtos; set => addsettlementdtos = value; }
        public List<SettlementDTO> SubSettlementDTOs { get => subsettlementdtos; set => subsettlementdtos = value; }
        public List<SettlementRelatedOtherDetailsDTO> SettlementRelatedOtherDetailsDTOs { get => settlementrelatedotherdetailsdtos; set => settlementrelatedotherdetailsdtos = value; }
        public IList<LeaveStatusDTO> LeaveStatusDTOs { get => leavestatusdtos; set => leavestatusdtos = value; }
        public int Totalcount { get => totalcount; set => totalcount = value; }
        public List<Evrenia.PayrollDAL.DTO.DailyAttendance.DailyAttendanceReportDTO> DailyAttendanceReportDTOs { get => dailyattendancereportdtos; set => dailyattendancereportdtos = value; }
    }
}
