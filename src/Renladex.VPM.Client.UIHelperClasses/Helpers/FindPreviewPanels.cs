using System.Drawing;
using System.Windows.Forms;

namespace Renladex.VPM.Client.UIHelperClasses
{
    /// <summary>
    /// The preview under the find grid: the selected row's details and, for clients and contacts, its notes, associated
    /// contacts and e-mail address.
    /// </summary>
    public class FindPreviewPanels : UserControl
    {
        private readonly TextBox txtDetails = NewBox();
        private readonly TextBox txtNotes = NewBox();
        private readonly TextBox txtAssociated = NewBox();
        private readonly LinkLabel lnkEmail = new LinkLabel { Dock = DockStyle.Bottom, Height = 20 };
        private readonly TableLayoutPanel _layout = new TableLayoutPanel { Dock = DockStyle.Fill, RowCount = 1 };

        public FindPreviewPanels()
        {
            _layout.Controls.Add(txtDetails, 0, 0);
            _layout.Controls.Add(txtNotes, 1, 0);
            _layout.Controls.Add(txtAssociated, 2, 0);
            Controls.Add(_layout);
            Controls.Add(lnkEmail);
            lnkEmail.LinkClicked += (s, e) => { if (lnkEmail.Text.Length > 0) DocumentCreation.OpenWithDesktop("mailto:" + lnkEmail.Text); };
            SetDisplay(false);
        }

        private static TextBox NewBox() =>
            new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, BackColor = SystemColors.Window };

        public string Details { set => txtDetails.Text = Lines(value); }
        public string Notes { set => txtNotes.Text = Lines(value); }
        public string Associated { set => txtAssociated.Text = Lines(value); }
        public string Email { set => lnkEmail.Text = value ?? ""; }

        /// <summary>Empties every panel.</summary>
        public void ClearDisplay()
        {
            Details = Notes = Associated = Email = "";
        }

        /// <summary>Details only, or details with notes, associated contacts and e-mail.</summary>
        public void SetDisplay(bool withNotes)
        {
            txtNotes.Visible = txtAssociated.Visible = lnkEmail.Visible = withNotes;
            _layout.ColumnStyles.Clear();
            _layout.ColumnCount = withNotes ? 3 : 1;
            for (int i = 0; i < _layout.ColumnCount; i++)
                _layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f / _layout.ColumnCount));
        }

        private static string Lines(string text) => (text ?? "").Replace("\r\n", "\n").Replace("\n", "\r\n");
    }
}
