/*
 * Declares pay revision data access: detail delete, two update variants returning int,
 * multi-record and field-based queries, an arrear check over a list of revisions, employee
 * picklists, a delete check and two reports. GetPayRevision takes the framework's
 * IGenericLazyLoadingFrameDAL as a parameter, so callers supply that dependency per call.
 */
using System;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.PayrollDAL.DTO.PayRevision;


using System.Collections.Generic;

namespace Evrenia.PayrollDAL.CustomeCode.PayRevisionDAL
{
    public interface IPayRevisionDAL
    {  
        string DeletePayRevisionDetails(int PayRevisionId);

        int UpdatePreviousRevision(PayRevisionDTO PayRevisionDTO, LoginDTO LoginDTO);

        

        /// <summary>
        /// Adds a leading Type to the arguments of UpdatePreviousRevision; both return an int.
        /// </summary>
        int UpdatePreviousRevisionNew(

            int Type,
            PayRevisionDTO PayRevisionDTO,
       LoginDTO LoginDTO);

        /// <summary>
        /// Returns Poco entities rather than DTOs, unlike the other queries here.
        /// </summary>
        IList<Evrenia.PayrollDAL.Poco.PayRevision> GetPayRevisionMultiple(
         CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);

        IList<Form3ADTO> GetForm3AReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);

        List<PayRevisionDTO> GetPayRevision(string FieldName,
          int FieldId,
          int Nature,
          LoginDTO LoginDTO,
          Evrenia.FrameworkDAL.CustomCode.GenericClass.IGenericLazyLoadingFrameDAL GenricLazyDal);

        /// <summary>
        /// Takes a list of revision DTOs and returns a list of the same type.
        /// </summary>
        List<PayRevisionDTO> ArrearCalculationCheck(
          List<PayRevisionDTO> PayRevisionDTO,
           LoginDTO LoginDTO
          );

        List<TempPayRevisionDTO> PayRevisionSelectListEmployee(
            CriteriaDTO CriteriaDTO, 
            LoginDTO LoginDTO);

        List<TempPayRevisionDTO> PayRevisionSelectListFixedEmployee(
           CriteriaDTO CriteriaDTO,
           LoginDTO LoginDTO);

        /// <summary>
        /// Returns an int rather than a bool, so callers must interpret the value themselves.
        /// </summary>
        int CheckPayRevisionDelete(int PayRevisionId , LoginDTO LoginDTO);

        IList<DeductionDetailAndSummryReportDTO> GetDeductionDetailAndSummaryReport(int Type, int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);
    }
}
