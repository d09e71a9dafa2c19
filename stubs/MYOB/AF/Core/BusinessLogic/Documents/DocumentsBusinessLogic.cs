// Stand-in for the AF documents data service: the document-tab mode from the Central configuration (DocumentTabViewMode).
using MYOB.AF.Core.BusinessLogic.Configuration;
using MYOB.AF.Core.DataObjects.Documents;

namespace MYOB.AF.Core.BusinessLogic.Documents
{
    public class DocumentsBusinessLogic
    {
        private readonly string _connectionString;

        public DocumentsBusinessLogic(string connectionString) { _connectionString = connectionString; }

        /// <summary>Configuration DocumentTabViewMode "DirectoryView" means the document-directory mode.</summary>
        public DocumentTabViewMode GetCurrentDocumentTabViewMode()
        {
            var value = new ConfigurationBusinessLogic(_connectionString).GetConfigurationValue("DocumentTabViewMode")?.KeyValue;
            return new DocumentTabViewMode
            {
                CurrentMode = value == "DirectoryView" ? DocumentTabViewMode.ViewMode.DocumentDirectory : DocumentTabViewMode.ViewMode.DocumentHistory,
            };
        }
    }
}
