/*
 * Deletes every detail row of one selection cycle in a single update and commits it. If the delete
 * or the commit fails, it rolls back and rethrows.
 */
using System;
using Evrenia.FrameworkDAL.GenericClassDAL;
using Evrenia.FrameworkDAL.DTO.Event;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;

using System.Net.Mail;


using Evrenia.PayrollDAL.DTO;



using Evrenia.PayrollDAL;


namespace Evrenia.PayrollDAL.CustomeCode.SelectionCycle
{
    public class SelectionCycleDAL  : ISelectionCycleDAL
    {











        #region custom methods
        /// <summary>
        /// Returns true only after a successful commit. Failure surfaces as the rethrown exception,
        /// so false is never returned.
        /// </summary>
        public bool DeleteSelectionCycleDetail(int SelectionCycleId, LoginDTO LoginDTO)
        {
            IGenericLazyLoadingFrameDAL _IGenericLazyLoadingFrameDAL = null;
            try
            {
                _IGenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false,false);

                // The id goes in as a quoted literal, so 5 becomes '5'. An id with no detail rows
                // deletes nothing and still returns true.
                string strQuery = "DELETE FROM MSELECTIONCYCLEDETAIL WHERE SELECTIONCYCLEID='" + SelectionCycleId + "'";
                _IGenericLazyLoadingFrameDAL.ExceuteUpdateQuery(strQuery, LoginDTO);

                _IGenericLazyLoadingFrameDAL.Commit();
                return true;
            }
            catch (Exception _Exception)
            {
                // Null only when the constructor itself threw.
                if (_IGenericLazyLoadingFrameDAL != null)
                {
                    _IGenericLazyLoadingFrameDAL.Rollback();
                }
                throw _Exception; 
            }
            finally
            {
                _IGenericLazyLoadingFrameDAL = null;
            }
        }

        #endregion custom methods

    }
}
