namespace Renladex.VPM.Client.ClientFrameWork
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Diagnostics;
    using System.Windows.Forms;
    using MYOB.CSS;
    using MYOB.CSSInterface;

    using Renladex.VPM.Client.UIHelperClasses;
    using Renladex.VPM.Client.UIHelperClasses.Plugins;
    using Renladex.VPM.Client.ClientFrameWork.My;

    using MYOB.Central.Common.AppServices;

    /// <summary>
    /// The main application.
    /// </summary>
    public class MainApplication
    {
        // Command Line Parameters

        /// <summary>
        /// parameter prefix
        /// </summary>
        public const string ParamPrefix = "-";

        /// <summary>
        /// parameter  suffix
        /// </summary>
        public const string ParamSuffix = "=";

        /// <summary>
        /// server name parameter
        /// </summary>
        public const string ServerNameParam = "Server";

        /// <summary>
        /// database name parameter
        /// </summary>
        public const string DatabaseNameParam = "Database";

        /// <summary>
        /// user name parameter
        /// </summary>
        public const string UserNameParam = "User";

        /// <summary>
        /// client code parameter
        /// </summary>
        public const string ClientCodeParam = "ClientCode";

        /// <summary>
        /// client finder parameter
        /// </summary>
        public const string ClientFinderParam = "ClientFinder";

        /// <summary>
        /// the address type
        /// </summary>
        public const string AddressTypeParam = "AddressType";

        /// <summary>
        /// the address code
        /// </summary>
        public const string AddressTypeMappingCodeParam = "AddressTypeMappingCode";

        /// <summary>
        /// The process parameters on next login.
        /// </summary>
        public static bool ProcessParametersOnNextLogin;

        /// <summary>
        /// Fires the login event in the registered application plug-ins.
        /// </summary>
        public static void LogIn()
        {
            MYOB.Central.Common.AppServices.Logger.Instance.Debug("Plug-ins handling LogIn events");

            var PlugIns = GetApplicationList();

            if (PlugIns != null)
            {
                foreach (var item in PlugIns)
                {
                    try
                    {
                        item.FireLogIn();
                        Trace.WriteLine("AF::LogIn:: handled - " + item.GetType().Name);
                        MYOB.Central.Common.AppServices.Logger.Instance.Debug("LogIn event handled - " + item.GetType().Name);
                    }
                    catch (System.Exception ex)
                    {
                        MessageService.ShowError(ex);
                    }
                }
            }
        }

        /// <summary>
        /// Fires the logout event in the registered application plug-ins.
        /// </summary>
        public static void LogOut()
        {
            var PlugIns = GetApplicationList();

            if (PlugIns != null)
            {
                foreach (var item in PlugIns)
                {
                    try
                    {
                        item.FireLogOut();
                    }
                    catch (System.Exception ex)
                    {
                        MessageService.ShowError(ex);
                    }
                }
            }
        }

        /// <summary>
        /// Fires the startup event in the registered application plug-ins.
        /// </summary>
        public static void StartUp()
        {
            MYOB.Central.Common.AppServices.Logger.Instance.Debug("Plug-ins handling StartUp events");

            var PlugIns = GetApplicationList();

            if (PlugIns != null)
            {
                foreach (var item in PlugIns)
                {
                    try
                    {
                        item.FireStartup();
                        Trace.WriteLine("AF::StartUp:: handled - " + item.GetType().Name);
                        MYOB.Central.Common.AppServices.Logger.Instance.Debug("StartUp event handled - " + item.GetType().Name);
                    }
                    catch (System.Exception ex)
                    {
                        MessageService.ShowError(ex);
                    }
                }
            }
        }

        /// <summary>
        /// Fires the shutdown event in the registered application plug-ins.
        /// </summary>
        public static void ShutDown()
        {
            var PlugIns = GetApplicationList();

            if (PlugIns != null)
            {
                foreach (var item in PlugIns)
                {
                    try
                    {
                        item.FireShutdown();
                    }
                    catch (System.Exception ex)
                    {
                        MessageService.ShowError(ex);
                    }
                }
            }
        }

        /// <summary>
        /// Gets the application list.
        /// </summary>
        /// <returns>A collection of applications.</returns>
        public static List<CSSApplication> GetApplicationList()
        {
            var PlugIns = new List<CSSApplication>();

            if (LocalSettings.HomePageApplets["MYOB.CSS.CSSApplication"] != null)
            {
                foreach (System.Collections.DictionaryEntry dicItem in LocalSettings.HomePageApplets["MYOB.CSS.CSSApplication"])
                {
                    var item = (PlugIn)dicItem.Value;

                    try
                    {
                        CSSApplication tempApp = null;

                        tempApp = (CSSApplication)item.CreateInstance();

                        if (tempApp != null)
                        {
                            PlugIns.Add(tempApp);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        MessageService.ShowError(ex);
                    }
                }
            }

            return PlugIns;
        }

        /// <summary>
        /// Checks if a parameter exists and has a value in the command line arguments.
        /// </summary>
        /// <param name="parameterSwitch">Name of the parameter</param>
        /// <returns>True/False</returns>
        public static bool DoesParameterExist(string parameterSwitch)
        {
            return DoesParameterExist(parameterSwitch, My.MyProject.Application.CommandLineArgs);
        }

        /// <summary>
        /// Checks if a parameter exists and has a value in the argument list.
        /// </summary>
        /// <param name="parameterSwitch">Name of the parameter</param>
        /// <param name="argv">Command Line Arguments</param>
        /// <returns>True/False</returns>
        public static bool DoesParameterExist(string parameterSwitch, ReadOnlyCollection<string> argv)
        {
            var ReturnValue = false;
            var Parameter = ParamPrefix + parameterSwitch.Trim().ToLower() + ParamSuffix;

            foreach (var Arg in argv)
            {
                if (Arg.Trim().ToLower().StartsWith(Parameter))
                {
                    string Temp = Arg.Remove(0, Parameter.Length);

                    if (Temp.Trim().Length > 0)
                    {
                        ReturnValue = true;
                        break;
                    }
                }
            }

            return ReturnValue;
        }

        /// <summary>
        /// Checks if a flag is set in the command line arguments.
        /// </summary>
        /// <param name="parameterSwitch">Name of the flag.</param>
        /// <param name="argv">The command line arguments</param>
        /// <returns>True/False</returns>
        public static bool IsFlagSet(string parameterSwitch, ReadOnlyCollection<string> argv)
        {
            var ReturnValue = false;
            var Parameter = ParamPrefix + parameterSwitch.Trim().ToLower();

            foreach (var Arg in argv)
            {
                if (Arg.Trim().ToLower().StartsWith(Parameter))
                {
                    ReturnValue = true;
                    break;
                }
            }

            return ReturnValue;
        }

        /// <summary>
        /// Retrieves the value for the parameter that matches parameter switch
        /// in the command line arguments. Use this method to retrieve parameters for local access. Retrieves the first parameter only.
        /// </summary>
        /// <param name="parameterSwitch">Name of the parameter</param>
        /// <returns>The value of the parameter.</returns>
        public static string GetParameter(string parameterSwitch)
        {
            var ReturnValue = GetParameter(parameterSwitch, My.MyProject.Application.CommandLineArgs);
            return ReturnValue;
        }

        /// <summary>
        /// Retrieves the value for the parameter that matches parameter switch in the argument list.
        /// </summary>
        /// <param name="parameterSwitch">Name of the parameter</param>
        /// <param name="argv">Command Line Arguments</param>
        /// <param name="ignoreError">The ignore error.</param>
        /// <returns>The parameter value.</returns>
        public static string GetParameter(string parameterSwitch, ReadOnlyCollection<string> argv, bool ignoreError = false)
        {
            var ReturnValue = string.Empty;
            var Parameter = ParamPrefix + parameterSwitch.Trim().ToLower() + ParamSuffix;

            foreach (var Arg in argv)
            {
                if (Arg.Trim().ToLower().StartsWith(Parameter))
                {
                    string temp = Arg.Remove(0, Parameter.Length);

                    if (temp.Trim().Length > 0)
                    {
                        ReturnValue = temp.Trim();
                        break;
                    }
                }
            }

            if (ignoreError == false)
            {
                if (ReturnValue.Length == 0)
                {
                    MessageBox.Show("The parameter '" + Parameter + "' was not supplied.");
                }
            }

            return ReturnValue;
        }

        /// <summary>
        /// Processes command line parameters.
        /// </summary>
        /// <param name="argv">List of arguments to the app</param>
        /// <param name="runRemotely">if true use server db's</param>
        /// <returns>False if invalid parameters</returns>
        public static bool ProcessParameters(ReadOnlyCollection<string> argv, bool runRemotely)
        {
            ICSSHost cssHost;

            // remote operation 
            string serverName;
            string databaseName;

            // Server will be ignored if we're not talking remote. Use the deafult host.
            serverName = GetParameter(ServerNameParam, argv, !runRemotely);
            databaseName = GetParameter(DatabaseNameParam, argv, !runRemotely);

            // Sets up the CSS
            if (runRemotely == true)
            {
                cssHost = CssContext.Instance.GetNamedHost(serverName, databaseName);
            }
            else
            {
                cssHost = LocalSettings.Host;
            }

            if (cssHost == null)
            {
                return false;
            }
            else
            {
                var clientCode = string.Empty;
                var addressType = string.Empty;
                var addressTypeMappingCode = string.Empty;

                var openClientFinder = false;

                if (IsFlagSet(ClientFinderParam, argv))
                {
                    openClientFinder = true;
                }
                else if (DoesParameterExist(ClientCodeParam, argv))
                {
                    clientCode = GetParameter(ClientCodeParam, argv);

                    // Optional for open 
                    if (DoesParameterExist(AddressTypeMappingCodeParam, argv))
                    {
                        addressTypeMappingCode = GetParameter(AddressTypeMappingCodeParam, argv);
                    }
                }

                if (openClientFinder == true)
                {
                    cssHost.OpenClientFinder();
                }
                else if (addressTypeMappingCode.Length == 0)
                {
                    cssHost.OpenClient(clientCode, ICSSClientFormPlugIn.CoreTabs.TabEventManager);
                }
                else
                {
                    cssHost.OpenClientAddress(clientCode, addressTypeMappingCode);
                }

                return true;
            }
        }
    }
}
