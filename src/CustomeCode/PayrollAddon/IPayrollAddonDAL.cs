/*
 * Declares two deletes keyed by payroll addon id, each returning a string.
 */
namespace Evrenia.PayrollDAL.CustomeCode.PayrollAddon
{
    public interface IPayrollAddonDAL    {
        string DeletePayrollAddon(int PayrollAddonId);
        string DeletePayrollAddonDetail(int PayrollAddonId);
    }

}
