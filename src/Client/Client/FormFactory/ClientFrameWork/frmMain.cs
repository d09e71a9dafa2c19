using ComponentFactory.Krypton.Toolkit;
using Janus.Windows.UI.CommandBars;
using Janus.Windows.UI.Tab;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using MYOB.CSS;
using MYOB.CSSInterface;
using Renladex.VPM.Client.ClientFrameWork;
using Renladex.VPM.Client.HomePage;
using Renladex.VPM.Client.UIHelperClasses;
using Renladex.VPM.Client.UIHelperClasses.FormFactory.HomePage;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Data.SqlClient;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using System.Drawing.Imaging;
using MYOB.AF.BusinessLogic.FeatureFlags;
using MYOB.AF.Contracts.Services;
using MYOB.AF.UI.PMAnalytics;
using MYOB.AF.Messages;
using MYOB.AF.XPlat;
using MYOB.AF.Core.UI.TD.UTTManager;

namespace Renladex.VPM.Client.ClientFrameWork
{
	public partial class frmMain : System.Windows.Forms.Form
	{

        #region "Adding Buttons"

        private void AddToolBarButtons()
        {
            ResManager hMainRM = LocalSettings.VPMRSForms;

            #region "Home"

            _homeButton = new DropdownButton();
            _homeButton.Name = "itmHome";
            _homeButton.TagString = LocalSettings.VPMRSForms.GetString("DefaultView.HomepageView");
            _homeButton.Label = hMainRM.GetString("Global.Home");
            _homeButton.Image = UXHelperClass.ToolBarButtonImageList[0];
            _homeButton.ButtonClicked += OnToolBarButtonClicked;
            _homeButton.DropdownMenu = CreateDropdownMenuForToolBarButton(_homeButton);
            _homeButton.DropDown.Enabled = !LocalSettings.IsAOMode;
            var homeButtonPosition = LocalSettings.GetToolbarPosition(_homeButton.Label, 1);
            this.toolBar.Insert(homeButtonPosition, _homeButton);

            #endregion

            #region "Contacts"

            var contactsButton = new DropdownButton();
            contactsButton.Name = "itmContacts";
            contactsButton.TagString = LocalSettings.VPMRSForms.GetString("DefaultView.FindClients");
            contactsButton.Label = hMainRM.GetString("Global.Contacts");
            contactsButton.Image = UXHelperClass.ToolBarButtonImageList[1];
            contactsButton.DropdownMenu = CreateDropdownMenuForToolBarButton(contactsButton);
            contactsButton.ButtonClicked += OnToolBarButtonClicked;
            var contactsButtonPosition = LocalSettings.GetToolbarPosition(contactsButton.Label, 2);
            this.toolBar.Insert(contactsButtonPosition, contactsButton);

            #endregion

            #region "PM"

            if (LocalSettings.IsVPMPresent)
                {
                    var pmButton = new DropdownButton();
                    pmButton.Name = "itmPracticeManager";
                    pmButton.TagString = LocalSettings.VPMRSForms.GetString("ToobarButton.PracticeManager.KPI");
                    pmButton.Label = LocalSettings.VPMRSForms.GetString("ToobarButton.PracticeManager.KPI");
                    pmButton.Image = UXHelperClass.ToolBarButtonImageList[10];
                    var pmButtonPosition = LocalSettings.GetToolbarPosition(pmButton.Label, 3);
                    this.toolBar.Insert(pmButtonPosition, pmButton);
                    pmButton.DropDown.Enabled = false;
                    pmButton.ButtonClicked += OnToolBarButtonClicked;
                }


            #endregion

            #region "Job Manager"
            if (LocalSettings.IsJobManagerOn)
                {
                    var jmButton = new DropdownButton();
                    jmButton.Name = "itmJobManager";
                    jmButton.TagString = LocalSettings.VPMRSForms.GetString("DefaultView.JobManager");
                    jmButton.Label = LocalSettings.VPMRSForms.GetString("DefaultView.JobManager");
                    jmButton.Image = UXHelperClass.ToolBarButtonImageList[9];
                    var jmButtonPosition = LocalSettings.GetToolbarPosition(jmButton.Label, 4);
                    this.toolBar.Insert(jmButtonPosition, jmButton);
                    jmButton.DropDown.Enabled = false;
                    jmButton.ButtonClicked += OnToolBarButtonClicked;
                }
            #endregion

            #region "To Do"

            if (!LocalSettings.IsAOMode)
                {
                    DropdownButton todoButton = new DropdownButton();
                    todoButton.Name = "itmToDo";
                    todoButton.TagString = hMainRM.GetString("Global.ToDo");
                    todoButton.Label = hMainRM.GetString("Global.ToDo");
                    todoButton.Image = UXHelperClass.ToolBarButtonImageList[2];
                    var todoButtonPosition = LocalSettings.GetToolbarPosition(todoButton.Label, 5);
                    this.toolBar.Insert(todoButtonPosition, todoButton);
                    todoButton.DropDown.Enabled = false;
                    todoButton.ButtonClicked += OnToolBarButtonClicked;
                }
            
            #endregion

            #region "Reports"
            var reportsButton = new DropdownButton();
            reportsButton.Name = "itmReports";
            reportsButton.TagString = LocalSettings.VPMRSForms.GetString("DefaultView.SmartReports");
            reportsButton.Label = hMainRM.GetString("Global.Report");
            reportsButton.Image = UXHelperClass.ToolBarButtonImageList[3];
            var reportButtonPosition = LocalSettings.GetToolbarPosition(reportsButton.Label, 99);
            this.toolBar.Insert(reportButtonPosition, reportsButton);
            reportsButton.DropdownMenu = CreateDropdownMenuForToolBarButton(reportsButton);
            reportsButton.ButtonClicked += OnToolBarButtonClicked;
            #endregion
            #region "Practice Online"
            if (LocalSettings.Host.LoginWithMyMyob && FeatureFlagService.PracticeOnlineEnabled)
            {
                DropdownButton practiceOnlineButton = new DropdownButton();
                practiceOnlineButton.Name = "itmPracticeOnline";
                practiceOnlineButton.TagString = hMainRM.GetString("Global.PracticeOnline");
                practiceOnlineButton.Label = hMainRM.GetString("Global.PracticeOnlineLabel");
                practiceOnlineButton.Image = UXHelperClass.ToolBarButtonImageList[12];
                var practiceOnlineButtonPosition = LocalSettings.GetToolbarPosition(practiceOnlineButton.Label, 101);
                this.toolBar.Insert(practiceOnlineButtonPosition, practiceOnlineButton);
                practiceOnlineButton.DropDown.Enabled = false;
                practiceOnlineButton.ButtonClicked += OnToolBarButtonClicked;
            }
            #endregion

            #region "Help"
            DropdownButton helpButton = new DropdownButton();
            helpButton.Name = "itmHelp";
            helpButton.TagString = hMainRM.GetString("Global.Help");
            helpButton.Label = hMainRM.GetString("Global.Help");
            helpButton.Image = UXHelperClass.ToolBarButtonImageList[11];
            var helpButtonPosition = LocalSettings.GetToolbarPosition(helpButton.Label, 100);
            this.toolBar.Insert(helpButtonPosition, helpButton);
            helpButton.DropDown.Enabled = true;
            helpButton.DropdownMenu = CreateDropdownMenuForToolBarButton(helpButton);
            helpButton.ButtonClicked += OnToolBarButtonClicked;

            #endregion
        }

