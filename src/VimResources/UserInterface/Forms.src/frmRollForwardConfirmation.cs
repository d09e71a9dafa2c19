using System;
using System.Windows.Forms;
using Renladex.VPM.Client.UIHelperClasses;

namespace Renladex.VPM.Client.ClientFrameWork
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated]
    public class frmRollForwardConfirmation : frmBase
    {
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.Label FilterHeaderLabel;
        internal System.Windows.Forms.Label NewJobNameLabel;
        internal System.Windows.Forms.Label TargetDateLabel;
        internal System.Windows.Forms.Label SelectedOtherFieldsLabel;
        internal System.Windows.Forms.GroupBox SummaryGroupBox;
        internal System.Windows.Forms.Label FinishTipsLabel;
        internal System.Windows.Forms.Label UnselectedOtherFieldsLabel;
        internal System.Windows.Forms.Label FilterValueLabel;
        internal System.Windows.Forms.GroupBox NotesGroupBox;
        internal System.Windows.Forms.Label SchedulesNote;
        internal System.Windows.Forms.Label MultipleJobsPerAssignmentNote;
        internal System.Windows.Forms.Label FilterLabel;
        internal System.Windows.Forms.Label RolloverClosedAssignmentWarningNote;

        public frmRollForwardConfirmation()
        {
            this.Load += new System.EventHandler(frmRollForwardConfirmation_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(frmRollForwardConfirmation_FormClosing);
            InitializeComponent();
            // Attach to event that is fired when the criteria for roll forward is updated (the wizard fires it before this page is first shown)
            MYOB.CSSInterface.CSSFormEventHandler.Instance.AddHandle("frmRollForwardConfirmation", "RollForwardJobsCriteriaUpdated", new EventHandler(RollForwardJobsCriteriaUpdated));
        }

        #region " Windows Form Designer generated code "

        [System.Diagnostics.DebuggerNonUserCode]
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

        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.FilterHeaderLabel = new System.Windows.Forms.Label();
            this.NewJobNameLabel = new System.Windows.Forms.Label();
            this.TargetDateLabel = new System.Windows.Forms.Label();
            this.SelectedOtherFieldsLabel = new System.Windows.Forms.Label();
            this.SummaryGroupBox = new System.Windows.Forms.GroupBox();
            this.FilterLabel = new System.Windows.Forms.Label();
            this.FilterValueLabel = new System.Windows.Forms.Label();
            this.UnselectedOtherFieldsLabel = new System.Windows.Forms.Label();
            this.FinishTipsLabel = new System.Windows.Forms.Label();
            this.NotesGroupBox = new System.Windows.Forms.GroupBox();
            this.RolloverClosedAssignmentWarningNote = new System.Windows.Forms.Label();
            this.SchedulesNote = new System.Windows.Forms.Label();
            this.MultipleJobsPerAssignmentNote = new System.Windows.Forms.Label();
            this.SummaryGroupBox.SuspendLayout();
            this.NotesGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // FilterHeaderLabel
            // 
            this.FilterHeaderLabel.Location = new System.Drawing.Point(6, 25);
            this.FilterHeaderLabel.Name = "FilterHeaderLabel";
            this.FilterHeaderLabel.Size = new System.Drawing.Size(575, 13);
            this.FilterHeaderLabel.TabIndex = 1;
            this.FilterHeaderLabel.Text = "{0} of the {1} jobs from the filtered selection will be rolled forward.";
            // 
            // NewJobNameLabel
            // 
            this.NewJobNameLabel.Location = new System.Drawing.Point(6, 106);
            this.NewJobNameLabel.Name = "NewJobNameLabel";
            this.NewJobNameLabel.Size = new System.Drawing.Size(575, 13);
            this.NewJobNameLabel.TabIndex = 3;
            this.NewJobNameLabel.Text = "Name for new jobs: {0}";
            this.NewJobNameLabel.UseMnemonic = false;
            // 
            // TargetDateLabel
            // 
            this.TargetDateLabel.Location = new System.Drawing.Point(6, 130);
            this.TargetDateLabel.Name = "TargetDateLabel";
            this.TargetDateLabel.Size = new System.Drawing.Size(575, 13);
            this.TargetDateLabel.TabIndex = 4;
            this.TargetDateLabel.Text = "Target dates will be incremented by: {0} {1}";
            // 
            // SelectedOtherFieldsLabel
            // 
            this.SelectedOtherFieldsLabel.Location = new System.Drawing.Point(6, 154);
            this.SelectedOtherFieldsLabel.Name = "SelectedOtherFieldsLabel";
            this.SelectedOtherFieldsLabel.Size = new System.Drawing.Size(575, 13);
            this.SelectedOtherFieldsLabel.TabIndex = 5;
            this.SelectedOtherFieldsLabel.Text = "{0}, {1} and {2} values will be kept in new jobs.";
            // 
            // SummaryGroupBox
            // 
            this.SummaryGroupBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.SummaryGroupBox.Controls.Add(this.FilterLabel);
            this.SummaryGroupBox.Controls.Add(this.FilterValueLabel);
            this.SummaryGroupBox.Controls.Add(this.UnselectedOtherFieldsLabel);
            this.SummaryGroupBox.Controls.Add(this.FilterHeaderLabel);
            this.SummaryGroupBox.Controls.Add(this.SelectedOtherFieldsLabel);
            this.SummaryGroupBox.Controls.Add(this.TargetDateLabel);
            this.SummaryGroupBox.Controls.Add(this.NewJobNameLabel);
            this.SummaryGroupBox.Location = new System.Drawing.Point(13, 12);
            this.SummaryGroupBox.Name = "SummaryGroupBox";
            this.SummaryGroupBox.Size = new System.Drawing.Size(599, 203);
            this.SummaryGroupBox.TabIndex = 6;
            this.SummaryGroupBox.TabStop = false;
            this.SummaryGroupBox.Text = "Summary";
            // 
            // FilterLabel
            // 
            this.FilterLabel.AutoSize = true;
            this.FilterLabel.Location = new System.Drawing.Point(6, 50);
            this.FilterLabel.Name = "FilterLabel";
            this.FilterLabel.Size = new System.Drawing.Size(58, 13);
            this.FilterLabel.TabIndex = 19;
            this.FilterLabel.Text = "Filter used:";
            // 
            // FilterValueLabel
            // 
            this.FilterValueLabel.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.FilterValueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FilterValueLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.FilterValueLabel.Location = new System.Drawing.Point(69, 50);
            this.FilterValueLabel.Name = "FilterValueLabel";
            this.FilterValueLabel.Size = new System.Drawing.Size(480, 51);
            this.FilterValueLabel.TabIndex = 18;
            this.FilterValueLabel.Text = "<Filter> = <Filter Values>";
            // 
            // UnselectedOtherFieldsLabel
            // 
            this.UnselectedOtherFieldsLabel.Location = new System.Drawing.Point(6, 178);
            this.UnselectedOtherFieldsLabel.Name = "UnselectedOtherFieldsLabel";
            this.UnselectedOtherFieldsLabel.Size = new System.Drawing.Size(575, 13);
            this.UnselectedOtherFieldsLabel.TabIndex = 6;
            this.UnselectedOtherFieldsLabel.Text = "{0}, {1} and {2} will be cleared in new jobs.";
            // 
            // FinishTipsLabel
            // 
            this.FinishTipsLabel.Location = new System.Drawing.Point(19, 347);
            this.FinishTipsLabel.Name = "FinishTipsLabel";
            this.FinishTipsLabel.Size = new System.Drawing.Size(575, 13);
            this.FinishTipsLabel.TabIndex = 7;
            this.FinishTipsLabel.Text = "Click Finish to create these new jobs.";
            // 
            // NotesGroupBox
            // 
            this.NotesGroupBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.NotesGroupBox.Controls.Add(this.RolloverClosedAssignmentWarningNote);
            this.NotesGroupBox.Controls.Add(this.SchedulesNote);
            this.NotesGroupBox.Controls.Add(this.MultipleJobsPerAssignmentNote);
            this.NotesGroupBox.Location = new System.Drawing.Point(13, 221);
            this.NotesGroupBox.Name = "NotesGroupBox";
            this.NotesGroupBox.Size = new System.Drawing.Size(599, 107);
            this.NotesGroupBox.TabIndex = 8;
            this.NotesGroupBox.TabStop = false;
            this.NotesGroupBox.Text = "Notes";
            // 
            // RolloverClosedAssignmentWarningNote
            // 
            this.RolloverClosedAssignmentWarningNote.Location = new System.Drawing.Point(6, 77);
            this.RolloverClosedAssignmentWarningNote.Name = "RolloverClosedAssignmentWarningNote";
            this.RolloverClosedAssignmentWarningNote.Size = new System.Drawing.Size(587, 16);
            this.RolloverClosedAssignmentWarningNote.TabIndex = 22;
            this.RolloverClosedAssignmentWarningNote.Text = "The filtered selection contains jobs that belong to closed or held assignments. These jobs will not be rolled over.";
            this.RolloverClosedAssignmentWarningNote.Visible = false;
            // 
            // SchedulesNote
            // 
            this.SchedulesNote.Location = new System.Drawing.Point(6, 53);
            this.SchedulesNote.Name = "SchedulesNote";
            this.SchedulesNote.Size = new System.Drawing.Size(527, 15);
            this.SchedulesNote.TabIndex = 21;
            this.SchedulesNote.Text = "The filtered selection contains schedules. These schedules will not be rolled over.";
            this.SchedulesNote.Visible = false;
            // 
            // MultipleJobsPerAssignmentNote
            // 
            this.MultipleJobsPerAssignmentNote.Location = new System.Drawing.Point(8, 16);
            this.MultipleJobsPerAssignmentNote.Name = "MultipleJobsPerAssignmentNote";
            this.MultipleJobsPerAssignmentNote.Size = new System.Drawing.Size(527, 28);
            this.MultipleJobsPerAssignmentNote.TabIndex = 20;
            this.MultipleJobsPerAssignmentNote.Text = "Only one job will be created for each Client/Assignment. If more than one job for the same Client/Assignment has been selected only the job with the lastest target date will be rolled forward.";
            // 
            // frmRollForwardConfirmation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(624, 369);
            this.Controls.Add(this.NotesGroupBox);
            this.Controls.Add(this.FinishTipsLabel);
            this.Controls.Add(this.SummaryGroupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRollForwardConfirmation";
            this.Text = "Confirmation";
            this.SummaryGroupBox.ResumeLayout(false);
            this.SummaryGroupBox.PerformLayout();
            this.NotesGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region " Form events "

        private void frmRollForwardConfirmation_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                FormatScreen();
            }
        }

        #endregion

        #region " Methods "

        private void FormatScreen()
        {
            SummaryGroupBox.Text = LocalSettings.VPMRSForms.GetString("frmRollForwardConfirmation.SummaryGroupBox.Text");
            NotesGroupBox.Text = LocalSettings.VPMRSForms.GetString("frmRollForwardConfirmation.NotesGroupBox.Text");
        }

        #endregion

        #region "Responding to events"

        public void RollForwardJobsCriteriaUpdated(object sender, EventArgs e)
        {
            RollForwardJobsCriteria rollForwardJobsCriteria;
            int selectedJobCount, totalJobsSelected;
            int intCount;
            bool blnGreaterThanZero;
            bool bln = true;

            // Don't forget, unwrap the event args so we have the prop bag ourselves
            MYOB.CSSInterface.PropertyBag pb = ((MYOB.CSSInterface.FrameworkEventArgs)e).PropertyBag;

            rollForwardJobsCriteria = (RollForwardJobsCriteria)pb["CurrentRollForwardJobsCriteria"];
            selectedJobCount = rollForwardJobsCriteria.JobList.Count;
            totalJobsSelected = rollForwardJobsCriteria.TotalJobsSelected;

            if (totalJobsSelected == 1)
            {
                FilterHeaderLabel.Text = string.Format(LocalSettings.VPMRSForms.GetString("frmRollForwardConfirmation.FilterHeaderLabel.Singular"), selectedJobCount, totalJobsSelected);
            }
            else
            {
                FilterHeaderLabel.Text = string.Format(LocalSettings.VPMRSForms.GetString("frmRollForwardConfirmation.FilterHeaderLabel.Plural"), selectedJobCount, totalJobsSelected);
            }

            FilterValueLabel.Text = rollForwardJobsCriteria.FilterValue;

            if (selectedJobCount == 1)
            {
                NewJobNameLabel.Text = string.Format(LocalSettings.VPMRSForms.GetString("frmRollForwardConfirmation.NewJobNameLabel.Singular"), rollForwardJobsCriteria.NewJobName);
            }
            else
            {
                NewJobNameLabel.Text = string.Format(LocalSettings.VPMRSForms.GetString("frmRollForwardConfirmation.NewJobNameLabel.Plural"), rollForwardJobsCriteria.NewJobName);
            }

            TargetDateLabel.Text = string.Format(LocalSettings.VPMRSForms.GetString("frmRollForwardConfirmation.TargetDateLabel.Text"), rollForwardJobsCriteria.TargetDateDelta, rollForwardJobsCriteria.TargetDateUnit.ToLower());

            SelectedOtherFieldsLabel.Visible = true;
            UnselectedOtherFieldsLabel.Visible = true;
            if (selectedJobCount == 1)
            {
                switch (rollForwardJobsCriteria.SelectedOtherFieldNames.Count)
                {
                    case 0:
                        SelectedOtherFieldsLabel.Visible = false;
                        bln = false;
                        break;
                    case 1:
                        SelectedOtherFieldsLabel.Text = string.Format(LocalSettings.VPMRSForms.GetString("frmRollForwardConfirmation.SelectedOtherFieldsLabel.Case1.Singular"), rollForwardJobsCriteria.SelectedOtherFieldNames[0]);
                        break;
                    case 2:
                        SelectedOtherFieldsLabel.Text = string.Format(LocalSettings.VPMRSForms.GetString("frmRollForwardConfirmation.SelectedOtherFieldsLabel.Case2.Singular"), rollForwardJobsCriteria.SelectedOtherFieldNames[0], rollForwardJobsCriteria.SelectedOtherFieldNames[1]);
                        break;
                    case 3:
                        SelectedOtherFieldsLabel.Text = string.Format(LocalSettings.VPMRSForms.GetString("frmRollForwardConfirmation.SelectedOtherFieldsLabel.Case3.Singular"), rollForwardJobsCriteria.SelectedOtherFieldNames[0], rollForwardJobsCriteria.SelectedOtherFieldNames[1], rollForwardJobsCriteria.SelectedOtherFieldNames[2]);
                        break;
                }

                switch (rollForwardJobsCriteria.UnselectedOtherFieldNames.Count)
                {
                    case 0:
                        UnselectedOtherFieldsLabel.Visible = false;
                        break;
                    case 1:
                        UnselectedOtherFieldsLabel.Text = string.Format(LocalSettings.VPMRSForms.GetString("frmRollForwardConfirmation.UnselectedOtherFieldsLabel.Case1.Singular"), rollForwardJobsCriteria.UnselectedOtherFieldNames[0]);
                        break;
                    case 2:
                        UnselectedOtherFieldsLabel.Text = string.Format(LocalSettings.VPMRSForms.GetString("frmRollForwardConfirmation.UnselectedOtherFieldsLabel.Case2.Singular"), rollForwardJobsCriteria.UnselectedOtherFieldNames[0], rollForwardJobsCriteria.UnselectedOtherFieldNames[1]);
                        break;
                    case 3:
                        UnselectedOtherFieldsLabel.Text = string.Format(LocalSettings.VPMRSForms.GetString("frmRollForwardConfirmation.UnselectedOtherFieldsLabel.Case3.Singular"), rollForwardJobsCriteria.UnselectedOtherFieldNames[0], rollForwardJobsCriteria.UnselectedOtherFieldNames[1], rollForwardJobsCriteria.UnselectedOtherFieldNames[2]);
                        break;
                }
            }
            else
            {
                switch (rollForwardJobsCriteria.SelectedOtherFieldNames.Count)
                {
                    case 0:
                        SelectedOtherFieldsLabel.Visible = false;
                        bln = false;
                        break;
                    case 1:
                        SelectedOtherFieldsLabel.Text = string.Format(LocalSettings.VPMRSForms.GetString("frmRollForwardConfirmation.SelectedOtherFieldsLabel.Case1.Plural"), rollForwardJobsCriteria.SelectedOtherFieldNames[0]);
                        break;
                    case 2:
                        SelectedOtherFieldsLabel.Text = string.Format(LocalSettings.VPMRSForms.GetString("frmRollForwardConfirmation.SelectedOtherFieldsLabel.Case2.Plural"), rollForwardJobsCriteria.SelectedOtherFieldNames[0], rollForwardJobsCriteria.SelectedOtherFieldNames[1]);
                        break;
                    case 3:
                        SelectedOtherFieldsLabel.Text = string.Format(LocalSettings.VPMRSForms.GetString("frmRollForwardConfirmation.SelectedOtherFieldsLabel.Case3.Plural"), rollForwardJobsCriteria.SelectedOtherFieldNames[0], rollForwardJobsCriteria.SelectedOtherFieldNames[1], rollForwardJobsCriteria.SelectedOtherFieldNames[2]);
                        break;
                }

                switch (rollForwardJobsCriteria.UnselectedOtherFieldNames.Count)
                {
                    case 0:
                        UnselectedOtherFieldsLabel.Visible = false;
                        break;
                    case 1:
                        UnselectedOtherFieldsLabel.Text = string.Format(LocalSettings.VPMRSForms.GetString("frmRollForwardConfirmation.UnselectedOtherFieldsLabel.Case1.Plural"), rollForwardJobsCriteria.UnselectedOtherFieldNames[0]);
                        break;
                    case 2:
                        UnselectedOtherFieldsLabel.Text = string.Format(LocalSettings.VPMRSForms.GetString("frmRollForwardConfirmation.UnselectedOtherFieldsLabel.Case2.Plural"), rollForwardJobsCriteria.UnselectedOtherFieldNames[0], rollForwardJobsCriteria.UnselectedOtherFieldNames[1]);
                        break;
                    case 3:
                        UnselectedOtherFieldsLabel.Text = string.Format(LocalSettings.VPMRSForms.GetString("frmRollForwardConfirmation.UnselectedOtherFieldsLabel.Case3.Plural"), rollForwardJobsCriteria.UnselectedOtherFieldNames[0], rollForwardJobsCriteria.UnselectedOtherFieldNames[1], rollForwardJobsCriteria.UnselectedOtherFieldNames[2]);
                        break;
                }
            }

            if (bln)
            {
                UnselectedOtherFieldsLabel.Top = SelectedOtherFieldsLabel.Top + SelectedOtherFieldsLabel.Height + 11;
            }
            else
            {
                UnselectedOtherFieldsLabel.Top = SelectedOtherFieldsLabel.Top;
            }

            if (selectedJobCount == 1)
            {
                FinishTipsLabel.Text = LocalSettings.VPMRSForms.GetString("frmRollForwardConfirmation.FinishTipsLabel.Singular");
            }
            else
            {
                FinishTipsLabel.Text = LocalSettings.VPMRSForms.GetString("frmRollForwardConfirmation.FinishTipsLabel.Plural");
            }

            intCount = totalJobsSelected - rollForwardJobsCriteria.SchedulesInFilter - selectedJobCount;
            if (intCount > 0)
            {
                blnGreaterThanZero = true;
                MultipleJobsPerAssignmentNote.Text = LocalSettings.VPMRSForms.GetString("frmRollForwardConfirmation.MultipleJobsPerAssignmentNote.Text");
            }
            else
            {
                blnGreaterThanZero = false;
            }
            MultipleJobsPerAssignmentNote.Visible = blnGreaterThanZero;

            SchedulesNote.Text = LocalSettings.VPMRSForms.GetString("frmRollForwardConfirmation.SchedulesNote.Text");
            if (rollForwardJobsCriteria.SchedulesInFilter > 0 && !string.IsNullOrEmpty(SchedulesNote.Text))
            {
                SchedulesNote.Visible = true;
                bln = true;
                if (blnGreaterThanZero)
                {
                    SchedulesNote.Top = (MultipleJobsPerAssignmentNote.Top + MultipleJobsPerAssignmentNote.Height) + 6;
                }
                else
                {
                    SchedulesNote.Top = MultipleJobsPerAssignmentNote.Top;
                }
            }
            else
            {
                SchedulesNote.Visible = false;
                bln = false;
            }

            Label lblJobsOfCanceledOrHeldAssignmentsInFilterNote;
            lblJobsOfCanceledOrHeldAssignmentsInFilterNote = RolloverClosedAssignmentWarningNote;
            if (rollForwardJobsCriteria.HasClosedJobsFiltered)
            {
                lblJobsOfCanceledOrHeldAssignmentsInFilterNote.Text = LocalSettings.VPMRSForms.GetString("frmRollForwardConfirmation.RolloverClosedAssignmentWarningNote.Text");

                if (blnGreaterThanZero & !bln)
                {
                    lblJobsOfCanceledOrHeldAssignmentsInFilterNote.Top = (MultipleJobsPerAssignmentNote.Top + MultipleJobsPerAssignmentNote.Height) + 6;
                }
                else if (!blnGreaterThanZero & bln)
                {
                    lblJobsOfCanceledOrHeldAssignmentsInFilterNote.Top = (SchedulesNote.Top + SchedulesNote.Height) + 6;
                }
                else if (!blnGreaterThanZero & !bln)
                {
                    lblJobsOfCanceledOrHeldAssignmentsInFilterNote.Top = MultipleJobsPerAssignmentNote.Top;
                }

                lblJobsOfCanceledOrHeldAssignmentsInFilterNote.Visible = true;
            }
            else
            {
                lblJobsOfCanceledOrHeldAssignmentsInFilterNote.Visible = false;
            }

            lblJobsOfCanceledOrHeldAssignmentsInFilterNote = null;
        }

        #endregion

        private void frmRollForwardConfirmation_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            MYOB.CSSInterface.CSSFormEventHandler.Instance.RemoveHandle("frmRollForwardConfirmation", "RollForwardJobsCriteriaUpdated", new EventHandler(RollForwardJobsCriteriaUpdated));
        }
    }
}
