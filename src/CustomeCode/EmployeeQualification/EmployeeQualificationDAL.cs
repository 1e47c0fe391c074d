/*
 * Deletes all qualification rows of one employee and commits at once, rolling back and rethrowing
 * on any failure.
 */
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.DTO.Event;
using System;
using Evrenia.PayrollDAL.DTO.EmployeeQualification;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;

namespace Evrenia.PayrollDAL.CustomeCode.EmployeeQualification
{
    #region EmployeeQualificationDAL

    public class EmployeeQualificationDAL : IEmployeeQualificationDAL
    {
        /// <summary>
        /// Returns true once the delete is committed, whether or not any rows matched. It never
        /// returns false, because failures are thrown.
        /// </summary>
        public Boolean DeleteEmployeeQualificationOnEmployee(int EmployeeId, LoginDTO LoginDTO)
        {
            IGenericLazyLoadingFrameDAL aGenericLazyLoadingFrameDAL = null;
            try
            {
                aGenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO,false,false);
                // For EmployeeId 7 this runs DELETE FROM MEMPLOYEEQUALIFICATION WHERE
                // EMPLOYEEID=7.
                string sql = "DELETE FROM MEMPLOYEEQUALIFICATION WHERE EMPLOYEEID=" + EmployeeId.ToString();
                aGenericLazyLoadingFrameDAL.ExceuteUpdateQuery(sql, LoginDTO);
                aGenericLazyLoadingFrameDAL.Commit();
                return true;
            }
            catch (Exception aException)
            {
                // The check covers a failure in the DAL constructor, when there is nothing to roll
                // back.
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

    #endregion EmployeeQualificationDAL
}
