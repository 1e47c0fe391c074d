/*
 * Builds DELETE statements for a payroll OU and returns them as text, leaving it to the caller to
 * run them.
 */
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Login;
using System;

namespace Evrenia.PayrollDAL.CustomeCode.PayrollOU
{
    public class PayrollOUDAL : IPayrollOUDAL

    {
        /// <summary>
        /// The id is an int, so the quoted value holds only digits and possibly a minus sign: an id
        /// of 5 gives WHERE PAYROLLOUID ='5'.
        /// </summary>
        public string DeletePayrollOU(int PayrollOUId)
        {
            try
            {
                string Sql = "DELETE  FROM MPAYROLLOUADDON WHERE PAYROLLOUID ='" + PayrollOUId.ToString() + "' ";
                return Sql;
            }
            catch (Exception _exc)
            {
                throw _exc;
            }
        }

        //Delete the detail from their table
        public string DeletePayrollOUDetail(int PayrollOUId)
        {

            try
            {
                // The statement for the MPAYROLLOUADDON rows is placed before the one for the
                // MPAYROLLOU row, and both come back in one string.
                string Sql = "DELETE  FROM MPAYROLLOUADDON WHERE PAYROLLOUID ='" + PayrollOUId.ToString() + "' ";
                Sql = Sql + "DELETE  FROM MPAYROLLOU WHERE PAYROLLOUID ='" + PayrollOUId.ToString() + "' ";
                return Sql;
            }
            catch (Exception _exc)
            {
                throw _exc;
            }
        }
    }
}
