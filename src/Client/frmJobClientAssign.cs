using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Janus.Windows.CalendarCombo;
using Janus.Windows.EditControls;
using Janus.Windows.GridEX;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using MYOB.AF.Core.DataObjects;
using MYOB.AF.Core.UXControls;
using MYOB.CSS;
using MYOB.CSSInterface;
using MYOB.Central.Common;
using MYOB.Central.WS;
using Renladex.VPM.Client.UIHelperClasses;
using System.Xml;

namespace Renladex.VPM.Client.ClientFrameWork
{
    [DesignerGenerated()]
    public class frmJobClientAssign : frmBase, ICSSAlternativeHelpName
    {
        private IContainer components;
        private Label _lblClient;

        internal virtual Label lblClient
        {
            get { return _lblClient; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set { this._lblClient = value; }
        }

        private EditBox _txtClient;

        internal virtual EditBox txtClient
        {
            get { return _txtClient; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_txtClient != null)
                {
                    this._txtClient.ReturnKeyClicked -= txtClient_ReturnKeyClicked;
                    this._txtClient.IdChanged -= txtClient_IdChangedEvent;
                }
                this._txtClient = value;
                if (_txtClient != null)
                {
                    this._txtClient.ReturnKeyClicked += txtClient_ReturnKeyClicked;
                    this._txtClient.IdChanged += txtClient_IdChangedEvent;
                }
            }
        }

        private Label _lblJobName;

        internal virtual Label lblJobName
        {
            get { return _lblJobName; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _lblJobName = value; }
        }

        private Janus.Windows.EditControls.UIRadioButton _rdoAssignTemplate;

        internal virtual Janus.Windows.EditControls.UIRadioButton rdoAssignTemplate
        {
            get { return _rdoAssignTemplate; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _rdoAssignTemplate = value; }
        }

        private Renladex.VPM.Client.UIHelperClasses.s6MediumFlatCombo _cboJobName;

        internal virtual Renladex.VPM.Client.UIHelperClasses.s6MediumFlatCombo cboJobName
        {
            get { return _cboJobName; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_cboJobName != null)
                {
                    this._cboJobName.TextChanged -= cboJobName_TextChanged;
                    this._cboJobName.SelectedValueChanged -= cboJobName_SelectedValueChanged;
                }
                this._cboJobName = value;
                if (_cboJobName != null)
                {
                    this._cboJobName.TextChanged += cboJobName_TextChanged;
                    this._cboJobName.SelectedValueChanged += cboJobName_SelectedValueChanged;
                }
            }
        }

        private GridEX _grdTemplate;

