/*
 * Builds T-SQL delete batches for a pay configuration without running them, keyed by an integer
 * id. One batch clears only the detail and addon child rows. The other also removes the
 * MPAYCONFIGURATION row itself.
 */
using System;

using Evrenia.FrameworkDAL;
using Evrenia.FrameworkDAL.DTO;
using Evrenia.FrameworkDAL.DTO.Event;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;

using Evrenia.PayrollDAL.DTO.PayProcess;

namespace Evrenia.PayrollDAL.CustomeCode.PayConfiguration
{
    public class PayConfigurationDAL : IPayConfigurationDAL
    {
        #region Conditional
        /// <summary>
        /// Deletes the detail rows and then the addon rows, leaving the MPAYCONFIGURATION row in
        /// place. The id is written as a quoted literal, so id 5 yields WHERE PAYCONFIGURATIONID=
        /// '5'.
        /// </summary>
        public string DeletePayConfigurationDetails(int PayConfigurationId)
        {
            try
            {
                string strQuery = " DELETE FROM MPAYCONFIGURATIONDETAIL WHERE PAYCONFIGURATIONID= '" + PayConfigurationId + "'";
                strQuery = strQuery + "DELETE  FROM MPAYCONFIGURATIONADDON WHERE PAYCONFIGURATIONID ='" + PayConfigurationId + "' ";
                return strQuery;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion


        /// <summary>
        /// Deletes addon rows, then detail rows, then the MPAYCONFIGURATION row, so both child
        /// tables are emptied before the parent row goes.
        /// </summary>
        public string DeletePayConfigurationDetail(int PayConfigurationId)
        {
            try
            {
                string strQuery = "DELETE  FROM MPAYCONFIGURATIONADDON WHERE PAYCONFIGURATIONID ='" + PayConfigurationId + "' ";
                strQuery = strQuery + "DELETE  FROM MPAYCONFIGURATIONDETAIL WHERE PAYCONFIGURATIONID ='" + PayConfigurationId + "' ";
                strQuery = strQuery + "DELETE  FROM MPAYCONFIGURATION WHERE PAYCONFIGURATIONID ='" + PayConfigurationId + "' ";
                return strQuery;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
