using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using MYOB.CSS;
using MYOB.CSSInterface;
using Renladex.VPM.Client.ClientFrameWork;
using Renladex.VPM.Client.HomePage;
using Renladex.VPM.Client.UIHelperClasses;
using Renladex.VPM.Client.UIHelperClasses.FormFactory.HomePage;
using Renladex.VPM.Client.UIHelperClasses.FormFactory.Reports;
using Renladex.VPM.Client.UIHelperClasses.FormFactory;
using MsgBoxStyle = Microsoft.VisualBasic.MsgBoxStyle;
using FrameworkForm = MYOB.CSSInterface.FrameworkForm;

using Janus.Windows.UI;
using Janus.Windows.UI.CommandBars;
using Janus.Windows.UI.StatusBar;
using LogicNP.FolderViewControl;
using Janus.Windows.UI.Dock;
using Janus.Windows.UI.Tab;
using Janus.Windows.CalendarCombo;
using MYOB.Central.Common;
using MYOB.Central.Common.AppServices;
using MYOB.Central.Common.Enums;
using Renladex.VPM.Client.UIHelperClasses.Plugins;
using MYOB.AF.Core.DataObjects.Util;
using Application=System.Windows.Forms.Application;

namespace Renladex.VPM.Client.ClientFrameWork
{
	
	public partial class frmMain : System.Windows.Forms.Form
	{
        #region Recent Activity
		private void UpdateRecentActivity()
		{
			int iLoop = 0;
			var objCmd = default(Janus.Windows.UI.CommandBars.UICommand);
			var objRecentActivity = new RecentActivity();

			objCmd = mnuMain.Commands["mnuFile"].Commands["mnuRecentActivity"];

			foreach (Janus.Windows.UI.CommandBars.UICommand aCmd in objCmd.Commands) {
				if (Operators.CompareString(aCmd.Description, "Recent", false) == 0) {
					aCmd.Visible = Janus.Windows.UI.InheritableBoolean.True;
				}
			}

			if (objRecentActivity.Count == 0) {
				foreach (Janus.Windows.UI.CommandBars.UICommand aCmd in objCmd.Commands) {
					if (Operators.CompareString(aCmd.Description, "Recent", false) == 0) {
						aCmd.Visible = Janus.Windows.UI.InheritableBoolean.False;
					}
				}
			} else {
				//Hide all
				for (iLoop = 1; iLoop <= objRecentActivity.ListSize; iLoop++) {
					objCmd.Commands["mnuRecent" + Conversions.ToString(iLoop)].Visible = Janus.Windows.UI.InheritableBoolean.False;
				}
			}

            if (objRecentActivity.Count > 0)
            {
				for (iLoop = 1; iLoop <= objRecentActivity.Count; iLoop++) {
					var objLocalCmd = objCmd.Commands["mnuRecent" + Conversions.ToString(iLoop)];
					objLocalCmd.Tag = objRecentActivity[objRecentActivity.Count - iLoop].Key;
					objLocalCmd.Text = "&" + Conversions.ToString(iLoop) + " " + objRecentActivity[objRecentActivity.Count - iLoop].Description;
					objLocalCmd.Visible = Janus.Windows.UI.InheritableBoolean.True;
					objLocalCmd.Enabled = Janus.Windows.UI.InheritableBoolean.True;
				}
			} else {
				objCmd = objCmd.Commands["mnuRecent1"];
				objCmd.Enabled = Janus.Windows.UI.InheritableBoolean.False;
				objCmd.Text = "(No recently opened pages)";
				objCmd.Visible = Janus.Windows.UI.InheritableBoolean.True;
			}
		}