        internal virtual GridEX grdTemplate
        {
            get { return _grdTemplate; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_grdTemplate != null)
                {
                    this._grdTemplate.UpdatingCell -= grdTemplate_UpdatingCell;
                    this._grdTemplate.RecordsDeleted -= grdTemplate_RecordsDeleted;
                    this._grdTemplate.RecordAdded -= grdTemplate_RecordAdded;
                    this._grdTemplate.LoadingRow -= grdTemplate_LoadingRow;
                    this._grdTemplate.Leave -= grdTemplate_Leave;
                    this._grdTemplate.CellValueChanged -= grdTemplate_CellValueChanged;
                    this._grdTemplate.CellUpdated -= grdTemplate_CellUpdated;
                    this._grdTemplate.AddingRecord -= grdTemplate_AddingRecord;
                }
                this._grdTemplate = value;
                if (_grdTemplate != null)
                {
                    this._grdTemplate.UpdatingCell += grdTemplate_UpdatingCell;
                    this._grdTemplate.RecordsDeleted += grdTemplate_RecordsDeleted;
                    this._grdTemplate.RecordAdded += grdTemplate_RecordAdded;
                    this._grdTemplate.LoadingRow += grdTemplate_LoadingRow;
                    this._grdTemplate.Leave += grdTemplate_Leave;
                    this._grdTemplate.CellValueChanged += grdTemplate_CellValueChanged;
                    this._grdTemplate.CellUpdated += grdTemplate_CellUpdated;
                    this._grdTemplate.AddingRecord += grdTemplate_AddingRecord;
                }
            }
        }

        private Janus.Windows.EditControls.UIRadioButton _rdoAssignment;

        internal virtual Janus.Windows.EditControls.UIRadioButton rdoAssignment
        {
            get { return _rdoAssignment; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_rdoAssignment != null)
                {
                    this._rdoAssignment.CheckedChanged -= rdoAssignment_CheckedChanged;
                }
                this._rdoAssignment = value;
                if (_rdoAssignment != null)
                {
                    this._rdoAssignment.CheckedChanged += rdoAssignment_CheckedChanged;
                }
            }
        }

        private Label _lblAssignmentTemplateGroupType;

        internal virtual Label lblAssignmentTemplateGroupType
        {
            get { return _lblAssignmentTemplateGroupType; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _lblAssignmentTemplateGroupType = value; }
        }

        private Renladex.VPM.Client.UIHelperClasses.s6MediumFlatCombo _cmdTemplateGroup;

        internal virtual Renladex.VPM.Client.UIHelperClasses.s6MediumFlatCombo cmdTemplateGroup
        {
            get { return _cmdTemplateGroup; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_cmdTemplateGroup != null)
                {
                    this._cmdTemplateGroup.SelectedIndexChanged -= cmdTemplateGroup_SelectedIndexChanged;
                }
                this._cmdTemplateGroup = value;
                if (_cmdTemplateGroup != null)
                {
                    this._cmdTemplateGroup.SelectedIndexChanged += cmdTemplateGroup_SelectedIndexChanged;
                }
            }
        }

        private Panel _AssignmentPanel;

        internal virtual Panel AssignmentPanel
        {
            get { return _AssignmentPanel; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _AssignmentPanel = value; }
        }

        #region Private/Protected Variables

        private DataSet dsTemplateData;

        private DataSet TemplateData
        {
            get { DataSet ExternalFunctionReturnValue = dsTemplateData; return ExternalFunctionReturnValue; }
            set { dsTemplateData = value; }
        }

        private DataSet dsAssignmentData;

        private DataSet AssignmentData
        {
            get { DataSet ExternalFunctionReturnValue = dsAssignmentData; return ExternalFunctionReturnValue; }
            set { dsAssignmentData = value; }
        }

        private int _clientId = 0;
        private string strCurrentAssign;
        private bool blnInitialise;
        private Hashtable AssCodeHashTable = new Hashtable();
        private Hashtable CurrentlySelectedTemplates = new Hashtable();
        private string strOrigCode;
        private bool blnClientUpdated;
        private modEnums.JobScheduleMode eJobSchedMode;
        private int m_originalJobNameIndex;
        NewAssignment m_newAssignmentControl;
        private bool m_useJobs;
        private bool _isInternal;

        #endregion Private/Protected Variables

        const int CLIENTDATA = 0;
        const int ASSIGNMENTS = 1;
        const int COMPANY = 2;
        const int OFFICE = 3;
        const int DEPARTMENT = 4;
        const int CENTRE = 5;
        const int NOMINAL = 7;

        #region Windows Form Designer generated code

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

        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.lblClient = new System.Windows.Forms.Label();
            this.txtClient = new MYOB.AF.Core.UXControls.EditBox();
            this.lblJobName = new System.Windows.Forms.Label();
            this.rdoAssignTemplate = new Janus.Windows.EditControls.UIRadioButton();
            this.cboJobName = new Renladex.VPM.Client.UIHelperClasses.s6MediumFlatCombo();
            this.grdTemplate = new Janus.Windows.GridEX.GridEX();
            this.rdoAssignment = new Janus.Windows.EditControls.UIRadioButton();
            this.lblAssignmentTemplateGroupType = new System.Windows.Forms.Label();
            this.cmdTemplateGroup = new Renladex.VPM.Client.UIHelperClasses.s6MediumFlatCombo();
            this.AssignmentPanel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.grdTemplate)).BeginInit();
            this.AssignmentPanel.SuspendLayout();
            this.SuspendLayout();
            //
            //lblClient
            //
            this.lblClient.Location = new System.Drawing.Point(8, 8);
            this.lblClient.Name = "lblClient";
            this.lblClient.Size = new System.Drawing.Size(150, 20);
            this.lblClient.TabIndex = 0;
            this.lblClient.Text = "lblClient";
            this.lblClient.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            //
            //txtClient
            //
            this.txtClient.BackColor = System.Drawing.Color.White;
            this.txtClient.ButtonImage = null;
            this.txtClient.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.txtClient.Font = new System.Drawing.Font("Microsoft Sans Serif", 20f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtClient.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtClient.Location = new System.Drawing.Point(64, 8);
            this.txtClient.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.txtClient.Name = "txtClient";
            this.txtClient.Size = new System.Drawing.Size(200, 28);
            this.txtClient.TabIndex = 1;
            this.txtClient.TextBoxMode = MYOB.AF.Core.UXControls.TextBoxMode.None;
            //
            //lblJobName
            //
            this.lblJobName.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.lblJobName.Location = new System.Drawing.Point(292, 8);
            this.lblJobName.Name = "lblJobName";
            this.lblJobName.Size = new System.Drawing.Size(151, 20);
            this.lblJobName.TabIndex = 2;
            this.lblJobName.Text = "lblJobName";
            this.lblJobName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            //
            //rdoAssignTemplate
            //
            this.rdoAssignTemplate.Location = new System.Drawing.Point(11, 33);
            this.rdoAssignTemplate.Name = "rdoAssignTemplate";
            this.rdoAssignTemplate.ShowFocusRectangle = false;
            this.rdoAssignTemplate.Size = new System.Drawing.Size(163, 23);
            this.rdoAssignTemplate.TabIndex = 4;
            this.rdoAssignTemplate.TabStop = false;
            this.rdoAssignTemplate.Text = "rdoAssignTemplate";
            //
            //cboJobName
            //
            this.cboJobName.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.cboJobName.DropBorderColor = System.Drawing.Color.Empty;
            this.cboJobName.DropButtonColor = System.Drawing.Color.Empty;
            this.cboJobName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cboJobName.ItemHeight = 0;
            this.cboJobName.Location = new System.Drawing.Point(449, 8);
            this.cboJobName.Name = "cboJobName";
            this.cboJobName.Size = new System.Drawing.Size(163, 20);
            this.cboJobName.TabIndex = 3;
            this.cboJobName.Text = "cboJobName";
            //
            //grdTemplate
            //
            this.grdTemplate.BorderStyle = Janus.Windows.GridEX.BorderStyle.Sunken;
            this.grdTemplate.ColumnAutoResize = true;
            this.grdTemplate.GroupByBoxVisible = false;
            this.grdTemplate.Location = new System.Drawing.Point(3, 3);
            this.grdTemplate.Name = "grdTemplate";
            this.grdTemplate.ScrollBars = Janus.Windows.GridEX.ScrollBars.Both;
            this.grdTemplate.Size = new System.Drawing.Size(595, 272);
            this.grdTemplate.TabIndex = 8;
            this.grdTemplate.UpdateMode = Janus.Windows.GridEX.UpdateMode.CellUpdate;
            //
            //rdoAssignment
            //
            this.rdoAssignment.Checked = true;
            this.rdoAssignment.Location = new System.Drawing.Point(11, 54);
            this.rdoAssignment.Name = "rdoAssignment";
            this.rdoAssignment.ShowFocusRectangle = false;
            this.rdoAssignment.Size = new System.Drawing.Size(161, 23);
            this.rdoAssignment.TabIndex = 7;
            this.rdoAssignment.Text = "rdoAssignment";
            //
            //lblAssignmentTemplateGroupType
            //
            this.lblAssignmentTemplateGroupType.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.lblAssignmentTemplateGroupType.Location = new System.Drawing.Point(292, 33);
            this.lblAssignmentTemplateGroupType.Name = "lblAssignmentTemplateGroupType";
            this.lblAssignmentTemplateGroupType.Size = new System.Drawing.Size(162, 20);
            this.lblAssignmentTemplateGroupType.TabIndex = 5;
            this.lblAssignmentTemplateGroupType.Text = "Assignment Template Group";
            this.lblAssignmentTemplateGroupType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            //
            //cmdTemplateGroup
            //
            this.cmdTemplateGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.cmdTemplateGroup.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.cmdTemplateGroup.DropBorderColor = System.Drawing.Color.Empty;
            this.cmdTemplateGroup.DropButtonColor = System.Drawing.Color.Empty;
            this.cmdTemplateGroup.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdTemplateGroup.ItemHeight = 0;
            this.cmdTemplateGroup.Location = new System.Drawing.Point(449, 34);
            this.cmdTemplateGroup.Name = "cmdTemplateGroup";
            this.cmdTemplateGroup.Size = new System.Drawing.Size(163, 20);
            this.cmdTemplateGroup.TabIndex = 6;
            this.cmdTemplateGroup.Text = "";
            //
            //AssignmentPanel
            //
            this.AssignmentPanel.Controls.Add(this.grdTemplate);
            this.AssignmentPanel.Location = new System.Drawing.Point(13, 77);
            this.AssignmentPanel.Name = "AssignmentPanel";
            this.AssignmentPanel.Size = new System.Drawing.Size(601, 288);
            this.AssignmentPanel.TabIndex = 9;


            //
            //frmJobClientAssign
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(624, 367);
            this.Controls.Add(this.AssignmentPanel);
            this.Controls.Add(this.cmdTemplateGroup);
            this.Controls.Add(this.lblAssignmentTemplateGroupType);
            this.Controls.Add(this.txtClient);
            this.Controls.Add(this.cboJobName);
            this.Controls.Add(this.rdoAssignment);
            this.Controls.Add(this.lblJobName);
            this.Controls.Add(this.lblClient);
            this.Controls.Add(this.rdoAssignTemplate);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmJobClientAssign";
            this.Text = "frmJobClientAssign";
            ((System.ComponentModel.ISupportInitialize)(this.grdTemplate)).EndInit();
            this.AssignmentPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion Windows Form Designer generated code 

        #region Constructors/Form_Load

        public frmJobClientAssign()
        {
            this.KeyDown += new KeyEventHandler(frmJobClientAssign_KeyDown);

            this._isInternal = false;
            this.InitializeComponent();
            this.ConfigureClientTextBox();
        }

        public frmJobClientAssign(int ClientId, string CurrentAssign, modEnums.JobScheduleMode JobSchedMode, bool useJobs)
        {

            this.KeyDown += new KeyEventHandler(frmJobClientAssign_KeyDown);

            this._isInternal = false;
            this.blnInitialise = true;
            this.InitializeComponent();

            this._clientId = ClientId;
            this.ConfigureClientTextBox();
            this.strCurrentAssign = CurrentAssign;
            this.eJobSchedMode = JobSchedMode;
            this.m_useJobs = useJobs;
        }

        protected override void OnLoad(EventArgs e)
        {
            if (!this.DesignMode)
            {
                this.FormatScreen();
                if (!this.RetrieveTemplateData() && this.TemplateData == null)
                {
                    return;
                }
                this.InitAssignmentGroupGrid();
                this.PopulateForm();
                blnInitialise = false;
                if (Security.SecForm("#Client #Add New Assignment"))
                {
                    this.rdoAssignment.Enabled = true;
                    this.rdoAssignment.Checked = true;
                    if ((LocalSettings.IsAOMode == false &&
                         Security.SecForm("#Client #Add Assignment From Template") == true) ||
                        (LocalSettings.IsAOMode &&
                         Security.SecForm("#Client #Add Job") == true))
                    {
                        this.rdoAssignTemplate.Enabled = true;
                        rdoAssignTemplate.Checked = true;
                    }
                    else
                    {
                        this.rdoAssignTemplate.Enabled = false;
                    }
                }
                else
                {
                    this.rdoAssignment.Enabled = false;
                    this.rdoAssignTemplate.Enabled = true;
                    this.rdoAssignTemplate.Checked = true;
                }

                if (LocalSettings.IsAOMode)
                {
                    rdoAssignTemplate.Checked = true;
                    rdoAssignment.Visible = false;
                    rdoAssignTemplate.Visible = false;
                }
                if (txtClient.Enabled == true)
                {
                    txtClient.Select();
                }
                else if (cboJobName.Visible == true)
                {
                    cboJobName.Select();
                }
                else
                {
                    grdTemplate.Select();
                }
            }
        }

        private void FormatScreen()
        {
            lblClient.Text = LocalSettings.VPMRSForms.GetString("Global.Client");
            txtClient.Text = "";
            lblJobName.Text = LocalSettings.VPMRSForms.GetString("frmJobClientAssign.JobName.Caption");
            rdoAssignTemplate.Text = LocalSettings.VPMRSForms.GetString("frmJobClientAssign.AddFromAssignTemplate.Text");
            lblAssignmentTemplateGroupType.Text = LocalSettings.VPMRSForms.GetString("frmAddAssignmentTemplate.lblAssignmentTemplateGroupType.Text");
            if (LocalSettings.IsAOMode)
            {
                rdoAssignment.Text = LocalSettings.VPMRSForms.GetString("frmJobClientAssign.JobType.AddFromJob.Text");
                cmdTemplateGroup.Visible = false;
                lblAssignmentTemplateGroupType.Visible = false;
            }
            else
            {
                rdoAssignment.Text = LocalSettings.VPMRSForms.GetString("frmJobClientAssign.Assignment.AddFromJob.Text");
            }

            if (eJobSchedMode == modEnums.JobScheduleMode.NoJob)
            {
                lblJobName.Visible = false;
                cboJobName.Visible = false;
            }
        }


        private void InitAssignmentGroupGrid()
        {
            GridEXTable grdTable = new GridEXTable();
            grdTemplate.RootTable = grdTable;

            GridEXColumn grdColumn;

            grdColumn = grdTable.Columns.Add("selected");
            grdColumn.ActAsSelector = true;
            grdColumn.UseHeaderSelector = false;
            grdColumn.AllowSort = false;
            grdColumn.Caption = "";
            grdColumn.EditType = Janus.Windows.GridEX.EditType.CheckBox;
            grdColumn.Selectable = true;
            grdColumn.Width = 25;
            grdColumn.AllowSize = false;
            grdColumn = null;

            grdColumn = grdTable.Columns.Add("AssignTemplateId");
            grdColumn.Visible = false;
            grdColumn.AllowSize = true;
            grdColumn.DataMember = "AssignTemplateId";
            grdColumn.Selectable = false;
            grdColumn.ShowInFieldChooser = false;
            grdColumn.AllowRemove = InheritableBoolean.False;
            grdColumn = null; // avoid any chance of this column being altered


            grdColumn = grdTable.Columns.Add("NameAs");
            grdColumn.Width = 100;
            grdColumn.Caption = LocalSettings.VPMRSForms.GetString("frmJobClientAssign.grdTemplate.NameAs.Caption");
            grdColumn.Visible = true;
            grdColumn.AllowSize = true;
            grdColumn.DataMember = "NameAs";
            grdColumn.Selectable = false;
            grdColumn.ShowInFieldChooser = true;
            grdColumn.AllowRemove = InheritableBoolean.True;
            grdColumn.EditType = Janus.Windows.GridEX.EditType.NoEdit;
            grdColumn = null; // avoid any chance of this column being altered

            grdColumn = grdTable.Columns.Add("CodeAs");
            grdColumn.Width = 50;
            grdColumn.Caption = LocalSettings.VPMRSForms.GetString("frmJobClientAssign.grdTemplate.CodeAs.Caption");
            grdColumn.Visible = true;
            grdColumn.AllowSize = true;
            grdColumn.DataMember = "CodeAs";
            grdColumn.Selectable = false;
            grdColumn.ShowInFieldChooser = true;
            grdColumn.AllowRemove = InheritableBoolean.True;
            grdColumn.EditType = Janus.Windows.GridEX.EditType.NoEdit;
            grdColumn = null; // avoid any chance of this column being altered

            grdColumn = grdTable.Columns.Add("AssignmentTypeId");
            grdColumn.Width = 120;
            if (LocalSettings.IsAOMode)
            {
                grdColumn.Caption = LocalSettings.VPMRSForms.GetString("Global.Category");
                grdColumn.Visible = false;
            }
            else
            {
                grdColumn.Caption = LocalSettings.VPMRSForms.GetString("Global.AssignmentType");
                grdColumn.Visible = true;
            }
            grdColumn.HasValueList = true;
            grdColumn.AllowSize = true;
            grdColumn.DataMember = "AssignmentTypeId";
            grdColumn.Selectable = false;
            grdColumn.ShowInFieldChooser = true;
            grdColumn.AllowRemove = InheritableBoolean.True;
            grdColumn.EditType = Janus.Windows.GridEX.EditType.NoEdit;

            Janus.Windows.GridEX.GridEXValueListItemCollection AssTypeCollection = grdColumn.ValueList;
            AssTypeCollection.PopulateValueList(TemplateData.Tables["ASSIGNMENT_TYPES"].DefaultView, "AssignmentTypeId", "AssignmentDescription");

            UIHelperClass.RestoreGridLayout("MyJobClientAssignmentGrid", grdTemplate);
        }
        #endregion Constructors/Form_Load

        #region DataRetrieval/UI_Population

        private void RetrieveCurrentAssignments()
        {
            if (_clientId > 0)
            {
                AssignmentData = WebServices.Client.RetrieveClientAssignmentDetails(LocalSettings.ConnectionStringKey, _clientId);
                AssignmentData.Tables[8].TableName = "ClientType";

                AssCodeHashTable.Clear();

                for (int i = 0; i < AssignmentData.Tables[0].Rows.Count; i++)
                {
                    AssCodeHashTable.Add(RuntimeHelpers.GetObjectValue(AssignmentData.Tables[0].Rows[i]["CodeRight"]), "");
                }

                if (AssignmentData.Tables["ClientType"].Rows.Count > 0)
                {
                    _isInternal = Conversions.ToBoolean(AssignmentData.Tables["ClientType"].Rows[0][0]);
                }
            }
        }

        private void SetupClientValues()
        {
            if (_clientId > 0)
            {
                if (!txtClient.Enabled) //We don't want to update the field if we are in the edit mode(invalid client)
                {
                    txtClient.CurrentId = _clientId;
                    txtClient.Text = txtClient.GetDescriptionInList(_clientId);
                }
            }
            else
            {
                txtClient.Text = string.Empty;
            }

            if (blnInitialise == false)
            {
                FrameworkEventArgs e = new FrameworkEventArgs();
                e.PropertyBag.Add("ClientName", txtClient.Text);
                CSSFormEventHandler.Instance.FrameWorkEvent("frmJobWizard", "UpdateTitle", e);
            }
        }

        private bool RetrieveTemplateData()
        {
            try
            {
                // get data
                TemplateData = WebServices.Core.WzdRetrieveAssign(LocalSettings.ConnectionStringKey);

                if (LocalSettings.IsAOMode)
                {
                    if (TemplateData.Tables["ASSIGNMENT_TEMPLATE_GROUP"].Rows.Count != 0)
                    {
                        cmdTemplateGroup.DataSource = TemplateData.Tables["ASSIGNMENT_TEMPLATE_GROUP_TYPES"];
                        cmdTemplateGroup.DisplayMember = "Name";
                        cmdTemplateGroup.ValueMember = "AID";
                        cmdTemplateGroup.SelectedValue = 0;
                    }
                }
                else
                {
                    if (TemplateData.Tables["ASSIGNMENT_TEMPLATE_GROUP"].Rows.Count == 0)
                    {
                        throw new Exception(LocalSettings.VPMRSErrors.GetString("frmAddAssignmentTemplate.NoTemplateGroups.Text"));
                    }

                    cmdTemplateGroup.DataSource = TemplateData.Tables["ASSIGNMENT_TEMPLATE_GROUP_TYPES"];
                    cmdTemplateGroup.DisplayMember = "Name";
                    cmdTemplateGroup.ValueMember = "AID";
                    cmdTemplateGroup.SelectedValue = 0;

                    if (TemplateData.Tables["ASSIGNMENT_TEMPLATES"].Rows.Count == 0)
                    {
                        throw new Exception(LocalSettings.VPMRSErrors.GetString("frmAddAssignmentTemplate.NoTemplates.Text"));
                    }
                }

                return true;
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message, LocalSettings.VPMRSErrors.GetString("frmAddAssignmentTemplate.RetrieveDataFailed.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
        }
        private void PopulateForm()
        {
            const int YearMargin = 4;
            int i;
            int iLastValidYear;
            int iMaxDisplayYear;

            RetrieveCurrentAssignments();
            SetupClientValues();

            if (eJobSchedMode != modEnums.JobScheduleMode.NoJob)
            {
                iLastValidYear = Conversions.ToInteger("" + DateAndTime.Now.Year);
                iLastValidYear -= 1;

                if (LocalSettings.IsAOMode)
                {
                    iMaxDisplayYear = iLastValidYear + YearMargin;
                }
                else
                {
                    iMaxDisplayYear = iLastValidYear + YearMargin;
                }

                for (i = iLastValidYear; i <= iMaxDisplayYear; i++)
                {
                    cboJobName.Items.Add("" + (i));
                }

                if (LocalSettings.IsAOMode)
                {
                    cboJobName.ComboStyle = Janus.Windows.EditControls.ComboStyle.Combo;
                }
                else
                {
                    cboJobName.Items.Add("None");
                    cboJobName.ComboStyle = Janus.Windows.EditControls.ComboStyle.Combo;
                }

                cboJobName.SelectedValue = Strings.Format(iLastValidYear + 1, "");
                m_originalJobNameIndex = cboJobName.SelectedIndex;
            }
            cboJobName.Enabled = m_useJobs;
        }

        private void LoadTemplateGroup()
        {
            string strFilter = string.Empty;
            DataView dvTemplate;
            if (_clientId > 0)
                dvTemplate = new DataView(TemplateData.Tables["Assignment_Templates"]);
            else
                dvTemplate = new DataView(TemplateData.Tables["Assignment_Templates"].Clone());

            if (cmdTemplateGroup.Items.Count > 0 && Conversions.ToInteger(cmdTemplateGroup.SelectedValue) != 0)
            {
                strFilter = "AID = '" + Conversions.ToString(cmdTemplateGroup.SelectedValue) + "'";
            }
            else
            {
                strFilter = "AID = '-1'";
            }

            if (LocalSettings.IsAOMode && !_isInternal)
            {
                strFilter += " AND External = 1";
            }
            dvTemplate.RowFilter = strFilter;
            grdTemplate.SetDataBinding(dvTemplate, "");
        }

        private void SetupAssignTemps()
        {
            LoadTemplateGroup();
            cmdTemplateGroup.Enabled = true;
            grdTemplate.AllowAddNew = InheritableBoolean.False;
            grdTemplate.AllowDelete = InheritableBoolean.False;
            grdTemplate.RootTable.Columns["selected"].Visible = true;
            grdTemplate.RootTable.Columns["NameAs"].Selectable = true;
            grdTemplate.RootTable.Columns["NameAs"].EditType = Janus.Windows.GridEX.EditType.TextBox;
            grdTemplate.RootTable.Columns["CodeAs"].Selectable = true;
            grdTemplate.RootTable.Columns["CodeAs"].EditType = Janus.Windows.GridEX.EditType.TextBox;
            grdTemplate.RootTable.Columns["AssignmentTypeId"].Selectable = false;
            grdTemplate.RootTable.Columns["AssignmentTypeId"].EditType = Janus.Windows.GridEX.EditType.NoEdit;
        }
        #endregion DataRetrieval/UI_Population

        #region Validation

        public bool IsValid()
        {

            if (txtClient.SelectedId <= 0)
            {
                AppServices.MessageService.ShowError(LocalSettings.VPMRSErrors.GetString("Errors.frmJobClientAssign.MissingClientName.Message"), LocalSettings.VPMRSErrors.GetString("Errors.frmJobClientAssign.MissingClientName.Caption"));
                return false;
            }

            if (eJobSchedMode != modEnums.JobScheduleMode.NoJob && cboJobName.Text.Trim().Length == 0)
            {
                AppServices.MessageService.ShowError(LocalSettings.VPMRSErrors.GetString("frmJobClientAssign.MissingJob.Message"), LocalSettings.VPMRSErrors.GetString("frmJobClientAssign.MissingJob.Caption"));
                return false;
            }

            if (rdoAssignTemplate.Checked)
            {
                if (grdTemplate.GetCheckedRows().Length == 0)
                {
                    AppServices.MessageService.ShowError(LocalSettings.VPMRSErrors.GetString("frmJobClientAssign.SelectTemplate.Message"), LocalSettings.VPMRSErrors.GetString("frmJobClientAssign.SelectTemplate.Caption"));
                    return false;
                }
            }
            else
            {
                if (m_newAssignmentControl != null && !m_newAssignmentControl.IsValid())
                {
                    return false;
                }
            }
            return true;
        }
        #endregion Validation

        #region Save

        public void Save()
        {
            UIHelperClass.SaveGridLayout("MyJobClientAssignmentGrid", grdTemplate);
        }

        public void WriteJobXml(XmlTextWriter xw)
        {
            if (rdoAssignment.Checked && m_newAssignmentControl != null)
            {
                m_newAssignmentControl.WriteJobXml(xw, cboJobName.Text);
            }
        }

        public void WriteAssignXml(XmlTextWriter xw)
        {
            try
            {
                int i;
                GridEXRow grdRow;
                DataRow dr;
                xw.WriteStartElement("ClientDetails");
                xw.WriteStartElement("Client");
                xw.WriteAttributeString("ClientId", txtClient.SelectedId.ToString());
                xw.WriteEndElement();

                //--assignments--'
                if (rdoAssignment.Checked)
                {
                    if (m_newAssignmentControl != null)
                    {
                        xw.WriteRaw(m_newAssignmentControl.AssignmentXml);
                    }
                }
                else
                {
                    xw.WriteStartElement("Assign");
                    GridEXRow[] chkRows = grdTemplate.GetCheckedRows();
                    for (i = 0; i < chkRows.Length; i++)
                    {
                        grdRow = chkRows[i];
                        dr = ((System.Data.DataRowView)grdRow.DataRow).Row;
                        xw.WriteStartElement("Table");
                        xw.WriteAttributeString("AssignTemplateId", UIHelperClass.NZ(RuntimeHelpers.GetObjectValue(dr["AssignTemplateId"]), "").ToString());
                        xw.WriteAttributeString("AssignName", UIHelperClass.NZ(RuntimeHelpers.GetObjectValue(dr["NameAs"]), "").ToString());
                        xw.WriteAttributeString("AssignCode", UIHelperClass.NZ(RuntimeHelpers.GetObjectValue(dr["CodeAs"]), "").ToString());
                        xw.WriteAttributeString("AssignmentType", UIHelperClass.NZ(RuntimeHelpers.GetObjectValue(dr["AssignmentTypeId"]), "").ToString());
                        xw.WriteEndElement();
                    }
                    xw.WriteEndElement();
                }
                xw.WriteEndElement();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #region ICSSAlternativeHelpName Members

        public string HelpName()
        {
            string strHelpName = "";

            if (LocalSettings.IsAOMode)
            {
                strHelpName = ".AOMode";
            }
            strHelpName = this.GetType().FullName + strHelpName;
            return strHelpName;
        }

        #endregion

        #endregion Save

        #region Form_EventHandlers/Methods

        private void rdoAssignment_CheckedChanged(object sender, EventArgs e)
        {
            if (blnInitialise == false)
            {
                CSSFormEventHandler.Instance.FrameWorkEvent("frmJobWizard", "RemoveAllJobTabs", null);
                CurrentlySelectedTemplates.Clear();

                if (rdoAssignment.Checked)
                {
                    cmdTemplateGroup.Enabled = false;
                    ShowNewAssignmentUserControl();
                }
                else
                {
                    SetupAssignTemps();
                    ShowAssignmentTemplateGrid();
                }
            }
        }



        private void cboJobName_SelectedValueChanged(object sender, EventArgs e)
        {
            if (blnInitialise == false)
            {
                if (cboJobName.Text.Length > 0 && cboJobName.Text.Length <= 50)
                {
                    if (cboJobName.SelectedIndex == -1)
                    {
                        cboJobName.Items.Add(cboJobName.Text);
                        cboJobName.SelectedIndex = cboJobName.Items.Count - 1;
                    }
                    else if (cboJobName.SelectedText.Equals("None"))
                    {
                        DoActionsForJobNameChange();
                        if (m_newAssignmentControl != null)
                        {
                            m_newAssignmentControl.ShowJobControls(false);
                        }
                    }
                    else
                    {
                        DoActionsForJobNameChange();
                        if (m_newAssignmentControl != null)
                        {
                            m_newAssignmentControl.ShowJobControls(true);
                        }
                    }

                    m_originalJobNameIndex = cboJobName.SelectedIndex;
                }
            }
        }

        private void DoActionsForJobNameChange()
        {
            if (grdTemplate.GetCheckedRows().Length > 0)
            {
                if (MessageBox.Show(LocalSettings.VPMRSForms.GetString("frmJobClientAssign.ChangeJobName.Message"), LocalSettings.VPMRSForms.GetString("frmJobClientAssign.ChangeJobName.Caption"), MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    foreach (GridEXRow grdRow in grdTemplate.GetCheckedRows())
                    {
                        grdRow.IsChecked = false;
                    }
                    CSSFormEventHandler.Instance.FrameWorkEvent("frmJobWizard", "RemoveAllJobTabs", null);
                }
                else
                {
                    cboJobName.SelectedValueChanged -= new EventHandler(cboJobName_SelectedValueChanged);
                    cboJobName.SelectedIndex = m_originalJobNameIndex;
                    cboJobName.SelectedValueChanged += new EventHandler(cboJobName_SelectedValueChanged);
                }
            }
        }

        private void ConfigureClientTextBox()
        {
            MYOB.CSS.NameBoxHelper.Configure(LocalSettings.ConnectionStringKey
                , ContactClientSupplierSearch.AutoCompleteListTypes.ClientsOnly
                , txtClient
                , LocalSettings.ImageList.Images[138]
                , TextBoxMode.IdText
                , true
                , ""
                , false
                , false);

            if (_clientId > 0)
                txtClient.Enabled = false;
        }
        #endregion Form_EventHandlers/Methods

        #region GridEX_EventHandlers

        private void grdTemplate_AddingRecord(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (UIHelperClass.NZ(RuntimeHelpers.GetObjectValue(grdTemplate.GetValue("NameAs")), "").ToString().Trim().Length == 0)
            {
                // missing assignment name
                MessageBox.Show(LocalSettings.VPMRSErrors.GetString("frmAddAssignment.NullAssignmentName.MessageText"), LocalSettings.VPMRSErrors.GetString("frmAddAssignment.NullAssignmentName.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                e.Cancel = true;
            }
            else if (UIHelperClass.NZ(RuntimeHelpers.GetObjectValue(grdTemplate.GetValue("CodeAs")), "").ToString().Trim().Length == 0)
            {
                // missing assignment code
                MessageBox.Show(LocalSettings.VPMRSErrors.GetString("frmAddAssignment.NullAssignmentCode.MessageText"), LocalSettings.VPMRSErrors.GetString("frmAddAssignment.NullAssignmentCode.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                e.Cancel = true;
            }
            else if (UIHelperClass.NZ(RuntimeHelpers.GetObjectValue(grdTemplate.GetValue("AssignmentTypeId")), "").ToString().Trim().Length == 0)
            {
                // missing assignment type
                MessageBox.Show(LocalSettings.VPMRSErrors.GetString("frmJobClientAssign.CategoryMissing.Message"), LocalSettings.VPMRSErrors.GetString("frmJobClientAssign.CategoryMissing.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                e.Cancel = true;
            }

            else if (AssCodeHashTable.Contains(grdTemplate.GetValue("CodeAs").ToString()))
            {
                // duplicate code    
                MessageBox.Show(LocalSettings.VPMRSErrors.GetString("frmAddAssignment.AssignmentCodeExists.MessageText"), LocalSettings.VPMRSErrors.GetString("frmAddAssignment.AssignmentCodeExists.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                e.Cancel = true;
            }
        }

        private void grdTemplate_CellUpdated(object sender, ColumnActionEventArgs e)
        {
            if (grdTemplate.GetRow() != null)
            {
                if (grdTemplate.GetRow().RowType != RowType.NewRecord)
                {
                    FrameworkEventArgs oArg = new FrameworkEventArgs();
                    switch (e.Column.Key)
                    {
                        case "NameAs":
                        case "CodeAs":
                            oArg.PropertyBag.Add("AssignName", grdTemplate.GetValue("NameAs").ToString());
                            oArg.PropertyBag.Add("AssignCode", grdTemplate.GetValue("CodeAs").ToString());
                            oArg.PropertyBag.Add("AssignTemplateId", grdTemplate.GetValue("AssignTemplateId").ToString());
                            CSSFormEventHandler.Instance.FrameWorkEvent("frmJobWizard", "UpdateTabTitle", oArg);
                            break;
                    }

                    if (string.Compare(e.Column.Key, "CodeAs") == 0)
                    {
                        if (strOrigCode.Length > 0)
                        {
                            AssCodeHashTable.Remove(strOrigCode);
                        }
                        AssCodeHashTable.Add(grdTemplate.GetValue("CodeAs").ToString(), "");

                        if (rdoAssignTemplate.Checked && grdTemplate.GetRow().IsChecked)
                        {
                            grdTemplate.GetRow().IsChecked = false;
                            FrameworkEventArgs oArgs = new FrameworkEventArgs();
                            oArgs.PropertyBag.Add("AssignName", grdTemplate.GetValue("NameAs").ToString());
                            oArgs.PropertyBag.Add("AssignCode", grdTemplate.GetValue("CodeAs").ToString());
                            oArgs.PropertyBag.Add("AssignTemplateId", grdTemplate.GetValue("AssignTemplateId").ToString());
                            CSSFormEventHandler.Instance.FrameWorkEvent("frmJobWizard", "RemoveJobTab", oArgs);
                        }
                    }

                }
            }
        }


        private void grdTemplate_CellValueChanged(object sender, ColumnActionEventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            FrameworkEventArgs oArgs;

            if (eJobSchedMode != modEnums.JobScheduleMode.NoJob && string.Compare(e.Column.Key, "selected") == 0)
            {
                if (Conversions.ToBoolean(grdTemplate.GetValue(e.Column)))
                {
                    if (cboJobName.SelectedText.Equals("None"))
                    {
                        if (!CurrentlySelectedTemplates.Contains(grdTemplate.GetValue("AssignTemplateId").ToString()))
                        {
                            CurrentlySelectedTemplates.Add(grdTemplate.GetValue("AssignTemplateId").ToString(), "");
                        }
                    }
                    else
                    {
                        DataSet dsJobNames = WebServices.Assignment.RetrieveJobNames(LocalSettings.ConnectionStringKey, _clientId, Conversions.ToString(grdTemplate.GetValue("CodeAs")));
                        Hashtable htJobName;
                        htJobName = new Hashtable();
                        int i = 0;
                        while (i < dsJobNames.Tables[0].Rows.Count)
                        {
                            try
                            {
                                htJobName.Add(RuntimeHelpers.GetObjectValue(dsJobNames.Tables[0].Rows[i]["Description"]), "");
                                i = i + 1;
                            }
                            catch (ArgumentException)
                            {
                                i = i + 1;
                            }
                            catch (Exception exc)
                            {
                                MessageBox.Show(exc.Message);
                            }
                        }

                        if (htJobName.Contains(cboJobName.Text))
                        {
                            MessageBox.Show(LocalSettings.VPMRSErrors.GetString("frmJobDetails.DuplicateJobName.ErrorMessage"), LocalSettings.VPMRSErrors.GetString("frmJobDetails.DuplicateJobName.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            grdTemplate.SetValue(e.Column, false);
                            if (cboJobName.CanFocus)
                            {
                                cboJobName.Focus();
                            }
                        }
                        else if (Security.SecForm("#Client #Add Job"))
                        {
                            oArgs = new FrameworkEventArgs();
                            oArgs.PropertyBag.Add("ClientName", txtClient.Text);
                            oArgs.PropertyBag.Add("AssignName", grdTemplate.GetValue("NameAs").ToString());
                            oArgs.PropertyBag.Add("AssignCode", grdTemplate.GetValue("CodeAs").ToString());
                            oArgs.PropertyBag.Add("AssignTemplateId", grdTemplate.GetValue("AssignTemplateId").ToString());
                            oArgs.PropertyBag.Add("JobNames", dsJobNames);
                            CSSFormEventHandler.Instance.FrameWorkEvent("frmJobWizard", "AddJobTab", oArgs);
                            if (!CurrentlySelectedTemplates.Contains(grdTemplate.GetValue("AssignTemplateId").ToString()))
                            {
                                CurrentlySelectedTemplates.Add(grdTemplate.GetValue("AssignTemplateId").ToString(), "");
                            }
                        }
                        else
                        {
                            MessageBox.Show(LocalSettings.VPMRSErrors.GetString("#Client #Add Job"), LocalSettings.VPMRSErrors.GetString("Security.PermissionDenied.Message"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                }
                else
                {
                    oArgs = new FrameworkEventArgs();
                    oArgs.PropertyBag.Add("AssignName", grdTemplate.GetValue("NameAs").ToString());
                    oArgs.PropertyBag.Add("AssignCode", grdTemplate.GetValue("CodeAs").ToString());
                    oArgs.PropertyBag.Add("AssignTemplateId", grdTemplate.GetValue("AssignTemplateId").ToString());
                    CSSFormEventHandler.Instance.FrameWorkEvent("frmJobWizard", "RemoveJobTab", oArgs);
                    if (CurrentlySelectedTemplates.Contains(grdTemplate.GetValue("AssignTemplateId").ToString()))
                    {
                        CurrentlySelectedTemplates.Remove(grdTemplate.GetValue("AssignTemplateId").ToString());
                    }
                }
            }
            Cursor = Cursors.Default;
        }

        private void grdTemplate_Leave(object sender, EventArgs e)
        {
            if (grdTemplate.GetRow() != null)
            {
                if (grdTemplate.GetValue("NameAs") == null || grdTemplate.GetValue("NameAs") == System.DBNull.Value)
                {
                    grdTemplate.CancelCurrentEdit();
                }
                else if (grdTemplate.GetValue("CodeAs") == null || grdTemplate.GetValue("CodeAs") == System.DBNull.Value)
                {
                    grdTemplate.CancelCurrentEdit();
                }
                else if (grdTemplate.GetValue("AssignmentTypeId") == null || grdTemplate.GetValue("AssignmentTypeId") == System.DBNull.Value)
                {
                    grdTemplate.CancelCurrentEdit();
                }
                else
                {
                    grdTemplate.UpdateData();
                }
            }

        }

        private void grdTemplate_LoadingRow(object sender, RowLoadEventArgs e)
        {
            if (e.Row.DataRow != null)
            {
                if (CurrentlySelectedTemplates.Count > 0)
                {
                    if (CurrentlySelectedTemplates.Contains(e.Row.Cells["AssignTemplateId"].Value.ToString()))
                    {
                        e.Row.IsChecked = true;
                    }
                }
            }
        }

        private void grdTemplate_RecordAdded(object sender, EventArgs e)
        {
            AssCodeHashTable.Add(grdTemplate.GetValue("CodeAs").ToString(), "");
        }

        private void grdTemplate_RecordsDeleted(object sender, EventArgs e)
        {
            AssCodeHashTable.Remove(grdTemplate.GetValue("CodeAs").ToString());
        }

        private void grdTemplate_UpdatingCell(object sender, UpdatingCellEventArgs e)
        {
            switch (e.Column.Key)
            {
                case "NameAs":
                    //verify a name was entered
                    if (e.Value.ToString().Trim().Length == 0)
                    {
                        //missing assignment name
                        MessageBox.Show(LocalSettings.VPMRSErrors.GetString("frmAddAssignment.NullAssignmentName.MessageText"), LocalSettings.VPMRSErrors.GetString("frmAddAssignment.NullAssignmentName.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        e.Cancel = true;
                    }
                    break;

                case "CodeAs":
                    //since we are removing the hash entry, save the original (empty when the template had no code)
                    strOrigCode = UIHelperClass.NZ(RuntimeHelpers.GetObjectValue(e.InitialValue), "").ToString();

                    //verify Code was entered and not a duplicate in client
                    if (e.Value.ToString().Trim().Length == 0)
                    {
                        //missing assignment code
                        MessageBox.Show(LocalSettings.VPMRSErrors.GetString("frmAddAssignment.NullAssignmentCode.MessageText"), LocalSettings.VPMRSErrors.GetString("frmAddAssignment.NullAssignmentCode.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        e.Cancel = true;
                    }
                    else if (AssCodeHashTable.Contains(e.Value.ToString()))
                    {
                        //duplicate code    
                        MessageBox.Show(LocalSettings.VPMRSErrors.GetString("frmAddAssignment.AssignmentCodeExists.MessageText"), LocalSettings.VPMRSErrors.GetString("frmAddAssignment.AssignmentCodeExists.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        e.Cancel = true;
                    }
                    break;

                case "AssignmentTypeId":
                    //verify assignment type was entered
                    if (e.Value.ToString().Trim().Length == 0)
                    {
                        //missing assignment type
                        MessageBox.Show(LocalSettings.VPMRSErrors.GetString("frmJobClientAssign.CategoryMissing.Message"), LocalSettings.VPMRSErrors.GetString("frmJobClientAssign.CategoryMissing.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        e.Cancel = true;
                    }
                    break;

            }
        }

        #endregion GridEX_EventHandlers

        #region UI_EventHandlers

        private void txtClient_IdChangedEvent(object sender, EventArgs e)
        {
            txtClient_IdChanged();
        }

        private void txtClient_IdChanged()
        {
            if (txtClient.SelectedId > 0)
            {
                _clientId = txtClient.SelectedId;

                CSSFormEventHandler.Instance.FrameWorkEvent("frmJobWizard", "RemoveAllJobTabs", null);
                CurrentlySelectedTemplates.Clear();

                FrameworkEventArgs oArgs = new FrameworkEventArgs();
                oArgs.PropertyBag.Add("UpdatedClient", _clientId);
                CSSFormEventHandler.Instance.FrameWorkEvent("frmJobWizard", "UpdateClientId", oArgs);

                RetrieveCurrentAssignments();
                SetupClientValues();
                strCurrentAssign = DefineCurrentAssign();

                RetrieveTemplateData();
                if (rdoAssignTemplate.Checked)
                {
                    LoadTemplateGroup();
                }
                else
                {
                    if (m_newAssignmentControl != null)
                    {
                        m_newAssignmentControl.SetupClientDeails(_clientId);
                    }
                }
            }
        }

        private string DefineCurrentAssign()
        {
            DataSet dsAssignment;
            StringWriter sw = new StringWriter();
            XmlTextWriter xw = new XmlTextWriter(sw);

            dsAssignment = WebServices.Client.RetrieveAssignmentsForClient(LocalSettings.ConnectionStringKey, _clientId);

            xw.WriteStartElement("AssignmentIds");

            DataRow drRow;
            if (dsAssignment.Tables.Count > 0)
            {
                foreach (DataRow tempLoopVar_drRow in dsAssignment.Tables[0].Rows)
                {
                    drRow = tempLoopVar_drRow;
                    xw.WriteStartElement("Table");
                    xw.WriteAttributeString("AssignId", Conversions.ToString(drRow["ID"]));
                    xw.WriteEndElement();
                }
            }
            xw.WriteEndElement();
            xw.Flush();
            return sw.ToString();
        }

        private void cmdTemplateGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (blnInitialise == false)
            {
                LoadTemplateGroup();
            }

        }

        private void txtClient_ReturnKeyClicked(object sender, EventArgs e)
        {
            int clientId = txtClient.SelectedId;
            if (clientId < 0)
            {
                MYOB.CSSInterface.EntityType entityType = EntityType.Client;
                MYOB.CSSInterface.CSSFindResult[] clients = CssContext.Instance.Find(entityType, true, (DataTable)null, txtClient.Text);
                if (clients.Length > 0)
                {
                    txtClient.SelectedId = clients[0].Id;
                }
            }
        }
        #endregion  UI_EventHandlers

        #region Panel_Methods

        private void ShowAssignmentTemplateGrid()
        {
            foreach (Control ctl in AssignmentPanel.Controls)
            {
                if (ctl is GridEX)
                {
                    ShowPanelControl(ctl);
                    break;
                }
            }
        }

        private void ShowNewAssignmentUserControl()
        {
            foreach (Control ctl in AssignmentPanel.Controls)
            {
                if (ctl is NewAssignment)
                {
                    ShowPanelControl(ctl);
                    return;
                }
            }

            m_newAssignmentControl = new NewAssignment(_clientId);
            if (cboJobName.Visible == false || cboJobName.SelectedText.Equals("None"))
            {
                m_newAssignmentControl.ShowJobControls(false);
            }

            AddPanelControl(m_newAssignmentControl);
        }

        private void AddPanelControl(Control control)
        {
            AssignmentPanel.Controls.Add(control);
            ShowPanelControl(control);
        }

        private void ShowPanelControl(Control control)
        {
            control.Dock = DockStyle.Fill;
            control.Visible = true;
            control.BringToFront();
        }

        #endregion Panel_Methods

        #region Keyboard handling

        private void frmJobClientAssign_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F9 && txtClient.Enabled == true)
                txtClient.PerformButtonClick();
        }
        #endregion  Keyboard handling

        #region cboJobName EventHandler
        private void cboJobName_TextChanged(object sender, EventArgs e)
        {
            if (Strings.Len(cboJobName.Text) > 50)
            {
                AppServices.MessageService.ShowError(LocalSettings.VPMRSErrors.GetString("frmJobClientAssign.JobDescriptionLength.Message"), LocalSettings.VPMRSErrors.GetString("GenericError"));
                cboJobName.Text = Strings.Mid(cboJobName.Text, 1, 50);
                cboJobName.SelectedIndex = m_originalJobNameIndex;
            }
        }
        #endregion
    }
}
