using System;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using MYOB.CSS;
using MYOB.AF.Core.Telemetry;
using MYOB.AF.UI.Employee;
using MYOB.Central.WS;
using MYOB.Central.Common.AppServices;
using MYOB.DAL.DALHelper;
using Renladex.VPM.Client.UIHelperClasses;

namespace Renladex.VPM.Client.ClientFrameWork
{
    public class LoginService
    {
        public void ShowLoginScreen()
        {
            var parameterArgs = Renladex.VPM.Client.ClientFrameWork.My.MyProject.Application.CommandLineArgs;

            var AfLoginForm = new LoginForm();

            // extract user name from command string
            // no checks for correctness
            if (parameterArgs.Count > 0)
            {
                AfLoginForm.Username = MainApplication.GetParameter("User", parameterArgs, true);
            }

            AfLoginForm.ShowDialog();
        }

        public void PostSuccessfulLogin()
        {
            Trace.WriteLine("AF::LoginService::PostSuccessfulLogin:: start");

            // if failed, log out and close the app
            if (!CheckSecurityPermissions())
            {
                LogOut();
                FrameWork.ExitApp();
            }

            Trace.WriteLine("AF::LoginService::PostSuccessfulLogin:: getting employee details");

            // Get Logged In Employee Details
            EmployeeCache.Clear();
            EmployeeSettings.PopulateEmployeeSettings();
            try
            {
                LocalSettings.SuperUser = WebServices.Core.SuperUser(LocalSettings.ConnectionStringKey, LocalSettings.EmployeeID);
            }
            catch (Exception ex)
            {
                LocalSettings.SuperUser = false;
            }

            // Locate Plugins
            var ls = new LocalSettings();
            ls.CheckPluginStatus();

            Trace.WriteLine("AF::LoginService::PostSuccessfulLogin:: checking licences");
            // Acquire a licence
            Logger.Instance.Debug("PostSuccessfulLogin() - checking licences");
            if (!FrameWork.LicenceController.AcquireCombinedLicence())
            {
                LogOut();
                FrameWork.ExitApp();
                return;
            }

            // Check for and apply database upgrades 
            if (!DoDatabaseUpgradeCheck())
                return;

            Trace.WriteLine("AF::LoginService::PostSuccessfulLogin:: getting lists and screen text etc");

            // Lists contain data that is used generally on forms and stored multiple times
            Logger.Instance.Debug("PostSuccessfulLogin() - getting lists and screen text etc");
            ls.GetLists();
            ls.GetScreenText();

            // Get Today's Date as of Logon
            LocalSettings.ServerDateAtLogon = WebServices.Core.GetServerDate(LocalSettings.ConnectionStringKey);

            // Create ImageList Object
            LocalSettings.CreateImageList();

            // Application.DoEvents
            System.Windows.Forms.Application.DoEvents();

            // Copy the AF CSS Context to our application
            CssContext.Instance.Context = CssContext.Instance.Host.CurrentContext;

            // Load user dictionary
            SpellCheckDict.LoadUserDict();

            // Set server and database names
            SetServerAndDatabaseName();

            // register the unique named channel for this server and database
            var remote = new Remote();
            LocalSettings.RemoteChannelName = remote.RegisterNamedChannel(LocalSettings.ServerName, LocalSettings.DatabaseName);

            // Ensure that the NZ AO BIN profile is downloaded
            CheckNzAoBinProfile();

            // Track the login
            var token = "unknown";
            var region = "unknown";
            var loggedInWithMyMyob = false;
            var userRegion = "unknown";
            try
            {
                token = LocalSettings.UserDisplayName;
                region = CssContext.Instance.Host.AdminToken.Code;
                loggedInWithMyMyob = CssContext.Instance.Host.LoginWithMyMyob;

                var userRegionBl = new MYOB.AF.Core.BusinessLogic.Configuration.ConfigurationBusinessLogic(LoginDAL.ConnectionString);
                var userRegionSetting = userRegionBl.GetConfigurationValue("UserRegion");
                if (userRegionSetting != null)
                    userRegion = userRegionSetting.KeyValue;
            }
            catch { }
            finally
            {
                TelemetryService.Track(TrackableFeatures.AFUserLogin(token, loggedInWithMyMyob, region, userRegion));
            }

            Trace.WriteLine("AF::LoginService::PostSuccessfulLogin:: sending LogIn events");
            MainApplication.LogIn();    // So forms can now check for LogIn status
        }

