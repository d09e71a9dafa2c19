using System.IO;
using MYOB.AF.Core.DataObjects.Documents;

namespace Renladex.VPM.Client.UIHelperClasses
{
    public static class DocumentPathHelper
    {
        /// <summary>The root documents folder of an entity in the directory view: start-up path/data type/id.</summary>
        public static string GetDocumentPathForDirectoryViewMode(int entityId, DocumentPathInfo.DocumentDataType dataType)
        {
            return Path.Combine(DocumentCreation.StartupPath(), dataType.ToString(), entityId.ToString());
        }
    }
}
