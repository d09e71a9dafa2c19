// Stand-in for MYOB AF client e-mail dialogs: choosing a template to send bills with, and the e-mail template list.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MYOB.AF.Core.DataObjects.BulkEmail;
using MYOB.AF.Core.DataObjects.OutlookEmailSystem;

namespace MYOB.AF.UI.Client
{
    /// <summary>Send bills by e-mail: pick a template; OK sends each bill (when the caller allows sending) or just
    /// returns the template choice.</summary>
    public class SendViaEmailForm : Form
    {
        private readonly SendViaEmailInfo _info;
        private readonly ListBox _templates = new ListBox();
        private readonly Label _message = new Label();

        public SendViaEmailForm(SendViaEmailInfo info)
        {
            _info = info;
            Text = "Send via e-mail";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 260);
            var label = new Label { Text = "E-mail template:", Bounds = new Rectangle(12, 12, 336, 18) };
            _templates.Bounds = new Rectangle(12, 32, 336, 150);
            _templates.DisplayMember = "Name";
            _message.Bounds = new Rectangle(12, 188, 336, 30);
            _message.ForeColor = Color.DarkRed;
            var ok = new Button { Text = info != null && info.CanSendEmail ? "Send" : "OK", Bounds = new Rectangle(182, 224, 80, 26) };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(268, 224, 80, 26) };
            ok.Click += (s, e) => Accept();
            Controls.AddRange(new Control[] { label, _templates, _message, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>The bills e-mailed (when the caller allowed sending).</summary>
        public List<ContactBillInfo> BillsSent { get; private set; } = new List<ContactBillInfo>();

        /// <summary>The template chosen (when the caller sends the e-mails itself).</summary>
        public TemplatebasedEmailInfo SelectedTemplatebasedEmailInfo { get; private set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            foreach (var template in MYOB.AF.BusinessLogic.Client.ClientBlo.GetEmailTemplates() ?? new List<EmailTemplateInfo>())
                _templates.Items.Add(template);
            if (_templates.Items.Count > 0)
                _templates.SelectedIndex = 0;
            else
                _message.Text = "There are no e-mail templates. Add one under the e-mail templates first.";
        }

        private void Accept()
        {
            var template = _templates.SelectedItem as EmailTemplateInfo;
            if (template == null)
            {
                _message.Text = "Choose a template.";
                return;
            }
            SelectedTemplatebasedEmailInfo = new TemplatebasedEmailInfo { Template = template, DocumentName = template.Name };
            if (_info != null && _info.CanSendEmail)
            {
                var service = new MYOB.AF.BusinessLogic.BulkEmail.BulkEmailService();
                var response = service.SendEmailInvoices(template, _info.ContactBills, MYOB.AF.UI.Employee.LoginSession.EmployeeId,
                    new List<SendFromEmailAccount>(), template.Name, MYOB.AF.Core.DataObjects.EmailTypes.UserDefined);
                BillsSent = (List<ContactBillInfo>)response.ResponseObject;
                if (!response.WasSuccessful)
                    MessageBox.Show(this, response.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            DialogResult = DialogResult.OK;
        }
    }

    /// <summary>The practice's e-mail templates: list and delete.</summary>
    public class EmailTemplateListForm : Form
    {
        private readonly ListView _list = new ListView();

        public EmailTemplateListForm()
        {
            Text = "E-mail templates";
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            ClientSize = new Size(460, 300);
            _list.View = View.Details;
            _list.FullRowSelect = true;
            _list.MultiSelect = false;
            _list.Columns.Add("Name", 180);
            _list.Columns.Add("Subject", 260);
            _list.Bounds = new Rectangle(12, 12, 436, 240);
            _list.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            var delete = new Button { Text = "Delete", Bounds = new Rectangle(282, 262, 80, 26), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            var close = new Button { Text = "Close", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(368, 262, 80, 26), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            delete.Click += (s, e) => DeleteSelected();
            Controls.AddRange(new Control[] { _list, delete, close });
            CancelButton = close;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Reload();
        }

        private void Reload()
        {
            _list.Items.Clear();
            foreach (var template in MYOB.AF.BusinessLogic.Client.ClientBlo.GetEmailTemplates() ?? new List<EmailTemplateInfo>())
                _list.Items.Add(new ListViewItem(new[] { template.Name, template.Subject }) { Tag = template });
        }

        private void DeleteSelected()
        {
            var template = _list.SelectedItems.Count > 0 ? (EmailTemplateInfo)_list.SelectedItems[0].Tag : null;
            if (template == null)
                return;
            if (MessageBox.Show(this, "Delete the template '" + template.Name + "'?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            MYOB.AF.BusinessLogic.Client.ClientBlo.DeleteEmailTemplate(template.Id);
            Reload();
        }
    }
}
