using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MYOB.CSSInterface;
using Renladex.VPM.Client.UIHelperClasses;
using Renladex.VPM.Client.UIHelperClasses.FormFactory.ClientFrameWork;

namespace Renladex.VPM.Client.Client
{
    /// <summary>
    /// Adds an associated contact: an existing contact (picked in the find screen) or a new one (created with the
    /// single-page contact wizard), the relationship (either direction) and optional start and end dates. OK raises
    /// WzdRelationshipAdded; the caller (the wizard's Associated page) keeps the association until the entity is saved.
    /// </summary>
    public class frmAddAssociation : frmBase
    {
        public enum AddType
        {
            NewRelationship,
            ExistingRelationship
        }

        /// <summary>Blank dates are 1 Jan 1900. isRelationshipType: 0 = the relationship as named, 1 = its inverse.</summary>
        public delegate void WzdRelationshipAddedEventHandler(int ContactId, int RelationshipId, string RelationshipDesc, byte IsRelationshipType, DateTime StartDate, DateTime EndDate);

        public event WzdRelationshipAddedEventHandler WzdRelationshipAdded;

        private class Relationship
        {
            public int Id;
            public byte Direction;
            public string Text;
            public override string ToString() => Text;
        }

        private readonly int _contactId;
        private readonly AddType _addType;
        private int _relatedContactId;
        private readonly TextBox txtContact = new TextBox { ReadOnly = true, Width = 240 };
        private readonly Button btnContact = new Button { Width = 90 };
        private readonly ComboBox cboRelationship = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 240 };
        private readonly DateTimePicker dtStart = new DateTimePicker { Format = DateTimePickerFormat.Short, ShowCheckBox = true, Checked = false, Width = 140 };
        private readonly DateTimePicker dtEnd = new DateTimePicker { Format = DateTimePickerFormat.Short, ShowCheckBox = true, Checked = false, Width = 140 };

        /// <param name="args">{ int contactId (0 while the contact is being created), AddType, bool wizardMode }</param>
        public frmAddAssociation(object[] args)
        {
            _contactId = Convert.ToInt32(args[0]);
            _addType = (AddType)args[1];
            WizardMode = Convert.ToBoolean(args[2]);

            Text = LocalSettings.VPMRSForms.GetString("frmAddAssociation.Text");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            ClientSize = new Size(470, 180);

            btnContact.Text = LocalSettings.VPMRSForms.GetString(_addType == AddType.NewRelationship
                ? "frmAddAssociation.btnNewContact.Text" : "frmAddAssociation.btnFindContact.Text");
            btnContact.Click += (s, e) => PickContact();
            AddRow(0, "frmAddAssociation.lblContact.Text", txtContact);
            btnContact.Location = new Point(txtContact.Right + 6, txtContact.Top - 1);
            Controls.Add(btnContact);
            AddRow(1, "frmAddAssociation.lblRelationship.Text", cboRelationship);
            AddRow(2, "frmAddAssociation.lblStartDate.Text", dtStart);
            AddRow(3, "frmAddAssociation.lblEndDate.Text", dtEnd);

            var btnOK = new Button { Text = LocalSettings.VPMRSForms.GetString("btnOK.Text"), Size = new Size(88, 26), Location = new Point(270, 144) };
            var btnCancel = new Button { Text = LocalSettings.VPMRSForms.GetString("btnCancel.Text"), DialogResult = DialogResult.Cancel, Size = new Size(88, 26), Location = new Point(366, 144) };
            btnOK.Click += (s, e) => Accept();
            Controls.AddRange(new Control[] { btnOK, btnCancel });
            CancelButton = btnCancel;
            LoadRelationships();
        }

        /// <summary>Opened from a wizard: the association is handed back through the event, not saved here.</summary>
        public bool WizardMode { get; }

        private void AddRow(int row, string captionKey, Control input)
        {
            int top = 12 + row * 30;
            Controls.Add(new Label { Text = LocalSettings.VPMRSForms.GetString(captionKey), Location = new Point(12, top + 3), AutoSize = true });
            input.Location = new Point(120, top);
            Controls.Add(input);
        }

        private void LoadRelationships()
        {
            DataSet ds = MYOB.Central.WS.WebServices.Client.RetrieveRelationships(LocalSettings.ConnectionStringKey);
            if (ds.Tables.Count == 0) return;
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                int id = Convert.ToInt32(row["RelationShipID"]);
                cboRelationship.Items.Add(new Relationship { Id = id, Direction = 0, Text = UIHelperClass.NZ(row["RelationShip"], "").ToString() });
                string inverse = ds.Tables[0].Columns.Contains("RelationShipI") ? UIHelperClass.NZ(row["RelationShipI"], "").ToString() : "";
                if (inverse.Length > 0 && inverse != row["RelationShip"].ToString())
                    cboRelationship.Items.Add(new Relationship { Id = id, Direction = 1, Text = inverse });
            }
        }

        private void PickContact()
        {
            PropertyBag picked;
            if (_addType == AddType.NewRelationship)
            {
                var wizard = new Wizard(modEnums.eDetailsFormType.CONTACT) { IsOpeningFromAssociated = true };
                picked = LocalSettings.Host.RegisterModalForm(wizard);
                if (picked == null || picked.ContactId <= 0) return;
                _relatedContactId = picked.ContactId;
                DataSet name = MYOB.Central.WS.WebServices.Client.GetNameDetails(LocalSettings.ConnectionStringKey, _relatedContactId);
                if (name.Tables.Count > 0 && name.Tables[0].Rows.Count > 0)
                {
                    DataRow row = name.Tables[0].Rows[0];
                    txtContact.Text = (UIHelperClass.NZ(row["FName"], "") + " " + UIHelperClass.NZ(row["LName"], "")).Trim();
                }
            }
            else
            {
                picked = UIHelperClass.GetResultFromFindDialog(MYOB.Central.Common.Enums.eFindType.Contact, "", false, false);
                if (picked == null || picked.Id <= 0) return;
                _relatedContactId = picked.Id;
                txtContact.Text = UIHelperClass.NZ(picked["Name"], "").ToString();
            }
        }

        private void Accept()
        {
            var relationship = cboRelationship.SelectedItem as Relationship;
            string problem = _relatedContactId <= 0 ? "frmAddAssociation.NoContact"
                           : _relatedContactId == _contactId ? "frmAddAssociation.SameContact"
                           : relationship == null ? "frmAddAssociation.NoRelationship"
                           : dtStart.Checked && dtEnd.Checked && dtEnd.Value.Date < dtStart.Value.Date ? "frmAddAssociation.DateRange" : null;
            if (problem != null)
            {
                MessageBox.Show(LocalSettings.VPMRSErrors.GetString(problem + ".Message"), Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            var blank = new DateTime(1900, 1, 1);
            WzdRelationshipAdded?.Invoke(_relatedContactId, relationship.Id, relationship.Text, relationship.Direction,
                                         dtStart.Checked ? dtStart.Value.Date : blank, dtEnd.Checked ? dtEnd.Value.Date : blank);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