		private void OnMnuRecentActivityClicked(Object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
		{
			ActivityItem objActivityItem = null;
			var objRecentActivity = new RecentActivity();

			foreach (ActivityItem oActivityItem in objRecentActivity) {
				if (Operators.ConditionalCompareObjectEqual(oActivityItem.Key, e.Command.Tag, false)) {
					objActivityItem = oActivityItem;
				}
			}

			if (objActivityItem != null)
			{
					switch (objActivityItem.Type)
					{
							case MRUItemType.Client:
									CssContext.Instance.Host.OpenClient(objActivityItem.ID);
									break;
							case MRUItemType.Contact:
									CssContext.Instance.Host.OpenContact(objActivityItem.ID);
									break;
							case MRUItemType.Employee:
									CssContext.Instance.Host.OpenEmployee(objActivityItem.ID);
									break;
							case MRUItemType.Job:
									CssContext.Instance.Host.OpenAssignment(objActivityItem.ID);
									break;
							case MRUItemType.Plugin:
									if (LocalSettings.HomePageApplets["MYOB.CSSInterface.CSSMRUType"] != null)
									{
											foreach (System.Collections.DictionaryEntry objDictEntry in LocalSettings.HomePageApplets["MYOB.CSSInterface.CSSMRUType"])
											{
													var OplugIn = (PlugIn)objDictEntry.Value;

													try
													{
															var objDialog = (CSSMRUType)OplugIn.CreateInstance();
															if (objDialog != null)
															{
																	if (Operators.CompareString(objDialog.GetType().FullName, objActivityItem.PluginName, false) == 0)
																	{
																			var objItem = new CSSMRUItem(objActivityItem.ID, objActivityItem.Description, MRUItemType.Plugin, objActivityItem.PluginName);
																			var oArg = new MRUEventArgs(objItem);
																			objDialog.MRUItemClicked(this, oArg);
																			break;
																	}
															}
													}
													catch (TargetInvocationException ex)
													{
															MessageService.ShowError(ex);
													}
													catch (Exception ex)
													{
															MessageService.ShowError(ex);
													}
											}
									}
									break;
					}
			}
		}
		#endregion

		#region Tab and Child Collection

        internal SideBarGroups RegisterFormInternal(System.Windows.Forms.Form form, int collectionId, bool callerIsParent)
		{
			if (form == null) {
				throw new ArgumentNullException("form");
			}
			Logger.Instance.Debug("Registering form " + form.GetType().FullName);
			SideBarGroups colSideBarGroups = null;
			try {
				//Add tab for the form
				var aTab = new Janus.Windows.UI.Tab.UITabPage(form.Text);
				StartFormUpdate();
				aTab.Tag = _CollectionIDCount;
				RegisterFormInfo(_CollectionIDCount, form);
				aTab.PanelFormatStyle.BackColor = Color.White;

				//Call the Register method on the form.
				//The method should return the collection of side bar groups.
				colSideBarGroups = ((ICSSDisplayMainArea)form).Register();
				//If there is no form collection here, then there was some error or the form cancelled its opening
				if (colSideBarGroups != null) {
					if (colSideBarGroups.Form == null) {
						colSideBarGroups.Form = form;
					}

					if (callerIsParent) {
						colSideBarGroups.HasParent = callerIsParent;
						colSideBarGroups.ParentCollectionID = collectionId;
					} else {
						colSideBarGroups.HasParent = false;
					}

					//Now the tab needs to be set up
					aTab.Text = form.Text;
					tabMain.TabPages.Add(aTab);
					//Set the form visible
					colSideBarGroups.Form.AutoScroll = true;
					colSideBarGroups.Form.TopLevel = false;
					colSideBarGroups.Form.Parent = aTab;
					colSideBarGroups.Form.Dock = System.Windows.Forms.DockStyle.Fill;
					colSideBarGroups.Form.FormClosing += this.ChildFormClosing;
					colSideBarGroups.Form.Visible = true;
					aTab.Selected = true;

					RegisterChildForm(colSideBarGroups);

					//Add the CollectionID to the ICSSDisplayMainArea object. This is for use within the clas to retrieve the form from the tab bar
					((ICSSDisplayMainArea)form).CollectionID = _CollectionIDCount;
					colSideBarGroups.CollectionID = _CollectionIDCount;

					_ColSideBarGroups.Add(colSideBarGroups);

					//Child tab setup
					if (colSideBarGroups.ChildTab != null) {
						this.SetChildTab((Janus.Windows.UI.Tab.UITab)colSideBarGroups.ChildTab, ((Janus.Windows.UI.Tab.UITab)colSideBarGroups.ChildTab).SelectedTab);
						((Janus.Windows.UI.Tab.UITab)colSideBarGroups.ChildTab).SelectedTabChanged += this.ChildSelectedTabChanged;
					}
				}
			} catch (Exception ex) {
				MessageService.ShowError(ex, "Failed to register " + form.GetType().FullName);
				EndFormUpdate();
			} finally {
				if (Operators.CompareString(form.GetType().FullName, LOGINPAGE_FORM_NAME, false) != 0) {
					this.UnLockScreen();
				}
				//Increment ID counter so that the next form can use a unique identifier
				_CollectionIDCount = checked(_CollectionIDCount + 1);
				EndFormUpdate();
			}
			
			return colSideBarGroups;
		}

		internal bool CheckForFormExists(FrameworkForm FrameworkFormToCheck)
		{
			foreach (SideBarGroups objSidebar in _ColSideBarGroups) {
				if ((objSidebar.FrameworkForm != null) && (objSidebar.FrameworkForm.Equals(FrameworkFormToCheck))) {
					SetFocusOnTab(objSidebar.CollectionID);
					return true;
				}
			}
            return false;
		}

		internal Form FindHomepage(eHomeType homeType)
		{
			Form form = null;

			FrameworkForm frameworkForm = null;

            switch (homeType)
            {
                case eHomeType.Generic:
                    frameworkForm = new MyHome(false);
                    break;
                case eHomeType.JobManager:
					frameworkForm = new AeHome_JobManager(false);
					break;
                case eHomeType.PraticeManager:
					frameworkForm = new AeHome_PracticeManager(false);
					break;
                case eHomeType.ToDo:
					frameworkForm = new AeHome_ToDo(false);
					break;
			}

			foreach (SideBarGroups objSidebar in _ColSideBarGroups) {
				if ((objSidebar.FrameworkForm != null) && (frameworkForm != null) && (Operators.CompareString(objSidebar.FrameworkForm.FullyQualifiedName, frameworkForm.FullyQualifiedName, false) == 0)) {
					form = objSidebar.Form;
				}
			}
			return form;
		}

		internal Form FindReportTemplatesForm()
		{
			Form Form = null;
			var objReportTemplate = new ReportTemplates();
			foreach (SideBarGroups objSidebar in _ColSideBarGroups) {
				if (objSidebar.FrameworkForm != null && Operators.CompareString(objSidebar.FrameworkForm.FullyQualifiedName, objReportTemplate.FullyQualifiedName, false) == 0) {
					Form = objSidebar.Form;
				}
			}
			return Form;
		}

        internal int GetExistingFrameworkFormCollectionId(FrameworkForm FrameworkFormToCheck)
        {
            int collectionID = -1;
            foreach (SideBarGroups objSidebar in _ColSideBarGroups)
            {
                if (objSidebar.FrameworkForm != null && objSidebar.FrameworkForm.Equals(FrameworkFormToCheck))
                {
                    collectionID = objSidebar.CollectionID;
                    break;
                }
            }
            return collectionID;
        }

        internal FrameworkForm GetExistingFramworkForm(int collectionId)
        {
            FrameworkForm returnForm = null;

            foreach (SideBarGroups objSidebar in _ColSideBarGroups)
            {
                if (objSidebar.CollectionID == collectionId)
                {
                    returnForm = objSidebar.FrameworkForm;
                    break;
                }
            }

            return returnForm;
        }

		private void RemoveFromCollection(int CollectionID, string FormText)
		{
			//Locate correct form in collection
			SideBarGroups objSidebarGroups = null;

			try {
				foreach (SideBarGroups objSidebar in _ColSideBarGroups) {
					if (objSidebar.CollectionID == CollectionID) {
						objSidebarGroups = objSidebar;
						//set the container to null, then sidebargroups can dispose as default
						if (objSidebar.Form != null) {
							objSidebar.Form.Parent = null;
							objSidebar.Form.Dispose();
							objSidebar.Form = null;
						}
						objSidebar.FrameworkForm = null;
						break;
					}
				}

				//Remove the collection now we've removed a form
				if (objSidebarGroups != null) {
					foreach (SideBarGroup objSidebarGroup in objSidebarGroups) {
						objSidebarGroup.Changed -= new EventHandler<SideBarChangeArgs>(SideBarItemChanged);
						objSidebarGroup.RefreshPropertyBagDelegate = null;
						objSidebarGroup.Clear();
					}
					objSidebarGroups.Clear();
					_ColSideBarGroups.Remove(objSidebarGroups);
				}
			} catch (Exception ex) {
				Interaction.MsgBox("Failed to remove form " + FormText + " from forms collection" + "\r\n\r\n" + ex.Message, MsgBoxStyle.Exclamation, "VPM Error");
			}
		}

		private void CloseChildForms(int CollectionID)
		{
			int index = 0;
			SideBarGroups objSideBarGroups = null;

			try {
				for (index = _ColSideBarGroups.Count - 1; index >= 0; index += -1) {
					objSideBarGroups = _ColSideBarGroups[index];
					if (objSideBarGroups.CollectionID == CollectionID) {
						foreach (SideBarGroup objSidebarGroup in objSideBarGroups) {
							objSidebarGroup.Changed -= new EventHandler<SideBarChangeArgs>(SideBarItemChanged);
							foreach (SideBarItem s in objSidebarGroup) {
								s.Changed -= new EventHandler<SideBarChangeArgs>(SideBarItemChanged);
								s.CallBack = null;
							}
							objSidebarGroup.Clear();
						}
						objSideBarGroups.Clear();
					}
					if (objSideBarGroups.HasParent) {
						if (objSideBarGroups.ParentCollectionID == CollectionID) {
							objSideBarGroups.Form.Close();
						}
					}
				}
			} catch (Exception ex) {
				Interaction.MsgBox("Failed to close " + objSideBarGroups.Form.Text + "\r\n\r\n" + ex.Message, MsgBoxStyle.Exclamation, "VPM Error");
			}
		}

		private object GetParamArrayFromCollectionID(int CollectionID)
		{
			try {
				foreach (SideBarGroups objSidebar in _ColSideBarGroups) {
					if (objSidebar.CollectionID == CollectionID) {
						if (objSidebar.FrameworkForm == null) {
							return objSidebar.Params;
						} else {
                            return objSidebar.FrameworkForm;
						}
					}
				}
				return null;
			} catch (Exception ex) {
				MessageService.ShowError(ex, "Failed to get param array");
				return null;
			}
		}

		public void CloseAllChildren()
		{
			int index = 0;
			StartFormUpdate();

			try {
				for (index = _ColSideBarGroups.Count - 1; index >= 0; index += -1) {
					_ColSideBarGroups.RemoveAt(index);
				}
			} catch (Exception ex) {
				Interaction.MsgBox("Failed to remove form from forms collection" + "\r\n\r\n" + ex.Message, MsgBoxStyle.Exclamation, "VPM Error");
				return;
			}

			try {
				for (index = tabMain.TabPages.Count - 1; index >= 0; index += -1) {
					try {
						tabMain.TabPages.RemoveAt(index);
                    }
                    catch (InvalidOperationException) {
                        //Ignore; the TabPage hasn't been added to the TabControl yet
                    }
				}
			} catch (Exception ex) {
				Interaction.MsgBox("Failed to remove form from tab control" + "\r\n\r\n" + ex.Message, MsgBoxStyle.Exclamation, "VPM Error");
			}
            LockScreen();
            EndFormUpdate();
		}
		#endregion
		
		#region Menu options - used by toolbar clicks
		
		//Logout command from the file menu
		public void LogOut()
		{
			try {
				if ((LocalSettings.EmployeeID > 0)) {
					//save user settings
					EmployeeSettings.WriteEmployeeSettings();
				}
				var e = new System.ComponentModel.CancelEventArgs();

				this.CloseAllTabs(e);

				if (e.Cancel) {
                    return;
				}
				CloseAllChildren();
				Text = LocalSettings.ProductName;
				// Save the user dictionary
				SpellCheckDict.SaveUserDict();
				Remote.UnRegisterNamedChannel(LocalSettings.RemoteChannelName);
				HomepagesDisplayOptions.AddonStdHomepageList.Clear();
			} catch (Exception ex) {
				MessageService.ShowError(ex, LocalSettings.VPMRSErrors.GetString("Global.UnhandledError"));
			}

			LocalSettings.LoggedIn = false;

			UpdateTopTaskBarsVisibility();

			//Fush the Cache
			CacheManager.Default.Flush();

			//Remove the token
			CssContext.Instance.Host.EmployeeToken = null;
			
            //Clear the toolbar as this may contain contexual commands
			this.toolBar.Clear();
            //Clear the menu strip as this may contain contexual commands
			this.mnuMain.Commands.Clear();
		}

        private void OpenDefaultHomepage()
        {
            switch (_homeDefaultType)
            {
                case eHomeType.Generic:
                    var objMyHome = new MyHome(true, _homeDefaultView);
                    objMyHome.Register(0, false);
                    break;
                case eHomeType.JobManager:
					var objAeHome = new AeHome_JobManager(true, _homeDefaultView);
					objAeHome.Register(0, false);
					break;
                case eHomeType.PraticeManager:
					var objAeHomePm = new AeHome_PracticeManager(true, _homeDefaultView);
					objAeHomePm.Register(0, false);
					break;
                case eHomeType.ToDo:
					var objAeHomeToDo = new AeHome_ToDo(true, _homeDefaultView);
					objAeHomeToDo.Register(0, false);
					break;
			}
		}

        private void OpenAeHomepage(eAEHomeType aeHomeType, HomePageEnums.AEHomeViews selectedView)
        {
            eHomeType homeType = default(eHomeType);
            AEHome selectedHome = null;

            switch (aeHomeType) {
                case eAEHomeType.Job:
                    homeType = eHomeType.JobManager;
                    selectedHome = new AeHome_JobManager(true, (int)selectedView);
                    break;
                case eAEHomeType.Practice:
					homeType = eHomeType.PraticeManager;
					selectedHome = new AeHome_PracticeManager(true, (int)selectedView);
					break;
                case eAEHomeType.ToDo:
					homeType = eHomeType.ToDo;
					selectedHome = new AeHome_ToDo(true, (int)selectedView);
					break;
			}
			var existingAeHome = (frmAeHome)FindHomepage(homeType);

			//Update the framework registration
			selectedHome.Register(0, false);

			if ((existingAeHome != null)) {
				existingAeHome.ChangeView(selectedView);
			}
		}

		#endregion
	}
	
}
