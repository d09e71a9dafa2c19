using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using Janus.Windows.GridEX;
using MYOB.Central.Common.AppServices;

using MYOB.Central.Common.Enums;
using MYOB.CSSInterface;
using BusinessLogic = Renladex.VPM.BusinessLogic;
using MYOB.AF.Core.UI.DialogBoxes;
using MYOB.AF.Core.UI.WorkFlow;
using MYOB.AF.DataObjects;
using MYOB.AF.Core.CommonControls;
using MYOB.AF.Core.UXControls;
using MYOB.AF.Core.UI.Controls.Extensions.CommonControls;
using Renladex.VPM.Client.UIHelperClasses;

namespace Renladex.VPM.Client.ClientFrameWork
{
	public partial class frmFind : UIHelperClasses.frmBase, ICSSDisplayMainArea, ICSSDisplayModalForm, ICSSAlternativeHelpName, ICSSMainTabChange
	{
        private void FormatScreen()
		{
			this.Text = LocalSettings.VPMRSForms.GetString("frmFind.Text");

		    switch (_FindType)
			{
                case eFindType.Assignment:
				    this.Text = this.Text + " " + LocalSettings.VPMRSForms.GetString("Global.Assignments");

			        if (this.ShowClosedCheckboxVisibility)
			        {
			            chkIncludeClosedAssign.Visible = true;
			            chkIncludeClosedAssign.Text = LocalSettings.VPMRSForms.GetString("frmFind.chkIncludeClosed.Assignments.Text");
			            chkIncludeClosedAssign.Left = chkIncludeInactive.Left;
			        }

			        break;
				case eFindType.Prospects:
					chkIncludeInactive.Visible = true;
					chkIncludeInactive.Text = LocalSettings.VPMRSForms.GetString("frmFind.chkIncludeInactive.Clients.Text");
					this.Text = this.Text + " " + LocalSettings.VPMRSForms.GetString("Global.Clients");
					break;
				case eFindType.Contacts:
					chkIncludeInactive.Visible = true;
					chkIncludeInactive.Text = LocalSettings.VPMRSForms.GetString("frmFind.chkIncludeInactive.Clients.Text");
					this.Text = this.Text + " " + LocalSettings.VPMRSForms.GetString("frmFind.Text.Contacts");
					break;

				case eFindType.ExternalConsultants:
				case eFindType.InternalConsultants:
					chkIncludeInactive.Visible = true;
					chkIncludeInactive.Text = LocalSettings.VPMRSForms.GetString("frmFind.chkIncludeInactive.Text");
					this.Text = this.Text + " " + LocalSettings.VPMRSForms.GetString("lblEmployees.Text");
					break;
				case eFindType.Suppliers:
					chkIncludeInactive.Visible = true;
					chkIncludeInactive.Text = LocalSettings.VPMRSForms.GetString("frmFind.chkIncludeInactive.Suppliers.Text");
					this.Text = this.Text + " " + LocalSettings.VPMRSForms.GetString("Global.Suppliers");
					break;
				case eFindType.TaskCode:
					this.Text = this.Text + " " + LocalSettings.VPMRSForms.GetString("frmFind.Text.TaskCode");
					break;
				case eFindType.NominalCodes:
					this.Text = this.Text + " " + LocalSettings.VPMRSForms.GetString("frmFind.Text.NominalCode");
					break;
				case eFindType.Partners:
					chkIncludeInactive.Visible = true;
					chkIncludeInactive.Text = LocalSettings.VPMRSForms.GetString("frmFind.chkIncludeInactive.Text");
					this.Text = this.Text + " " + LocalSettings.VPMRSForms.GetString("frmFind.Text.Partner");
					break;
				case eFindType.Offices:
					this.Text = this.Text + " " + LocalSettings.VPMRSForms.GetString("frmFind.Text.Office");
					break;
				case eFindType.Departments:
					this.Text = this.Text + " " + LocalSettings.VPMRSForms.GetString("frmFind.Text.Department");
					break;
				case eFindType.Companies:
					this.Text = this.Text + " " + LocalSettings.VPMRSForms.GetString("frmFind.Text.Company");
					break;
				case eFindType.Centres:
					this.Text = this.Text + " " + LocalSettings.VPMRSForms.GetString("frmFind.Text.Centre");
					break;
				case eFindType.EmployeeCategories:
					this.Text = this.Text + " " + LocalSettings.VPMRSForms.GetString("Global.EmployeeCategory");
					break;
				case eFindType.SecurityGroups:
					this.Text = this.Text + " " + LocalSettings.VPMRSForms.GetString("frmFind.Text.SecurityGroups");
					break;
                case eFindType.AssignmentTypes:
                    this.Text = this.Text + " " + LocalSettings.VPMRSForms.GetString("frmFind.Text.AssignTypes");
					break;
                case eFindType.FamilyGroups:
                    this.Text = this.Text + " " + LocalSettings.VPMRSForms.GetString("lblFamilyGroup.Text");
					break;
			}

			btnOK.Text = LocalSettings.VPMRSForms.GetString("btnOK.Text");
			btnCancel.Text = LocalSettings.VPMRSForms.GetString("btnCancel.Text");
			this.lblSearchFor.Text = LocalSettings.VPMRSForms.GetString("frmFind.lblSearchFor.Text");
			txtSearchFor.Text = "";
			this.lblResultCount.Text = LocalSettings.VPMRSForms.GetString("frmFind.lblResultCount.Text");
			lblResultCount.Visible = false;
			btnOK.Text = LocalSettings.VPMRSForms.GetString("btnOK.Text");
			btnCancel.Text = LocalSettings.VPMRSForms.GetString("Cancel.Text");
			this.chkHide.Text = LocalSettings.VPMRSForms.GetString("frmFind.chkHide.Text");

			ctlPreview = new UIHelperClasses.FindPreviewPanels();
			pnlPreview.Controls.Add(ctlPreview);
			ctlPreview.Dock = DockStyle.Fill;
			ctlPreview.ClearDisplay();
			lblReport.Text = "";
			string xmlString;
			XmlTextReader xr;
			StringReader sr;

			//Set Defaults

			//EmployeeCache Preview
			xmlString = UIHelperClasses.EmployeeCache.EmployeeCacheRead(
				UIHelperClasses.LocalSettings.ConnectionStringKey, 
				UIHelperClasses.LocalSettings.EmployeeID, 
				"FindPreview");

			if (xmlString != null)
			{
				//Read xmlString into SearchCriteria object
				sr = new StringReader(xmlString);
				xr = new XmlTextReader(sr);
				try
				{
					//Setup reader
					xr.MoveToContent();
			
					PreviewHeight = Convert.ToInt32(xr.GetAttribute("Height"));
					PreviewVisible = Convert.ToBoolean(xr.GetAttribute("Visible"));
                    chkHide.Checked = Convert.ToBoolean(xr.GetAttribute("HideWhenOneItem"));
                    chkSearchAnyPart.Checked = Convert.ToBoolean(xr.GetAttribute("SearchAnyPart"));
                    chkIncludeInactive.Checked = Convert.ToBoolean(xr.GetAttribute("IncludeInactive"));
                    chkIncludeClosedAssign.Checked = Convert.ToBoolean(xr.GetAttribute("IncludeClosedAssign"));
				}
				catch (Exception ex)
				{
					Logger.Instance.Error("frmFind.FormatScreen", ex);
					//Some control values may not be restored but whatever, nothing
					//we can do about that here.
				}
				finally
				{
					if (xr != null) xr.Close();
				    if (sr != null) sr.Dispose();
				}
			}
			else
			{
				if (FindType == eFindType.Prospects || _FindType == eFindType.Contacts)
				{
					PreviewVisible = false;
				}
				else
				{
					PreviewVisible = true;
				}
				PreviewHeight = 742;

                switch (_FindType)
                {
                    case eFindType.ExternalConsultants:
                    case eFindType.InternalConsultants:
                        chkHide.Checked = false;
                        chkSearchAnyPart.Checked = false;
                        break;
                    default:
                        chkHide.Checked = true;
                        chkSearchAnyPart.Checked = true;
                        break;
                }
				chkIncludeInactive.Checked = false;
				chkIncludeClosedAssign.Checked = false;
			}

			//Some screens have no preview panel, set the form to have no preview windows in this case
			if (_FindType == eFindType.Assignment)
			{
			    GridEX1.Height = pnlMain.Height - 90;
			    pnlPreview.Visible = false;
			}
			else if (!PreviewVisible)
			{
			    GridEX1.Height = pnlMain.Height - 90;
			    pnlPreview.Visible = PreviewVisible;
			}
			else
			{
			    GridEX1.Height = PreviewHeight;
			    pnlPreview.Visible = PreviewVisible;
			}
		}

