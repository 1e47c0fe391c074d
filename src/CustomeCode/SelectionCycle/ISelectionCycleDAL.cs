/*
 * Declares a single delete of selection cycle detail by id, returning a bool under the caller's
 * login.
 */
using Evrenia.FrameworkDAL.DTO.Login;

namespace Evrenia.PayrollDAL.CustomeCode.SelectionCycle
{
    public interface ISelectionCycleDAL
    {
        bool DeleteSelectionCycleDetail(int SeletcionCycleId, LoginDTO LoginDTO);
    }
}
