using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Janus.Windows.Common;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Renladex.VPM.Client.UIHelperClasses;

namespace Renladex.VPM.Client.ClientFrameWork
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class frmRollForwardCriteria : frmBase
	{
		//Form overrides dispose to clean up the component list.
		[DebuggerNonUserCode]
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
		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

		//NOTE: The following procedure is required by the Windows Form Designer


		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.FilterGroupBox = new System.Windows.Forms.GroupBox();
			this.FilterHeaderSuffix = new System.Windows.Forms.Label();
			this.FilterHeaderPrefix = new System.Windows.Forms.Label();
			this.FilterHeaderLabel = new System.Windows.Forms.Label();
			this.JobNameGroupBox = new System.Windows.Forms.GroupBox();
			this.cboJobName = new s6MediumFlatCombo();
			this.NewJobNameField = new System.Windows.Forms.TextBox();
			this.JobNameLabel = new System.Windows.Forms.Label();
			this.TargetDateGroupBox = new System.Windows.Forms.GroupBox();
			this.TargetDateUnitTipsLabel = new System.Windows.Forms.Label();
			this.MonthsRadioButton = new System.Windows.Forms.RadioButton();
			this.WeeksRadioButton = new System.Windows.Forms.RadioButton();
			this.TargetDateField = new System.Windows.Forms.TextBox();
			this.TargetDateLabel = new System.Windows.Forms.Label();
			this.OtherFieldGroupBox = new System.Windows.Forms.GroupBox();
			this.NotesCheckBox = new System.Windows.Forms.CheckBox();
			this.BudgetCheckBox = new System.Windows.Forms.CheckBox();
			this.AssignedToCheckBox = new System.Windows.Forms.CheckBox();
			this.OtherFieldTipsLabel = new System.Windows.Forms.Label();
			this.ErrorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
			this.FilterSuperTip = new Janus.Windows.Common.JanusSuperTip(this.components);
			this.FilterGroupBox.SuspendLayout();
			this.JobNameGroupBox.SuspendLayout();
			this.TargetDateGroupBox.SuspendLayout();
			this.OtherFieldGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.ErrorProvider1).BeginInit();
			this.SuspendLayout();
			//
			//FilterGroupBox
			//
			this.FilterGroupBox.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.FilterGroupBox.Controls.Add(this.FilterHeaderSuffix);
			this.FilterGroupBox.Controls.Add(this.FilterHeaderPrefix);
			this.FilterGroupBox.Controls.Add(this.FilterHeaderLabel);
			this.FilterGroupBox.Location = new System.Drawing.Point(12, 3);
			this.FilterGroupBox.Name = "FilterGroupBox";
			this.FilterGroupBox.Size = new System.Drawing.Size(599, 59);
			this.FilterGroupBox.TabIndex = 0;
			this.FilterGroupBox.TabStop = false;
			this.FilterGroupBox.Text = "Filter";
			//
			//FilterHeaderSuffix
			//
			this.FilterHeaderSuffix.AutoSize = true;
			this.FilterHeaderSuffix.Location = new System.Drawing.Point(111, 16);
			this.FilterHeaderSuffix.Name = "FilterHeaderSuffix";
			this.FilterHeaderSuffix.Size = new System.Drawing.Size(89, 13);
			this.FilterHeaderSuffix.TabIndex = 3;
			this.FilterHeaderSuffix.Text = "contains {0} jobs.";
			//
			//FilterHeaderPrefix
			//
			this.FilterHeaderPrefix.AutoSize = true;
			this.FilterHeaderPrefix.Location = new System.Drawing.Point(6, 16);
			this.FilterHeaderPrefix.Name = "FilterHeaderPrefix";
			this.FilterHeaderPrefix.Size = new System.Drawing.Size(26, 13);
			this.FilterHeaderPrefix.TabIndex = 2;
			this.FilterHeaderPrefix.Text = "The";
			//
			//FilterHeaderLabel
			//
			this.FilterHeaderLabel.AutoSize = true;
			this.FilterHeaderLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
			this.FilterHeaderLabel.ForeColor = System.Drawing.Color.Blue;
			this.FilterHeaderLabel.Location = new System.Drawing.Point(30, 16);
			this.FilterHeaderLabel.Name = "FilterHeaderLabel";
			this.FilterHeaderLabel.Size = new System.Drawing.Size(83, 13);
			this.FilterHeaderLabel.TabIndex = 0;
			this.FilterHeaderLabel.Text = "filtered selection";
			//
			//JobNameGroupBox
			//
			this.JobNameGroupBox.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.JobNameGroupBox.Controls.Add(this.cboJobName);
			this.JobNameGroupBox.Controls.Add(this.NewJobNameField);
			this.JobNameGroupBox.Controls.Add(this.JobNameLabel);
			this.JobNameGroupBox.Location = new System.Drawing.Point(12, 66);
			this.JobNameGroupBox.Name = "JobNameGroupBox";
			this.JobNameGroupBox.Size = new System.Drawing.Size(599, 56);
			this.JobNameGroupBox.TabIndex = 1;
			this.JobNameGroupBox.TabStop = false;
			this.JobNameGroupBox.Text = "Job Name";
			//
			//cboJobName
			//
			this.cboJobName.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.cboJobName.DropBorderColor = System.Drawing.Color.Empty;
			this.cboJobName.DropButtonColor = System.Drawing.Color.Empty;
			this.cboJobName.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cboJobName.ItemHeight = 0;
			this.cboJobName.Location = new System.Drawing.Point(110, 19);
			this.cboJobName.Name = "cboJobName";
			this.cboJobName.Size = new System.Drawing.Size(177, 20);
			this.cboJobName.TabIndex = 4;
			this.cboJobName.Text = "cboJobName";
			//
			//NewJobNameField
			//
			this.NewJobNameField.AcceptsReturn = true;
			this.NewJobNameField.Location = new System.Drawing.Point(110, 18);
			this.NewJobNameField.Name = "NewJobNameField";
			this.NewJobNameField.Size = new System.Drawing.Size(177, 20);
			this.NewJobNameField.TabIndex = 1;
			//
			//JobNameLabel
			//
			this.JobNameLabel.AutoSize = true;
			this.JobNameLabel.Location = new System.Drawing.Point(6, 22);
			this.JobNameLabel.Name = "JobNameLabel";
			this.JobNameLabel.Size = new System.Drawing.Size(98, 13);
			this.JobNameLabel.TabIndex = 1;
			this.JobNameLabel.Text = "Name for new jobs:";
			//
			//TargetDateGroupBox
			//
			this.TargetDateGroupBox.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.TargetDateGroupBox.Controls.Add(this.TargetDateUnitTipsLabel);
			this.TargetDateGroupBox.Controls.Add(this.MonthsRadioButton);
			this.TargetDateGroupBox.Controls.Add(this.WeeksRadioButton);
			this.TargetDateGroupBox.Controls.Add(this.TargetDateField);
			this.TargetDateGroupBox.Controls.Add(this.TargetDateLabel);
			this.TargetDateGroupBox.Location = new System.Drawing.Point(12, 126);
			this.TargetDateGroupBox.Name = "TargetDateGroupBox";
			this.TargetDateGroupBox.Size = new System.Drawing.Size(599, 114);
			this.TargetDateGroupBox.TabIndex = 2;
			this.TargetDateGroupBox.TabStop = false;
			this.TargetDateGroupBox.Text = "Target Dates";
			//
			//TargetDateUnitTipsLabel
			//
			this.TargetDateUnitTipsLabel.Location = new System.Drawing.Point(6, 70);
			this.TargetDateUnitTipsLabel.Name = "TargetDateUnitTipsLabel";
			this.TargetDateUnitTipsLabel.Size = new System.Drawing.Size(531, 34);
			this.TargetDateUnitTipsLabel.TabIndex = 7;
			this.TargetDateUnitTipsLabel.Text = "When incrementing by months, jobs that have a Target Date that falls on the last" +
			" day of the month will be rolled forward to the last day of the relevant months" +
			".";
			//
			//MonthsRadioButton
			//
			this.MonthsRadioButton.AutoSize = true;
			this.MonthsRadioButton.Location = new System.Drawing.Point(291, 39);
			this.MonthsRadioButton.Name = "MonthsRadioButton";
			this.MonthsRadioButton.Size = new System.Drawing.Size(60, 17);
			this.MonthsRadioButton.TabIndex = 4;
			this.MonthsRadioButton.Text = "Months";
			this.MonthsRadioButton.UseVisualStyleBackColor = true;
			//
			//WeeksRadioButton
			//
			this.WeeksRadioButton.AutoSize = true;
			this.WeeksRadioButton.Checked = true;
			this.WeeksRadioButton.Location = new System.Drawing.Point(291, 17);
			this.WeeksRadioButton.Name = "WeeksRadioButton";
			this.WeeksRadioButton.Size = new System.Drawing.Size(59, 17);
			this.WeeksRadioButton.TabIndex = 3;
			this.WeeksRadioButton.TabStop = true;
			this.WeeksRadioButton.Text = "Weeks";
			this.WeeksRadioButton.UseVisualStyleBackColor = true;
			//
			//TargetDateField
			//
			this.TargetDateField.Location = new System.Drawing.Point(189, 17);
			this.TargetDateField.Name = "TargetDateField";
			this.TargetDateField.Size = new System.Drawing.Size(66, 20);
			this.TargetDateField.TabIndex = 2;
			//
			//TargetDateLabel
			//
			this.TargetDateLabel.AutoSize = true;
			this.TargetDateLabel.Location = new System.Drawing.Point(6, 21);
			this.TargetDateLabel.Name = "TargetDateLabel";
			this.TargetDateLabel.Size = new System.Drawing.Size(177, 13);
			this.TargetDateLabel.TabIndex = 1;
			this.TargetDateLabel.Text = "Target dates will be incremented by:";
			//
			//OtherFieldGroupBox
			//
			this.OtherFieldGroupBox.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.OtherFieldGroupBox.Controls.Add(this.NotesCheckBox);
			this.OtherFieldGroupBox.Controls.Add(this.BudgetCheckBox);
			this.OtherFieldGroupBox.Controls.Add(this.AssignedToCheckBox);
			this.OtherFieldGroupBox.Controls.Add(this.OtherFieldTipsLabel);
			this.OtherFieldGroupBox.Location = new System.Drawing.Point(12, 244);
			this.OtherFieldGroupBox.Name = "OtherFieldGroupBox";
			this.OtherFieldGroupBox.Size = new System.Drawing.Size(599, 125);
			this.OtherFieldGroupBox.TabIndex = 5;
			this.OtherFieldGroupBox.TabStop = false;
			this.OtherFieldGroupBox.Text = "Other Fields";
			//
			//NotesCheckBox
			//
			this.NotesCheckBox.AutoSize = true;
			this.NotesCheckBox.Checked = true;
			this.NotesCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.NotesCheckBox.Location = new System.Drawing.Point(9, 101);
			this.NotesCheckBox.Name = "NotesCheckBox";
			this.NotesCheckBox.Size = new System.Drawing.Size(54, 17);
			this.NotesCheckBox.TabIndex = 6;
			this.NotesCheckBox.Text = "Notes";
			this.NotesCheckBox.UseVisualStyleBackColor = true;
			//
			//BudgetCheckBox
			//
			this.BudgetCheckBox.AutoSize = true;
			this.BudgetCheckBox.Checked = true;
			this.BudgetCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.BudgetCheckBox.Location = new System.Drawing.Point(9, 79);
			this.BudgetCheckBox.Name = "BudgetCheckBox";
			this.BudgetCheckBox.Size = new System.Drawing.Size(60, 17);
			this.BudgetCheckBox.TabIndex = 5;
			this.BudgetCheckBox.Text = "Budget";
			this.BudgetCheckBox.UseVisualStyleBackColor = true;
			//
			//AssignedToCheckBox
			//
			this.AssignedToCheckBox.AutoSize = true;
			this.AssignedToCheckBox.Checked = true;
			this.AssignedToCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.AssignedToCheckBox.Location = new System.Drawing.Point(9, 57);
			this.AssignedToCheckBox.Name = "AssignedToCheckBox";
			this.AssignedToCheckBox.Size = new System.Drawing.Size(85, 17);
			this.AssignedToCheckBox.TabIndex = 4;
			this.AssignedToCheckBox.Text = "Assigned To";
			this.AssignedToCheckBox.UseVisualStyleBackColor = true;
			//
			//OtherFieldTipsLabel
			//
			this.OtherFieldTipsLabel.Location = new System.Drawing.Point(6, 18);
			this.OtherFieldTipsLabel.Name = "OtherFieldTipsLabel";
			this.OtherFieldTipsLabel.Size = new System.Drawing.Size(344, 34);
			this.OtherFieldTipsLabel.TabIndex = 1;
			this.OtherFieldTipsLabel.Text = "Select the fields that will keep their existing values in the new jobs. Fields th" + "at are not selected will have their values cleared.";
			//
			//ErrorProvider1
			//
			this.ErrorProvider1.ContainerControl = this;
			//
			//FilterSuperTip
			//
			this.FilterSuperTip.AutoPopDelay = 60000;
			this.FilterSuperTip.ImageList = null;
			this.FilterSuperTip.InitialDelay = 500;
			//
			//frmRollForwardCriteria
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(624, 383);
			this.Controls.Add(this.OtherFieldGroupBox);
			this.Controls.Add(this.TargetDateGroupBox);
			this.Controls.Add(this.JobNameGroupBox);
			this.Controls.Add(this.FilterGroupBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmRollForwardCriteria";
			this.Text = "Roll Forward";
			this.FilterGroupBox.ResumeLayout(false);
			this.FilterGroupBox.PerformLayout();
			this.JobNameGroupBox.ResumeLayout(false);
			this.JobNameGroupBox.PerformLayout();
			this.TargetDateGroupBox.ResumeLayout(false);
			this.TargetDateGroupBox.PerformLayout();
			this.OtherFieldGroupBox.ResumeLayout(false);
			this.OtherFieldGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.ErrorProvider1).EndInit();
			this.ResumeLayout(false);
		}
		private GroupBox _FilterGroupBox;
		internal virtual GroupBox FilterGroupBox
		{
			get { return _FilterGroupBox; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _FilterGroupBox = value; }
		}
		private Label _FilterHeaderLabel;
		internal virtual Label FilterHeaderLabel
		{
			get { return _FilterHeaderLabel; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = this.filterHeaderLabel_Click;
				if (_FilterHeaderLabel != null)
				{
					_FilterHeaderLabel.Click -= eventHandler;
				}
				_FilterHeaderLabel = value;
				if (_FilterHeaderLabel != null)
				{
					_FilterHeaderLabel.Click += eventHandler;
				}
			}
		}
		private GroupBox _JobNameGroupBox;
		internal virtual GroupBox JobNameGroupBox
		{
			get { return _JobNameGroupBox; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _JobNameGroupBox = value; }
		}
		private TextBox _NewJobNameField;
		internal virtual TextBox NewJobNameField
		{
			get { return _NewJobNameField; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				KeyPressEventHandler keyPressEventHandler = this.newJobNameField_KeyPress;
				CancelEventHandler cancelEventHandler = this.newJobNameField_Validating;
				if (_NewJobNameField != null)
				{
					_NewJobNameField.KeyPress -= keyPressEventHandler;
					_NewJobNameField.Validating -= cancelEventHandler;
				}
				_NewJobNameField = value;
				if (_NewJobNameField != null)
				{
					_NewJobNameField.KeyPress += keyPressEventHandler;
					_NewJobNameField.Validating += cancelEventHandler;
				}
			}
		}
		private Label _JobNameLabel;
		internal virtual Label JobNameLabel
		{
			get { return _JobNameLabel; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _JobNameLabel = value; }
		}
		private GroupBox _TargetDateGroupBox;
		internal virtual GroupBox TargetDateGroupBox
		{
			get { return _TargetDateGroupBox; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _TargetDateGroupBox = value; }
		}
		private RadioButton _MonthsRadioButton;
		internal virtual RadioButton MonthsRadioButton
		{
			get { return _MonthsRadioButton; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _MonthsRadioButton = value; }
		}
		private RadioButton _WeeksRadioButton;
		internal virtual RadioButton WeeksRadioButton
		{
			get { return _WeeksRadioButton; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _WeeksRadioButton = value; }
		}
		private TextBox _TargetDateField;
		internal virtual TextBox TargetDateField
		{
			get { return _TargetDateField; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = this.targetDateField_TextChanged;
				CancelEventHandler cancelEventHandler = this.targetDateField_Validating;
				if (_TargetDateField != null)
				{
					_TargetDateField.TextChanged -= eventHandler;
					_TargetDateField.Validating -= cancelEventHandler;
				}
				_TargetDateField = value;
				if (_TargetDateField != null)
				{
					_TargetDateField.TextChanged += eventHandler;
					_TargetDateField.Validating += cancelEventHandler;
				}
			}
		}
		private Label _TargetDateLabel;
		internal virtual Label TargetDateLabel
		{
			get { return _TargetDateLabel; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _TargetDateLabel = value; }
		}
		private GroupBox _OtherFieldGroupBox;
		internal virtual GroupBox OtherFieldGroupBox
		{
			get { return _OtherFieldGroupBox; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _OtherFieldGroupBox = value; }
		}
		private Label _OtherFieldTipsLabel;
		internal virtual Label OtherFieldTipsLabel
		{
			get { return _OtherFieldTipsLabel; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _OtherFieldTipsLabel = value; }
		}
		private CheckBox _NotesCheckBox;
		internal virtual CheckBox NotesCheckBox
		{
			get { return _NotesCheckBox; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _NotesCheckBox = value; }
		}
		private CheckBox _BudgetCheckBox;
		internal virtual CheckBox BudgetCheckBox
		{
			get { return _BudgetCheckBox; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _BudgetCheckBox = value; }
		}
		private CheckBox _AssignedToCheckBox;
		internal virtual CheckBox AssignedToCheckBox
		{
			get { return _AssignedToCheckBox; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _AssignedToCheckBox = value; }
		}
		private Label _TargetDateUnitTipsLabel;
		internal virtual Label TargetDateUnitTipsLabel
		{
			get { return _TargetDateUnitTipsLabel; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _TargetDateUnitTipsLabel = value; }
		}
		private ErrorProvider _ErrorProvider1;
		internal virtual ErrorProvider ErrorProvider1
		{
			get { return _ErrorProvider1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _ErrorProvider1 = value; }
		}
		private Label _FilterHeaderPrefix;
		internal virtual Label FilterHeaderPrefix
		{
			get { return _FilterHeaderPrefix; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _FilterHeaderPrefix = value; }
		}
		private Label _FilterHeaderSuffix;
		internal virtual Label FilterHeaderSuffix
		{
			get { return _FilterHeaderSuffix; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _FilterHeaderSuffix = value; }
		}
		private JanusSuperTip _FilterSuperTip;
		internal virtual JanusSuperTip FilterSuperTip
		{
			get { return _FilterSuperTip; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _FilterSuperTip = value; }
		}
		private s6MediumFlatCombo _cboJobName;
		internal virtual s6MediumFlatCombo cboJobName
		{
			get { return _cboJobName; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = this.cboJobName_TextChanged;
				EventHandler eventHandler1 = this.cboJobName_SelectedValueChanged;
				if (_cboJobName != null)
				{
					_cboJobName.TextChanged -= eventHandler;
					_cboJobName.SelectedValueChanged -= eventHandler1;
				}
				_cboJobName = value;
				if (_cboJobName != null)
				{
					_cboJobName.TextChanged += eventHandler;
					_cboJobName.SelectedValueChanged += eventHandler1;
				}
			}
		}
	}
}
