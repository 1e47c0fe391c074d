/*
 * Declares two deletes keyed by payroll OU id, each returning a string.
 */
namespace Evrenia.PayrollDAL.CustomeCode.PayrollOU
{
    public interface IPayrollOUDAL
    { 
        string DeletePayrollOU(int PayrollOUId);
        string DeletePayrollOUDetail(int PayrollOUId);
    }
}
