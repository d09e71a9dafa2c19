using System.IO;
using MYOB.AF.Core.DataObjects.Documents;

namespace Renladex.VPM.Client.UIHelperClasses
{
    public partial class DocumentCreation
    {
        private readonly DocumentPathInfo _documentPathInfo;

        public DocumentCreation()
        {
        }

        /// <summary>Document creation for the entity (contact, client ...) and documents folder the path info names.</summary>
        public DocumentCreation(DocumentPathInfo documentPathInfo)
        {
            _documentPathInfo = documentPathInfo;
        }

        /// <summary>
        /// Copies a file into the entity's documents folder (the info's DocumentPath, else the directory-view folder of its
        /// data type and id) under TemplateName (else the file's own name, keeping its extension) and records it in the
        /// contact's history with the description.
        /// </summary>
        public void AttachFileToClientDocuments(DocumentPathInfo documentPathInfo, string filePath, string fileDescription)
        {
            DocumentPathInfo info = documentPathInfo ?? _documentPathInfo;
            string folder = string.IsNullOrEmpty(info.DocumentPath)
                ? DocumentPathHelper.GetDocumentPathForDirectoryViewMode(info.ContactId, info.DataType)
                : info.DocumentPath;
            Directory.CreateDirectory(folder);

            string name = string.IsNullOrEmpty(Text(TemplateName)) ? Path.GetFileName(filePath) : Path.GetFileName(Text(TemplateName));
            if (!Path.HasExtension(name))
            {
                name += Path.GetExtension(filePath);
            }
            string target = Path.Combine(folder, SafeName(name));
            if (!string.Equals(Path.GetFullPath(filePath), Path.GetFullPath(target)))
            {
                File.Copy(filePath, target, true);
            }
            UpdateActivityDocument(info.ContactId, target, string.IsNullOrEmpty(fileDescription) ? Path.GetFileName(target) : fileDescription);
        }
    }
}
