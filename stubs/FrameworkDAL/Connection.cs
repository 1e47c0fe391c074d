// Stand-in for the maker's Evrenia.FrameworkDAL assembly, which is not here: the types and members
// that the payroll DAL uses from namespace Evrenia.FrameworkDAL.Connection, written from their callers.
using Evrenia.FrameworkDAL.DTO.ServerConfig;

namespace Evrenia.FrameworkDAL.Connection
{
    public class ApplicationConnection
    {
        // Here every database, the workflow's included, is on the one PostgreSQL server that the
        // data layer connects to, so every name gets the same server.
        public ServerConfigDTO DatabaseConnectionObjectCached(string DatabaseName)
        {
            return new ServerConfigDTO { ServerId = 1, ServerIP = "local" };
        }
    }
}
