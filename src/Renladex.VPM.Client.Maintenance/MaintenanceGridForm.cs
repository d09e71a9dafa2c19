using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MYOB.CSSInterface;
using Renladex.VPM.Client.UIHelperClasses;

namespace Renladex.VPM.Client.Maintenance
{
    /// <summary>
    /// A maintenance tab over one table: the rows in an editable grid, Save sends the changes, Close asks about unsaved
    /// changes. Embedded in another screen (HideButtonsAndMaximiseGrid) it is a read-only grid.
    /// </summary>
    public abstract class MaintenanceGridForm : frmBase, ICSSDisplayMainArea
    {
        private readonly DataGridView grdItems;
        private readonly FlowLayoutPanel pnlButtons;
        private DataTable _items;

        protected MaintenanceGridForm(string captionKey)
        {
            Text = LocalSettings.VPMRSForms.GetString(captionKey);
            grdItems = new DataGridView { Dock = DockStyle.Fill, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(4) };
            var btnClose = new Button { Text = LocalSettings.VPMRSForms.GetString("Maintenance.btnClose.Text"), Size = new Size(88, 26) };
            var btnSave = new Button { Text = LocalSettings.VPMRSForms.GetString("Maintenance.btnSave.Text"), Size = new Size(88, 26) };
            btnSave.Click += (s, e) => Save();
            btnClose.Click += (s, e) => Close();
            pnlButtons.Controls.AddRange(new Control[] { btnClose, btnSave });
            Controls.Add(grdItems);
            Controls.Add(pnlButtons);
            Load += (s, e) => Reload();
        }

        /// <summary>The rows to maintain (Tables[0] is shown).</summary>
        protected abstract DataSet Retrieve();

        /// <summary>Sends the added, changed and deleted rows.</summary>
        protected abstract void Update(DataSet changes);

        public int CollectionID { get; set; }

        public SideBarGroups Register() => new SideBarGroups(Text);

        public void CloseForm(object sender, CSSCancelEventArgs e)
        {
            if (!ConfirmDiscard()) e.Cancel = true;
            else Close();
        }

        /// <summary>Shows the grid alone, read-only, for embedding in another screen.</summary>
        public void HideButtonsAndMaximiseGrid()
        {
            pnlButtons.Visible = false;
            grdItems.ReadOnly = true;
            grdItems.AllowUserToAddRows = false;
            grdItems.AllowUserToDeleteRows = false;
            if (_items == null) Reload();
        }

        private void Reload()
        {
            DataSet ds = Retrieve();
            _items = ds.Tables.Count > 0 ? ds.Tables[0] : new DataTable();
            _items.AcceptChanges();
            grdItems.DataSource = _items;
        }

        private void Save()
        {
            grdItems.EndEdit();
            DataTable changes = _items.GetChanges();
            if (changes == null) return;
            try
            {
                var ds = new DataSet();
                ds.Tables.Add(changes);
                Update(ds);
                Reload();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private bool ConfirmDiscard()
        {
            grdItems.EndEdit();
            if (_items == null || _items.GetChanges() == null || !pnlButtons.Visible) return true;
            return MessageBox.Show(LocalSettings.VPMRSForms.GetString("Maintenance.DiscardChanges.Message"), Text,
                                   MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }
    }

    /// <summary>The custom (extra) fields of contacts, clients, suppliers and employees.</summary>
    public class frmCustomFields : MaintenanceGridForm
    {
        public frmCustomFields(UIHelperClasses.FormFactory.Maintenance.CustomFields descriptor) : base("frmCustomFields.Text")
        {
            Descriptor = descriptor;
        }

        public UIHelperClasses.FormFactory.Maintenance.CustomFields Descriptor { get; }

        protected override DataSet Retrieve() => MYOB.Central.WS.WebServices.Maintenance.RetrieveCustomFields(LocalSettings.ConnectionStringKey);

        protected override void Update(DataSet changes) => MYOB.Central.WS.WebServices.Maintenance.UpdateCustomFields(LocalSettings.ConnectionStringKey, changes);
    }

    /// <summary>The categories the custom fields are grouped in.</summary>
    public class frmCustomCategories : MaintenanceGridForm
    {
        public frmCustomCategories(UIHelperClasses.FormFactory.Maintenance.CustomCategories descriptor) : base("frmCustomCategories.Text")
        {
            Descriptor = descriptor;
        }

        public UIHelperClasses.FormFactory.Maintenance.CustomCategories Descriptor { get; }

        protected override DataSet Retrieve() => MYOB.Central.WS.WebServices.Maintenance.RetrieveCustomCategories(LocalSettings.ConnectionStringKey);

        protected override void Update(DataSet changes) => MYOB.Central.WS.WebServices.Maintenance.UpdateCustomCategories(LocalSettings.ConnectionStringKey, changes);
    }
}
