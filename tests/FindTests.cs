using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using MYOB.Central.Common.Enums;
using MYOB.Central.WS;
using MYOB.CSSInterface;
using Renladex.VPM.Client.UIHelperClasses;
using Xunit;
using FormFactory = Renladex.VPM.Client.UIHelperClasses.FormFactory;
using Find = Renladex.VPM.Client.UIHelperClasses.FormFactory.ClientFrameWork.Find;

namespace Renladex.VPM.Client.ClientFrameWork.Tests
{
    public class FindTests : TestBase
    {
        [Fact]
        public void AClientSearchByPartOfANameReturnsThoseClientsOnly()
        {
            var find = OpenTab(eFindType.Clients);

            Search(find, "rown", anyPart: true);

            Assert.Equal(new[] { "BROW01", "BROW02" }, Rows(find).Select(r => (string)r["Code"]).OrderBy(c => c));
            Assert.Contains("2", Control<Label>(find, "lblResultCount").Text);
        }

        [Theory]
        [InlineData(eFindType.FindStandardContact, "Name")]
        [InlineData(eFindType.FindSupplier, "Code")]
        [InlineData(eFindType.FindEmployee, "Code")]
        [InlineData(eFindType.FindClientAssignment, "Code")]
        public void EachTypeTheMainWindowOpensFillsItsColumns(eFindType type, string key)
        {
            var find = OpenTab(type);

            Search(find, "", anyPart: true);

            var grid = Grid(find);
            var table = Rows(find).First().Table;
            Assert.NotEmpty(Rows(find));
            foreach (GridEXColumn column in grid.RootTable.Columns)
                if (!column.ActAsSelector && !string.IsNullOrEmpty(column.DataMember) && column.Bound) Assert.True(table.Columns.Contains(column.DataMember), type + " lacks " + column.DataMember);
            Assert.True(grid.RootTable.Columns[key].Visible);
            Assert.All(Rows(find), r => Assert.NotEqual("", r[grid.RootTable.Columns[key].DataMember].ToString()));
        }

        [Fact]
        public void AModalPickReturnsTheChosenId()
        {
            Main = Session.OpenMainForm("jsmith");
            PropertyBag bag;
            using (new Dialogs(f =>
            {
                if (!(f is frmFind find)) return false;
                Search(find, "Acme", anyPart: false);
                Control<Button>(find, "btnOK").PerformClick();
                return true;
            }))
                bag = LocalSettings.Host.RegisterModalForm(new Find(eFindType.Clients));

            Assert.Equal(1, Convert.ToInt32(bag["Id"]));
            Assert.Equal("ACME01", bag["Code"]);
        }

        [Fact]
        public void RemoveTickedLeavesTheOthers()
        {
            var find = OpenTab(eFindType.Clients);
            Search(find, "rown", anyPart: true);
            var ticked = Grid(find).GetRows().First(r => (string)((DataRowView)r.DataRow)["Code"] == "BROW01");
            ticked.IsChecked = true;

            Session.Call(find, "OnRemovedTickedItemsFromListClicked", find, null);

            Assert.Equal(new[] { "BROW02" }, Rows(find).Select(r => (string)r["Code"]));
        }

        [Fact]
        public void ASavedListComesBackThroughOpenListAndADeletedListIsGone()
        {
            var find = OpenTab(eFindType.Clients);
            Search(find, "rown", anyPart: true);
            Grid(find).GetRows().First(r => (string)((DataRowView)r.DataRow)["Code"] == "BROW02").IsChecked = true;
            using (new Dialogs(f =>
            {
                if (!(f is frmListSave save)) return false;
                Dialogs.Find<TextBox>(save, t => t.Name == "txtTitle").Text = "Browns";
                Dialogs.Click(save, "Save");
                return true;
            }))
                Session.Call(find, "OnSaveListClicked", find, null);
            Search(find, "Acme", anyPart: false);

            OpenList(find, "Browns", pick: true);
            Assert.Equal(new[] { "BROW02" }, Rows(find).Select(r => (string)r["Code"]));
            Assert.True(Main.Visible);

            OpenList(find, "Browns", pick: false);
            Assert.DoesNotContain(List.ReturnLists(modEnums.SmartReportOptions.ListTypes.GeneralSearch).Tables[0].Rows.Cast<DataRow>(), r => (string)r["Title"] == "Browns");
        }

