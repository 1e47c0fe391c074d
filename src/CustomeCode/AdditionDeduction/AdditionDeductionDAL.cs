/*
 * Runs a select that lists addition/deduction fields as AddOnFieldDTO rows.
 * GetAdditionDeductionFields builds the base query and passes it through
 * ApplyGetAdditionDeductionFields twice: once for the caller's criteria and once for the login
 * user's own criteria. It then runs the query in a session that is committed on success and rolled
 * back on any exception. The only criteria field given a column is PayIds, which filters on the
 * individual pay configuration ids split out of each record.
 */
using System;
using System.Collections.Generic;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.FrameworkDAL.DTO.AddOnField;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Event;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.PayrollDAL.DTO.AdditionDeduction;

namespace Evrenia.PayrollDAL.CustomeCode.AdditionDeduction
{
    public class AdditionDeductionDAL : IAdditionDeductionDAL
    {
        #region DAL Methods
        /// <summary>
        /// This method is used to get the list for addition deduction fields
        /// </summary>
        /// <param name="CriteriaDTO">CriteriaDTO as object</param>
        /// <param name="LoginDTO">LoginDTO as object</param>
        /// <returns></returns>
        public List<AddOnFieldDTO> GetAdditionDeductionFields(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            IGenericLazyLoadingFrameDAL IGnhibernate = null;
            ICommonFunctionFrameDAL _ICommonFunction = new CommonFunctionFrameDAL();
            try
            {
                string sql = "";
                IGnhibernate = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                // comma2row turns each row's comma-separated PAYCONFIGURATIONIDS into one row per
                // id, exposed as b.data, so a record listing three ids appears three times.
                // DISTINCT collapses those copies because no b column is selected. FIELDDATATYPE
                // is remapped as follows: 0 becomes 3, 1 stays 1, 2 becomes 6, and anything else,
                // including NULL, becomes 5. Only NATURE values 2, 3 and 4 are listed.
                sql = @"SELECT 
             DISTINCT MAD.FIELDCODE AS EntityCode,
             MAD.OPERATIONTYPE AS OperationType,
             MAD.FIELDNAME AS AddOnFieldFieldName,
             CAST(CASE WHEN MAD.FIELDDATATYPE=0 THEN 3 
             WHEN MAD.FIELDDATATYPE=1 THEN 1 
             WHEN MAD.FIELDDATATYPE=2 THEN 6 
             ELSE 5 END as TINYINT) AS AddOnFieldDataType,
             MAD.REMARKS AS AddOnFieldRemarks,
             MAD.LOVTYPEID AS LovTypeId 
             FROM 
             MADDITIONDEDUCTION MAD cross apply (select * from comma2row (MAD.PAYCONFIGURATIONIDS)) b
             WHERE
             1=1
             AND MAD.NATURE IN (2,3,4)
";

                sql = ApplyGetAdditionDeductionFields(sql, CriteriaDTO, LoginDTO);
                // UserCriteriaDTO may be null; in that case ApplyGetAdditionDeductionFields
                // returns the query unchanged.
                sql = ApplyGetAdditionDeductionFields(sql, LoginDTO.UserCriteriaDTO, LoginDTO);
                var result = IGnhibernate.ExceuteSelectQuery<AddOnFieldDTO>(sql, LoginDTO, -1, -1, null);
                IGnhibernate.Commit();
                return result;
            }
            catch (Exception ex)
            {
                // The session is still null if its constructor threw, so rollback is attempted
                // only once it exists.
                if (IGnhibernate != null)
                {
                    IGnhibernate.Rollback();
                }
                throw ex;
            }
            finally
            {
                IGnhibernate = null;
                _ICommonFunction = null;
            }

        }

        /// <summary>
        /// This method is used to get the filtered data from the main query based on the Criteria
        /// </summary>
        /// <param name="sql">Query</param>
        /// <param name="CriteriaDTO">CriteriaDTO object</param>
        /// <param name="LoginDTO">LoginDTO object</param>
        /// <returns>FilterQuery</returns>
        public string ApplyGetAdditionDeductionFields(string sql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFuntion = new CommonFunctionFrameDAL();
            try
            {
                // With null criteria the query is returned as it came in, which lets callers pass
                // LoginDTO.UserCriteriaDTO without checking it first.
                if (CriteriaDTO != null)
                {
                    // PayIds maps to b.data, the single pay configuration id produced by the cross
                    // apply, rather than to the comma-separated column itself.
                    String[,] FeildDBFeildDetails = { 
                        {  "PayIds", "b.data"}
                    };

                    sql = CommonFuntion.ApplyCriteria(sql, FeildDBFeildDetails, CriteriaDTO, LoginDTO);

                }
                return sql;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                CommonFuntion = null;
            }
        }
        #endregion

    }
}
