using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.PayrollDAL.DTO.Declaration;
using System.Collections.Generic;

namespace Evrenia.PayrollDAL.CustomeCode.Declaration
{
    /// <summary>
    /// Interface layer - declares methods for custom code
    /// </summary>
    public interface IDeclarationDAL
    {
        /// <summary>
        /// Returns the declaration view as a string, paged by FirstNumber and MaxResult.
        /// </summary>
        string GetDeclrationView(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);
        /// <summary>
        /// Type picks the report variant, and Count defaults to false, which returns rows.
        /// </summary>
        List<DeclarationReportDTO> GetDeclarationReport(int Type, int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);
    }
    /// <summary>
    /// Interface layer ends - declares methods for custom code
    /// </summary>
}
