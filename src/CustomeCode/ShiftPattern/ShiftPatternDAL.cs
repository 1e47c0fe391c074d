/*
 * Builds the SQL that clears a shift pattern's day and detail rows, and reads one pattern's detail
 * rows joined to their shift code and description. DeleteShiftPattern only returns the statement
 * text for a caller to run. LoadShiftPatternDetails binds the pattern id as a named parameter and
 * runs its query through a lazy-loading DAL that it creates for each call.
 */
using System;
using System.Collections.Generic;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Event;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.PayrollDAL.DTO.ShiftPattern;
namespace Evrenia.PayrollDAL.CustomeCode.ShiftPattern
{
    /// <summary>
    ///  Purpose : ShiftPattern Screen
    /// </summary>
    public class ShiftPatternDAL : IShiftPatternDAL
    {
        public string DeleteShiftPattern(int ShiftPatternId)
        {
            try
            {
                // Detail rows are deleted first because they are found through MSHIFTPATTERNDAYS.
                // Deleting the day rows first would leave this subquery empty and the detail rows
                // behind. The MSHIFTPATTERN row itself is left in place.
                string sSQL = "DELETE FROM MSHIFTPATTERNDETAIL WHERE SHIFTPATTERNDAYSID IN (SELECT DISTINCT SHIFTPATTERNDAYSID FROM MSHIFTPATTERNDAYS WHERE SHIFTPATTERNID=" + ShiftPatternId.ToString() + ")";
                sSQL += "DELETE FROM MSHIFTPATTERNDAYS WHERE SHIFTPATTERNID=" +ShiftPatternId.ToString();
                return sSQL;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        public List<ShiftPatternDetailDTO> LoadShiftPatternDetails(int ShiftPatternId, LoginDTO LoginDTO)
        {
            string sSql;
            IGenericLazyLoadingFrameDAL oLazyLoadingFrameDAL = null;
            ICommonFunctionFrameDAL oICommonFunctionFrameDAL = new CommonFunctionFrameDAL();

            try
            {
                sSql = " ";
               
                oLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, true);
                // Because every join is an inner join, a pattern with no days yields no rows, and
                // so does a detail whose SHIFTID has no MSHIFT row. Day types 0, 1 and 2 map to
                // text, and any other value maps to 'Others'. The raw code is returned alongside
                // the text, so type 2 gives 'Weekly Off' together with 2.
                sSql = "select " +
                                        "shiftcode			as ShiftCode,"+
                                        "SHIFTDESCRIPTION	as ShiftDescription, "+
                                        "c.slno				as ShiftPatternDetailSlNo, " +
                                        "case c.daytype when 0 then 'Full Working Day' when 1 Then 'Half Working Day' When 2 Then 'Weekly Off' Else 'Others' End as ShiftPatternDetailDaysType," +
                                        "c.DAYTYPE			as ShiftPatternDetailDayType,"+
                                        "c.SHIFTPATTERNDETAILID	as ShiftPatternDetailId" +
                                     " from " +
                                        "mshiftpattern a inner join mshiftpatterndays b on a.shiftpatternid = b.shiftpatternid " +
                                        " and A.shiftpatternid =:shiftpatternid "+
                                        "inner join mshiftpatterndetail c on b.shiftpatterndaysid = c.shiftpatterndaysid "+
                                        "inner join MSHIFT d on c.SHIFTID = d.SHIFTID"  + "";
                // Names and values pair by position, so :shiftpatternid takes the value of
                // ShiftPatternId.
                string[] fieldName = new string[] { "shiftpatternid" };
                object[] objValues = new object[] {ShiftPatternId };
                sSql = oICommonFunctionFrameDAL.ChangedByNamedParam(sSql, fieldName, objValues);
                // The two -1 arguments sit where GetSelectListSkillSet passes its first-row and
                // page-size values.
                List<ShiftPatternDetailDTO> oshiftpattern = oLazyLoadingFrameDAL.ExceuteSelectQuery<ShiftPatternDetailDTO>(sSql, LoginDTO, -1, -1, null);
                return oshiftpattern;
            }

            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                oLazyLoadingFrameDAL = null;
                oICommonFunctionFrameDAL = null;
            }
        }
    }
}
