using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using MYOB.CSS;
using MYOB.CSSInterface;
using MYOB.Central.WS;
using Renladex.VPM.Client.UIHelperClasses;
using Xunit;
using WebServices = MYOB.Central.WS.WebServices;

namespace Renladex.VPM.Client.ClientFrameWork.Tests
{
    // Plug-ins this test assembly supplies: discovery scans the program folder, where the test assembly sits. Each one
    // stays quiet unless a test switches it on.

    public class TestApplicationPlugIn : CSSApplication
    {
        public static int StartUps;
        protected override void OnStartup(EventArgs e) { StartUps++; base.OnStartup(e); }
    }

    public class TestDeletePlugIn : DeleteEntity
    {
        public static string Refusal;
        public static readonly List<int> Deleted = new List<int>();
        public override EntityType EntityType => EntityType.cliEntityContact;

        public override void FireDeleting(object sender, CSSDeletingEventArgs e)
        {
            if (Refusal != null) { e.Cancel = true; e.CancelMessage = Refusal; }
        }

        public override void Delete(int id, EntityType entityType, DeleteType deleteType) => Deleted.Add(id);
    }

    public abstract class TestUpgradeBase : CSSUpgrade
    {
        public static readonly List<string> Ran = new List<string>();
        public static bool Cancel;
        public override int ProductId => 0;

        public override void RunScript(RunScriptHandler runScript, ScriptHistoryHandler scriptHistory)
        {
            var start = DateTime.Now;
            var output = runScript(this, new RunScriptEventArgs("-- to " + CurrentVersion, AdminPassword));
            Ran.Add(CurrentVersion.ToString());
            scriptHistory(this, new ScriptHistoryEventArgs(start, DateTime.Now, "Upgrade_" + CurrentVersion + ".sql", output));
            Cancelled = Cancel;
        }
    }

    public class TestUpgradeTo120 : TestUpgradeBase { public override Version CurrentVersion => new Version(1, 2, 0, 0); }
    public class TestUpgradeTo110 : TestUpgradeBase { public override Version CurrentVersion => new Version(1, 1, 0, 0); }
    public class TestUpgradeTo110Build100 : TestUpgradeBase { public override Version CurrentVersion => new Version(1, 1, 100, 0); }
    public class TestUpgradeTo110Build2024 : TestUpgradeBase { public override Version CurrentVersion => new Version(1, 1, 2024, 1000); }

    /// <summary>A main-area tab that refuses to close while Refuse is set.</summary>
    public class RefusingTab : Form, ICSSDisplayMainArea
    {
        public static bool Refuse;
        public static RefusingTab Last;
        public RefusingTab(MYOB.CSSInterface.FrameworkForm frameworkForm) { Text = "Refusing tab"; Last = this; }
        public int CollectionID { get; set; }
        public SideBarGroups Register() => new SideBarGroups(Text) { Form = this };
        public void CloseForm(object sender, CSSCancelEventArgs e) { e.Cancel = Refuse; }
    }

    public class AdministrationTests : TestBase
    {
        private static readonly string ProductName = typeof(AdministrationTests).Assembly.GetName().Name;

        public AdministrationTests() => EndPendingExit();

        /// <summary>Mono keeps each quit that an earlier Application.Exit posted (the program's end, FrameWork.ExitApp) until a
        /// message loop takes it, which would end this test's first dialog at once: passing dialogs take them now.</summary>
        internal static void EndPendingExit()
        {
            var shown = false;
            for (var i = 0; i < 3 && !shown; i++)
                using (var form = new Form { ShowInTaskbar = false, Size = new System.Drawing.Size(1, 1) })
                {
                    form.Shown += (s, e) => { shown = true; form.Close(); };
                    form.ShowDialog();
                }
        }

        public override void Dispose()
        {
            TestDeletePlugIn.Refusal = null;
            TestDeletePlugIn.Deleted.Clear();
            TestUpgradeBase.Ran.Clear();
            TestUpgradeBase.Cancel = false;
            RefusingTab.Refuse = false;
            base.Dispose();
        }

