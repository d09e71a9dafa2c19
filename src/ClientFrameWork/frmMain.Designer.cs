#pragma warning disable 8618, 1591
using System;
using System.Data;
using System.Windows.Forms;
using Janus.Windows.UI.CommandBars;
using Microsoft.VisualBasic;
using Renladex.VPM.Client.UIHelperClasses;

#region "Code Template"
namespace Renladex.VPM.Client.ClientFrameWork {
    /// <summary>
    /// The Main Window For this Application.
    /// </summary>
    public partial class frmMain
    {
        /// <summary>
        /// This procedure maps the event onto the requested maintenance form and opens it.
        /// </summary>
        protected void OnMnuMaintenanceClicked(object Sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            var dvMaintenance = new DataView(LocalSettings.MaintenanceList);
            dvMaintenance.RowFilter = "Key = '" + e.Command.Key + "'";
            if (!Security.SecForm(dvMaintenance[0]["SecurityTask"].ToString()))
            {
                Interaction.MsgBox(LocalSettings.VPMRSErrors.GetString("frmMaintenance.PermissionsDenied"), MsgBoxStyle.Exclamation, LocalSettings.VPMRSErrors.GetString("Security.PermissionDenied.Message"));
            }
            else
            {
                FormFactory.Maintenance.CustomCategories frmCustomCategories;
                FormFactory.Maintenance.CustomFields frmCustomFields;
                FormFactory.Maintenance.CustomScreenText frmCustomScreenText;
                FormFactory.Maintenance.KeyAttributesMapping frmKeyAttribsMapping;
                FormFactory.Maintenance.EmployeeCategories frmEmployeeCats;
                FormFactory.Maintenance.EmployeeSecurityGroup frmEmployeeGroup;
                FormFactory.Maintenance.SecurityGroupMaintenance frmSecurityGroupMaint;
                FormFactory.Maintenance.GroupPermissions frmTaskPerms;
                FormFactory.Maintenance.DocumentCreation frmDocCreationSettings;
                FormFactory.Maintenance.DocumentTypes frmDocTypes;
                FormFactory.Maintenance.ThirdPartyApps frmThirdPartyAppss;
                FormFactory.Maintenance.ChangeAssignmentType frmChangeAssignType;
                FormFactory.Maintenance.PartnerResponsibilityChange frmPartnerResponsibilitychange;
                FormFactory.Maintenance.Milestones frmMilestones;
                FormFactory.Maintenance.AssignmentTemplates frmJobTypes;
                FormFactory.Maintenance.JobMode frmJobMode;
                FormFactory.Maintenance.AssignmentTypes frmAssignType;
                FormFactory.Maintenance.Companies frmCompanies;
                FormFactory.Maintenance.Maintenance frmMaintenance;
                DataRowView drvMenu = (DataRowView)((UICommand)Sender).Tag;
                switch (e.Command.Key)
                {
                    case "UserDefined-CustomFieldListCats":
                        MessageBox.Show("To be implemented");
                        break;
                    case "UserDefined-CustomCats":
                        frmCustomCategories = new FormFactory.Maintenance.CustomCategories();
                        frmCustomCategories.Register(0);
                        break;
                    case "UserDefined-CustomFields":
                        frmCustomFields = new FormFactory.Maintenance.CustomFields();
                        frmCustomFields.Register(0);
                        break;
                    case "UserDefined-ScreenText":
                        frmCustomScreenText = new FormFactory.Maintenance.CustomScreenText();
                        frmCustomScreenText.Register(0);
                        break;
                    case "UserDefined-KeyAttribMapping":
                        frmKeyAttribsMapping = new FormFactory.Maintenance.KeyAttributesMapping();
                        frmKeyAttribsMapping.Register(0);
                        break;
                    case "UserDefined-UpdateMultipleExternalLinks":
                        UpdateMultipleExternalLinks();
                        break;
                    case "Employee-EmpCat":
                        frmEmployeeCats = new FormFactory.Maintenance.EmployeeCategories();
                        frmEmployeeCats.Register(0);
                        break;
                    case "Security-EmpGroup":
                        frmEmployeeGroup = new FormFactory.Maintenance.EmployeeSecurityGroup();
                        frmEmployeeGroup.Register(0);
                        break;
                    case "Security-GroupMaint":
                        frmSecurityGroupMaint = new FormFactory.Maintenance.SecurityGroupMaintenance();
                        frmSecurityGroupMaint.Register(0);
                        break;
                    case "Security-TaskPermissions":
                        frmTaskPerms = new FormFactory.Maintenance.GroupPermissions();
                        frmTaskPerms.Register(0);
                        break;
                    case "Documents-MailingSettings":
                        frmDocCreationSettings = new FormFactory.Maintenance.DocumentCreation();
                        frmDocCreationSettings.Register(0);
                        break;
                    case "Documents-DocumentCreationSettings":
                        frmDocTypes = new FormFactory.Maintenance.DocumentTypes();
                        frmDocTypes.Register(0);
                        break;
                    case "Documents-DocumentStorageSettings":
                        ChangeDocumentStorageSettings();
                        break;
                    case "UserDefined-ThirdPartyApps":
                        frmThirdPartyAppss = new FormFactory.Maintenance.ThirdPartyApps();
                        frmThirdPartyAppss.Register(0);
                        break;
                    case "Assignment-ChangeAssignmentType":
                        frmChangeAssignType = new FormFactory.Maintenance.ChangeAssignmentType();
                        frmChangeAssignType.Register(0);
                        break;
                    case "Internal-BulkResponsibilityUpdate":
                        frmPartnerResponsibilitychange = new FormFactory.Maintenance.PartnerResponsibilityChange();
                        frmPartnerResponsibilitychange.Register(0);
                        break;
                    case "Assignment-Milestones":
                        frmMilestones = new FormFactory.Maintenance.Milestones();
                        frmMilestones.Register(0);
                        break;
                    case "Assignment-JobTypes":
                        frmJobTypes = new FormFactory.Maintenance.AssignmentTemplates();
                        frmJobTypes.Register(0);
                        break;
                    case "Assignment-JobMode":
                        frmJobMode = new FormFactory.Maintenance.JobMode();
                        frmJobMode.Register(0);
                        break;
                    case "Assignment-AssignTypes":
                        frmAssignType = new FormFactory.Maintenance.AssignmentTypes();
                        frmAssignType.Register(0);
                        break;
                    case "Online-Practice my.MYOB settings":
                        PracticeMyMYOBSettings();
                        break;
                    case "Online-Activate OnTheGo":
                        ProvisionOnTheGo();
                        break;
                    case "Online-Activate my.MYOB logins":
                        ActivateMyMyobLogins();
                        break;
                    case "Online-Activate Contacts Migration":
                        ActivateContactsMigration();
                        break;
                    case "Internal-Company":
                        frmCompanies = new FormFactory.Maintenance.Companies();
                        frmCompanies.Register(0);
                        break;
                    default:
                        frmMaintenance = new FormFactory.Maintenance.Maintenance(Convert.ToInt32(drvMenu["MaintenanceId"]), UIHelperClass.DeNull(drvMenu["GetDataSP"]).ToString(), UIHelperClass.DeNull(drvMenu["SetDataSP"]).ToString(), UIHelperClass.DeNull(drvMenu["Description"]).ToString(), e.Command.Key);
                        frmMaintenance.Register(0);
                        break;
                }

                drvMenu = null;
            }
        }


