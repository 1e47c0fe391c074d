/*
 * Declares two deletes keyed by pay configuration id, each returning a string and taking no login.
 */
namespace Evrenia.PayrollDAL.CustomeCode.PayConfiguration
{
    public interface IPayConfigurationDAL 
    { 
        string DeletePayConfigurationDetails(int PayConfigurationId);
        string DeletePayConfigurationDetail(int PayConfigurationId);
    }

}
