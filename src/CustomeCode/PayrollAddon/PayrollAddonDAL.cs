/*
 * Builds DELETE statements for a payroll addon and returns them as text, leaving it to the caller
 * to run them.
 */
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Login;
using System;

namespace Evrenia.PayrollDAL.CustomeCode.PayrollAddon
{
    public class PayrollAddonDAL : IPayrollAddonDAL

    {
        /// <summary>
        /// The id is an int, so the quoted value holds only digits and possibly a minus sign: an id
        /// of 17 gives WHERE PAYROLLADDONID ='17'.
        /// </summary>
        public string DeletePayrollAddon(int PayrollAddonId)
        {
            try
            {
                string Sql = "DELETE  FROM MPAYROLLADDONADDON WHERE PAYROLLADDONID ='" + PayrollAddonId.ToString() + "' ";
                return Sql;
            }
            catch (Exception _exc)
            {
                throw _exc;
            }
        }

        //Delete the detail from their table
        public string DeletePayrollAddonDetail(int PayrollAddonId)
        {

            try
            {
                // The statement for the MPAYROLLADDONADDON rows is placed before the one for the
                // MPAYROLLADDON row, and both come back in one string.
                string Sql = "DELETE  FROM MPAYROLLADDONADDON WHERE PAYROLLADDONID ='" + PayrollAddonId.ToString() + "' ";
                Sql = Sql + "DELETE  FROM MPAYROLLADDON WHERE PAYROLLADDONID ='" + PayrollAddonId.ToString() + "' ";
                return Sql;
            }
            catch (Exception _exc)
            {
                throw _exc;
            }
        }
    }
}