        [Fact]
        public void DecliningToOverwriteTheListOfThatTitleLeavesItAndTheSaveOpenForAnotherTitle()
        {
            var find = OpenTab(eFindType.Clients);
            Search(find, "rown", anyPart: true);
            var christmas = DataStore.Table("ListMembers").Select("ListID = 1").Select(m => (int)m["MemberId"]).ToArray();
            bool? openAfterDeclining = null;
            using (var dialogs = new Dialogs(f =>
            {
                if (!(f is frmListSave save)) return false;
                var title = Dialogs.Find<TextBox>(save, t => t.Name == "txtTitle");
                var saveButton = Dialogs.Find<Control>(save, c => c.Name == "btnSave");
                save.BeginInvoke((Action)(() =>   // outside the timer's tick, so that it answers the overwrite question
                {
                    Dialogs.Press(title, "key Home shift+End", "type \"Christmas cards\"");
                    Dialogs.Press(saveButton);   // Overwrite the selected list? Cancel
                    openAfterDeclining = save.Visible;
                    if (save.Visible)
                    {
                        Dialogs.Press(title, "key End", "type \" 2024\"");
                        Dialogs.Press(saveButton);
                    }
                }));
                return true;
            }, DialogResult.Cancel))
            {
                Session.Call(find, "OnSaveListClicked", find, null);
                Assert.Equal(new[] { "Overwrite: Overwrite the selected list?" }, dialogs.Messages);
            }

            Assert.True(openAfterDeclining);
            Assert.Equal(christmas, DataStore.Table("ListMembers").Select("ListID = 1").Select(m => (int)m["MemberId"]));
            var saved = DataStore.Table("Lists").Select("Title = 'Christmas cards 2024'").Single();
            Assert.Equal(Rows(find).Select(r => (int)r["ClientID"]).OrderBy(i => i),
                         DataStore.Table("ListMembers").Select("ListID = " + saved["ListID"]).Select(m => (int)m["MemberId"]).OrderBy(i => i));
        }

        // Open List: picks the list titled so, or deletes it (Delete key, confirmed) and cancels.
        private static void OpenList(frmFind find, string title, bool pick)
        {
            using (new Dialogs(f =>
            {
                if (!(f is frmSelectReportList lists)) return false;
                Assert.True(lists.GridEX1.MoveTo(lists.GridEX1.GetRows().First(r => (string)((DataRowView)r.DataRow)["Title"] == title)));
                if (pick) { Session.Call(lists, "btnOK_Click", lists, EventArgs.Empty); return true; }
                lists.BeginInvoke((Action)(() =>
                {
                    Session.Call(lists, "GridEX1_KeyDown", lists.GridEX1, new KeyEventArgs(Keys.Delete));
                    lists.DialogResult = DialogResult.Cancel;
                }));
                return true;
            }))
                Session.Call(find, "OnOpenListClicked", find, null);
        }

