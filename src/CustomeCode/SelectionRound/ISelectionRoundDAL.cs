/*
 * Declares a single delete of selection round detail by id, returning a bool under the caller's
 * login.
 */
using Evrenia.FrameworkDAL.DTO.Login;

namespace Evrenia.PayrollDAL.CustomeCode.SelectionRound
{
    public interface ISelectionRoundDAL
    {
        bool DeleteSelectionRoundDetail(int SelectionRoundId, LoginDTO LoginDTO);
    }
}
