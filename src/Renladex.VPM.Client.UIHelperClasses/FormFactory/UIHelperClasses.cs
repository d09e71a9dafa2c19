using Janus.Windows.GridEX;
using Renladex.VPM.Client.UIHelperClasses;

namespace Renladex.VPM.Client.UIHelperClasses.FormFactory.UIHelperClasses
{
    /// <summary>The note dialog (Renladex.VPM.Client.UIHelperClasses.frmNote): returns a bag holding "Title" and "Note".</summary>
    public class Note : FrameworkForm
    {
        public Note() : this("", "") { }

        public Note(string title, string note)
            : base("Renladex.VPM.Client.UIHelperClasses.frmNote")
        {
            Title = title ?? "";
            NoteText = note ?? "";
        }

        public string Title { get; }
        public string NoteText { get; }
    }

    /// <summary>Print (with preview) the rows of a grid (Renladex.VPM.Client.UIHelperClasses.frmPrintGrid).</summary>
    public class frmJanusPrint : FrameworkForm
    {
        public frmJanusPrint(GridEX grid, string title)
            : base("Renladex.VPM.Client.UIHelperClasses.frmPrintGrid")
        {
            Grid = grid;
            Title = title ?? "";
        }

        public GridEX Grid { get; }
        public string Title { get; }
    }
}
