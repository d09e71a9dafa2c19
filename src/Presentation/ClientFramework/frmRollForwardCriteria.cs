using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Renladex.VPM.Client.UIHelperClasses;

namespace Renladex.VPM.Client.ClientFrameWork
{
	public partial class frmRollForwardCriteria : frmBase
	{
		private const int DELTA_TWO = 2; //This is used in formating the filter

		private bool m_FormLoaded;
		private const int MAXMIUM_LENGTH_OF_JOB_NAME = 50;
		private global::Renladex.VPM.Client.UIHelperClasses.FormFactory.ClientFrameWork.RollForwardJobsWizard m_FormDescriptor;
		public global::Renladex.VPM.Client.UIHelperClasses.FormFactory.ClientFrameWork.RollForwardJobsWizard FormDescriptor
		{
			get
			{
				return m_FormDescriptor;
			}
			set
			{
				m_FormDescriptor = value;
			}
		}

		public frmRollForwardCriteria(global::Renladex.VPM.Client.UIHelperClasses.FormFactory.ClientFrameWork.RollForwardJobsWizard Framework)
		{
			this.Load += frmRollForwardCriteria_Load;
			m_FormLoaded = false;
			InitializeComponent();

			FormDescriptor = Framework;

		}

		private void frmRollForwardCriteria_Load(object sender, System.EventArgs e)
		{
			if (!DesignMode)
			{
				FormatScreen();
				InitValidator();
			}
			m_FormLoaded = true;
		}

		private void FormatScreen()
		{
			int iTot = FormDescriptor.NumberOfJobsSelected;
			if (LocalSettings.IsAOMode)
			{
				int iMinYear = Conversions.ToInteger(string.Concat("", DateTime.Now.Year));
				int iMaxYear = iMinYear + 4;
				for (int iYearIndex = iMinYear; iYearIndex <= iMaxYear; iYearIndex++)
				{
					cboJobName.Items.Add(string.Concat("", iYearIndex));
				}
				cboJobName.SelectedValue = Strings.Format(DateTime.Now.Year, string.Empty);
				cboJobName.Visible = true;

				//Initialize the text box to contain the value
				NewJobNameField.Text = cboJobName.Text;
				NewJobNameField.Visible = false;
			}
			else
			{
				NewJobNameField.Text = string.Empty;
				NewJobNameField.Visible = true;
				cboJobName.Visible = false;
			}

			//FilterGroupBox
			FilterGroupBox.Text = LocalSettings.VPMRSForms.GetString("frmRollForwardCriteria.FilterGroupBox.Title.Text");
			FilterHeaderPrefix.Text = LocalSettings.VPMRSForms.GetString("frmRollForwardCriteria.FilterHeaderPrefix.Text");
			FilterHeaderLabel.Text = LocalSettings.VPMRSForms.GetString("frmRollForwardCriteria.FilterHeaderLabel.Text");
			FilterHeaderLabel.Cursor = Cursors.Hand;
			FilterHeaderLabel.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Underline, GraphicsUnit.Point, (byte)0);
			FilterHeaderLabel.ForeColor = System.Drawing.Color.Blue;
			FilterHeaderLabel.Left = FilterHeaderPrefix.Left + FilterHeaderPrefix.Width - DELTA_TWO;
			Janus.Windows.Common.SuperTipSettings FilterSuperTipSettings = new Janus.Windows.Common.SuperTipSettings();
			FilterSuperTipSettings.Text = FormatFilter(FormDescriptor.FilterValue);
			FilterSuperTip.SetSuperTip(FilterHeaderLabel, FilterSuperTipSettings);
			FilterSuperTip.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			if (iTot == 1)
			{
				FilterHeaderSuffix.Text = LocalSettings.VPMRSForms.GetString("frmRollForwardCriteria.FilterHeaderSuffix.Singular.Text");
			}
			else
			{
				FilterHeaderSuffix.Text = string.Format(LocalSettings.VPMRSForms.GetString("frmRollForwardCriteria.FilterHeaderSuffix.Plural.Text"), iTot);
			}
			FilterHeaderSuffix.Left = FilterHeaderLabel.Left + FilterHeaderLabel.Width - DELTA_TWO;


