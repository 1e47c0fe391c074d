/*
 * Builds the employee detail form report string by passing every argument unchanged to
 * GetEmployeesDetailFormReportNewForHandlingAddon, including the optional Count flag that defaults
 * to false, and returning its result; any exception from that call is rethrown.
 */
using System;
using Evrenia.FrameworkBLL.FileUplaod.Alfresco;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;

namespace Evrenia.PayrollDAL.CustomeCode.Employee
{
    public partial class EmployeeDAL : IEmployeeDAL{
        
        /// <summary>
        /// None of the parameters is read here, so their meaning and valid ranges are set by the
        /// method they are forwarded to.
        /// </summary>
        public string GetEmployeesDetailFormReport(int Type, int FirstNumber, int MaxResult
            , CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false)
        {
            IGenericLazyLoadingFrameDAL LazyLoadingFrameDAL = null;
            ICommonFunctionFrameDAL commonFunctionFrameDAL = new CommonFunctionFrameDAL();
            IAlfrescoFileUpload alfrescoFileUpload = new AlfrescoFileUpload();
            try{
                var EmployeesDetailFormReportData = GetEmployeesDetailFormReportNewForHandlingAddon(Type, FirstNumber, MaxResult, CriteriaDTO, LoginDTO, Count);
                return EmployeesDetailFormReportData;
            }catch (Exception ex){
                if (LazyLoadingFrameDAL != null) LazyLoadingFrameDAL.Rollback();
                throw ex;
            }
        }
    }
}