        [Fact]
        public void CreateClosesWithTheNewClientFoundByARerun()
        {
            var find = OpenTab(eFindType.Clients);
            Search(find, "rown", anyPart: true);
            Exception failure = null;
            using (new Dialogs(f =>
            {
                if (f is frmWizard w)
                {
                    w.BeginInvoke((Action)(() =>   // outside the timer's tick, so that it keeps answering
                    {
                        try
                        {
                            foreach (var (name, text) in new[] { ("txtCode", "BROW09"), ("txtFirstName", "Ann"), ("txtLastName", "Brownlow") })
                            {
                                var box = Dialogs.Find<Control>(w, c => c.Name == name);
                                box.Focus();
                                box.Text = text;
                            }
                            Dialogs.Find<Control>(w, c => c.Name == "txtLastName").Select();
                            Application.DoEvents();
                            Dialogs.Click(w, "Finish");
                        }
                        catch (Exception e) { failure = e; w.Dispose(); }
                    }));
                    return true;
                }
                if (!f.Modal || Dialogs.MessageText(f) != null) return false;
                f.Close();
                return true;
            }, DialogResult.No))
                Session.Call(find, "OnCreateClientClicked", find, null);

            Assert.Null(failure);
            Assert.Contains("BROW09", Rows(find).Select(r => (string)r["Code"]));
        }

        [Fact]
        public void EnterOnAResultOpensItInATab()
        {
            var find = OpenTab(eFindType.Clients);
            Search(find, "Acme", anyPart: false);

            Session.Call(find, "GridEX1_KeyDown", Grid(find), new KeyEventArgs(Keys.Enter));

            var client = Main.tabMain.SelectedTab.Controls.OfType<Renladex.VPM.Client.Client.frmClient>().Single();
            Assert.Equal(1, ((FormFactory.Client.Client)client.Descriptor).ClientId);
        }

        [Fact]
        public void AnEmptySearchListsAllAndOneThatFindsNothingCountsNone()
        {
            var find = OpenTab(eFindType.Clients);

            Search(find, "", anyPart: false);
            Assert.Equal(DataStore.Table("Clients").Select("ClientSupplierType = 1 AND Closed IS NULL").Length, Rows(find).Length);

            Search(find, "no such client", anyPart: true);
            Assert.Empty(Rows(find));
            Assert.StartsWith("Total 0", Control<Label>(find, "lblResultCount").Text);
        }

        [Fact]
        public void AnEmployeeFindsPreviewShowsTheFirstFoundAndASearchThatFindsNoneLeavesItEmpty()
        {
            var find = OpenTab(eFindType.EmployeeFilteredOnPreferences);   // as a plug-in opens it: the preview pane is shown
            var preview = Control<Panel>(find, "pnlPreview");
            Func<Control, string> texts = null;
            texts = c => c is TextBox box ? box.Text : string.Concat(c.Controls.Cast<Control>().Select(texts));
            Func<string> shown = () => texts(preview);
            Assert.True(preview.Visible);
            var errors = Unhandled(() =>
            {
                Dialogs.Press(Control<Control>(find, "txtSearchFor"), "type J");   // John Smith, Mary Jones
                Dialogs.Press(Control<Button>(find, "btnGo"));
                Assert.StartsWith("John Smith (JS)", shown());

                Dialogs.Press(Control<Control>(find, "txtSearchFor"), "key Home shift+End", "type nobody");
                Dialogs.Press(Control<Button>(find, "btnGo"));
            });

            Assert.Empty(errors);
            Assert.Empty(Rows(find));
            Assert.Equal("", shown());
        }

        [Fact]
        public void AWordMergeFromTheSideBarWritesTheTickedClientsLettersOnly()
        {
            var find = OpenTab(eFindType.Clients);
            Search(find, "", anyPart: true);
            foreach (var row in Grid(find).GetRows())
                row.IsChecked = new[] { "ACME01", "BROW01", "NGUY01" }.Contains((string)((DataRowView)row.DataRow)["Code"]);

            var letters = MergeTickedToWord(find);

            Assert.Equal(new[] { 6, 7, 10 }, letters.Keys);
            Assert.Contains(@"David Brown\par 22 Beach Road\par Manly 2095\par \par Dear David,", letters[7]);
        }

        [Fact]
        public void TheSearchTypesInATabAreListedOnce()
        {
            var find = OpenTab(eFindType.FindClient);

            var items = Control<ComboBox>(find, "cmbSearchType").Items.Cast<object>().Select(i => i.ToString()).ToList();
            Assert.Equal(items.Distinct(), items);
        }