        private KryptonContextMenu CreateDropdownMenuForToolBarButton(DropdownButton button)
        {
            switch (button.Name)
            {
                case "itmHome":
                    return CreateDropdownMenuForHomeButton();

                case "itmContacts":
                    return CreateDropdownMenuForContactButton();

                case "itmReports":
                    return CreateDropdownMenuForReportsButton();

                case "itmHelp":
                    return CreateDropdownMenuForHelpButton();

                default:
                    var emptyMenu = new KryptonContextMenu();
                    emptyMenu.StateCommon.ItemImageColumn.Back.Draw = InheritBool.False;
                    emptyMenu.StateCommon.ItemImageColumn.Border.Draw = InheritBool.False;
                    return emptyMenu;
            }
        }

        private KryptonContextMenu CreateDropdownMenuForHomeButton()
        {
            var buttonMenu = new KryptonContextMenu();
            buttonMenu.StateCommon.ItemImageColumn.Back.Draw = InheritBool.False;
            buttonMenu.StateCommon.ItemImageColumn.Border.Draw = InheritBool.False;

            var menuItems = new KryptonContextMenuItems()
            {
                ImageColumn = false
            };

            if (!LocalSettings.IsAOMode)
            {
                var displayOptions = new HomepagesDisplayOptions();
                displayOptions.LoadData();

                //add list of my homepage view to the home menu
                foreach (var view in displayOptions.OrderedMyHomepageViews)
                {
                    KryptonContextMenuItem item = null;
                    item = new KryptonContextMenuItem(view.DisplayName, OpenMyHomePage);
                    item.Tag = view;

                    menuItems.Items.AddRange(new KryptonContextMenuItemBase[] { item });
                } // end of foreach
            }

            buttonMenu.Items.AddRange(new KryptonContextMenuItemBase[] { menuItems });

            DropdownButton.SetupDropdownMenuStyle(buttonMenu);
            return buttonMenu;
        }

