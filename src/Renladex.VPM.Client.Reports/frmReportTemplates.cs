using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MYOB.CSSInterface;
using Renladex.VPM.Client.UIHelperClasses;
using Renladex.VPM.Client.UIHelperClasses.FormFactory.Reports;

namespace Renladex.VPM.Client.Reports
{
    /// <summary>
    /// The Smart Reports tab: the reporting areas the employee may use (GetReportingAreas, as a tree by ParentId) and the
    /// reports of the chosen area (ReturnAllReports, by Category/SubCategory = the area's description). Double-click or
    /// Enter runs a report through its criteria dialog and shows its rows.
    /// </summary>
    public class frmReportTemplates : frmBase, ICSSDisplayMainArea
    {
        private readonly TreeView tvAreas = new TreeView { Dock = DockStyle.Left, Width = 240, HideSelection = false };
        private readonly ListView lvReports = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false };
        private DataTable _areas;
        private DataTable _reports;

        public frmReportTemplates(ReportTemplates descriptor)
        {
            Descriptor = descriptor;
            Text = LocalSettings.VPMRSForms.GetString("frmReportTemplates.Text");
            lvReports.Columns.Add(LocalSettings.VPMRSForms.GetString("frmReportTemplates.lvReports.Title"), 320);
            lvReports.Columns.Add(LocalSettings.VPMRSForms.GetString("frmReportTemplates.lvReports.SubCategory"), 200);
            Controls.Add(lvReports);
            Controls.Add(new Splitter { Dock = DockStyle.Left });
            Controls.Add(tvAreas);
            tvAreas.AfterSelect += (s, e) => ShowReportsOf(e.Node?.Tag as DataRow);
            lvReports.DoubleClick += (s, e) => RunSelected();
            lvReports.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) RunSelected(); };
            LoadAreas();
        }

        public ReportTemplates Descriptor { get; }

        public int CollectionID { get; set; }

        public SideBarGroups Register()
        {
            return new SideBarGroups(Text);
        }

        public void CloseForm(object sender, CSSCancelEventArgs e)
        {
            Close();
        }

        /// <summary>Selects a reporting area (a row of GetReportingAreas) and lists its reports.</summary>
        public void ShowReportArea(DataRow reportingAreaRow)
        {
            if (reportingAreaRow == null) return;
            int id = Convert.ToInt32(reportingAreaRow["ReportId"]);
            TreeNode node = Flatten(tvAreas.Nodes).FirstOrDefault(n => Convert.ToInt32(((DataRow)n.Tag)["ReportId"]) == id);
            if (node != null) tvAreas.SelectedNode = node;
            else ShowReportsOf(reportingAreaRow);
        }

        private void LoadAreas()
        {
            DataSet areas = MYOB.Central.WS.WebServices.Report.GetReportingAreas(LocalSettings.ConnectionStringKey, LocalSettings.EmployeeID);
            _areas = areas.Tables.Count > 0 ? areas.Tables[0] : new DataTable();
            DataSet reports = MYOB.Central.WS.WebServices.List.ReturnAllReports(LocalSettings.ConnectionStringKey, 0);
            _reports = reports.Tables.Count > 0 ? reports.Tables[0] : new DataTable();

            var nodes = _areas.Rows.Cast<DataRow>()
                .Where(r => !_areas.Columns.Contains("SecurityRights") || Convert.ToBoolean(UIHelperClass.NZ(r["SecurityRights"], false)))
                .ToDictionary(r => Convert.ToInt32(r["ReportId"]), r => new TreeNode(UIHelperClass.NZ(r["Description"], "").ToString()) { Tag = r });
            foreach (var pair in nodes)
            {
                DataRow row = (DataRow)pair.Value.Tag;
                int parent = _areas.Columns.Contains("ParentId") ? Convert.ToInt32(UIHelperClass.NZ(row["ParentId"], 0)) : 0;
                if (parent != pair.Key && nodes.TryGetValue(parent, out TreeNode parentNode)) parentNode.Nodes.Add(pair.Value);
                else tvAreas.Nodes.Add(pair.Value);
            }
            tvAreas.ExpandAll();
        }

        private void ShowReportsOf(DataRow area)
        {
            lvReports.Items.Clear();
            if (area == null) return;
            string description = UIHelperClass.NZ(area["Description"], "").ToString();
            foreach (DataRow report in _reports.Rows)
            {
                string category = ColumnText(report, "Category"), subCategory = ColumnText(report, "SubCategory");
                if (!string.Equals(category, description, StringComparison.OrdinalIgnoreCase) &&
                    !string.Equals(subCategory, description, StringComparison.OrdinalIgnoreCase)) continue;
                var item = new ListViewItem(ColumnText(report, "Title")) { Tag = report };
                item.SubItems.Add(subCategory);
                lvReports.Items.Add(item);
            }
        }

        private void RunSelected()
        {
            if (lvReports.SelectedItems.Count == 0) return;
            var report = (DataRow)lvReports.SelectedItems[0].Tag;
            var descriptor = new VizReportsRefine(Convert.ToInt32(report["ReportID"]), ColumnText(report, "Title"), ColumnText(report, "spName"),
                Convert.ToInt32(report["ReportTemplateID"]), Convert.ToInt32(UIHelperClass.NZ(report["BasedOnTemplateID"], 0)), true,
                Convert.ToInt32(UIHelperClass.NZ(report["ReportDateTypeID"], 0)), null, false, "");
            new frmVizReportsRefine(descriptor);
        }

        private static string ColumnText(DataRow row, string column) =>
            row.Table.Columns.Contains(column) ? UIHelperClass.NZ(row[column], "").ToString() : "";

        private static System.Collections.Generic.IEnumerable<TreeNode> Flatten(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                yield return node;
                foreach (TreeNode child in Flatten(node.Nodes)) yield return child;
            }
        }
    }
}
