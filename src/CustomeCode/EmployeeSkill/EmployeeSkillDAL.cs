/*
 * Deletes all skill rows of one employee and commits, rolling back and rethrowing if the delete or
 * the commit fails.
 */
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.DTO.Event;
using System;
using Evrenia.PayrollDAL.DTO.EmployeeSkill;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;

namespace Evrenia.PayrollDAL.CustomeCode.EmployeeSkill
{
    #region EmployeeSkillDAL

    public class EmployeeSkillDAL : IEmployeeSkillDAL
    {
        /// <summary>
        /// True comes back once the delete is committed, even when no skill rows matched; any
        /// failure is thrown rather than returned as false.
        /// </summary>
        public Boolean DeleteEmployeeSkillOnEmployee(int EmployeeId, LoginDTO LoginDTO)
        {
            IGenericLazyLoadingFrameDAL aGenericLazyLoadingFrameDAL = null;
            try
            {
                aGenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO,false,false);
                // EmployeeId 9 yields DELETE FROM MEMPLOYEESKILL WHERE EMPLOYEEID=9.
                string sql = "DELETE FROM MEMPLOYEESKILL WHERE EMPLOYEEID=" + EmployeeId.ToString();
                aGenericLazyLoadingFrameDAL.ExceuteUpdateQuery(sql, LoginDTO);
                aGenericLazyLoadingFrameDAL.Commit();
                return true;
            }
            catch (Exception aException)
            {
                if (aGenericLazyLoadingFrameDAL != null)
                    aGenericLazyLoadingFrameDAL.Rollback();
                throw aException;
            }
            finally
            {
                aGenericLazyLoadingFrameDAL = null;
            }
        }
    }

    #endregion EmployeeSkillDAL
}
