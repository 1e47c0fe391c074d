// Stand-in for the maker's Evrenia.FrameworkBLL assembly, which is not here: the types and members
// that the payroll DAL uses from namespace Evrenia.FrameworkBLL.FileUplaod.Alfresco, written from their callers.
// The document store (Alfresco) is a local folder here; see DocumentFolder in FrameworkDAL/CustomCode.AlfrescoDB.cs.
using System;
using System.Collections.Generic;
using System.IO;
using Evrenia.FrameworkDAL.CustomCode.AlfrescoDB;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.DTO.UploadDownloadFile;
using Newtonsoft.Json;

namespace Evrenia.FrameworkBLL.FileUplaod.Alfresco
{
    public interface IAlfrescoFileUpload
    {
        string GetAlfrescoToken(bool Refresh);
        string GetAlfrescoViewUrl(string DocumentId, int Option, string Token);
        string FileUploadWebWithMetaData(string FolderPath, string FileName, string Extension, long ObjectId, long EntityId, LoginDTO LoginDTO, int Option);
        string FileListWithMetaData(int ObjectId, int EntityId, LoginDTO LoginDTO);
    }

    public class AlfrescoFileUpload : IAlfrescoFileUpload
    {
        // The local folder needs no login, so there is no ticket.
        public string GetAlfrescoToken(bool Refresh)
        {
            return "";
        }

        // A file URL of the stored document; empty when there is no document.
        public string GetAlfrescoViewUrl(string DocumentId, int Option, string Token)
        {
            string DocumentPath = string.IsNullOrEmpty(DocumentId) ? null : DocumentFolder.FullPath(DocumentId);
            return DocumentPath != null && File.Exists(DocumentPath) ? new Uri(DocumentPath).AbsoluteUri : "";
        }

        // Copies FolderPath/FileName into the store under the object and returns the document's id.
        public string FileUploadWebWithMetaData(string FolderPath, string FileName, string Extension, long ObjectId, long EntityId, LoginDTO LoginDTO, int Option)
        {
            // Callers build their paths with '\', which is a plain character on Linux.
            string Source = null;
            foreach (string Candidate in new[] { Path.Combine(FolderPath, FileName), FolderPath + FileName, FolderPath + "\\" + FileName })
            {
                if (File.Exists(Candidate))
                {
                    Source = Candidate;
                    break;
                }
            }
            if (Source == null)
            {
                throw new FileNotFoundException("File to upload not found: " + FileName);
            }

            string Name = Path.GetFileName(FileName.Replace('\\', '/'));
            if (!string.IsNullOrEmpty(Extension) && !Name.EndsWith(Extension, StringComparison.OrdinalIgnoreCase))
            {
                Name += Extension;
            }
            string Folder = DocumentFolder.Path(LoginDTO.ClientId, EntityId, ObjectId);
            Directory.CreateDirectory(Folder);
            File.Copy(Source, Path.Combine(Folder, Name), true);
            return DocumentFolder.Id(LoginDTO.ClientId, EntityId, ObjectId, Name);
        }

        // The documents of one object as a JSON list of FileDownloadDTO.
        public string FileListWithMetaData(int ObjectId, int EntityId, LoginDTO LoginDTO)
        {
            var Files = new List<FileDownloadDTO>();
            string Folder = DocumentFolder.Path(LoginDTO.ClientId, EntityId, ObjectId);
            if (Directory.Exists(Folder))
            {
                foreach (string FilePath in Directory.GetFiles(Folder))
                {
                    string Name = Path.GetFileName(FilePath);
                    Files.Add(new FileDownloadDTO { FileName = Name });
                }
            }
            return JsonConvert.SerializeObject(Files);
        }
    }
}
