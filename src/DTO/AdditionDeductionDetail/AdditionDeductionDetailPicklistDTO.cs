/*
 * Declares a public picklist class with no members, so its instances carry no data.
 */
namespace Evrenia.PayrollDAL.DTO.AdditionDeductionDetail
{
    public class AdditionDeductionDetailPicklistDTO
    {
    }
}
