// Stand-in for MYOB AF MYOBProgressForm: a small modeless form with a message, a status line and a marquee bar.
using System.Drawing;
using System.Windows.Forms;

namespace MYOB.AF.Core.CommonControls
{
    public class MYOBProgressForm : Form
    {
        private readonly Label _message = new Label();
        private readonly Label _status = new Label();
        private readonly ProgressBar _bar = new ProgressBar();

        public MYOBProgressForm()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 100);
            Padding = new Padding(10, 6, 10, 6);
            _message.Dock = DockStyle.Top;
            _message.Height = 20;
            _status.Dock = DockStyle.Top;
            _status.Height = 20;
            _bar.Dock = DockStyle.Bottom;
            _bar.Height = 18;
            _bar.Style = ProgressBarStyle.Marquee;
            Controls.AddRange(new Control[] { _bar, _status, _message });
        }

        public string StatusLine
        {
            get { return _status.Text; }
            set { _status.Text = value; _status.Refresh(); }
        }

        public void Show(string message, IWin32Window owner)
        {
            _message.Text = message;
            Text = message;
            Form ownerForm = owner as Form;
            if (ownerForm != null)
            {
                StartPosition = FormStartPosition.Manual;
                Location = new Point(ownerForm.Left + (ownerForm.Width - Width) / 2, ownerForm.Top + (ownerForm.Height - Height) / 2);
            }
            Show(owner);
            Refresh();
        }
    }
}
