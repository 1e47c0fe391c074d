/*
 * Deletes all working rows of one employee in a single unit of work that commits on success, and
 * rolls back and rethrows on failure.
 */
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.DTO.Event;
using System;
using Evrenia.PayrollDAL.DTO.EmployeeWorking;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;

namespace Evrenia.PayrollDAL.CustomeCode.EmployeeWorking
{
    #region EmployeeWorkingDAL

    public class EmployeeWorkingDAL : IEmployeeWorkingDAL
    {
        /// <summary>
        /// This Method will Delete  EmployeeWorking Based On Employee
        /// </summary>
        /// <param name="EmployeeId">Employee whose records are deleted</param>
        /// <param name="LoginDTO">Login DTO</param>
        /// <returns>True when the records are deleted</returns>
        public Boolean DeleteEmployeeWorkingOnEmployee(int EmployeeId, LoginDTO LoginDTO)
        {
            IGenericLazyLoadingFrameDAL aGenericLazyLoadingFrameDAL = null;
            try
            {
                aGenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO,false,false);
                // Every MEMPLOYEEWORKING row with this employee id is removed; for EmployeeId 21
                // the statement ends with WHERE EMPLOYEEID=21.
                string sql = "DELETE FROM MEMPLOYEEWORKING WHERE EMPLOYEEID=" + EmployeeId.ToString();
                aGenericLazyLoadingFrameDAL.ExceuteUpdateQuery(sql, LoginDTO);
                // The commit makes the delete final before true is returned. The row count is not
                // checked, so deleting zero rows still gives true.
                aGenericLazyLoadingFrameDAL.Commit();
                return true;
            }
            catch (Exception aException)
            {
                // If the constructor threw, the DAL is still null and there is nothing to roll
                // back; either way the exception reaches the caller.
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

    #endregion EmployeeWorkingDAL
}
