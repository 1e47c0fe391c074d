// Stand-in for the maker's Evrenia.FrameworkDAL assembly, which is not here: the types and members
// that the payroll DAL uses from namespace Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes, written from their callers.
namespace Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes
{
    // Thrown when a call lacks what it needs to run (criteria, a period, a date).
    public class NotFoundException : System.Exception
    {
        public NotFoundException(string Message) : base(Message) { }
    }

    // Thrown when the given input asks for something the call does not allow or handle.
    public class MethodNotAllowedException : System.Exception
    {
        public MethodNotAllowedException(string Message) : base(Message) { }
    }
}
