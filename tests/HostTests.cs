using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MYOB.Central.Common.AppServices;
using MYOB.Central.WS;
using MYOB.CSSInterface;
using Renladex.VPM.Client.UIHelperClasses;
using Xunit;
using FrameworkForm = MYOB.CSSInterface.FrameworkForm;

namespace Renladex.VPM.Client.ClientFrameWork.Tests
{
    /// <summary>The host API plug-ins call (Host, Personalisation, PluginMenus); the test plays the plug-in (classes below).</summary>
    public class HostTests : TestBase
    {
        private frmMain _main;

        private Host Open(string user = "jsmith")
        {
            // an employee without a my.MYOB sign-in is asked to activate one at start: closed, as a user would
            using (new Dialogs(f => f.Text.StartsWith("Activate my.MYOB") && Close(f)))
                _main = Session.OpenMainForm(user);
            return LocalSettings.Host;
        }

        private static bool Close(Form form)
        {
            form.Close();
            return true;
        }

        private static void Config(string key, string value)
        {
            var table = DataStore.Table("Configuration");
            var row = table.Select("KeyName = '" + key + "'").FirstOrDefault()
                      ?? table.Rows.Add(table.Rows.Cast<DataRow>().Max(r => Convert.ToInt32(r["ConfigurationId"])) + 1, key);
            row["KeyValue"] = value;
            DataStore.Save();
        }

        private Form CurrentTab() => _main.CurrentSideBarGroups?.Form;

        private static string Msg(string key) => LocalSettings.VPMRSForms.GetString(key);

        [Fact]
        public void OpeningEntitiesShowsThePlugInFormsInTabs()
        {
            var host = Open();
            Assert.Same(_main, host.CentralForm);

            host.OpenClient("ACME01");
            var client = Assert.IsType<Renladex.VPM.Client.Client.frmClient>(CurrentTab());
            Assert.Equal("ACME01", ((Renladex.VPM.Client.UIHelperClasses.FormFactory.Client.Client)client.Descriptor).ClientCode);

            host.OpenContact(7);
            Assert.Equal(2, ((Renladex.VPM.Client.UIHelperClasses.FormFactory.Client.Client)((PlugInForm)CurrentTab()).Descriptor).ClientId);
            host.OpenClient(7); // supplier OFFS01
            Assert.Equal(7, ((Renladex.VPM.Client.UIHelperClasses.FormFactory.Client.SupplierDetails)Assert.IsType<Renladex.VPM.Client.Client.frmSupplierDetails>(CurrentTab()).Descriptor).ClientId);
            host.OpenEmployee(3, "Details");
            Assert.IsType<Renladex.VPM.Client.Employee.frmEmployeeDetails>(CurrentTab());
            host.OpenAssignment(1);
            Assert.IsType<Renladex.VPM.Client.Assignment.frmAssignment>(CurrentTab());
            host.OpenClientFinder();
            Assert.IsType<frmFind>(CurrentTab());
        }

        [Fact]
        public void RegisteringFormsOpensOneTabAModalBagAndAFreeWindow()
        {
            var host = Open();
            var descriptor = new FrameworkForm { FullyQualifiedName = typeof(Plugins.frmPanel).FullName };
            host.Register(descriptor);
            var tab = CurrentTab();
            Assert.IsType<Plugins.frmPanel>(tab);
            host.OpenEmployee(2);
            host.Register(new FrameworkForm { FullyQualifiedName = typeof(Plugins.frmPanel).FullName });
            Assert.Same(tab, CurrentTab());
            Assert.Equal(descriptor, host.GetExistingFramworkForm(host.GetExistingFramworkFormCollectionId(descriptor)));
            Assert.Same(host.RetrieveCurrentSideBarGroups(), _main.CurrentSideBarGroups);

            PropertyBag bag;
            using (new Dialogs(f =>
            {
                if (!(f is Plugins.frmPick pick)) return false;
                pick.Answer.Text = "chosen";
                Dialogs.Click(pick, "OK");
                return true;
            }))
                bag = host.RegisterModalForm(new FrameworkForm { FullyQualifiedName = typeof(Plugins.frmPick).FullName });
            Assert.Equal("chosen", bag["Answer"]);

            host.RegisterExternalForm(new FrameworkForm { FullyQualifiedName = typeof(Plugins.frmPanel2).FullName });
            var free = Application.OpenForms.OfType<Plugins.frmPanel2>().Single();
            Assert.True(free.Visible);
            Assert.Null(free.MdiParent);
            Assert.NotSame(free, CurrentTab());
        }

