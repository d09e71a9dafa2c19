// Stand-in for the shared Janus.Windows.UI enumerations and format style used by the command bars, panels and tabs.
using System.Drawing;

namespace Janus.Windows.UI
{
    public enum InheritableBoolean { True = -1, False = 0, Default = 1 }
    public enum TriState { Empty = 0, True = 1, False = 2 }
    public enum VisualStyle { Standard, VS2005, Office2003, Office2007, Office2010, Office, OfficeXP }
    public enum BackgroundGradientMode { None, Horizontal, Vertical, ForwardDiagonal, BackwardDiagonal, SolidColor }

    // Colours and font flags a Janus control is drawn with; only the colours and bold reach the WinForms carrier.
    public class UIFormatStyle
    {
        public Color BackColor { get; set; } = Color.Empty;
        public Color BackColorGradient { get; set; } = Color.Empty;
        public BackgroundGradientMode BackgroundGradientMode { get; set; }
        public Color ForeColor { get; set; } = Color.Empty;
        public Font Font { get; set; }
        public TriState FontBold { get; set; }
        public TriState FontUnderline { get; set; }
        public TriState FontItalic { get; set; }

        internal void ApplyTo(System.Windows.Forms.Control c)
        {
            if (BackColor != Color.Empty) c.BackColor = BackColor;
            if (ForeColor != Color.Empty) c.ForeColor = ForeColor;
            if (Font != null) c.Font = Font;
            if (FontBold == TriState.True) c.Font = new Font(c.Font, c.Font.Style | FontStyle.Bold);
        }
    }
}
