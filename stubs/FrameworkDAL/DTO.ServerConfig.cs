// Stand-in for the maker's Evrenia.FrameworkDAL assembly, which is not here: the types and members
// that the payroll DAL uses from namespace Evrenia.FrameworkDAL.DTO.ServerConfig, written from their callers.
namespace Evrenia.FrameworkDAL.DTO.ServerConfig
{
    // Which database server holds a database; callers compare two of them to tell whether the
    // workflow database is on the same server as the working one.
    public class ServerConfigDTO
    {
        public int ServerId { get; set; }
        public string ServerIP { get; set; }
    }
}