        [Fact]
        public void ADoubleClickOnAResultOpensItInATab()
        {
            var find = OpenTab(eFindType.Clients);
            Search(find, "Acme", anyPart: false);
            var grid = Grid(find);
            var cell = Enumerable.Range(0, grid.Height).Select(y => new System.Drawing.Point(grid.Width / 2, y))
                .First(p => grid.RowPositionFromPoint(p.X, p.Y) == 0 && grid.ColumnFromPoint(p.X, p.Y)?.Key != "selected");

            Cursor.Position = grid.PointToScreen(cell);   // the handler reads the pointer, as the user's double click leaves it
            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { EventArgs.Empty });

            var client = Main.tabMain.SelectedTab.Controls.OfType<Renladex.VPM.Client.Client.frmClient>().Single();
            Assert.Equal(1, ((FormFactory.Client.Client)client.Descriptor).ClientId);
        }

        [Fact]
        public void AssignmentsSortByTheClickedHeaderThenByCodeDescending()
        {
            var find = OpenTab(eFindType.FindClientAssignment);
            Search(find, "", anyPart: true);
            var office = Grid(find).RootTable.Columns["Office"];
            var byOffice = Rows(find).OrderBy(r => r["OfficeName"].ToString(), StringComparer.CurrentCultureIgnoreCase);
            var ascending = byOffice.ThenByDescending(r => (string)r["Code"]).Select(r => (string)r["Code"]).ToArray();
            var descending = Rows(find).OrderByDescending(r => r["OfficeName"].ToString(), StringComparer.CurrentCultureIgnoreCase)
                .ThenByDescending(r => (string)r["Code"]).Select(r => (string)r["Code"]).ToArray();

            Session.Call(find, "GridEX1_ColumnHeaderClick", Grid(find), new ColumnActionEventArgs(office));
            Assert.Equal(ascending, Rows(find).Select(r => (string)r["Code"]));

            Session.Call(find, "GridEX1_ColumnHeaderClick", Grid(find), new ColumnActionEventArgs(office));
            Assert.Equal(descending, Rows(find).Select(r => (string)r["Code"]));
        }

        [Theory]
        [InlineData(eFindType.Offices)]
        [InlineData(eFindType.Departments)]
        [InlineData(eFindType.Companies)]
        [InlineData(eFindType.Centres)]
        [InlineData(eFindType.EmployeeCategories)]
        [InlineData(eFindType.SecurityGroups)]
        public void APickerOfAReferenceListReturnsTheChosenRowsIdNameAndCode(eFindType type)
        {
            Main = Session.OpenMainForm("jsmith");
            DataRow chosen = null;
            PropertyBag bag;
            using (new Dialogs(f =>
            {
                if (!(f is frmFind find)) return false;
                Search(find, "", anyPart: true);
                var row = Grid(find).GetRows()[1];
                Grid(find).MoveTo(row);
                chosen = ((DataRowView)row.DataRow).Row;
                Control<Button>(find, "btnOK").PerformClick();
                return true;
            }))
                bag = LocalSettings.Host.RegisterModalForm(new Find(type));

            Assert.Equal(chosen["ID"], bag["Id"]);
            Assert.Equal(chosen["Name"], bag["Name"]);
            Assert.Equal(chosen.Table.Columns.Contains("Code") ? chosen["Code"] : "", bag["Code"]);
        }

        // ---- helpers

        private frmMain Main;

        public override void Dispose()
        {
            using (new Dialogs()) base.Dispose();
        }

