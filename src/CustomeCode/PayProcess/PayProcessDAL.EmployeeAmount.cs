/*
 * Lists each employee's value for one addition/deduction field, and its formula-computed
 * counterpart, from processed payroll; or it counts those rows. Field, period and unit ids are
 * read from the criteria and reduced to integer lists. They are then substituted as named
 * parameters into a batch that builds and runs dynamic SQL. Three statements then run on one
 * lazy-loading session: create an empty #temp, fill it, then read it. A #temp table lives only in
 * the session that made it, so these steps must share that session. The session commits after the
 * read and rolls back on any failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;

using Evrenia.FrameworkDAL;
using Evrenia.FrameworkDAL.DTO;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.DTO.Event;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;

using Evrenia.PayrollDAL.DTO.PayProcess;


namespace Evrenia.PayrollDAL.CustomeCode.PayProcess
{
    public partial class PayProcessDAL : IPayProcessDAL
    {
        /// <summary>
        /// When Count is true, FirstNumber and MaxResult are ignored. The result is then a single
        /// DTO whose NumberOfRecords holds the row count.
        /// </summary>
        public List<EmployeeAmountDTO> GetEmployeeAmount(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false)
        {
            ICommonFunctionFrameDAL objCommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            IGenericLazyLoadingFrameDAL GenericLazyLoadingFrameDAL = null;
            try
            {
                string StrSql = "";
                string StrSql1 = "";
                string pstrfieldid = "";
                string pstrperiod = "";
                string pstrou = "";
                string[] parameterNames;
                object[] parameterValues;
                string query = "";

                // A null criteria leaves all three filters empty. Field names match
                // case-insensitively, and a later match overwrites an earlier one.
                if (CriteriaDTO != null)
                {
                    for (int i = 0; i < CriteriaDTO.SectionCriteriaList.Count; i++)
                    {
                        for (int j = 0; j < CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList.Count; j++)
                        {
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "fieldid")
                            {
                                pstrfieldid = System.Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "periodid")
                            {
                                pstrperiod = System.Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "ouid")
                            {
                                pstrou = System.Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                            }
                        }
                    }
                }

                // The false condition 1<>1 copies the column types into #temp with no rows. The
                // literal 99999999999999.9999 has 14 integer and 4 decimal digits, which gives the
                // amount columns decimal(18,4).
                query = @"select EMPLOYEEID,EMPLOYEECODE,EMPLOYEENAME,99999999999999.9999 As Amount, 99999999999999.9999 as ActualAmount into #temp  from MEMPLOYEE where 1<>1
";

                // The field's column code and its formula column are looked up first. A formulaid
                // of -1 makes ActualAmount read the same column as Amount. Otherwise the column is
                // 'F_' plus the trimmed formula code. Rows with a zero field value are excluded.
                StrSql = @"declare @fieldcode   nvarchar(20)
declare @formulacode nvarchar(20)
declare @ssql        nvarchar(2000)
select
 @fieldcode = ltrim(rtrim(a.fieldcode)),
 @formulacode = case when a.formulaid= -1  then a.fieldcode else 'F_'+ltrim(rtrim(b.formulacode)) end
from
 MADDITIONDEDUCTION a,
mformula b
 where
 a.formulaid = b.formulaid
 and a.FieldId in (  ':fieldid') 
set @ssql = 'insert into #temp  select c.EmployeeId,c.EmployeeCode, c.EmployeeName, '
set @ssql =  @ssql + 'b.'+@fieldcode + ' as Amount,'
set @ssql =  @ssql + 'b.'+@formulacode + ' as ActualAmount'
set @ssql =  @ssql + ' from tpayprocess a , tpayprocessaddon b,'
set @ssql =  @ssql + ' memployee c '
set @ssql =  @ssql + ' where a.PAYPROCESSID = b.PAYPROCESSID '
set @ssql =  @ssql + ' and a.EMPLOYEEID = c.EMPLOYEEID '
set @ssql =  @ssql + ' and ' + @fieldcode + ' <> 0'
";
                // The period and unit filters are added only when supplied. Their placeholders sit
                // unquoted inside the dynamic text, so "3, 4" becomes "in ( 3,4 )".
                if (pstrperiod != "")
                {
                    StrSql += "set @ssql =  @ssql + ' and A.payperiodid in ( :periodid  )'\r\n";
                }

                if (pstrou != "")
                {
                    StrSql += "set @ssql =  @ssql + ' and A.ouid  in  ( :ouid ) '\r\n";
                }
                StrSql += "set @ssql =  @ssql + ' order by c.employeecode'\r\n";
                StrSql += "exec (@ssql)\r\n";
                // Names and values pair up by position.
                parameterNames = new string[] { "fieldid", "periodid", "ouid", };
                parameterValues = new object[] { ToEmployeeAmountIdList(pstrfieldid), ToEmployeeAmountIdList(pstrperiod), ToEmployeeAmountIdList(pstrou), };
                StrSql = objCommonFunctionFrameDAL.ChangedByNamedParam(StrSql, parameterNames, parameterValues);
                StrSql1 = @"select  EmployeeId,EmployeeCode,EmployeeName,Amount,ActualAmount from #temp
";
                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO);
                if (!Count)
                {
                    // The order is required: create #temp, fill it, then read the requested page
                    // from it.
                    GenericLazyLoadingFrameDAL.ExceuteQuery(query, LoginDTO);
                    GenericLazyLoadingFrameDAL.ExceuteQuery(StrSql, LoginDTO);
                    List<EmployeeAmountDTO> objEmployeeAmountDTOList = GenericLazyLoadingFrameDAL.ExceuteSelectQuerySameSession<EmployeeAmountDTO>(StrSql1, LoginDTO, FirstNumber, MaxResult);
                    GenericLazyLoadingFrameDAL.Commit();
                    return objEmployeeAmountDTOList;
                }
                else
                {
                    List<EmployeeAmountDTO> objEmployeeAmountDTOList = new List<EmployeeAmountDTO>();
                    EmployeeAmountDTO EmployeeAmountDTO = new EmployeeAmountDTO();
                    GenericLazyLoadingFrameDAL.ExceuteQuery(query, LoginDTO);
                    GenericLazyLoadingFrameDAL.ExceuteQuery(StrSql, LoginDTO);
                    int TotalCountRecords = GenericLazyLoadingFrameDAL.TotalCountSqlSameSession(StrSql1, LoginDTO, true);
                    // An empty result is reported as a count of 1.
                    if (TotalCountRecords == 0)
                    {
                        TotalCountRecords = 1;
                    }
                    EmployeeAmountDTO.NumberOfRecords = TotalCountRecords;
                    objEmployeeAmountDTOList.Add(EmployeeAmountDTO);
                    GenericLazyLoadingFrameDAL.Commit();
                    return objEmployeeAmountDTOList;
                }

            }
            catch (Exception ex)
            {
                // The session is null only if the failure happened before it was created. In that
                // case there is nothing to roll back.
                if (GenericLazyLoadingFrameDAL != null)
                {
                    GenericLazyLoadingFrameDAL.Rollback();
                }
                throw ex;
            }
            finally
            {
                GenericLazyLoadingFrameDAL = null;
            }
        }

        /// <summary>
        /// Whitespace-only or empty input is returned unchanged. Otherwise each comma-separated
        /// piece is trimmed, parsed as a long with invariant culture and reprinted, so " 7 , 08"
        /// becomes "7,8". A non-numeric or empty piece throws FormatException, and an out-of-range
        /// piece throws OverflowException.
        /// </summary>
        private static string ToEmployeeAmountIdList(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return value;
            }
            return string.Join(",", value.Split(',').Select(v => long.Parse(v.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture)));
        }
    }
}
