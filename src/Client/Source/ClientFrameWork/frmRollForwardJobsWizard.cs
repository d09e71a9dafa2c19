#region using
using System;
using System.Data;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml;
using System.IO;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using MYOB.Central.Common.AppServices;
using MYOB.Central.WS.WebServices;

using MYOB.CSSInterface;

using Renladex.VPM.Client.UIHelperClasses;
using Renladex.VPM.Client.UIHelperClasses.FormFactory.ClientFrameWork;

using WizardEnums = Renladex.VPM.Client.UIHelperClasses.modEnums.WizardEnums;

using System.Web;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
#endregion

namespace Renladex.VPM.Client.ClientFrameWork
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public class frmRollForwardJobsWizard : frmWizard
	{

		//This form allows users to roll forward jobs from previous periods
		//to the current period

		private System.ComponentModel.IContainer components;

		#region "Private Constants/Members"

		private const string ROLL_FORWARD_JOBS_TEXT = "RollForwardJobs";
		private const string JOB_TEXT = "Job";
		private const string ASSIGNMENT_SCHEDUEL_ID_TEXT = "AssignmentScheduleId";
		private const string NEW_NAME_TEXT = "NewName";
		private const string RETAINED_ITEM_TEXT = "RetainedItems";
		private const string ASSIGNED_TO_TEXT = "Assigned To";
		private const string ASSIGNED_TO_TAG = "AssignedTo";
		private const string BUDGET_TEXT = "Budget";
		private const string NOTES_TEXT = "Notes";
		private const string INCREMENT_TEXT = "Increment";
		private const string WEEKS_TEXT = "Weeks";
		private const string MONTHS_TEXT = "Months";
		private const string YES_TEXT = "Yes";
		private const string NO_TEXT = "No";

		#endregion

		#region "Tab Page Declarations"

		Janus.Windows.UI.Tab.UITabPage pagRollFwdCriteria;
		Janus.Windows.UI.Tab.UITabPage pagRollFwdConfirmation;

		frmRollForwardCriteria frmRollFwdCriteria;
		frmRollForwardConfirmation frmRollFwdConfirmation;

		#endregion

		#region "Private Members"

		private bool m_FormLoaded = false;

		private BackgroundWorker _m_backgroundWorker;

		private BackgroundWorker m_backgroundWorker
		{
			get { return _m_backgroundWorker; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				RunWorkerCompletedEventHandler completedHandler = m_backgroundWorker_RunWorkerCompleted;
				DoWorkEventHandler doWorkHandler = m_backgroundWorker_DoWork;
				if ((_m_backgroundWorker != null))
				{
					_m_backgroundWorker.RunWorkerCompleted -= completedHandler;
					_m_backgroundWorker.DoWork -= doWorkHandler;
				}
				_m_backgroundWorker = value;
				if ((_m_backgroundWorker != null))
				{
					_m_backgroundWorker.RunWorkerCompleted += completedHandler;
					_m_backgroundWorker.DoWork += doWorkHandler;
				}
			}
		}

		#endregion

		#region "Public Members"

		#region "Form Framework Members"

		///' <summary>
		///' Used to hold the object describing the Form Behaviour Properties
		///' for this form.  Passed in via the constructor.
		///' </summary>
		///' <remarks></remarks>
		private Renladex.VPM.Client.UIHelperClasses.FormFactory.ClientFrameWork.RollForwardJobsWizard m_FormDescriptor;

		#endregion

		#region "Common Form Members"

		protected internal override Janus.Windows.UI.Tab.UITab utWizard
		{
			get { return base.utWizard; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				Janus.Windows.UI.Tab.TabCancelEventHandler handler = utWizard_ChangingSelectedTab;
				if ((base.utWizard != null))
				{
					base.utWizard.ChangingSelectedTab -= handler;
				}
				base.utWizard = value;
				if ((base.utWizard != null))
				{
					base.utWizard.ChangingSelectedTab += handler;
				}
			}
		}

		public bool FormLoaded
		{
			get { return m_FormLoaded; }
			set { m_FormLoaded = value; }
		}

		#endregion

		#endregion

		public static string FormQualifiedName
		{
			get { return "Renladex.VPM.Client.ClientFrameWork.frmRollForwardJobsWizard"; }
		}

		public static string JobsRolledForwardEventName
		{
			get { return "JobsRolledForward"; }
		}

		#region "Form Framework Members"

		///' <summary>
		///' Get/Set for the Form Behaviour Properties
		///' </summary>
		///' <value></value>
		///' <returns></returns>
		///' <remarks></remarks>
		public Renladex.VPM.Client.UIHelperClasses.FormFactory.ClientFrameWork.RollForwardJobsWizard FormDescriptor
		{
			get { return m_FormDescriptor; }
			set { m_FormDescriptor = value; }
		}

		#endregion

		#region "Designer Members"

		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && components != null)
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "frmRollForwardJobsWizard";
		}

		#endregion

		#region "Public Methods/Properties"

		public frmRollForwardJobsWizard()
			: base()
		{
			pagRollFwdCriteria = new Janus.Windows.UI.Tab.UITabPage(LocalSettings.VPMRSForms.GetString("frmRollForwardJobsWizard.Criteria.TabTitle"));
			pagRollFwdConfirmation = new Janus.Windows.UI.Tab.UITabPage(LocalSettings.VPMRSForms.GetString("frmRollForwardJobsWizard.CancelButton.ConfirmCancel.Caption"));
			m_backgroundWorker = new BackgroundWorker();
			//This is required by the Windows Form Designer.
			InitializeComponent();

			this.Height = 557;
			this.Width = 638;
			MaximizeBox = false;
			MinimizeBox = false;
		}

		///' <summary>
		///' Constructor for the form assuming we are provided with the a proper
		///' form behaviour object
		///' </summary>
		///' <param name="Framework"></param>
		///' <remarks></remarks>
		public frmRollForwardJobsWizard(Renladex.VPM.Client.UIHelperClasses.FormFactory.ClientFrameWork.RollForwardJobsWizard Framework)
			: base()
		{
			pagRollFwdCriteria = new Janus.Windows.UI.Tab.UITabPage(LocalSettings.VPMRSForms.GetString("frmRollForwardJobsWizard.Criteria.TabTitle"));
			pagRollFwdConfirmation = new Janus.Windows.UI.Tab.UITabPage(LocalSettings.VPMRSForms.GetString("frmRollForwardJobsWizard.CancelButton.ConfirmCancel.Caption"));
			m_backgroundWorker = new BackgroundWorker();
			//This is required by the Windows Form Designer.
			InitializeComponent();
			//Set the Form Behaviour Properties
			FormDescriptor = Framework;
			this.Height = 557;
			this.Width = 638;
			MaximizeBox = false;
			MinimizeBox = false;
		}

		///' <summary>
		///' Form OnLoad
		///' </summary>
		///' <param name="e"></param>
		///' <remarks></remarks>
		protected override void OnLoad(EventArgs e)
		{
			FormLoaded = false;

			if (!DesignMode)
			{
				FormatScreen();
				DefineTabs();
				SetText();
				DefineButtons();
			}

			FormLoaded = true;
		}

		#endregion

		#region "Private/Protected Methods"

		#region "Screen Formatting"

		/// <summary>
		/// Format the control on the form.
		/// </summary>
		protected void FormatScreen()
		{
			base.FormatScreen();
			Text = LocalSettings.VPMRSForms.GetString("frmRollForwardJobsWizard.Title.Text");
		}

		protected override void OnClosing(CancelEventArgs e)
		{
			base.OnClosing(e);
		}