        [Fact]
        public void TheEmployeeSideBarDeletesTheSelectedEmployee()
        {
            using (new Dialogs(messageAnswer: DialogResult.Yes))   // admin may delete employees; the activation offer is closed
            {
                var find = OpenTab(eFindType.FindEmployee, "admin");
                Search(find, "Walsh", anyPart: true);
                var items = LocalSettings.Host.RetrieveCurrentSideBarGroups().Cast<SideBarGroup>().SelectMany(g => g.Cast<SideBarItem>()).ToList();
                Assert.Contains(items, i => i.Name == LocalSettings.VPMRSForms.GetString("frmEmployeeDetails.SideBarGroup.CreateEmployee"));
                var delete = items.Single(i => i.Name == LocalSettings.VPMRSForms.GetString("frmEmployeeDetails.SideBarGroup.DeleteEmployee"));
                Grid(find).Row = 0;

                delete.CallBack(find, new SideBarEventArgs(delete.Key, delete.Name, EventArgs.Empty));

                Assert.Empty(DataStore.Table("Employees").Select("UserName = 'pwalsh'"));
                Assert.Empty(Rows(find));
            }
        }

        [Fact]
        public void ExportWritesTheFoundRowsToAFileForExcel()
        {
            var find = OpenTab(eFindType.Clients);
            Search(find, "rown", anyPart: true);
            var before = DateTime.Now.AddSeconds(-1);

            using (new Dialogs())   // the desktop's opener is not on this machine: the program says so
                Main.mainSideBar.ExportButton.InvokeOnClick();

            var file = new System.IO.DirectoryInfo(System.IO.Path.GetTempPath()).GetFiles("Export_*.csv").Single(f => f.LastWriteTime >= before);
            var lines = System.IO.File.ReadAllLines(file.FullName);
            file.Delete();
            Assert.Equal(3, lines.Length);
            Assert.Contains("Code", lines[0]);
            Assert.Contains(lines, l => l.Contains("BROW01"));
        }

        private frmFind OpenTab(eFindType type, string userName = "jsmith")
        {
            Main = Session.OpenMainForm(userName);
            new Find(type).Register(0, false);
            Application.DoEvents();
            return FindIn(Main.tabMain.SelectedTab);
        }

        private static frmFind FindIn(Control c) =>
            c as frmFind ?? c.Controls.Cast<Control>().Select(FindIn).FirstOrDefault(f => f != null);

        private static void Search(frmFind find, string text, bool anyPart)
        {
            Control<CheckBox>(find, "chkSearchAnyPart").Checked = anyPart;
            Control<CheckBox>(find, "chkHide").Checked = false;
            Control<Control>(find, "txtSearchFor").Text = text;
            Control<Button>(find, "btnGo").PerformClick();
        }

        private static T Control<T>(Form form, string name) where T : Control =>
            (T)form.GetType().GetProperty(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);

        private static GridEX Grid(Form form) => Control<GridEX>(form, "GridEX1");

        private static DataRow[] Rows(frmFind find) =>
            Grid(find).GetRows().Select(r => ((DataRowView)r.DataRow).Row).ToArray();

        // Runs the side bar's mail merge with the shipped Word template to separate letters (history notes); returns each note's contact and letter.
        private static System.Collections.Generic.SortedDictionary<int, string> MergeTickedToWord(frmFind find)
        {
            DataStore.Table("Configuration").Select("KeyName = 'DocumentTabViewMode'").Single()["KeyValue"] = "HistoryView";
            var item = LocalSettings.Host.RetrieveCurrentSideBarGroups().Cast<SideBarGroup>().SelectMany(g => g.Cast<SideBarItem>())
                .Single(i => i.Name == LocalSettings.VPMRSForms.GetString("frmFind.MailMergeWizard.Caption"));
            using (new Dialogs(f =>
            {
                if (!(f is frmMailMerge mm)) return false;
                mm.BeginInvoke(new Action(() =>
                {
                    for (int i = 0; i < 4; i++) mm.ctrlWizard.NextButton.PerformClick();
                    mm.rdoMultiDoc.Checked = true;   // ticks the history note
                    mm.ctrlWizard.FinishButton.PerformClick();
                }));
                return true;
            }))
                item.CallBack(find, new SideBarEventArgs(item.Key, item.Name, EventArgs.Empty));
            var letters = new System.Collections.Generic.SortedDictionary<int, string>();
            foreach (DataRow note in DataStore.Table("ActivityDocuments").Rows)
                letters[(int)note["ContactId"]] = System.IO.File.ReadAllText((string)note["DocumentPath"]);
            return letters;
        }