        private void OpenMyHomePage(object Sender, EventArgs e)
        {
            KryptonContextMenuItem item = (KryptonContextMenuItem)Sender;
            frmMyHome myHomepage;
            var itemToOpen = (MyHomepageViewInfo)item.Tag;

            //check if home form is already open
            myHomepage = (frmMyHome)this.FindHomepage(MYOB.Central.Common.Enums.eHomeType.MyHome);

            if (myHomepage == null)
            {
                UIHelperClasses.FormFactory.HomePage.MyHome frmToOpen = new UIHelperClasses.FormFactory.HomePage.MyHome(true, itemToOpen.ViewId);
                frmToOpen.Register(0, false);
            }
            else
            {
                SideBarEventArgs e1;
                SideBarItem itmSideBar;
                var bkItm = new Janus.Windows.ExplorerBar.ExplorerBarItem();
                itmSideBar = new SideBarItem(item.Text, 0, null);
                itmSideBar.Tag = itemToOpen.ViewId;
                bkItm.Tag = itmSideBar;
                bkItm.Text = item.Text;
                e1 = new SideBarEventArgs(itemToOpen.ViewId.ToString(), item.Text, new Janus.Windows.ExplorerBar.ItemEventArgs(bkItm));
                myHomepage.ViewPicked(this, e1);
            }

        }