        [Fact]
        public void SessionFactsSettingsAndScreenText()
        {
            var host = Open("jsmith");

            Assert.Equal(2, host.EmployeeId);
            Assert.Equal("John Smith", host.EmployeeName);
            Assert.Equal(LocalSettings.CSSContext, host.CurrentContext);
            Assert.Equal("AU", host.RetrieveConfigurationKey("userregion"));
            Assert.Null(host.RetrieveConfigurationKey("NoSuchKey"));
            Assert.Equal("Staff member", host.RetrieveScreenText("Employee"));
            Assert.Equal("Third Party Applications", host.RetrieveScreenText("Third Party Applications"));
            Assert.Equal("Widget", host.RetrieveScreenText("Widget"));
            Assert.Equal(Security.SecForm("[Client] [Delete List]"), host.HasAuthority("[Client] [Delete List]"));
            Assert.Equal(LocalSettings.IsAOMode ? SegmentationMode.Time : SegmentationMode.Timeless, host.CurrentSegmentationMode);
        }

        [Fact]
        public void DocumentFoldersAreBuiltUnderTheStoredRootAndCreated()
        {
            var root = Path.Combine(Path.GetTempPath(), "vpm-hostdocs-" + Guid.NewGuid().ToString("N"));
            Config("DocumentCreationStartUpPath", root);
            var host = Open();

            var contactRoot = host.GetContactDocumentRootPath(6);
            Assert.Equal(Path.Combine(root, "Contact", "6"), contactRoot);
            Assert.True(Directory.Exists(contactRoot));
            Assert.Equal(Path.Combine(root, "Letters", "ACME01"), host.GetDocumentPath(6, "Letters"));
            Assert.Equal(Path.Combine("Letters", "ACME01"), host.GetDocumentPath(6, "Letters", false));

            var file = Path.Combine(root, "scan.txt");
            File.WriteAllText(file, "signed");
            host.AttachFileToClientDocuments(new MYOB.AF.Core.DataObjects.Documents.DocumentPathInfo { ContactId = 6 }, "Engagement", file, "Engagement letter");
            Assert.Equal("signed", File.ReadAllText(Path.Combine(contactRoot, "Engagement.txt")));
            Directory.Delete(root, true);
        }

        [Fact]
        public void LoggingReachesTheLogAtItsSeverity()
        {
            var host = Open();
            var log = new Plugins.MemoryLog();
            Logger.Instance.Attach(log);
            var severity = Logger.Instance.Severity;
            try
            {
                Logger.Instance.Severity = LogSeverity.Info;
                host.WriteDebug("PlugIn", "d");
                host.WriteInfo("PlugIn", "i");
                host.WriteWarning("PlugIn", "w");
                host.WriteError("PlugIn", "e", new InvalidOperationException("x"));
                host.WriteFatal("PlugIn", "f");
            }
            finally
            {
                Logger.Instance.Severity = severity;
                Logger.Instance.Detach(log);
            }
            Assert.Equal(new[] { "Info PlugIn i", "Warning PlugIn w", "Error PlugIn e x", "Fatal PlugIn f" }, log.Lines);
        }

