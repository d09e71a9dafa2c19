using Renladex.VPM.Client.UIHelperClasses;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using MYOB.CSSInterface;

namespace Renladex.VPM.Client.ClientFrameWork
{
	/// <summary>
	/// Form that tells the user which jobs have duplicated names.
	/// </summary>
	public class frmDuplicatedNameException : frmBase, ICSSAlternativeHelpName
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #region Windows Form Variables

        private System.Windows.Forms.Label _duplicatedNameTips;
        internal virtual System.Windows.Forms.Label duplicatedNameTips
        {
            get
            {
                return _duplicatedNameTips;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _duplicatedNameTips = value;
            }
        }

        private Janus.Windows.GridEX.GridEX _duplicatedJobsNameAssignments;
        internal virtual Janus.Windows.GridEX.GridEX duplicatedJobsNameAssignments
        {
            get
            {
                return _duplicatedJobsNameAssignments;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _duplicatedJobsNameAssignments = value;
            }
        }

		private MYOB.AF.Core.CommonControls.MYOBButton _cmdYes;
		internal virtual MYOB.AF.Core.CommonControls.MYOBButton cmdYes
		{
			get
			{
				return _cmdYes;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_cmdYes = value;
			}
		}

        private System.Windows.Forms.PictureBox _exclamationIcon;
        internal virtual System.Windows.Forms.PictureBox exclamationIcon
        {
            get
            {
                return _exclamationIcon;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _exclamationIcon = value;
            }
        }
      
        private System.Windows.Forms.Label _confirmationLabel;
        internal virtual System.Windows.Forms.Label confirmationLabel
        {
            get
            {
                return _confirmationLabel;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _confirmationLabel = value;
            }
            }

          private System.Windows.Forms.Label _yesTipsLabel;
        internal virtual System.Windows.Forms.Label yesTipsLabel
        {
            get
            {
                return _yesTipsLabel;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _yesTipsLabel = value;
            }
        }

        private System.Windows.Forms.Label _noTips;
        internal virtual System.Windows.Forms.Label noTips
        {
            get
            {
                return _noTips;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _noTips = value;
            }
        }

        private System.Windows.Forms.Button _btnExportToExcel;
        internal virtual System.Windows.Forms.Button btnExportToExcel
        {
            get
            {
                return _btnExportToExcel;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler clickHandler = new EventHandler(btnExportToExcel_Click);
                if (_btnExportToExcel != null)
                {
                    _btnExportToExcel.Click -= clickHandler;
                }

                _btnExportToExcel = value;
                if (_btnExportToExcel != null)
                {
                    _btnExportToExcel.Click += clickHandler;
                }
            }
        }

        private MYOB.AF.Core.CommonControls.MYOBButton _cmdNo;
        internal virtual MYOB.AF.Core.CommonControls.MYOBButton cmdNo
        {
            get
            {
                return _cmdNo;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _cmdNo = value;
            }
        }
        private DataSet m_DuplicatedNamesJobs;
        #endregion