        // ---- Help ▸ About and what it opens ----

        [Fact]
        public void AboutShowsTheProgramsVersion()
        {
            string version = null;
            using (Answer(f =>
            {
                if (!(f is frmHelpAbout about)) return false;
                version = about.txtclientversion.Text;
                about.Close();
                return true;
            }))
                Session.Call(Session.OpenMainForm(), "OnMnuHelpAboutClicked", null, null);

            Assert.Equal("v " + typeof(FrameWork).Assembly.GetName().Version.ToString(3) + " ", version);   // no "+<commit id>" to wrap the label
        }

        [Fact]
        public void PluginsListsTheSuppliedPlugIn()
        {
            DataTable products = null, plugins = null;
            var closeSeenWhole = false;
            using (Answer(f =>
            {
                if (f is frmHelpAbout about) return Later(about, () => { Dialogs.Click(about, "Plugins"); about.Close(); });
                if (!(f is frmHelp_Plugins list)) return false;
                products = (DataTable)list.grdProducts.DataSource;
                plugins = ((DataView)list.grdDetail.DataSource).Table;
                closeSeenWhole = list.ClientRectangle.Contains(list.btnClose.Bounds);
                return Later(list, () => Dialogs.Press(list.btnClose));
            }))
                Session.Call(Session.OpenMainForm(), "OnMnuHelpAboutClicked", null, null);

            Assert.True(closeSeenWhole);

            Assert.Contains(products.Rows.Cast<DataRow>(), r => (string)r["Product"] == ProductName && (string)r["Version"] == typeof(TestApplicationPlugIn).Assembly.GetName().Version.ToString(3));
            Assert.Contains(plugins.Rows.Cast<DataRow>(), r => (string)r["Product"] == ProductName && (string)r["ClassName"] == nameof(TestDeletePlugIn));

            // a plug-in whose assembly names no product is listed under the assembly's name
            var unnamed = typeof(PlugInWithoutProduct.ApplicationWithoutProduct).Assembly.GetName().FullName;
            Assert.Contains(products.Rows.Cast<DataRow>(), r => (string)r["Product"] == unnamed);
            Assert.Contains(plugins.Rows.Cast<DataRow>(), r => (string)r["Product"] == unnamed && (string)r["ClassName"] == nameof(PlugInWithoutProduct.ApplicationWithoutProduct));
        }

        [Fact]
        public void ReorganiseDatabaseRunsUpToTheConnectionAndShowsItsOwnError()
        {
            // SQL Server is not to be had here: the stored server is this machine, where no server listens
            List<string> messages;
            using (var dialogs = Answer(f =>
            {
                if (f is frmHelpAbout about) return Later(about, () => { Dialogs.Click(about, "Reorganise Database"); about.Close(); });
                if (Dialogs.MessageText(f)?.StartsWith("Are you sure you want to continue?") != true) return false;
                f.DialogResult = DialogResult.Yes;
                f.Close();
                return true;
            }))
            {
                Session.Call(Session.OpenMainForm(), "OnMnuHelpAboutClicked", null, null);
                messages = dialogs.Messages;
            }

            Assert.Contains(messages, m => m.StartsWith("Logon failed: The admin password supplied isn't correct"));
        }

        [Fact]
        public void RunScriptSendsEachBatchAndWritesOneHistoryEntry()
        {
            var file = Path.Combine(Path.GetTempPath(), "vpm-script-" + Guid.NewGuid().ToString("N") + ".sql");
            File.WriteAllText(file, "update A set B = 1\nGO\nupdate C set D = 2\n");
            var sent = RunScript(new[] { file }, out var screen, out var messages);

            Assert.Equal(new[] { "1 batch(es)", "1 batch(es)" }, sent.Select(s => s.Substring(0, 11)));
            var history = DataStore.Table("ScriptHistory").Select("FileName = '" + file + "'");
            Assert.Single(history);
            Assert.Equal(string.Concat(sent), history[0]["Messages"]);
            Assert.Contains(string.Concat(sent).Replace("\n", "\r\n"), screen);
            Assert.Contains(messages, m => m.Contains(LocalSettings.VPMRSForms.GetString("frmRunScript.CloseAfterScriptQuestion.Text1")));
        }

