/*
 * Builds, without running it, a SQL statement that deletes every caste category detail row for one
 * category id, and returns the text for the caller to execute.
 */
using System;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Event;
using Evrenia.FrameworkDAL.GenericClassDAL;

namespace Evrenia.PayrollDAL.CustomeCode.CasteCategory
{
    public class CasteCategoryDAL : ICasteCategoryDAL
    {
        public string DeleteCasteCategoryDetails(Int32 CasteCategoryId)
        {
            try
            {
                // The id comes from an Int32, so only digits and a possible minus sign reach the
                // SQL text.
                string query = " DELETE FROM MCASTECATEGORYDETAIL WHERE CASTECATEGORYID= '" + CasteCategoryId.ToString() + "'";
                return query;

            }
            catch (Exception Exc)
            {
                throw Exc;
            }
        }
    }
}
