using System.Diagnostics;

namespace Renladex.VPM.Client.ClientFrameWork
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class frmJobDetails : Renladex.VPM.Client.UIHelperClasses.frmBase
    {
        //Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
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
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmJobDetails));
            this.hJobStationData = new Renladex.VPM.Client.UIHelperClasses.s6Heading();
            this.lblJobPartner = new System.Windows.Forms.Label();
            this.lblJobManager = new System.Windows.Forms.Label();
            this.lblJobDept = new System.Windows.Forms.Label();
            this.cboJobDept = new Renladex.VPM.Client.UIHelperClasses.s6MediumFlatCombo();
            this.lblJobOffice = new System.Windows.Forms.Label();
            this.cboJobOffice = new Renladex.VPM.Client.UIHelperClasses.s6MediumFlatCombo();
            this.hJobDetails = new Renladex.VPM.Client.UIHelperClasses.s6Heading();
            this.lblJobName = new System.Windows.Forms.Label();
            this.cboJobName = new Renladex.VPM.Client.UIHelperClasses.s6MediumFlatCombo();
            this.lblTarget = new System.Windows.Forms.Label();
            this.dtTarget = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.lblAssignedTo = new System.Windows.Forms.Label();
            this.lblBudget = new System.Windows.Forms.Label();
            this.txtBudget = new Renladex.VPM.Client.UIHelperClasses.s6MediumCurrTextBox();
            this.lblNotes = new System.Windows.Forms.Label();
            this.txtNotes = new Renladex.VPM.Client.UIHelperClasses.s6RichEdit();
            this.cboNominal = new Renladex.VPM.Client.UIHelperClasses.s6MediumFlatCombo();
            this.lblNominal = new System.Windows.Forms.Label();
            this.cboCompany = new Renladex.VPM.Client.UIHelperClasses.s6MediumFlatCombo();
            this.lblCompany = new System.Windows.Forms.Label();
            this.pnlJobDetails = new System.Windows.Forms.Panel();
            this.txtAssignedTo = new Renladex.VPM.Client.UIHelperClasses.s6VizFindTextBox();
            this.pnlSchedDetails = new System.Windows.Forms.Panel();
            this.grdSchedStages = new Janus.Windows.GridEX.GridEX();
            this.hSchedStages = new Renladex.VPM.Client.UIHelperClasses.s6Heading();
            this.grdSched = new Janus.Windows.GridEX.GridEX();
            this.hSchedDetail = new Renladex.VPM.Client.UIHelperClasses.s6Heading();
            this.pnlNoSched = new System.Windows.Forms.Panel();
            this.txtNoSched = new Janus.Windows.GridEX.EditControls.EditBox();
            this.lblCentre = new System.Windows.Forms.Label();
            this.cboCentre = new Renladex.VPM.Client.UIHelperClasses.s6MediumFlatCombo();
            this.pnlStationed = new System.Windows.Forms.Panel();
            this.cboJobPartner = new Renladex.VPM.Client.UIHelperClasses.s6MediumFlatCombo();
            this.cboJobManager = new Renladex.VPM.Client.UIHelperClasses.s6MediumFlatCombo();
            this.pnlJobDetails.SuspendLayout();
            this.pnlSchedDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.grdSchedStages).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.grdSched).BeginInit();
            this.pnlNoSched.SuspendLayout();
            this.pnlStationed.SuspendLayout();
            this.SuspendLayout();
            // 
            // hJobStationData
            // 
            this.hJobStationData.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.hJobStationData.ForeColor = System.Drawing.Color.Black;
            this.hJobStationData.Location = new System.Drawing.Point(7, 1);
            this.hJobStationData.Name = "hJobStationData";
            this.hJobStationData.Size = new System.Drawing.Size(607, 20);
            this.hJobStationData.TabIndex = 2;
            this.hJobStationData.Text = "hJobStationData";
            this.hJobStationData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblJobPartner
            // 
            this.lblJobPartner.Location = new System.Drawing.Point(7, 35);
            this.lblJobPartner.Name = "lblJobPartner";
            this.lblJobPartner.Size = new System.Drawing.Size(150, 20);
            this.lblJobPartner.TabIndex = 3;
            this.lblJobPartner.Text = "lblJobPartner";
            // 
            // lblJobManager
            // 
            this.lblJobManager.Location = new System.Drawing.Point(7, 61);
            this.lblJobManager.Name = "lblJobManager";
            this.lblJobManager.Size = new System.Drawing.Size(150, 20);
            this.lblJobManager.TabIndex = 5;
            this.lblJobManager.Text = "lblJobManager";
            // 
            // lblJobDept
            // 
            this.lblJobDept.Location = new System.Drawing.Point(325, 35);
            this.lblJobDept.Name = "lblJobDept";
            this.lblJobDept.Size = new System.Drawing.Size(150, 20);
            this.lblJobDept.TabIndex = 11;
            this.lblJobDept.Text = "lblJobDept";
            // 
            // cboJobDept
            // 
            this.cboJobDept.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.cboJobDept.DropBorderColor = System.Drawing.Color.Empty;
            this.cboJobDept.DropButtonColor = System.Drawing.Color.Empty;
            this.cboJobDept.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cboJobDept.ItemHeight = 0;
            this.cboJobDept.Location = new System.Drawing.Point(405, 35);
            this.cboJobDept.Name = "cboJobDept";
            this.cboJobDept.Size = new System.Drawing.Size(205, 20);
            this.cboJobDept.TabIndex = 12;
            this.cboJobDept.Text = "cboJobDept";
            // 
            // lblJobOffice
            // 
            this.lblJobOffice.Location = new System.Drawing.Point(325, 61);
            this.lblJobOffice.Name = "lblJobOffice";
            this.lblJobOffice.Size = new System.Drawing.Size(150, 20);
            this.lblJobOffice.TabIndex = 13;
            this.lblJobOffice.Text = "lblJobOffice";
            // 
            // cboJobOffice
            // 
            this.cboJobOffice.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.cboJobOffice.DropBorderColor = System.Drawing.Color.Empty;
            this.cboJobOffice.DropButtonColor = System.Drawing.Color.Empty;
            this.cboJobOffice.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cboJobOffice.ItemHeight = 0;
            this.cboJobOffice.Location = new System.Drawing.Point(405, 61);
            this.cboJobOffice.Name = "cboJobOffice";
            this.cboJobOffice.Size = new System.Drawing.Size(205, 20);
            this.cboJobOffice.TabIndex = 14;
            this.cboJobOffice.Text = "cboJobOffice";
            // 
            // hJobDetails
            // 
            this.hJobDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.hJobDetails.ForeColor = System.Drawing.Color.Black;
            this.hJobDetails.Location = new System.Drawing.Point(10, 8);
            this.hJobDetails.Name = "hJobDetails";
            this.hJobDetails.Size = new System.Drawing.Size(600, 20);
            this.hJobDetails.TabIndex = 0;
            this.hJobDetails.Text = "hJobDetails";
            this.hJobDetails.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblJobName
            // 
            this.lblJobName.Location = new System.Drawing.Point(10, 39);
            this.lblJobName.Name = "lblJobName";
            this.lblJobName.Size = new System.Drawing.Size(150, 20);
            this.lblJobName.TabIndex = 1;
            this.lblJobName.Text = "lblJobName";
            // 
            // cboJobName
            // 
            this.cboJobName.DropBorderColor = System.Drawing.Color.Empty;
            this.cboJobName.DropButtonColor = System.Drawing.Color.Empty;
            this.cboJobName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cboJobName.ItemHeight = 0;
            this.cboJobName.Location = new System.Drawing.Point(101, 39);
            this.cboJobName.Name = "cboJobName";
            this.cboJobName.Size = new System.Drawing.Size(199, 20);
            this.cboJobName.TabIndex = 2;
            this.cboJobName.Text = "cboJobName";
            // 
            // lblTarget
            // 
            this.lblTarget.Location = new System.Drawing.Point(10, 129);
            this.lblTarget.Name = "lblTarget";
            this.lblTarget.Size = new System.Drawing.Size(150, 20);
            this.lblTarget.TabIndex = 7;
            this.lblTarget.Text = "lblTarget";
            // 
            // dtTarget
            // 
            this.dtTarget.DropDownCalendar.FirstMonth = new System.DateTime(2007, 8, 1, 0, 0, 0, 0);
            this.dtTarget.DropDownCalendar.Location = new System.Drawing.Point(0, 0);
            this.dtTarget.DropDownCalendar.Name = "";
            this.dtTarget.DropDownCalendar.Size = new System.Drawing.Size(164, 167);
            this.dtTarget.DropDownCalendar.TabIndex = 0;
            this.dtTarget.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            this.dtTarget.Location = new System.Drawing.Point(100, 129);
            this.dtTarget.Name = "dtTarget";
            this.dtTarget.ShowNullButton = true;
            this.dtTarget.Size = new System.Drawing.Size(100, 20);
            this.dtTarget.TabIndex = 8;
            // 
            // lblAssignedTo
            // 
            this.lblAssignedTo.Location = new System.Drawing.Point(10, 69);
            this.lblAssignedTo.Name = "lblAssignedTo";
            this.lblAssignedTo.Size = new System.Drawing.Size(150, 20);
            this.lblAssignedTo.TabIndex = 3;
            this.lblAssignedTo.Text = "lblAssignedTo";
            // 
            // lblBudget
            // 
            this.lblBudget.Location = new System.Drawing.Point(10, 99);
            this.lblBudget.Name = "lblBudget";
            this.lblBudget.Size = new System.Drawing.Size(150, 20);
            this.lblBudget.TabIndex = 5;
            this.lblBudget.Text = "lblBudget";
            // 
            // txtBudget
            // 
            this.txtBudget.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.txtBudget.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.txtBudget.Location = new System.Drawing.Point(100, 99);
            this.txtBudget.Name = "txtBudget";
            this.txtBudget.Size = new System.Drawing.Size(200, 20);
            this.txtBudget.TabIndex = 6;
            this.txtBudget.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.txtBudget.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            // 
            // lblNotes
            // 
            this.lblNotes.Location = new System.Drawing.Point(325, 39);
            this.lblNotes.Name = "lblNotes";
            this.lblNotes.Size = new System.Drawing.Size(99, 20);
            this.lblNotes.TabIndex = 9;
            this.lblNotes.Text = "lblNotes";
            // 
            // txtNotes
            // 
            this.txtNotes.ContextMenuDefault = null;
            this.txtNotes.ContextMenuStripDefault = null;
            this.txtNotes.Location = new System.Drawing.Point(328, 52);
            this.txtNotes.MaxLength = 3500;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.ShowCutCopyPasteContextMenu = false;
            this.txtNotes.Size = new System.Drawing.Size(282, 155);
            this.txtNotes.TabIndex = 10;
            this.txtNotes.Text = "";
            this.txtNotes.UnderlineYOffset = 0;
            this.txtNotes.UseUndoCompatibleTextAccess = false;
            // 
            // cboNominal
            // 
            this.cboNominal.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.cboNominal.DropBorderColor = System.Drawing.Color.Empty;
            this.cboNominal.DropButtonColor = System.Drawing.Color.Empty;
            this.cboNominal.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cboNominal.ItemHeight = 0;
            this.cboNominal.Location = new System.Drawing.Point(405, 87);
            this.cboNominal.Name = "cboNominal";
            this.cboNominal.Size = new System.Drawing.Size(205, 20);
            this.cboNominal.TabIndex = 16;
            this.cboNominal.Text = "cboNominal";
            // 
            // lblNominal
            // 
            this.lblNominal.Location = new System.Drawing.Point(325, 87);
            this.lblNominal.Name = "lblNominal";
            this.lblNominal.Size = new System.Drawing.Size(126, 20);
            this.lblNominal.TabIndex = 15;
            this.lblNominal.Text = "lblNominal";
            // 
            // cboCompany
            // 
            this.cboCompany.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.cboCompany.DropBorderColor = System.Drawing.Color.Empty;
            this.cboCompany.DropButtonColor = System.Drawing.Color.Empty;
            this.cboCompany.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cboCompany.ItemHeight = 0;
            this.cboCompany.Location = new System.Drawing.Point(100, 87);
            this.cboCompany.Name = "cboCompany";
            this.cboCompany.Size = new System.Drawing.Size(205, 20);
            this.cboCompany.TabIndex = 8;
            this.cboCompany.Text = "cboCompany";
            // 
            // lblCompany
            // 
            this.lblCompany.Location = new System.Drawing.Point(7, 87);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new System.Drawing.Size(150, 20);
            this.lblCompany.TabIndex = 7;
            this.lblCompany.Text = "lblCompany";
            // 
            // pnlJobDetails
            // 
            this.pnlJobDetails.Controls.Add(this.txtAssignedTo);
            this.pnlJobDetails.Controls.Add(this.txtNotes);
            this.pnlJobDetails.Controls.Add(this.cboJobName);
            this.pnlJobDetails.Controls.Add(this.hJobDetails);
            this.pnlJobDetails.Controls.Add(this.lblJobName);
            this.pnlJobDetails.Controls.Add(this.lblNotes);
            this.pnlJobDetails.Controls.Add(this.txtBudget);
            this.pnlJobDetails.Controls.Add(this.lblBudget);
            this.pnlJobDetails.Controls.Add(this.dtTarget);
            this.pnlJobDetails.Controls.Add(this.lblTarget);
            this.pnlJobDetails.Controls.Add(this.lblAssignedTo);
            this.pnlJobDetails.Location = new System.Drawing.Point(2, 1);
            this.pnlJobDetails.Name = "pnlJobDetails";
            this.pnlJobDetails.Size = new System.Drawing.Size(621, 223);
            this.pnlJobDetails.TabIndex = 0;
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
            this.txtAssignedTo.FindType = MYOB.Central.Common.Enums.eFindType.Employee;
            this.txtAssignedTo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtAssignedTo.Location = new System.Drawing.Point(101, 69);
            this.txtAssignedTo.Name = "txtAssignedTo";
            this.txtAssignedTo.Size = new System.Drawing.Size(199, 20);
            this.txtAssignedTo.TabIndex = 4;
            this.txtAssignedTo.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.txtAssignedTo.TypeReturned = ((MYOB.CSSInterface.PropertyBag)(resources.GetObject("txtAssignedTo.TypeReturned")));
            // 
            // pnlSchedDetails
            // 
            this.pnlSchedDetails.Controls.Add(this.grdSchedStages);
            this.pnlSchedDetails.Controls.Add(this.hSchedStages);
            this.pnlSchedDetails.Controls.Add(this.grdSched);
            this.pnlSchedDetails.Controls.Add(this.hSchedDetail);
            this.pnlSchedDetails.Location = new System.Drawing.Point(2, 1);
            this.pnlSchedDetails.Name = "pnlSchedDetails";
            this.pnlSchedDetails.Size = new System.Drawing.Size(621, 220);
            this.pnlSchedDetails.TabIndex = 1;
            // 
            // grdSchedStages
            // 
            this.grdSchedStages.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.grdSchedStages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdSchedStages.ColumnAutoResize = true;
            this.grdSchedStages.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.TabToNextCell;
            this.grdSchedStages.GroupByBoxVisible = false;
            this.grdSchedStages.Location = new System.Drawing.Point(10, 104);
            this.grdSchedStages.Name = "grdSchedStages";
            this.grdSchedStages.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdSchedStages.Size = new System.Drawing.Size(600, 113);
            this.grdSchedStages.TabIndex = 3;
            this.grdSchedStages.TabStop = false;
            this.grdSchedStages.UpdateMode = Janus.Windows.GridEX.UpdateMode.CellUpdate;
            // 
            // hSchedStages
            // 
            this.hSchedStages.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.hSchedStages.ForeColor = System.Drawing.Color.Black;
            this.hSchedStages.Location = new System.Drawing.Point(7, 81);
            this.hSchedStages.Name = "hSchedStages";
            this.hSchedStages.Size = new System.Drawing.Size(603, 20);
            this.hSchedStages.TabIndex = 2;
            this.hSchedStages.Text = "hSchedStages";
            this.hSchedStages.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grdSched
            // 
            this.grdSched.AllowColumnDrag = false;
            this.grdSched.AlternatingColors = true;
            this.grdSched.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.grdSched.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdSched.AutomaticSort = false;
            this.grdSched.ColumnAutoResize = true;
            this.grdSched.GroupByBoxVisible = false;
            this.grdSched.Location = new System.Drawing.Point(10, 33);
            this.grdSched.Name = "grdSched";
            this.grdSched.ScrollBars = Janus.Windows.GridEX.ScrollBars.None;
            this.grdSched.Size = new System.Drawing.Size(600, 43);
            this.grdSched.TabIndex = 1;
            this.grdSched.UpdateMode = Janus.Windows.GridEX.UpdateMode.CellUpdate;
            this.grdSched.UpdateOnLeave = false;
            // 
            // hSchedDetail
            // 
            this.hSchedDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.hSchedDetail.ForeColor = System.Drawing.Color.Black;
            this.hSchedDetail.Location = new System.Drawing.Point(7, 10);
            this.hSchedDetail.Name = "hSchedDetail";
            this.hSchedDetail.Size = new System.Drawing.Size(603, 20);
            this.hSchedDetail.TabIndex = 0;
            this.hSchedDetail.Text = "hSchedDetail";
            this.hSchedDetail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlNoSched
            // 
            this.pnlNoSched.Controls.Add(this.txtNoSched);
            this.pnlNoSched.Location = new System.Drawing.Point(2, 1);
            this.pnlNoSched.Name = "pnlNoSched";
            this.pnlNoSched.Size = new System.Drawing.Size(621, 223);
            this.pnlNoSched.TabIndex = 17;
            // 
            // txtNoSched
            // 
            this.txtNoSched.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNoSched.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.txtNoSched.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.txtNoSched.Location = new System.Drawing.Point(6, 6);
            this.txtNoSched.Multiline = true;
            this.txtNoSched.Name = "txtNoSched";
            this.txtNoSched.ReadOnly = true;
            this.txtNoSched.Size = new System.Drawing.Size(615, 217);
            this.txtNoSched.TabIndex = 0;
            this.txtNoSched.TabStop = false;
            this.txtNoSched.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            // 
            // lblCentre
            // 
            this.lblCentre.Location = new System.Drawing.Point(7, 113);
            this.lblCentre.Name = "lblCentre";
            this.lblCentre.Size = new System.Drawing.Size(150, 20);
            this.lblCentre.TabIndex = 9;
            this.lblCentre.Text = "lblCentre";
            // 
            // cboCentre
            // 
            this.cboCentre.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.cboCentre.DropBorderColor = System.Drawing.Color.Empty;
            this.cboCentre.DropButtonColor = System.Drawing.Color.Empty;
            this.cboCentre.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cboCentre.ItemHeight = 0;
            this.cboCentre.Location = new System.Drawing.Point(100, 113);
            this.cboCentre.Name = "cboCentre";
            this.cboCentre.Size = new System.Drawing.Size(205, 20);
            this.cboCentre.TabIndex = 10;
            this.cboCentre.Text = "cboCentre";
            // 
            // pnlStationed
            // 
            this.pnlStationed.Controls.Add(this.cboJobPartner);
            this.pnlStationed.Controls.Add(this.cboJobManager);
            this.pnlStationed.Controls.Add(this.cboCentre);
            this.pnlStationed.Controls.Add(this.cboNominal);
            this.pnlStationed.Controls.Add(this.cboJobOffice);
            this.pnlStationed.Controls.Add(this.cboJobDept);
            this.pnlStationed.Controls.Add(this.cboCompany);
            this.pnlStationed.Controls.Add(this.hJobStationData);
            this.pnlStationed.Controls.Add(this.lblNominal);
            this.pnlStationed.Controls.Add(this.lblCompany);
            this.pnlStationed.Controls.Add(this.lblJobPartner);
            this.pnlStationed.Controls.Add(this.lblJobManager);
            this.pnlStationed.Controls.Add(this.lblCentre);
            this.pnlStationed.Controls.Add(this.lblJobDept);
            this.pnlStationed.Controls.Add(this.lblJobOffice);
            this.pnlStationed.Location = new System.Drawing.Point(2, 227);
            this.pnlStationed.Name = "pnlStationed";
            this.pnlStationed.Size = new System.Drawing.Size(620, 156);
            this.pnlStationed.TabIndex = 17;
            // 
            // cboJobPartner
            // 
            this.cboJobPartner.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.cboJobPartner.DropBorderColor = System.Drawing.Color.Empty;
            this.cboJobPartner.DropButtonColor = System.Drawing.Color.Empty;
            this.cboJobPartner.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cboJobPartner.ItemHeight = 0;
            this.cboJobPartner.Location = new System.Drawing.Point(101, 35);
            this.cboJobPartner.Name = "cboJobPartner";
            this.cboJobPartner.Size = new System.Drawing.Size(205, 20);
            this.cboJobPartner.TabIndex = 18;
            this.cboJobPartner.Text = "cboJobPartner";
            // 
            // cboJobManager
            // 
            this.cboJobManager.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.cboJobManager.DropBorderColor = System.Drawing.Color.Empty;
            this.cboJobManager.DropButtonColor = System.Drawing.Color.Empty;
            this.cboJobManager.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cboJobManager.ItemHeight = 0;
            this.cboJobManager.Location = new System.Drawing.Point(101, 61);
            this.cboJobManager.Name = "cboJobManager";
            this.cboJobManager.Size = new System.Drawing.Size(205, 20);
            this.cboJobManager.TabIndex = 17;
            this.cboJobManager.Text = "cboJobManager";
            // 
            // frmJobDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(624, 364);
            this.Controls.Add(this.pnlJobDetails);
            this.Controls.Add(this.pnlStationed);
            this.Controls.Add(this.pnlSchedDetails);
            this.Controls.Add(this.pnlNoSched);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmJobDetails";
            this.Text = "frmJob";
            this.pnlJobDetails.ResumeLayout(false);
            this.pnlSchedDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.grdSchedStages).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.grdSched).EndInit();
            this.pnlNoSched.ResumeLayout(false);
            this.pnlStationed.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        internal virtual Renladex.VPM.Client.UIHelperClasses.s6Heading hJobStationData { get; set; }
        internal virtual System.Windows.Forms.Label lblJobPartner { get; set; }
        internal virtual System.Windows.Forms.Label lblJobManager { get; set; }
        internal virtual System.Windows.Forms.Label lblJobDept { get; set; }
        internal virtual Renladex.VPM.Client.UIHelperClasses.s6MediumFlatCombo cboJobDept { get; set; }
        internal virtual System.Windows.Forms.Label lblJobOffice { get; set; }
        internal virtual Renladex.VPM.Client.UIHelperClasses.s6MediumFlatCombo cboJobOffice { get; set; }
        internal virtual Renladex.VPM.Client.UIHelperClasses.s6Heading hJobDetails { get; set; }
        internal virtual System.Windows.Forms.Label lblJobName { get; set; }
        private Renladex.VPM.Client.UIHelperClasses.s6MediumFlatCombo _cboJobName;
        internal virtual Renladex.VPM.Client.UIHelperClasses.s6MediumFlatCombo cboJobName
        {
            get { return _cboJobName; }
            set
            {
                if (_cboJobName != null)
                {
                    _cboJobName.TextChanged -= cboJobName_TextChanged;
                    _cboJobName.SelectedValueChanged -= cboJobName_SelectedValueChanged;
                }
                _cboJobName = value;
                if (_cboJobName != null)
                {
                    _cboJobName.TextChanged += cboJobName_TextChanged;
                    _cboJobName.SelectedValueChanged += cboJobName_SelectedValueChanged;
                }
            }
        }
        internal virtual System.Windows.Forms.Label lblTarget { get; set; }
        internal virtual Janus.Windows.CalendarCombo.CalendarCombo dtTarget { get; set; }
        internal virtual System.Windows.Forms.Label lblAssignedTo { get; set; }
        internal virtual System.Windows.Forms.Label lblBudget { get; set; }
        internal virtual Renladex.VPM.Client.UIHelperClasses.s6MediumCurrTextBox txtBudget { get; set; }
        internal virtual System.Windows.Forms.Label lblNotes { get; set; }
        internal virtual Renladex.VPM.Client.UIHelperClasses.s6RichEdit txtNotes { get; set; }
        internal virtual Renladex.VPM.Client.UIHelperClasses.s6MediumFlatCombo cboNominal { get; set; }
        internal virtual System.Windows.Forms.Label lblNominal { get; set; }
        private Renladex.VPM.Client.UIHelperClasses.s6MediumFlatCombo _cboCompany;
        internal virtual Renladex.VPM.Client.UIHelperClasses.s6MediumFlatCombo cboCompany
        {
            get { return _cboCompany; }
            set
            {
                if (_cboCompany != null)
                {
                    _cboCompany.SelectedValueChanged -= cboCompany_SelectedValueChanged;
                }
                _cboCompany = value;
                if (_cboCompany != null)
                {
                    _cboCompany.SelectedValueChanged += cboCompany_SelectedValueChanged;
                }
            }
        }
        internal virtual System.Windows.Forms.Label lblCompany { get; set; }
        internal virtual System.Windows.Forms.Panel pnlJobDetails { get; set; }
        internal virtual System.Windows.Forms.Panel pnlSchedDetails { get; set; }
        internal virtual System.Windows.Forms.Label lblCentre { get; set; }
        internal virtual Renladex.VPM.Client.UIHelperClasses.s6MediumFlatCombo cboCentre { get; set; }
        internal virtual Renladex.VPM.Client.UIHelperClasses.s6Heading hSchedDetail { get; set; }
        internal virtual Janus.Windows.GridEX.GridEX grdSchedStages { get; set; }
        internal virtual Renladex.VPM.Client.UIHelperClasses.s6Heading hSchedStages { get; set; }
        private Janus.Windows.GridEX.GridEX _grdSched;
        internal virtual Janus.Windows.GridEX.GridEX grdSched
        {
            get { return _grdSched; }
            set
            {
                if (_grdSched != null)
                {
                    _grdSched.UpdatingCell -= grdSched_UpdatingCell;
                    _grdSched.Leave -= grdSched_Leave;
                    _grdSched.KeyPress -= grdSched_KeyPress;
                }
                _grdSched = value;
                if (_grdSched != null)
                {
                    _grdSched.UpdatingCell += grdSched_UpdatingCell;
                    _grdSched.Leave += grdSched_Leave;
                    _grdSched.KeyPress += grdSched_KeyPress;
                }
            }
        }
        internal virtual Renladex.VPM.Client.UIHelperClasses.s6VizFindTextBox txtAssignedTo { get; set; }
        internal virtual System.Windows.Forms.Panel pnlNoSched { get; set; }
        internal virtual Janus.Windows.GridEX.EditControls.EditBox txtNoSched { get; set; }
        internal virtual System.Windows.Forms.Panel pnlStationed { get; set; }
        internal virtual Renladex.VPM.Client.UIHelperClasses.s6MediumFlatCombo cboJobPartner { get; set; }
        internal virtual Renladex.VPM.Client.UIHelperClasses.s6MediumFlatCombo cboJobManager { get; set; }
    }
}