		#region " Windows Form Designer generated code "
			
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {

            this.duplicatedNameTips = new System.Windows.Forms.Label();
            this.duplicatedJobsNameAssignments = new Janus.Windows.GridEX.GridEX();
            this.cmdYes = new MYOB.AF.Core.CommonControls.MYOBButton();
            this.cmdNo = new MYOB.AF.Core.CommonControls.MYOBButton();
            this.exclamationIcon = new System.Windows.Forms.PictureBox();
            this.confirmationLabel = new System.Windows.Forms.Label();
            this.yesTipsLabel = new System.Windows.Forms.Label();
            this.noTips = new System.Windows.Forms.Label();
            this.btnExportToExcel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.duplicatedJobsNameAssignments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.exclamationIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // duplicatedNameTips
            // 
            this.duplicatedNameTips.ForeColor = System.Drawing.Color.Black;
            this.duplicatedNameTips.Location = new System.Drawing.Point(69, 12);
            this.duplicatedNameTips.Name = "duplicatedNameTips";
            this.duplicatedNameTips.Size = new System.Drawing.Size(406, 61);
            this.duplicatedNameTips.TabIndex = 0;
            this.duplicatedNameTips.Text = "Jobs with the selected name already exist for the following Assignments and canno" +
    "t be created by the Roll Forward Wizard:";
            this.duplicatedNameTips.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // duplicatedJobsNameAssignments
            // 
            this.duplicatedJobsNameAssignments.AllowCardSizing = false;
            this.duplicatedJobsNameAssignments.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.True;
            this.duplicatedJobsNameAssignments.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.duplicatedJobsNameAssignments.BackColor = System.Drawing.Color.White;
            this.duplicatedJobsNameAssignments.BorderStyle = Janus.Windows.GridEX.BorderStyle.Flat;
            this.duplicatedJobsNameAssignments.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.duplicatedJobsNameAssignments.GroupByBoxVisible = false;
            this.duplicatedJobsNameAssignments.Hierarchical = true;
            this.duplicatedJobsNameAssignments.Location = new System.Drawing.Point(8, 79);
            this.duplicatedJobsNameAssignments.Name = "duplicatedJobsNameAssignments";
            this.duplicatedJobsNameAssignments.Size = new System.Drawing.Size(471, 279);
            this.duplicatedJobsNameAssignments.TabIndex = 2;
            this.duplicatedJobsNameAssignments.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlToControl;
            this.duplicatedJobsNameAssignments.UpdateMode = Janus.Windows.GridEX.UpdateMode.CellUpdate;
            this.duplicatedJobsNameAssignments.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // cmdYes
            // 
            this.cmdYes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdYes.BackColor = System.Drawing.Color.Red;
            this.cmdYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.cmdYes.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdYes.Location = new System.Drawing.Point(150, 461);
            this.cmdYes.Name = "cmdYes";
            this.cmdYes.Size = new System.Drawing.Size(80, 24);
            this.cmdYes.TabIndex = 3;
            this.cmdYes.Text = "&Yes";
            // 
            // cmdNo
            // 
            this.cmdNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdNo.BackColor = System.Drawing.Color.Red;
            this.cmdNo.DialogResult = System.Windows.Forms.DialogResult.No;
            this.cmdNo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdNo.Location = new System.Drawing.Point(258, 461);
            this.cmdNo.Name = "cmdNo";
            this.cmdNo.Size = new System.Drawing.Size(80, 24);
            this.cmdNo.TabIndex = 4;
            this.cmdNo.Text = "&No";
            // 
            // exclamationIcon
            // 
            this.exclamationIcon.Location = new System.Drawing.Point(23, 24);
            this.exclamationIcon.Name = "exclamationIcon";
            this.exclamationIcon.Size = new System.Drawing.Size(40, 38);
            this.exclamationIcon.TabIndex = 6;
            this.exclamationIcon.TabStop = false;
            // 
            // confirmationLabel
            // 
            this.confirmationLabel.AutoSize = true;
            this.confirmationLabel.Location = new System.Drawing.Point(9, 386);
            this.confirmationLabel.Name = "confirmationLabel";
            this.confirmationLabel.Size = new System.Drawing.Size(235, 13);
            this.confirmationLabel.TabIndex = 7;
            this.confirmationLabel.Text = "Do you want to Roll Forward the remaining jobs?";
            // 
            // yesTipsLabel
            // 
            this.yesTipsLabel.AutoSize = true;
            this.yesTipsLabel.Location = new System.Drawing.Point(9, 412);
            this.yesTipsLabel.Name = "yesTipsLabel";
            this.yesTipsLabel.Size = new System.Drawing.Size(190, 13);
            this.yesTipsLabel.TabIndex = 8;
            this.yesTipsLabel.Text = "Click Yes to continue the Roll Forward.";
            // 
            // noTips
            // 
            this.noTips.AutoSize = true;
            this.noTips.Location = new System.Drawing.Point(9, 427);
            this.noTips.Name = "noTips";
            this.noTips.Size = new System.Drawing.Size(220, 13);
            this.noTips.TabIndex = 9;
            this.noTips.Text = "Click No to return to the Roll Forward Wizard.";
            // 
            // btnExportToExcel
            // 
            this.btnExportToExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExportToExcel.Location = new System.Drawing.Point(459, 364);
            this.btnExportToExcel.Name = "btnExportToExcel";
            this.btnExportToExcel.Size = new System.Drawing.Size(20, 20);
            this.btnExportToExcel.TabIndex = 10;
            // 
            // frmDuplicatedNameException
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(487, 497);
            this.ControlBox = false;
            this.Controls.Add(this.btnExportToExcel);
            this.Controls.Add(this.noTips);
            this.Controls.Add(this.yesTipsLabel);
            this.Controls.Add(this.confirmationLabel);
            this.Controls.Add(this.exclamationIcon);
            this.Controls.Add(this.cmdYes);
            this.Controls.Add(this.cmdNo);
            this.Controls.Add(this.duplicatedJobsNameAssignments);
            this.Controls.Add(this.duplicatedNameTips);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDuplicatedNameException";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Job names already exist";
            ((System.ComponentModel.ISupportInitialize)(this.duplicatedJobsNameAssignments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.exclamationIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public frmDuplicatedNameException()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        public frmDuplicatedNameException(DataSet duplicatedNamesJobDataSet)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            DuplicatedNamesJobs = duplicatedNamesJobDataSet;
        }

        public DataSet DuplicatedNamesJobs
		{
			get { return m_DuplicatedNamesJobs; }
			set { m_DuplicatedNamesJobs = value; }
        }

        private string JobName
        {
            get
            {
                string jobName = string.Empty;
                if (m_DuplicatedNamesJobs.Tables[0] != null && m_DuplicatedNamesJobs.Tables[0].Rows.Count > 0)
                {
                    jobName = Convert.ToString(UIHelperClass.NZ(m_DuplicatedNamesJobs.Tables[0].Rows[0]["ScheduleName"], string.Empty));
                }
                return jobName;
            }
            
        }

        protected override void OnLoad(EventArgs e)
        {
            if (!DesignMode)
            {
                FormatScreen();
                InitGrids();
                // Bind data to Grid
                BindGridData();

                SizeGridExColumns(duplicatedJobsNameAssignments);
                duplicatedJobsNameAssignments.ScrollBars = Janus.Windows.GridEX.ScrollBars.Vertical;
            }
            
        }

        private void FormatScreen()
        {
            exclamationIcon.Image = SystemIcons.Exclamation.ToBitmap();

            btnExportToExcel.Image = LocalSettings.ImageList.Images[33];
            ToolTip tooltip = new ToolTip();
            tooltip.SetToolTip(btnExportToExcel, "Export detail to excel");

            duplicatedNameTips.Text = LocalSettings.VPMRSForms.GetString("frmDuplicatedNameException.DuplicatedNameTips.Text");
            confirmationLabel.Text = LocalSettings.VPMRSForms.GetString("frmDuplicatedNameException.ConfirmationLabel.Text");
            yesTipsLabel.Text = LocalSettings.VPMRSForms.GetString("frmDuplicatedNameException.YesButtonTips.Text");
            noTips.Text = LocalSettings.VPMRSForms.GetString("frmDuplicatedNameException.NoButtonTips.Text");
            cmdYes.Text = LocalSettings.VPMRSForms.GetString("frmDuplicatedNameException.Yes.Text");
            cmdNo.Text = LocalSettings.VPMRSForms.GetString("frmDuplicatedNameException.No.Text");

        }

        private void BindGridData()
        {
            if (DuplicatedNamesJobs != null)
            {
                duplicatedJobsNameAssignments.SetDataBinding(DuplicatedNamesJobs.Tables[0].DefaultView, "");
            }
        }

        /// <summary>
        /// Configures grid columns for job grids.
        /// </summary>
        private void InitGrids()
        {
            //Define jobs name grid
            Janus.Windows.GridEX.GridEXTable gridTableJob = new Janus.Windows.GridEX.GridEXTable();
            Janus.Windows.GridEX.GridEXColumn gridColumn;

            gridColumn = gridTableJob.Columns.Add("ScheduleName");
            gridColumn.Visible = false;
            gridColumn.Selectable = false;
            gridColumn.Width = 0;
            gridColumn.Caption = "Job Name";
            gridColumn.DataMember = "ScheduleName";

            gridColumn = gridTableJob.Columns.Add("ClientCode");
            gridColumn.Visible = true;
            gridColumn.Selectable = false;
            gridColumn.Width = 150;
            gridColumn.Caption = "Client Code";
            gridColumn.DataMember = "ClientCode";

            gridColumn = gridTableJob.Columns.Add("Client/Assignment");
            gridColumn.Visible = true;
            gridColumn.Selectable = false;
            gridColumn.Width = 300;
            gridColumn.Caption = "Client/Assignment";
            gridColumn.DataMember = "ClientAssignmentName";

            this.duplicatedJobsNameAssignments.RootTable = gridTableJob;
            UIHelperClass.RestoreGridLayout("duplicatedJobsNameAssignments", duplicatedJobsNameAssignments, false);
        }

        /// <summary>
        /// When the user presses the F1 key on this form, show Help
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                e.Handled = HelpFunctions.ShowHelp(this, true);
            }
        }