        // ---- searches from reports and lists, and appending to a search

        [Fact]
        public void ASearchFromAReportListsTheClientsTheReportFinds()
        {
            var find = OpenTab(eFindType.Clients);
            using (new Dialogs(f => f is frmSelectReportList reports ? Pick(reports, "Client Details") : RefineToAugust2024(f)))
                Go(find, List.EnumSearchMode.Reports);

            Assert.Equal(new[] { "ACME01", "BROW01", "BROW02" }, Rows(find).Select(r => (string)r["Code"]).OrderBy(c => c));
        }

        [Fact]
        public void AListFromAReportOfNoExtraFieldGroupListsTheClientsAndNamesTheList()
        {
            var find = OpenTab(eFindType.Clients);
            DataStore.Table("Reports").Select("ReportTemplateID = 101").Single()["ExtraGroupId"] = DBNull.Value;   // Client Details: no extra-field group
            using (new Dialogs(f => f is frmSelectReportList lists ? Pick(lists, "Client details (live)") : RefineToAugust2024(f)))
                Go(find, List.EnumSearchMode.Lists);

            Assert.Equal(new[] { "ACME01", "BROW01", "BROW02" }, Rows(find).Select(r => (string)r["Code"]).OrderBy(c => c));
            Assert.Equal(LocalSettings.VPMRSForms.GetString("frmFind.lblReport.Text") + " Client details (live)", Control<Label>(find, "lblReport").Text);
        }

        // The report's date dialog: the clients created in August 2024, then OK.
        private static bool RefineToAugust2024(Form f)
        {
            if (!(f is Renladex.VPM.Client.Reports.frmVizReportsRefine refine)) return false;
            var dates = refine.Controls.OfType<DateTimePicker>().ToArray();
            dates[0].Value = new DateTime(2024, 8, 1);
            dates[1].Value = new DateTime(2024, 8, 31);
            refine.AcceptButton.PerformClick();
            return true;
        }

        [Fact]
        public void AReportThatTakesNoDatesListsItsContactsAndMergesTheTickedOnes()
        {
            var find = OpenTab(eFindType.Contacts);
            using (new Dialogs(f => f is frmSelectReportList reports && Pick(reports, "Contact Details")))
                Go(find, List.EnumSearchMode.Reports);

            Assert.Equal(DataStore.Table("Contacts").Rows.Cast<DataRow>().Select(c => (int)c["ContactId"]).OrderBy(i => i),
                         Rows(find).Select(r => (int)r["ID"]).OrderBy(i => i));
            foreach (var row in Grid(find).GetRows()) row.IsChecked = new[] { 8, 14 }.Contains((int)((DataRowView)row.DataRow)["ID"]);
            Assert.Equal(new[] { 8, 14 }, MergeTickedToWord(find).Keys);
        }

        [Fact]
        public void AppendToSearchAddsThePickedClientToTheOpenedList()
        {
            var find = OpenTab(eFindType.Clients);
            using (new Dialogs(f => f is frmSelectReportList lists && Pick(lists, "Christmas cards")))
                Go(find, List.EnumSearchMode.Lists);
            using (new Dialogs(f =>
            {
                if (!(f is frmFind picker) || picker == find) return false;
                Search(picker, "Nguyen", anyPart: true);
                Assert.True(Grid(picker).MoveTo(Grid(picker).GetRows().First(r => (string)((DataRowView)r.DataRow)["Code"] == "NGUY01")));
                Control<Button>(picker, "btnOK").PerformClick();
                return true;
            }))
                Go(find, List.EnumSearchMode.Append);

            Assert.Equal(new[] { "ACME01", "BROW01", "BROW02", "COAS01", "NGUY01" }, Rows(find).Select(r => (string)r["Code"]));
        }

