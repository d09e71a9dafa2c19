using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Janus.Licensing;
using Janus.Windows.CalendarCombo;
using Janus.Windows.ExplorerBar;
using Janus.Windows.UI;
using Janus.Windows.UI.CommandBars;
using Janus.Windows.UI.Dock;
using Janus.Windows.UI.Tab;
using Microsoft.Win32;
using MYOB.AF;
using MYOB.AF.BusinessLogic;
using MYOB.AF.BusinessLogic.Maintenance;
using MYOB.AF.BusinessLogic.PracticeOnline;
using MYOB.AF.Core.CommonControls;
using MYOB.AF.Core.DMAPI;
using MYOB.AF.Core.Telemetry;
using MYOB.AF.Licensing;
using MYOB.AF.UI.Maintenance;
using MYOB.CSS;
using MYOB.CSSInterface;
using Renladex.VPM.Client.UIHelperClasses;
using Renladex.VPM.Client.UIHelperClasses.Plugins;
using KM = MYOB.AF.Core.DMAPI;
using CentralWebServices = MYOB.AF.BusinessLogic.CentralMYOBService;
using VPMOL = MYOB.AF.BusinessLogic.OnlineServices.VPMOnLine;

namespace Renladex.VPM.Client.ClientFrameWork
{
    public partial class frmMain : Form
    {
        #region ProvisionOnTheGo

        protected void ProvisionOnTheGo()
        {
            var provService = new MYOB.AF.BusinessLogic.Maintenance.ProvisioningService();

            if (provService.HasBeenProvisionedOnline(99))
            {
                MYOB.Central.Common.AppServices.MessageService.ShowMessage(LocalSettings.VPMRSForms.GetString("frmMaintenance.OnTheGoAlreadyActivated"));
                return;
            }

            MYOBProgressForm aFrmProgress = new MYOBProgressForm();

            try
            {
                aFrmProgress.Show("Setting up online data...", this);
                Application.DoEvents();

                // Provision the product in online and local database.
                var provisionTask = provService.CreateProvisionedProduct(99);

                provisionTask.Wait();

                if (provisionTask.Result)
                    MYOB.Central.Common.AppServices.MessageService.ShowMessage(LocalSettings.VPMRSForms.GetString("frmMaintenance.OnTheGoActivated"));
            }
            catch (PingException exPing)
            {
                MYOB.Central.Common.AppServices.MessageService.ShowError(exPing.Message);
            }
            catch (Exception exProv)
            {
                MYOB.Central.Common.AppServices.MessageService.ShowMessage(LocalSettings.VPMRSErrors.GetString("frmMaintenance.Error.OnTheGoNotActivated"));
            }
            finally
            {
                aFrmProgress.StatusLine = "";
                aFrmProgress.Hide();
                Application.DoEvents();
            }
        }


        private void ActivateMyMyobLogins()
        {
            DialogResult r = ActivateMyDotByAdminForm.DisplayAsDialog(this);
            if (r == DialogResult.Abort)
            {
                FrameWork.ExitApp();
            }
        }
        #endregion

        #region ActivateContactsMigration

