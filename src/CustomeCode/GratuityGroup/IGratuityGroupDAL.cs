/*
 * Declares one call that deletes gratuity group detail data for a group id and returns a string.
 */
namespace Evrenia.PayrollDAL.CustomeCode.GratuityGroup
{
    public interface IGratuityGroupDAL
    {

        string DeleteGratuityGroupDetail(int GratuityGroupId);
     
    }
}
