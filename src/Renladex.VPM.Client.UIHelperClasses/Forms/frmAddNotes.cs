using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace Renladex.VPM.Client.UIHelperClasses
{
    /// <summary>The wizard's Notes page: a first note for the new client, contact or supplier.</summary>
    public class frmAddNotes : frmBase
    {
        private readonly Label lblNotes;
        private readonly RichTextBox txtNotes;

        public frmAddNotes(modEnums.eDetailsFormType detailsType)
        {
            DetailsType = detailsType;
            lblNotes = new Label { Location = new Point(8, 8), AutoSize = true, Text = LocalSettings.VPMRSForms.GetString("lblNotes.Text") };
            txtNotes = new RichTextBox
            {
                Location = new Point(8, 28), Size = new Size(480, 240), AcceptsTab = true,
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right
            };
            ClientSize = new Size(496, 276);
            Controls.AddRange(new Control[] { lblNotes, txtNotes });
        }

        public modEnums.eDetailsFormType DetailsType { get; }

        /// <summary>Writes &lt;Notes&gt;&lt;NoteXML&gt;&lt;Note&gt;&lt;NoteText&gt;rtf&lt;/NoteText&gt;… when a note was typed; nothing otherwise.</summary>
        public void GetNotesXml(XmlTextWriter xw)
        {
            if (txtNotes.Text.Trim().Length == 0) return;
            xw.WriteStartElement("Notes");
            xw.WriteStartElement("NoteXML");
            xw.WriteStartElement("Note");
            xw.WriteElementString("NoteText", txtNotes.Rtf);
            xw.WriteEndElement();
            xw.WriteEndElement();
            xw.WriteEndElement();
        }
    }
}