			//JobNameGroupBox
			JobNameGroupBox.Text = LocalSettings.VPMRSForms.GetString("frmRollForwardCriteria.JobNameGroupBox.Title.Text");
			if (iTot == 1)
			{
				JobNameLabel.Text = LocalSettings.VPMRSForms.GetString("frmRollForwardCriteria.JobNameLabel.Singular");
			}
			else
			{
				JobNameLabel.Text = LocalSettings.VPMRSForms.GetString("frmRollForwardCriteria.JobNameLabel.Plural");
			}


			//TargetDateGroupBox
			TargetDateGroupBox.Text = LocalSettings.VPMRSForms.GetString("frmRollForwardCriteria.TargetDateGroupBox.Title.Text");
			TargetDateLabel.Text = LocalSettings.VPMRSForms.GetString("frmRollForwardCriteria.TargetDateLabel.Text");
			WeeksRadioButton.Text = LocalSettings.VPMRSForms.GetString("frmRollForwardCriteria.WeeksRadioButton.Text");
			MonthsRadioButton.Text = LocalSettings.VPMRSForms.GetString("frmRollForwardCriteria.MonthsRadioButton.Text");

			//OtherFieldGroupBox
			OtherFieldGroupBox.Text = LocalSettings.VPMRSForms.GetString("frmRollForwardCriteria.OtherFieldGroupBox.Title.Text");
			if (iTot == 1)
			{
				OtherFieldTipsLabel.Text = LocalSettings.VPMRSForms.GetString("frmRollForwardCriteria.OtherFieldTipsLabel.Singular");
			}
			else
			{
				OtherFieldTipsLabel.Text = LocalSettings.VPMRSForms.GetString("frmRollForwardCriteria.OtherFieldTipsLabel.Plural");
			}
			AssignedToCheckBox.Text = LocalSettings.VPMRSForms.GetString("frmRollForwardCriteria.AssignedToCheckBox.Text");
			BudgetCheckBox.Text = LocalSettings.VPMRSForms.GetString("frmRollForwardCriteria.BudgetCheckBox.Text");
			NotesCheckBox.Text = LocalSettings.VPMRSForms.GetString("frmRollForwardCriteria.NotesCheckBox.Text");
			TargetDateUnitTipsLabel.Text = LocalSettings.VPMRSForms.GetString("frmRollForwardCriteria.TargetDateUnit.Month.Tips");
		}


		private string FormatFilter(string unformatedFilter)
		{
			string FormattedFilter = string.Empty;
			string RemainingFilter = unformatedFilter;
			int FilterLineLength;
			string CurrentFilterLine;
			string LineCutOff;
			while (RemainingFilter.Length > 75)
			{
				LineCutOff = RemainingFilter.Substring(0, 74);
				int BreakPoint = LineCutOff.LastIndexOf(" ");
				if (BreakPoint > 0)
				{
					FilterLineLength = BreakPoint;
				}
				else
				{
					FilterLineLength = LineCutOff.Length; //Break the line
				}
				CurrentFilterLine = LineCutOff.Substring(0, FilterLineLength);
				FormattedFilter = FormattedFilter + CurrentFilterLine + "\r\n";
				if (RemainingFilter.Length > FilterLineLength)
				{
					RemainingFilter = RemainingFilter.Substring(FilterLineLength);
				}
			}
			if (RemainingFilter.Length > 0)
			{
				FormattedFilter = FormattedFilter + RemainingFilter + "\r\n";
			}
			return FormattedFilter;
		}

		private void InitValidator()
		{
			ErrorProvider1.BlinkRate = 500;
		}

		/// <summary>
		/// Validte all required fields
		/// </summary>
		/// <returns>Return true if all input are valid</returns>
		public bool ValidateInput()
		{
			return ValidateNewJobNameField() & ValidateTargetDateField();
		}