#endregion
		#endregion

		#region thread work

		#region thread safe member accessors
		private int m_duplicatesFound;

		private int DuplicatesFound
		{
			get { return m_duplicatesFound; }
			set { m_duplicatesFound = value; }
		}

		private int SafeGetDuplicatesFound()
		{
			int returnValue;
			if (!InvokeRequired)
			{
				returnValue = DuplicatesFound;
			}
			else
			{
				SafeGetDuplicatesFoundDelegate d = new SafeGetDuplicatesFoundDelegate(SafeGetDuplicatesFound);
				returnValue = (int)Invoke(d);
			}

			return returnValue;
		}

		private void SafeSetDuplicatesFound(int value)
		{
			if (!InvokeRequired)
			{
				DuplicatesFound = value;
			}
			else
			{
				SafeSetDuplicatesFoundDelegate d = new SafeSetDuplicatesFoundDelegate(SafeSetDuplicatesFound);
				Invoke(d, new object[] { value });
			}
		}


		private delegate void SafeSetDuplicatesFoundDelegate(int value);
		private delegate int SafeGetDuplicatesFoundDelegate();

		#endregion

		#endregion

		#region wizard functionality

		///' <summary>
		///' Added Pages
		///' </summary>
		///' <remarks></remarks>
		protected override void DefineTabs()
		{
			pagRollFwdCriteria.Key = Conversions.ToString((int)WizardEnums.ePanels.RollForwardCriteria);
			pagRollFwdConfirmation.Key = Conversions.ToString((int)WizardEnums.ePanels.RollForwardConfirmation);

			blnInsertingTab = true;
			utWizard.TabPages.AddRange(new[] {pagRollFwdCriteria, pagRollFwdConfirmation});
			
			blnInsertingTab = false;

			if (frmRollFwdCriteria == null)
			{
				frmRollFwdCriteria = new frmRollForwardCriteria(FormDescriptor);
			}

			frmRollForwardCriteria criteriaForm = frmRollFwdCriteria;
			criteriaForm.TopLevel = false;
			criteriaForm.Parent = utWizard.TabPages[pagRollFwdCriteria.Key];
			criteriaForm.Dock = DockStyle.Fill;
			criteriaForm.Width = pagRollFwdCriteria.Width;
			criteriaForm.FormBorderStyle = FormBorderStyle.None;
			criteriaForm.Show();

			if (frmRollFwdConfirmation == null)
			{
				frmRollFwdConfirmation = new frmRollForwardConfirmation();
			}
			var confirmationForm = frmRollFwdConfirmation;
			confirmationForm.TopLevel = false;
			confirmationForm.Parent = utWizard.TabPages[pagRollFwdConfirmation.Key];
			confirmationForm.Dock = DockStyle.Fill;
			confirmationForm.Width = pagRollFwdCriteria.Width;
			confirmationForm.FormBorderStyle = FormBorderStyle.None;
			confirmationForm.Show();
		}

		protected override void SetText()
		{
			lblTitle.Text = LocalSettings.VPMRSForms.GetString("Global.Step") + " " + Conversions.ToString(utWizard.SelectedIndex + 1) + " " + LocalSettings.VPMRSForms.GetString("frmWizard.Step.Of.Caption") + " " + Conversions.ToString(utWizard.TabPages.Count);
			lblSubtitle.Text = LocalSettings.VPMRSForms.GetString("frmRollForwardCriteria.SubTitle.Text");
		}

        protected override void cmdCancel_Click(object sender, EventArgs e)
        {
            DialogResult resultOK;
			resultOK = MessageBox.Show(string.Format(LocalSettings.VPMRSForms.GetString("frmRollForwardJobsWizard.CancelButton.ConfirmCancel.Message"), System.Environment.NewLine), LocalSettings.VPMRSForms.GetString("frmRollForwardJobsWizard.CancelButton.ConfirmCancel.Caption"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (resultOK == DialogResult.Yes)
			{
				this.CloseAll(false);
			}
        }

		/// <summary>
		/// Button enabling Policy
		/// - Finish Button enabled only when the final tab is selected
		/// - Next button always enabled unless the final tab is selected
		/// - Back Button enabled for all but the first tab is selected
		/// </summary>
		protected override void DefineButtons()
		{
			cmdFinish.Enabled = false;
			cmdNext.Enabled = true;
			cmdCancel.Enabled = true;
			cmdBack.Enabled = true;

			//Enable Finish Button
			if (Conversions.ToInteger(utWizard.SelectedIndex + 1) == utWizard.TabPages.Count)
			{
				cmdNext.Enabled = false;
				cmdFinish.Enabled = true;
			}

			//Disable Back Button
			if (Conversions.ToInteger(utWizard.SelectedIndex - 1) < 0)
			{
				cmdBack.Enabled = false;
			}

		}

		protected override void DisplayPage(WizardEnums.ePanels intSelectedTab)
		{
			if (utWizard.SelectedTab.Controls.Count > 0)
			{

				switch (intSelectedTab)
				{
					case WizardEnums.ePanels.RollForwardCriteria:
					{
						frmRollForwardCriteria criteriaForm = frmRollFwdCriteria;
						criteriaForm.TopLevel = false;
						criteriaForm.Parent = utWizard.TabPages[utWizard.SelectedTab.Key];
						criteriaForm.Dock = DockStyle.Fill;
						criteriaForm.Width = pagRollFwdCriteria.Width;
						criteriaForm.FormBorderStyle = FormBorderStyle.None;
						criteriaForm.Show();

						break;
					}
					case WizardEnums.ePanels.RollForwardConfirmation:
					{
						if (utWizard.SelectedTab.Controls.Count > 0)
						{
							frmRollForwardConfirmation confirmationForm = (frmRollForwardConfirmation) (utWizard.SelectedTab.Controls[0]);
							confirmationForm.TopLevel = false;
							confirmationForm.Parent = utWizard.TabPages[utWizard.SelectedTab.Key];
							confirmationForm.Dock = DockStyle.Fill;
							confirmationForm.Width = pagRollFwdConfirmation.Width;
							confirmationForm.FormBorderStyle = FormBorderStyle.None;
							confirmationForm.Show();
						}

						break;
					}
				}

			}
		}

        protected override void cmdFinish_Click(object sender, EventArgs e)
        {
            this.StartRollForwardJobs();
        }

		protected void CloseAll(bool rolledForward = true)
		{
			Hide();

			if (frmRollFwdConfirmation != null)
			{
				frmRollFwdConfirmation.Close();
			}
			if (frmRollFwdCriteria != null)
			{
				frmRollFwdCriteria.Close();
			}
			//Send the status of the save
			var CSSEventHandler = CSSFormEventHandler.Instance;
			if (rolledForward) CSSEventHandler.FrameWorkEvent(FormQualifiedName, JobsRolledForwardEventName, null);

			Close();
		}

		private string ConstructJobsXML()
		{
			string function_return_value = default(string);
			try
			{
				StringWriter output_stream = new StringWriter();
				XmlTextWriter xml_writer = new XmlTextWriter(output_stream);

				// get data
				RollForwardJobsCriteria JobsCriteria = frmRollFwdCriteria.GetRollForwardCritera();

				xml_writer.WriteStartElement(ROLL_FORWARD_JOBS_TEXT);

				foreach (int AssignmentSchedulesId in JobsCriteria.JobList)
				{
					//<Job AssignmentScheduleId="{0}">
					//  <NewName>{1}</NewName>
					//  <RetainedItems>
					//    <AssignedTo>{Yes|No}</AssignedTo>
					//    <Budget>{Yes|No}</Budget>
					//    <Notes>{Yes|No}</Notes>
					//  </Retained Items>
					//  <Increment>
					//    <Weeks>{qty}</Weeks>
					//    <Months>{qty}</Months>
					//  </Increment>
					//</Job>

					// write xml fragments
					xml_writer.WriteStartElement(JOB_TEXT);
					xml_writer.WriteAttributeString(ASSIGNMENT_SCHEDUEL_ID_TEXT, AssignmentSchedulesId.ToString());

					xml_writer.WriteStartElement(NEW_NAME_TEXT);
					xml_writer.WriteString(JobsCriteria.NewJobName);
					xml_writer.WriteEndElement();

					xml_writer.WriteStartElement(RETAINED_ITEM_TEXT);

					xml_writer.WriteStartElement(ASSIGNED_TO_TAG);
					xml_writer.WriteString((string)(Conversions.ToBoolean(JobsCriteria.SelectedOtherFieldNames.Contains(LocalSettings.VPMRSForms.GetString("frmRollForwardCriteria.AssignedToCheckBox.Text"))) ? YES_TEXT : NO_TEXT));
					xml_writer.WriteEndElement();

					xml_writer.WriteStartElement(BUDGET_TEXT);
					xml_writer.WriteString((string)(Conversions.ToBoolean(JobsCriteria.SelectedOtherFieldNames.Contains(LocalSettings.VPMRSForms.GetString("frmRollForwardCriteria.BudgetCheckBox.Text"))) ? YES_TEXT : NO_TEXT));
					xml_writer.WriteEndElement();

					xml_writer.WriteStartElement(NOTES_TEXT);
					xml_writer.WriteString((string)(Conversions.ToBoolean(JobsCriteria.SelectedOtherFieldNames.Contains(LocalSettings.VPMRSForms.GetString("frmRollForwardCriteria.NotesCheckBox.Text"))) ? YES_TEXT : NO_TEXT));
					xml_writer.WriteEndElement();


					xml_writer.WriteEndElement(); // </retainedItems>


					xml_writer.WriteStartElement(INCREMENT_TEXT);
					if (JobsCriteria.TargetDateUnit.StartsWith(LocalSettings.VPMRSForms.GetString("frmRollForwardCriteria.TargetDateUnit.Week.Text")))
					{
						xml_writer.WriteStartElement(WEEKS_TEXT);
						xml_writer.WriteString(JobsCriteria.TargetDateDelta.ToString());
						xml_writer.WriteEndElement();
					}
					else
					{
						xml_writer.WriteStartElement(MONTHS_TEXT);
						xml_writer.WriteString(JobsCriteria.TargetDateDelta.ToString());
						xml_writer.WriteEndElement();
					}
					xml_writer.WriteEndElement(); // </increment>


					xml_writer.WriteEndElement(); // </job>


				}

				// closing RollForwardJobs element
				xml_writer.WriteEndElement();
				xml_writer.Flush();

				function_return_value = output_stream.ToString();
			}
			catch (Exception ex)
			{
				Interaction.MsgBox(ex.Message);
				function_return_value = null;
			}


			return function_return_value;
		}

		private enum ActionTypeEnum
		{
			CheckNameAction = 1, // when we are just checking for a duplicated job name
			PartialRollForwardAction = 2, // when we have asessed the risk of duplicated names and have decided to continue ignoring the offending jobs
			FullRollForwardAction = 3 // for when there aren't any duplicates
		}

		private void StartRollForwardJobs()
		{
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

			ProgressIndicator.Instance.Init(LocalSettings.VPMRSForms.GetString("frmRollForwardJobsWizard.ProgressIndicator.Tips"), this, true, 100);
			ProgressIndicator.Instance.TitleText = LocalSettings.VPMRSForms.GetString("frmRollForwardJobsWizard.ProgressIndicator.Title");
			ProgressIndicator.Instance.DeterminateProgressBar = false;
			ProgressIndicator.Instance.Show();
			m_backgroundWorker.RunWorkerAsync();
		}

		private enum RollForwardStatus
		{
			ErrorOccurred = 1,
			Duplicates = 2,
			Success = 3
		}

        private void m_backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
			// calling WebService
			string xmlJobs = this.ConstructJobsXML(); 

			
			SafeSetDuplicatesFound(0);

			// get data
			DataSet checkData =  MYOB.Central.WS.WebServices.Assignment.RollForwardJobs(LocalSettings.ConnectionStringKey, xmlJobs, (int)ActionTypeEnum.CheckNameAction);

			if (checkData.Tables.Count > 0)
			{
				// there are duplicated names
				SafeSetDuplicatesFound(checkData.Tables[0].Rows.Count);

				// close progress indicator (to show message inquiring whether to continue)
				ProgressIndicator.Instance.Hide();
				this.SetMouseCursor(Cursors.Default);

				// ask if user would like to continue with the selected operation
				DialogResult dr = DuplicateConfirmation(ref checkData);
				if (dr == DialogResult.Yes)
				{

					this.SetMouseCursor(Cursors.WaitCursor);
					ProgressIndicator.Instance.Show();
					// partial roll forward
					// roll forward jobs that do not result in the creation of jobs with duplicated name

					// get data
					try
					{
						checkData= MYOB.Central.WS.WebServices.Assignment.RollForwardJobs(LocalSettings.ConnectionStringKey, xmlJobs,((int) ActionTypeEnum.PartialRollForwardAction));
						e.Result = RollForwardStatus.Success;
						ProgressIndicator.Instance.Hide();
						this.SetMouseCursor(Cursors.Default);
					}
					catch (SoapException ex)
					{
						ProgressIndicator.Instance.Hide();
						this.SetMouseCursor(Cursors.Default);
						MessageService.ShowError(this,LocalSettings.VPMRSErrors.GetString("frmJobWizard.CreateJobs.Error") + "\r\n" + new Renladex.VPM.Client.UIHelperClasses.ErrorHandling(ex).Message, LocalSettings.VPMRSErrors.GetString("frmRollForwardJobsWizard.Title.Text"));
						e.Result = RollForwardStatus.ErrorOccurred;
					}
				}
				else
				{
					Invoke((Action)(() => utWizard.SelectedIndex = 0));	// when user cancelled the action after gettong prompted for duplicated names
					e.Result = RollForwardStatus.Duplicates;
				}
			}
			 
			else
			{
				// roll forward
				// all chosen jobs don't result in duplicated names
				// and can be sucessfully roll forwarded

				// get data
				try
				{
					checkData = MYOB.Central.WS.WebServices.Assignment.RollForwardJobs(LocalSettings.ConnectionStringKey, xmlJobs, ((int)ActionTypeEnum.FullRollForwardAction));
					e.Result = RollForwardStatus.Success;

					// end wait timer
					ProgressIndicator.Instance.Hide();
					this.SetMouseCursor(Cursors.Default);
				}
				catch (SoapException ex)
				{
					ProgressIndicator.Instance.Hide();
					this.SetMouseCursor(Cursors.Default);
					MessageService.ShowError(this, LocalSettings.VPMRSErrors.GetString("frmJobWizard.CreateJobs.Error") + "\r\n" + new Renladex.VPM.Client.UIHelperClasses.ErrorHandling(ex).Message, LocalSettings.VPMRSErrors.GetString("frmRollForwardJobsWizard.Title.Text"));
					e.Result = RollForwardStatus.ErrorOccurred;
				}

			}
        }

        private void m_backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

			if (e.Error != null)
            {
                this.SetMouseCursor(Cursors.Default);
                MessageService.ShowError(e.Error.Message);
            }
            else
            {
                RollForwardStatus f = (RollForwardStatus)e.Result;
				this.Cursor = Cursors.Default;


                if (f == RollForwardStatus.Success)
                {
					int NumberOfJobs = Math.Max(0, (FormDescriptor.JobIdList.Count - DuplicatesFound));

					string msg;
					if (NumberOfJobs == 1)
					{
						msg = LocalSettings.VPMRSForms.GetString("frmRollForwardJobsWizard.RollForwardComplete.Message.Singular");
					}
					else
					{
						msg = string.Format(LocalSettings.VPMRSForms.GetString("frmRollForwardJobsWizard.RollForwardComplete.Message.Plural"), NumberOfJobs);
					}

					this.SetMouseCursor(Cursors.Default);
                    MessageBox.Show(msg, LocalSettings.VPMRSForms.GetString("frmRollForwardJobsWizard.RollforwardComplete.Title"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.CloseAll();
                }
            }
			this.SetMouseCursor(Cursors.Default);
        }

		private delegate void SetMouseCursorDelegate(Cursor newCursor);

		private void SetMouseCursor(Cursor newCursor)
		{
			if (!this.InvokeRequired)
			{
				this.Cursor = newCursor;
			}
			else
			{
				SetMouseCursorDelegate d = new SetMouseCursorDelegate(this.SetMouseCursor);
				Invoke(d, new object[] { newCursor });
			}

		}
		#region Duplicate name confirmation

		private delegate DialogResult DuplicateConfirmationDelegate(ref DataSet duplicatedJobs);
		private DialogResult DuplicateConfirmation(ref DataSet duplicatedJobs)
		{
			DialogResult func_ret_value;
			if (!this.InvokeRequired)
			{
				frmDuplicatedNameException d = new frmDuplicatedNameException(duplicatedJobs);
				func_ret_value = d.ShowDialog();
			}
			else
			{
				DuplicateConfirmationDelegate x = new DuplicateConfirmationDelegate(DuplicateConfirmation);
				try
				{
					func_ret_value = (DialogResult)this.Invoke(x, new object[] { duplicatedJobs });
				}
				catch (InvalidCastException ex)
				{
					MessageService.ShowError(ex);
					func_ret_value = DialogResult.Abort;
				}
			}
			return func_ret_value;
		}

		#endregion

		private void utWizard_ChangingSelectedTab(object sender, Janus.Windows.UI.Tab.TabCancelEventArgs e)
		{
			if (FormLoaded)
			{
				//Requirement for validating the current tab on exit
				switch (Conversions.ToInteger(e.PreviousPage.Key))
				{
					case (int)WizardEnums.ePanels.RollForwardCriteria:
						{
							e.Cancel = !frmRollFwdCriteria.ValidateInput();
                            if (!e.Cancel)
                            {
                                FrameworkEventArgs args = new FrameworkEventArgs();
                                args.PropertyBag.Add("CurrentRollForwardJobsCriteria", frmRollFwdCriteria.GetRollForwardCritera());
                                CSSFormEventHandler.Instance.FrameWorkEvent("frmRollForwardConfirmation", "RollForwardJobsCriteriaUpdated", args);
                            }
                            break;
						}
				}
			}
		}
		#endregion
	}
}

namespace Renladex.VPM.Client.ClientFrameWork.My.Resources
{
    #region Embedded resources

	[global::Microsoft.VisualBasic.HideModuleName()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[global::Microsoft.VisualBasic.CompilerServices.StandardModule()]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	internal sealed partial class Resources
	{

		private static global::System.Resources.ResourceManager resourceMan;

		private static global::System.Globalization.CultureInfo resourceCulture;

		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(resourceMan, null))
				{
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Renladex.VPM.Client.ClientFrameWork.Resources", typeof(Resources).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}

		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture
		{
			get
			{
				return resourceCulture;
			}
			set
			{
				resourceCulture = value;
			}
		}
	}

	#endregion
}

namespace Renladex.VPM.Client.ClientFrameWork.My
{
	#region "My.Settings Auto-Save Functionality"

	#region "    Generated Class for Auto-Save Functionality   "

	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "12.0.0.0")]
	internal sealed partial class MySettings : global::System.Configuration.ApplicationSettingsBase
	{
		private static MySettings defaultInstance = ((MySettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new MySettings())));

		public MySettings()
		{
		}

		public static MySettings Default
		{
			get
			{
				return defaultInstance;
			}
		}
	}

	#endregion

	#endregion
}