        [Fact]
        public void RecentItemsAreKeptPerEmployee()
        {
            var host = Open("jsmith");
            host.AddMRUItem(41, "Budget 2026", "Budgets");
            host.AddMRUItem(42, "Budget 2027", "Budgets");
            host.RemoveMRUItem(41, "Budgets");

            var mine = host.RetrieveMRU("Budgets");
            Assert.Equal(new[] { 42 }, mine.Select(m => m.ID));
            Assert.Equal("Budget 2027", mine[0].Description);
            Assert.Contains(host.RetrieveMRU(MRUItemType.CSSForm), m => m.ID == 42);
            Assert.Contains(host.RetrieveMRU(), m => m.ID == 42);

            Session.End();
            Assert.Empty(Open("mjones").RetrieveMRU("Budgets"));
        }

        [Fact]
        public void TasksAndNotesGoThroughThePlugInForms()
        {
            var host = Open();
            Assert.Equal(42, host.NewTask());
            host.OpenTask(7);
            Assert.Equal(7, MYOB.CSSTaskManagement.frmTask.LastOpened);

            PropertyBag note;
            using (new Dialogs(f =>
            {
                if (!(f is frmNote)) return false;
                Dialogs.Find<TextBox>(f, t => t.Multiline).Text = "Call back";
                Dialogs.Click(f, Msg("btnOK.Text"));
                return true;
            }))
                note = host.GetNote("Follow up", "");
            Assert.Equal("Follow up", note["Title"]);
            Assert.Equal("Call back", note["Note"]);

            var provider = (MYOB.CSSTaskManagement.ICSSTaskProvider)host;
            Assert.IsType<Plugins.EmailClientAction>(provider.GetTaskAction(typeof(Plugins.EmailClientAction).FullName));
            Assert.Contains(provider.GetTaskActions(), a => a is Plugins.EmailClientAction);
        }

        [Fact]
        public void MailMergeOpensTheWizardForTheIdsAndReturnsMergedData()
        {
            var host = Open();
            frmMailMerge shown = null;
            using (new Dialogs(f =>
            {
                if (!(f is frmMailMerge m)) return false;
                shown = m;
                m.Close();
                return true;
            }))
                host.MailMerge(MergeType.Clients, new[] { 1, 2 });
            Assert.NotNull(shown);
            Assert.Equal(new object[] { 1, 2 }, shown.MergeArray.Cast<object>());

            var merged = host.GetMailMergeData("<MailMerge FindType=\"Clients\"><Contact ID=\"1\"/></MailMerge>", null, null, null);
            Assert.Equal(1, merged.Rows.Count);
        }

        [Fact]
        public void PlugInMenusAndGridPersonalisation()
        {
            var host = Open();
            var menus = host.RetrieveMenus(Plugins.BudgetMenus.Product);
            Assert.Contains(menus.Cast<CSSMenu>(), m => m.Key == "mnuBudgetNew" && m.Text == "New budget");

            var p = host.Personalisation;
            p.SaveValnevikGridLayoutXml("Budgets.Grid", "<layout a='1'/>");
            Assert.Equal("<layout a='1'/>", p.GetValnevikGridLayoutXml("Budgets.Grid"));

            var grid = new Janus.Windows.GridEX.GridEX();
            var data = new DataTable();
            data.Columns.Add("Name");
            data.Rows.Add("x");
            grid.SetDataBinding(data, "");
            grid.RetrieveStructure(true);
            p.SaveGridLayout("Budgets.Grid2", grid);
            Assert.False(string.IsNullOrEmpty(p.GetValnevikGridLayoutXml("Budgets.Grid2")));
        }

