// Stand-in for the maker's Evrenia.FrameworkDAL assembly, which is not here: the types and members
// that the payroll DAL uses from namespace Evrenia.FrameworkDAL.DTO.Alfresco, written from their callers.
namespace Evrenia.FrameworkDAL.DTO.Alfresco
{
    public class AlfrescoUpdateDTO { }

    // One document attached to an object (see CustomCode.AlfrescoDB).
    public class AlfrescoAttachmentDTO
    {
        public string ObjectId { get; set; }
        public string FileName { get; set; }
    }
}
