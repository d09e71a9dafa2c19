using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using ComponentFactory.Krypton.Toolkit;
using Janus.Windows.UI.CommandBars;
using MYOB.AF.UI.Employee;
using MYOB.CSS;
using MYOB.CSSInterface;
using Renladex.VPM.Client.UIHelperClasses;
using Xunit;
using WebServices = MYOB.Central.WS.WebServices;

namespace Renladex.VPM.Client.ClientFrameWork.Tests
{
    /// <summary>A main-area form of the tests: one side-bar item, refresh/print handlers, a local menu; it logs what the main window asks of it.</summary>
    public class TabForm : Form, ICSSDisplayMainArea, ICSSMainTabChange
    {
        public static readonly List<string> Log = new List<string>();
        public static bool Refuse;
        public TabForm(MYOB.CSSInterface.FrameworkForm descriptor) { Text = (string)((TabDescriptor)descriptor).Parameters[0]; }
        public int CollectionID { get; set; }
        public SideBarGroups Register()
        {
            var groups = new SideBarGroups(Text);
            groups.Add(Text + " tasks").Add("Do " + Text, 0, (s, e) => Log.Add("do " + Text));
            groups.RefreshSideBarItem = new SideBarItem((s, e) => Log.Add("refresh " + Text));
            groups.PrintSideBarItem = new SideBarItem((s, e) => Log.Add("print " + Text));
            groups.RefreshEnabled = groups.PrintEnabled = true;
            groups.Menus.Add(new CSSLocalMenu { Key = "mnuLocal" + Text, Text = "Local " + Text }).Add(new CSSLocalMenu { Key = "mnuLocalDo" + Text, Text = "Do " + Text });
            groups.MenuCallback = (s, e) => Log.Add("menu " + e.Key);
            return groups;
        }
        public void CloseForm(object sender, CSSCancelEventArgs e) { if (Refuse) e.Cancel = true; else if (e.CloseType == CSSCancelEventArgs.FormCloseType.MSIClose) Close(); }
        public void TabLostFocus() => Log.Add("lost " + Text);
        public void TabGainFocus() => Log.Add("gain " + Text);
    }

    public class TabDescriptor : Renladex.VPM.Client.UIHelperClasses.FrameworkForm
    {
        public TabDescriptor(string title, Type form = null) : base((form ?? typeof(TabForm)).FullName, typeof(TabForm).Assembly.GetName().Name, false, title) { }
    }

    /// <summary>A main-area form whose side-bar groups name another form of its own, which its tab then shows.</summary>
    public class FramedTabForm : TabForm, ICSSDisplayMainArea
    {
        public FramedTabForm(MYOB.CSSInterface.FrameworkForm descriptor) : base(descriptor) { }
        public new SideBarGroups Register()
        {
            var groups = base.Register();
            groups.Form = new Form { Text = Text };
            return groups;
        }
    }

    /// <summary>A plug-in's toolbar button with a drop-down: an entry and a pop-up with an entry of its own.</summary>
    public class BudgetToolBar : MainToolBarItems
    {
        public static readonly List<string> Clicked = new List<string>();

        public BudgetToolBar()
        {
            var item = Add(new MainToolBarItem { Name = "Budget tools", Tag = "itmBudgetTools", ImageIndex = 0, Position = 6, MenuClicked = (s, e) => Clicked.Add(e.Key) });
            item.ToolBarItemMenus.Add(new CSSMenuItem { Key = "mnuBudgetNew", Caption = "New budget" });
            var reports = new CSSMenuItem { Key = "mnuBudgetReports", Caption = "Budget reports", Type = CSSMenuItem.MenuItemType.miPopUp };
            reports.Add(new CSSMenuItem { Key = "mnuBudgetVsActual", Caption = "Budget against actual" });
            item.ToolBarItemMenus.Add(reports);
        }
    }

    /// <summary>A plug-in's recent pages: the host hands back the ones clicked.</summary>
    public class BudgetRecent : CSSMRUType
    {
        public static readonly List<int> Opened = new List<int>();
        public override void MRUItemClicked(object sender, MRUEventArgs e) => Opened.Add(e.Item.ID);
    }

    public class MainFormTests : TestBase
    {
        public MainFormTests() { TabForm.Log.Clear(); TabForm.Refuse = false; }