		private void FormatScreenModal()
		{
			ShowInTaskbar = false;
			FormBorderStyle = FormBorderStyle.FixedSingle;
			MinimizeBox = false;
			MaximizeBox = false;
        }

		private void StartFormUpdate()
		{
			this.Cursor = Cursors.WaitCursor;
			Refresh();
			SuspendLayout();
		}

		private void EndFormUpdate()
		{
			this.Cursor = Cursors.Default;
			ResumeLayout();
			Refresh();
		}

		protected virtual void UpdateSearchCount()
		{
			//This is used to count the number of non deleted rows.
			int itemCount = 0;
		    ResManager rsForms = LocalSettings.VPMRSForms;

            DataSet ds = (DataSet) GridEX1.DataSource;
			if (ds != null)
			{
				foreach (DataRow row in ds.Tables[0].Rows)
				{
					if (row.RowState != DataRowState.Deleted)
					{
						itemCount += 1;
					}
				}
			}

			lblResultCount.Visible = true;

			if ((_FindType == eFindType.Prospects) || (_FindType == eFindType.Contacts) || (_FindType == eFindType.Suppliers))
			{
				GetLastSearchDate();
				lblResultCount.Text = $"Total {itemCount}{rsForms.GetString("frmFind.lblResultCount.Text.Client")}{_dateOpened}";
			}
			else
			{
				lblResultCount.Text = $"{itemCount}{rsForms.GetString("frmFind.lblResultCount.Text")}";
			}

			if (_isInitialSearchBasedOnMRU)
			{
				_isInitialSearchBasedOnMRU = false;
			}

		}