		/// <summary>
		/// Validate the new job name
		/// </summary>
		/// <returns>True if the new job name is entered</returns>
		private bool ValidateNewJobNameField()
		{
			bool bRet = true;
			if (NewJobNameField.Text.Length == 0)
			{
				ErrorProvider1.SetError(NewJobNameField, LocalSettings.VPMRSErrors.GetString("frmRollForwardCriteria.ErrMsgs.NewJobNameRequired"));
				bRet = false;
			}
			else
			{
				ErrorProvider1.SetError(NewJobNameField, string.Empty);
			}
			return bRet;
		}

		/// <summary>
		/// Vlaid the target date field
		/// </summary>
		/// <returns>True when the new target date field has valid value</returns>
		public bool ValidateTargetDateField()
		{
			bool bRet = true;
			if (WeeksRadioButton.Checked)
			{
				long lTargetDate = TryParseInt(TargetDateField.Text);
				bool bWeekValid = (lTargetDate >= 1) & (lTargetDate <= 52);
				if (!bWeekValid)
				{
					ErrorProvider1.SetError(TargetDateField, LocalSettings.VPMRSErrors.GetString("frmRollForwardCriteria.ErrMsgs.ValidWeeksRange"));
				}
				else
				{
					ErrorProvider1.SetError(TargetDateField, string.Empty);
				}
				bRet = bRet & bWeekValid;
			}

			if (MonthsRadioButton.Checked)
			{
				long lTargetDate = TryParseInt(TargetDateField.Text);
				bool bMonthValid = (lTargetDate < 1 || lTargetDate > 12) ? false : true;
				if (!bMonthValid)
				{
					ErrorProvider1.SetError(TargetDateField, LocalSettings.VPMRSErrors.GetString("frmRollForwardCriteria.ErrMsgs.ValidMonthsRange"));
				}
				else
				{
					ErrorProvider1.SetError(TargetDateField, string.Empty);
				}
				bRet = bRet & bMonthValid;
			}

			return bRet;
		}

		private int TryParseInt(string text)
		{
			int iRet = 0;
			int.TryParse(text, out iRet);
			return iRet;
		}

		/// <summary>
		/// Enable/Disable validation for cancel click
		/// </summary>
		private void EnableValidation(bool enabled)
		{
			NewJobNameField.CausesValidation = enabled;
		}

		private void targetDateField_TextChanged(object sender, System.EventArgs e)
		{
			acceptNumberOnly(TargetDateField);
		}