        // Picks the search mode in the drop-down and presses Go.
        private static void Go(frmFind find, List.EnumSearchMode mode)
        {
            var modes = Control<ComboBox>(find, "cmbSearchType");
            modes.SelectedItem = modes.Items.Cast<List.MyListItem>().First(i => i.Value == (int)mode);
            Control<Button>(find, "btnGo").PerformClick();
        }

        // Chooses the report or list titled so in the report/list picker.
        private static bool Pick(frmSelectReportList picker, string title)
        {
            Assert.True(picker.GridEX1.MoveTo(picker.GridEX1.GetRows().First(r => (string)((DataRowView)r.DataRow)["Title"] == title)));
            Session.Call(picker, "btnOK_Click", picker, EventArgs.Empty);
            return true;
        }

        // ---- actions on the result grid

        [Fact]
        public void ClearSearchEmptiesTheScreen()
        {
            var find = OpenTab(eFindType.Clients);
            Search(find, "rown", anyPart: true);

            Session.Call(find, "OnClearSearchClicked", find, null);

            Assert.Equal("", Control<Control>(find, "txtSearchFor").Text);
            Assert.Equal("", Control<Label>(find, "lblResultCount").Text);
            Assert.Equal(0, Grid(find).RowCount);
        }

        [Fact]
        public void RefreshRerunsTheSearch()
        {
            var find = OpenTab(eFindType.Clients);
            Search(find, "rown", anyPart: true);
            DataStore.Table("Clients").Select("Code = 'BROW02'").Single()["Closed"] = DateTime.Today;

            Main.mainSideBar.RefreshButton.InvokeOnClick();

            Assert.Equal(new[] { "BROW01" }, Rows(find).Select(r => (string)r["Code"]));
        }

        [Fact]
        public void CopyNameAndAddressFromTheRightClickMenuPutsTheClientsNameAndStoredAddressOnTheClipboard()
        {
            var find = OpenTab(eFindType.Clients);
            Search(find, "rown", anyPart: true);
            Clipboard.SetDataObject("", true);

            var offered = CopyNameAndAddress(find);

            Assert.Equal(4, offered.Length);   // field chooser, preview, copy name, copy name and address
            Assert.Equal("David Brown\r\n22 Beach Road\r\nManly  NSW  2095\r\nAustralia\r\n", Clipboard.GetText());
        }

        [Fact]
        public void CopyNameAndAddressWhenTheAddressCannotBeHadSaysSoAndLeavesTheClipboard()
        {
            var find = OpenTab(eFindType.Clients);
            Search(find, "rown", anyPart: true);
            Clipboard.SetDataObject("copied before", true);
            DataStore.Table("Addresses").TableName = "Addresses (not reached)";   // the Central server fails the address look-up
            var errors = Unhandled(() =>
            {
                using (var dialogs = new Dialogs())
                {
                    CopyNameAndAddress(find);
                    Assert.Contains(LocalSettings.VPMRSErrors.GetString("frmFind.CopyNameAddress.Error.Caption") + ": " + LocalSettings.VPMRSErrors.GetString("frmFind.CopyNameAddress.Error.Message"), dialogs.Messages);
                }
            });

            Assert.Empty(errors);
            Assert.Equal("copied before", Clipboard.GetText());
        }