        [Fact]
        public void BulkEmailFillsTheTemplateForEachRecipientAndPortalAndOnlineServicesAnswerNotAvailable()
        {
            var host = Open();
            Assert.True(host.VerifykOutlookStatus("Send"));
            Assert.False(host.HasBeenProvisioned(1));
            var error = Assert.ThrowsAny<Exception>(() => host.GetPortalFileDownloadUrl("f1"));
            Assert.Contains("not available", error.Message, StringComparison.OrdinalIgnoreCase);
            var template = host.GetEmailTemplates().First();
            var sent = host.SendAndSaveTemplatebasedEmail(
                new MYOB.AF.Core.DataObjects.BulkEmail.TemplatebasedEmailInfo { Template = template },
                new MYOB.AF.Core.DataObjects.BulkEmail.ContactBillInfo { ContactId = 6, EmailAddress = "accounts@acme.example" },
                new List<MYOB.AF.Core.DataObjects.OutlookEmailSystem.SendFromEmailAccount>());
            Assert.True(sent.WasSuccessful, sent.Message);
            var bills = host.PrepareBillsReadyForEmailing(new List<MYOB.AF.Core.DataObjects.BulkEmail.ContactBillInfo> { new MYOB.AF.Core.DataObjects.BulkEmail.ContactBillInfo { ContactId = 7 } },
                new MYOB.AF.Core.DataObjects.BulkEmail.TemplatebasedEmailInfo { Template = template });
            Assert.True(bills.WasSuccessful, bills.Message);
            var mails = Directory.GetFiles(MYOB.AF.BusinessLogic.OutlookEmailSystem.Outbox.Folder).Select(File.ReadAllText).ToList();
            Assert.Contains(mails, m => m.Contains("To: accounts@acme.example") && m.Contains("Dear Sir/Madam, please"));
            Assert.Contains(mails, m => m.Contains("To: david.brown@mail.example") && m.Contains("Dear David, please"));
        }

        [Fact]
        public void HostRulesAnswerWithTheirMessages()
        {
            var host = Open();
            using (var dialogs = new Dialogs(messageAnswer: DialogResult.No))
            {
                Assert.Null(host.RegisterModalForm(new FrameworkForm { FullyQualifiedName = "Budgets.frmMissing" }));
                host.MailMerge(MergeType.Clients, new int[0]);
                var team = new MYOB.AF.Core.DataObjects.Contact.TeamChangeEvent();
                Assert.Equal("", host.AddRemoveTeamMembers("file-1", 1, team));
                Assert.True(team.Cancel);
                host.ShowHelpWindowForTag("Budgets.Overview");

                Assert.Contains(dialogs.Messages, m => m.StartsWith("Important Information: The form Budgets.frmMissing"));
                Assert.Contains(dialogs.Messages, m => m.EndsWith("No ids have been passed to merge"));
                Assert.Contains(dialogs.Messages, m => m.EndsWith(LocalSettings.VPMRSErrors.GetString("frmContactResponsibility.RemoveFileUserAccessPrompt.Message")));
                Assert.Contains(dialogs.Messages, m => m.EndsWith(string.Format(LocalSettings.VPMRSErrors.GetString("Help.NotInstalled.Message"), "Budgets.Overview")));
            }
        }

        [Fact]
        public void RefusedTeamSecurityShowsTheMessageInsteadOfTheForm()
        {
            Config("EnableClientTeamSecurity", "1");
            var host = Open("pwalsh");
            using (var dialogs = new Dialogs())
            {
                host.OpenClient("ACME01");
                Application.DoEvents();
                Assert.Contains(dialogs.Messages, m => m == Msg("TeamSecurity.Title") + ": " + Msg("InvalidTeamSecurity.Text"));
            }
            Assert.Empty(Application.OpenForms.OfType<Renladex.VPM.Client.Client.frmClient>());

            host.OpenClient("BROW02");
            Assert.IsType<Renladex.VPM.Client.Client.frmClient>(CurrentTab());
        }
    }

    /// <summary>A plug-in's main-area form: built from its descriptor, shown in a tab.</summary>
    public abstract class PlugInForm : Form, ICSSDisplayMainArea
    {
        protected PlugInForm(FrameworkForm descriptor)
        {
            Descriptor = descriptor;
            Text = GetType().Name;
        }

        public FrameworkForm Descriptor { get; }
        public int CollectionID { get; set; }
        public SideBarGroups Register() => new SideBarGroups(Text);
        public void CloseForm(object sender, CSSCancelEventArgs e) => Close();
    }
}

namespace Renladex.VPM.Client.Client
{
    public class frmClient : Renladex.VPM.Client.ClientFrameWork.Tests.PlugInForm { public frmClient(MYOB.CSSInterface.FrameworkForm f) : base(f) { } }