		private void acceptNumberOnly(TextBox inputField)
		{
			bool showWarning = false;

			foreach (char c in inputField.Text.ToCharArray())
			{
				if (!char.IsDigit(c))
				{
					MessageBox.Show(LocalSettings.VPMRSErrors.GetString("frmRollForwardCriteria.ErrMsgs.TargetDateIsNumberOnly"), LocalSettings.VPMRSErrors.GetString("frmRollForwardCriteria.ErrMsgs.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					showWarning = true;
					break;
				}
			}

			if (showWarning)
			{
				StringBuilder stb = new StringBuilder();

				foreach (char c in inputField.Text.ToCharArray())
				{
					if (char.IsDigit(c))
					{
						stb.Append(c);
					}
				}
				inputField.Text = stb.ToString();
				inputField.SelectionStart = inputField.Text.Length;
			}
		}

		public RollForwardJobsCriteria GetRollForwardCritera()
		{
			RollForwardJobsCriteria critera;
			List<string> assignedToFlag = new List<string>();
			List<string> fieldsToBeExcludeFromRollForward = new List<string>();

			int lTargetValue = int.Parse(TargetDateField.Text);
			string strTargetUnitToAdvance = WeeksRadioButton.Text;
			if (MonthsRadioButton.Checked)
			{
				strTargetUnitToAdvance = MonthsRadioButton.Text;
			}
			//Assign the target Unit with Sigular when user specifies 1 as target value
			if (lTargetValue < DELTA_TWO)
			{
				strTargetUnitToAdvance = MonthsRadioButton.Checked
					? LocalSettings.VPMRSForms.GetString("frmRollForwardCriteria.TargetDateUnit.Month.Text")
					: LocalSettings.VPMRSForms.GetString("frmRollForwardCriteria.TargetDateUnit.Week.Text");
			}

			if (AssignedToCheckBox.Checked)
			{
				assignedToFlag.Add(AssignedToCheckBox.Text);
			}
			else
			{
				fieldsToBeExcludeFromRollForward.Add(AssignedToCheckBox.Text);
			}

			if (BudgetCheckBox.Checked)
			{
				assignedToFlag.Add(BudgetCheckBox.Text);
			}
			else
			{
				fieldsToBeExcludeFromRollForward.Add(BudgetCheckBox.Text);
			}

			if (NotesCheckBox.Checked)
			{
				assignedToFlag.Add(NotesCheckBox.Text);
			}
			else
			{
				fieldsToBeExcludeFromRollForward.Add(NotesCheckBox.Text);
			}

			critera = new RollForwardJobsCriteria(FormDescriptor.NumberOfJobsSelected,
			                                      FormDescriptor.NumberOfSchedulesSelected,
			                                      FormDescriptor.JobIdList,
			                                      FormDescriptor.FilterValue,
			                                      NewJobNameField.Text,
			                                      lTargetValue,
			                                      strTargetUnitToAdvance,
			                                      assignedToFlag,
			                                      fieldsToBeExcludeFromRollForward,
			                                      FormDescriptor.HasClosedJobsFiltered);
			return critera;
		}

		private void newJobNameField_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			ValidateNewJobNameField();
		}

		private void targetDateField_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			ValidateTargetDateField();
		}

		private void newJobNameField_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (!char.IsControl(e.KeyChar) && NewJobNameField.Text.Length >= MAXMIUM_LENGTH_OF_JOB_NAME)
			{
				ErrorProvider1.SetError(NewJobNameField, LocalSettings.VPMRSErrors.GetString("frmRollForwardCriteria.ErrMsgs.JobNameOverMaxiimumLimit"));
				e.Handled = true;
			}
			else
			{
				ErrorProvider1.SetError(NewJobNameField, string.Empty);
			}
		}

		private void filterHeaderLabel_Click(object sender, System.EventArgs e)
		{

			Janus.Windows.Common.SuperTipSettings FilterSuperTipSettings = new Janus.Windows.Common.SuperTipSettings();
			FilterSuperTipSettings.Text = FormatFilter(FormDescriptor.FilterValue);
			FilterSuperTip.Show(FilterSuperTipSettings);

		}

		private void cboJobName_SelectedValueChanged(object sender, System.EventArgs e)
		{
			if (m_FormLoaded && (this.cboJobName.Text.Length > 0 && this.cboJobName.Text.Length <= MAXMIUM_LENGTH_OF_JOB_NAME))
			{
				if (this.cboJobName.SelectedIndex == -1)
				{
					this.cboJobName.Items.Add(this.cboJobName.Text);
					this.cboJobName.SelectedIndex = this.cboJobName.Items.Count - 1;
				}

				NewJobNameField.Text = Conversions.ToString(cboJobName.SelectedValue);
				ErrorProvider1.SetError(cboJobName, string.Empty);
			}
		}

		private void cboJobName_TextChanged(object sender, System.EventArgs e)
		{
			if (m_FormLoaded)
			{
				if (this.cboJobName.Text.Length > MAXMIUM_LENGTH_OF_JOB_NAME)
				{
					ErrorProvider1.SetError(cboJobName, LocalSettings.VPMRSErrors.GetString("frmRollForwardCriteria.ErrMsgs.JobNameOverMaxiimumLimit"));
				}
				else if (this.cboJobName.Text.Length == 0)
				{
					ErrorProvider1.SetError(cboJobName, LocalSettings.VPMRSErrors.GetString("frmRollForwardCriteria.ErrMsgs.NewJobNameRequired"));
				}

			}
		}
	}
}