        /// <summary>
        /// This procedure maps the click of the Plugins Menu items to appropriate procedures
        /// </summary>
        /// <remarks>
        /// The allows the communication bridge to work
        /// It simply invokes the correct procedure and leaves the 
        /// receiver module to perform its work
        /// </remarks>
        ///
        protected void OnMnuPluginClicked(System.Object Sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            if (e.Command.Tag != null && e.Command.Tag is MYOB.CSSInterface.MenuDelegate)
            {
                MYOB.CSSInterface.MenuDelegate MenuFunction = (MYOB.CSSInterface.MenuDelegate)e.Command.Tag;
                MYOB.CSSInterface.MenuEventArgs args;
                args = new MYOB.CSSInterface.MenuEventArgs(e.Command.Key);

                try
                {
                    // invoke the handler proc per menu clicked with new arguments
                    // such arguments can be used by the invoked handler proc to determine what was the menu clicked
                    MenuFunction.Invoke(null, args);
                }

                catch (System.Reflection.TargetInvocationException ex)
                {
                    // Note: this block fires if the said 3rd party assembly has a bug in its code
                    MYOB.Central.Common.AppServices.MessageService.ShowError(ex);
                }
                catch (Exception ex)
                {
                    MYOB.Central.Common.AppServices.MessageService.ShowError(ex);
                }
            }
        }
        #region "Event Handlers for the top Add New menu Clicks"
        protected void OnMnuNewContactClicked(System.Object Sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            if (Security.SecForm("#Contact #Add New Contact"))
            {
                FormFactory.ClientFrameWork.Wizard frmWizard = new FormFactory.ClientFrameWork.Wizard(modEnums.eDetailsFormType.eContactSummary);
                LocalSettings.Host.RegisterModalForm(frmWizard);
            }
            else
            {
                Interaction.MsgBox(LocalSettings.VPMRSForms.GetString("frmMain.AddNewContact.Message"), MsgBoxStyle.Exclamation, LocalSettings.VPMRSForms.GetString("Global.PermissionDenied"));
            }
        }
        protected void OnNewContactDropdownClicked(System.Object Sender, System.EventArgs e)
        {
            if (Security.SecForm("#Contact #Add New Contact"))
            {
                FormFactory.ClientFrameWork.Wizard frmWizard = new FormFactory.ClientFrameWork.Wizard(modEnums.eDetailsFormType.eContactSummary);
                LocalSettings.Host.RegisterModalForm(frmWizard);
            }
            else
            {
                Interaction.MsgBox(LocalSettings.VPMRSForms.GetString("frmMain.AddNewContact.Message"), MsgBoxStyle.Exclamation, LocalSettings.VPMRSForms.GetString("Global.PermissionDenied"));
            }
        }
        protected void OnMnuNewClientClicked(System.Object Sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            if (Security.SecForm("#Client #Add New Client"))
            {
                Application.DoEvents();
                FormFactory.ClientFrameWork.Wizard frmWizard = new FormFactory.ClientFrameWork.Wizard(modEnums.eDetailsFormType.eClientSummary);
                LocalSettings.Host.RegisterModalForm(frmWizard);
            }
            else
            {
                Interaction.MsgBox(LocalSettings.VPMRSForms.GetString("frmMain.AddNewClient.Message"), MsgBoxStyle.Exclamation, LocalSettings.VPMRSForms.GetString("Global.PermissionDenied"));
            }
        }
        protected void OnNewClientDropdownClicked(System.Object Sender, System.EventArgs e)
        {
            if (Security.SecForm("#Client #Add New Client"))
            {
                Application.DoEvents();
                FormFactory.ClientFrameWork.Wizard frmWizard = new FormFactory.ClientFrameWork.Wizard(modEnums.eDetailsFormType.eClientSummary);
                LocalSettings.Host.RegisterModalForm(frmWizard);
            }
            else
            {
                Interaction.MsgBox(LocalSettings.VPMRSForms.GetString("frmMain.AddNewClient.Message"), MsgBoxStyle.Exclamation, LocalSettings.VPMRSForms.GetString("Global.PermissionDenied"));
            }
        }
        protected void OnMnuNewSupplierClicked(System.Object Sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            if (Security.SecForm("#Supplier #Add New Supplier"))
            {
                FormFactory.ClientFrameWork.Wizard frmWizard = new FormFactory.ClientFrameWork.Wizard(modEnums.eDetailsFormType.eSupplierSummary);
                LocalSettings.Host.RegisterModalForm(frmWizard);
            }
            else
            {
                Interaction.MsgBox(LocalSettings.VPMRSForms.GetString("frmMain.AddNewSupplier.Message"), MsgBoxStyle.Exclamation, LocalSettings.VPMRSForms.GetString("Global.PermissionDenied"));
            }
        }
        protected void OnNewSupplierDropdownClicked(System.Object Sender, System.EventArgs e)
        {
            if (Security.SecForm("#Supplier #Add New Supplier"))
            {
                FormFactory.ClientFrameWork.Wizard frmWizard = new FormFactory.ClientFrameWork.Wizard(modEnums.eDetailsFormType.eSupplierSummary);
                LocalSettings.Host.RegisterModalForm(frmWizard);
            }
            else
            {
                Interaction.MsgBox(LocalSettings.VPMRSForms.GetString("frmMain.AddNewSupplier.Message"), MsgBoxStyle.Exclamation, LocalSettings.VPMRSForms.GetString("Global.PermissionDenied"));
            }
        }
        protected void OnMnuNewEmployeeClicked(System.Object Sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            try
            {
                int activeCount = MYOB.Central.WS.WebServices.Core.GetNumberActiveEmployees(LocalSettings.ConnectionStringKey);

                if (Security.SecForm("#Employee #Add New Employee"))
                {
                    if (activeCount >= LocalSettings.MaxEmployees)
                    {
                        Interaction.MsgBox(LocalSettings.VPMRSErrors.GetString("frmMain.AddNewEmployee.MaxEmployees.Message"), MsgBoxStyle.Exclamation, LocalSettings.VPMRSForms.GetString("ExclamationTitle"));
                        return;
                    }

                    FormFactory.ClientFrameWork.Wizard frmWizard = new FormFactory.ClientFrameWork.Wizard(modEnums.eDetailsFormType.eEmployeeSummary);
                    LocalSettings.Host.RegisterModalForm(frmWizard);
                }
                else
                {
                    Interaction.MsgBox(LocalSettings.VPMRSForms.GetString("frmMain.AddNewEmployee.Message"), MsgBoxStyle.Exclamation, LocalSettings.VPMRSForms.GetString("Global.PermissionDenied"));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        protected void OnNewEmployeeDropdownClicked(System.Object Sender, System.EventArgs e)
        {
            try
            {
                int activeCount = MYOB.Central.WS.WebServices.Core.GetNumberActiveEmployees(LocalSettings.ConnectionStringKey);

                if (Security.SecForm("#Employee #Add New Employee"))
                {
                    if (activeCount >= LocalSettings.MaxEmployees)
                    {
                        Interaction.MsgBox(LocalSettings.VPMRSErrors.GetString("frmMain.AddNewEmployee.MaxEmployees.Message"), MsgBoxStyle.Exclamation, LocalSettings.VPMRSForms.GetString("ExclamationTitle"));
                        return;
                    }

                    FormFactory.ClientFrameWork.Wizard frmWizard = new FormFactory.ClientFrameWork.Wizard(modEnums.eDetailsFormType.eEmployeeSummary);
                    LocalSettings.Host.RegisterModalForm((MYOB.CSSInterface.FrameworkForm)frmWizard);
                }
                else
                {
                    Interaction.MsgBox(LocalSettings.VPMRSForms.GetString("frmMain.AddNewEmployee.Message"), MsgBoxStyle.Exclamation, LocalSettings.VPMRSForms.GetString("Global.PermissionDenied"));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region "Event Handlers for the View menu Clicks"
        /// <summary>
        /// This procedure handles the clicking of the Sidebar menu items in the toolbar
        /// by toggling the menu check state and showing or hiding the explorer bar.
        /// </summary>
        protected void OnMnuSideBarItemsClicked(System.Object Sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            UICommand pouter = (UICommand)Sender;
            pouter.Checked = (Janus.Windows.UI.InheritableBoolean)(~(int)pouter.Checked);
            pnlExplorerBar.Closed = !pnlExplorerBar.Closed;

            if (!pnlExplorerBar.Closed)
            {
                pnlExplorerBar.Visible = true;
            }
        }
        protected void OnMnuDisplayOptionsItemsClicked(System.Object Sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            if (!Security.SecForm("[Home] [Views] [DisplayOptions]"))
            {
                Interaction.MsgBox(LocalSettings.VPMRSErrors.GetString("frmDisplayOptions.AccessDenied"), MsgBoxStyle.Exclamation, LocalSettings.VPMRSErrors.GetString("Security.PermissionDenied.Message"));
            }
            else
            {
                var dispOptions = new HomePage.frmDisplayOptions();
                dispOptions.ShowDialog();
            }
        }
        #endregion
        #region "Event handlers for the user menu item login/logout"
        protected void OnMnuLogOutClicked(System.Object Sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            LogOut();
            MainApplication.LogOut();
            ResetHost();
            LoginService cManager = new LoginService();
            cManager.ShowLoginScreen();
            cManager.PostSuccessfulLogin();
            if (LocalSettings.LoggedIn)
            {
                // now open the default view based off the user/group profile
                OpenLoginDefaultView();
                SetTitleText();
            }
            else
            {
                FrameWork.ExitApp();
            }

        }
        #endregion
        #region "Event handlers for the user menu item culture info"
        protected void OnMnuCultureEnClicked(System.Object Sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            LocalSettings.VPMRSForms.ChangeCulture("En");
        }
        protected void OnMnuCultureFrClicked(System.Object Sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            LocalSettings.VPMRSForms.ChangeCulture("Fr");
        }
        protected void OnMnuCultureItClicked(System.Object Sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            LocalSettings.VPMRSForms.ChangeCulture("It");
        }
        #endregion

        #region "Event handlers for the help menu options"
        /// <summary>
        /// Help -> User Guide
        /// </summary>
        protected void OnMnuHelpClicked(System.Object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            UIHelperClasses.HelpFunctions.ShowHelpWindowForTag((string)null);

        }

        /// <summary>
        /// Event handler for the help/about menu option
        /// </summary>
        protected void OnMnuHelpAboutClicked(System.Object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            var frmAbout = new FormFactory.ClientFrameWork.HelpAbout();

            LocalSettings.Host.RegisterModalForm(frmAbout);
        }

        /// <summary>
        /// Event handler for the Window/WindowList/CloseAll option
        /// </summary>
        protected void OnMnuCloseAllClicked(System.Object Sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
                var cEvents = new System.ComponentModel.CancelEventArgs();
            CloseAllTabs(cEvents);
        }

        /// <summary>
        /// Fires just before the Favourites menu is expanded so we can ensure
        /// that our menu state remains accurate whenever a user adds or removes
        /// an entry.
        /// </summary>
        protected void OnMnuFavouritePop(System.Object Sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            PopulateFavouriteMenus(null, System.EventArgs.Empty);
        }
        protected void OnChildWindowClicked(System.Object Sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            UICommand pCommand = (UICommand)Sender;
            object pOuterForm;
            string strText = pCommand.Text;
            //Match the text clicked to the appropriate window on the TabTopWindows collection
            foreach (MYOB.CSSInterface.SideBarGroups pSideBar in _ColSideBarGroups)
            {
                if (pSideBar.Form.Text == strText)
                {
                    pOuterForm = pSideBar.Form;
                    foreach (Janus.Windows.UI.Tab.UITabPage pTabPage in tabMain.TabPages)
                    {
                        if (pOuterForm is MYOB.CSSInterface.ICSSDisplayMainArea && Convert.ToInt32(((Control)pTabPage).Tag) == ((MYOB.CSSInterface.ICSSDisplayMainArea)pOuterForm).CollectionID)
                        {
                            tabMain.SelectedTab = pTabPage;
                            break;
                        }
                    }

                    break;
                }
            }
        }
        #endregion
        /// <summary>
        /// Special event handler for the File/Exit option
        /// </summary>
        /// <remarks>
        /// We need to make sure that we manually save down the spell-check dictionary as
        /// we exit the application.
        /// </remarks>
        protected void OnMnuExitClicked(System.Object Sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            UIHelperClasses.SpellCheckDict.SaveUserDict();
            FrameWork.ExitApp();
        }

        protected void ChangeDocumentStorageSettings()
        {
            IWin32Window owner = this;
            MYOB.Central.Document.ChangeDocumentsTabViewForm.ShowDocumentStorageSettings(ref owner);
        }

        protected void UpdateMultipleExternalLinks()
        {
            IWin32Window owner = this;
            Maintenance.UpdateMultipleExternalLinksForm.ShowUpdateMultipleExternalLinksForm(ref owner);
        }

        protected void PracticeMyMYOBSettings()
        {
            MYOB.AF.UI.Maintenance.PracticeMyMYOBSettingsForm.DisplayPracticeMyMyobSettings(this);
        }

    }
}
#endregion
#pragma warning restore 8618, 1591