        /// <summary>
        /// Asks if the User wants to activated the Contacts Migration.
        /// </summary>
        protected void ActivateContactsMigration()
        {
            #region Declarations

            // Online Service.
            var onlineProvisionService = new MYOB.AF.BusinessLogic.Maintenance.ProvisioningService()
                {
                    DisablePromptConfirmationBeforeProvisioning = true
                };

            // Practice Online Service.
            var practiceOnlineService = new PracticeOnlineService();

            #endregion

            // Check if it is already provisioned
            if (onlineProvisionService.HasBeenProvisionedContactsMigration())
            {
                MYOB.Central.Common.AppServices.MessageService.ShowMessage(LocalSettings.VPMRSForms.GetString("frmMaintenance.ContactsMigrationAlreadyActivated"));
            }
            else
            {
                #region Ask the confirmation

                try
                {
                    var dr = MessageBox.Show(
                        LocalSettings.VPMRSForms.GetString(
                            "frmMaintenance.BeginContactsMigrationMessage"),
                                LocalSettings.VPMRSForms.GetString(
                                    "frmMaintenance.ContactsMigrationMessageBoxCaption"),
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (dr == DialogResult.Yes)
                    {
                        #region Show Terms and Conditions

                        bool accepted;

                        // Verify if it is provisioned.
                        var practiceOnlineProvisioningService =
                            new PracticeOnlineProvisionService();

                        accepted = practiceOnlineProvisioningService.IsPracticeOnLineProvisioned();

                        if (!accepted)
                        {
                            accepted = PracticeOnlineTermsConditionsForm.AskQuestion(this);
                            practiceOnlineService.PostTermsOfUseEvent(accepted);

                            if (!accepted)
                            {
                                return;
                            }
                        }

                        #endregion

                        // Start the Synching process.
                        ProvisionContactsMigration();
                    }
                }
                catch (Exception ex)
                {
                    MYOB.Central.Common.AppServices.MessageService.ShowMessage(LocalSettings.VPMRSErrors.GetString("frmMaintenance.ActivateContactsMigrationErrorMessage"));
                }

                #endregion
            }
        }

        /// <summary>
        /// Provisions the Contacts Migration.
        /// </summary>
        private void ProvisionContactsMigration()
        {
            var provService = new MYOB.AF.BusinessLogic.Maintenance.ProvisioningService();

            var activateTask = provService.ProvisionContactsMigration();
            activateTask.Wait();

            if (!activateTask.Result)
                MYOB.Central.Common.AppServices.MessageService.ShowMessage(
                    LocalSettings.VPMRSErrors.GetString("frmMaintenance.ActivateContactsMigrationErrorMessage"));
        }
        #endregion

        #region CommandClick

        private void CommandClick(object sender, CommandEventArgs e)
        {
            UICommand Command = e.Command;

            if (Command != null)
            {
                if (Operators.CompareString(Command.Key, "Close", false) == 0)
                {
                    try
                    {
                        if (Command.Tag is ICSSDisplayMainArea)
                        {
                            CSSCancelEventArgs Cancel = new CSSCancelEventArgs(CSSCancelEventArgs.FormCloseType.MSIClose);
                            ((ICSSDisplayMainArea)Command.Tag).CloseForm(this, Cancel);
                        }
                    }
                    catch (Exception exp)
                    {
                        Interaction.MsgBox("Failed to close tab" + ControlChars.CrLf + ControlChars.CrLf + exp.ToString(), MsgBoxStyle.OkOnly, null);
                    }
                }
                else
                {
                    System.ComponentModel.CancelEventArgs Cancel = new System.ComponentModel.CancelEventArgs();
                    CloseAllTabs(Cancel);
                }
            }
        }
        #endregion

        #region tabMain_MouseUp

        private void tabMain_MouseUp(object sender, MouseEventArgs e)
        {
            UIContextMenu ctxMenu = new UIContextMenu("Close");

            if (e.Button == MouseButtons.Right)
            {
                UICommand ctxCloseTab = new UICommand("Close", LocalSettings.VPMRSForms.GetString("Global.Close"));
                ctxCloseTab.Tag = tabMain.SelectedTab.Controls[0];
                ctxMenu.Commands.Add(ctxCloseTab);

                UICommand ctxCloseAll = new UICommand("CloseAll", LocalSettings.VPMRSForms.GetString("mnuMain.Window.CloseAll"));
                ctxMenu.Commands.Add(ctxCloseAll);
                ctxMenu.CommandClick += new CommandEventHandler(CommandClick);
                ctxMenu.Show();
            }
        }
        #endregion

        #region tabMain_ChangingSelectedTab

        private void tabMain_ChangingSelectedTab(object sender, TabCancelEventArgs e)
        {
            object tabForm;
            object prevTabForm;

            if (_ColSideBarGroups.Count > 0)
            {
                tabForm = null;
                if (e.Page != null)
                {
                    tabForm = e.Page.Controls[0];
                }

                prevTabForm = null;
                try
                {
                    if (e.PreviousPage != null && e.PreviousPage.Controls.Count > 0)
                    {
                        prevTabForm = e.PreviousPage.Controls[0];
                    }
                }
                catch (Exception exTab)
                {

                }

                if (tabForm != null)
                {
                    foreach (SideBarGroups entry in _ColSideBarGroups)
                    {
                        //Register the Parent form into the Panel
                        if (tabForm is ICSSDisplayMainArea && entry.CollectionID == ((ICSSDisplayMainArea)tabForm).CollectionID)
                        {
                            RegisterChildForm(entry);
                        }

                        if (prevTabForm != null && prevTabForm is ICSSDisplayMainArea && entry.CollectionID == ((ICSSDisplayMainArea)prevTabForm).CollectionID
                        && entry.Form is ICSSMainTabChange)
                        {
                            ((ICSSMainTabChange)entry.Form).TabLostFocus();
                        }

                        if (tabForm is ICSSDisplayMainArea && entry.CollectionID == ((ICSSDisplayMainArea)tabForm).CollectionID && entry.Form is ICSSMainTabChange)
                        {
                            ((ICSSMainTabChange)entry.Form).TabGainFocus();
                        }
                    }
                }
            }
        }
        #endregion

        #region tabMain_TabClosed

        private void tabMain_TabClosed(object sender, TabEventArgs e)
        {
            tabMain.TabPages.Remove(e.Page);
            if (mPreviousPage != null && tabMain.TabPages.Contains(mPreviousPage))
            {
                mPreviousPage.Selected = true;
            }
            mTabClosing = false;

            if (e.Page == mPreviousPage) { mPreviousPage = null; }
        }
        #endregion

        #region tabMain_SelectedTabChanged

        private void tabMain_SelectedTabChanged(object sender, TabEventArgs e)
        {

            if (e.Page != null)
            {
                if ((e.Page.Controls.Count > 0) && (e.Page.Controls[0] is Form))
                {
                    ActivateMdiChild((Form)e.Page.Controls[0]);
                    ((Form)e.Page.Controls[0]).Activate();
                }
            }

            if (!mTabClosing)
            {
                mPreviousPage = e.PreviousPage;
            }
        }
        #endregion

        #region tabMain_ClosingTab

        private void tabMain_ClosingTab(object sender, TabCancelEventArgs e)
        {

            try
            {
                bool IsVisible = e.Page.Visible;
                for (int i = this._ColSideBarGroups.Count - 1; i >= 0; i += -1)
                {
                    if (this._ColSideBarGroups[i].CollectionID == Conversions.ToInteger(e.Page.Tag))
                    {
                        try
                        {
                            _CloseTabClicked = true;
                            CSSCancelEventArgs Cancel = new CSSCancelEventArgs(CSSCancelEventArgs.FormCloseType.CloseTab);
                            Form tabForm = this._ColSideBarGroups[i].Form; // a form that closes itself leaves the collection: i is then another tab's
                            ((ICSSDisplayMainArea)tabForm).CloseForm(RuntimeHelpers.GetObjectValue(sender), Cancel);
                            if (Cancel.Cancel)
                            {
                                e.Page.Visible = IsVisible;
                                e.Cancel = true;
                                return;
                            }
                            else
                            {
                                if (tabForm != null) { tabForm.Close(); }
                            }
                        }
                        catch (Exception exp)
                        {
                            e.Page.Visible = IsVisible;
                            e.Cancel = true;
                        }
                        finally
                        {
                            _CloseTabClicked = false;
                        }
                        if (this._ColSideBarGroups.Count <= 0)
                        {
                            ClearSideBar();
                        }
                        break;
                    }
                }
                mTabClosing = true;
            }
            catch (Exception ex)
            {
                ;
            }
            finally
            {
                GC.Collect(GC.MaxGeneration, GCCollectionMode.Forced);
                GC.WaitForPendingFinalizers();
            }
        }
        #endregion

        #region RemoveTabPage

        private void RemoveTabPage(int CollectionID, string FormText)
        {
            UITabPage TabPage;

            if (_CloseTabClicked == false)
            {
                try
                {
                    ArrayList TabPagesToRemove = new ArrayList();
                    foreach (UITabPage TabPage_loopVariable in tabMain.TabPages)
                    {
                        TabPage = TabPage_loopVariable;
                        if (Conversions.ToInteger(TabPage.Tag) == CollectionID)
                        {
                            TabPagesToRemove.Add(TabPage);
                        }
                    }

                    foreach (UITabPage TabPage_loopVariable in TabPagesToRemove)
                    {
                        TabPage = TabPage_loopVariable;
                        mTabClosing = true;
                        tabMain.TabPages.Remove(TabPage);

                        if (TabPage == mPreviousPage) { mPreviousPage = null; }
                    }

                    if ((mPreviousPage != null) && tabMain.TabPages.Contains(mPreviousPage))
                    {
                        tabMain.SelectedTab = mPreviousPage;
                    }

                    mTabClosing = false;
                }
                catch (InvalidOperationException exOp)
                {
                    //To keep things moving along
                }
                catch (Exception exp)
                {
                    Interaction.MsgBox("Failed to remove form " + FormText + " from tab control" + ControlChars.CrLf + ControlChars.CrLf + exp.Message, MsgBoxStyle.Exclamation, "VPM Error");
                }
            }
        }
        #endregion

        #region SetFocusOnTab

        private void SetFocusOnTab(int CollectionID)
        {
            for (int i = this._ColSideBarGroups.Count - 1; i >= 0; i += -1)
            {
                SideBarGroups CurForm = this._ColSideBarGroups[i];
                if (CurForm.CollectionID == CollectionID)
                {
                    UITabPage foundTabPage = (UITabPage)CurForm.Form.Parent;
                    foundTabPage.Selected = true;
                    CurForm.Form.Activate();
                    RegisterChildForm(CurForm);
                    break;
                }
            }
        }
        #endregion

        #region ChildSelectedTabChanged

        /// <summary>
        /// Event Handler for When the child tab changes. 
        /// This intern sends control to the SetChildTab function
        /// </summary>
        private void ChildSelectedTabChanged(object sender, TabEventArgs e)
        {
            SetChildTab((UITab)sender, e.Page);
        }


        /// <summary>
        /// Sets the tab of the child tab controls
        /// </summary>
        /// <param name="tabControl">The tab control which had its tab changed</param>
        /// <param name="Page">The Tab Page which has focus</param>
        private void SetChildTab(UITab tabControl, UITabPage Page)
        {
            bool sideBarFound;
            SideBarGroups sideBarGrp;
            ICSSChildSideBarItems childForm;

            //Find the Parent tab for the child form in the controls
            Form ChFind = (Form)((Control)tabControl).FindForm();

            if ((ChFind is ICSSDisplayMainArea) == false)
            {
                return;
            }

            sideBarGrp = null;

            foreach (SideBarGroups entry in _ColSideBarGroups)
            {
                if (entry.CollectionID == ((ICSSDisplayMainArea)ChFind).CollectionID)
                {
                    sideBarGrp = entry;
                    break;
                }
            }

            if (sideBarGrp == null)
            {
                return;
            }

            childForm = null;
            if (Page.Controls.Count > 0 && Page.Controls[0] is ICSSChildSideBarItems)
            {
                childForm = ((ICSSChildSideBarItems)Page.Controls[0]);
            }

            if (childForm != null)
            {
                sideBarFound = false;
                foreach (SideBarGroup entry in sideBarGrp)
                {
                    if (entry.ChildForm == childForm)
                    {
                        sideBarFound = true;
                        break;
                    }
                }
                if (sideBarFound == false)
                {
                    SideBarGroup[] api = childForm.GetSideBarItems();
                    if (api != null)
                    {
                        foreach (SideBarGroup grp in api)
                        {
                            sideBarGrp.Add(grp);
                        }
                    }
                }
            }
            if (sideBarGrp.EnableChildGroups(childForm))
            {
                RegisterChildForm(sideBarGrp);
            }
        }
        #endregion

        #region ChildFormClosing

        /// <summary>
        /// The event handler for when a child form closes
        /// It determins which child form has closed, 
        /// closes all child forms, 
        /// finds the corresponding tab and closes it
        /// </summary>
        private void ChildFormClosing(object sender, FormClosingEventArgs e)
        {
            if (!e.Cancel)
            {
                try
                {
                    //They Need to be closed not hidden.
                    ICSSDisplayMainArea ParentForm = null;
                    SuspendLayout();
                    foreach (UITabPage TabPage_loopVariable in tabMain.TabPages)
                    {
                        UITabPage TabPage = TabPage_loopVariable;
                        ICSSDisplayMainArea Parent = sender as ICSSDisplayMainArea;

                        if (Parent != null && Operators.ConditionalCompareObjectEqual(TabPage.Tag, Parent.CollectionID, false))
                        {
                            TabPage.Visible = false;
                            ParentForm = Parent;
                            break;
                        }
                    }

                    if (ParentForm != null)
                    {
                        CloseChildForms(ParentForm.CollectionID);
                        Form f = (Form)sender;
                        f.FormClosing -= ChildFormClosing;
                        object obj = RuntimeHelpers.GetObjectValue(GetParamArrayFromCollectionID(ParentForm.CollectionID));
                        RemoveFromCollection(ParentForm.CollectionID, f.Text);
                        RemoveTabPage(ParentForm.CollectionID, f.Text);
                        FrameworkEventArgs e1 = new FrameworkEventArgs();
                        if (obj is MYOB.CSSInterface.FrameworkForm)
                        {
                            e1.FrameworkForm = (MYOB.CSSInterface.FrameworkForm)obj;
                        }
                        if (tabMain.TabPages.Count == 0)
                        {
                            ClearSideBar();
                        }

                        CSSLocalMenu Menu = f.Tag as CSSLocalMenu;

                        if (Menu != null)
                        {
                            foreach (CSSLocalMenu item in Menu)
                            {
                                if (mnuMain.Commands.Contains(item.Key))
                                {
                                    UICommand foundCommand = mnuMain.Commands[item.Key];
                                    ((CSSLocalMenu)foundCommand.Tag).CallBack = null;
                                    foundCommand.Tag = null;
                                    foundCommand.Click -= OnMnuLocalFormMenuClicked;
                                    RemoveLocalMenuHandlers(item, foundCommand);
                                    if (foundCommand.Commands.Count == 0)
                                    {
                                        mnuMain.Commands.Remove(foundCommand);
                                    }
                                }
                            }

                        }
                    }
                }
                catch (Exception ex)
                {
                    MYOB.Central.Common.AppServices.Logger.Instance.Debug(ex.Message);
                }
                finally
                {
                    ResumeLayout();
                }

            }
        }
        #endregion

        #region ExternalFormClosing

        private void ExternalFormClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            FrameworkEventArgs e1 = new FrameworkEventArgs();
            e1.FrameworkForm = (MYOB.CSSInterface.FrameworkForm)sender;
        }
        #endregion

