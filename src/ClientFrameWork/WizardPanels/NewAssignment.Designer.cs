namespace Renladex.VPM.Client.ClientFrameWork {
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using System;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    [DesignerGenerated()]
    public partial class NewAssignment : UserControl {
        
        //UserControl overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing) {
            try {
                if (disposing && (components != null)) {
                    components.Dispose();
                }
            }
            finally {
                base.Dispose(disposing);
            }
        }
        
        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        [AccessedThroughProperty("cboAssignmentType")]
        private Renladex.VPM.Client.UIHelperClasses.s6MediumFlatCombo _cboAssignmentType;
        [AccessedThroughProperty("hAssignmentDetails")]
        private Renladex.VPM.Client.UIHelperClasses.s6Heading _hAssignmentDetails;
        [AccessedThroughProperty("lblAssignmentName")]
        private System.Windows.Forms.Label _lblAssignmentName;
        [AccessedThroughProperty("txtAssignmentName")]
        private Renladex.VPM.Client.UIHelperClasses.s6MediumTextBox _txtAssignmentName;
        [AccessedThroughProperty("txtAssignmentCode")]
        private Renladex.VPM.Client.UIHelperClasses.s6MediumTextBox _txtAssignmentCode;
        [AccessedThroughProperty("lblAssignmentCode")]
        private System.Windows.Forms.Label _lblAssignmentCode;
        [AccessedThroughProperty("lblAssignmentType")]
        private System.Windows.Forms.Label _lblAssignmentType;
        [AccessedThroughProperty("cboCentre")]
        private Renladex.VPM.Client.UIHelperClasses.s6MediumFlatCombo _cboCentre;
        [AccessedThroughProperty("cboNominal")]
        private Renladex.VPM.Client.UIHelperClasses.s6MediumFlatCombo _cboNominal;
        [AccessedThroughProperty("cboJobOffice")]
        private Renladex.VPM.Client.UIHelperClasses.s6MediumFlatCombo _cboJobOffice;
        [AccessedThroughProperty("cboJobDept")]
        private Renladex.VPM.Client.UIHelperClasses.s6MediumFlatCombo _cboJobDept;
        [AccessedThroughProperty("cboCompany")]
        private Renladex.VPM.Client.UIHelperClasses.s6MediumFlatCombo _cboCompany;
        [AccessedThroughProperty("hJobStationData")]
        private Renladex.VPM.Client.UIHelperClasses.s6Heading _hJobStationData;
        [AccessedThroughProperty("lblNominal")]
        private System.Windows.Forms.Label _lblNominal;
        [AccessedThroughProperty("lblCompany")]
        private System.Windows.Forms.Label _lblCompany;
        [AccessedThroughProperty("lblJobPartner")]
        private System.Windows.Forms.Label _lblJobPartner;
        [AccessedThroughProperty("lblJobManager")]
        private System.Windows.Forms.Label _lblJobManager;
        [AccessedThroughProperty("lblCentre")]
        private System.Windows.Forms.Label _lblCentre;
        [AccessedThroughProperty("lblJobDept")]
        private System.Windows.Forms.Label _lblJobDept;
        [AccessedThroughProperty("lblJobOffice")]
        private System.Windows.Forms.Label _lblJobOffice;
        [AccessedThroughProperty("jobPanel")]
        private System.Windows.Forms.Panel _jobPanel;
        [AccessedThroughProperty("txtAssignedTo")]
        private Renladex.VPM.Client.UIHelperClasses.s6VizFindTextBox _txtAssignedTo;
        [AccessedThroughProperty("txtNotes")]
        private Renladex.VPM.Client.UIHelperClasses.s6RichEdit _txtNotes;
        [AccessedThroughProperty("hJobDetails")]
        private Renladex.VPM.Client.UIHelperClasses.s6Heading _hJobDetails;
        [AccessedThroughProperty("lblNotes")]
        private System.Windows.Forms.Label _lblNotes;
        [AccessedThroughProperty("txtBudget")]
        private Renladex.VPM.Client.UIHelperClasses.s6MediumCurrTextBox _txtBudget;
        [AccessedThroughProperty("lblBudget")]
        private System.Windows.Forms.Label _lblBudget;
        [AccessedThroughProperty("dtTarget")]
        private Janus.Windows.CalendarCombo.CalendarCombo _dtTarget;
        [AccessedThroughProperty("lblTarget")]
        private System.Windows.Forms.Label _lblTarget;
        [AccessedThroughProperty("lblAssignedTo")]
        private System.Windows.Forms.Label _lblAssignedTo;
        [AccessedThroughProperty("cboJobPartner")]
        private Renladex.VPM.Client.UIHelperClasses.s6MediumFlatCombo _cboJobPartner;
        [AccessedThroughProperty("cboJobManager")]
        private Renladex.VPM.Client.UIHelperClasses.s6MediumFlatCombo _cboJobManager;
        
        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewAssignment));
            this.cboAssignmentType = new Renladex.VPM.Client.UIHelperClasses.s6MediumFlatCombo();
            this.hAssignmentDetails = new Renladex.VPM.Client.UIHelperClasses.s6Heading();
            this.lblAssignmentName = new System.Windows.Forms.Label();
            this.txtAssignmentName = new Renladex.VPM.Client.UIHelperClasses.s6MediumTextBox();
            this.txtAssignmentCode = new Renladex.VPM.Client.UIHelperClasses.s6MediumTextBox();
            this.lblAssignmentCode = new System.Windows.Forms.Label();
            this.lblAssignmentType = new System.Windows.Forms.Label();
            this.cboCentre = new Renladex.VPM.Client.UIHelperClasses.s6MediumFlatCombo();
            this.cboNominal = new Renladex.VPM.Client.UIHelperClasses.s6MediumFlatCombo();
            this.cboJobOffice = new Renladex.VPM.Client.UIHelperClasses.s6MediumFlatCombo();
            this.cboJobDept = new Renladex.VPM.Client.UIHelperClasses.s6MediumFlatCombo();
            this.cboCompany = new Renladex.VPM.Client.UIHelperClasses.s6MediumFlatCombo();
            this.hJobStationData = new Renladex.VPM.Client.UIHelperClasses.s6Heading();
            this.lblNominal = new System.Windows.Forms.Label();
            this.lblCompany = new System.Windows.Forms.Label();
            this.lblJobPartner = new System.Windows.Forms.Label();
            this.lblJobManager = new System.Windows.Forms.Label();
            this.lblCentre = new System.Windows.Forms.Label();
            this.lblJobDept = new System.Windows.Forms.Label();
            this.lblJobOffice = new System.Windows.Forms.Label();
            this.jobPanel = new System.Windows.Forms.Panel();
            this.txtAssignedTo = new Renladex.VPM.Client.UIHelperClasses.s6VizFindTextBox();
            this.txtNotes = new Renladex.VPM.Client.UIHelperClasses.s6RichEdit();
            this.hJobDetails = new Renladex.VPM.Client.UIHelperClasses.s6Heading();
            this.lblNotes = new System.Windows.Forms.Label();
            this.txtBudget = new Renladex.VPM.Client.UIHelperClasses.s6MediumCurrTextBox();
            this.lblBudget = new System.Windows.Forms.Label();
            this.dtTarget = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.lblTarget = new System.Windows.Forms.Label();
            this.lblAssignedTo = new System.Windows.Forms.Label();
            this.cboJobPartner = new Renladex.VPM.Client.UIHelperClasses.s6MediumFlatCombo();
            this.cboJobManager = new Renladex.VPM.Client.UIHelperClasses.s6MediumFlatCombo();
            this.jobPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // cboAssignmentType
            // 
            this.cboAssignmentType.DropBorderColor = System.Drawing.Color.Empty;
            this.cboAssignmentType.DropButtonColor = System.Drawing.Color.Empty;
            this.cboAssignmentType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cboAssignmentType.ItemHeight = 0;
            this.cboAssignmentType.Location = new System.Drawing.Point(425, 23);
            this.cboAssignmentType.Name = "cboAssignmentType";
            this.cboAssignmentType.Size = new System.Drawing.Size(170, 20);
            this.cboAssignmentType.TabIndex = 2;
            // 
            // hAssignmentDetails
            // 
            this.hAssignmentDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hAssignmentDetails.ForeColor = System.Drawing.Color.Black;
            this.hAssignmentDetails.Location = new System.Drawing.Point(3, 0);
            this.hAssignmentDetails.Name = "hAssignmentDetails";
            this.hAssignmentDetails.Size = new System.Drawing.Size(593, 20);
            this.hAssignmentDetails.TabIndex = 15;
            this.hAssignmentDetails.Text = "Assignment Details";
            this.hAssignmentDetails.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAssignmentName
            // 
            this.lblAssignmentName.Location = new System.Drawing.Point(20, 25);
            this.lblAssignmentName.Name = "lblAssignmentName";
            this.lblAssignmentName.Size = new System.Drawing.Size(39, 20);
            this.lblAssignmentName.TabIndex = 16;
            this.lblAssignmentName.Text = "Name:";
            // 
            // txtAssignmentName
            // 
            this.txtAssignmentName.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.txtAssignmentName.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.txtAssignmentName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAssignmentName.Location = new System.Drawing.Point(65, 23);
            this.txtAssignmentName.Name = "txtAssignmentName";
            this.txtAssignmentName.Required = false;
            this.txtAssignmentName.Size = new System.Drawing.Size(182, 20);
            this.txtAssignmentName.TabIndex = 0;
            this.txtAssignmentName.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            // 
            // txtAssignmentCode
            // 
            this.txtAssignmentCode.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.txtAssignmentCode.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.txtAssignmentCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAssignmentCode.Location = new System.Drawing.Point(295, 23);
            this.txtAssignmentCode.Name = "txtAssignmentCode";
            this.txtAssignmentCode.Required = false;
            this.txtAssignmentCode.Size = new System.Drawing.Size(80, 20);
            this.txtAssignmentCode.TabIndex = 1;
            this.txtAssignmentCode.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            // 
            // lblAssignmentCode
            // 
            this.lblAssignmentCode.Location = new System.Drawing.Point(255, 25);
            this.lblAssignmentCode.Name = "lblAssignmentCode";
            this.lblAssignmentCode.Size = new System.Drawing.Size(39, 20);
            this.lblAssignmentCode.TabIndex = 17;
            this.lblAssignmentCode.Text = "Code:";
            // 
            // lblAssignmentType
            // 
            this.lblAssignmentType.Location = new System.Drawing.Point(384, 25);
            this.lblAssignmentType.Name = "lblAssignmentType";
            this.lblAssignmentType.Size = new System.Drawing.Size(39, 20);
            this.lblAssignmentType.TabIndex = 18;
            this.lblAssignmentType.Text = "Type:";
            // 
            // cboCentre
            // 
            this.cboCentre.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.cboCentre.DropBorderColor = System.Drawing.Color.Empty;
            this.cboCentre.DropButtonColor = System.Drawing.Color.Empty;
            this.cboCentre.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cboCentre.ItemHeight = 0;
            this.cboCentre.Location = new System.Drawing.Point(106, 146);
            this.cboCentre.Name = "cboCentre";
            this.cboCentre.Size = new System.Drawing.Size(196, 20);
            this.cboCentre.TabIndex = 6;
            this.cboCentre.Text = "cboCentre";
            // 
            // cboNominal
            // 
            this.cboNominal.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.cboNominal.DropBorderColor = System.Drawing.Color.Empty;
            this.cboNominal.DropButtonColor = System.Drawing.Color.Empty;
            this.cboNominal.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cboNominal.ItemHeight = 0;
            this.cboNominal.Location = new System.Drawing.Point(399, 121);
            this.cboNominal.Name = "cboNominal";
            this.cboNominal.Size = new System.Drawing.Size(196, 20);
            this.cboNominal.TabIndex = 9;
            this.cboNominal.Text = "cboNominal";
            // 
            // cboJobOffice
            // 
            this.cboJobOffice.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.cboJobOffice.DropBorderColor = System.Drawing.Color.Empty;
            this.cboJobOffice.DropButtonColor = System.Drawing.Color.Empty;
            this.cboJobOffice.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cboJobOffice.ItemHeight = 0;
            this.cboJobOffice.Location = new System.Drawing.Point(399, 97);
            this.cboJobOffice.Name = "cboJobOffice";
            this.cboJobOffice.Size = new System.Drawing.Size(196, 20);
            this.cboJobOffice.TabIndex = 8;
            this.cboJobOffice.Text = "cboJobOffice";
            // 
            // cboJobDept
            // 
            this.cboJobDept.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.cboJobDept.DropBorderColor = System.Drawing.Color.Empty;
            this.cboJobDept.DropButtonColor = System.Drawing.Color.Empty;
            this.cboJobDept.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cboJobDept.ItemHeight = 0;
            this.cboJobDept.Location = new System.Drawing.Point(399, 73);
            this.cboJobDept.Name = "cboJobDept";
            this.cboJobDept.Size = new System.Drawing.Size(196, 20);
            this.cboJobDept.TabIndex = 7;
            this.cboJobDept.Text = "cboJobDept";
            // 
            // cboCompany
            // 
            this.cboCompany.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.cboCompany.DropBorderColor = System.Drawing.Color.Empty;
            this.cboCompany.DropButtonColor = System.Drawing.Color.Empty;
            this.cboCompany.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cboCompany.ItemHeight = 0;
            this.cboCompany.Location = new System.Drawing.Point(106, 121);
            this.cboCompany.Name = "cboCompany";
            this.cboCompany.Size = new System.Drawing.Size(196, 20);
            this.cboCompany.TabIndex = 5;
            this.cboCompany.Text = "cboCompany";
            // 
            // hJobStationData
            // 
            this.hJobStationData.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hJobStationData.ForeColor = System.Drawing.Color.Black;
            this.hJobStationData.Location = new System.Drawing.Point(3, 49);
            this.hJobStationData.Name = "hJobStationData";
            this.hJobStationData.Size = new System.Drawing.Size(595, 20);
            this.hJobStationData.TabIndex = 18;
            this.hJobStationData.Text = "Assignment Resposibility";
            this.hJobStationData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNominal
            // 
            this.lblNominal.Location = new System.Drawing.Point(317, 123);
            this.lblNominal.Name = "lblNominal";
            this.lblNominal.Size = new System.Drawing.Size(70, 20);
            this.lblNominal.TabIndex = 32;
            this.lblNominal.Text = "lblNominal";
            // 
            // lblCompany
            // 
            this.lblCompany.Location = new System.Drawing.Point(24, 123);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new System.Drawing.Size(77, 20);
            this.lblCompany.TabIndex = 28;
            this.lblCompany.Text = "lblCompany";
            // 
            // lblJobPartner
            // 
            this.lblJobPartner.Location = new System.Drawing.Point(24, 75);
            this.lblJobPartner.Name = "lblJobPartner";
            this.lblJobPartner.Size = new System.Drawing.Size(76, 20);
            this.lblJobPartner.TabIndex = 26;
            this.lblJobPartner.Text = "lblJobPartner";
            // 
            // lblJobManager
            // 
            this.lblJobManager.Location = new System.Drawing.Point(24, 99);
            this.lblJobManager.Name = "lblJobManager";
            this.lblJobManager.Size = new System.Drawing.Size(77, 20);
            this.lblJobManager.TabIndex = 27;
            this.lblJobManager.Text = "lblJobManager";
            // 
            // lblCentre
            // 
            this.lblCentre.Location = new System.Drawing.Point(24, 148);
            this.lblCentre.Name = "lblCentre";
            this.lblCentre.Size = new System.Drawing.Size(77, 20);
            this.lblCentre.TabIndex = 29;
            this.lblCentre.Text = "lblCentre";
            // 
            // lblJobDept
            // 
            this.lblJobDept.Location = new System.Drawing.Point(317, 75);
            this.lblJobDept.Name = "lblJobDept";
            this.lblJobDept.Size = new System.Drawing.Size(76, 20);
            this.lblJobDept.TabIndex = 30;
            this.lblJobDept.Text = "lblJobDept";
            // 
            // lblJobOffice
            // 
            this.lblJobOffice.Location = new System.Drawing.Point(317, 99);
            this.lblJobOffice.Name = "lblJobOffice";
            this.lblJobOffice.Size = new System.Drawing.Size(73, 20);
            this.lblJobOffice.TabIndex = 31;
            this.lblJobOffice.Text = "lblJobOffice";
            // 
            // jobPanel
            // 
            this.jobPanel.Controls.Add(this.txtAssignedTo);
            this.jobPanel.Controls.Add(this.txtNotes);
            this.jobPanel.Controls.Add(this.hJobDetails);
            this.jobPanel.Controls.Add(this.lblNotes);
            this.jobPanel.Controls.Add(this.txtBudget);
            this.jobPanel.Controls.Add(this.lblBudget);
            this.jobPanel.Controls.Add(this.dtTarget);
            this.jobPanel.Controls.Add(this.lblTarget);
            this.jobPanel.Controls.Add(this.lblAssignedTo);
            this.jobPanel.Location = new System.Drawing.Point(0, 172);
            this.jobPanel.Name = "jobPanel";
            this.jobPanel.Size = new System.Drawing.Size(598, 112);
            this.jobPanel.TabIndex = 33;
            // 
            // txtAssignedTo
            // 
            this.txtAssignedTo.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.txtAssignedTo.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.txtAssignedTo.BackColor = System.Drawing.Color.White;
            this.txtAssignedTo.ButtonImageSize = new System.Drawing.Size(12, 12);
            this.txtAssignedTo.ButtonStyle = Janus.Windows.GridEX.EditControls.EditButtonStyle.Ellipsis;
            this.txtAssignedTo.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.txtAssignedTo.EnableControl = true;
            this.txtAssignedTo.FindType = MYOB.Central.Common.Enums.eFindType.Jobs;
            this.txtAssignedTo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtAssignedTo.Location = new System.Drawing.Point(106, 26);
            this.txtAssignedTo.Name = "txtAssignedTo";
            this.txtAssignedTo.Size = new System.Drawing.Size(196, 20);
            this.txtAssignedTo.TabIndex = 42;
            this.txtAssignedTo.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.txtAssignedTo.TypeReturned = ((MYOB.CSSInterface.PropertyBag)(resources.GetObject("txtAssignedTo.TypeReturned")));
            // 
            // txtNotes
            // 
            this.txtNotes.ContextMenuDefault = null;
            this.txtNotes.ContextMenuStripDefault = null;
            this.txtNotes.Location = new System.Drawing.Point(319, 43);
            this.txtNotes.MaxLength = 3500;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.ShowCutCopyPasteContextMenu = false;
            this.txtNotes.Size = new System.Drawing.Size(275, 60);
            this.txtNotes.TabIndex = 45;
            this.txtNotes.Text = "";
            this.txtNotes.UnderlineYOffset = 0;
            this.txtNotes.UseUndoCompatibleTextAccess = false;
            // 
            // hJobDetails
            // 
            this.hJobDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hJobDetails.ForeColor = System.Drawing.Color.Black;
            this.hJobDetails.Location = new System.Drawing.Point(3, 3);
            this.hJobDetails.Name = "hJobDetails";
            this.hJobDetails.Size = new System.Drawing.Size(595, 20);
            this.hJobDetails.TabIndex = 46;
            this.hJobDetails.Text = "Job Details";
            this.hJobDetails.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNotes
            // 
            this.lblNotes.Location = new System.Drawing.Point(316, 28);
            this.lblNotes.Name = "lblNotes";
            this.lblNotes.Size = new System.Drawing.Size(99, 20);
            this.lblNotes.TabIndex = 50;
            this.lblNotes.Text = "lblNotes";
            // 
            // txtBudget
            // 
            this.txtBudget.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.txtBudget.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.txtBudget.Location = new System.Drawing.Point(106, 50);
            this.txtBudget.Name = "txtBudget";
            this.txtBudget.Size = new System.Drawing.Size(196, 20);
            this.txtBudget.TabIndex = 43;
            this.txtBudget.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.txtBudget.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            // 
            // lblBudget
            // 
            this.lblBudget.Location = new System.Drawing.Point(24, 52);
            this.lblBudget.Name = "lblBudget";
            this.lblBudget.Size = new System.Drawing.Size(66, 20);
            this.lblBudget.TabIndex = 48;
            this.lblBudget.Text = "lblBudget";
            // 
            // dtTarget
            // 
            // 
            // 
            // 
            this.dtTarget.DropDownCalendar.FirstMonth = new System.DateTime(2007, 8, 1, 0, 0, 0, 0);
            this.dtTarget.DropDownCalendar.Location = new System.Drawing.Point(0, 0);
            this.dtTarget.DropDownCalendar.Name = "";
            this.dtTarget.DropDownCalendar.Size = new System.Drawing.Size(164, 167);
            this.dtTarget.DropDownCalendar.TabIndex = 0;
            this.dtTarget.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            this.dtTarget.Location = new System.Drawing.Point(106, 74);
            this.dtTarget.Name = "dtTarget";
            this.dtTarget.ShowNullButton = true;
            this.dtTarget.Size = new System.Drawing.Size(96, 20);
            this.dtTarget.TabIndex = 44;
            // 
            // lblTarget
            // 
            this.lblTarget.Location = new System.Drawing.Point(24, 76);
            this.lblTarget.Name = "lblTarget";
            this.lblTarget.Size = new System.Drawing.Size(66, 20);
            this.lblTarget.TabIndex = 49;
            this.lblTarget.Text = "lblTarget";
            // 
            // lblAssignedTo
            // 
            this.lblAssignedTo.Location = new System.Drawing.Point(23, 28);
            this.lblAssignedTo.Name = "lblAssignedTo";
            this.lblAssignedTo.Size = new System.Drawing.Size(67, 20);
            this.lblAssignedTo.TabIndex = 47;
            this.lblAssignedTo.Text = "lblAssignedTo";
            // 
            // cboJobPartner
            // 
            this.cboJobPartner.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.cboJobPartner.DropBorderColor = System.Drawing.Color.Empty;
            this.cboJobPartner.DropButtonColor = System.Drawing.Color.Empty;
            this.cboJobPartner.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cboJobPartner.ItemHeight = 0;
            this.cboJobPartner.Location = new System.Drawing.Point(106, 72);
            this.cboJobPartner.Name = "cboJobPartner";
            this.cboJobPartner.Size = new System.Drawing.Size(196, 20);
            this.cboJobPartner.TabIndex = 34;
            this.cboJobPartner.Text = "cboJobPartner";
            // 
            // cboJobManager
            // 
            this.cboJobManager.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.cboJobManager.DropBorderColor = System.Drawing.Color.Empty;
            this.cboJobManager.DropButtonColor = System.Drawing.Color.Empty;
            this.cboJobManager.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cboJobManager.ItemHeight = 0;
            this.cboJobManager.Location = new System.Drawing.Point(106, 95);
            this.cboJobManager.Name = "cboJobManager";
            this.cboJobManager.Size = new System.Drawing.Size(196, 20);
            this.cboJobManager.TabIndex = 35;
            this.cboJobManager.Text = "cboJobManager";
            // 
            // NewAssignment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.cboJobManager);
            this.Controls.Add(this.cboJobPartner);
            this.Controls.Add(this.jobPanel);
            this.Controls.Add(this.cboCentre);
            this.Controls.Add(this.cboNominal);
            this.Controls.Add(this.cboJobOffice);
            this.Controls.Add(this.cboJobDept);
            this.Controls.Add(this.cboCompany);
            this.Controls.Add(this.hJobStationData);
            this.Controls.Add(this.lblNominal);
            this.Controls.Add(this.lblCompany);
            this.Controls.Add(this.lblJobPartner);
            this.Controls.Add(this.lblJobManager);
            this.Controls.Add(this.lblCentre);
            this.Controls.Add(this.lblJobDept);
            this.Controls.Add(this.lblJobOffice);
            this.Controls.Add(this.lblAssignmentType);
            this.Controls.Add(this.lblAssignmentCode);
            this.Controls.Add(this.txtAssignmentCode);
            this.Controls.Add(this.txtAssignmentName);
            this.Controls.Add(this.cboAssignmentType);
            this.Controls.Add(this.hAssignmentDetails);
            this.Controls.Add(this.lblAssignmentName);
            this.Name = "NewAssignment";
            this.Size = new System.Drawing.Size(598, 284);
            this.jobPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        
        internal virtual Renladex.VPM.Client.UIHelperClasses.s6MediumFlatCombo cboAssignmentType {
            get {
                return this._cboAssignmentType;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._cboAssignmentType = value;
            }
        }
        
        internal virtual Renladex.VPM.Client.UIHelperClasses.s6Heading hAssignmentDetails {
            get {
                return this._hAssignmentDetails;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._hAssignmentDetails = value;
            }
        }
        
        internal virtual System.Windows.Forms.Label lblAssignmentName {
            get {
                return this._lblAssignmentName;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._lblAssignmentName = value;
            }
        }
        
        internal virtual Renladex.VPM.Client.UIHelperClasses.s6MediumTextBox txtAssignmentName {
            get {
                return this._txtAssignmentName;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._txtAssignmentName = value;
            }
        }
        
        internal virtual Renladex.VPM.Client.UIHelperClasses.s6MediumTextBox txtAssignmentCode {
            get {
                return this._txtAssignmentCode;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._txtAssignmentCode = value;
            }
        }
        
        internal virtual System.Windows.Forms.Label lblAssignmentCode {
            get {
                return this._lblAssignmentCode;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._lblAssignmentCode = value;
            }
        }
        
        internal virtual System.Windows.Forms.Label lblAssignmentType {
            get {
                return this._lblAssignmentType;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._lblAssignmentType = value;
            }
        }
        
        internal virtual Renladex.VPM.Client.UIHelperClasses.s6MediumFlatCombo cboCentre {
            get {
                return this._cboCentre;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._cboCentre = value;
            }
        }
        
        internal virtual Renladex.VPM.Client.UIHelperClasses.s6MediumFlatCombo cboNominal {
            get {
                return this._cboNominal;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._cboNominal = value;
            }
        }
        
        internal virtual Renladex.VPM.Client.UIHelperClasses.s6MediumFlatCombo cboJobOffice {
            get {
                return this._cboJobOffice;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._cboJobOffice = value;
            }
        }
        
        internal virtual Renladex.VPM.Client.UIHelperClasses.s6MediumFlatCombo cboJobDept {
            get {
                return this._cboJobDept;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._cboJobDept = value;
            }
        }
        
        internal virtual Renladex.VPM.Client.UIHelperClasses.s6MediumFlatCombo cboCompany {
            get {
                return this._cboCompany;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._cboCompany = value;
            }
        }
        
        internal virtual Renladex.VPM.Client.UIHelperClasses.s6Heading hJobStationData {
            get {
                return this._hJobStationData;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._hJobStationData = value;
            }
        }
        
        internal virtual System.Windows.Forms.Label lblNominal {
            get {
                return this._lblNominal;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._lblNominal = value;
            }
        }
        
        internal virtual System.Windows.Forms.Label lblCompany {
            get {
                return this._lblCompany;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._lblCompany = value;
            }
        }
        
        internal virtual System.Windows.Forms.Label lblJobPartner {
            get {
                return this._lblJobPartner;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._lblJobPartner = value;
            }
        }
        
        internal virtual System.Windows.Forms.Label lblJobManager {
            get {
                return this._lblJobManager;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._lblJobManager = value;
            }
        }
        
        internal virtual System.Windows.Forms.Label lblCentre {
            get {
                return this._lblCentre;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._lblCentre = value;
            }
        }
        
        internal virtual System.Windows.Forms.Label lblJobDept {
            get {
                return this._lblJobDept;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._lblJobDept = value;
            }
        }
        
        internal virtual System.Windows.Forms.Label lblJobOffice {
            get {
                return this._lblJobOffice;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._lblJobOffice = value;
            }
        }
        
        internal virtual System.Windows.Forms.Panel jobPanel {
            get {
                return this._jobPanel;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._jobPanel = value;
            }
        }
        
        internal virtual Renladex.VPM.Client.UIHelperClasses.s6VizFindTextBox txtAssignedTo {
            get {
                return this._txtAssignedTo;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._txtAssignedTo = value;
            }
        }
        
        internal virtual Renladex.VPM.Client.UIHelperClasses.s6RichEdit txtNotes {
            get {
                return this._txtNotes;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._txtNotes = value;
            }
        }
        
        internal virtual Renladex.VPM.Client.UIHelperClasses.s6Heading hJobDetails {
            get {
                return this._hJobDetails;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._hJobDetails = value;
            }
        }
        
        internal virtual System.Windows.Forms.Label lblNotes {
            get {
                return this._lblNotes;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._lblNotes = value;
            }
        }
        
        internal virtual Renladex.VPM.Client.UIHelperClasses.s6MediumCurrTextBox txtBudget {
            get {
                return this._txtBudget;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._txtBudget = value;
            }
        }
        
        internal virtual System.Windows.Forms.Label lblBudget {
            get {
                return this._lblBudget;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._lblBudget = value;
            }
        }
        
        internal virtual Janus.Windows.CalendarCombo.CalendarCombo dtTarget {
            get {
                return this._dtTarget;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._dtTarget = value;
            }
        }
        
        internal virtual System.Windows.Forms.Label lblTarget {
            get {
                return this._lblTarget;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._lblTarget = value;
            }
        }
        
        internal virtual System.Windows.Forms.Label lblAssignedTo {
            get {
                return this._lblAssignedTo;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._lblAssignedTo = value;
            }
        }
        
        internal virtual Renladex.VPM.Client.UIHelperClasses.s6MediumFlatCombo cboJobPartner {
            get {
                return this._cboJobPartner;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._cboJobPartner = value;
            }
        }
        
        internal virtual Renladex.VPM.Client.UIHelperClasses.s6MediumFlatCombo cboJobManager {
            get {
                return this._cboJobManager;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._cboJobManager = value;
            }
        }
    }
}
