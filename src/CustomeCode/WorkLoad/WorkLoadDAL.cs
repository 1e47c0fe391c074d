/*
 * Provides a shift pick list and the SQL text for deleting a work load's detail lines.
 * ShiftPicklist queries the Shift entity by its Id and Description properties rather than table
 * columns. ApplyShift narrows that query with the user's stored criteria, using "shift" as the
 * alias. ShiftPicklist runs through the generic frame object, and no commit or rollback is called
 * there.
 */
using System;
using System.Collections.Generic;
using Evrenia.FrameworkDAL.GenericClassDAL;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.MMDAL.DTO.Shift;

namespace Evrenia.PayrollDAL.CustomeCode.WorkLoad
{
    public partial class WorkLoadDAL : IWorkLoadDAL
    {
        public List<ShiftPicklistDTO> ShiftPicklist(LoginDTO LoginDTO)
        {
            IGenericFrameDAL GenericFrameDAL = new GenericNhibernateFrameDAL();
            try
            {
                string Hql = "";

                Hql = "Select \r\n" +
                              "shift.Id as Id,\r\n" +
                              "shift.Description as Description\r\n" +
                            "from Shift shift\r\n" +
                            "where 1=1\r\n" +
                              "and shift.Id <>-1\r\n";

                // Only the user's stored criteria are applied here; this method takes no caller
                // criteria.
                Hql = ApplyShift(Hql, LoginDTO.UserCriteriaDTO, LoginDTO);
                List<ShiftPicklistDTO> lstResultDTO = GenericFrameDAL.GetDistinctFieldsFromEachTableQuery<ShiftPicklistDTO>(Hql, LoginDTO);

                return lstResultDTO;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                GenericFrameDAL = null;
            }
        }
        public string ApplyShift(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    // The criteria key "Shift" maps to shift.Id, which relies on the alias "shift"
                    // declared in ShiftPicklist's from clause.
                    string[,] Alias = new string[,] { { "Shift", "shift.Id" } };
                    Hql = CommonFunctionFrameDAL.ApplyCriteria(Hql, Alias, CriteriaDTO, LoginDTO);
                }
                return Hql;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                CommonFunctionFrameDAL = null;
            }
        }
        public string DeleteWorkLoadDetails(int WorkLoadId)
        {
            try
            {
                // Only builds the statement, which removes every detail line of the given work
                // load; the caller decides when to run it.
                string Hql = " DELETE FROM MWORKLOADDETAIL WHERE WORKLOADID= '" + WorkLoadId.ToString() + "'";
                return Hql;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