        private KryptonContextMenu CreateDropdownMenuForContactButton()
        {
            var buttonMenu = new KryptonContextMenu();
            buttonMenu.StateCommon.ItemImageColumn.Back.Draw = InheritBool.False;
            buttonMenu.StateCommon.ItemImageColumn.Border.Draw = InheritBool.False;

            var menuItems = new KryptonContextMenuItems()
            {
                ImageColumn = false
            };

            KryptonContextMenuItems open = new KryptonContextMenuItems()
            {
                ImageColumn = false
            };

            KryptonContextMenuItems contactReports = new KryptonContextMenuItems()
            {
                ImageColumn = false
            };


            #region New
            //New
            KryptonContextMenuItem itmNew = new KryptonContextMenuItem();
            itmNew.SplitSubMenu = true;
            itmNew.Text = LocalSettings.VPMRSForms.GetString("mnuMain.File.New");

            KryptonContextMenuItems newItms = new KryptonContextMenuItems()
            {
                ImageColumn = false
            };

            //New Contact
            KryptonContextMenuItem client = null;
            client = new KryptonContextMenuItem(LocalSettings.VPMRSForms.GetString("Global.Client"), OnNewClientDropdownClicked, Keys.Control | Keys.L);

            KryptonContextMenuItem contact = null;
            contact = new KryptonContextMenuItem(LocalSettings.VPMRSForms.GetString("Global.Contact"), OnNewContactDropdownClicked, Keys.Control | Keys.O);
            
            KryptonContextMenuItem employee = null;
            employee = new KryptonContextMenuItem(LocalSettings.VPMRSForms.GetString("Global.Employee"), OnNewEmployeeDropdownClicked, Keys.Control | Keys.E);

            newItms.Items.Add(contact);
            newItms.Items.Add(client);
            newItms.Items.Add(employee);
            
            if (LocalSettings.IsVPMPresent && !LocalSettings.IsAOMode)
            {
                KryptonContextMenuItem supplier = null;
                supplier = new KryptonContextMenuItem(LocalSettings.VPMRSForms.GetString("Global.Supplier"), OnNewSupplierDropdownClicked, Keys.Control | Keys.S);
                newItms.Items.Add(supplier);
            }
            itmNew.Items.AddRange(new KryptonContextMenuItemBase[] { newItms });
            #endregion

            #region "Open"
            //Open
            KryptonContextMenuItem itmOpen = new KryptonContextMenuItem();
            string strSpace = new string(' ', 3);
            itmOpen.Text = LocalSettings.VPMRSForms.GetString("mnuDropdown.Open");

            KryptonContextMenuItem itmOpenClients = null;
            itmOpenClients = new KryptonContextMenuItem(strSpace + LocalSettings.VPMRSForms.GetString("Global.Clients"), OnOpenDropdownMenuItemClicked);
            itmOpenClients.Tag = LocalSettings.VPMRSForms.GetString("DefaultView.FindClients");

            KryptonContextMenuItem itmOpenContacts = null;
            itmOpenContacts = new KryptonContextMenuItem(strSpace + LocalSettings.VPMRSForms.GetString("Global.Contacts"), OnOpenDropdownMenuItemClicked);
            itmOpenContacts.Tag = LocalSettings.VPMRSForms.GetString("DefaultView.FindContacts");

            KryptonContextMenuItem itmOpenEmployee = null;
            itmOpenEmployee = new KryptonContextMenuItem(strSpace + LocalSettings.VPMRSForms.GetString("Global.Employees"), OnOpenDropdownMenuItemClicked);
            itmOpenEmployee.Tag = LocalSettings.VPMRSForms.GetString("DefaultView.FindEmployees");

            KryptonContextMenuItem itmOpenSuppliers = null;
            itmOpenSuppliers = new KryptonContextMenuItem(strSpace + LocalSettings.VPMRSForms.GetString("Global.Suppliers"), OnOpenDropdownMenuItemClicked);
            itmOpenSuppliers.Tag = LocalSettings.VPMRSForms.GetString("DefaultView.FindSuppliers");
             
            KryptonContextMenuItem itmOpenAssignments = null;
            itmOpenAssignments = new KryptonContextMenuItem(strSpace + LocalSettings.VPMRSForms.GetString("Global.Assignments"), OnOpenDropdownMenuItemClicked);
            itmOpenAssignments.Tag = LocalSettings.VPMRSForms.GetString("DefaultView.FindAssignments");   
            #endregion

            #region Contact Reports
            KryptonContextMenuItem itmContactReports = new KryptonContextMenuItem();
            itmContactReports.SplitSubMenu = true;
            itmContactReports.Text = LocalSettings.VPMRSForms.GetString("mnuDropdown.ContactReports");

            KryptonContextMenuItem itmContactMoreReports = null;
            itmContactMoreReports = new KryptonContextMenuItem(LocalSettings.VPMRSForms.GetString("Global.MoreReports"), OnOpenReportTemplatesClicked);

            CreateDropdownMenuItemForContactReports(contactReports);

            contactReports.Items.AddRange(new KryptonContextMenuItemBase[] { itmContactMoreReports });
            itmContactReports.Items.AddRange(new KryptonContextMenuItemBase[] { contactReports });
            #endregion

	        if (LocalSettings.IsVPMPresent && !LocalSettings.IsAOMode)
	        {
		        menuItems.Items.AddRange(new KryptonContextMenuItemBase[]
		        {
			        itmNew, itmOpen,
			        itmOpenContacts, itmOpenClients, itmOpenEmployee, itmOpenSuppliers, itmOpenAssignments, itmContactReports
		        });
	        }
	        else if (!LocalSettings.IsVPMPresent && !LocalSettings.IsAOMode)
	        {
		        menuItems.Items.AddRange(new KryptonContextMenuItemBase[]
		        {
			        itmNew, itmOpen,
			        itmOpenContacts, itmOpenClients, itmOpenEmployee, itmOpenAssignments, itmContactReports
		        });
	        }
	        else
	        {
		        menuItems.Items.AddRange(new KryptonContextMenuItemBase[]
		        {
			        itmNew, itmOpen,
			        itmOpenContacts, itmOpenClients, itmOpenEmployee, itmContactReports
		        });
	        }

	        buttonMenu.Items.AddRange(new KryptonContextMenuItemBase[] {menuItems});

            DropdownButton.SetupDropdownMenuStyle(buttonMenu);
            return buttonMenu;
        }

