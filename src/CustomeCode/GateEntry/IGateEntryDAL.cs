/*
 * Declares gate-entry data calls: deletion answers with a bool, while the ginning and document
 * updates return their outcome as a string.
 */
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.PayrollDAL.DTO.GateEntry;

namespace Evrenia.PayrollDAL.CustomeCode.GateEntry
{
    public interface IGateEntryDAL
    {
     bool DeleteGateEntrys(int GateEntryId , LoginDTO LoginDTO);
     string UpdateGinning(GateEntryDTO GateEntryDTO , LoginDTO LoginDTO);
     string UpdateDocument(string DocumentIds,int GateEntryId, LoginDTO LoginDTO);
    }
}
