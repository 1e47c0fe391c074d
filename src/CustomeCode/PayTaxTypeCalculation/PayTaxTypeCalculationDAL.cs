/*
 * Reads the calculation lines configured for one pay tax type, together with that tax type's code
 * and name. The id is put into the query text through ChangedByNamedParam, and the query then runs
 * without paging on an NHibernate lazy-loading DAL built from the login. Any exception is
 * rethrown.
 */
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.PayrollDAL.DTO.PayTaxTypeCalculation;
using System.Collections.Generic;
using System;

namespace Evrenia.PayrollDAL.CustomeCode.PayTaxTypeCalculation
{
    public class PayTaxTypeCalculationDAL : IPayTaxTypeCalculationDAL
    {
        /// <summary>
        /// Returns every MPAYTAXTYPECALCULATION row whose PAYTAXTYPEID equals the argument. An id
        /// with no calculation rows, or with no matching MPAYTAXTYPE row under the inner join,
        /// gives an empty list.
        /// </summary>
        public List<PayTaxTypeCalculationDTO> GetPayTaxTypeCalculation(int PayTaxTypeId, LoginDTO LoginDTO)
        {
            IGenericLazyLoadingFrameDAL GenericLazyLoadingFrameDAL = null;
            ICommonFunctionFrameDAL ICommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                string Sql = " ";
                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO);
                // The PHASE column is read under the alias PayTaxTypeCalculationType, and SLNO
                // under PayTaxTypeCalculationSlNo.
                Sql = @"select
            a.PAYTAXTYPECALCULATIONID              as PayTaxTypeCalculationId,
            a.CODE                                 as PayTaxTypeCalculationCode,
            a.FIELDNAME                            as PayTaxTypeCalculationFieldName,
            a.FORMULA                              as PayTaxTypeCalculationFormula,
            a.NATURE                               as PayTaxTypeCalculationNature,
            a.PARTICULARS                          as PayTaxTypeCalculationParticulars,
            a.PAYTAXTYPEID                         as PayTaxTypeId,
            a.PERIODFORMULA                        as PayTaxTypeCalculationPeriodFormula,
            a.REMARKS                              as PayTaxTypeCalculationRemarks,
            a.SLNO                                 as PayTaxTypeCalculationSlNo,
            a.PHASE                                 as PayTaxTypeCalculationType,
            b.PAYTAXTYPECODE                       as PayTaxTypeCode,
            b.PAYTAXTYPENAME                       as PayTaxTypeName

            from
            MPAYTAXTYPECALCULATION a,
            MPAYTAXTYPE b
            where
            1=1
            and a.PAYTAXTYPEID=b.PAYTAXTYPEID
            and a.PAYTAXTYPEID=:paytaxtypeid
";

                // ParameterName and ObjectValue pair up by position. The name is written without
                // the colon that precedes it in the SQL.
                string[] ParameterName = { "paytaxtypeid"};
                object[] ObjectValue = { PayTaxTypeId};

                Sql = ICommonFunctionFrameDAL.ChangedByNamedParam(Sql, ParameterName, ObjectValue);
                List<PayTaxTypeCalculationDTO> PayTaxTypeCalculationDTOList = GenericLazyLoadingFrameDAL.ExceuteSelectQuery<PayTaxTypeCalculationDTO>(Sql, LoginDTO, -1, -1);
                return PayTaxTypeCalculationDTOList;
            }
            catch (Exception _exc)
            {
                throw _exc;
            }
            finally
            {
                GenericLazyLoadingFrameDAL = null;
                ICommonFunctionFrameDAL = null;
            }
        }
    }
}