        private KryptonContextMenu CreateDropdownMenuForReportsButton()
        {
            var buttonMenu = new KryptonContextMenu();
            buttonMenu.StateCommon.ItemImageColumn.Back.Draw = InheritBool.False;
            buttonMenu.StateCommon.ItemImageColumn.Border.Draw = InheritBool.False;

            var menuItems = new KryptonContextMenuItems()
            {
                ImageColumn = false
            };

            KryptonContextMenuItem itmReportFavourites = null;
            itmReportFavourites = new KryptonContextMenuItem(LocalSettings.VPMRSForms.GetString("mniFavourites.Text"), OnMnuReportFavouritesClicked);

            KryptonContextMenuItem itmReportDefaultTemplates = null;
            itmReportDefaultTemplates = new KryptonContextMenuItem(LocalSettings.VPMRSForms.GetString("Global.ReportList"), OnOpenReportTemplatesClicked);

            KryptonContextMenuItem itmReportImportExport = null;
            itmReportImportExport = new KryptonContextMenuItem(LocalSettings.VPMRSForms.GetString("mnuMain.Reports.ReportsImportExport"), OnMnuReportImportExportClicked);

            menuItems.Items.AddRange(new KryptonContextMenuItemBase[] {
                itmReportFavourites,
                itmReportDefaultTemplates, itmReportImportExport});

            buttonMenu.Items.AddRange(new KryptonContextMenuItemBase[] {menuItems});

            DropdownButton.SetupDropdownMenuStyle(buttonMenu);
            return buttonMenu;
        }

        private KryptonContextMenu CreateDropdownMenuForHelpButton()
        {
            var buttonMenu = new KryptonContextMenu();
            buttonMenu.StateCommon.ItemImageColumn.Back.Draw = InheritBool.False;
            buttonMenu.StateCommon.ItemImageColumn.Border.Draw = InheritBool.False;

            var menuItems = new KryptonContextMenuItems()
            {
                ImageColumn = false
            };

            KryptonContextMenuItem itmOnlineHelp = null;
            itmOnlineHelp = new KryptonContextMenuItem(LocalSettings.VPMRSForms.GetString("mniOnlineHelp.Text"), (s, e) => OnOnLineHelpClicked());

            KryptonContextMenuItem itmMyAcademy = null;
            itmMyAcademy = new KryptonContextMenuItem(LocalSettings.VPMRSForms.GetString("mniMyAcademy.Text"), (s, e) => OnMyAcademyClicked());

            menuItems.Items.AddRange(new KryptonContextMenuItemBase[] {
                itmOnlineHelp, itmMyAcademy});

            buttonMenu.Items.AddRange(new KryptonContextMenuItemBase[] {menuItems});

			DropdownButton.SetupDropdownMenuStyle(buttonMenu);
            return buttonMenu;
        }


        #endregion
        
        
        private void OnOnLineHelpClicked()
        {
            OnMnuHelpClicked(this, null);
        }

	}
}