		public SideBarGroups Register()
		{
			//Set up yahoo message bar
			SideBarGroups sg = new SideBarGroups("Login");

			if (_FindType == eFindType.ExternalConsultants || _FindType == eFindType.InternalConsultants)
			{
				SideBarGroup empSearch = sg.Add(LocalSettings.VPMRSForms.GetString("frmFind.SideBar.FindEmployeeTasks.Title"));

				empSearch.Add(LocalSettings.VPMRSForms.GetString("frmEmployeeDetails.SideBarGroup.CreateEmployee"), (int) UIHelperClasses.modEnums.eSideBarImages.NEWEMPLOYEE, OnCreateEmployeeClicked);


				if (LocalSettings.AoNzClassicIntegration != 1)
				{
				    empSearch.Add(LocalSettings.VPMRSForms.GetString("frmEmployeeDetails.SideBarGroup.DeleteEmployee"),
				        (int)UIHelperClasses.modEnums.eSideBarImages.DELETE, OnDeleteEmployeeClicked);
				}
			}
			else if (_FindType != eFindType.ExternalConsultants && _FindType != eFindType.InternalConsultants)
			{
				if (_FindType == eFindType.Prospects)
				{
					SideBarGroup clientSearch = sg.Add(LocalSettings.VPMRSForms.GetString("frmFind.SideBar.Client"));
					clientSearch.Add(LocalSettings.VPMRSForms.GetString("frmFind.SideBar.CreateClient"), (int) UIHelperClasses.modEnums.eSideBarImages.NEW, OnCreateClientClicked);
					if (!LocalSettings.IsAOMode)
					{
						clientSearch.Add(LocalSettings.VPMRSForms.GetString("frmFind.SideBar.OpenList"), (int) UIHelperClasses.modEnums.eSideBarImages.CASE, OnOpenListClicked);
						clientSearch.Add(LocalSettings.VPMRSForms.GetString("frmFind.SideBar.SaveList"), (int) UIHelperClasses.modEnums.eSideBarImages.SAVECASE, OnSaveListClicked); clientSearch.Add(LocalSettings.VPMRSForms.GetString("frmFind.MailMergeWizard.Caption"), (int) UIHelperClasses.modEnums.eSideBarImages.MAILMERGE, OnMailMergeClicked);
                        clientSearch.Add(LocalSettings.VPMRSForms.GetString("frmFind.SideBar.ClearSearch"), (int) UIHelperClasses.modEnums.eSideBarImages.MENUREFRESH, OnClearSearchClicked);
						clientSearch.Add(LocalSettings.VPMRSForms.GetString("frmFind.SideBar.RemoveTicked"), (int) UIHelperClasses.modEnums.eSideBarImages.TICK, OnRemovedTickedItemsFromListClicked);

                    }
                    else
					{
                        clientSearch.Add(LocalSettings.VPMRSForms.GetString("frmFind.SideBar.ClearSearch"), (int) UIHelperClasses.modEnums.eSideBarImages.MENUREFRESH, OnClearSearchClicked);
                        clientSearch.Add(LocalSettings.VPMRSForms.GetString("frmFind.SideBar.RemoveTicked"), (int)UIHelperClasses.modEnums.eSideBarImages.TICK, OnRemovedTickedItemsFromListClicked);

                    }

                    if (!LocalSettings.IsAOMode)
					{
						AddThirtyPartyApps(ref sg);
						AddThirtyPartyAppLinks(ref sg); //This is new for v5.4
					}
				}
				else if (_FindType == eFindType.Contacts)
				{
					SideBarGroup contactSearch = sg.Add(LocalSettings.VPMRSForms.GetString("frmFind.SideBar.Contact"));
					contactSearch.Add(LocalSettings.VPMRSForms.GetString("frmFind.SideBar.CreateContact"), (int) UIHelperClasses.modEnums.eSideBarImages.NEW, OnCreateContactClicked);
					if (!LocalSettings.IsAOMode)
					{
						contactSearch.Add(LocalSettings.VPMRSForms.GetString("frmFind.SideBar.OpenList"), (int) UIHelperClasses.modEnums.eSideBarImages.CASE, OnOpenListClicked);
						contactSearch.Add(LocalSettings.VPMRSForms.GetString("frmFind.SideBar.SaveList"), (int) UIHelperClasses.modEnums.eSideBarImages.SAVECASE, OnSaveListClicked); contactSearch.Add(LocalSettings.VPMRSForms.GetString("frmFind.MailMergeWizard.Caption"), (int) UIHelperClasses.modEnums.eSideBarImages.MAILMERGE, OnMailMergeClicked);
					}
					contactSearch.Add(LocalSettings.VPMRSForms.GetString("frmFind.SideBar.ClearSearch"), (int) UIHelperClasses.modEnums.eSideBarImages.MENUREFRESH, OnClearSearchClicked);
					contactSearch.Add(LocalSettings.VPMRSForms.GetString("frmFind.SideBar.RemoveTicked"), (int) UIHelperClasses.modEnums.eSideBarImages.TICK, OnRemovedTickedItemsFromListClicked);
				}
				else if (_FindType == eFindType.Suppliers)
				{
					if (!LocalSettings.IsAOMode)
					{
						SideBarGroup supplierSearch = sg.Add(LocalSettings.VPMRSForms.GetString("frmFind.SideBar.Supplier"));
						supplierSearch.Add(LocalSettings.VPMRSForms.GetString("frmFind.SideBar.CreateSupplier"), (int) UIHelperClasses.modEnums.eSideBarImages.NEW, OnCreateSupplierClicked);
						supplierSearch.Add(LocalSettings.VPMRSForms.GetString("frmFind.SideBar.OpenList"), (int) UIHelperClasses.modEnums.eSideBarImages.CASE, OnOpenListClicked);
						supplierSearch.Add(LocalSettings.VPMRSForms.GetString("frmFind.SideBar.SaveList"), (int) UIHelperClasses.modEnums.eSideBarImages.SAVECASE, OnSaveListClicked); supplierSearch.Add(LocalSettings.VPMRSForms.GetString("frmFind.MailMergeWizard.Caption"), (int) UIHelperClasses.modEnums.eSideBarImages.MAILMERGE, OnMailMergeClicked);
                        supplierSearch.Add(LocalSettings.VPMRSForms.GetString("frmFind.SideBar.ClearSearch"), (int) UIHelperClasses.modEnums.eSideBarImages.MENUREFRESH, OnClearSearchClicked);
                        supplierSearch.Add(LocalSettings.VPMRSForms.GetString("frmFind.SideBar.RemoveTicked"), (int)UIHelperClasses.modEnums.eSideBarImages.TICK, OnRemovedTickedItemsFromListClicked);
					}
				}
				else if (_FindType == eFindType.Assignment)
				{
					if (!LocalSettings.IsAOMode)
					{
						SideBarGroup searchAssignment = sg.Add(LocalSettings.VPMRSForms.GetString("DefaultView.FindAssignments"));
						searchAssignment.Add(LocalSettings.VPMRSForms.GetString("frmFind.SideBar.OpenList"), (int) UIHelperClasses.modEnums.eSideBarImages.CASE, OnOpenListClicked);
						searchAssignment.Add(LocalSettings.VPMRSForms.GetString("frmFind.SideBar.SaveList"), (int) UIHelperClasses.modEnums.eSideBarImages.SAVECASE, OnSaveListClicked);
                        searchAssignment.Add(LocalSettings.VPMRSForms.GetString("frmFind.SideBar.ClearSearch"), (int) UIHelperClasses.modEnums.eSideBarImages.MENUREFRESH, OnClearSearchClicked);
                        searchAssignment.Add(LocalSettings.VPMRSForms.GetString("frmFind.SideBar.RemoveTicked"), (int)UIHelperClasses.modEnums.eSideBarImages.TICK, OnRemovedTickedItemsFromListClicked);

                    }
                }
			}

			sg.PrintSideBarItem = new SideBarItem(OnPrintGridClicked);
			sg.ExportSideBarItem = new SideBarItem(OnExportToExcelClicked);
			sg.RefreshSideBarItem = new SideBarItem(OnRefreshClicked);

			try
			{
				UIHelperClasses.SideBarHelper shelper = new UIHelperClasses.SideBarHelper();
				switch (_FindType)
				{
					case eFindType.ExternalConsultants:
					case eFindType.InternalConsultants:
						_pb = shelper.AppendPlugInTabItems(sg, AvailableArea.InternalConsultant, RefreshPropertyBagDelegate);
						break;
					case eFindType.Assignment:
						_pb = shelper.AppendPlugInTabItems(sg, AvailableArea.Assignment, RefreshPropertyBagDelegate);
						break;
					case eFindType.Prospects:
						_pb = shelper.AppendPlugInTabItems(sg, AvailableArea.Client, RefreshPropertyBagDelegate);
						break;
					case eFindType.Contacts:
						_pb = shelper.AppendPlugInTabItems(sg, AvailableArea.Contacts, RefreshPropertyBagDelegate);
						break;
					case eFindType.Suppliers:
						_pb = shelper.AppendPlugInTabItems(sg, AvailableArea.Supplier, RefreshPropertyBagDelegate);
						break;
					case eFindType.Partners:
					case eFindType.Offices:
					case eFindType.Departments:
					case eFindType.Companies:
					case eFindType.Centres:
					case eFindType.EmployeeCategories:
					case eFindType.NominalCodes:
					case eFindType.TaskCode:
					case eFindType.SecurityGroups:
						//No Tab ebntries for these items
						break;
					default:
						break;
				}
			}
			catch (Exception ex)
			{
				Logger.Instance.Error("frmFind.Register", ex);
			}

			sg.Form = this;

			return sg;
		}