        [Fact]
        public void RunScriptOfAnEmptyFileSendsNothingAndAMissingFileIsRefused()
        {
            var file = Path.Combine(Path.GetTempPath(), "vpm-script-" + Guid.NewGuid().ToString("N") + ".sql");
            File.WriteAllText(file, "");
            Assert.Empty(RunScript(new[] { file, file + ".missing" }, out _, out var messages));

            Assert.Single(DataStore.Table("ScriptHistory").Select("FileName = '" + file + "'"));
            Assert.Contains("File Not Found: Cannot find the script file entered.", messages);
        }

        /// <summary>Opens Run Script from About, gives each file and the password, runs it (no backup, stay open) and
        /// returns the outputs of the batches sent, in order.</summary>
        private static List<string> RunScript(string[] files, out string screenOutput, out List<string> messages)
        {
            var before = DataStore.Table("ScriptHistory").Rows.Count;
            string output = null;
            using (var dialogs = Answer(f =>
            {
                if (Dialogs.MessageText(f) != null)
                    return Dialogs.Find<Button>(f, b => b.Text.Replace("&", "") == "No") != null && Later(f, () => Dialogs.Click(f, "No"));
                if (f is frmHelpAbout about) return Later(about, () => { Dialogs.Click(about, "Run Script"); about.Close(); });
                if (!(f is frmRunScript run)) return false;
                run.txtAdminPassword.Text = "Central#2026";
                return Later(run, () =>
                {
                    foreach (var file in files) { run.txtFileName.Text = file; run.cmdRunScript.PerformClick(); }
                    output = run.txtScriptOutput.Text;
                    run.Close();
                });
            }))
            {
                Session.Call(Session.OpenMainForm(), "OnMnuHelpAboutClicked", null, null);
                messages = dialogs.Messages;
            }
            screenOutput = output;
            return DataStore.Table("ScriptHistory").Rows.Cast<DataRow>().Skip(before)
                .Where(r => (string)r["FileName"] == "UpgradeScript").Select(r => (string)r["Messages"]).ToList();
        }

        [Fact]
        public void ClosingAfterTheScriptEndsTheProgram()
        {
            var file = Path.Combine(Path.GetTempPath(), "vpm-script-" + Guid.NewGuid().ToString("N") + ".sql");
            File.WriteAllText(file, "update A set B = 1\n");
            frmMain main;
            using (Answer(f => false)) main = Session.OpenMainForm();

            // Help ▸ About ▸ Run Script, run it (no backup), "Close it now?" Yes, "Are you sure you want to exit?" OK
            using (var about = new Timer { Interval = 1 })
            using (var hang = new Timer { Interval = 30000 })
            using (Answer(f =>
            {
                if (f is frmHelpAbout a) return Dialogs.PressLater(a.cmdRunScript);
                if (f is frmRunScript run) return Later(run, () =>
                {
                    Dialogs.Press(run.txtFileName, "type " + file);
                    Dialogs.Press(run.txtAdminPassword, "type Central#2026");
                    Dialogs.PressLater(run.cmdRunScript);
                });
                var text = Dialogs.MessageText(f) ?? "";
                var answer = text.StartsWith("It is recommended") ? "No"
                    : text.StartsWith(LocalSettings.VPMRSForms.GetString("frmRunScript.CloseAfterScriptQuestion.Text1")) ? "Yes"
                    : text == "Are you sure you want to exit?" ? "OK" : null;
                return answer != null && Dialogs.PressLater(Dialogs.Find<Button>(f, b => b.Text.Replace("&", "") == answer));
            }))
            {
                // About opens from a timer tick, as a hang's exception leaves every loop (a BeginInvoke would keep it)
                about.Tick += (s, e) => { about.Stop(); Session.Call(main, "OnMnuHelpAboutClicked", null, null); };
                hang.Tick += (s, e) => throw new TimeoutException("Application.Run has not returned");
                about.Start();
                hang.Start();
                Application.Run(new ApplicationContext(main));   // as FrameWork.Main runs the main window
            }
            Assert.Empty(Application.OpenForms);
        }

