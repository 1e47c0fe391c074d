/*
 * Declares a delete of NOC list details by id that returns a string and takes no login.
 */
namespace Evrenia.PayrollDAL.CustomeCode.NOCList
{
    public interface INOCListDAL
    {  
        string DeleteNOCListDetails(int NOCListId);
    }
}
