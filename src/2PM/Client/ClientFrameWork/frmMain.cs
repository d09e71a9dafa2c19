using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using Janus.Windows.UI.CommandBars;
using MYOB.AF.BusinessLogic.PracticeOnline;
using MYOB.Central.Common.AppServices;
using MYOB.CSS;
using Renladex.VPM.Client.HomePage;
using Renladex.VPM.Client.UIHelperClasses;

namespace Renladex.VPM.Client.ClientFrameWork
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		//Open command in CSS toolbar 
		public bool OpenStandardToolbarItem(string itemTagString)
		{
			string strMessage;
			bool blnOpenPermitted;
			bool blnHadOpen = true;

			blnOpenPermitted = true;
			strMessage = LocalSettings.VPMRSErrors.GetString("Global.NoPermission.Message");
			string strMenuHeader = string.Empty;

			if (itemTagString == LocalSettings.VPMRSForms.GetString("DefaultView.HomepageView"))
			{
				// This is Login settings, not the toolbars
				OpenLoginDefaultView();
			}
			else if (itemTagString == LocalSettings.VPMRSForms.GetString("AEHomePageType.JobManager_AllJobs"))
			{
				if (Security.SecForm("#Homepage #Job Management #Standard #AllJobs"))
				{
					var allJobs = new FormFactory.HomePage.AeHome_JobManager(true, HomePageEnums.AEHomeViews.JobManager_AllJobs);
					allJobs.Register(0, false);
				}
				else
				{
					blnOpenPermitted = false;
					strMenuHeader = LocalSettings.VPMRSForms.GetString("AEHomePageType.JobManager_AllJobs");
				}
			}
			else if (itemTagString == LocalSettings.VPMRSForms.GetString("AEHomePageType.JobManager_MyJobs"))
			{
				if (Security.SecForm("#Homepage #Job Management #Standard #MyJobs"))
				{
					var myJobs = new FormFactory.HomePage.AeHome_JobManager(true, HomePageEnums.AEHomeViews.JobManager_MyJobs);
					myJobs.Register(0, false);
				}
				else
				{
					blnOpenPermitted = false;
					strMenuHeader = LocalSettings.VPMRSForms.GetString("AEHomePageType.JobManager_MyJobs");
				}
			}
			else if (itemTagString == LocalSettings.VPMRSForms.GetString("AEHomePageType.PracticeManager_KPI"))
			{
				var kpi = new FormFactory.HomePage.AeHome_JobManager(true, HomePageEnums.AEHomeViews.PracticeManager_KPI);
				kpi.Register(0, false);
			}
			else if (itemTagString == LocalSettings.VPMRSForms.GetString("AEHomePageType.PracticeManager_Partner_Manager"))
			{
				var partnerManager = new FormFactory.HomePage.AeHome_PracticeManager(true, HomePageEnums.AEHomeViews.PracticeManager_Partner_Manager);
				partnerManager.Register(0, false);
			}
			else if (itemTagString == LocalSettings.VPMRSForms.GetString("AEHomePageType.PracticeManager_Personal"))
			{
				var personal = new FormFactory.HomePage.AeHome_PracticeManager(true, HomePageEnums.AEHomeViews.PracticeManager_Personal);
				personal.Register(0, false);
			}
			else if (itemTagString == LocalSettings.VPMRSForms.GetString("DefaultView.FindContacts"))
			{
				var findContacts = new FormFactory.ClientFrameWork.Find(MYOB.Central.Common.Enums.eFindType.FindStandardContact);
				findContacts.Register(0, false);
			}
			else if (itemTagString == LocalSettings.VPMRSForms.GetString("DefaultView.FindClients"))
			{
				var findClients = new FormFactory.ClientFrameWork.Find(MYOB.Central.Common.Enums.eFindType.FindClient);
				findClients.Register(0, false);
			}
			else if (itemTagString == LocalSettings.VPMRSForms.GetString("DefaultView.FindAssignments"))
			{
				var findAssignments = new FormFactory.ClientFrameWork.Find(MYOB.Central.Common.Enums.eFindType.FindClientAssignment);
				findAssignments.Register(0, false);
			}
			else if (itemTagString == LocalSettings.VPMRSForms.GetString("DefaultView.FindEmployees"))
			{
				var findEmployees = new FormFactory.ClientFrameWork.Find(MYOB.Central.Common.Enums.eFindType.FindEmployee);
				findEmployees.Register(0, false);
			}
			else if (itemTagString == LocalSettings.VPMRSForms.GetString("DefaultView.FindSuppliers"))
			{
				var findSuppliers = new FormFactory.ClientFrameWork.Find(MYOB.Central.Common.Enums.eFindType.FindSupplier);
				findSuppliers.Register(0, false);
			}
            else if (itemTagString == LocalSettings.VPMRSForms.GetString("Global.ToDo"))
            {
                if (LocalSettings.IsVPMPresent)
                {
                    OpenAeHomepage(MYOB.Central.Common.Enums.eAEHomeType.EmployeeHomepage, HomePageEnums.AEHomeViews.Employee_Todo);
                }
                else
                {
                    OpenAeHomepage(MYOB.Central.Common.Enums.eAEHomeType.EmployeeHomepage, HomePageEnums.AEHomeViews.Employee_Todo_NoVPM);
                }
            }
            else if (itemTagString == LocalSettings.VPMRSForms.GetString("DefaultView.JobManager"))
			{
				if (Security.SecForm("#Homepage #Job Management #Standard #MyJobs"))
				{
					OpenAeHomepage(MYOB.Central.Common.Enums.eAEHomeType.JobManagerHomepage, HomePageEnums.AEHomeViews.JobManager_MyJobs);
				}
				else if (Security.SecForm("#Homepage #Job Management #Standard #AllJobs"))
				{
					var allJobs = new FormFactory.HomePage.AeHome_JobManager(true, HomePageEnums.AEHomeViews.JobManager_AllJobs);
					allJobs.Register(0, false);
				}
				else
				{
					blnOpenPermitted = false;
					strMenuHeader = LocalSettings.VPMRSForms.GetString("DefaultView.JobManager");
				}
			}
			else if (itemTagString == LocalSettings.VPMRSForms.GetString("ToobarButton.PracticeManager.KPI"))
			{
				OpenAeHomepage(MYOB.Central.Common.Enums.eAEHomeType.PracticeManagerHomepage, HomePageEnums.AEHomeViews.PracticeManager_KPI);
			}
			else if (itemTagString == LocalSettings.VPMRSForms.GetString("DefaultView.SmartReports"))
			{
				if (Security.SecForm("#Report #Enter Smart Reports"))
				{
					var reportTemplates = new FormFactory.Reports.ReportTemplates();
					reportTemplates.Register(0, false);
				}
				else
				{
					blnOpenPermitted = false;
					strMenuHeader = LocalSettings.VPMRSForms.GetString("DefaultView.SmartReports");
				}
			}
			else if (itemTagString == LocalSettings.VPMRSForms.GetString("Global.Help"))
			{
				OnMnuHelpClicked(this, null);
			}
			else if (itemTagString == HomepagesDisplayOptions.GetAddonStdHomepageCompareName(HomePageEnums.AEHomeViews.PortalPlugInHomepage))
			{
				var plugin = HomepagesDisplayOptions.GetAddonStdHomepageForm(HomePageEnums.AEHomeViews.PortalPlugInHomepage);
				LocalSettings.Host.Register(plugin);
			}
			else if (itemTagString == HomepagesDisplayOptions.GetAddonStdHomepageCompareName(HomePageEnums.AEHomeViews.HubPlugInHomepage))
			{
				var plugin = HomepagesDisplayOptions.GetAddonStdHomepageForm(HomePageEnums.AEHomeViews.HubPlugInHomepage);
				LocalSettings.Host.Register(plugin);
			}
			else if (itemTagString == HomepagesDisplayOptions.GetAddonStdHomepageCompareName(HomePageEnums.AEHomeViews.AddinTwo))
			{
				var plugin = HomepagesDisplayOptions.GetAddonStdHomepageForm(HomePageEnums.AEHomeViews.AddinTwo);
				LocalSettings.Host.Register(plugin);
			}
			else if (itemTagString == HomepagesDisplayOptions.GetAddonStdHomepageCompareName(HomePageEnums.AEHomeViews.AddinThree))
			{
				var plugin = HomepagesDisplayOptions.GetAddonStdHomepageForm(HomePageEnums.AEHomeViews.AddinThree);
				LocalSettings.Host.Register(plugin);
			}
			else if (itemTagString == LocalSettings.VPMRSForms.GetString("Global.PracticeOnline"))
			{
                OpenPracticeOnline();
			}
			else
			{
				blnHadOpen = false;
			}

			if (blnOpenPermitted == false)
			{
				//if no permission to open the item
				string strMessageEx = " ";
				strMessage = strMessage + strMenuHeader + strMessageEx + LocalSettings.VPMRSErrors.GetString("Global.Screen") + strMessageEx + LocalSettings.VPMRSErrors.GetString("Global.ContactAdmin.Message");
				string caption = LocalSettings.VPMRSErrors.GetString("PermissionDenied");
                MessageService.ShowError(strMessage, caption);
			}
			return blnHadOpen;
		}

		private void OpenPracticeOnline()
		{
			var ps = new PracticeOnlineService();
			try
			{
				ps.ValidDefaultBrowser();
			}
			catch (Exception ex)
			{
				MessageService.ShowError(ex.Message);
				return;
			}

			//log into the online account
			if (!CssContext.Instance.Host.LogIntoMyMyob()) return;

			var poProvisionService = new MYOB.AF.BusinessLogic.Maintenance.PracticeOnlineProvisionService();
			if (poProvisionService.IsPracticeOnLineProvisioned())
			{
				poProvisionService.ProvisionTaxOnlineSilentlyIfApplicable();

				string stateJson;

                var dataSetId = poProvisionService.GetPracticeOnlineDataSetId();

                stateJson = string.Format("{{\"type\": \"\", \"tenantid\": \"{0}\"}}", dataSetId);

				LaunchPracticeOnlineUrl(stateJson);

				return;
			}

			bool result;
			bool poInitialised = false;

			if (!MessageService.AskQuestion(poProvisionService.ConfirmationWithProvisioningMessage))
			{
				return;
			}

			result = MYOB.AF.UI.Maintenance.PracticeOnlineTermsConditionsForm.AskQuestion(this);
			ps.PostTermsOfUseEvent(result);
			if (result == false)
			{
				return;
			}

			var progressForm = new MYOB.AF.Core.CommonControls.MYOBProgressForm();

			try
			{
				progressForm.Show("Setting up online data...", this);

                Application.DoEvents();

				poInitialised = poProvisionService.DoOnlineProvision();
			}
			catch (System.Net.NetworkInformation.PingException ex)
			{
				MessageService.ShowError(ex.Message);
			}
			catch (Exception)
			{
                MessageService.ShowMessage(LocalSettings.VPMRSErrors.GetString("frmMaintenance.Error.PracticeOnlineNotActivated"));
			}
			finally
			{
				progressForm.StatusLine = string.Empty;
				progressForm.Hide();

				Application.DoEvents();
			}

			//Init the Practice Online
			if (poInitialised)
			{
				string stateJson;

				var dataSetId = poProvisionService.GetPracticeOnlineDataSetId();
				var practiceName = MYOB.AF.BusinessLogic.Core.CoreBlo.GetPracticeName();

				stateJson = string.Format("{{\"type\": \"FirstLaunch\", \"tenantid\": \"{0}\", \"practicename\": \"{1}\"}}", dataSetId, practiceName);

				LaunchPracticeOnlineUrl(stateJson);
			}
		}

		private void LaunchPracticeOnlineUrl(string stateJson)
		{
			try
			{
				var subscription = new MYOB.AF.BusinessLogic.Security.EmployeeSecurityService();
				subscription.EmployeeId = LocalSettings.EmployeeID;
				var url = subscription.GetSingleSignOnUrlForPracticeOnline(stateJson);
				if (!string.IsNullOrEmpty(url))
				{
					//Skipping the error-prone IExplorer, and directly navigating to the PO URL in the default browser
					Process.Start(url);
				}
			}
			catch (System.Net.NetworkInformation.PingException ex)
			{
				MessageService.ShowError(ex.Message);
			}
			catch (Exception ex)
			{
				MessageService.ShowError(ex);
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			try
			{
				LocalSettings.WriteTraceItem("Loading main Central form.");

				ResManager loRM = LocalSettings.VPMRSForms;
                //Added for showing the disconnected message in the title bar after calling the customer card information or if the system is in disconnected mode after login.
				if (!LocalSettings.Connected)
				{
					this.Text = this.Text + " " + loRM.GetString("MainFormDisconnected.Text");
				}
			}
			catch (Exception)
			{
			}
			finally
			{
				LocalSettings.WriteTraceItem("Splash screen removed");
			}
		}

		private void FormatScreen()
		{
			// Format the form
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Icon = MYOB.Central.Common.AppServices.ResourceService.GetCustomIcon("MYOB.Branding", "MainIcon");

			this.Text = LocalSettings.ProductName;
            UXHelperClass.Init();

            // set expand/collapse calendar effect
            try
            {
                if (SystemInformation.DragFullWindows)
                {
                    TaskBar.Effect = Janus.Windows.ExplorerBar.Effect.None;
                }
                else
                {
                    TaskBar.Effect = Janus.Windows.ExplorerBar.Effect.Specific;
                }
            }
            catch (Exception)
            {
                //not important
            }

		}

		private void CreateMenusAndToolbars()
		{
			if (mnuMain.Commands.Count == 0)
			{
				CreateMenus();
                AddTooBarPlugIn();
				toolBar.ShowButtonsInOrder();
				if (LocalSettings.IsAOMode == false)
				{
					PopulateMaintenanceMenu(null);
				}
				CreatePluginMenus();
				CreateMainLastMenus();
				CreateRecentActivityMenuItems();
				UpdateRecentActivity();

				CreateMenusLogoffExit();
			}
		}

		private void CreateMenus()
		{
			StartFormUpdate();

			if (toolBar.NumberOfButtons() == 0)
			{
				Assembly loAssembly = Assembly.GetAssembly(typeof(UIHelperClasses.UIHelperClass));
				ResManager loResManager = LocalSettings.VPMRSForms;

				toolBar.Dock = DockStyle.Top;
				AddToolBarButtons();

				UICommand mnuFile = new UICommand("mnuFile");
				mnuFile.Text = loResManager.GetString("mnuMain.File");
				this.mnuMain.Commands.Add(mnuFile);
				mnuFile.Commands.Clear();

				UICommand mnuNew = new UICommand("mnuNew");
				mnuNew.Text = loResManager.GetString("mnuMain.File.New");
				mnuFile.Commands.Add(mnuNew);
				mnuNew.Commands.Clear();

				UICommand tmpMenu;
				tmpMenu = new UICommand("mnuNewClient");
				tmpMenu.Text = loResManager.GetString("Global.Client") + "...";
				tmpMenu.Shortcut = System.Windows.Forms.Shortcut.CtrlL;
				mnuNew.Commands.Add(tmpMenu);
                this.mnuMain.Commands["mnuFile"].Commands["mnuNew"].Commands["mnuNewClient"].Click += new CommandEventHandler(OnMnuNewClientClicked);

				tmpMenu = new UICommand("mnuNewContact");
				tmpMenu.Text = loResManager.GetString("Global.Contact") + "...";
				tmpMenu.Shortcut = System.Windows.Forms.Shortcut.CtrlO;
				mnuNew.Commands.Add(tmpMenu);
                this.mnuMain.Commands["mnuFile"].Commands["mnuNew"].Commands["mnuNewContact"].Click += new CommandEventHandler(OnMnuNewContactClicked);

				tmpMenu = new UICommand("mnuNewEmployee");
				tmpMenu.Text = loResManager.GetString("Global.Employee") + "...";
				tmpMenu.Shortcut = System.Windows.Forms.Shortcut.CtrlE;
				mnuNew.Commands.Add(tmpMenu);
                this.mnuMain.Commands["mnuFile"].Commands["mnuNew"].Commands["mnuNewEmployee"].Click += new CommandEventHandler(OnMnuNewEmployeeClicked);

				UICommand mnuView = new UICommand("mnuView");
				mnuView.Text = loResManager.GetString("mnuMain.View");
				this.mnuMain.Commands.Add(mnuView);
				mnuView.Commands.Clear();

				UICommand mnuSideBarItems = new UICommand("mnuSideBarItems");
				mnuSideBarItems.Text = loResManager.GetString("mnuMain.View.SideBarItems");
				mnuSideBarItems.Checked = Janus.Windows.UI.InheritableBoolean.True;
				mnuView.Commands.Add(mnuSideBarItems);
				mnuSideBarItems.Commands.Clear();

                this.mnuMain.Commands["mnuView"].Commands["mnuSideBarItems"].Click += new CommandEventHandler(OnMnuSideBarItemsClicked);

				UICommand mnuMaintenanceMain = new UICommand("mnuMaintenance");
				mnuMaintenanceMain.Text = loResManager.GetString("mnuMain.Maintenance");
				this.mnuMain.Commands.Add(mnuMaintenanceMain);
                mnuMaintenanceMain.Commands.Clear();

				UICommand mnuFavourites = new UICommand("mnuFavourites", loResManager.GetString("mniFavourites.Text"));
				mnuFavourites.Commands.Add(new UICommand("mnuFavouritesReports", loResManager.GetString("Global.Report")));
				UICommand mnuFavouritesOrganise = new UICommand("mnuFavouritesOrganise", loResManager.GetString("frmOrganiseFavourites.Title.Text") + "...") { Tag = 0 };
				mnuFavourites.Commands.Add(mnuFavouritesOrganise);
				mnuFavouritesOrganise.Click += new CommandEventHandler(OnMnuFavouriteOrganiseClicked);
				mnuFavourites.Popup += new CommandEventHandler(OnMnuFavouritePop);
				this.mnuMain.Commands.Add(mnuFavourites);

				// Create the Window menu here
				CreateWindowMenu();


				UICommand mnuHelp = new UICommand("mnuHelp");
				mnuHelp.Text = loResManager.GetString("mnuMain.Help");
				UICommand mnuHelpTopics = new UICommand("mnuHelpTopics");
				mnuHelpTopics.Text = loResManager.GetString("mnuMain.Help.HelpTopics");
				mnuHelp.Commands.Add(mnuHelpTopics);
				mnuHelpTopics.Click += new CommandEventHandler(OnMnuHelpClicked);
				UICommand mnuHelpAbout = new UICommand("mnuAbout");
				mnuHelpAbout.Text = loResManager.GetString("mnuMain.Help.About");
				mnuHelp.Commands.Add(mnuHelpAbout);
				mnuHelpAbout.Click += new CommandEventHandler(OnMnuHelpAboutClicked);
                this.mnuMain.Commands.Add(mnuHelp);

				mnuHelpAbout = null;
				mnuHelp = null;


			}

			EndFormUpdate();
		}
	}
}
