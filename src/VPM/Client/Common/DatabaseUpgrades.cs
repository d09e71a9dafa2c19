#pragma warning disable 0168
#pragma warning disable 219
namespace Renladex.VPM.Client.ClientFrameWork
{

	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Data;
	using System.Diagnostics;
	using System.IO;
	using System.Reflection;
	using System.Text;
	using System.Windows.Forms;
	using Microsoft.VisualBasic;
	using Microsoft.VisualBasic.CompilerServices;
	using MYOB.CSSInterface;
	using MYOB.DAL;
	using MYOBAO = MYOB.Central.WS.WebServices;
	using UIHelperClasses;
	using UIHelperClasses.Plugins;
	using MYOB.Central.Common.AppServices;
	using MYOB.AF.Core.Telemetry;
	using MYOB.AF.Core.BusinessLogic.DatabaseInformation;

	public class DatabaseUpgrades
	{
		private const string LAST_UPGRADE_DLL_PRE_47 = "Scripts_4501000_To_4600000.dll";

		public DatabaseUpgrades()
		{
		}


		private string _mPassword;
		private bool _mTrusted;

		public bool CheckForUpgrades()
		{
			int currentMajor;
			int currentMinor;
			int currentBuild;
			int currentRevision;
			int requestedProductID = 0;
			int requestedProductRevisionMajor;
			int requestedProductRevisionMinor;
			int requestedProductRevisionBuild;
			int requestedProductRevisionRevision;
			DictionaryEntry entry;
			PlugIn applet;
			CSSUpgrade plugin;
			Assembly pluginAssembly;
			string pluginAssemblyName;
			bool requiresUpgrade = false;

			DataSet ds;
			PluginUpgrades newUpgrades = new PluginUpgrades();
			bool requiresCentralUpgrade = false;
			bool requiresCombinedDBUpgrade = false;

			requiresCombinedDBUpgrade = CheckIfCombinedDatabaseUpgradeNeeded();

			string serverVersion = "unknown";
			string serverEdition = "unknown";
			string serverVersionFullText = "unknown";

			try
			{
				ds = MYOBAO.Core.GetServer_Info(LocalSettings.ConnectionStringKey);
				if (ds.Tables[0].Rows.Count == 1)
				{
					serverVersion = Conversions.ToString(ds.Tables[0].Rows[0]["Version"]);
					serverEdition = Conversions.ToString(ds.Tables[0].Rows[0]["Edition"]);
					serverVersionFullText = Conversions.ToString(ds.Tables[0].Rows[0]["VersionFullText"]);
				}
			}
			catch (Exception x)
			{
				ProjectData.SetProjectError(x);
				Exception ex = x;
				ProjectData.ClearProjectError();
			}
			finally
			{
				// the telemetry is sent even when the server call fails
				TelemetryService.Track(TrackableFeatures.AFServerConnected(serverVersion, serverEdition, serverVersionFullText));
			}


			if (LocalSettings.HomePageApplets["MYOB.CSSInterface.CSSUpgrade"] != null)
			{
				IDictionaryEnumerator enumerator = ((DictionaryBase)LocalSettings.HomePageApplets["MYOB.CSSInterface.CSSUpgrade"]).GetEnumerator();
				while (enumerator.MoveNext())
				{
					object tmp = enumerator.Current;
					entry = tmp == null ? new DictionaryEntry() : (DictionaryEntry)tmp;
					applet = (PlugIn)entry.Value;
					try
					{
						plugin = (CSSUpgrade)applet.CreateInstance();
						if (plugin == null)
						{
							continue;
						}
						pluginAssembly = plugin.GetType().Assembly;
						pluginAssemblyName = Path.GetFileName(pluginAssembly.Location);
					}
					catch (System.Reflection.TargetInvocationException ex)
					{
						ProjectData.SetProjectError((Exception)ex);
						System.Reflection.TargetInvocationException tie = ex;
						MessageService.ShowError(tie);
						ProjectData.ClearProjectError();
						break;
					}
					catch (Exception ex)
					{
						ProjectData.SetProjectError(ex);
						Exception e = ex;
						MessageService.ShowError(e);
						ProjectData.ClearProjectError();
						break;
					}

					object[] customAttributes = ((object)plugin).GetType().Assembly.GetCustomAttributes(typeof(AssemblyProductAttribute), false);
					AssemblyProductAttribute assemblyProductAttribute = (AssemblyProductAttribute)customAttributes[0];
					string productName = assemblyProductAttribute.Product;

				    if (productName.ToUpper() == "CENTRAL" &&
				        pluginAssemblyName != LAST_UPGRADE_DLL_PRE_47)
				    {
				        continue;
				    }

				    Version currentVersion = plugin.CurrentVersion;
				    if (currentVersion == null)
				    {
				        var info = FileVersionInfo.GetVersionInfo(pluginAssembly.Location);
				        currentMajor = info.FileMajorPart;
				        currentMinor = info.FileMinorPart;
				        currentBuild = info.FileBuildPart;
				        currentRevision = info.FilePrivatePart;
				    }
				    else
				    {
				        currentMajor = currentVersion.Major;
				        currentMinor = currentVersion.Minor;
				        currentBuild = currentVersion.Build;
				        currentRevision = currentVersion.Revision;
				    }

				    bool getProductIdSucceeded = true;
				    try
				    {
				        requestedProductID = MYOBAO.Core.GetProductId(LocalSettings.ConnectionStringKey, productName);
				    }
				    catch (Exception ex)
				    {
				        ProjectData.SetProjectError(ex);
				        Exception exx = ex;
				        getProductIdSucceeded = false;
				        ProjectData.ClearProjectError();
				    }

				    if (getProductIdSucceeded)
				    {
				        if (requestedProductID == 0)
				        {
				            requestedProductID = plugin.ProductId;
				        }

				        if (requestedProductID == 0)
				        {
				            string appName = LocalSettings.ProductName;
				            Interaction.MsgBox("An upgrade is trying to be installed\r\nfor an unknown application: " + productName, MsgBoxStyle.Exclamation, appName);
				            return false;
				        }

				        DataSet ds1 = MYOBAO.Core.GetProductVersion(LocalSettings.ConnectionStringKey, requestedProductID);

				        if (ds1.Tables[0].Rows.Count == 0)
				        {
				            requestedProductRevisionMajor = 0;
				            requestedProductRevisionMinor = 0;
				            requestedProductRevisionBuild = 0;
				            requestedProductRevisionRevision = 0;
				        }
				        else
				        {
				            requestedProductRevisionMajor = Conversions.ToInteger(ds1.Tables[0].Rows[0]["Major"]);
				            requestedProductRevisionMinor = Conversions.ToInteger(ds1.Tables[0].Rows[0]["Minor"]);
				            requestedProductRevisionBuild = Conversions.ToInteger(ds1.Tables[0].Rows[0]["Build"]);
				            requestedProductRevisionRevision = Conversions.ToInteger(ds1.Tables[0].Rows[0]["Revision"]);
				        }
				    }
				    else
				    {
				        requestedProductRevisionMajor = 0;
				        requestedProductRevisionMinor = 0;
				        requestedProductRevisionBuild = 0;
				        requestedProductRevisionRevision = 0;
				    }

				    if (currentMajor > requestedProductRevisionMajor ||
				            (currentMajor == requestedProductRevisionMajor && currentMinor > requestedProductRevisionMinor) ||
				        (currentMajor == requestedProductRevisionMajor && currentMinor == requestedProductRevisionMinor && currentBuild > requestedProductRevisionBuild) ||
				            (currentMajor == requestedProductRevisionMajor && currentMinor == requestedProductRevisionMinor && currentBuild == requestedProductRevisionBuild && currentRevision > requestedProductRevisionRevision))
				    {
				        if (requestedProductID == 1)
				        {
				            DAL dal = new DAL(LocalSettings.ConnectionStringKey);
				            string connString = dal.ConnectionString;
				            var dbInfoBL = new DatabaseInformationBusinessLogic(connString);
				            if (!dbInfoBL.IsCombinedDatabaseInstalled())
				            {
				                requiresCentralUpgrade = true;
				                requiresUpgrade = true;
				            }
				        }
				        else
				        {
				            requiresUpgrade = true;
				        }
				    }

					if (pluginAssemblyName != LAST_UPGRADE_DLL_PRE_47)
					{
						newUpgrades.Add(productName.ToUpper(), requestedProductID, currentMajor, currentMinor, currentBuild, currentRevision, plugin);
					}
				}
			}
			if (requiresUpgrade || requiresCombinedDBUpgrade)
			{
				if (!Security.TaskExists("#Help @Can Run Script") || Security.SecForm("#Help @Can Run Script"))
				{
					_mTrusted = MYOBAO.Core.CurrentUserDBO(LocalSettings.ConnectionStringKey);
					var login = new frmUpgrade(_mTrusted);
					login.ShowDialog();
					_mPassword = login.Password;
					if (!login.RunUpgrade)
					{
						return Interaction.GetSetting("VPM", "Logon", "AllowDifferentVersions", "0") != "0";
					}
				}
				else
				{
					MessageBox.Show(LocalSettings.VPMRSForms.GetString("frmLogin.UpgradeVersionProblem.Message"), LocalSettings.VPMRSForms.GetString("frmLogin.UpgradeVersionProblem.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return Interaction.GetSetting("VPM", "Logon", "AllowDifferentVersions", "0") != "0";
				}

				DialogResult result = (DialogResult)Interaction.MsgBox("It is recommended that database be backed up before running scripts. Do you want to backup to the default backup directory?", MsgBoxStyle.OkCancel | MsgBoxStyle.AbortRetryIgnore | MsgBoxStyle.Question, "Backup database");
				DateTime dt = DateAndTime.Now;
				switch (result)
				{
					case DialogResult.Cancel:
						return false;
					case DialogResult.Yes:
						//Backup database
						Cursor.Current = Cursors.WaitCursor;
						StringBuilder script = new StringBuilder();
						script.Append("declare @name sysname \r\n");
						script.Append("declare @ScriptName sysname\r\n");
						script.Append("set @name=db_name()\r\n");
						script.Append("set @ScriptName=@name + '" + dt.ToString("yyyyMMddHHmmss") + "'\r\n");
						script.Append("backup database @name to disk=@ScriptName\r\n");
						try
						{
							Cursor.Current = Cursors.WaitCursor;
							string response = MYOBAO.Core.UpgradeScript(LocalSettings.ConnectionStringKey, script.ToString(), _mPassword, _mTrusted);
							Cursor.Current = Cursors.Default;
							response = "Backup command completed with the following - \r\n" + response;
							response += "Continue to run the script?";
							result = (DialogResult)Interaction.MsgBox(response, MsgBoxStyle.YesNo | MsgBoxStyle.Question, "Confirm Script Execution");
							if (result == DialogResult.No)
							{
								return false;
							}
						}
						catch (Exception ex)
						{
							ProjectData.SetProjectError(ex);
							Exception e = ex;
							Cursor.Current = Cursors.Default;
							if (e.Message.IndexOf("Login failed for user") != -1)
							{
								Interaction.MsgBox("The admin password supplied isn't correct. Please check with your system administrator", MsgBoxStyle.Critical, "Logon failed");
								ProjectData.ClearProjectError();
								return false;
							}
							ProjectData.ClearProjectError();
							result = (DialogResult)Interaction.MsgBox("Backup command failed with the following - \r\n" + e.Message + "\r\nContinue to run the script?", MsgBoxStyle.YesNo | MsgBoxStyle.Question, "Confirm Script Execution");
							if (result == DialogResult.No)
							{
								return false;
							}
						}

						break;
				}

				// We need to run Pre47CentralUpgrade before CombinedDatabaseUpgrade.
				if (requiresCentralUpgrade && !RunPre47CentralUpgrade())
				{
					return false;
				}

				if (requiresCombinedDBUpgrade && !RunCombinedDatabaseUpgrade())
				{
					return false;
				}

				var orderedProductUpgradeInfo = GetOrderedProductUpgradeInfo(newUpgrades);

				foreach (var productUpgradeInfo in orderedProductUpgradeInfo)
				{
                    if (productUpgradeInfo.ProductName != "CENTRAL")
					{
						if (!RunUpgrade(productUpgradeInfo))
						{
							return false;
						}
					}
				}
			}

			return true;
		}

		/// <summary>
		/// Getting the Product Upgrade Info Ordered By its dependency products.
		/// </summary>
		private List<ProductUpgradeInfo> GetOrderedProductUpgradeInfo(PluginUpgrades newUpgrades)
		{
			List<ProductUpgradeInfo> productUpgradeInfoList = new List<ProductUpgradeInfo>();

			foreach (object productName in newUpgrades.Products.Keys)
			{
				string productNameStr = Conversions.ToString(productName);
				ProductUpgradeInfo newProduct = new ProductUpgradeInfo();
				newProduct.ProductName = productNameStr;
				newProduct.PlugInUpgradeList = (ArrayList)newUpgrades.Products[productNameStr];
				productUpgradeInfoList.Add(newProduct);
			}

			List<ProductUpgradeInfo> result = new List<ProductUpgradeInfo>();

			foreach (var updateInfo in productUpgradeInfoList)
			{
				AddProductUpgradeInfoToOrderedList(updateInfo, result, productUpgradeInfoList);
			}

			return result;
		}

		/// <summary>
		/// Adding the upgradeInfo to orderedList. If the upgradeInfo has depended product to be upgrade first, it will
		/// add the depended product into the orderedList first.
		/// </summary>
		private void AddProductUpgradeInfoToOrderedList(ProductUpgradeInfo productUpgradeInfo, List<ProductUpgradeInfo> orderedProductUpgradeList, List<ProductUpgradeInfo> allProductUpgradeList)
		{
			if (!orderedProductUpgradeList.Contains(productUpgradeInfo))
			{
				List<int> dependedProductIdList = productUpgradeInfo.GetDependedProductIdList(false);

				foreach (int productId in dependedProductIdList)
				{
					ProductUpgradeInfo productUpgradeInfo1 = FindProductUpgradeInfoByProductId(productId, allProductUpgradeList);
					if (productUpgradeInfo1 != null)
					{
						AddProductUpgradeInfoToOrderedList(productUpgradeInfo1, orderedProductUpgradeList, allProductUpgradeList);
					}
				}

				if (!orderedProductUpgradeList.Contains(productUpgradeInfo))
				{
					orderedProductUpgradeList.Add(productUpgradeInfo);
				}
			}
		}

		/// <summary>
		/// Finding the ProductUpgradeInfo for the productId
		/// </summary>
		private ProductUpgradeInfo FindProductUpgradeInfoByProductId(int productId, List<ProductUpgradeInfo> allUpgradeList)
		{
			ProductUpgradeInfo result = null;

			foreach (var upgradeInfo in allUpgradeList)
			{
				if (upgradeInfo.GetProductId() == productId)
				{
					result = upgradeInfo;
					break;
				}
			}

			return result;
		}

		private string GetCombinedDatabaseUpgraderExeFullPath()
		{
			return Path.Combine(RuntimeWrapper.ApplicationRootPath, "MYOB.AF.DatabaseUpgrader.exe");
		}

		/// <summary>
		///  Check if Combined Database Upgrader is existing or not.
		/// </summary>
		private bool CheckCombinedDatabaseUpgraderExist()
		{
			bool haveMissingUpgrader = false;

			string exeFullPath = GetCombinedDatabaseUpgraderExeFullPath();

			haveMissingUpgrader = File.Exists(exeFullPath);
			if (!haveMissingUpgrader)
			{
				string message = string.Format("Combined Database Upgrader ('{0}') is not exist. The Combined database upgrade will not be started.",
					exeFullPath);

				MessageBox.Show(message, LocalSettings.VPMRSForms.GetString("frmLogin.UpgradeVersionProblem.Caption"),
									MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}

			return haveMissingUpgrader;
		}

		/// <summary>
		/// Check if Combined Database Update is needed by comparing the Combined Database version with the Database Upgrader assembly version
		/// </summary>
		private bool CheckIfCombinedDatabaseUpgradeNeeded()
		{
			bool requireCombinedDBUpgrade = true;
			DAL dal = new DAL(LocalSettings.ConnectionStringKey);
			string connString = dal.ConnectionString;
			var dbInfoBL = new DatabaseInformationBusinessLogic(connString);
			if (dbInfoBL.IsCombinedDatabaseInstalled())
			{
				string dbVersionStr = dbInfoBL.GetCombinedDatabaseVersion();
				if (!string.IsNullOrEmpty(dbVersionStr))
				{
					Version dbVersion = new Version(dbVersionStr);
					Version upgraderVersion = Assembly.GetExecutingAssembly().GetName().Version;

					requireCombinedDBUpgrade = dbVersion < upgraderVersion;
				}
			}
			return requireCombinedDBUpgrade;
		}

		/// <summary>
		/// Run the Combined Database Upgrader.
		/// </summary>
		private bool RunCombinedDatabaseUpgrade()
		{
			bool result = false;

			string databaseName = string.Empty;
			string serverName = string.Empty;

			try
			{
				DataSet dsSysInfo = MYOBAO.Core.GetSys_Info(LocalSettings.ConnectionStringKey);
				DataRow oRow = dsSysInfo.Tables[0].Rows[0];
				databaseName = oRow["DatabaseName"].ToString();
				serverName = oRow["ServerName"].ToString();
				oRow = null;
			}
			catch (Exception f)
			{
				ProjectData.SetProjectError(f);
				Exception ex = f;
				databaseName = string.Empty;
				serverName = string.Empty;
				ProjectData.ClearProjectError();
			}

			try
			{
				ProcessStartInfo startInfo = new ProcessStartInfo();

				string timeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");
				string logFileName = "Combined_Database_Upgrade_" + timeStamp + ".log";

				string upgradeLogFolder = FileSysUtility.Combine(new string[] {
					Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
					"MYOB", "AEAO", "PluginUpgradeLogs" });

				if (!Directory.Exists(upgradeLogFolder) & !TryCreateDirectory(upgradeLogFolder))
				{
					upgradeLogFolder = FileSysUtility.Combine(new string[] {
						Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
						"MYOB", "AEAO", "PluginUpgradeLogs" });
					Directory.CreateDirectory(upgradeLogFolder);
				}

				startInfo.FileName = GetCombinedDatabaseUpgraderExeFullPath();

				startInfo.Arguments = string.Format(" -F -S\"{0}\" -D\"{1}\" -U\"sa\" -P\"{2}\" -L\"{3}\"",
					serverName, databaseName, _mPassword, logFileName);

				if (_mTrusted) startInfo.Arguments += " -A";

				startInfo.WorkingDirectory = upgradeLogFolder;
				startInfo.UseShellExecute = false;

				Process p = Process.Start(startInfo);

				p.WaitForExit();

				if (p.ExitCode == 0)
				{
					result = true;
				}
				else
				{
					result = false;

					string msg = string.Format("PluginUpgrades.RunCombinedDatabaseUpgrade : Fail to run Combined Database upgrade. Please open the log file '{0}' for the database upgrade error.", logFileName);

					Logger.Instance.Error(msg);
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception ex1 = ex;

				Logger.Instance.Error("PluginUpgrades.RunCombinedDatabaseUpgrade ", ex1);

				MessageBox.Show(LocalSettings.VPMRSErrors.GetString("AppPathLaunchFailure"), LocalSettings.VPMRSErrors.GetString("AppLaunchError"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

				ProjectData.ClearProjectError();
			}
			return result;
		}

		/// <summary>
		/// Call AfDBUpgrade.exe. This will run the database upgrade for the central product.
		/// </summary>
		private bool RunPre47CentralUpgrade()
		{
			bool result = false;

			string databaseName = string.Empty;
			string serverName = string.Empty;

			try
			{
				DataSet dsSysInfo = MYOBAO.Core.GetSys_Info(LocalSettings.ConnectionStringKey);
				DataRow oRow = dsSysInfo.Tables[0].Rows[0];
				databaseName = oRow["DatabaseName"].ToString();
				serverName = oRow["ServerName"].ToString();
				oRow = null;
			}
			catch (Exception f)
			{
				ProjectData.SetProjectError(f);
				Exception ex = f;
				databaseName = string.Empty;
				serverName = string.Empty;
				ProjectData.ClearProjectError();
			}

			try
			{
				string windowsAccount = "-";

				ProcessStartInfo startInfo = new ProcessStartInfo();

				//ED 2.1 EXE requires to be passed + to use current Windows identity to call Stored Procedure
				if (_mTrusted)
				{
					windowsAccount = "+";
				}

				string timeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");
				string logFileName = "AfDBUpgrade_" + timeStamp + ".log";

				string upgradeLogFolder = FileSysUtility.Combine(new string[] {
					Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
					"MYOB", "AEAO", "PluginUpgradeLogs" });

				if (!Directory.Exists(upgradeLogFolder) & !TryCreateDirectory(upgradeLogFolder))
				{
					upgradeLogFolder = FileSysUtility.Combine(new string[] {
						Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
						"MYOB", "AEAO", "PluginUpgradeLogs" });
					Directory.CreateDirectory(upgradeLogFolder);
				}

				startInfo.FileName = Path.Combine(RuntimeWrapper.ApplicationRootPath, "AfDBUpgrade.exe");
				startInfo.Arguments = string.Format(" /s \"{0}\" /d \"{1}\" /e{2} /u sa /p \"{3}\" /o {4}", serverName, databaseName, windowsAccount, _mPassword, logFileName);
				startInfo.WorkingDirectory = upgradeLogFolder;
				startInfo.UseShellExecute = false;

				Process p = Process.Start(startInfo);

				p.WaitForExit();

				if (p.ExitCode == 0)
				{
					result = true;
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception ex1 = ex;

				Logger.Instance.Error("PluginUpgrades.RunPre47CentralUpgrade ", ex1);

				MessageBox.Show(LocalSettings.VPMRSErrors.GetString("AppPathLaunchFailure"), LocalSettings.VPMRSErrors.GetString("AppLaunchError"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

				ProjectData.ClearProjectError();
			}



			return result;
		}

		private bool RunUpgrade(ProductUpgradeInfo productUpgradeInfo)
		{
			string productNameStr = productUpgradeInfo.ProductName;

			foreach (PluginUpgrade upgrade in productUpgradeInfo.PlugInUpgradeList)
			{
				string target;
				if (upgrade.Upgrade.CurrentVersion != null)
				{
					target = Conversions.ToString(upgrade.Upgrade.CurrentVersion.Major) + "." +
							 Conversions.ToString(upgrade.Upgrade.CurrentVersion.Minor) + "." +
							 Conversions.ToString(upgrade.Upgrade.CurrentVersion.Build) + "." +
							 Conversions.ToString(upgrade.Upgrade.CurrentVersion.Revision);
				}
				else
				{
					var fileVersion = FileVersionInfo.GetVersionInfo(((object)upgrade.Upgrade).GetType().Assembly.Location);
					target = Conversions.ToString(fileVersion.FileMajorPart) + "." +
							 Conversions.ToString(fileVersion.FileMinorPart) + "." +
							 Conversions.ToString(fileVersion.FileBuildPart) + "." +
							 Conversions.ToString(fileVersion.FilePrivatePart);
				}

				object[] customAttributes = ((object)upgrade.Upgrade).GetType().Assembly.GetCustomAttributes(typeof(AssemblyProductAttribute), false);
				AssemblyProductAttribute assemblyProductAttribute = (AssemblyProductAttribute)customAttributes[0];

				string productName = assemblyProductAttribute.Product;
				Interaction.MsgBox("Upgrading " + productName + " to version " + target, MsgBoxStyle.Information, "MYOB");

				upgrade.Upgrade.AdminPassword = _mPassword;
				upgrade.Upgrade.UseTrustedConnection = _mTrusted;
				upgrade.Upgrade.RunScript(UpgradeScript, UpdateScriptHistory);


				if (upgrade.Upgrade.Cancelled)
				{
					return false;
				}

				Interaction.MsgBox(productName + " successfully upgraded to version " + target, MsgBoxStyle.Information, "MYOB");

				try
				{
					int requestedProductID = MYOBAO.Core.GetProductId(LocalSettings.ConnectionStringKey, productNameStr);

					Version currentVersion = upgrade.Upgrade.CurrentVersion;
					int requestedProductRevisionMajor;
					int requestedProductRevisionMinor;
					int requestedProductRevisionBuild;
					int requestedProductRevisionRevision;
					if (currentVersion == null)
					{
						var fileVersion = FileVersionInfo.GetVersionInfo(((object)upgrade.Upgrade).GetType().Assembly.Location);
						requestedProductRevisionMajor = fileVersion.FileMajorPart;
						requestedProductRevisionMinor = fileVersion.FileMinorPart;
						requestedProductRevisionBuild = fileVersion.FileBuildPart;
						requestedProductRevisionRevision = fileVersion.FilePrivatePart;
					}
					else
					{
						requestedProductRevisionMajor = currentVersion.Major;
						requestedProductRevisionMinor = currentVersion.Minor;
						requestedProductRevisionBuild = currentVersion.Build;
						requestedProductRevisionRevision = currentVersion.Revision;
					}

					MYOBAO.Core.UpdateVersion(LocalSettings.ConnectionStringKey, requestedProductID, requestedProductRevisionMajor, requestedProductRevisionMinor, requestedProductRevisionBuild,
						requestedProductRevisionRevision, upgrade.Upgrade.Comments);
				}
				catch (Exception ex)
				{
					ProjectData.SetProjectError(ex);
					Exception err = ex;
					ProjectData.ClearProjectError();
				}
			}

			return true;
		}

		private string UpgradeScript(object sender, RunScriptEventArgs e)
		{
			string response;

			string script = e.Script;

			response = MYOBAO.Core.UpgradeScript(LocalSettings.ConnectionStringKey, script, e.AdminPassword, _mTrusted);

			return response;
		}

		private void UpdateScriptHistory(object sender, ScriptHistoryEventArgs e)
		{
			DateTime startDate = e.StartDate;
			DateTime endDate = e.EndDate;
			string fileName = e.FileName;
			string result = e.Message;

			MYOBAO.Core.WriteScriptHistory(LocalSettings.ConnectionStringKey, LocalSettings.EmployeeID, startDate, endDate, fileName, result);
		}

		private static bool TryCreateDirectory(string folderPath)
		{
			try
			{
				var dirInfo = Directory.CreateDirectory(folderPath);
				return (dirInfo != null);
			}
			catch (UnauthorizedAccessException ex)
			{
				ProjectData.SetProjectError(ex);
				UnauthorizedAccessException ex1 = ex;
				ProjectData.ClearProjectError();
				return false;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception ex1 = ex;
				ProjectData.ClearProjectError();
				return false;
			}
		}
	}
}
