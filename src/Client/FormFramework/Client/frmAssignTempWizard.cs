#define Trace

using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Reflection;
using System.Collections;

using Microsoft.VisualBasic;

using MYOB.Central.Common;
using MYOB.CSSInterface;
using MYOB.CSS;

using Renladex.VPM.Client.UIHelperClasses;
using Renladex.VPM.Client.UIHelperClasses.FormFactory.ClientFrameWork;
using Renladex.VPM.Client.UIHelperClasses.Plugins;

namespace Renladex.VPM.Client.ClientFrameWork
{
	public class frmAssignTempWizard : frmWizard
	{
		private System.ComponentModel.IContainer components = null;
		private System.Data.DataSet dsResult;

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (! (components == null)) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(624, 398);
			this.Name = "frmAssignTempWizard";
			this.Text = "frmAssignTempWizard";
		}

		#region "Instantiation And Initialization

		public frmAssignTempWizard()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		public frmAssignTempWizard(AssignTempWizard Framework)
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			mPropertyBag.Write("ClientId", Framework.ClientId);
			mPropertyBag.Write("CurrentClientAssigns", Framework.CurrentAssign);
			mPropertyBag.Write("AssignTempWizard", "");

			this.Height = (int) 557;
			this.Width = (int) 638;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
		}

		protected override void OnLoad(System.EventArgs e)
		{
			if (!this.DesignMode) {
				FormatScreen();
				DefineTabs();
				if (this.utWizard.TabPages.Count > 0) {
					SetText();
					DefineButtons();
				}
			}
		}

		protected override void DefineTabs()
		{
			SetupTabs();

			frmWizard.SortTabs SortTabs = new frmWizard.SortTabs();
			ArrayList ApplicationList = new ArrayList();

			foreach (System.Collections.DictionaryEntry _DictionaryEntry_toSearch in LocalSettings.HomePageApplets[typeof(MYOB.CSSInterface.ICSSCreationWizardStep).ToString()])
			{
				DictionaryEntry oDictionaryEntry = (DictionaryEntry) (((_DictionaryEntry_toSearch is System.Collections.DictionaryEntry) ? _DictionaryEntry_toSearch : default(System.Collections.DictionaryEntry)));
				PlugIn pPlugIn = (PlugIn) oDictionaryEntry.Value;

				try {
					MYOB.CSSInterface.ICSSCreationWizardStep oForm = (MYOB.CSSInterface.ICSSCreationWizardStep) pPlugIn.CreateInstance();

					if (oForm != null) {
						if ((oForm.Area & MYOB.CSSInterface.CSSArea.AssignTemplateWizard) == MYOB.CSSInterface.CSSArea.AssignTemplateWizard) {
							oForm.WizardProperties(mPropertyBag);
							ApplicationList.Add(oForm);
						}
					}

				} catch (TargetInvocationException Exception) {
					AppServices.MessageService.ShowError(Exception);
				} catch (Exception Exception) {
					AppServices.MessageService.ShowError(Exception);
				}
			}

			blnInsertingTab = true;

			ApplicationList.Sort(SortTabs);

			foreach (MYOB.CSSInterface.ICSSCreationWizardStep oForm in ApplicationList)
			{
				try {
					if (oForm.HasSecurityAccess()) {

						Janus.Windows.UI.Tab.UITabPage objPage = new Janus.Windows.UI.Tab.UITabPage(oForm.TabTitle);

						this.utWizard.TabPages.Add(objPage);

						((Form)oForm).TopLevel = false;
						((Form)oForm).Parent = objPage;
						((Form)oForm).Dock = DockStyle.Fill;
						((Form)oForm).Width = objPage.Width;
						((Form)oForm).FormBorderStyle = FormBorderStyle.None;

					}
				} catch (TargetInvocationException Exception) {
					AppServices.MessageService.ShowError(Exception);
				} catch (Exception Exception) {
					AppServices.MessageService.ShowError(Exception);
				}
			}

			blnInsertingTab = false;

			//Make sure there are tabpages to show
			if (this.utWizard.TabPages.Count > 0) {
				try {
					if (((MYOB.CSSInterface.ICSSCreationWizardStep) this.utWizard.TabPages[0].Controls[0]).CanProceed()) {
						((MYOB.CSSInterface.ICSSCreationWizardStep) this.utWizard.TabPages[0].Controls[0]).RefreshAppletData();
						((Form) this.utWizard.TabPages[0].Controls[0]).Show();
					} else {
						MessageBox.Show(LocalSettings.VPMRSErrors.GetString("frmAssignTempWizard.LoadFirstTab.Message"), LocalSettings.VPMRSErrors.GetString("frmAssignTempWizard.LoadfirstTab.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Information);
						Close();
					}
				} catch (TargetInvocationException Exception) {
					AppServices.MessageService.ShowError(Exception);
				} catch (Exception Exception) {
					AppServices.MessageService.ShowError(Exception);
				}
			} else {
				MessageBox.Show(LocalSettings.VPMRSErrors.GetString("frmAssignTempWizard.LoadFirstTab.Message"), LocalSettings.VPMRSErrors.GetString("frmAssignTempWizard.LoadfirstTab.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				Close();
			}

		}
		#endregion

		#region "Event Handlers"

		protected override void cmdCancel_Click(object sender, System.EventArgs e)
		{
			DialogResult objResult = MessageBox.Show(LocalSettings.VPMRSForms.GetString("frmAssignTempWizard.CancelButton.ConfirmCancel.Message"), LocalSettings.VPMRSForms.GetString("frmAssignTempWizard.CancelButton.ConfirmCancel.Caption"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

			if (objResult == DialogResult.OK) {
				Close();
			}
		}

		protected override void cmdFinish_Click(object sender, System.EventArgs e)
		{
			try {
				bool blnValidStep = false;

				if (this.utWizard.SelectedTab.Controls.Count > 0 && this.utWizard.SelectedTab.Controls[0] is MYOB.CSSInterface.ICSSCreationWizardStep) {
					blnValidStep = ((MYOB.CSSInterface.ICSSCreationWizardStep) this.utWizard.SelectedTab.Controls[0]).ValidateStep();
				}

				if (blnValidStep) {

					for (int iCount = 0; iCount <= (this.utWizard.TabPages.Count - 1); iCount++) {

						if (this.utWizard.TabPages[iCount].Controls.Count > 0 && this.utWizard.TabPages[iCount].Controls[0] is MYOB.CSSInterface.ICSSCreationWizardStep) {
							((MYOB.CSSInterface.ICSSCreationWizardStep) this.utWizard.TabPages[iCount].Controls[0]).Save();
						}
					}

					if (mPropertyBag.Contains("SchedResult")) {
						dsResult = ((DataSet) mPropertyBag["SchedResult"]);
						if (dsResult.Tables.Count > 0) {
							MYOB.CSSInterface.FrameworkEventArgs objArgs = new MYOB.CSSInterface.FrameworkEventArgs();
							objArgs.PropertyBag.Add("ResultData", dsResult);
							CSSFormEventHandler.Instance.FrameWorkEvent("Renladex.VPM.Client.ClientFrameWork.frmRollFwdWizard", "cmdFinish_Click", objArgs);
						}
					}
					Close();
				}
			} catch (TargetInvocationException Exception) {
				AppServices.MessageService.ShowError(Exception);
			} catch (Exception Exception) {
				AppServices.MessageService.ShowError(Exception);
			}
		}
		#endregion

		#region "Regular Methods"

		protected override void SetText()
		{
			this.Text = LocalSettings.VPMRSForms.GetString("frmAssignTempWizard.Text.Caption");

			this.lblTitle.Text = LocalSettings.VPMRSForms.GetString("Global.Step") + " " + (this.utWizard.SelectedIndex + 1).ToString() + " " + LocalSettings.VPMRSForms.GetString("frmWizard.Step.Of.Caption") + " " + this.utWizard.TabPages.Count.ToString();
			if (this.utWizard.SelectedTab.Controls[0] is MYOB.CSSInterface.ICSSCreationWizardStep) {
				lblTitle.Text = this.lblTitle.Text + " " + ((MYOB.CSSInterface.ICSSCreationWizardStep) this.utWizard.SelectedTab.Controls[0]).Title;
				lblSubtitle.Text = ((MYOB.CSSInterface.ICSSCreationWizardStep) this.utWizard.SelectedTab.Controls[0]).SubTitle;
			}
		}

		#endregion

	}
}
