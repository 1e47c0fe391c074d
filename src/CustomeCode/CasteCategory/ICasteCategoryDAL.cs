/*
 * Declares a single delete by caste category id that returns a string.
 */
namespace Evrenia.PayrollDAL.CustomeCode.CasteCategory
{
   public interface ICasteCategoryDAL
    {
        string DeleteCasteCategoryDetails(int CasteCategoryId);
    }


}
