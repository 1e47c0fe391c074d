/*
 * Builds, without running it, the SQL text that deletes every MGRATUITYGROUPDETAIL row of one
 * gratuity group.
 */
using System;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.GenericClassDAL;

namespace Evrenia.PayrollDAL.CustomeCode.GratuityGroup
{
    public class GratuityGroupDAL : IGratuityGroupDAL
    {
        public string DeleteGratuityGroupDetail(int GratuityGroupId)
        {
            try
            {
                // The int id goes inside quotes, so id 7 gives GRATUITYGROUPID='7'; the caller
                // must execute the returned text.
                string Sql = "DELETE FROM MGRATUITYGROUPDETAIL WHERE 1=1 AND GRATUITYGROUPID='" + GratuityGroupId.ToString() + "'";
                return Sql;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }
    }
}