        // Right-clicks the first row's name (BROW01, David Brown) and picks Copy name and address; returns the items the menu offered.
        private static string[] CopyNameAndAddress(frmFind find)
        {
            string[] offered = null;
            var shown = false;
            var pick = new Timer { Interval = 100 };
            pick.Tick += (s, e) =>
            {
                var menu = ((System.Collections.IList)typeof(ToolStripManager).GetField("toolstrips", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null))
                    .Cast<WeakReference>().Select(w => w.Target).OfType<ContextMenuStrip>().FirstOrDefault(m => m.Visible);
                if (menu == null) return;
                if (!shown) { shown = true; return; }   // a tick more, so that the menu stands where it is drawn before it is clicked
                if (offered != null) { menu.Close(); return; }   // the click did not reach it: give up
                offered = menu.Items.Cast<ToolStripItem>().Select(i => i.Text).ToArray();
                var item = menu.Items.Cast<ToolStripItem>().Single(i => i.Text == LocalSettings.VPMRSForms.GetString("frmFind.ContextMenu.CopyNameAddress"));
                Dialogs.ClickAt(menu.PointToScreen(new System.Drawing.Point(item.Bounds.X + 20, item.Bounds.Y + item.Bounds.Height / 2)), 1);
            };
            pick.Start();

            Dialogs.ClickAt(Dialogs.CellOnScreen(Grid(find), 0, "Name"), 3);

            pick.Dispose();
            return offered;
        }

        [Fact]
        public void AClickOnAnEmailCellStartsTheMailtoLink()
        {
            var find = OpenTab(eFindType.FindSupplier);
            Search(find, "", anyPart: true);
            var failure = Unhandled(() => { using (new Dialogs()) Dialogs.ClickAt(Dialogs.CellOnScreen(Grid(find), 0, "Email"), 1); }).LastOrDefault();

            // the desktop's opener is not on this machine: Process.Start("mailto: ...") fails, and the program's
            // unhandled-exception box would say so
            Assert.IsType<System.ComponentModel.Win32Exception>(failure);
            Assert.Contains("GridEX1_LinkClicked", failure.StackTrace);
        }

        [Fact]
        public void HideWhenOneMatchOpensTheSingleResult()
        {
            var find = OpenTab(eFindType.Clients);
            Control<CheckBox>(find, "chkHide").Checked = true;
            Control<Control>(find, "txtSearchFor").Text = "Acme";

            Control<Button>(find, "btnGo").PerformClick();

            var client = Main.tabMain.SelectedTab.Controls.OfType<Renladex.VPM.Client.Client.frmClient>().Single();
            Assert.Equal(1, ((FormFactory.Client.Client)client.Descriptor).ClientId);
            Assert.True(find.IsDisposed);
        }

        [Fact]
        public void AConfiguredApplicationStartsWithTheSelectedClientsCode()
        {
            Main = Session.OpenMainForm("jsmith");
            var dir = System.IO.Directory.CreateDirectory(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "vpm-app-" + Guid.NewGuid().ToString("N")));
            var program = System.IO.Path.Combine(dir.FullName, "vap.sh");
            System.IO.File.WriteAllText(program, "#!/bin/sh\necho \"$@\" > \"" + dir.FullName + "/args\"\n");
            System.Diagnostics.Process.Start("chmod", "+x " + program).WaitForExit();
            LocalSettings.ConfigurationTable["VAPProgLoc"] = program;
            new Find(eFindType.Clients).Register(0, false);
            Application.DoEvents();
            var find = FindIn(Main.tabMain.SelectedTab);
            Search(find, "Acme", anyPart: false);
            var vap = Dialogs.Find<LinkLabel>(Main, l => l.Text == LocalSettings.VPMRSForms.GetString("frmClient.SideBarGroup.MainApp.VAP"));

            Dialogs.ClickAt(vap.PointToScreen(new System.Drawing.Point(10, vap.Height / 2)), 1);

            var args = System.IO.Path.Combine(dir.FullName, "args");
            for (int i = 0; i < 100 && !System.IO.File.Exists(args); i++) System.Threading.Thread.Sleep(50);
            Assert.Equal("ACME01", System.IO.File.ReadAllText(args).Trim());
            dir.Delete(true);
        }
    }
}
