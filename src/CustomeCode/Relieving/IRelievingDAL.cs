/*
 * Declares relieving data access: detail delete, an employee status update, settlement lookup, a
 * paged picklist, a clearance report and a printing report returned as one string.
 */
using System;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.PayrollDAL.DTO.Relieving;
using System.Collections.Generic;

namespace Evrenia.PayrollDAL.CustomeCode.Relieving
{
    public interface IRelievingDAL
    {
        string DeleteRelievingDetails(int RelievingId);
        /// <summary>
        /// Takes the relieving date as a DateTime and the generic lazy-loading DAL as an argument,
        /// and reports success as a bool.
        /// </summary>
        bool UpdateEmployeeRelievingStatus(int EmployeeId, DateTime DateforReliving, LoginDTO LoginDTO, Evrenia.FrameworkDAL.CustomCode.GenericClass.IGenericLazyLoadingFrameDAL GenericDal);
        /// <summary>
        /// Takes a relieving id together with criteria and login, returning settlement rows.
        /// </summary>
        List<RelievingSettlementDTO> GetRelievingSettlement(int ReleivingId, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);
        IEnumerable<RelievingPicklistDTO> GetSelectListRelieving(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);
        List<EmployeeClearenceReportDTO> GetEmployeeClearenceReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);
        string GetRelievingPrintingReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);
    }
}
