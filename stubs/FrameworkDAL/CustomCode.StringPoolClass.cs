// Stand-in for the maker's Evrenia.FrameworkDAL assembly, which is not here: the types and members
// that the payroll DAL uses from namespace Evrenia.FrameworkDAL.CustomCode.StringPoolClass, written from their callers.
using System.Text;
using Microsoft.Extensions.ObjectPool;

namespace Evrenia.FrameworkDAL.CustomCode.StringPoolClass
{
    // Shared pool of StringBuilders for building long queries: Get one, Return it when done
    // (it comes back cleared).
    public static class StringPool
    {
        public static readonly ObjectPool<StringBuilder> Pool = new DefaultObjectPoolProvider().CreateStringBuilderPool();
    }
}