        #region AddTooBarPlugIn

        /// <summary>
        /// Adds the Toolbar Item Contributed by PlugIn to the Toobar
        /// Only the PlugIn That is selected is added to and original Item
        /// is clonned and added in the place which is given by the Position
        /// Parameter
        /// </summary>
        internal void AddTooBarPlugIn()
        {


            StartFormUpdate();
            foreach (DictionaryEntry e in LocalSettings.HomePageApplets["MYOB.CSSInterface.MainToolBarItems"])
            {
                PlugIn p = (PlugIn)e.Value;
                MainToolBarItems ToolBarItems;
                try
                {
                    ToolBarItems = (MainToolBarItems)p.CreateInstance();
                    if (ToolBarItems == null)
                    {
                        continue;
                    }
                }
                catch (TargetInvocationException Inner)
                {
                    MYOB.Central.Common.AppServices.MessageService.ShowError(Inner);
                    continue;
                }
                catch (Exception Ex)
                {
                    MYOB.Central.Common.AppServices.MessageService.ShowError(Ex);
                    continue;
                }

                foreach (MainToolBarItem ToolItem in ToolBarItems)
                {
                    DropdownButton TmpBtn = new DropdownButton();

                    if (ToolItem.FrameWorkForm == null)
                    {
                        TmpBtn.Name = ToolItem.Tag.ToString();
                        TmpBtn.TagString = ToolItem.Tag.ToString();
                        TmpBtn.Tag = ToolItem.Tag;
                        TmpBtn.Label = ToolItem.Name;
                    }
                    else
                    {
                        MYOB.Central.Common.AppServices.Logger.Instance.Debug("Creating toolbar item for " + ToolItem.FrameWorkForm.FullyQualifiedName);
                        TmpBtn.Name = ToolItem.FrameWorkForm.FullyQualifiedName;
                        TmpBtn.TagString = ToolItem.FrameWorkForm.FullyQualifiedName;
                        TmpBtn.Tag = ToolItem.FrameWorkForm;
                        TmpBtn.Label = ToolItem.Name;
                    }

                    if (ToolItem.ToolBarItemMenus != null)
                    {
                        TmpBtn.DropdownMenu = CreateDropDownMenuForPlusgInToolBarItem(ToolItem);
                    }

                    if (ToolItem.Image == null)
                    {
                        TmpBtn.Image = LocalSettings.ImageList.Images[ToolItem.ImageIndex];
                    }
                    else
                    {
                        TmpBtn.Image = ToolItem.Image;
                    }

                    switch (TmpBtn.TagString)
                    {
                        case "MYOB.KM.UI.DMCentralPlugIn.DMFullTextSearchForm":
                            {
                                TmpBtn.Image = LocalSettings.GetImageResource("Renladex.VPM.Client.UIHelperClasses.DocumentManager46.png");
                                TmpBtn.DropDown.Enabled = TmpBtn.DropdownMenu != null ? (true) : (false);
                                break;
                            }
                        case "IntranetApplet.frmIntranet":
                            {
                                TmpBtn.Image = LocalSettings.GetImageResource("Renladex.VPM.Client.UIHelperClasses.Intranet46.png");
                                TmpBtn.DropDown.Enabled = TmpBtn.DropdownMenu != null ? (true) : (false);
                                break;
                            }
                    }

                    if (TmpBtn.TagString.Equals("MYOB.Workpapers.Plugin.Forms.WorkpapersHomePage"))
                    {
                        TmpBtn.DropDown.Enabled = TmpBtn.DropdownMenu != null ? (true) : (false);
                    }

                    TmpBtn.ButtonClicked += OnToolBarButtonClicked;

                    double position = LocalSettings.GetToolbarPosition(TmpBtn.Label, ToolItem.Position);
                    toolBar.Insert(position, TmpBtn);
                }
            }

            EndFormUpdate();
        }

        #endregion
    }
}
