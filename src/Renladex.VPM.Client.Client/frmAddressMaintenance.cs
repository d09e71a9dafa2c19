using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Renladex.VPM.Client.UIHelperClasses;
using Renladex.VPM.Client.UIHelperClasses.FormFactory.Client;

namespace Renladex.VPM.Client.Client
{
    /// <summary>
    /// The address book: finds stored addresses by address line, town or post code, and links, corrects or removes the
    /// chosen one for the address page that opened it. The page hears of it through the static events (rows carry
    /// AddressId, Line1-3, Town, County, Country, PostCode) and saves with the entity; this program opens it only in wizard mode.
    /// </summary>
    public class frmAddressMaintenance : frmBase
    {
        public delegate void WzdAddressLinkedEventHandler(DataTable addressDetails);
        public delegate void WzdAddressUpdatedEventHandler(DataRow addressDetail);
        public delegate void WzdDeleteAddressEventHandler(int addressId);

        public static event WzdAddressLinkedEventHandler WzdAddressLinked;
        public static event WzdAddressUpdatedEventHandler WzdAddressUpdated;
        public static event WzdDeleteAddressEventHandler WzdDeleteAddress;

        private readonly AddressMaintenance _descriptor;
        private readonly TextBox txtSearch = new TextBox { Width = 300 };
        private readonly ComboBox cboSearchBy = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 140, FormattingEnabled = true };
        private readonly DataGridView grdAddresses = new DataGridView
        {
            Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, MultiSelect = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
        };
        private DataTable _addresses;

        public frmAddressMaintenance(AddressMaintenance descriptor)
        {
            _descriptor = descriptor;
            Text = descriptor.Caption;
            ClientSize = new Size(700, 400);

            var pnlSearch = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34, Padding = new Padding(4) };
            var btnSearch = new Button { Text = LocalSettings.VPMRSForms.GetString("frmAddressMaintenance.btnSearch.Text"), AutoSize = true };
            foreach (modEnums.AddressSearchTypeChoice choice in new[] { modEnums.AddressSearchTypeChoice.AddressSearch, modEnums.AddressSearchTypeChoice.TownCitySearch, modEnums.AddressSearchTypeChoice.PostCodeSearch })
                cboSearchBy.Items.Add(choice);
            cboSearchBy.Format += (s, e) => e.Value = LocalSettings.VPMRSForms.GetString("frmAddressMaintenance.SearchBy." + e.ListItem);
            cboSearchBy.SelectedItem = descriptor.SearchChoice;
            txtSearch.Text = descriptor.SearchText;
            pnlSearch.Controls.AddRange(new Control[] { txtSearch, cboSearchBy, btnSearch });

            var pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(4) };
            var btnClose = new Button { Text = LocalSettings.VPMRSForms.GetString("Global.Close"), DialogResult = DialogResult.Cancel, AutoSize = true };
            var btnDelete = new Button { Text = LocalSettings.VPMRSForms.GetString("frmAddressMaintenance.btnDelete.Text"), AutoSize = true };
            var btnUpdate = new Button { Text = LocalSettings.VPMRSForms.GetString("frmAddressMaintenance.btnUpdate.Text"), AutoSize = true };
            var btnLink = new Button { Text = LocalSettings.VPMRSForms.GetString("frmAddressMaintenance.btnLink.Text"), AutoSize = true, Enabled = descriptor.AllowLink };
            pnlButtons.Controls.AddRange(new Control[] { btnClose, btnDelete, btnUpdate, btnLink });

            Controls.Add(grdAddresses);
            Controls.Add(pnlButtons);
            Controls.Add(pnlSearch);
            CancelButton = btnClose;
            AcceptButton = btnSearch;

            btnSearch.Click += (s, e) => Search();
            btnLink.Click += (s, e) => Link();
            btnUpdate.Click += (s, e) => UpdateSelected();
            btnDelete.Click += (s, e) => DeleteSelected();
            grdAddresses.CellDoubleClick += (s, e) => { if (descriptor.AllowLink) Link(); };
            Load += (s, e) => { if (txtSearch.Text.Trim().Length > 0) Search(); };
        }

        private void Search()
        {
            var choice = cboSearchBy.SelectedItem is modEnums.AddressSearchTypeChoice c ? c : modEnums.AddressSearchTypeChoice.AddressSearch;
            DataSet ds = MYOB.Central.WS.WebServices.Client.SearchAddresses(LocalSettings.ConnectionStringKey, txtSearch.Text.Trim(), (int)choice);
            _addresses = ds.Tables.Count > 0 ? ds.Tables[0] : new DataTable();
            _addresses.AcceptChanges();
            grdAddresses.DataSource = _addresses;
            if (grdAddresses.Columns.Contains("AddressId")) grdAddresses.Columns["AddressId"].Visible = false;
        }

        private DataRow Selected()
        {
            DataRow row = (grdAddresses.CurrentRow?.DataBoundItem as DataRowView)?.Row;
            if (row == null)
                MessageBox.Show(LocalSettings.VPMRSErrors.GetString("frmAddressMaintenance.NoAddress.Message"), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return row;
        }

        /// <summary>Hands the chosen address to the page (unless the contact already has it) and closes.</summary>
        private void Link()
        {
            DataRow row = Selected();
            if (row == null) return;
            string id = row["AddressId"].ToString();
            if (_descriptor.AddressIdsXml.Contains("AddressId=\"" + id + "\""))
            {
                MessageBox.Show(LocalSettings.VPMRSErrors.GetString("frmAddressMaintenance.AlreadyLinked.Message"), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            DataTable linked = _addresses.Clone();
            linked.ImportRow(row);
            WzdAddressLinked?.Invoke(linked);
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>Takes the corrections made in the grid for the chosen address.</summary>
        private void UpdateSelected()
        {
            grdAddresses.EndEdit();
            DataRow row = Selected();
            if (row == null) return;
            row.AcceptChanges();
            WzdAddressUpdated?.Invoke(row);
        }

        private void DeleteSelected()
        {
            DataRow row = Selected();
            if (row == null) return;
            if (MessageBox.Show(LocalSettings.VPMRSForms.GetString("frmAddressMaintenance.Delete.Confirm"), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            int id = Convert.ToInt32(row["AddressId"]);
            row.Delete();
            _addresses.AcceptChanges();
            WzdDeleteAddress?.Invoke(id);
        }
    }
}