        public override void Dispose()
        {
            // Application.Exit (exit, log off) leaves a quit message for a loop this host never runs: a short modal loop takes it
            using (var drain = new Form { ShowInTaskbar = false, Size = new System.Drawing.Size(1, 1) })
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) => drain.Close();
                timer.Start();
                drain.ShowDialog();
            }
            base.Dispose();
        }

        [Fact]
        public void TheMainWindowOpensWithTitleHomeTabMenusAndToolbar()
        {
            var main = Open();

            Assert.Contains("John Smith", main.Text);
            Assert.Equal(LocalSettings.ProductName, main.Text.Substring(0, LocalSettings.ProductName.Length));
            Assert.Single(main.tabMain.TabPages.Cast<object>());
            Assert.IsType<Renladex.VPM.Client.HomePage.frmMyHome>(main.tabMain.TabPages[0].Controls[0]);
            // mnuBudgets is the menu of the plug-in that HostTests supplies in this assembly
            Assert.Equal(new[] { "mnuFile", "mnuView", "mnuMaintenance", "mnuFavourites", "mnuWindow", "mnuHelp" }, main.mnuMain.Commands.Cast<UICommand>().Select(c => c.Key).Where(k => k != "mnuBudgets").ToArray());
            Assert.Contains(LocalSettings.VPMRSForms.GetString("Global.Contacts"), ToolbarLabels(main));
        }

        [Fact]
        public void RegisteredFormsGetTabsWithTheirSideBarAndCloseFromTheTab()
        {
            var main = Open();
            new TabDescriptor("A").Register();
            new TabDescriptor("B").Register();
            Assert.Equal(new[] { "A", "B" }, TabTexts(main).Skip(1));
            Assert.Contains("B TASKS", main.mainSideBar.TaskBar.Groups.Select(g => g.Text));

            main.tabMain.SelectedTab = main.tabMain.TabPages[1];
            Application.DoEvents();
            Assert.Contains("lost B", TabForm.Log);
            Assert.Contains("gain A", TabForm.Log);
            Assert.Contains("A TASKS", main.mainSideBar.TaskBar.Groups.Select(g => g.Text));
            Assert.DoesNotContain("B TASKS", main.mainSideBar.TaskBar.Groups.Select(g => g.Text));

            TabForm.Refuse = true;
            main.tabMain.CloseTab(main.tabMain.TabPages[1]);
            Assert.Equal(new[] { "A", "B" }, TabTexts(main).Skip(1));

            TabForm.Refuse = false;
            main.tabMain.CloseTab(main.tabMain.TabPages[1]);
            Application.DoEvents();
            Assert.Equal(new[] { "B" }, TabTexts(main).Skip(1));

            Command(main, "mnuWindow", "mnuCloseAll").PerformClick();
            Assert.Empty(TabTexts(main));
        }

        [Fact]
        public void AClickLeavesATabThatShowsAFormOfItsOwnForAnotherTab()
        {
            var main = Open();
            new TabDescriptor("A").Register();
            new TabDescriptor("Framed", typeof(FramedTabForm)).Register();
            Assert.IsNotAssignableFrom<ICSSDisplayMainArea>(main.tabMain.SelectedTab.Controls[0]);
            using (var dialogs = new Dialogs(null, DialogResult.Cancel))
            {
                ClickTab(main, "A");
                Assert.Empty(dialogs.Messages);
            }
            Assert.Equal("A", main.tabMain.SelectedTab.Text);
            Assert.Contains("gain A", TabForm.Log);
            Assert.Contains("A TASKS", main.mainSideBar.TaskBar.Groups.Select(g => g.Text));
        }

        [Fact]
        public void ATabWhoseFormClosesItselfClosesFromItsXAndLeavesTheOthers()
        {
            var main = Open();
            new TabDescriptor("A").Register();
            main.tabMain.SelectedTab = main.tabMain.TabPages[0]; // a click on its X selects it first
            main.tabMain.CloseTab(main.tabMain.TabPages[0]); // the home tab: frmMyHome closes itself when asked
            Application.DoEvents();
            Assert.Equal(new[] { "A" }, TabTexts(main));
            Assert.False(Assert.IsType<TabForm>(main.tabMain.TabPages[0].Controls[0]).IsDisposed);
            Assert.True(main.tabMain.TabPages[0].Visible);
            Assert.Contains("A TASKS", main.mainSideBar.TaskBar.Groups.Select(g => g.Text));
        }

        [Fact]
        public void ClosingTheLastTabTakesItsLocalMenuAndSideBarButtonsAway()
        {
            var main = Open();
            new TabDescriptor("A").Register();
            main.tabMain.CloseTab(main.tabMain.TabPages[1]);
            Application.DoEvents();
            Assert.False(main.mnuMain.Commands.Contains("mnuLocalA"));

            new TabDescriptor("B").Register();
            main.tabMain.SelectedTab = main.tabMain.TabPages[0];
            main.tabMain.CloseTab(main.tabMain.TabPages[0]);
            main.tabMain.CloseTab(main.tabMain.TabPages[0]);
            Application.DoEvents();
            Assert.Empty(TabTexts(main));
            Assert.False(main.mainSideBar.ExportButton.Enabled || main.mainSideBar.RefreshButton.Enabled || main.mainSideBar.PrintButton.Enabled);
            Call(main, "frmMain_KeyDown", main, new KeyEventArgs(Keys.F5));
            Call(main, "frmMain_KeyDown", main, new KeyEventArgs(Keys.Control | Keys.P));
            Assert.DoesNotContain(TabForm.Log, l => l.StartsWith("refresh") || l.StartsWith("print"));
        }

        [Fact]
        public void WindowMenuListsTheTabsAndSelectsOne()
        {
            var main = Open();
            new TabDescriptor("A").Register();
            new TabDescriptor("B").Register();
            var window = Command(main, "mnuWindow");
            Popup(window);
            var entryA = window.Commands.Cast<UICommand>().Single(c => c.Text == "A");
            entryA.PerformClick();
            Assert.Equal("A", main.tabMain.SelectedTab.Text);
        }

        [Fact]
        public void SideBarItemsButtonsKeysAndLocalMenusReachTheForm()
        {
            var main = Open();
            new TabDescriptor("A").Register();
            new TabDescriptor("B").Register();
            main.tabMain.SelectedTab = main.tabMain.TabPages[1];
            main.tabMain.SelectedTab = main.tabMain.TabPages[2];
            Application.DoEvents();

            var group = main.mainSideBar.TaskBar.Groups.Single(g => g.Text == "B TASKS");
            Raise(main.mainSideBar.TaskBar, "ItemClick", new Janus.Windows.ExplorerBar.ItemEventArgs(group.Items[0]));
            Call(main, "frmMain_KeyDown", main, new KeyEventArgs(Keys.F5));
            Call(main, "frmMain_KeyDown", main, new KeyEventArgs(Keys.Control | Keys.P));
            Command(main, "mnuLocalB", "mnuLocalDoB").PerformClick();
            Assert.Equal(new[] { "do B", "refresh B", "print B", "menu mnuLocalDoB" }, TabForm.Log.Where(l => !l.StartsWith("lost") && !l.StartsWith("gain")));

            Command(main, "mnuView", "mnuSideBarItems").PerformClick();
            Assert.True(main.pnlExplorerBar.Closed);
            Command(main, "mnuView", "mnuSideBarItems").PerformClick();
            Assert.False(main.pnlExplorerBar.Closed);

            group.Expanded = false;
            Assert.False(UIHelperClass.RestoreIsGroupExpanded(group.Key));
        }

        [Fact]
        public void ContactsOpenMenuOpensTheFindScreenOfThatType()
        {
            var main = Open();
            MenuItem(main, "Global.Contacts", "DefaultView.FindEmployees").PerformClick();
            var find = Assert.IsType<frmFind>(main.tabMain.SelectedTab.Controls[0]);
            Assert.Equal(MYOB.Central.Common.Enums.eFindType.Employees, (MYOB.Central.Common.Enums.eFindType)find.GetType().GetProperty("FindType", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(find));
        }

        [Fact]
        public void FileNewClientOpensTheUniversalWizardForAClient()
        {
            var main = Open();
            Form shown = null, details = null;
            var errors = Unhandled(() =>
            {
                using (new Dialogs(f => { if (!(f is frmWizard)) return false; shown = f; details = Dialogs.Find<frmMainDetails>(f, d => true); f.Close(); return true; }))
                    Command(main, "mnuFile", "mnuNew", "mnuNewClient").PerformClick();
            });
            Assert.Empty(errors);
            Assert.NotNull(shown);
            Assert.NotNull(details); // the client's main page was loaded
            Assert.Equal(modEnums.eDetailsFormType.eClientSummary, (modEnums.eDetailsFormType)typeof(frmWizard).GetField("wizType", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(shown));
        }

        [Fact]
        public void FileNewEmployeeIsRefusedAtTheLicensedMaximum()
        {
            var main = Open();
            LocalSettings.MaxEmployees = WebServices.Core.GetNumberActiveEmployees(LocalSettings.ConnectionStringKey);
            using (var dialogs = new Dialogs(f => f is frmWizard))
            {
                Command(main, "mnuFile", "mnuNew", "mnuNewEmployee").PerformClick();
                Assert.Equal(LocalSettings.VPMRSForms.GetString("ExclamationTitle") + ": " + LocalSettings.VPMRSErrors.GetString("frmMain.AddNewEmployee.MaxEmployees.Message"), Assert.Single(dialogs.Messages));
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is frmWizard);
            }
        }

        [Fact]
        public void ToolbarContactsButtonOpensTheClientFinder()
        {
            var main = Open();
            ToolbarButton(main, "Global.Contacts").Controls.OfType<Button>().First().PerformClick();
            Assert.IsType<frmFind>(main.tabMain.SelectedTab.Controls[0]);
        }

        [Fact]
        public void HomeButtonsViewPickerSwitchesTheHomeTabOrOpensItOnThePickedView()
        {
            var jsmith = (int)MYOB.Central.WS.DataStore.Table("Employees").Select("UserName = 'jsmith'").Single()["EmployeeId"];
            WebServices.Core.EmployeeCacheWrite(LoginForm.DefaultConnectionStringKey, jsmith, "HomepageDisplayOptions",
                "<HomepageDisplayOptions><View Id=\"0\" Name=\"Standard\" /><View Id=\"7\" Name=\"Partners\" /></HomepageDisplayOptions>");
            var main = Open();
            var home = Assert.IsType<Renladex.VPM.Client.HomePage.frmMyHome>(main.tabMain.TabPages[0].Controls[0]);
            Assert.Equal(0, home.ViewId);
            var views = Items(ToolbarButton(main, "Global.Home").DropdownMenu).OfType<KryptonContextMenuItem>().ToList();
            Assert.Equal(new[] { "Standard", "Partners" }, views.Select(v => v.Text));

            new Clickable(views[1]).PerformClick();
            Assert.Equal(7, home.ViewId);
            Assert.Single(main.tabMain.TabPages.Cast<object>());

            main.tabMain.CloseTab(main.tabMain.TabPages[0]);
            Application.DoEvents();
            new Clickable(views[1]).PerformClick();
            Assert.Equal(7, Assert.IsType<Renladex.VPM.Client.HomePage.frmMyHome>(main.tabMain.SelectedTab.Controls[0]).ViewId);

            main.tabMain.CloseTab(main.tabMain.TabPages[0]);
            Application.DoEvents();
            Assert.Empty(TabTexts(main));
            ToolbarButton(main, "Global.Home").Controls.OfType<Button>().First().PerformClick(); // the button itself: the default view
            Assert.Equal(0, Assert.IsType<Renladex.VPM.Client.HomePage.frmMyHome>(main.tabMain.SelectedTab.Controls[0]).ViewId);
        }

        [Fact]
        public void MaintenanceCustomFieldsOpensAfterItsSecurityCheckAndSavesAnEditedField()
        {
            var main = Open();
            Command(main, "mnuMaintenance", "UserDefined", "UserDefined-CustomFields").PerformClick();
            var form = Assert.IsType<Renladex.VPM.Client.Maintenance.frmCustomFields>(main.tabMain.SelectedTab.Controls[0]);
            var grid = Dialogs.Find<DataGridView>(form, g => true);
            var row = grid.Rows.Cast<DataGridViewRow>().First(r => Equals(r.Cells["Description"].Value, "ABN"));
            grid.CurrentCell = row.Cells["Description"];
            grid.BeginEdit(false);
            grid.EditingControl.Text = "Business number";
            Dialogs.Click(form, "Save");
            Assert.Equal("Business number", WebServices.Maintenance.RetrieveCustomFields(LocalSettings.ConnectionStringKey).Tables[0].Select("ExtraFieldID = 2").Single()["Description"]);
        }

        [Fact]
        public void AMaintenanceEntryIsRefusedWithoutItsPermission()
        {
            MainApplication.ProcessParametersOnNextLogin = false;
            var main = Session.OpenMainForm("pwalsh"); // staff: no [Maintenance] [Custom Fields]
            using (var dialogs = new Dialogs())
            {
                Command(main, "mnuMaintenance", "UserDefined", "UserDefined-CustomFields").PerformClick();
                Assert.Equal(LocalSettings.VPMRSErrors.GetString("Security.PermissionDenied.Message") + ": " + LocalSettings.VPMRSErrors.GetString("frmMaintenance.PermissionsDenied"), Assert.Single(dialogs.Messages));
            }
            Assert.DoesNotContain(main.tabMain.TabPages.Cast<Janus.Windows.UI.Tab.UITabPage>(), p => p.Controls.OfType<Renladex.VPM.Client.Maintenance.frmCustomFields>().Any());
        }

        [Fact]
        public void APlugInToolbarItemsDropDownEntriesReachThePlugIn()
        {
            BudgetToolBar.Clicked.Clear();
            var main = Open();
            var button = ToolbarButtons(main).Single(b => b.Label == "Budget tools");
            var entries = Items(button.DropdownMenu).OfType<KryptonContextMenuItem>().ToList();
            Assert.Equal(new[] { "New budget", "Budget reports", "Budget against actual" }, entries.Select(i => i.Text));

            new Clickable(entries[0]).PerformClick();
            new Clickable(entries[2]).PerformClick();
            Assert.Equal(new[] { "mnuBudgetNew", "mnuBudgetVsActual" }, BudgetToolBar.Clicked);
        }

        [Fact]
        public void RecentlyOpenedPagesListWhatWasOpenedAndReopenItThroughTheHost()
        {
            var main = Open();
            var file = Command(main, "mnuFile");
            Popup(file);
            Assert.Equal(Janus.Windows.UI.InheritableBoolean.False, Command(main, "mnuFile", "mnuRecentActivity", "mnuRecent1").Enabled);

            new RecentActivity().Add("Client1", "Harbour Holdings", MRUItemType.Client, 1, "");
            Popup(file);
            var recent = Command(main, "mnuFile", "mnuRecentActivity", "mnuRecent1");
            Assert.Equal("&1 Client: Harbour Holdings", recent.Text);
            Assert.NotEqual(Janus.Windows.UI.InheritableBoolean.False, recent.Enabled);
            recent.PerformClick();
            // the host opens the client's form: the plug-in frmClient that HostTests supplies in this assembly
            Assert.Contains(main.tabMain.TabPages.Cast<Janus.Windows.UI.Tab.UITabPage>(), p => p.Controls.Cast<Control>().Any(c => c.GetType().Name == "frmClient"));

            // a plug-in's page, recorded through the host, reopens through the plug-in: from the File menu and the home tab's list
            BudgetRecent.Opened.Clear();
            LocalSettings.Host.AddMRUItem(41, "Budget 2026", typeof(BudgetRecent).FullName);
            Popup(file);
            Assert.Equal("&1 BudgetRecent: Budget 2026", Command(main, "mnuFile", "mnuRecentActivity", "mnuRecent1").Text);
            Command(main, "mnuFile", "mnuRecentActivity", "mnuRecent1").PerformClick();
            main.tabMain.SelectedTab = main.tabMain.TabPages[0];
            main.tabMain.CloseTab(main.tabMain.TabPages[0]);
            ToolbarButton(main, "Global.Home").Controls.OfType<Button>().First().PerformClick();
            var list = Dialogs.Find<ListBox>(main.tabMain.SelectedTab.Controls[0], l => true);
            DoubleClick(list, list.GetItemRectangle(0));
            Assert.Equal(new[] { 41, 41 }, BudgetRecent.Opened);
        }

        [Fact]
        public void LogOffShowsTheSignInAgainAndTheLicenceEndsTheProgram()
        {
            var main = Open();
            bool signInShown = false;
            using (var dialogs = new Dialogs(form =>
            {
                if (!(form is LoginForm login)) return false;
                signInShown = true;
                Dialogs.Find<TextBox>(login, t => !t.UseSystemPasswordChar && t.PasswordChar == '\0').Text = "jsmith";
                Dialogs.Click(login, "OK");
                return true;
            }))
            {
                Command(main, "mnuFile", "mnuLogout").PerformClick();
                Assert.True(signInShown);
                Assert.Contains(dialogs.Messages, m => m.EndsWith(LocalSettings.VPMRSErrors.GetString("Licence.AE.NotLicenced")));
            }
            Assert.False(LocalSettings.LoggedIn);
            Assert.Empty(TabTexts(main));
        }

        [Fact]
        public void ExitAsksOnceAndEndsTheProgramOrCancelKeepsTheWindow()
        {
            var main = Open();
            using (var dialogs = new Dialogs(null, DialogResult.Cancel))
            {
                main.Close();
                Assert.Equal(new[] { LocalSettings.ProductName + ": Are you sure you want to exit?" }, dialogs.Messages);
            }
            Assert.True(main.Visible);

            using (var dialogs = new Dialogs())
            {
                Command(main, "mnuFile", "mnuExit").PerformClick();
                Assert.Single(dialogs.Messages);
            }
            Assert.False(main.Visible);
            Assert.Empty(TabTexts(main));
        }

        [Fact]
        public void OrganiseFavouritesReordersAndSaves()
        {
            var main = Open();
            Popup(Command(main, "mnuFavourites"));
            Assert.Equal(new[] { "Client List", "Client Contact Details" }, Command(main, "mnuFavourites", "mnuFavouritesReports").Commands.Cast<UICommand>().Select(c => c.Text));

            List<string> listed = null;
            var buttonColours = new List<System.Drawing.Color>();
            using (new Dialogs(f =>
            {
                if (!(f is frmOrganiseFavourites organise)) return false;
                buttonColours.AddRange(new[] { "OK", "Cancel" }.Select(t => Dialogs.Find<Button>(organise, b => b.Text.Replace("&", "") == t).BackColor));
                var grid = Dialogs.Find<Janus.Windows.GridEX.GridEX>(organise, g => true);
                listed = Enumerable.Range(0, grid.RowCount).Select(i => { grid.Row = i; return Convert.ToString(grid.GetValue("FavouriteName")); }).ToList();
                grid.Row = 1;
                var toolbar = Dialogs.Find<ToolBar>(organise, t => true);
                Call(toolbar, "OnButtonClick", new ToolBarButtonClickEventArgs(toolbar.Buttons[0]));
                Dialogs.Click(organise, "OK");
                return true;
            }))
                Command(main, "mnuFavourites", "mnuFavouritesOrganise").PerformClick();

            Assert.Equal(new[] { "Client List", "Client Contact Details" }, listed);
            Assert.Equal(new[] { System.Drawing.SystemColors.Control, System.Drawing.SystemColors.Control }, buttonColours); // as the other dialogs' buttons
            Assert.Equal(new[] { "Client Contact Details", "Client List" },
                WebServices.Core.GetReportFavourites(LocalSettings.ConnectionStringKey, LocalSettings.EmployeeID).Tables[0].Rows.Cast<DataRow>().Select(r => (string)r["Title"]));
        }

        [Fact]
        public void AFavouriteReportAndAReportAPlugInRunsShowTheirRowsOnce()
        {
            var main = Open();
            var shown = new List<string>();
            using (new Dialogs(f =>
            {
                if (!(f is Renladex.VPM.Client.Reports.frmReportResult)) return false;
                shown.Add(f.Text + (Dialogs.Find<DataGridView>(f, g => true).RowCount > 0 ? "" : " (empty)"));
                f.Close();
                return true;
            }))
            {
                Popup(Command(main, "mnuFavourites"));
                Command(main, "mnuFavourites", "mnuFavouritesReports").Commands.Cast<UICommand>().Single(c => c.Text == "Client Contact Details").PerformClick();
                LocalSettings.Host.RunReport("Client List", new DictionaryEntry("StartDate", new DateTime(2024, 8, 1)), new DictionaryEntry("EndDate", new DateTime(2024, 8, 31)));
                new Clickable(Items(ToolbarButton(main, "Global.Report").DropdownMenu).OfType<KryptonContextMenuItem>().Single(i => i.Text == LocalSettings.VPMRSForms.GetString("Global.ReportList"))).PerformClick();
                var templates = main.tabMain.SelectedTab.Controls[0];
                var tree = Dialogs.Find<TreeView>(templates, t => true);
                tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "Contact Details");
                var list = Dialogs.Find<ListView>(templates, l => true);
                DoubleClick(list, list.Items[0].Bounds);
            }
            Assert.Equal(new[] { "Contact Details", "Client List", "Contact Details" }, shown);
        }

        // ---- helpers ----

        private static frmMain Open()
        {
            MainApplication.ProcessParametersOnNextLogin = false; // a start run earlier in this host leaves it set for the test host's own arguments
            var main = Session.OpenMainForm("jsmith");
            Application.DoEvents();
            return main;
        }

        // a real double click of the pointer, as the user gives it, and time for the program to answer
        private static void DoubleClick(Control control, System.Drawing.Rectangle item) =>
            Dialogs.ClickAt(control.PointToScreen(item.Location) + new System.Drawing.Size(10, 5), 1, 2);

        // a real click on the tab's title, left of its close box
        private static void ClickTab(frmMain main, string text)
        {
            var strip = (TabControl)main.tabMain.GetType().GetField("Strip", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main.tabMain);
            var tab = strip.GetTabRect(main.tabMain.TabPages.Cast<Janus.Windows.UI.Tab.UITabPage>().ToList().FindIndex(p => p.Text == text));
            Dialogs.ClickAt(strip.PointToScreen(new System.Drawing.Point(tab.Left + 6, tab.Top + tab.Height / 2)));
        }

        private static void Popup(UICommand command) => command.GetType().GetMethod("RaisePopup", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(command, null);

        private static List<string> TabTexts(frmMain main) => main.tabMain.TabPages.Cast<Janus.Windows.UI.Tab.UITabPage>().Select(p => p.Text).ToList();

        private static UICommand Command(frmMain main, params string[] path)
        {
            var command = main.mnuMain.Commands[path[0]];
            foreach (var key in path.Skip(1)) command = command.Commands[key];
            Assert.NotNull(command);
            return command;
        }

        private static IEnumerable<DropdownButton> ToolbarButtons(frmMain main) => main.toolBar.Controls.OfType<DropdownButton>();
        private static List<string> ToolbarLabels(frmMain main) => ToolbarButtons(main).Select(b => b.Label).ToList();
        private static DropdownButton ToolbarButton(frmMain main, string labelKey) => ToolbarButtons(main).Single(b => b.Label == LocalSettings.VPMRSForms.GetString(labelKey));

        /// <summary>The drop-down entry of a toolbar button whose tag is the resource text of <paramref name="textKey"/>.</summary>
        private static Clickable MenuItem(frmMain main, string buttonLabelKey, string textKey)
        {
            var text = LocalSettings.VPMRSForms.GetString(textKey);
            var item = Items(ToolbarButton(main, buttonLabelKey).DropdownMenu).OfType<KryptonContextMenuItem>().First(i => Equals(i.Tag, text));
            return new Clickable(item);
        }

        private static IEnumerable<object> Items(object owner)
        {
            var collection = owner.GetType().GetProperty("Items")?.GetValue(owner);
            var items = collection?.GetType().GetField("items", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(collection) as IEnumerable;
            if (items == null) yield break;
            foreach (var item in items)
            {
                yield return item;
                foreach (var inner in Items(item)) yield return inner;
            }
        }

        private class Clickable
        {
            private readonly object _item;
            public Clickable(object item) { _item = item; }
            public void PerformClick() => Raise(_item, "Click", EventArgs.Empty);
        }

        private static void Raise(object target, string eventName, EventArgs args)
        {
            var field = target.GetType().GetField(eventName, BindingFlags.Instance | BindingFlags.NonPublic);
            ((Delegate)field.GetValue(target))?.DynamicInvoke(target, args);
        }

        private static object Call(object target, string method, params object[] args) =>
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, args.Select(a => a.GetType()).ToArray(), null) is MethodInfo m
                ? m.Invoke(target, args)
                : target.GetType().BaseType.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
    }
}
