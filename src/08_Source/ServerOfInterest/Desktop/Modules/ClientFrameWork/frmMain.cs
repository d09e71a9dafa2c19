namespace Renladex.VPM.Client.ClientFrameWork
{
	using System;
	using System.Globalization;
	using System.Windows.Forms;
	using Janus.Windows.ExplorerBar;
	using Janus.Windows.UI.CommandBars;
	using Janus.Windows.UI.Tab;
	using MYOB.CSS;
	using MYOB.CSSInterface;
	using Renladex.VPM.Client.UIHelperClasses;
	using Renladex.VPM.Client.UIHelperClasses.FormFactory.ClientFrameWork;
	using Renladex.VPM.Client.UIHelperClasses.FormFactory.Reports;
	using ComponentFactory.Krypton.Toolkit;
	using MYOB.Central.Common.AppServices;
	using MYOB.Central.WS;
	using System.Data;

	// **   Command Bar Commands     **
	//
	//      myFile...
	//              mnuExit
	//
	//                      mnuNew
	//                              mnuNewClient
	//                              mnuNewContact
	//      myWindow...
	//              mnuCloseAll
	//
	//
	// **-----------------------------**
	public partial class frmMain : System.Windows.Forms.Form
	{
		#region " Menu Event Handlers "

		private void OnMyAcademyClicked()
		{
			bool isNz = RegionInfo.CurrentRegion.ThreeLetterISORegionName.ToUpper() == "NZL";
			string myAcademyUrl;

			if (LocalSettings.IsAOMode)
			{
				if (isNz) // AO - NZ
				{
					myAcademyUrl = AppSettingsWrapper.Get("MyAcademyUrlAONZ", "https://learning.example/accountants-office/nz");
				}
				else // AO - AU
				{
					myAcademyUrl = AppSettingsWrapper.Get("MyAcademyUrlAOAU", "https://learning.example/accountants-office/au");
				}
			}
			else
			{
				if (isNz) // AE - NZ
				{
					myAcademyUrl = AppSettingsWrapper.Get("MyAcademyUrlAENZ", "https://learning.example/accountants-enterprise/nz");
				}
				else // AE - AU
				{
					myAcademyUrl = AppSettingsWrapper.Get("MyAcademyUrlAEAU", "https://learning.example/accountants-enterprise/au");
				}
			}

			System.Diagnostics.Process.Start(myAcademyUrl);
		}

		protected void OnMnuReportFavouritesClicked(object Sender, EventArgs e)
		{
			Renladex.VPM.Client.UIHelperClasses.FormFactory.Reports.ReportFavourites objForm = new Renladex.VPM.Client.UIHelperClasses.FormFactory.Reports.ReportFavourites();
			objForm.Register(0, false);
		}

		protected void OnOpenReportTemplatesClicked(object Sender, System.EventArgs e)
		{
			LocalSettings.Host.OpenReportTemplates();
		}

		protected void OnMnuReportImportExportClicked(object Sender, EventArgs e)
		{
			if (!Renladex.VPM.Client.UIHelperClasses.Security.SecForm(Renladex.VPM.Client.UIHelperClasses.TaskPermissionConstants.CanExportImportReports) & !(LocalSettings.EmployeeID == 7))
			{
				Microsoft.VisualBasic.Interaction.MsgBox(LocalSettings.VPMRSErrors.GetString("frmReportImpExp.PermissionsDenied"), Microsoft.VisualBasic.MsgBoxStyle.Exclamation, LocalSettings.VPMRSErrors.GetString("Security.PermissionDenied.Message"));
			}
			else
			{
				Renladex.VPM.Client.UIHelperClasses.FormFactory.Reports.ReportImpExp objForm = new Renladex.VPM.Client.UIHelperClasses.FormFactory.Reports.ReportImpExp();
				objForm.Register(0, false);
			}
		}

		private void CreateDropdownMenuItemForContactReports(ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems contactReportsDropdownItems)
		{
			int firstParentId;
			int secondParentId;

			var reportingAreaDataSet = MYOB.Central.WS.WebServices.Report.GetReportingAreas(LocalSettings.ConnectionStringKey, LocalSettings.EmployeeID);

			string m_LocalAreas = " and ProductId = 1";
			string m_LocalReports = " and Description in ('Client Contact Details','Client Details','Client List','Contact Details','Contacts and Clients')";

			firstParentId = 1;
			DataRow[] drs_1 = reportingAreaDataSet.Tables[0].Select("ParentId = " + firstParentId.ToString() + m_LocalAreas + m_LocalReports);
			foreach (DataRow dr in drs_1)
			{
				KryptonContextMenuItem menuItem_1 = new KryptonContextMenuItem();
				menuItem_1 = new KryptonContextMenuItem(System.Convert.ToString(dr["Description"]), this.OnContactReportDropdownMenuItemClicked)
				{
					Tag = System.Convert.ToInt32(dr["ReportId"])
				};
				contactReportsDropdownItems.Items.AddRange(new[] { menuItem_1 });
			}

			secondParentId = 6;
			DataRow[] drs_2 = reportingAreaDataSet.Tables[0].Select("ParentId = " + secondParentId.ToString() + m_LocalAreas + m_LocalReports);
			foreach (DataRow dr in drs_2)
			{
				KryptonContextMenuItem menuItem_2 = new KryptonContextMenuItem();
				menuItem_2 = new KryptonContextMenuItem(System.Convert.ToString(dr["Description"]), this.OnContactReportDropdownMenuItemClicked)
				{
					Tag = System.Convert.ToInt32(dr["ReportId"])
				};
				contactReportsDropdownItems.Items.AddRange(new[] { menuItem_2 });
			}
		}

		private void OnContactReportDropdownMenuItemClicked(object sender, EventArgs e)
		{
			KryptonContextMenuItem menuItem = (KryptonContextMenuItem)sender;

			int reportId = System.Convert.ToInt32(menuItem.Tag);

			LocalSettings.Host.OpenReportTemplates(reportId);
		}

		protected void OnToolBarButtonClicked(object sender, EventArgs e)
		{
			StartFormUpdate();
			// Get the Button that was clicked
			DropdownButton tagButton = (DropdownButton)sender;
			if (!OpenStandardToolbarItem(tagButton.TagString))
			{
				// Get the child form that needs to be displayed
				if (LocalSettings.HomePageApplets["MYOB.CSSInterface.ICSSDisplayMainArea"].Contains(tagButton.Name))
				{
					var childForm = (MYOB.CSSInterface.FrameworkForm)tagButton.Tag;
					if (childForm is IMetaFormFactory)
					{
						childForm = ((IMetaFormFactory)childForm).GetMetaFrom();
					}

					if (childForm != null)
					{
						// Display the requested form
						LocalSettings.Host.Register(childForm);
					}
				}
			}
			EndFormUpdate();
		}

		protected void OnOpenDropdownMenuItemClicked(object Sender, EventArgs e)
		{
			// Get the selected menu item
			KryptonContextMenuItem menuItem = (KryptonContextMenuItem)Sender;

			// Get the selected frame work form and re-open it
			OpenStandardToolbarItem(Convert.ToString(menuItem.Tag));
		}

		private void CreateMainLastMenus()
		{
			/* View Menu */
			UICommand NewMenu = new UICommand("mnuViewSeparator");
			NewMenu.Text = "";
			NewMenu.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
			mnuMain.Commands["mnuView"].Commands.Add(NewMenu);

			// View | DisplayOptions
			NewMenu = new UICommand("mnuDisplayOptionsItems");
			NewMenu.Text = "Display Options...";
			mnuMain.Commands["mnuView"].Commands.Add(NewMenu);
			NewMenu.Commands.Clear();
			mnuMain.Commands["mnuView"].Commands["mnuDisplayOptionsItems"].Click += OnMnuDisplayOptionsItemsClicked;
		}

		private void RemoveCoreMenuHandlers()
		{
			if (mnuMain.Commands.Contains("mnuFile") && mnuMain.Commands["mnuFile"].Commands.Contains("mnuNew"))
			{
				if (mnuMain.Commands["mnuFile"].Commands["mnuNew"].Commands.Contains("mnuNewClient"))
				{
					mnuMain.Commands["mnuFile"].Commands["mnuNew"].Commands["mnuNewClient"].Click -= OnMnuNewClientClicked;
				}
				if (mnuMain.Commands["mnuFile"].Commands["mnuNew"].Commands.Contains("mnuNewContact"))
				{
					mnuMain.Commands["mnuFile"].Commands["mnuNew"].Commands["mnuNewContact"].Click -= OnMnuNewContactClicked;
				}
				if (mnuMain.Commands["mnuFile"].Commands["mnuNew"].Commands.Contains("mnuNewClient"))
				{
					mnuMain.Commands["mnuFile"].Commands["mnuNew"].Commands["mnuNewClient"].Click -= OnMnuNewClientClicked;
				}
				if (mnuMain.Commands["mnuFile"].Commands["mnuNew"].Commands.Contains("mnuNewEmployee"))
				{
					mnuMain.Commands["mnuFile"].Commands["mnuNew"].Commands["mnuNewEmployee"].Click -= OnMnuNewEmployeeClicked;
				}
			}

			if (mnuMain.Commands.Contains("mnuView") && mnuMain.Commands["mnuView"].Commands.Contains("mnuSideBarItems"))
			{
				mnuMain.Commands["mnuView"].Commands["mnuSideBarItems"].Click -= OnMnuSideBarItemsClicked;
			}

			if (mnuMain.Commands.Contains("mnuView") && mnuMain.Commands["mnuView"].Commands.Contains("mnuDisplayOptionsItems"))
			{
				mnuMain.Commands["mnuView"].Commands["mnuDisplayOptionsItems"].Click -= OnMnuDisplayOptionsItemsClicked;
			}

			// Only process these events if the acccountant edition framework setup the menus
			if (mnuMain.Commands.Contains("mnuFile"))
			{
				if (mnuMain.Commands["mnuFile"].Commands.Contains("mnuLogout"))
				{
					mnuMain.Commands["mnuFile"].Commands["mnuLogout"].Click -= OnMnuLogOutClicked;
				}
				if (mnuMain.Commands["mnuFile"].Commands.Contains("mnuExit"))
				{
					mnuMain.Commands["mnuFile"].Commands["mnuExit"].Click -= OnMnuExitClicked;
				}
			}
		}

		private void CreateMenusLogoffExit()
		{
			// Only create these menus if aednt produced menu bar from the acccountant edition framework
			UICommand file = mnuMain.Commands["mnuFile"];

			if (file != null)
			{
				UICommand subMenu = new UICommand("mnuLogout");
				subMenu.Text = LocalSettings.VPMRSForms.GetString("frmHome.Menu.Logoff");
				file.Commands.Add(subMenu);
				mnuMain.Commands["mnuFile"].Commands["mnuLogout"].Click += OnMnuLogOutClicked;

				//Make the exit menu after log off
				subMenu = new UICommand("mnuExit");
				subMenu.Text = LocalSettings.VPMRSForms.GetString("mnuMain.File.Exit");
				file.Commands.Add(subMenu);
				mnuMain.Commands["mnuFile"].Commands["mnuExit"].Click += OnMnuExitClicked;
			}
		}

		private void CreateWindowMenu()
		{
			UICommand mnuRoot;
			UICommand newMenu = new UICommand();

			mnuRoot = null;
			try
			{
				if (mnuMain.Commands.Contains("mnuWindow"))
				{
					mnuRoot = mnuMain.Commands["mnuWindow"];
				}
			}
			catch (Exception ex)
			{
				//Do Nothing
			}

			if (mnuRoot == null)
			{
				mnuRoot = new UICommand("mnuWindow");
				mnuRoot.Text = LocalSettings.VPMRSForms.GetString("mnuMain.Window");
				mnuMain.Commands.Add(mnuRoot);
				mnuRoot.Popup += PopulateWindowMenu;

				newMenu = new UICommand("mnuCloseAll");
				newMenu.Text = LocalSettings.VPMRSForms.GetString("mnuMain.Window.CloseAll");
				mnuRoot.Commands.Add(newMenu);
				newMenu.Click += OnMnuCloseAllClicked;
			}
		}

		private void PopulateWindowMenu(object Sender, CommandEventArgs e)
		{
			//Remove all the menus underneath
			e.Command.Commands.Clear();

			UICommand newMenu = new UICommand();

			//Now re-add all the dynamic parts
			newMenu = new UICommand("mnuCloseAll");
			newMenu.Text = LocalSettings.VPMRSForms.GetString("mnuMain.Window.CloseAll");
			e.Command.Commands.Add(newMenu);
			newMenu.Click += OnMnuCloseAllClicked;

			newMenu = new UICommand("mnuSpacer");
			newMenu.Text = "";
			newMenu.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
			e.Command.Commands.Add(newMenu);

			// Add the window menus
			SideBarGroups objSideBar;
			string currentTabText = "";

			if (tabMain.SelectedTab != null)
			{
				currentTabText = tabMain.SelectedTab.Text;
			}

			System.Collections.IEnumerator enumerator = null;
			var withEventsField_Object = _ColSideBarGroups;
			try
			{
				enumerator = ((System.Collections.CollectionBase)withEventsField_Object).GetEnumerator();
				while (enumerator.MoveNext())
				{
					objSideBar = 
						(SideBarGroups)enumerator.Current;
					newMenu = new UICommand("mnu" + Convert.ToString(objSideBar.CollectionID));
					newMenu.Text = objSideBar.Form.Text;

					if (objSideBar.Form.Text == currentTabText)
					{
						newMenu.Checked = Janus.Windows.UI.InheritableBoolean.True;
					}
					else
					{
						newMenu.Checked = Janus.Windows.UI.InheritableBoolean.False;
					}

					e.Command.Commands.Add(newMenu);
					newMenu.Click += OnChildWindowClicked;
				}
			}
			finally
			{
				if (enumerator is IDisposable)
				{
					((IDisposable)enumerator).Dispose();
				}
			}
		}

		private void EnableMenus()
		{
			Security objSecurity = new Security();
			ResManager RM = LocalSettings.VPMRSForms;

			UICommand newMenu = this.mnuMain.Commands["mnuFile"].Commands["mnuNew"];
			newMenu.Commands["mnuNewClient"].Enabled = Janus.Windows.UI.InheritableBoolean.True;
			newMenu.Commands["mnuNewContact"].Enabled = Janus.Windows.UI.InheritableBoolean.True;
			newMenu.Commands["mnuNewEmployee"].Enabled = Janus.Windows.UI.InheritableBoolean.True;
			newMenu = null;
		}

		private void LockScreen()
		{
			this.mnuMain.Enabled = false;
			this.toolBar.Enabled = false;
			this.TaskBar.Enabled = false;

			foreach (string sCommandArgument in System.Environment.GetCommandLineArgs())
			{
				switch (sCommandArgument)
				{
					case "-d":
						this.mnuMain.Enabled = true;
						break;
					default:
						break;
				}
			}
		}

		private void UnLockScreen()
		{
			this.mnuMain.Enabled = true;
			EnableMenus();
			this.toolBar.Enabled = true;
			this.TaskBar.Enabled = true;
		}

		public void StartFormUpdate()
		{
			this.SuspendLayout();
			this.Cursor = Cursors.WaitCursor;
		}

		public void EndFormUpdate()
		{
			this.ResumeLayout();
			this.Cursor = Cursors.Default;
		}

		#endregion
		#region " Favourites Menu Event Handlers "

		protected void OnMnuFavouriteReportClicked(object Sender, CommandEventArgs e)
		{
			if (e.Command.BaseCommand == null)
			{
				int iReportID = System.Convert.ToInt32(((UICommand)Sender).Tag);
				LaunchReport(iReportID);
			}
		}

		protected void OnMnuFavouriteOrganiseClicked(object Sender, CommandEventArgs e)
		{
			OrganiseFavourites objOrganiseFavDlg;

			int iFavourateType = System.Convert.ToInt32(((UICommand)Sender).Tag);
			objOrganiseFavDlg = new OrganiseFavourites((modEnums.FavouriteType)iFavourateType, true);
			PropertyBag objProperty = LocalSettings.Host.RegisterModalForm(objOrganiseFavDlg);

			// If there has been an selection made
			// and this was a report option then open that report
			if (objProperty != null)
			{
				if (objProperty.Id > 0)
				{
					if (iFavourateType == 0)
					{
						// Launch the chosen report
						LaunchReport(objProperty.Id);
					}
				}
			}
		}
		#endregion
	}
}
