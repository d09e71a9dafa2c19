using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Linq;
using Janus.Windows.UI.CommandBars;
using MYOB.AF.BusinessLogic.AutoUpdate;
using MYOB.AF.BusinessLogic.Maintenance;
using MYOB.AF.Core.BusinessLogic.Configuration;
using MYOB.AF.Core.BusinessLogic.WindowsUser;
using MYOB.AF.Core.UI.Maintenance;
using MYOB.AF.Core.UXControls;
using MYOB.AF.DataObjects.AutoUpdate;
using MYOB.AF.UI.Maintenance;
using MYOB.Central.Common;
using MYOB.Central.Common.AppServices;
using MYOB.Central.Common.Enums;
using MYOB.CSS;
using MYOB.CSSInterface;
using Janus.Windows.UI.Tab;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace Renladex.VPM.Client.ClientFrameWork
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		private ComponentFactory.Krypton.Toolkit.KryptonContextMenu CreateDropDownMenuForPlusgInToolBarItem(MYOB.CSSInterface.MainToolBarItem currentToolBarItem)
		{
			var ContextMenu = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
			var root = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems() {ImageColumn = false};

			ContextMenu.StateCommon.ItemImageColumn.Back.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
			ContextMenu.StateCommon.ItemImageColumn.Border.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;

			foreach (MYOB.CSSInterface.CSSMenuItem menu in currentToolBarItem.ToolBarItemMenus)
			{
				if (menu.Type == MYOB.CSSInterface.CSSMenuItem.MenuItemType.Separator)
				{
					root.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] { new ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator() });
				}
				else
				{
					ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem dropdownMenu = null;
					if (menu.Count > 0)
					{
						dropdownMenu = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem(menu.Caption) { SplitSubMenu = true };
					}
					else
					{
						dropdownMenu = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem(menu.Caption, OnPlugInDropdownMenuItemClicked) { Tag = new DropDownMenuItemKeyInfo(currentToolBarItem, menu.Key) };
					}

					BuildChildDropdownMenuForPlugIn(currentToolBarItem, menu, dropdownMenu);
					root.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] { dropdownMenu });
				}
			}

			ContextMenu.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] { root });

			MYOB.CSS.DropdownButton.SetupDropdownMenuStyle(ContextMenu);

			return ContextMenu;
		}

		private void BuildChildDropdownMenuForPlugIn(MYOB.CSSInterface.MainToolBarItem currentToolBarItem, MYOB.CSSInterface.CSSMenuItem parentMenuItem, ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem parentDropdownMenuItem)
		{
			if (parentMenuItem.Count == 0)
			{
				return;
			}

			var root = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems() {ImageColumn = false};

			foreach (MYOB.CSSInterface.CSSMenuItem childMenu in parentMenuItem)
			{
				ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem dropdownMenu = null;
				if (childMenu.Count > 0)
				{
					dropdownMenu = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem(childMenu.Caption) { SplitSubMenu = true };
				}
				else
				{
					dropdownMenu = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem(childMenu.Caption, OnPlugInDropdownMenuItemClicked) { Tag = new DropDownMenuItemKeyInfo(currentToolBarItem, childMenu.Key) };
				}

				BuildChildDropdownMenuForPlugIn(currentToolBarItem, childMenu, dropdownMenu);
				root.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] { dropdownMenu });
			}

			parentDropdownMenuItem.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] { root });
		}

		private void RemoveLocalMenuHandlers(MYOB.CSSInterface.CSSLocalMenu menu, Janus.Windows.UI.CommandBars.UICommand command)
		{
			foreach (MYOB.CSSInterface.CSSLocalMenu subMenu in menu)
			{
				if (command.Commands.Contains(subMenu.Key))
				{
					Janus.Windows.UI.CommandBars.UICommand subMenuCommand = command.Commands[subMenu.Key];
					//remove reference back to this command
					((MYOB.CSSInterface.CSSLocalMenu)subMenuCommand.Tag).CallBack = null;

					//remove reference to parent command of subcommand for the plugin implementation
					subMenuCommand.Tag = null;

					subMenuCommand.Click -= OnMnuLocalFormMenuClicked;
					RemoveLocalMenuHandlers(subMenu, subMenuCommand);

					if (subMenuCommand.Commands.Count == 0)
					{
						command.Commands.Remove(subMenuCommand);
					}
				}
			}
		}

		private bool _exiting; // the Application.Exit below raises Closing again (Mono has no re-entry guard): ask once
		private void frmMain_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (_exiting) return;
			string i_prodname = UIHelperClasses.LocalSettings.ProductName;
			MsgBoxResult result = Interaction.MsgBox("Are you sure you want to exit?", MsgBoxStyle.OkCancel | MsgBoxStyle.Question | MsgBoxStyle.DefaultButton2, i_prodname);

			if (result == MsgBoxResult.Cancel)
			{
				e.Cancel = true;
				return;
			}
			try
			{
				//we need to ask each form whether we can exit
				CloseAllTabs(e);

				//check again if any form cant exit
				if (e.Cancel)
				{
					return;
				}
				UIHelperClasses.SpellCheckDict.SaveUserDict();
			}
			catch (UIHelperClasses.Exceptions.AbortExit e1)
			{
				e.Cancel = true;
				return;
			}
			catch (Exception ex)
			{
				Microsoft.VisualBasic.Interaction.MsgBox("Failed to close all open windows, " + i_prodname + " will continue to exit", MsgBoxStyle.OkOnly, null);
			}
			_exiting = true;
			System.Windows.Forms.Application.Exit();

		}

		private void frmMain_Activated(object sender, System.EventArgs e)
		{
			try
			{
				if (Microsoft.VisualBasic.Information.IsNothing(this.ActiveControl) && tabMain.TabPages.Count > 0 && _ColSideBarGroups.Count > 0 && _ColSideBarGroups[tabMain.TabPages[0].Index].Form.GetType() == typeof(MYOB.CSS.frmLogin))
				{
					MYOB.CSS.frmLogin frmLogin = _ColSideBarGroups[tabMain.TabPages[0].Index].Form as MYOB.CSS.frmLogin;
					((System.Windows.Forms.Control)frmLogin).Select();
				}
			}
			catch (Exception ex)
			{
			}
		}

		private void RegisterFormInfo(int key, System.Windows.Forms.Form form)
		{
			string helpName = UIHelperClasses.HelpFunctions.GetDirectHelpName(form);

			if (!String.IsNullOrEmpty(helpName))
			{
				m_FormInfos.Add(key, helpName);
			}
		}
		private void frmMain_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.F1)
			{
				AppServices.Logger.Instance.Debug("frmMain_KeyDown - F1 catched");
				if (tabMain.SelectedTab != null)
				{
					int key = Conversions.ToInteger(tabMain.SelectedTab.Tag);
					string helpName = string.Empty;
					if (m_FormInfos.TryGetValue(key, out helpName))
					{
						e.Handled = UIHelperClasses.HelpFunctions.ShowHelp(helpName);
					}
				}
				if (!e.Handled)
				{
					UIHelperClasses.HelpFunctions.ShowHelpWindowForTag(null);
					e.Handled = true;
				}
			}
			else if (e.KeyCode == System.Windows.Forms.Keys.F5)
			{
				if (SideBar.RefreshButton.Enabled)
				{
					SideBar.RefreshButton.InvokeOnClick();
				}
			}
			else if (e.KeyCode == System.Windows.Forms.Keys.P && e.Modifiers == System.Windows.Forms.Keys.Control)
			{
				if (SideBar.PrintButton.Enabled)
				{
					SideBar.PrintButton.InvokeOnClick();
				}
			}
		}


		#region "Events"
		public delegate void ContactFieldChangedEventHandler(bool isContactChecked);
		public enum eSideBarButton
		{
			LogOut = 1,
			LastElement = 2
		}

		private void frmMain_Resize(object sender, System.EventArgs e)
		{
			switch (WindowState)
			{
				case (System.Windows.Forms.FormWindowState.Minimized):
					CSSFormEventHandler.Instance.FrameWorkEvent("MYOB.VPM.Assignment.frmAssignmentEmployeePlanner", "MainFormMinimized", null);
					break;
				case (System.Windows.Forms.FormWindowState.Maximized):
					CSSFormEventHandler.Instance.FrameWorkEvent("MYOB.VPM.Assignment.frmAssignmentEmployeePlanner", "MainFormMaximized", null);
					break;
			}
		}

		private void mnuMain_CommandPopup(object sender, CommandEventArgs e)
		{
			if (string.CompareOrdinal(e.Command.Key, "mnuFile") == 0) //mnufile
			{
				UpdateRecentActivity();
			}
		}
		#endregion

		#region "Functions"
		public void SetTitleText()
		{
			string i_username = UIHelperClasses.LocalSettings.VPMRSForms.GetString("frmMain.User.Caption");

			string currenttitle = this.Text;
			if (UIHelperClasses.LocalSettings.DatabaseName.Trim().Length > 0 && UIHelperClasses.LocalSettings.ServerName.Trim().Length > 0)
			{
				string i_using = UIHelperClasses.LocalSettings.VPMRSForms.GetString("frmMain.UsingDatabase.Caption");
				string i_on = UIHelperClasses.LocalSettings.VPMRSForms.GetString("frmMain.on.Caption");
				Text = string.Format("{0} - {1} {2} {3} {4} {5} {6}", currenttitle, i_username, UIHelperClasses.LocalSettings.UserDisplayName, i_using, UIHelperClasses.LocalSettings.DatabaseName, i_on, UIHelperClasses.LocalSettings.ServerName);
			}
			else
			{
				Text = string.Format("{0} - {1} {2}", currenttitle, i_username, UIHelperClasses.LocalSettings.UserDisplayName);
			}
		}

		public void OpenLoginDefaultView()
		{
			var defaultSharedLandingPageSetting = new HomePage.HomepagesDisplayOptions();
			defaultSharedLandingPageSetting.LoadData();

			_homeDefaultType = defaultSharedLandingPageSetting.DefaultHomepageViewType;
			if (_homeDefaultType == eHomeType.MyHomes)
			{
				_homeDefaultView = defaultSharedLandingPageSetting.DefaultMyHomepageViewId;
			}
			else
			{
				_homeDefaultView = (int)defaultSharedLandingPageSetting.DefaultAEHomepageType;
			}

			string homepageDisplayName = "";
			if (defaultSharedLandingPageSetting.DefaultView != eDefaultView.NoDefaultV3_ClassicView)
			{
				homepageDisplayName = HomePage.HomepagesDisplayOptions.GetDefaultViewDisplayName(defaultSharedLandingPageSetting.DefaultView);
			}
			else
			{
				if (_homeDefaultType == eHomeType.MyHomes)
				{
					homepageDisplayName = "";
				}
				else
				{
					switch (defaultSharedLandingPageSetting.DefaultAEHomepageType)
					{
						case HomePage.HomePageEnums.AEHomeViews.MyTasks:
						case HomePage.HomePageEnums.AEHomeViews.MyTasksHistory:
							homepageDisplayName = UIHelperClasses.LocalSettings.VPMRSForms.GetString("Global.ToDo");
							break;
						case HomePage.HomePageEnums.AEHomeViews.JobManagerAllJobs:
							homepageDisplayName = UIHelperClasses.LocalSettings.VPMRSForms.GetString("AEHomePageType.JobManager_AllJobs");
							break;
						case HomePage.HomePageEnums.AEHomeViews.JobManagerMyJobs:
							homepageDisplayName = UIHelperClasses.LocalSettings.VPMRSForms.GetString("AEHomePageType.JobManager_MyJobs");
							break;
						case HomePage.HomePageEnums.AEHomeViews.PracticeManagerKpi:
							homepageDisplayName = UIHelperClasses.LocalSettings.VPMRSForms.GetString("AEHomePageType.PracticeManager_KPI");
							break;
						case HomePage.HomePageEnums.AEHomeViews.PracticeManagerPartnerManager:
							homepageDisplayName = UIHelperClasses.LocalSettings.VPMRSForms.GetString("AEHomePageType.PracticeManager_Partner_Manager");
							break;
						case HomePage.HomePageEnums.AEHomeViews.MyPersonalTasks:
							homepageDisplayName = UIHelperClasses.LocalSettings.VPMRSForms.GetString("AEHomePageType.PracticeManager_Personal");
							break;
						case HomePage.HomePageEnums.AEHomeViews.Addon_Standard_Home_1_SummaryHome:
							homepageDisplayName = HomePage.HomepagesDisplayOptions.GetAddonStdHomepageDisplayName(HomePage.HomePageEnums.AEHomeViews.Addon_Standard_Home_1_SummaryHome);
							break;
						case HomePage.HomePageEnums.AEHomeViews.Addon_Standard_Home_2_MyInformationView:
							homepageDisplayName = HomePage.HomepagesDisplayOptions.GetAddonStdHomepageDisplayName(HomePage.HomePageEnums.AEHomeViews.Addon_Standard_Home_2_MyInformationView);
							break;
						case HomePage.HomePageEnums.AEHomeViews.Addon_Standard_Home_3_InformationView:
							homepageDisplayName = HomePage.HomepagesDisplayOptions.GetAddonStdHomepageDisplayName(HomePage.HomePageEnums.AEHomeViews.Addon_Standard_Home_3_InformationView);
							break;
						case HomePage.HomePageEnums.AEHomeViews.Addon_Standard_Home_4_ActionView:
							homepageDisplayName = HomePage.HomepagesDisplayOptions.GetAddonStdHomepageDisplayName(HomePage.HomePageEnums.AEHomeViews.Addon_Standard_Home_4_ActionView);
							break;
					}
				}
			}

			if (!string.IsNullOrEmpty(homepageDisplayName))
			{
				OpenStandardToolbarItem(homepageDisplayName);
			}
			else
			{
				var homePageForm = new UIHelperClasses.FormFactory.HomePage.MyHome(true, _homeDefaultView);
				homePageForm.Register(0, false);
			}
		}
		private void ResetHost()
		{
			UIHelperClasses.LocalSettings.Host = new Host();
			CssContext.Instance.Host = UIHelperClasses.LocalSettings.Host;
			((Host)(UIHelperClasses.LocalSettings.Host)).MainForm = this;
		}
		private bool CheckDocumentStartupPath()
		{
			bool isSaved = true;
			if (!(UIHelperClasses.LocalSettings.IsAOMode))
			{
				string documentCreationStartUpPath = Conversions.ToString(((System.Collections.Hashtable)UIHelperClasses.LocalSettings.ConfigurationTable)["DocumentCreationStartUpPath"]);
				string documentTabViewMode = Conversions.ToString(((System.Collections.Hashtable)UIHelperClasses.LocalSettings.ConfigurationTable)["DocumentTabViewMode"]);

				if (string.IsNullOrEmpty(documentCreationStartUpPath) & string.CompareOrdinal(documentTabViewMode, "DirectoryView") == 0 && !UIHelperClasses.LocalSettings.IsDmAvailable())
				{
					var changeDocumentStartupPathForm = new MYOB.Central.Document.ChangeDocumentStartupPathForm();
					isSaved = changeDocumentStartupPathForm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK;
				}
			}

			return isSaved;
		}
		private void SetClientDefaultDocumentFolderPathsForAo()
		{
			if (UIHelperClasses.LocalSettings.IsAOMode)
			{
				try
				{
					bool defaultDocumentFolderAlreadySet = false;

					if (((System.Collections.Hashtable)UIHelperClasses.LocalSettings.ConfigurationTable).Contains("AODefaultClientDocumentPathSet"))
					{
						defaultDocumentFolderAlreadySet = (string.CompareOrdinal(((System.Collections.Hashtable)UIHelperClasses.LocalSettings.ConfigurationTable)["AODefaultClientDocumentPathSet"].ToString(), "1") == 0);
					}

					if (!defaultDocumentFolderAlreadySet)
					{
						var documentViewConversionHelper = new MYOB.Central.Document.DocumentViewConversionHelper();
						documentViewConversionHelper.SetAOClientDefaultDocumentFolderForDirectoryView(this);

						var configurationBusinessLogic = new ConfigurationBusinessLogic(UIHelperClasses.LocalSettings.CurrentConnectionString);
						configurationBusinessLogic.UpdateConfigurationValue("AODefaultClientDocumentPathSet", "1", true);
					}
				}
				catch (System.Exception error)
				{
					MessageService.ShowError(error);
				}
			}
		}
		#endregion


		#region "SideBar"

		private void expMain_ItemClick(object sender, Janus.Windows.ExplorerBar.ItemEventArgs e)
		{
			StartFormUpdate();

			if (e.Item.Group.Tag is System.EventHandler)
			{
				((System.EventHandler)e.Item.Group.Tag)(sender, e);
			}

			var itemTag = (MYOB.CSSInterface.SideBarItem)e.Item.Tag;

			var args = new MYOB.CSSInterface.SideBarEventArgs(e.Item.Key, e.Item.Text, e);

			try
			{
				if (itemTag != null)
				{
					itemTag.CallBack(sender, args);
				}
			}
			catch (System.Reflection.TargetInvocationException tiex)
			{
				MessageService.ShowError(tiex);
			}
			catch (System.Exception ex)
			{
				MessageService.ShowError(ex);
			}

			EndFormUpdate();
		}

		private void expMain_GroupExpanded(object sender, Janus.Windows.ExplorerBar.GroupEventArgs e)
		{
			if (!_InitialiseGroups)
			{
				StartFormUpdate();
				UIHelperClasses.UIHelperClass.SaveGroupExpand(e.Group.Key, true);
				EndFormUpdate();
			}
		}

		private void expMain_GroupCollapsed(object sender, Janus.Windows.ExplorerBar.GroupEventArgs e)
		{
			if (!_InitialiseGroups)
			{
				StartFormUpdate();

				UIHelperClasses.UIHelperClass.SaveGroupExpand(e.Group.Key, false);

				EndFormUpdate();
			}
		}

		private void ClearSideBar()
		{
			mainSideBar.Clear();
		}

		private void TopTaskBar_ItemClick(object sender, Janus.Windows.ButtonBar.ItemEventArgs e)
		{
			StartFormUpdate();

			var itemTag = (MYOB.CSSInterface.SideBarItem)mainSideBar.TopButtonBarItem(e.Item.Key).Tag;
			var args = new MYOB.CSSInterface.SideBarEventArgs(e.Item.Key, e.Item.Text, e);

			try
			{
				itemTag.CallBack(sender, args);
			}
			catch (System.Reflection.TargetInvocationException tiex)
			{
				MessageService.ShowError(tiex);
			}
			catch (System.Exception ex)
			{
				MessageService.ShowError(ex);
			}

			EndFormUpdate();
		}


		#endregion

		public void ProcessCommandLineParameters(ref ReadOnlyCollection<string> arguments)
		{
			if (MainApplication.ProcessParametersOnNextLogin)
			{
				if (arguments.Count > 0)
				{
					MainApplication.ProcessParameters(arguments, false);
				}

				MainApplication.ProcessParametersOnNextLogin = false;
			}
		}

    private void frmMain_Shown(object sender, EventArgs e)
    {
      if (UIHelperClasses.LocalSettings.SuperUser && UIHelperClasses.LocalSettings.Host.LoginWithMyMyob)
      {
        var logic = new ActivateMyDotByAdminService();

        if (!logic.LoginWithMyMyobActivated)
        {
          System.Windows.Forms.DialogResult result = ActivateMyDotByAdminForm.DisplayAsDialog(this);
          if (result == System.Windows.Forms.DialogResult.Abort)
          {
            FrameWork.ExitApp();
          }
        }
      }

      this.ShowLauncherVersionWarningIfApplicable();
    }

    private void ShowLauncherVersionWarningIfApplicable()
    {
      var logic = new AutoUpdateBusinessLogic();

      if (!logic.IsLauncherVersionOk)
      {
        ServerSetting serverSetting = logic.ServerSetting;
        string autoUpdateServerPath = string.Empty;
        if (serverSetting != null)
        {
          autoUpdateServerPath = serverSetting.InstallFileLocation;
        }

        string productName = UIHelperClasses.LocalSettings.ProductName;
        string errorMessage = MYOB.AF.BusinessLogic.Resources.Launcher_ManualUpdateRequired;
        string message = string.Format(errorMessage, productName, autoUpdateServerPath);

        MessageService.ShowWarning(message, productName);
      }
    }

	}
}
