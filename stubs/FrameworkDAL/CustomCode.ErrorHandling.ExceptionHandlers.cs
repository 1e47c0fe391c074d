// Stand-in for the maker's Evrenia.FrameworkDAL assembly, which is not here: the types and members
// that the payroll DAL uses from namespace Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionHandlers, written from their callers.
// The texts are our own, each saying what its throw sites check.
namespace Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionHandlers
{
    public static class ExceptionMessages
    {
        public const string UNID0077 = "Criteria must be supplied.";
        public const string UNID0154 = "From date and to date must be supplied.";
        public const string UNID0157 = "The daily attendance filter must be supplied.";
        public const string UNID0158 = "The attendance date must be supplied.";
        public const string UNID0159 = "Criteria must be supplied.";
        public const string UNID0160 = "Criteria must be supplied.";
        public const string UNID0161 = "The period must be supplied.";
        public const string UNID0163 = "The pay configuration must be supplied.";
        public const string UNID0165 = "Criteria must be supplied.";
        public const string UNID0166 = "The pay configuration must be supplied.";
        public const string UNID0167 = "Criteria must be supplied.";
        public const string UNID0168 = "The period from date must be supplied.";
        public const string UNID0169 = "The period to date must be supplied.";
        public const string UNID0170 = "The pay period must be supplied.";
        public const string UNID0171 = "The pay configuration must be supplied.";
        public const string UNID0172 = "Criteria must be supplied.";
        public const string UNID0173 = "Criteria with a pay period must be supplied.";
        public const string UNID0198 = "A bounded from date and to date must be supplied.";
        public const string UNID0199 = "The bonus type must be supplied.";
        public const string UNID0200 = "The addon field must be supplied.";
    }
}
