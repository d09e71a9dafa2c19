using System;
using System.Configuration;
using Microsoft.VisualBasic;
using MYOB.Central.Common.AppServices;
using MYOB.AF.Core.Telemetry;
using Renladex.VPM.Client.UIHelperClasses;
using System.Diagnostics;
using System.Threading.Tasks;
using IO = System.IO;

namespace Renladex.VPM.Client.ClientFrameWork
{
    static class FrameWork
    {
        public static AFLicenceController LicenceController = new AFLicenceController();

        static void InitializeServicesForVpmCentral()
        {
            #region Central.Common

            ExceptionWindow.RegisterHandlersForUnhandledExceptions();

            LogSeverity logLevel = AppSettingsWrapper.Get("LogSeverity", LogSeverity.Error);
            Logger.Instance.Severity = logLevel;

            var logToFile = new LogToFile(RuntimeWrapper.DefaultLogFileFullPath);
            logToFile.WriteHeader();
            Logger.Instance.Attach(logToFile);

            ILog logToEventLog = new LogToEventLog();
            Logger.Instance.Attach(logToEventLog);

            var logToNLog = new LogToNLog();
            Logger.Instance.Attach(logToNLog);

            var localizedResourcesFolder = IO.Path.Combine(RuntimeWrapper.ApplicationRootPath, "Resources");
            ResourceService.InitializeService(localizedResourcesFolder);

            ResouceWrapper.RegisterResources();
            #endregion

            try
            {
                TelemetryService.Init(LicenceController.SerialNumber(),RuntimeWrapper.ProductVersion,
                    LocalSettings.ProductName);
            }
            catch (Exception ex)
            {
                Logger.Instance.Error("Telemetry go silent because of the missing licence.", ex);
            }
        }

        public static event EventHandler<UnobservedTaskExceptionEventArgs> UnobservedTaskException;

        [STAThread]
        public static void Main(string[] @params)
        {
            Trace.WriteLine("AF::Main:: started");
            var aParams = My.MyProject.Application.CommandLineArgs;
            if (aParams is object)
            {
                if (aParams.Count > 0)
                {
                    if (MainApplication.ProcessParameters(aParams, true))
                    {
                        return;
                    }
                }
            }

            InitializeServicesForVpmCentral();

            if (Environment.Version.Major > 1)
            {
                System.Windows.Forms.Application.EnableVisualStyles();
            }

            try
            {
                TaskScheduler.UnobservedTaskException += OnUnobservedTaskException;

                var remotingSetting = ConfigurationManager.AppSettings["EnableCentralRemoting"];
                var enableRemoting = true;
                if (remotingSetting == null || (remotingSetting == "No")) enableRemoting = false;
                var remote = new Remote();
                if (enableRemoting) remote.RegisterChannel();

                var AppContext = new CentralApplicationContext();

                if (AppContext.MainForm != null)
                {
                    System.Windows.Forms.Application.Run(AppContext);
                }

                if (enableRemoting) Remote.UnRegisterChannel();

                if (LocalSettings.EmployeeID != 0)
                    EmployeeSettings.WriteEmployeeSettings();
            }
            catch (Exception ex)
            {
                MYOB.Central.Common.AppServices.MessageService.ShowError(ex);
            }
            finally
            {
                if (LicenceController != null)
                {
                    LicenceController.ReleaseCombinedLicence();
                }
            }
        }

        static void OnUnobservedTaskException(object sender, UnobservedTaskExceptionEventArgs e)
        {
            MYOB.Central.Common.AppServices.MessageService.ShowError(e.Exception);
            e.SetObserved();
        }

        #region Exit Application

        internal static void ExitApp()
        {
            try
            {
                if (LocalSettings.Host.CentralForm is object)
                {
                    var cancelArgs = new System.ComponentModel.CancelEventArgs();
                    ((frmMain)LocalSettings.Host.CentralForm).CloseAllTabs(cancelArgs);
                    if (cancelArgs.Cancel)
                        return;
                }
            }
            catch (UIHelperClasses.Exceptions.AbortExit ex)
            {
                return;
            }
            catch (Exception ex)
            {
                Interaction.MsgBox(LocalSettings.VPMRSErrors.GetString("Global.FailedToCloseWindows"), MsgBoxStyle.OkOnly);
            }

            // Mono's Application.Exit disposes every form and only the innermost message loop takes its quit: the loops under it
            // (a modal form's, then Application.Run) wait for ever (Run Script, opened from About). The modal forms are hidden, so
            // that each ShowDialog returns (Mono ignores Close on a form a dialog disables), and the exit is made from the main loop.
            var modal = false;
            foreach (System.Windows.Forms.Form form in System.Windows.Forms.Application.OpenForms)
                if (form.Modal) { form.Hide(); modal = true; }
            if (modal && LocalSettings.Host.CentralForm is object)
                LocalSettings.Host.CentralForm.BeginInvoke(new System.Windows.Forms.MethodInvoker(System.Windows.Forms.Application.Exit));
            else
                System.Windows.Forms.Application.Exit();
        }

        #endregion
    }
}
