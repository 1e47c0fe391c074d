/*
 * Deletes either an employee's reference rows or that employee's nominee rows of one nominee type.
 * Each call runs in its own unit of work that commits on success, and rolls back and rethrows on
 * failure. The two methods share no state; each builds its own DAL from the caller's login.
 */
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.DTO.Event;
using Evrenia.PayrollDAL.CustomeCode.EmployeeReference;
using System;
using Evrenia.PayrollDAL.DTO.EmployeeReference;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;

namespace Evrenia.PayrollDAL.CustomeCode.EmployeeReference
{
    #region EmployeeReferenceDAL

    public class EmployeeReferenceDAL : IEmployeeReferenceDAL
    {
        /// <summary>
        /// This Method will Delete  EmployeeReference Based On Employee
        /// </summary>
        /// <param name="EmployeeId">Employee whose records are deleted</param>
        /// <param name="LoginDTO">Login DTO</param>
        /// <returns>True when the records are deleted</returns>
        public Boolean DeleteEmployeeReferenceOnEmployee(int EmployeeId, LoginDTO LoginDTO)
        {
            
            IGenericLazyLoadingFrameDAL aGenericLazyLoadingFrameDAL = null;
            try
            {
                aGenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO,false,false);
                // Removes every reference row of the employee; the affected row count is not
                // checked, so zero matches still returns true.
                string sql = "DELETE FROM MEMPLOYEEREFERENCE WHERE EMPLOYEEID=" + EmployeeId.ToString();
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
        /// <summary>
        /// Unlike the other deletes, this one also filters on NomineeType, so the employee's
        /// nominees of other types are kept.
        /// </summary>
        public Boolean DeleteEmployeeNomineeOnEmployee(int EmployeeId,byte NomineeType, LoginDTO LoginDTO)
        {
            IGenericLazyLoadingFrameDAL aGenericLazyLoadingFrameDAL = null;
            try
            {
                aGenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO,false,false);
                // Both values are written in as their numeric text: EmployeeId 15 with NomineeType
                // 2 gives DELETE FROM MEMPLOYEENOMINEE WHERE EMPLOYEEID=15 and NOMINEETYPE=2.
                string sql = "DELETE FROM MEMPLOYEENOMINEE WHERE EMPLOYEEID=" + EmployeeId.ToString()+ " and NOMINEETYPE="+ NomineeType.ToString();
                aGenericLazyLoadingFrameDAL.ExceuteUpdateQuery(sql, LoginDTO);
                aGenericLazyLoadingFrameDAL.Commit();
                return true;
            }
            catch (Exception aException)
            {
                // If the DAL constructor threw, there is nothing to roll back; in every case the
                // exception still reaches the caller.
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

    #endregion EmployeeReferenceDAL
}
