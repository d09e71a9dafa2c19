// Stand-in for the AF documents data object: how the documents tab shows a client's documents.
namespace MYOB.AF.Core.DataObjects.Documents
{
    public class DocumentTabViewMode
    {
        public enum ViewMode { DocumentHistory, DocumentDirectory }

        public ViewMode CurrentMode { get; set; }
    }
}
