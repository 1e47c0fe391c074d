// Stand-in for the maker's Evrenia.FrameworkDAL assembly, which is not here: the types and members
// that the payroll DAL uses from namespace Evrenia.FrameworkDAL.DTO.UploadDownloadFile, written from their callers.
namespace Evrenia.FrameworkDAL.DTO.UploadDownloadFile
{
    // One stored document of an object, as the document store lists it (FileListWithMetaData).
    public class FileDownloadDTO
    {
        public string FileName { get; set; }
    }
}