        public int CheckForDomainCredentials()
        {
            short ConnectionStringID = 0;
            int EmployeeID;
            string UserName;
            var Loc = new Initialisation();
            var ls = Loc.RetrieveIsolatedStorage(ref ConnectionStringID);
            EmployeeID = 0;
            // no domain credentials are used when logging in with the online account
            if (LocalSettings.Host.LoginWithMyMyob)
            {
                return EmployeeID;
            }

            UserName = string.Format("{0}\\{1}", Environment.UserDomainName, Environment.UserName);
            EmployeeID = WebServices.Core.GetDomainLogonID(Conversions.ToString((int)ConnectionStringID), UserName);
            if (EmployeeID > 0)
            {
                try
                {
                    LocalSettings.ConnectionStringKey = ConnectionStringID.ToString();
                }
                catch (Exception ex)
                {
                    Logger.Instance.Error("Error trying to set LocalSettings.ConnectionStringKey; " + Environment.NewLine + ex.Message);
                    LogOut();
                    EmployeeID = 0;
                    return EmployeeID;
                }

                LocalSettings.EmployeeID = EmployeeID;
                LocalSettings.LoggedIn = true;
                LocalSettings.UserName = UserName;
                LocalSettings.UserDisplayName = LocalSettings.UserName;
                Loc.UpdateUserSettingsDatabaseTable(ref ls, ConnectionStringID.ToString());
                Loc.UpdateUserSettingsLoginTable(ref ls, EmployeeID, UserName, 0);
                Loc.SaveLoginSettingsInRegistry(UserName, ConnectionStringID.ToString(), EmployeeID);
                var IsStorage = new IsolatedStorage();
                IsStorage.WriteIsolatedStorage(ls);
            }

            return EmployeeID;
        }

        private void SetServerAndDatabaseName()
        {
            var DBName = string.Empty;
            var ServerName = string.Empty;
            try
            {
                var GetDS = WebServices.Core.GetSys_Info(LocalSettings.ConnectionStringKey);
                var s = GetDS.Tables[0].Rows[0];
                DBName = s["DatabaseName"].ToString();
                ServerName = s["ServerName"].ToString();
                s = null;
            }
            catch (Exception ex)
            {
                {
                    if (DBName == null)
                        DBName = string.Empty;
                    if (ServerName == null)
                        ServerName = string.Empty;
                }
                Logger.Instance.Debug("frmLogin.Login() ", ex);
            }

            LocalSettings.ServerName = ServerName;
            LocalSettings.DatabaseName = DBName;
        }

        private bool DoDatabaseUpgradeCheck()
        {
            var upgradeManager = new DatabaseUpgrades();
            var bDatabaseUpgradeSuccessful = upgradeManager.CheckForUpgrades();
            upgradeManager = null;
            if (!bDatabaseUpgradeSuccessful)
            {
                Logger.Instance.Error("Database Upgrade Not Successful");
                LogOut();
                FrameWork.ExitApp();
            }

            return bDatabaseUpgradeSuccessful;
        }

        private void CheckNzAoBinProfile()
        {
            if (LocalSettings.IsAOMode && ComplianceRegions.ComplianceRegion == ComplianceRegion.NZ)
            {
                if (string.IsNullOrEmpty(LocalSettings.AoNzClassicAOBinProfile))
                {
                    // The NZ AO BIN profile has never been downloaded - do it now
                    UIHelperClass.UpdateNzAoBinProfile();
                }
            }
        }

        private bool CheckSecurityPermissions()
        {
            var s = new Security();
            // if there are no security groups, display one
            var SecGp = s.GetSecurityPermissions(LocalSettings.EmployeeID);
            if (SecGp == 0)
            {
                var textResource = LocalSettings.VPMRSErrors.GetString("frmLogin.NoSecurityGroup");
                var caption = LocalSettings.VPMRSErrors.GetString("Critical Title");

                MessageService.ShowError(textResource, caption);

                return false;
            }

            return true;
        }

        public static void LogOut()
        {
            SpellCheckDict.SaveUserDict();
            // clear out login details
            LocalSettings.EmployeeID = 0;
            LocalSettings.SuperUser = false;
            LocalSettings.LoggedIn = false;
        }
    }
}