        [Fact]
        public void ABackupTheServerCannotMakeIsShownAndNoStopsTheScript()
        {
            var file = Path.Combine(Path.GetTempPath(), "vpm-script-" + Guid.NewGuid().ToString("N") + ".sql");
            File.WriteAllText(file, "update A set B = 1\n");
            var before = DataStore.Table("ScriptHistory").Rows.Count;
            List<string> messages = null;
            var errors = Unhandled(() =>
            {
                // Help ▸ About ▸ Run Script, run it while the server cannot store, backup Yes, "Continue to run the script?" No
                using (var dialogs = Answer(f =>
                {
                    if (f is frmHelpAbout a) return Later(a, () => { Dialogs.Press(a.cmdRunScript); a.Close(); });
                    if (f is frmRunScript run) return Later(run, () =>
                    {
                        Dialogs.Press(run.txtFileName, "type " + file);
                        Dialogs.Press(run.txtAdminPassword, "type Central#2026");
                        StoreFails(() => Dialogs.Press(run.cmdRunScript));
                        run.Close();
                    });
                    var text = Dialogs.MessageText(f) ?? "";
                    var answer = text.StartsWith("It is recommended") ? "Yes" : text.StartsWith("Backup command failed") ? "No" : null;
                    return answer != null && Dialogs.PressLater(Dialogs.Find<Button>(f, b => b.Text.Replace("&", "") == answer));
                }))
                {
                    Session.Call(Session.OpenMainForm(), "OnMnuHelpAboutClicked", null, null);
                    messages = dialogs.Messages;
                }
            });

            Assert.Empty(errors);
            Assert.Contains(messages, m => m.StartsWith("Confirm Script Execution: Backup command failed with the following - \r\n") && m.Contains(DataStore.WorkingFile));
            Assert.Single(DataStore.Table("ScriptHistory").Rows.Cast<DataRow>().Skip(before));   // the backup's batch, and no more
        }

        [Fact]
        public void SystemInformationCountsTheStoredEmployees()
        {
            using (Answer(f => false)) Session.OpenMainForm();
            using (new Dialogs()) LocalSettings.Host.Register(new MYOB.CSSInterface.FrameworkForm { FullyQualifiedName = typeof(frmHelp_SysInfo).FullName });
            var info = Application.OpenForms.OfType<frmHelp_SysInfo>().Single();

            var employees = DataStore.Table("Employees").Rows.Cast<DataRow>();
            Assert.Equal(employees.Count().ToString(), info.txtTotalEmp.Text);
            Assert.Equal(employees.Count(e => e["Active"] is bool a && a).ToString(), info.txtTotalActEmp.Text);
            Assert.Equal("VPM_Practice", info.txtDatabaseName.Text);
        }

        /// <summary>Answers the test's dialogs, and closes the my.MYOB activation offer the main window makes to an
        /// administrator when it is shown (the online service can't be reached).</summary>
        internal static Dialogs Answer(Func<Form, bool> handler) =>
            new Dialogs(f => f is MYOB.AF.UI.OnlineServiceNotAvailableForm ? Close(f) : handler(f));

        private static bool Close(Form form) { form.Close(); return true; }

        /// <summary>Does what opens a further dialog from the form's own message loop, so the dialog gets answered too.</summary>
        internal static bool Later(Form form, Action action) { form.BeginInvoke(action); return true; }

        // ---- Deleting a contact, as a plug-in would ----

