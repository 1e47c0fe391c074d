/*
 * Declares pay-process data access: salary, payout, bank, reconciliation and addition or deduction
 * reports, pay slip and settlement output, gratuity, bonus, leave and full-and-final registers,
 * and several undo operations. Most reports share the paging pair, criteria and login, with an
 * optional count flag defaulting to false, named Count or IsCount. The undo calls return lists of
 * UndoPayPeriodDTO instead of a status, and the pay slip report returns a single string.
 */
using System;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.PayrollDAL.DTO.PayProcess;
using System.Collections.Generic;

namespace Evrenia.PayrollDAL.CustomeCode.PayProcess
{
    public interface IPayProcessDAL
    {               
        List<CostCenterwiseNetSalaryDTO> GetCostCenterNetSalaryReport(
            int FirstNumber,
            int MaxResult,
            CriteriaDTO CriteriaDTO, 
            LoginDTO LoginDTO, bool Count = false);


        List<PayoutDTO> GetCashAndBankStatementReport(
            int FirstNumber, 
            int MaxResult, 
            CriteriaDTO CriteriaDTO, 
            LoginDTO LoginDTO, bool Count = false);


        /// <summary>
        /// Identifies the period and configuration by id plus a string NewId; results come back as
        /// UndoPayPeriodDTO rows.
        /// </summary>
        List<UndoPayPeriodDTO> UndoPayPeriod(int PayPeriodId, int PayConfigId, string NewId, LoginDTO LoginDTO);

        List<PayProcessNewDTO> SalaryAbstractEmployeeWise(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);

        List<PayProcessNewDTO> SalaryAbstractSummary(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);


        /// <summary>
        /// Returns one string rather than DTO rows; Type defaults to 0 and Count to false, so a
        /// call passing only the first four arguments uses both defaults.
        /// </summary>
        string GetPaySlipReport(int FirstNumber, 
            int MaxResult, 
            CriteriaDTO CriteriaDTO, 
            LoginDTO LoginDTO, bool Count = false,int Type = 0);

        /// <summary>
        /// Takes a PeriodDate as well as the pay period id, configuration id and NewId, whereas
        /// UndoPayPeriod takes only the ids and NewId.
        /// </summary>
        List<UndoPayPeriodDTO> UndoPayProcess(DateTime PeriodDate, int PayperiodId,  int PayConfigId, string NewId, LoginDTO LoginDTO);

        /// <summary>
        /// Takes an EmployeeId in place of the string NewId that UndoPayPeriod takes.
        /// </summary>
        List<UndoPayPeriodDTO> UndoPayPeriodForBeforePayprocessediting(int PayPeriodId, int PayConfigId, int EmployeeId, LoginDTO LoginDTO);
        /// <summary>
        /// Has the same parameters and return type as UndoPayProcess.
        /// </summary>
        List<UndoPayPeriodDTO> UndoPayProcessForBeforePayprocessediting(DateTime PeriodDate, int PayPeriodId, int PayConfigId, string NewId, LoginDTO LoginDTO);

        /// <summary>
        /// This block of registers names its offset FromNumber and its flag IsCount, and each
        /// returns IList rather than List.
        /// </summary>
        IList<EmployeeGratuityDTO> GetGratuityDetails(int FromNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool IsCount = false);

        IList<EmployeeServiceBreakupDetailsDTO> GetServiceBreakUpDetails(int FromNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool IsCount = false);

        IList<EmployeeBonusDTO> GetBonusDetails(int FromNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool IsCount = false);

        /// <summary>
        /// Adds a leading Type parameter with no default, so it must always be passed.
        /// </summary>
        IList<EmployeeLeaveBasedSalaryDTO> GetBalanceLeaveDetails(int Type, int FromNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool IsCount = false);

        IList<FullAndFinalRegisterDTO> GetFullAndFinalRegister(int FromNumber,int MaxResult,CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool IsCount = false);

        /// <summary>
        /// Returns PaySlipReportDTO rows, while GetPaySlipReport returns a single string.
        /// </summary>
        List<PaySlipReportDTO> GetSettlementSheetForIndividual(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);

        /// <summary>
        /// The bank upload, reconciliation, picklist, detail and amount queries below share one
        /// parameter shape and each return a List.
        /// </summary>
        List<EmployeeBankUploadingReportDTO> GETEmployeeBankUploadingReport(
            int FirstNumber,
            int MaxResult,
            CriteriaDTO CriteriaDTO,
            LoginDTO LoginDTO, bool Count = false);

        List<SalaryReconcillationReportDTO> GETSalaryReconcillationReport(
            int FirstNumber,
            int MaxResult,
            CriteriaDTO CriteriaDTO,
            LoginDTO LoginDTO, bool Count = false);

        List<CrewSalaryReconcillationReportDTO> GETCrewReconcillationReport(
            int FirstNumber,
            int MaxResult,
            CriteriaDTO CriteriaDTO,
            LoginDTO LoginDTO, bool Count = false);

        List<AdditionDeductionPicklistDTO> GetAdditionDeductionPicklist(
            int FirstNumber,
            int MaxResult,
            CriteriaDTO CriteriaDTO,
            LoginDTO LoginDTO, bool Count = false);

        List<TAdditionDeductionDetailReportDTO> GetTAdditionDeductionDetailReport(
            int FirstNumber,
            int MaxResult,
            CriteriaDTO CriteriaDTO,
            LoginDTO LoginDTO, bool Count = false);

        List<EmployeeAmountDTO> GetEmployeeAmount(
            int FirstNumber,
            int MaxResult,
            CriteriaDTO CriteriaDTO,
            LoginDTO LoginDTO, bool Count = false);
    }
}
