using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Runtime.Remoting.Channels;
using System.Windows.Forms;
using MYOB.CSS;
using MYOB.Central.WS;
using MYOB.AF.UI.Employee;
using Renladex.VPM.Client.UIHelperClasses;
using Xunit;

namespace Renladex.VPM.Client.ClientFrameWork.Tests
{
    public class StartTests : TestBase
    {
        public StartTests() => AdministrationTests.EndPendingExit();

        [Fact]
        public void TheStartSignsInAndEndsAtTheLicenceRefusal()
        {
            using (var dialogs = new Dialogs(form =>
            {
                if (!(form is LoginForm login)) return false;
                Dialogs.Find<TextBox>(login, t => !t.UseSystemPasswordChar && t.PasswordChar == '\0').Text = "jsmith";
                Dialogs.Click(login, "OK");
                return true;
            }))
            {
                FrameWork.Main(new string[0]);

                Assert.Contains(dialogs.Messages, m => m.EndsWith(LocalSettings.VPMRSErrors.GetString("Licence.AE.NotLicenced")));
            }
            Assert.False(LocalSettings.LoggedIn);
            Assert.Equal(0, LocalSettings.EmployeeID);
        }
        [Fact]
        public void TheCommandLineOpensTheClientFinderInTheInstanceRunningForTheServerAndDatabase()
        {
            frmMain main;
            using (AdministrationTests.Answer(f => false)) main = Session.OpenMainForm();
            var server = "TEST-" + Guid.NewGuid().ToString("N");
            var channels = new[] { new Remote().RegisterNamedChannel(server, LocalSettings.DatabaseName), new Remote().RegisterNamedChannel(server, LocalSettings.DatabaseName) };
            try
            {
                Assert.Equal(CssContext.GetChannelName(server, LocalSettings.DatabaseName, 1), channels[1]); // the next free one
                var args = new ReadOnlyCollection<string>(new[] { "-Server=" + server, "-Database=" + LocalSettings.DatabaseName, "-ClientFinder" });
                var tabs = main.tabMain.TabPages.Count;
                Assert.True(MainApplication.ProcessParameters(args, true));
                Application.DoEvents();
                Assert.Equal(tabs + 1, main.tabMain.TabPages.Count);
                var finder = main.tabMain.TabPages.Cast<Janus.Windows.UI.Tab.UITabPage>().Last();
                Assert.Equal("Find Clients", finder.Text);
                Assert.IsType<frmFind>(finder.Controls[0]);
            }
            finally
            {
                foreach (var channel in channels) Remote.UnRegisterNamedChannel(channel);
            }
            Assert.DoesNotContain(ChannelServices.RegisteredChannels, c => channels.Contains(c.ChannelName));
            Assert.False(MainApplication.ProcessParameters(new ReadOnlyCollection<string>(new[] { "-Server=" + server, "-Database=None", "-ClientFinder" }), true));
        }

        [Fact]
        public void AfterSignInTheCommandLineOpensTheClientFinderHereAskingForNoServerOrDatabase()
        {
            frmMain main;
            using (AdministrationTests.Answer(f => false)) main = Session.OpenMainForm();
            var args = new ReadOnlyCollection<string>(new[] { "-ClientFinder" });
            MainApplication.ProcessParametersOnNextLogin = true;   // as CentralApplicationContext leaves it for the main window
            using (var dialogs = AdministrationTests.Answer(f => false))
            {
                main.ProcessCommandLineParameters(ref args);
                Application.DoEvents();
                Assert.Empty(dialogs.Messages);
            }
            Assert.Equal("Find Clients", main.tabMain.TabPages.Cast<Janus.Windows.UI.Tab.UITabPage>().Last().Text);
        }

        [Fact]
        public void TheDefaultChannelIsUnregisteredAtTheEnd()
        {
            new Remote().RegisterChannel();
            Assert.Contains(ChannelServices.RegisteredChannels, c => c.ChannelName == CssContext.DefaultChannelName);
            Remote.UnRegisterChannel();
            Assert.DoesNotContain(ChannelServices.RegisteredChannels, c => c.ChannelName == CssContext.DefaultChannelName);
        }