        [Fact]
        public void ADeleteRefusedByAPlugInDeletesNothing()
        {
            Session.SignIn();
            TestDeletePlugIn.Refusal = "Karen has open work.";
            var result = new DeleteContacts().DeleteContact(8);

            Assert.False(result.DeletedContact);
            Assert.Equal(modEnums.DeleteContacts.FailureReasons.Cancelled, result.ReasonFailed);
            Assert.Equal("Karen has open work.", result.CancelledMessage);
            Assert.Equal(ProductName, result.CancelledProductName);
            Assert.Empty(TestDeletePlugIn.Deleted);
            Assert.Single(DataStore.Table("Contacts").Select("ContactId = 8"));
        }

        [Fact]
        public void ADeleteRefusedByAPlugInOfNoProductNameDeletesNothingAndNamesItsAssembly()
        {
            Session.SignIn();
            // the one delete plug-in installed comes from an assembly that carries no product attribute
            var module = AppDomain.CurrentDomain.DefineDynamicAssembly(new System.Reflection.AssemblyName("PlugInOfNoProductName"), System.Reflection.Emit.AssemblyBuilderAccess.Run)
                .DefineDynamicModule("PlugInOfNoProductName");
            var builder = module.DefineType("PlugInOfNoProductName.DeletePlugIn", System.Reflection.TypeAttributes.Public, typeof(TestDeletePlugIn));
            builder.DefineDefaultConstructor(System.Reflection.MethodAttributes.Public);
            var plugIn = builder.CreateType();
            var installed = LocalSettings.HomePageApplets["MYOB.CSSInterface.DeleteEntity"];
            var ours = installed[typeof(TestDeletePlugIn).FullName];
            ((System.Collections.IDictionary)installed).Remove(typeof(TestDeletePlugIn).FullName);
            installed.Add(plugIn.FullName, new Renladex.VPM.Client.UIHelperClasses.Plugins.PlugIn(plugIn));
            try
            {
                TestDeletePlugIn.Refusal = "Karen has open work.";
                var result = new DeleteContacts().DeleteContact(8);

                Assert.False(result.DeletedContact);
                Assert.Equal(modEnums.DeleteContacts.FailureReasons.Cancelled, result.ReasonFailed);
                Assert.Equal("Karen has open work.", result.CancelledMessage);
                Assert.Equal("PlugInOfNoProductName", result.CancelledProductName);
                Assert.Single(DataStore.Table("Contacts").Select("ContactId = 8"));
            }
            finally
            {
                ((System.Collections.IDictionary)installed).Remove(plugIn.FullName);
                installed.Add(typeof(TestDeletePlugIn).FullName, ours);
            }
        }

        [Fact]
        public void AnAllowedDeleteRemovesTheContact()
        {
            Session.SignIn();
            var result = new DeleteContacts().DeleteContact(8);

            Assert.True(result.DeletedContact);
            Assert.Equal(modEnums.DeleteContacts.FailureReasons.None, result.ReasonFailed);
            Assert.Equal(new[] { 8 }, TestDeletePlugIn.Deleted);
            Assert.Empty(DataStore.Table("Contacts").Select("ContactId = 8"));
        }

        [Fact]
        public void AServerRefusalIsShownInTheDeleteErrors()
        {
            Session.SignIn();
            var result = new DeleteContacts().DeleteContact(2); // an employee
            Assert.Equal(modEnums.DeleteContacts.FailureReasons.DeleteContactOnServerFailed, result.ReasonFailed);

            var errors = new DataSet();
            var table = errors.Tables.Add();
            foreach (var c in new[] { "Code", "Name", "Error", "ExceptionType", "ExceptionSource", "ExceptionMessage" }) table.Columns.Add(c);
            table.Rows.Add("JS", "John Smith", result.ReasonFailed.ToString(), result.ExceptionType, result.ExceptionSource, result.ExceptionMessage);
            using (var form = new frmDisplayDeleteErrors(errors))
            {
                form.Show();
                Assert.Equal(1, form.grdErrors.RowCount);
                Assert.Contains("is an employee", (string)form.grdErrors.GetRow(0).Cells["ExceptionMessage"].Value);
            }
            Assert.Single(DataStore.Table("Contacts").Select("ContactId = 2"));
        }
    }
}
