// Stand-in for the maker's Evrenia.FrameworkDAL assembly: the block of document numbers that GetNumber hands out.
namespace Evrenia.FrameworkDAL.DTO.AutoNumber
{
    public class AutoNumberDTO
    {
        public int StartNumber { get; set; }
        public int EndNumber { get; set; }
    }
}