    public class frmSupplierDetails : Renladex.VPM.Client.ClientFrameWork.Tests.PlugInForm { public frmSupplierDetails(MYOB.CSSInterface.FrameworkForm f) : base(f) { } }
}

namespace Renladex.VPM.Client.Employee
{
    public class frmEmployeeDetails : Renladex.VPM.Client.ClientFrameWork.Tests.PlugInForm { public frmEmployeeDetails(MYOB.CSSInterface.FrameworkForm f) : base(f) { } }
}

namespace Renladex.VPM.Client.Assignment
{
    public class frmAssignment : Renladex.VPM.Client.ClientFrameWork.Tests.PlugInForm { public frmAssignment(MYOB.CSSInterface.FrameworkForm f) : base(f) { } }
}

namespace MYOB.CSSTaskManagement
{
    /// <summary>The task editor a task plug-in supplies: a new task is saved as 42.</summary>
    public class frmTask : Form, MYOB.CSSInterface.ICSSDisplayMainArea, MYOB.CSSInterface.ICSSDisplayModalForm
    {
        public static int LastOpened;
        private readonly Classes.FormFactory.TaskForm _descriptor;

        public frmTask(MYOB.CSSInterface.FrameworkForm descriptor) { _descriptor = (Classes.FormFactory.TaskForm)descriptor; }

        public int CollectionID { get; set; }
        public MYOB.CSSInterface.SideBarGroups Register() => null;
        public void CloseForm(object sender, MYOB.CSSInterface.CSSCancelEventArgs e) => Close();

        public MYOB.CSSInterface.PropertyBag Display()
        {
            var bag = new MYOB.CSSInterface.PropertyBag();
            var task = _descriptor.Task ?? new CSSTask { TaskId = 42 };
            LastOpened = task.TaskId;
            bag.Add("Task", task);
            return bag;
        }
    }
}

namespace Renladex.VPM.Client.ClientFrameWork.Tests.Plugins
{
    public class frmPanel : PlugInForm { public frmPanel(FrameworkForm f) : base(f) { } }

    public class frmPanel2 : PlugInForm { public frmPanel2(FrameworkForm f) : base(f) { } }

    /// <summary>A plug-in's modal form (the host finds plug-in forms among the main-area ones): the user types an answer and presses OK.</summary>
    public class frmPick : Form, ICSSDisplayMainArea, ICSSDisplayModalForm
    {
        public readonly TextBox Answer = new TextBox();

        public frmPick(FrameworkForm descriptor)
        {
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Top = 30 };
            Controls.AddRange(new Control[] { Answer, ok });
        }

        public int CollectionID { get; set; }
        public SideBarGroups Register() => null;
        public void CloseForm(object sender, CSSCancelEventArgs e) => Close();

        public PropertyBag Display()
        {
            if (ShowDialog() != DialogResult.OK) return null;
            var bag = new PropertyBag();
            bag.Add("Answer", Answer.Text);
            return bag;
        }
    }

    public class EmailClientAction : MYOB.CSSTaskManagement.CSSTaskAction { }

    /// <summary>A product's main-menu entries.</summary>
    public class BudgetMenus : CSSMenus
    {
        public const string Product = "Budgets";

        public BudgetMenus()
        {
            ProductName = Product;
            var top = Add(new CSSMenuItem { Key = "mnuBudgets", Caption = "Budgets", Type = CSSMenuItem.MenuItemType.miPopUp });
            top.Add(new CSSMenuItem { Key = "mnuBudgetNew", Caption = "New budget" });
        }

        public static string Clicked;
        public override void PluginMenuClicked(object sender, MenuEventArgs e) => Clicked = e.Key;
    }

    public class MemoryLog : ILog
    {
        public List<string> Lines { get; } = new List<string>();
        public void Write(LogSeverity severity, string product, string message, Exception exception) =>
            Lines.Add((severity + " " + product + " " + message + " " + exception?.Message).TrimEnd());
    }
}
