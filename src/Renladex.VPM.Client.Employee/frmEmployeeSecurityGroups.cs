using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using MYOB.CSSInterface;
using Renladex.VPM.Client.UIHelperClasses;

namespace Renladex.VPM.Client.Employee
{
    /// <summary>
    /// The security groups of an employee: a grid of groups (ID, Description) with Add (picks a group from the find
    /// screen) and Remove. The derived page binds the grid to its table and loads the groups.
    /// </summary>
    public class frmEmployeeSecurityGroups : frmBase
    {
        protected GridEX grdGroups;
        private readonly Button btnAdd;
        private readonly Button btnRemove;
        private readonly Label lblHeading;

        public frmEmployeeSecurityGroups()
        {
            lblHeading = new Label { Location = new Point(8, 8), AutoSize = true };
            grdGroups = new GridEX { Location = new Point(8, 32), Size = new Size(440, 220), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right };
            btnAdd = new Button { Size = new Size(80, 24), Anchor = AnchorStyles.Top | AnchorStyles.Right };
            btnRemove = new Button { Size = new Size(80, 24), Anchor = AnchorStyles.Top | AnchorStyles.Right };
            ClientSize = new Size(548, 264);
            btnAdd.Location = new Point(ClientSize.Width - 8 - btnAdd.Width, 32);
            btnRemove.Location = new Point(btnAdd.Left, btnAdd.Bottom + 6);
            Controls.AddRange(new Control[] { lblHeading, grdGroups, btnAdd, btnRemove });
        }

        /// <summary>Captions from the resources.</summary>
        protected void FormatScreen()
        {
            lblHeading.Text = LocalSettings.VPMRSForms.GetString("frmEmployeeSecurityGroups.lblHeading.Text");
            btnAdd.Text = LocalSettings.VPMRSForms.GetString("frmEmployeeSecurityGroups.btnAdd.Text");
            btnRemove.Text = LocalSettings.VPMRSForms.GetString("frmEmployeeSecurityGroups.btnRemove.Text");
        }

        protected void AddEventHandlers()
        {
            btnAdd.Click += OnAddClicked;
            btnRemove.Click += OnRemoveClicked;
        }

        /// <summary>Two columns: ID (hidden) and Description.</summary>
        protected void InitGrid()
        {
            var table = new GridEXTable();
            GridEXColumn id = table.Columns.Add("ID");
            id.DataMember = "ID";
            id.Visible = false;
            GridEXColumn description = table.Columns.Add("Description");
            description.DataMember = "Description";
            description.Caption = LocalSettings.VPMRSForms.GetString("frmEmployeeSecurityGroups.grdGroups.Description");
            description.Width = 400;
            grdGroups.RootTable = table;
        }

        private DataTable Groups => grdGroups.DataSource as DataTable;

        private void OnAddClicked(object sender, EventArgs e)
        {
            PropertyBag picked = UIHelperClass.GetResultFromFindDialog(MYOB.Central.Common.Enums.eFindType.SecurityGroups, "", false, false);
            if (picked == null || picked.Id <= 0 || Groups == null) return;
            foreach (DataRow row in Groups.Rows)
                if (row.RowState != DataRowState.Deleted && Convert.ToInt32(row["ID"]) == picked.Id) return;
            DataRow added = Groups.NewRow();
            added["ID"] = picked.Id;
            added["Description"] = UIHelperClass.NZ(picked["Name"], "");
            Groups.Rows.Add(added);
        }

        private void OnRemoveClicked(object sender, EventArgs e)
        {
            if (Groups == null || grdGroups.RowCount == 0) return;
            object current = grdGroups.GetValue("ID");
            if (current == null || current is DBNull) return;
            foreach (DataRow row in Groups.Rows)
            {
                if (row.RowState != DataRowState.Deleted && Convert.ToInt32(row["ID"]) == Convert.ToInt32(current))
                {
                    row.Delete();
                    return;
                }
            }
        }
    }
}
