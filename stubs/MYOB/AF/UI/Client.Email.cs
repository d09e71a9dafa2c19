// Stand-in for MYOB AF client e-mail dialogs: the review of contacts without a usable e-mail address, and editing one
// e-mail template; both on the Central data.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MYOB.AF.BusinessLogic.BulkEmail;
using MYOB.AF.Core.DataObjects;
using MYOB.AF.DataObjects.Client;
using MYOB.Central.Common;
using MYOB.Central.WS;

namespace MYOB.AF.UI.Client
{
    /// <summary>Each contact's e-mail address (of the chosen type) and company, and which addresses are usable.</summary>
    public class InvalidEmailAddressModel
    {
        public InvalidEmailAddressModel(List<int> contactIds, EmailTypes destination, int? emailAddressTypeId)
        {
            foreach (int contactId in (contactIds ?? new List<int>()).Distinct())
            {
                string address = ContactEmailDirectory.EmailAddress(contactId, emailAddressTypeId);
                int companyId = ContactEmailDirectory.CompanyId(contactId);
                ClientEmailAddressList.Add(new ClientEmailInfo
                {
                    ContactId = contactId,
                    ClientEmailAddress = address,
                    IsValid = address.IsValidEmail(),
                    CompanyId = companyId,
                    CompanyName = ContactEmailDirectory.CompanyName(companyId) ?? string.Empty
                });
            }
        }

        public List<ClientEmailInfo> ClientEmailAddressList { get; } = new List<ClientEmailInfo>();

        public List<ClientEmailInfo> InvalidEmailAddressList => ClientEmailAddressList.Where(c => !c.IsValid).ToList();

        public List<int> ValidContactIds => ClientEmailAddressList.Where(c => c.IsValid).Select(c => c.ContactId).ToList();
    }

    /// <summary>Lists the contacts that have no usable e-mail address; OK goes on without them, Cancel stops.</summary>
    public class InvalidEmailAddressForm : Form
    {
        public InvalidEmailAddressForm(List<int> contactIds, EmailTypes destination, int? emailAddressTypeId)
        {
            Model = new InvalidEmailAddressModel(contactIds, destination, emailAddressTypeId);
            Text = "Invalid e-mail addresses";
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(480, 300);
            var message = new Label
            {
                Text = "These contacts have no valid e-mail address and will not be sent an e-mail. Continue?",
                Bounds = new Rectangle(12, 12, 456, 32)
            };
            var grid = new DataGridView
            {
                Bounds = new Rectangle(12, 48, 456, 204),
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
            };
            grid.Columns.Add("Contact", "Contact");
            grid.Columns.Add("Address", "E-mail address");
            grid.Columns.Add("Company", "Company");
            foreach (var info in Model.InvalidEmailAddressList)
                grid.Rows.Add(ContactEmailDirectory.ContactName(info.ContactId), info.ClientEmailAddress, info.CompanyName);
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Bounds = new Rectangle(302, 262, 80, 26), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(388, 262, 80, 26), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            Controls.AddRange(new Control[] { message, grid, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public InvalidEmailAddressModel Model { get; }
    }

    /// <summary>A new e-mail template, or the one with the given id: name, subject and message; OK stores it.</summary>
    public class EditEmailTemplateForm : Form
    {
        private readonly int _templateId;
        private readonly TextBox _name = new TextBox();
        private readonly RichTextBox _subject = new RichTextBox();
        private readonly TextBox _body = new TextBox();

        public EditEmailTemplateForm() : this(0)
        {
        }

        public EditEmailTemplateForm(int templateId)
        {
            _templateId = templateId;
            Text = templateId > 0 ? "Edit e-mail template" : "New e-mail template";
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            ClientSize = new Size(480, 340);
            var nameLabel = new Label { Text = "Name:", Bounds = new Rectangle(12, 15, 70, 18) };
            _name.Bounds = new Rectangle(88, 12, 380, 22);
            var subjectLabel = new Label { Text = "Subject:", Bounds = new Rectangle(12, 45, 70, 18) };
            _subject.Bounds = new Rectangle(88, 42, 380, 24);
            _subject.Multiline = false;
            var bodyLabel = new Label { Text = "Message:", Bounds = new Rectangle(12, 75, 70, 18) };
            _body.Bounds = new Rectangle(88, 72, 380, 222);
            _body.Multiline = true;
            _body.ScrollBars = ScrollBars.Vertical;
            _body.AcceptsReturn = true;
            _body.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            var ok = new Button { Text = "OK", Bounds = new Rectangle(302, 304, 80, 26), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(388, 304, 80, 26), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            ok.Click += (s, e) => Save();
            Controls.AddRange(new Control[] { nameLabel, _name, subjectLabel, _subject, bodyLabel, _body, ok, cancel });
            CancelButton = cancel;

            var row = templateId > 0 ? DataStore.Table("EmailTemplates").Rows.Find(templateId) : null;
            if (row != null)
            {
                _name.Text = row["Name"] as string;
                if (row["SubjectRtf"] is string rtf && rtf.StartsWith(@"{\rtf"))
                    _subject.Rtf = rtf;
                else
                    _subject.Text = row["Subject"] as string;
                _body.Text = row["Body"] as string;
            }
        }

        private void Save()
        {
            if (_name.Text.Trim().Length == 0 || _subject.Text.Trim().Length == 0)
            {
                MessageBox.Show(this, "Enter the template's name and subject.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            var table = DataStore.Table("EmailTemplates");
            var row = _templateId > 0 ? table.Rows.Find(_templateId) : null;
            if (row == null)
            {
                row = table.NewRow();
                table.Rows.Add(row);
            }
            row["Name"] = _name.Text.Trim();
            row["Subject"] = _subject.Text.Trim();
            row["SubjectRtf"] = _subject.Rtf;
            row["Body"] = _body.Text;
            table.AcceptChanges();
            DataStore.Save();
            DialogResult = DialogResult.OK;
        }
    }
}
