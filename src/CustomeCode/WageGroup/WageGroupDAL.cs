/*
 * Builds, without executing, the SQL text that deletes a wage group's detail rows and the
 * work-type rows that hang off them.
 */
using System;
using Evrenia.FrameworkDAL.GenericClassDAL;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;

namespace Evrenia.PayrollDAL.CustomeCode.WageGroup
{
    public partial class WageGroupDAL:IWageGroupDAL
    {
        public string DeleteWageGroup(int WageGroupId)
        {
            try
            {
                // Work-type rows are deleted first, because their subquery finds them through
                // MWAGEGROUPDETAIL. If the detail rows went first, the subquery would match
                // nothing and the work-type rows would remain.
                string Hql = "DELETE FROM MWAGEGROUPWORKTYPE WHERE WAGEGROUPDETAILID IN (SELECT DISTINCT WAGEGROUPDETAILID FROM MWAGEGROUPDETAIL WHERE WAGEGROUPID=" + WageGroupId.ToString() + ")";
                Hql = Hql + "DELETE FROM MWAGEGROUPDETAIL WHERE WAGEGROUPID=" + WageGroupId.ToString();
                return Hql;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