        public string HelpName()
        {
            string fullName = "";
            fullName = this.GetType().FullName + fullName;
            return fullName;
        }

        #region Methods for exporting duplicated detail to excel

        private void btnExportToExcel_Click(object sender, System.EventArgs e)
        {
            if (duplicatedJobsNameAssignments.RowCount > 0)
            {
                string exportReportParameter = string.Format(LocalSettings.VPMRSForms.GetString("frmDuplicatedNameException.ExportToExcel.Title"), JobName);
                UIHelperClasses.DocumentCreation.ExportToExcel(duplicatedJobsNameAssignments, "", new string[] { exportReportParameter });
            }
        }

        #endregion
        
        /// <summary>
        /// Autosize grid columns to fill this grid area
        /// </summary>
        /// <param name="Grid">Grid</param>
        /// <remarks></remarks>
        public static void SizeGridExColumns(Janus.Windows.GridEX.GridEX Grid)
        {
            int i, totalWidth = 0;
            int visibleColumnCount = 0;
            int visibleColumnIndex = 0;

            //Get Visible columns count
            for (i = 0; i <= Grid.Tables[0].Columns.Count - 1; i++)
            {
                Janus.Windows.GridEX.GridEXColumn c;

                c = Grid.Tables[0].Columns[i];

                if (c.Visible)
                {
                    visibleColumnCount++;
                }
            }

            for (i = 0; i <= Grid.Tables[0].Columns.Count - 1; i++)
            {
                Janus.Windows.GridEX.GridEXColumn c;

                c = Grid.Tables[0].Columns[i];
                if (c.Visible)
                {
                    if (visibleColumnIndex != visibleColumnCount - 1)
                    {
                        c.AutoSize();
                        totalWidth += c.Width;
                    }
                    else
                    {
                        if (totalWidth <= Grid.Width)
                        {
                            c.Width = (Grid.Width) - (totalWidth + 2);
                        }
                        else
                        {
                            c.AutoSize();
                        }
                    }

                    visibleColumnIndex++;
                }
            }
        }
	}
}
