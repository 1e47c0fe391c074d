/*
 * Declares tax type data access: three loads for tax type details, employee tax and periodic
 * employee tax, each taking criteria and login, plus a delete by id reporting a bool and two
 * reports.
 */
using System;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.PayrollDAL.DTO.PayTaxType;
using Evrenia.PayrollDAL.DTO.PayTaxEmployee;
using Evrenia.PayrollDAL.DTO.PayTaxEmployeePeriodic;

using System.Collections.Generic;

namespace Evrenia.PayrollDAL.CustomeCode.PayTaxType
{
    public interface IPayTaxTypeDAL
    {  
        List<PayTaxTypeLoadDTO> LoadPayTaxTypeDetails(
            CriteriaDTO CriteriaDTO, 
            LoginDTO LoginDTO);

        List<PayTaxEmployeeLoadDTO> LoadPayTaxEmployee(
            CriteriaDTO CriteriaDTO,
            LoginDTO LoginDTO);

        List<PayTaxEmployeePeriodicLoadDTO> LoadPayTaxEmployeePeriodic(
            CriteriaDTO CriteriaDTO,
            LoginDTO LoginDTO);

        bool DeletePayTaxTypeDetail(int PayTaxTypeId, LoginDTO LoginDTO);

        /// <summary>
        /// Type has no default and must be passed, while Count defaults to false.
        /// </summary>
        List<PayTaxTypeReportDTO> GetPayTaxTypeReports(int Type, int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);

        /// <summary>
        /// Returns one string rather than report rows.
        /// </summary>
        string GetPeriodWiseSalaryDetailReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);

    }
}
