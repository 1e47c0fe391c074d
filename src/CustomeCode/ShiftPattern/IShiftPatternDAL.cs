/*
 * Declares shift pattern data access: deleting a pattern by id with a string result, and loading
 * its detail rows for a login.
 */
using System.Collections.Generic;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.PayrollDAL.DTO.ShiftPattern;

namespace Evrenia.PayrollDAL.CustomeCode.ShiftPattern
{
    public interface IShiftPatternDAL
    {
        string DeleteShiftPattern(int ShiftPatternId);
        List<ShiftPatternDetailDTO> LoadShiftPatternDetails(int ShiftPatternId, LoginDTO LoginDTO);
    }
}
