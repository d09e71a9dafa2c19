using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MYOB.CSS;
using MYOB.CSSInterface;
using Renladex.VPM.Client.UIHelperClasses;
using Renladex.VPM.Client.UIHelperClasses.FormFactory.HomePage;

namespace Renladex.VPM.Client.HomePage
{
    /// <summary>
    /// My Home: the employee's home tab. It shows the chosen view's name and the pages the employee opened recently;
    /// double-click (or Enter) reopens one. The Home button's menu switches the view (ViewPicked).
    /// </summary>
    public class frmMyHome : frmBase, ICSSDisplayMainArea
    {
        private readonly HomepagesDisplayOptions _options = new HomepagesDisplayOptions();
        private readonly Label lblView = new Label { Dock = DockStyle.Top, Height = 32, Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold), Padding = new Padding(8, 6, 0, 0) };
        private readonly ListBox lstRecent = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };

        public frmMyHome(MyHome descriptor)
        {
            Descriptor = descriptor;
            Text = LocalSettings.VPMRSForms.GetString("Global.Home");
            Controls.Add(lstRecent);
            Controls.Add(new Label { Dock = DockStyle.Top, Height = 22, Padding = new Padding(8, 4, 0, 0), Text = LocalSettings.VPMRSForms.GetString("frmMyHome.lblRecent.Text") });
            Controls.Add(lblView);
            lstRecent.DoubleClick += (s, e) => OpenSelected();
            lstRecent.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) OpenSelected(); };
            _options.LoadData();
            ShowView(descriptor.ViewId);
        }

        public MyHome Descriptor { get; }

        public int ViewId { get; private set; }

        public int CollectionID { get; set; }

        public SideBarGroups Register() => new SideBarGroups(Text);

        public void CloseForm(object sender, CSSCancelEventArgs e) => Close();

        /// <summary>The Home menu picked a view: the side-bar item behind the event carries the view id in its Tag.</summary>
        public void ViewPicked(object sender, SideBarEventArgs e)
        {
            var item = ((Janus.Windows.ExplorerBar.ItemEventArgs)e.EventArgs).Item;
            var sideBarItem = item.Tag as SideBarItem;
            ShowView(Convert.ToInt32(sideBarItem != null ? sideBarItem.Tag : item.Tag));
        }

        private void ShowView(int viewId)
        {
            MyHomepageViewInfo view = _options.OrderedMyHomepageViews.FirstOrDefault(v => v.ViewId == viewId)
                                      ?? _options.OrderedMyHomepageViews.First();
            ViewId = view.ViewId;
            lblView.Text = view.DisplayName;
            lstRecent.Items.Clear();
            foreach (ActivityItem activity in new RecentActivity().Reverse())
                lstRecent.Items.Add(new RecentEntry(activity));
        }

        private void OpenSelected()
        {
            var entry = lstRecent.SelectedItem as RecentEntry;
            if (entry == null) return;
            CSSHost host = CssContext.Instance.Host;
            switch (entry.Item.Type)
            {
                case MRUItemType.Client: host.OpenClient(entry.Item.ID); break;
                case MRUItemType.Contact: host.OpenContact(entry.Item.ID); break;
                case MRUItemType.Employee: host.OpenEmployee(entry.Item.ID); break;
                case MRUItemType.Job: host.OpenAssignment(entry.Item.ID); break;
                case MRUItemType.Plugin:
                    var plugIn = LocalSettings.HomePageApplets["MYOB.CSSInterface.CSSMRUType"][entry.Item.PluginName];
                    ((CSSMRUType)plugIn?.CreateInstance())?.MRUItemClicked(this, new MRUEventArgs(new CSSMRUItem(entry.Item.ID, entry.Item.Description, MRUItemType.Plugin, entry.Item.PluginName)));
                    break;
            }
        }

        private class RecentEntry
        {
            public RecentEntry(ActivityItem item) { Item = item; }
            public ActivityItem Item { get; }
            public override string ToString() => Item.Description;
        }
    }
}
