/*
 * Removes every experience row of one employee in its own committed unit of work, and rolls back
 * and rethrows if the delete or the commit fails.
 */
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.DTO.Event;
using System;
using Evrenia.PayrollDAL.DTO.EmployeeExperience;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;

namespace Evrenia.PayrollDAL.CustomeCode.EmployeeExperience
{
    #region EmployeeExperienceDAL

    public class EmployeeExperienceDAL : IEmployeeExperienceDAL
    {
        /// <summary>
        /// This Method will Delete  EmployeeExperience Based On Employee
        /// </summary>
        /// <param name="EmployeeId">Employee whose records are deleted</param>
        /// <param name="LoginDTO">Login DTO</param>
        /// <returns>True when the records are deleted</returns>
        public Boolean DeleteEmployeeExperienceOnEmployee(int EmployeeId, LoginDTO LoginDTO)
        {
            // Stays null until construction succeeds, so a failure in the constructor skips the
            // rollback.
            IGenericLazyLoadingFrameDAL aGenericLazyLoadingFrameDAL = null;
            try
            {
                aGenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO,false,false);
                // EmployeeId is written into the SQL as its integer text; for EmployeeId 42 the
                // statement reads DELETE FROM MEMPLOYEEEXPERIENCE WHERE EMPLOYEEID=42.
                string sql = "DELETE FROM MEMPLOYEEEXPERIENCE WHERE EMPLOYEEID=" + EmployeeId.ToString();
                // The number of rows affected is not checked, so an employee with no experience
                // rows still gets true.
                aGenericLazyLoadingFrameDAL.ExceuteUpdateQuery(sql, LoginDTO);
                aGenericLazyLoadingFrameDAL.Commit();
                // True is the only value returned; a failure comes out as an exception instead of
                // false.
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

    #endregion EmployeeExperienceDAL
}
