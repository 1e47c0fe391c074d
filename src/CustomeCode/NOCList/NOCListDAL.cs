/*
 * Builds, without running it, SQL text that deletes every detail row of one NOC list, returning it
 * for a caller to execute.
 */
using System;
using System.Data.SqlClient;
using Evrenia.FrameworkDAL;
using Evrenia.PayrollDAL;
using Evrenia.FrameworkBLL;

namespace Evrenia.PayrollDAL.CustomeCode.NOCList
{
    public class NOCListDAL : INOCListDAL
    {
        #region INOCListDAL Members


        public string DeleteNOCListDetails(int NOCListId)
        {
            try
            {
                // The id is embedded as a quoted literal, so 42 yields NOCLISTID= '42'.
                string strQuery = " DELETE FROM MNOCLISTDETAIL WHERE NOCLISTID= '" + NOCListId.ToString() + "'";
                return strQuery;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
    }
}
