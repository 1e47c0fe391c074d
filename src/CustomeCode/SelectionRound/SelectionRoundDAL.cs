using System;
using Evrenia.FrameworkDAL.GenericClassDAL;
using Evrenia.FrameworkDAL.DTO.Event;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkBLL.LoginBLL;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.SimpleTypes;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.DTO.DataGateway;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;

using System.Net.Mail;


using Evrenia.PayrollDAL.DAL.TAPPLICANT;
using Evrenia.PayrollDAL.BLL.TOOSHEADER;
using Evrenia.PayrollDAL.DTO.MROLE;
using Evrenia.PayrollDAL.BLL.MROLE;
using Evrenia.PayrollDAL.DAL.MROLE;
using Evrenia.PayrollDAL.DAL.TSELECTION;
using Evrenia.PayrollDAL.DTO.TOOSHEADER;
using Evrenia.PayrollDAL.BLL.TEMPLOYEEROLE;
using Evrenia.PayrollDAL.DTO.TEMPLOYEEROLE;
using Evrenia.PayrollDAL.DTO.DOCUMENTS;
using Evrenia.PayrollDAL.DTO.TMWORKTYPEDETAIL;
using Evrenia.PayrollDAL.DAL.TEMPLOYEEROLE;
using Evrenia.PayrollDAL.DTO.EMPLOYEE;
using Evrenia.PayrollDAL.DAL.MEMPLOYEE;
using Evrenia.PayrollDAL.BLL.DOCUMENTS;
using Evrenia.PayrollDAL.DTO.TWORKTICKETACTION;
using Evrenia.PayrollDAL.DTO.CODEPREFIX;
using Evrenia.PayrollDAL.BLL.CODEPREFIX;
using Evrenia.PayrollDAL.DAL.CODEPREFIX;
using Evrenia.PayrollDAL.BLL.EMPLOYEE;
using Evrenia.PayrollDAL.BLL.TMWORKTYPEDETAIL;
using Evrenia.PayrollDAL.DAL.TOOSHEADER;
using Evrenia.PayrollDAL.BLL.SELECTION;
using Evrenia.PayrollDAL.DAL.TWORKTICKER;
using Evrenia.PayrollDAL.BLL.TACTIONDETAIL;
using Evrenia.PayrollDAL.DTO;
using Evrenia.PayrollDAL.BLL.APPLICANT;
using Evrenia.PayrollDAL.DAL.TWORKTICKET;
using Evrenia.PayrollDAL.BLL;
using Evrenia.PayrollDAL.DTO.TTASK;
using Evrenia.PayrollDAL.BLL.TTASK;
using Evrenia.PayrollDAL.DAL.TTASK;
using Evrenia.PayrollDAL.DAL.TOOSDETAIL;
using Evrenia.PayrollDAL.DTO.WORKTYPE;
using Evrenia.PayrollDAL.BLL.TOOSDETAIL;
using Evrenia.PayrollDAL.DAL.TEMPLOYEERATING;
using Evrenia.PayrollDAL.BLL.TWORKTICKETACTIONEVENT;



using Evrenia.PayrollDAL;


namespace Evrenia.PayrollDAL.CustomeCode.SelectionRound
{
    public class SelectionRoundDAL  : ISelectionRoundDAL
    {











        #region custom methods
        /// <summary>
        /// Deletes every detail row of one selection round and commits. It returns true on success,
        /// even when no rows matched. On failure it rolls back and rethrows.
        /// </summary>
        public bool DeleteSelectionRoundDetail(int SelectionRoundId, LoginDTO LoginDTO)
        {
            IGenericLazyLoadingFrameDAL _IGenericLazyLoadingFrameDAL = null;
            try
            {
                _IGenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO,false,false);

                // The id is an int, so the quoted value can only hold digits and a sign. SQL
                // Server converts the string back to compare it with the column.
                string strQuery = "DELETE FROM MSELECTIONROUNDDETAIL WHERE SELECTIONROUNDID='" + SelectionRoundId + "'";
                _IGenericLazyLoadingFrameDAL.ExceuteUpdateQuery(strQuery, LoginDTO);

                _IGenericLazyLoadingFrameDAL.Commit();
                return true;
            }
            catch (Exception _Exception)
            {
                if (_IGenericLazyLoadingFrameDAL != null)
                {
                    // The object is null if its constructor threw, and then there is nothing to
                    // roll back.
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