		public void CloseForm(object sender, CSSCancelEventArgs e)
		{
			//Remember screen for next time
			UpdatePreviewSettings();
			UpdateGridFields();
			Close();
		}

		public void OnOpenListClicked(object sender, SideBarEventArgs e)
		{
			switch (_FindType)
			{
			    case eFindType.Prospects:
			    case eFindType.Contacts:
                case eFindType.Suppliers:
					if (UIHelperClasses.Security.SecForm("[Client] [Open List]"))
					{
						DoSearch(List.EnumSearchMode.Lists);
					}
					else
					{
					    MessageBox.Show(LocalSettings.VPMRSForms.GetString("frmFind.OpenList.Message"), LocalSettings.VPMRSForms.GetString("frmFind.OpenList.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
					break;
                case eFindType.Assignment:
					if (UIHelperClasses.Security.SecForm("[Assignment] [Open List]"))
					{
						DoSearch(List.EnumSearchMode.Lists);
					}
					else
					{
					    MessageBox.Show(LocalSettings.VPMRSForms.GetString("frmFind.OpenList.Message"), LocalSettings.VPMRSForms.GetString("frmFind.OpenList.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
					break;
				default:
					DoSearch(List.EnumSearchMode.Lists);
					break;
			}
		}

		public void OnSaveListClicked(object sender, SideBarEventArgs e)
		{
			switch (_FindType)
			{
			    case eFindType.Prospects:
			    case eFindType.Contacts:
			    case eFindType.Suppliers:
					if (UIHelperClasses.Security.SecForm("[Client] [Save List]"))
					{
						DoSaveList();
					}
					else
					{
					    MessageBox.Show(LocalSettings.VPMRSForms.GetString("frmFind.SaveList.Message"),
					        LocalSettings.VPMRSForms.GetString("frmFind.SaveList.Caption"), MessageBoxButtons.OK,
					        MessageBoxIcon.Warning);
					}
					break;
                case eFindType.Assignment:
					if (UIHelperClasses.Security.SecForm("[Assignment] [Save List]"))
					{
						DoSaveList();
					}
					else
					{
					    MessageBox.Show(LocalSettings.VPMRSForms.GetString("frmFind.SaveList.Message"),
					        LocalSettings.VPMRSForms.GetString("frmFind.SaveList.Caption"), MessageBoxButtons.OK,
					        MessageBoxIcon.Warning);
					}
					break;
				default:
					DoSaveList();
					break;

			}
		}

		protected virtual void OnCreateClientClicked(object sender, SideBarEventArgs e)
		{
			InitiateCreateForm(1);
		}

		private void CreateForm(UIHelperClasses.modEnums.eDetailsFormType wizType, string security, string errorMessage)
		{
			if (UIHelperClasses.Security.SecForm(security))
			{
				System.Windows.Forms.Application.DoEvents();
				UIHelperClasses.FormFactory.ClientFrameWork.Wizard w = new UIHelperClasses.FormFactory.ClientFrameWork.Wizard(wizType);
				LocalSettings.Host.RegisterModalForm(w);
			}
			else
			{
				Microsoft.VisualBasic.Interaction.MsgBox(errorMessage, Microsoft.VisualBasic.MsgBoxStyle.Exclamation, LocalSettings.VPMRSForms.GetString("Global.PermissionDenied"));
			}
		}
	}

}
