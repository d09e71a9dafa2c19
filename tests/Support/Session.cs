using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MYOB.AF.UI.Employee;
using MYOB.CSS;
using MYOB.Central.WS;
using WebServices = MYOB.Central.WS.WebServices;
using Renladex.VPM.Client.UIHelperClasses;

namespace Renladex.VPM.Client.ClientFrameWork.Tests
{
    /// <summary>
    /// Puts the program where sign-in and LoginService.PostSuccessfulLogin leave it once the licence is acquired: the
    /// licence stand-in always refuses, so tests of what lies behind it begin here. Each step is the program's own.
    /// </summary>
    public static class Session
    {
        /// <summary>Signs in the stored employee with this user name and runs the steps of the start that follow.</summary>
        public static void SignIn(string userName = "admin")
        {
            var employee = DataStore.Table("Employees").Select("UserName = '" + userName + "'").Single();
            LoginSession.SignIn((int)employee["EmployeeId"], userName, employee["FirstName"] + " " + employee["LastName"], LoginForm.DefaultConnectionStringKey);

            // CentralApplicationContext, before and after the login screen
            // the test host's own arguments are not the program's command line: nothing to hand on after log-in
            MainApplication.ProcessParametersOnNextLogin = false;
            LocalSettings.Connected = WebServices.Core.Ping();
            LocalSettings.Host = new Host();
            CssContext.Instance.Host = LocalSettings.Host;
            new Initialisation().LoadLocalSettings();
            LocalSettings.HomePageApplets.BlockUntilSearchComplete();
            MainApplication.StartUp();

            // LoginService.PostSuccessfulLogin, with the licence taken as acquired
            var login = new LoginService();
            if (!(bool)Call(login, "CheckSecurityPermissions")) throw new InvalidOperationException(userName + " has no security group");
            EmployeeCache.Clear();
            EmployeeSettings.PopulateEmployeeSettings();
            LocalSettings.SuperUser = WebServices.Core.SuperUser(LocalSettings.ConnectionStringKey, LocalSettings.EmployeeID);
            var ls = new LocalSettings();
            ls.CheckPluginStatus();
            ls.GetLists();
            ls.GetScreenText();
            LocalSettings.ServerDateAtLogon = WebServices.Core.GetServerDate(LocalSettings.ConnectionStringKey);
            LocalSettings.CreateImageList();
            CssContext.Instance.Context = CssContext.Instance.Host.CurrentContext;
            SpellCheckDict.LoadUserDict();
            Call(login, "SetServerAndDatabaseName");
            MainApplication.LogIn();
        }

        /// <summary>Signs in and opens the main window as CentralApplicationContext.ShowMainForm does.</summary>
        public static frmMain OpenMainForm(string userName = "admin")
        {
            SignIn(userName);
            var commandLineArgs = My.MyProject.Application.CommandLineArgs;
            var mainForm = new frmMain();
            mainForm.SetTitleText();
            mainForm.Show();
            mainForm.ProcessCommandLineParameters(ref commandLineArgs);
            Application.DoEvents();
            return mainForm;
        }

        /// <summary>Closes what a test left open and signs out.</summary>
        public static void End()
        {
            foreach (var form in Application.OpenForms.Cast<Form>().ToList())
            {
                try { form.Dispose(); } catch { }
            }
            LoginService.LogOut();
            LoginSession.SignOut();
            LocalSettings.Host = null;
            CssContext.Instance.Host = null;
        }

        public static object Call(object target, string method, params object[] args) =>
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(target, args);
    }
}
