// Stand-in for the maker's Evrenia.FrameworkDAL assembly, which is not here: the types and members
// that the payroll DAL uses from namespace Evrenia.FrameworkDAL.CustomCode.AlfrescoDB, written from their callers.
// The document store (Alfresco) is stood in for by a local folder: PAYROLL_DOCUMENTS, else
// <temp>/payroll-documents, holding <client>/<entity>/<object>/<file name>. A document's id is that
// relative path.
using System;
using System.Collections.Generic;
using System.IO;
using Evrenia.FrameworkDAL.DTO.Alfresco;
using Evrenia.FrameworkDAL.DTO.Login;

namespace Evrenia.FrameworkDAL.CustomCode.AlfrescoDB
{
    public interface IAlfrescodbDAL
    {
        List<AlfrescoAttachmentDTO> AttachmentInDB(int ObjectId, int EntityId, int ClientId, LoginDTO LoginDTO);
    }

    public class AlfrescodbDAL : IAlfrescodbDAL
    {
        // The documents attached to one object of an entity, or to all its objects when ObjectId is -1.
        public List<AlfrescoAttachmentDTO> AttachmentInDB(int ObjectId, int EntityId, int ClientId, LoginDTO LoginDTO)
        {
            var Result = new List<AlfrescoAttachmentDTO>();
            string EntityFolder = DocumentFolder.Path(ClientId, EntityId);
            if (!Directory.Exists(EntityFolder))
            {
                return Result;
            }
            foreach (string ObjectFolder in Directory.GetDirectories(EntityFolder))
            {
                string FolderObjectId = System.IO.Path.GetFileName(ObjectFolder);
                if (ObjectId != -1 && FolderObjectId != ObjectId.ToString())
                {
                    continue;
                }
                foreach (string FilePath in Directory.GetFiles(ObjectFolder))
                {
                    Result.Add(new AlfrescoAttachmentDTO { ObjectId = FolderObjectId, FileName = System.IO.Path.GetFileName(FilePath) });
                }
            }
            return Result;
        }
    }

    internal static class DocumentFolder
    {
        public static string Root
        {
            get
            {
                string Folder = Environment.GetEnvironmentVariable("PAYROLL_DOCUMENTS");
                return string.IsNullOrEmpty(Folder) ? System.IO.Path.Combine(System.IO.Path.GetTempPath(), "payroll-documents") : Folder;
            }
        }

        public static string Path(long ClientId, long EntityId)
        {
            return System.IO.Path.Combine(Root, ClientId.ToString(), EntityId.ToString());
        }

        public static string Path(long ClientId, long EntityId, long ObjectId)
        {
            return System.IO.Path.Combine(Path(ClientId, EntityId), ObjectId.ToString());
        }

        public static string Id(long ClientId, long EntityId, long ObjectId, string FileName)
        {
            return ClientId + "/" + EntityId + "/" + ObjectId + "/" + FileName;
        }

        // The full path of a document id.
        public static string FullPath(string Id)
        {
            return System.IO.Path.GetFullPath(System.IO.Path.Combine(Root, Id));
        }
    }
}