        [Fact]
        public void TheUpgradeCheckRunsThePlugInsInVersionOrderAndRecordsTheVersion()
        {
            var product = AddTestProduct();
            Assert.True(CheckForUpgrades());

            Assert.Equal(new[] { "1.1.0.0", "1.1.100.0", "1.1.2024.1000", "1.2.0.0" }, TestUpgradeBase.Ran);
            Assert.Equal(new object[] { 1, 2, 0, 0 }, new[] { "Major", "Minor", "Build", "Revision" }.Select(c => (object)Convert.ToInt32(product[c])));
            Assert.Equal(new[] { "Upgrade_1.1.0.0.sql", "Upgrade_1.1.100.0.sql", "Upgrade_1.1.2024.1000.sql", "Upgrade_1.2.0.0.sql" },
                DataStore.Table("ScriptHistory").Rows.Cast<DataRow>().Select(r => (string)r["FileName"]).Where(n => n.StartsWith("Upgrade_")));
            Assert.True(LocalSettings.LoggedIn);
        }

        [Fact]
        public void ACancelledUpgradeStopsTheLogIn()
        {
            var product = AddTestProduct();
            TestUpgradeBase.Cancel = true;
            Assert.False(CheckForUpgrades());

            Assert.Equal(new[] { "1.1.0.0" }, TestUpgradeBase.Ran);
            Assert.Equal(0, Convert.ToInt32(product["Minor"]));
            Assert.False(LocalSettings.LoggedIn);
        }

        [Fact]
        public void ABackupTheServerCannotMakeIsShownAndNoStopsTheUpgrade()
        {
            var product = AddTestProduct();
            var messages = new List<string>();
            StoreFails(() => Assert.False(CheckForUpgrades("Yes", messages)));

            Assert.Contains(messages, m => m.StartsWith("Confirm Script Execution: Backup command failed with the following - \r\n") && m.Contains(DataStore.WorkingFile));
            Assert.Empty(TestUpgradeBase.Ran);
            Assert.Equal(0, Convert.ToInt32(product["Minor"]));
        }

        [Fact]
        public void ExitAsksEveryTabAndATabCanRefuse()
        {
            frmMain main;
            using (AdministrationTests.Answer(f => false)) main = Session.OpenMainForm();
            LocalSettings.Host.Register(new MYOB.CSSInterface.FrameworkForm { FullyQualifiedName = typeof(RefusingTab).FullName });
            var tab = RefusingTab.Last;
            Assert.NotNull(tab);

            RefusingTab.Refuse = true;
            using (new Dialogs()) FrameWork.ExitApp();
            Assert.True(main.Visible && !tab.IsDisposed);

            RefusingTab.Refuse = false;
            using (new Dialogs()) FrameWork.ExitApp();
            Assert.True(tab.IsDisposed);
            Assert.False(main.Visible);
            Application.DoEvents();
            AdministrationTests.EndPendingExit();
        }

        /// <summary>The test assembly's product, stored at version 1.0.0.0; its upgrade plug-ins bring it to 1.1, 1.1 builds 100 and 2024, and 1.2.</summary>
        private static DataRow AddTestProduct()
        {
            var products = DataStore.Table("Products");
            var row = products.NewRow();
            row["ProductId"] = 100;
            row["ProductName"] = typeof(StartTests).Assembly.GetName().Name;
            row["Major"] = 1; row["Minor"] = 0; row["Build"] = 0; row["Revision"] = 0;
            products.Rows.Add(row);
            return row;
        }

        /// <summary>Signs in and runs the post-login database-upgrade check as LoginService does, saying Yes to frmUpgrade,
        /// <paramref name="backUp"/> to the backup and No to running the scripts after a failed one; adds the message boxes
        /// shown to <paramref name="messages"/>.</summary>
        private static bool CheckForUpgrades(string backUp = "No", List<string> messages = null)
        {
            Session.SignIn();
            using (var dialogs = new Dialogs(f =>
                f is frmUpgrade u ? AdministrationTests.Later(u, () => ((Button)u.AcceptButton).PerformClick())
                : Dialogs.MessageText(f)?.StartsWith("It is recommended") == true ? AdministrationTests.Later(f, () => Dialogs.Click(f, backUp))
                : Dialogs.MessageText(f)?.StartsWith("Backup command failed") == true && AdministrationTests.Later(f, () => Dialogs.Click(f, "No"))))
                try { return (bool)Session.Call(new LoginService(), "DoDatabaseUpgradeCheck"); }
                finally { messages?.AddRange(dialogs.Messages); }
        }

        public override void Dispose()
        {
            TestUpgradeBase.Ran.Clear();
            TestUpgradeBase.Cancel = false;
            RefusingTab.Refuse = false;
            RefusingTab.Last = null;
            base.Dispose();
        }
    }
}