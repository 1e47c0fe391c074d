/*
 * Declares statutory report queries for ESI, PF, TN Form V, Form P and Form 12BA. Every member
 * shares the same parameter list: FirstNumber, MaxResult, criteria, login, and a Count flag
 * defaulting to false. Each one returns its own DTO list.
 */
using System.Collections.Generic;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.PayrollDAL.DTO.Statutory;

namespace Evrenia.PayrollDAL.CustomeCode.Statutory
{
    public interface IESIPFDAL
    {
        /// <summary>
        /// GetESIReport and GetPfReport both use ESIPFDTO as their row type.
        /// </summary>
        List<ESIPFDTO> GetESIReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);
        List<ESIPFDTO> GetPfReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);
        List<TNFORMVReportDTO> GetTNFORMVReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);
        List<FORMPREPORTDTO> GetFORMPReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);
        List<FORM12BAReportDTO> GetForm12BAReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);
    }
}
