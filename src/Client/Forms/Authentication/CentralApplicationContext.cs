using System;
using System.Windows.Forms;

using MYOB.AF.BusinessLogic.Security;
using MYOB.AF.Core.LayerSupport;
using MYOB.AF.Core.Telemetry;

using Element = MYOB.AF.Core.Telemetry.TrackableFeatures.AccountantFramework.Startup.Elements;
using MYOB.Central.Common;
using MYOB.Central.WS.WebServices;

using Renladex.VPM.Client.UIHelperClasses;
using Renladex.VPM.Client.ClientFrameWork.My;

namespace Renladex.VPM.Client.ClientFrameWork
{
    /// <summary>
    /// AccountantFramework Application Context
    /// </summary>
    class CentralApplicationContext : ApplicationContext
    {
        #region Constructor

        public CentralApplicationContext()
            : base()
        {
            var splash = (frmSplash)null;
            if (SystemInformation.TerminalServerSession)
            {
                LocalSettings.WriteTraceItem("Running in terminal server session");
            }
            else
            {
                LocalSettings.WriteTraceItem("Not running in terminal server session");
                System.Diagnostics.Trace.WriteLine("AF::CentralApplicationContext:: showing splash screen");
                splash = new frmSplash();
                splash.Show();
                splash.Refresh();
            }

            try
            {
                bool canConnect = false;

                canConnect = this.Ping();
                LocalSettings.WriteTraceItem("Ping completed");
                if (canConnect)
                {
                    //connected
                    LocalSettings.Connected = canConnect;
                    LocalSettings.Host = new Host();					
                    MYOB.CSS.CssContext.Instance.Host = LocalSettings.Host;
                    LocalSettings.WriteTraceItem("Host created");

                    if (splash != null)
                        splash.Hide();

					BaseSecurityService.InitialiseAsync();

                    System.Diagnostics.Trace.WriteLine("AF::CentralApplicationContext:: checking for domain auto login");
                    var lService = new LoginService();

                    LocalSettings.WriteTraceItem("Checking for domain auto login");
                    var lDomainSuccess = lService.CheckForDomainCredentials();                    

                    MainApplication.ProcessParametersOnNextLogin = true;

                    if (lDomainSuccess == 0)
                    {
                        //either do not have a domain credential mapped, failed to login
                        //or we do not support domain login
                        //display the login screen
                        lService.ShowLoginScreen();
                    }

                    if (LocalSettings.EmployeeID > 0 && LocalSettings.LoggedIn)
                    {
                        if (splash != null)
                        {
                            splash.Show();
                            splash.Refresh();
                        }
                                                
                        System.Diagnostics.Trace.WriteLine("AF::CentralApplicationContext:: finding plug-ins");

                        var initilise = new Renladex.VPM.Client.UIHelperClasses.Initialisation();
                        initilise.LoadLocalSettings();

                        LocalSettings.HomePageApplets.BlockUntilSearchComplete();

                        System.Diagnostics.Trace.WriteLine("AF::CentralApplicationContext:: sending StartUp events");
                        MainApplication.StartUp();

                        lService.PostSuccessfulLogin();
                        //Track all Hotfix feature that is applied.
                        string hotfixList = IniReader.Instance.GetHotfixList();

                        if (!string.IsNullOrEmpty(hotfixList))
                        {
                            TelemetryService.Track(TrackableFeatures.AFHotfix(hotfixList));
                        }

                        if (LocalSettings.LoggedIn)
                        {
                            ShowMainForm();
                        }

                    }
                }

            }
            catch (Exception Ex)
            {
                AppServices.MessageService.ShowError(Ex);
            } // end try-catch
            finally
            {
                if (splash != null)
                {
                    splash.Close();
                    splash.Dispose();
                    splash = null;
                }
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Shows the Main Application Form.
        /// </summary>
        private void ShowMainForm()
        {
            System.Diagnostics.Trace.WriteLine("AF::CentralApplicationContext::ShowMainForm() - start");

            var commandLineArgs = MyProject.Application.CommandLineArgs;
            var mainForm = new frmMain();
            mainForm.SetTitleText();

            MainForm = mainForm;
            MainForm.Show();
            mainForm.ProcessCommandLineParameters(ref commandLineArgs);

            System.Diagnostics.Trace.WriteLine("AF::CentralApplicationContext::ShowMainForm() - end");
        }

        /// <summary>
        /// Checks to see if the web services are available.
        /// </summary>
        /// <returns>True if the client can connect, False if otherwise.</returns>
        private bool Ping()
        {
            bool connectionResult;
            try
            {
                connectionResult = WebServices.Core.Ping();
            }
            catch (Exception ex)
            {
                connectionResult = false;
                AppServices.MessageService.ShowError(ex);                
            }
            return connectionResult;
        }
        #endregion
    }
}
