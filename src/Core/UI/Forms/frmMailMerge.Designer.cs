namespace Renladex.VPM.Client.ClientFrameWork
{

    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Janus.Windows.GridEX;
    using Janus.Windows.GridEX.EditControls;
    using VPM.BusinessLogic;
    using MYOB.CSSInterface;
    using MYOB.AF.Dataobjects;
    using MYOB.AF.UI;
    using MYOB.AF.BusinessLogic;
    using MYOB.AF.Presenters;
    using MYOB.AF.Licensing;
    using MYOB.AF.Core.BusinessLogic;
    using MYOB.AF.Core.UI;
    using MYOB.AF.Core.CommonControls;
    using MYOB.AF.Core.Telemetry;
    using MYOB.AF.Core.UXControls;

    using MYOB.AF.Core.UI.UserControls;

    public partial class frmMailMerge : System.Windows.Forms.Form, MYOB.CSSInterface.ICSSDisplayModalForm
    {
        #region Designer generated code

        //Required by the Windows Form Designer

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMailMerge));
            this.panOne = new System.Windows.Forms.Panel();
            this.btnNewTemplate = new MYOB.AF.Core.CommonControls.MYOBButton();
            this.grdTemplate = new Janus.Windows.GridEX.GridEX();
            this.panFour = new System.Windows.Forms.Panel();
            this.Label2 = new System.Windows.Forms.Label();
            this.Label1 = new System.Windows.Forms.Label();
            this.btnAddressDown = new System.Windows.Forms.Button();
            this.imgArrows = new System.Windows.Forms.ImageList(this.components);
            this.btnAddressUp = new System.Windows.Forms.Button();
            this.btnAddressLeft = new System.Windows.Forms.Button();
            this.btnAddressRight = new System.Windows.Forms.Button();
            this.lstAddress2 = new List.ListBoxDragNDrop();
            this.lstAddress = new List.ListBoxDragNDrop();
            this.Button1 = new System.Windows.Forms.Button();
            this.Button2 = new System.Windows.Forms.Button();
            this.panFive = new System.Windows.Forms.Panel();
            this.Label4 = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this.btnRelDown = new System.Windows.Forms.Button();
            this.btnRelUp = new System.Windows.Forms.Button();
            this.btnRelLeft = new System.Windows.Forms.Button();
            this.btnRelRight = new System.Windows.Forms.Button();
            this.lstRel2 = new List.ListBoxDragNDrop();
            this.lstRel = new List.ListBoxDragNDrop();
            this.panSix = new System.Windows.Forms.Panel();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.rdoMultiDoc = new System.Windows.Forms.RadioButton();
            this.rdoSingleDoc = new System.Windows.Forms.RadioButton();
            this.GroupBox2 = new System.Windows.Forms.GroupBox();
            this.txtHistoryDesc = new System.Windows.Forms.TextBox();
            this.chkHistory = new System.Windows.Forms.CheckBox();
            this.lblHistoryDesc = new System.Windows.Forms.Label();
            this.ctrlWizard = new Crownwood.DotNetMagic.Controls.WizardControl();
            this.WizardPage0 = new Crownwood.DotNetMagic.Controls.WizardPage();
            this.WizardPage1 = new Crownwood.DotNetMagic.Controls.WizardPage();
            this.WizardPage4 = new Crownwood.DotNetMagic.Controls.WizardPage();
            this.WizardPage5 = new Crownwood.DotNetMagic.Controls.WizardPage();
            this.WizardPage6 = new Crownwood.DotNetMagic.Controls.WizardPage();
            this.WizardPage2 = new Crownwood.DotNetMagic.Controls.WizardPage();
            this.WizardPage3 = new Crownwood.DotNetMagic.Controls.WizardPage();
            this.ttMerge = new System.Windows.Forms.ToolTip(this.components);
            this.pnlZero = new System.Windows.Forms.Panel();
            this.uxSendEmailsToCombo = new MYOB.AF.Core.CommonControls.MYOBComboBox();
            this.lblSendEmailsTo = new System.Windows.Forms.Label();
            this.optEmail = new System.Windows.Forms.RadioButton();
            this.optWord = new System.Windows.Forms.RadioButton();
            this.lblEmailOptionsMessage = new System.Windows.Forms.Label();
            this.pnlThree = new System.Windows.Forms.Panel();
            this.selectEmailAccountControl = new MYOB.AF.Core.UI.UserControls.SelectEmailAccountControl();
            this.txtEmailSubject = new System.Windows.Forms.TextBox();
            this.txtFilePath = new MYOB.AF.Core.CommonControls.MYOBEditBox();
            this.chkAttachFile = new System.Windows.Forms.CheckBox();
            this.chkAttachWordDocument = new System.Windows.Forms.CheckBox();
            this.lblEmailSubject = new System.Windows.Forms.Label();
            this.pnlTwo = new System.Windows.Forms.Panel();
            this.btnNewEmailTemplate = new MYOB.AF.Core.CommonControls.MYOBButton();
            this.grdEmailTemplate = new Janus.Windows.GridEX.GridEX();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.GroupBoxEmail = new System.Windows.Forms.GroupBox();
            this.panOne.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTemplate)).BeginInit();
            this.panFour.SuspendLayout();
            this.panFive.SuspendLayout();
            this.panSix.SuspendLayout();
            this.GroupBox1.SuspendLayout();
            this.GroupBox2.SuspendLayout();
            this.pnlZero.SuspendLayout();
            this.pnlThree.SuspendLayout();
            this.pnlTwo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdEmailTemplate)).BeginInit();
            this.GroupBoxEmail.SuspendLayout();
            this.SuspendLayout();
            // 
            // panOne
            // 
            this.panOne.BackColor = System.Drawing.SystemColors.Window;
            this.panOne.Controls.Add(this.btnNewTemplate);
            this.panOne.Controls.Add(this.grdTemplate);
            this.panOne.Location = new System.Drawing.Point(8, 112);
            this.panOne.Name = "panOne";
            this.panOne.Size = new System.Drawing.Size(448, 174);
            this.panOne.TabIndex = 7;
            // 
            // btnNewTemplate
            // 
            this.btnNewTemplate.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnNewTemplate.Image = null;
            this.btnNewTemplate.Location = new System.Drawing.Point(16, 10);
            this.btnNewTemplate.Name = "btnNewTemplate";
            this.btnNewTemplate.Size = new System.Drawing.Size(130, 24);
            this.btnNewTemplate.TabIndex = 8;
            this.btnNewTemplate.Text = "Add New Template";
            this.btnNewTemplate.ToolTip = "";
            // 
            // grdTemplate
            // 
            this.grdTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdTemplate.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.grdTemplate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grdTemplate.Location = new System.Drawing.Point(16, 40);
            this.grdTemplate.Name = "grdTemplate";
            this.grdTemplate.Size = new System.Drawing.Size(416, 126);
            this.grdTemplate.TabIndex = 2;
            // 
            // panFour
            // 
            this.panFour.BackColor = System.Drawing.SystemColors.Window;
            this.panFour.Controls.Add(this.Label2);
            this.panFour.Controls.Add(this.Label1);
            this.panFour.Controls.Add(this.btnAddressDown);
            this.panFour.Controls.Add(this.btnAddressUp);
            this.panFour.Controls.Add(this.btnAddressLeft);
            this.panFour.Controls.Add(this.btnAddressRight);
            this.panFour.Controls.Add(this.lstAddress2);
            this.panFour.Controls.Add(this.lstAddress);
            this.panFour.Controls.Add(this.Button1);
            this.panFour.Controls.Add(this.Button2);
            this.panFour.Location = new System.Drawing.Point(8, 304);
            this.panFour.Name = "panFour";
            this.panFour.Size = new System.Drawing.Size(448, 184);
            this.panFour.TabIndex = 8;
            // 
            // Label2
            // 
            this.Label2.Location = new System.Drawing.Point(16, 8);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(120, 16);
            this.Label2.TabIndex = 7;
            this.Label2.Text = "Available";
            // 
            // Label1
            // 
            this.Label1.Location = new System.Drawing.Point(208, 8);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(120, 16);
            this.Label1.TabIndex = 6;
            this.Label1.Text = "Selected";
            // 
            // btnAddressDown
            // 
            this.btnAddressDown.BackColor = System.Drawing.SystemColors.Control;
            this.btnAddressDown.ImageIndex = 0;
            this.btnAddressDown.ImageList = this.imgArrows;
            this.btnAddressDown.Location = new System.Drawing.Point(368, 104);
            this.btnAddressDown.Name = "btnAddressDown";
            this.btnAddressDown.Size = new System.Drawing.Size(24, 24);
            this.btnAddressDown.TabIndex = 5;
            this.btnAddressDown.UseVisualStyleBackColor = false;
            // 
            // imgArrows
            // 
            this.imgArrows.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgArrows.ImageStream")));
            this.imgArrows.TransparentColor = System.Drawing.Color.Transparent;
            this.imgArrows.Images.SetKeyName(0, "");
            this.imgArrows.Images.SetKeyName(1, "");
            this.imgArrows.Images.SetKeyName(2, "");
            this.imgArrows.Images.SetKeyName(3, "");
            // 
            // btnAddressUp
            // 
            this.btnAddressUp.BackColor = System.Drawing.SystemColors.Control;
            this.btnAddressUp.ImageIndex = 3;
            this.btnAddressUp.ImageList = this.imgArrows;
            this.btnAddressUp.Location = new System.Drawing.Point(368, 72);
            this.btnAddressUp.Name = "btnAddressUp";
            this.btnAddressUp.Size = new System.Drawing.Size(24, 24);
            this.btnAddressUp.TabIndex = 4;
            this.btnAddressUp.UseVisualStyleBackColor = false;
            // 
            // btnAddressLeft
            // 
            this.btnAddressLeft.BackColor = System.Drawing.SystemColors.Control;
            this.btnAddressLeft.ImageIndex = 1;
            this.btnAddressLeft.ImageList = this.imgArrows;
            this.btnAddressLeft.Location = new System.Drawing.Point(168, 104);
            this.btnAddressLeft.Name = "btnAddressLeft";
            this.btnAddressLeft.Size = new System.Drawing.Size(24, 24);
            this.btnAddressLeft.TabIndex = 3;
            this.btnAddressLeft.UseVisualStyleBackColor = false;
            // 
            // btnAddressRight
            // 
            this.btnAddressRight.BackColor = System.Drawing.SystemColors.Control;
            this.btnAddressRight.ImageIndex = 2;
            this.btnAddressRight.ImageList = this.imgArrows;
            this.btnAddressRight.Location = new System.Drawing.Point(168, 72);
            this.btnAddressRight.Name = "btnAddressRight";
            this.btnAddressRight.Size = new System.Drawing.Size(24, 24);
            this.btnAddressRight.TabIndex = 2;
            this.btnAddressRight.UseVisualStyleBackColor = false;
            // 
            // lstAddress2
            // 
            this.lstAddress2.AllowDrop = true;
            this.lstAddress2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstAddress2.Location = new System.Drawing.Point(208, 24);
            this.lstAddress2.Name = "lstAddress2";
            this.lstAddress2.Size = new System.Drawing.Size(144, 158);
            this.lstAddress2.TabIndex = 1;
            // 
            // lstAddress
            // 
            this.lstAddress.AllowDrop = true;
            this.lstAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstAddress.Location = new System.Drawing.Point(8, 24);
            this.lstAddress.Name = "lstAddress";
            this.lstAddress.Size = new System.Drawing.Size(144, 158);
            this.lstAddress.TabIndex = 0;
            // 
            // Button1
            // 
            this.Button1.BackColor = System.Drawing.SystemColors.Control;
            this.Button1.Font = new System.Drawing.Font("Wingdings 3", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.Button1.Location = new System.Drawing.Point(48, 104);
            this.Button1.Name = "Button1";
            this.Button1.Size = new System.Drawing.Size(40, 24);
            this.Button1.TabIndex = 3;
            this.Button1.Text = "¡";
            this.Button1.UseVisualStyleBackColor = false;
            // 
            // Button2
            // 
            this.Button2.BackColor = System.Drawing.SystemColors.Control;
            this.Button2.Font = new System.Drawing.Font("Wingdings 3", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.Button2.Location = new System.Drawing.Point(48, 72);
            this.Button2.Name = "Button2";
            this.Button2.Size = new System.Drawing.Size(40, 24);
            this.Button2.TabIndex = 2;
            this.Button2.Text = "¢";
            this.Button2.UseVisualStyleBackColor = false;
            // 
            // panFive
            // 
            this.panFive.BackColor = System.Drawing.SystemColors.Window;
            this.panFive.Controls.Add(this.Label4);
            this.panFive.Controls.Add(this.Label3);
            this.panFive.Controls.Add(this.btnRelDown);
            this.panFive.Controls.Add(this.btnRelUp);
            this.panFive.Controls.Add(this.btnRelLeft);
            this.panFive.Controls.Add(this.btnRelRight);
            this.panFive.Controls.Add(this.lstRel2);
            this.panFive.Controls.Add(this.lstRel);
            this.panFive.Location = new System.Drawing.Point(496, 16);
            this.panFive.Name = "panFive";
            this.panFive.Size = new System.Drawing.Size(448, 184);
            this.panFive.TabIndex = 9;
            // 
            // Label4
            // 
            this.Label4.Location = new System.Drawing.Point(16, 8);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(120, 16);
            this.Label4.TabIndex = 11;
            this.Label4.Text = "Available";
            // 
            // Label3
            // 
            this.Label3.Location = new System.Drawing.Point(208, 8);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(120, 16);
            this.Label3.TabIndex = 10;
            this.Label3.Text = "Selected";
            // 
            // btnRelDown
            // 
            this.btnRelDown.BackColor = System.Drawing.SystemColors.Control;
            this.btnRelDown.ImageIndex = 0;
            this.btnRelDown.ImageList = this.imgArrows;
            this.btnRelDown.Location = new System.Drawing.Point(368, 104);
            this.btnRelDown.Name = "btnRelDown";
            this.btnRelDown.Size = new System.Drawing.Size(24, 24);
            this.btnRelDown.TabIndex = 9;
            this.btnRelDown.UseVisualStyleBackColor = false;
            // 
            // btnRelUp
            // 
            this.btnRelUp.BackColor = System.Drawing.SystemColors.Control;
            this.btnRelUp.ImageIndex = 3;
            this.btnRelUp.ImageList = this.imgArrows;
            this.btnRelUp.Location = new System.Drawing.Point(368, 72);
            this.btnRelUp.Name = "btnRelUp";
            this.btnRelUp.Size = new System.Drawing.Size(24, 24);
            this.btnRelUp.TabIndex = 8;
            this.btnRelUp.UseVisualStyleBackColor = false;
            // 
            // btnRelLeft
            // 
            this.btnRelLeft.BackColor = System.Drawing.SystemColors.Control;
            this.btnRelLeft.ImageIndex = 1;
            this.btnRelLeft.ImageList = this.imgArrows;
            this.btnRelLeft.Location = new System.Drawing.Point(168, 104);
            this.btnRelLeft.Name = "btnRelLeft";
            this.btnRelLeft.Size = new System.Drawing.Size(24, 24);
            this.btnRelLeft.TabIndex = 7;
            this.btnRelLeft.UseVisualStyleBackColor = false;
            // 
            // btnRelRight
            // 
            this.btnRelRight.BackColor = System.Drawing.SystemColors.Control;
            this.btnRelRight.ImageIndex = 2;
            this.btnRelRight.ImageList = this.imgArrows;
            this.btnRelRight.Location = new System.Drawing.Point(168, 72);
            this.btnRelRight.Name = "btnRelRight";
            this.btnRelRight.Size = new System.Drawing.Size(24, 24);
            this.btnRelRight.TabIndex = 6;
            this.btnRelRight.UseVisualStyleBackColor = false;
            // 
            // lstRel2
            // 
            this.lstRel2.AllowDrop = true;
            this.lstRel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstRel2.Location = new System.Drawing.Point(208, 24);
            this.lstRel2.Name = "lstRel2";
            this.lstRel2.Size = new System.Drawing.Size(144, 158);
            this.lstRel2.TabIndex = 2;
            // 
            // lstRel
            // 
            this.lstRel.AllowDrop = true;
            this.lstRel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstRel.Location = new System.Drawing.Point(16, 24);
            this.lstRel.Name = "lstRel";
            this.lstRel.Size = new System.Drawing.Size(144, 158);
            this.lstRel.TabIndex = 1;
            // 
            // panSix
            // 
            this.panSix.BackColor = System.Drawing.SystemColors.Window;
            this.panSix.Controls.Add(this.GroupBox1);
            this.panSix.Controls.Add(this.GroupBox2);
            this.panSix.Location = new System.Drawing.Point(504, 232);
            this.panSix.Name = "panSix";
            this.panSix.Size = new System.Drawing.Size(448, 184);
            this.panSix.TabIndex = 10;
            // 
            // GroupBox1
            // 
            this.GroupBox1.Controls.Add(this.rdoMultiDoc);
            this.GroupBox1.Controls.Add(this.rdoSingleDoc);
            this.GroupBox1.Location = new System.Drawing.Point(40, 8);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new System.Drawing.Size(328, 56);
            this.GroupBox1.TabIndex = 7;
            this.GroupBox1.TabStop = false;
            this.GroupBox1.Text = "Document options";
            // 
            // rdoMultiDoc
            // 
            this.rdoMultiDoc.Location = new System.Drawing.Point(40, 32);
            this.rdoMultiDoc.Name = "rdoMultiDoc";
            this.rdoMultiDoc.Size = new System.Drawing.Size(256, 16);
            this.rdoMultiDoc.TabIndex = 2;
            this.rdoMultiDoc.Text = "Multiple documents";
            // 
            // rdoSingleDoc
            // 
            this.rdoSingleDoc.Checked = true;
            this.rdoSingleDoc.Location = new System.Drawing.Point(40, 16);
            this.rdoSingleDoc.Name = "rdoSingleDoc";
            this.rdoSingleDoc.Size = new System.Drawing.Size(256, 16);
            this.rdoSingleDoc.TabIndex = 1;
            this.rdoSingleDoc.TabStop = true;
            this.rdoSingleDoc.Text = "Single document, separate pages";
            // 
            // GroupBox2
            // 
            this.GroupBox2.Controls.Add(this.txtHistoryDesc);
            this.GroupBox2.Controls.Add(this.chkHistory);
            this.GroupBox2.Controls.Add(this.lblHistoryDesc);
            this.GroupBox2.Location = new System.Drawing.Point(40, 72);
            this.GroupBox2.Name = "GroupBox2";
            this.GroupBox2.Size = new System.Drawing.Size(328, 88);
            this.GroupBox2.TabIndex = 8;
            this.GroupBox2.TabStop = false;
            this.GroupBox2.Text = "History options";
            // 
            // txtHistoryDesc
            // 
            this.txtHistoryDesc.Enabled = false;
            this.txtHistoryDesc.Location = new System.Drawing.Point(40, 56);
            this.txtHistoryDesc.Name = "txtHistoryDesc";
            this.txtHistoryDesc.Size = new System.Drawing.Size(248, 20);
            this.txtHistoryDesc.TabIndex = 5;
            // 
            // chkHistory
            // 
            this.chkHistory.Enabled = false;
            this.chkHistory.Location = new System.Drawing.Point(40, 16);
            this.chkHistory.Name = "chkHistory";
            this.chkHistory.Size = new System.Drawing.Size(248, 16);
            this.chkHistory.TabIndex = 4;
            this.chkHistory.Text = "Add to document history";
            // 
            // lblHistoryDesc
            // 
            this.lblHistoryDesc.Enabled = false;
            this.lblHistoryDesc.Location = new System.Drawing.Point(40, 40);
            this.lblHistoryDesc.Name = "lblHistoryDesc";
            this.lblHistoryDesc.Size = new System.Drawing.Size(248, 16);
            this.lblHistoryDesc.TabIndex = 6;
            this.lblHistoryDesc.Text = "Description";
            // 
            // ctrlWizard
            // 
            this.ctrlWizard.HeaderPanel.BackColor = System.Drawing.SystemColors.Window;
            this.ctrlWizard.HeaderPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ctrlWizard.HeaderPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctrlWizard.HeaderPanel.Location = new System.Drawing.Point(0, 0);
            this.ctrlWizard.HeaderPanel.Name = "_panelTop";
            this.ctrlWizard.HeaderPanel.Size = new System.Drawing.Size(448, 50);
            this.ctrlWizard.HeaderPanel.TabIndex = 1;
            this.ctrlWizard.Location = new System.Drawing.Point(8, 8);
            this.ctrlWizard.Name = "ctrlWizard";
            this.ctrlWizard.Picture = null;
            this.ctrlWizard.SelectedIndex = 0;
            this.ctrlWizard.Size = new System.Drawing.Size(448, 274);
            this.ctrlWizard.TabIndex = 13;
            this.ctrlWizard.Title = "Title";
            this.ctrlWizard.TrailerPanel.BackColor = System.Drawing.SystemColors.Window;
            this.ctrlWizard.TrailerPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ctrlWizard.TrailerPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ctrlWizard.TrailerPanel.Location = new System.Drawing.Point(0, 231);
            this.ctrlWizard.TrailerPanel.Name = "_panelBottom";
            this.ctrlWizard.TrailerPanel.Size = new System.Drawing.Size(448, 43);
            this.ctrlWizard.TrailerPanel.TabIndex = 2;
            this.ctrlWizard.WizardPages.AddRange(new Crownwood.DotNetMagic.Controls.WizardPage[] {
            this.WizardPage0,
            this.WizardPage1,
            this.WizardPage4,
            this.WizardPage5,
            this.WizardPage6});
            // 
            // WizardPage0
            // 
            this.WizardPage0.CaptionTitle = "(Page Title)";
            this.WizardPage0.FullPage = false;
            this.WizardPage0.InactiveBackColor = System.Drawing.Color.Empty;
            this.WizardPage0.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.WizardPage0.InactiveTextColor = System.Drawing.Color.Empty;
            this.WizardPage0.Location = new System.Drawing.Point(0, 0);
            this.WizardPage0.Name = "WizardPage0";
            this.WizardPage0.SelectBackColor = System.Drawing.Color.Empty;
            this.WizardPage0.SelectTextBackColor = System.Drawing.Color.Empty;
            this.WizardPage0.SelectTextColor = System.Drawing.Color.Empty;
            this.WizardPage0.Size = new System.Drawing.Size(448, 180);
            this.WizardPage0.SubTitle = "";
            this.WizardPage0.TabIndex = 13;
            this.WizardPage0.ToolTip = "Page";
            // 
            // WizardPage1
            // 
            this.WizardPage1.CaptionTitle = "(Page Title)";
            this.WizardPage1.FullPage = false;
            this.WizardPage1.InactiveBackColor = System.Drawing.Color.Empty;
            this.WizardPage1.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.WizardPage1.InactiveTextColor = System.Drawing.Color.Empty;
            this.WizardPage1.Location = new System.Drawing.Point(0, 0);
            this.WizardPage1.Name = "WizardPage1";
            this.WizardPage1.SelectBackColor = System.Drawing.Color.Empty;
            this.WizardPage1.Selected = false;
            this.WizardPage1.SelectTextBackColor = System.Drawing.Color.Empty;
            this.WizardPage1.SelectTextColor = System.Drawing.Color.Empty;
            this.WizardPage1.Size = new System.Drawing.Size(448, 180);
            this.WizardPage1.SubTitle = "";
            this.WizardPage1.TabIndex = 3;
            this.WizardPage1.ToolTip = "Page";
            // 
            // WizardPage4
            // 
            this.WizardPage4.CaptionTitle = "(Page Title)";
            this.WizardPage4.FullPage = false;
            this.WizardPage4.InactiveBackColor = System.Drawing.Color.Empty;
            this.WizardPage4.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.WizardPage4.InactiveTextColor = System.Drawing.Color.Empty;
            this.WizardPage4.Location = new System.Drawing.Point(0, 0);
            this.WizardPage4.Name = "WizardPage4";
            this.WizardPage4.SelectBackColor = System.Drawing.Color.Empty;
            this.WizardPage4.Selected = false;
            this.WizardPage4.SelectTextBackColor = System.Drawing.Color.Empty;
            this.WizardPage4.SelectTextColor = System.Drawing.Color.Empty;
            this.WizardPage4.Size = new System.Drawing.Size(448, 180);
            this.WizardPage4.SubTitle = "";
            this.WizardPage4.TabIndex = 10;
            this.WizardPage4.ToolTip = "Page";
            // 
            // WizardPage5
            // 
            this.WizardPage5.CaptionTitle = "(Page Title)";
            this.WizardPage5.FullPage = false;
            this.WizardPage5.InactiveBackColor = System.Drawing.Color.Empty;
            this.WizardPage5.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.WizardPage5.InactiveTextColor = System.Drawing.Color.Empty;
            this.WizardPage5.Location = new System.Drawing.Point(0, 0);
            this.WizardPage5.Name = "WizardPage5";
            this.WizardPage5.SelectBackColor = System.Drawing.Color.Empty;
            this.WizardPage5.Selected = false;
            this.WizardPage5.SelectTextBackColor = System.Drawing.Color.Empty;
            this.WizardPage5.SelectTextColor = System.Drawing.Color.Empty;
            this.WizardPage5.Size = new System.Drawing.Size(448, 180);
            this.WizardPage5.SubTitle = "";
            this.WizardPage5.TabIndex = 11;
            this.WizardPage5.ToolTip = "Page";
            this.ttMerge.SetToolTip(this.WizardPage5, "Page");
            // 
            // WizardPage6
            // 
            this.WizardPage6.CaptionTitle = "(Page Title)";
            this.WizardPage6.FullPage = false;
            this.WizardPage6.InactiveBackColor = System.Drawing.Color.Empty;
            this.WizardPage6.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.WizardPage6.InactiveTextColor = System.Drawing.Color.Empty;
            this.WizardPage6.Location = new System.Drawing.Point(0, 0);
            this.WizardPage6.Name = "WizardPage6";
            this.WizardPage6.SelectBackColor = System.Drawing.Color.Empty;
            this.WizardPage6.Selected = false;
            this.WizardPage6.SelectTextBackColor = System.Drawing.Color.Empty;
            this.WizardPage6.SelectTextColor = System.Drawing.Color.Empty;
            this.WizardPage6.Size = new System.Drawing.Size(448, 180);
            this.WizardPage6.SubTitle = "";
            this.WizardPage6.TabIndex = 12;
            this.WizardPage6.ToolTip = "Page";
            this.ttMerge.SetToolTip(this.WizardPage6, "Page");
            // 
            // WizardPage2
            // 
            this.WizardPage2.CaptionTitle = "(Page Title)";
            this.WizardPage2.FullPage = false;
            this.WizardPage2.InactiveBackColor = System.Drawing.Color.Empty;
            this.WizardPage2.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.WizardPage2.InactiveTextColor = System.Drawing.Color.Empty;
            this.WizardPage2.Location = new System.Drawing.Point(0, 0);
            this.WizardPage2.Name = "WizardPage2";
            this.WizardPage2.SelectBackColor = System.Drawing.Color.Empty;
            this.WizardPage2.Selected = false;
            this.WizardPage2.SelectTextBackColor = System.Drawing.Color.Empty;
            this.WizardPage2.SelectTextColor = System.Drawing.Color.Empty;
            this.WizardPage2.Size = new System.Drawing.Size(448, 186);
            this.WizardPage2.SubTitle = "";
            this.WizardPage2.TabIndex = 8;
            this.WizardPage2.ToolTip = "Page";
            // 
            // WizardPage3
            // 
            this.WizardPage3.CaptionTitle = "(Page Title)";
            this.WizardPage3.FullPage = false;
            this.WizardPage3.InactiveBackColor = System.Drawing.Color.Empty;
            this.WizardPage3.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.WizardPage3.InactiveTextColor = System.Drawing.Color.Empty;
            this.WizardPage3.Location = new System.Drawing.Point(0, 0);
            this.WizardPage3.Name = "WizardPage3";
            this.WizardPage3.SelectBackColor = System.Drawing.Color.Empty;
            this.WizardPage3.Selected = false;
            this.WizardPage3.SelectTextBackColor = System.Drawing.Color.Empty;
            this.WizardPage3.SelectTextColor = System.Drawing.Color.Empty;
            this.WizardPage3.Size = new System.Drawing.Size(448, 186);
            this.WizardPage3.SubTitle = "";
            this.WizardPage3.TabIndex = 9;
            this.WizardPage3.ToolTip = "Page";
            // 
            // pnlZero
            // 
            this.pnlZero.BackColor = System.Drawing.SystemColors.Window;
            this.pnlZero.Controls.Add(this.uxSendEmailsToCombo);
            this.pnlZero.Controls.Add(this.lblSendEmailsTo);
            this.pnlZero.Controls.Add(this.optEmail);
            this.pnlZero.Controls.Add(this.optWord);
            this.pnlZero.Controls.Add(this.lblEmailOptionsMessage);
            this.pnlZero.Location = new System.Drawing.Point(8, 511);
            this.pnlZero.Name = "pnlZero";
            this.pnlZero.Size = new System.Drawing.Size(448, 184);
            this.pnlZero.TabIndex = 16;
            // 
            // uxSendEmailsToCombo
            // 
            this.uxSendEmailsToCombo.ComboStyle = MYOB.AF.Core.CommonControls.Styles.MYOBComboStyle.DropDownList;
            this.uxSendEmailsToCombo.DataMember = "";
            this.uxSendEmailsToCombo.DataSource = null;
            this.uxSendEmailsToCombo.DisplayMember = "TemplateName";
            this.uxSendEmailsToCombo.Enabled = false;
            this.uxSendEmailsToCombo.Location = new System.Drawing.Point(152, 103);
            this.uxSendEmailsToCombo.MaxDropDownWidth = -1;
            this.uxSendEmailsToCombo.Name = "uxSendEmailsToCombo";
            this.uxSendEmailsToCombo.SelectedIndex = -1;
            this.uxSendEmailsToCombo.SelectInDataSource = false;
            this.uxSendEmailsToCombo.Size = new System.Drawing.Size(268, 20);
            this.uxSendEmailsToCombo.TabIndex = 20;
            this.uxSendEmailsToCombo.ValueMember = "";
            this.uxSendEmailsToCombo.VisualStyle = MYOB.AF.Core.CommonControls.Styles.MYOBJanusUIVisualStyle.Office2007;
            // 
            // lblSendEmailsTo
            // 
            this.lblSendEmailsTo.Location = new System.Drawing.Point(45, 105);
            this.lblSendEmailsTo.Name = "lblSendEmailsTo";
            this.lblSendEmailsTo.Size = new System.Drawing.Size(101, 16);
            this.lblSendEmailsTo.TabIndex = 11;
            this.lblSendEmailsTo.Text = "<lblSendEmailsTo>";
            // 
            // optEmail
            // 
            this.optEmail.Location = new System.Drawing.Point(19, 82);
            this.optEmail.Name = "optEmail";
            this.optEmail.Size = new System.Drawing.Size(256, 16);
            this.optEmail.TabIndex = 9;
            this.optEmail.Text = "<optEmail>";
            // 
            // optWord
            // 
            this.optWord.Checked = true;
            this.optWord.Location = new System.Drawing.Point(19, 50);
            this.optWord.Name = "optWord";
            this.optWord.Size = new System.Drawing.Size(363, 18);
            this.optWord.TabIndex = 8;
            this.optWord.TabStop = true;
            this.optWord.Text = "<optWord>";
            // 
            // lblEmailOptionsMessage
            // 
            this.lblEmailOptionsMessage.Location = new System.Drawing.Point(16, 22);
            this.lblEmailOptionsMessage.Name = "lblEmailOptionsMessage";
            this.lblEmailOptionsMessage.Size = new System.Drawing.Size(248, 16);
            this.lblEmailOptionsMessage.TabIndex = 7;
            this.lblEmailOptionsMessage.Text = "lblEmailOptionsMessage";
            // 
            // pnlThree
            // 
            this.pnlThree.BackColor = System.Drawing.SystemColors.Window;
            this.pnlThree.Controls.Add(this.GroupBoxEmail);
            this.pnlThree.Controls.Add(this.txtEmailSubject);
            this.pnlThree.Controls.Add(this.txtFilePath);
            this.pnlThree.Controls.Add(this.chkAttachFile);
            this.pnlThree.Controls.Add(this.chkAttachWordDocument);
            this.pnlThree.Controls.Add(this.lblEmailSubject);
            this.pnlThree.Location = new System.Drawing.Point(488, 533);
            this.pnlThree.Name = "pnlThree";
            this.pnlThree.Size = new System.Drawing.Size(468, 218);
            this.pnlThree.TabIndex = 18;
            // 
            // selectEmailAccountControl
            // 
            this.selectEmailAccountControl.BackColor = System.Drawing.SystemColors.Window;
            this.selectEmailAccountControl.CompanyEmailAccountDataList = ((System.Collections.Generic.List<MYOB.AF.Core.DataObjects.OutlookEmailSystem.SendFromEmailAccount>)(resources.GetObject("selectEmailAccountControl.CompanyEmailAccountDataList")));
            this.selectEmailAccountControl.Location = new System.Drawing.Point(8, 20);
            this.selectEmailAccountControl.Name = "selectEmailAccountControl";
            this.selectEmailAccountControl.Size = new System.Drawing.Size(423, 81);
            this.selectEmailAccountControl.TabIndex = 19;
            // 
            // txtEmailSubject
            // 
            this.txtEmailSubject.Location = new System.Drawing.Point(97, 8);
            this.txtEmailSubject.MaxLength = 120;
            this.txtEmailSubject.Name = "txtEmailSubject";
            this.txtEmailSubject.Size = new System.Drawing.Size(355, 20);
            this.txtEmailSubject.TabIndex = 16;
            // 
            // txtFilePath
            // 
            this.txtFilePath.AcceptsReturn = false;
            this.txtFilePath.AcceptsTab = false;
            this.txtFilePath.AllowBlankValue = false;
            this.txtFilePath.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtFilePath.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.txtFilePath.AutoSize = true;
            this.txtFilePath.BorderStyle = MYOB.AF.Core.CommonControls.MYOBGridBorderStyle.FixedSingle;
            this.txtFilePath.ButtonEnabled = true;
            this.txtFilePath.ButtonImage = ((System.Drawing.Image)(resources.GetObject("txtFilePath.ButtonImage")));
            this.txtFilePath.ButtonImageIndex = -1;
            this.txtFilePath.ButtonImageKey = "";
            this.txtFilePath.ButtonImageSize = new System.Drawing.Size(0, 0);
            this.txtFilePath.ButtonStyle = MYOB.AF.Core.CommonControls.MYOBGridEditButtonStyle.Ellipsis;
            this.txtFilePath.ButtonText = "";
            this.txtFilePath.Enabled = false;
            this.txtFilePath.HasImage = true;
            this.txtFilePath.HasText = true;
            this.txtFilePath.HideSelection = true;
            this.txtFilePath.Image = null;
            this.txtFilePath.ImageHorizontalAlignment = MYOB.AF.Core.CommonControls.Styles.MYOBImageHorizontalAlignment.Center;
            this.txtFilePath.ImageIndex = -1;
            this.txtFilePath.ImageKey = "";
            this.txtFilePath.ImageList = null;
            this.txtFilePath.InputType = MYOB.AF.Core.CommonControls.MYOBEditBoxInputType.Text;
            this.txtFilePath.Lines = new string[0];
            this.txtFilePath.Location = new System.Drawing.Point(39, 76);
            this.txtFilePath.MaxLength = 32767;
            this.txtFilePath.Multiline = false;
            this.txtFilePath.Name = "txtFilePath";
            this.txtFilePath.NumOfDecimalPoints = ((ushort)(0));
            this.txtFilePath.PasswordChar = '\0';
            this.txtFilePath.ReadOnly = true;
            this.txtFilePath.SelectedText = "";
            this.txtFilePath.SelectionLength = 0;
            this.txtFilePath.SelectionStart = 0;
            this.txtFilePath.ShortcutsEnabled = true;
            this.txtFilePath.Size = new System.Drawing.Size(413, 28);
            this.txtFilePath.TabIndex = 18;
            this.txtFilePath.TextAlignment = MYOB.AF.Core.CommonControls.MYOBGridTextAlignment.Near;
            this.txtFilePath.WordWrap = true;
            // 
            // chkAttachFile
            // 
            this.chkAttachFile.AutoSize = true;
            this.chkAttachFile.Location = new System.Drawing.Point(16, 57);
            this.chkAttachFile.Name = "chkAttachFile";
            this.chkAttachFile.Size = new System.Drawing.Size(103, 17);
            this.chkAttachFile.TabIndex = 17;
            this.chkAttachFile.Text = "<chkAttachFile>";
            this.chkAttachFile.UseVisualStyleBackColor = true;
            // 
            // chkAttachWordDocument
            // 
            this.chkAttachWordDocument.AutoSize = true;
            this.chkAttachWordDocument.Location = new System.Drawing.Point(16, 36);
            this.chkAttachWordDocument.Name = "chkAttachWordDocument";
            this.chkAttachWordDocument.Size = new System.Drawing.Size(162, 17);
            this.chkAttachWordDocument.TabIndex = 16;
            this.chkAttachWordDocument.Text = "<chkAttachWordDocument>";
            this.chkAttachWordDocument.UseVisualStyleBackColor = true;
            // 
            // lblEmailSubject
            // 
            this.lblEmailSubject.Location = new System.Drawing.Point(13, 9);
            this.lblEmailSubject.Name = "lblEmailSubject";
            this.lblEmailSubject.Size = new System.Drawing.Size(96, 20);
            this.lblEmailSubject.TabIndex = 11;
            this.lblEmailSubject.Text = "lblEmailSubject";
            // 
            // pnlTwo
            // 
            this.pnlTwo.BackColor = System.Drawing.SystemColors.Window;
            this.pnlTwo.Controls.Add(this.btnNewEmailTemplate);
            this.pnlTwo.Controls.Add(this.grdEmailTemplate);
            this.pnlTwo.Location = new System.Drawing.Point(504, 437);
            this.pnlTwo.Name = "pnlTwo";
            this.pnlTwo.Size = new System.Drawing.Size(448, 184);
            this.pnlTwo.TabIndex = 17;
            // 
            // btnNewEmailTemplate
            // 
            this.btnNewEmailTemplate.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnNewEmailTemplate.Image = null;
            this.btnNewEmailTemplate.Location = new System.Drawing.Point(16, 10);
            this.btnNewEmailTemplate.Name = "btnNewEmailTemplate";
            this.btnNewEmailTemplate.Size = new System.Drawing.Size(145, 24);
            this.btnNewEmailTemplate.TabIndex = 1;
            this.btnNewEmailTemplate.Text = "btnNewEmailTemplate";
            this.btnNewEmailTemplate.ToolTip = "";
            // 
            // grdEmailTemplate
            // 
            this.grdEmailTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdEmailTemplate.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.grdEmailTemplate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grdEmailTemplate.Location = new System.Drawing.Point(16, 40);
            this.grdEmailTemplate.Name = "grdEmailTemplate";
            this.grdEmailTemplate.Size = new System.Drawing.Size(416, 126);
            this.grdEmailTemplate.TabIndex = 0;
            // 
            // GroupBoxEmail
            // 
            this.GroupBoxEmail.Controls.Add(this.selectEmailAccountControl);
            this.GroupBoxEmail.Location = new System.Drawing.Point(16, 103);
            this.GroupBoxEmail.Name = "GroupBoxEmail";
            this.GroupBoxEmail.Size = new System.Drawing.Size(437, 107);
            this.GroupBoxEmail.TabIndex = 20;
            this.GroupBoxEmail.TabStop = false;
            this.GroupBoxEmail.Text = "Email account to be sent from";
            // 
            // frmMailMerge
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(1030, 752);
            this.Controls.Add(this.pnlThree);
            this.Controls.Add(this.pnlTwo);
            this.Controls.Add(this.pnlZero);
            this.Controls.Add(this.panSix);
            this.Controls.Add(this.panFour);
            this.Controls.Add(this.panFive);
            this.Controls.Add(this.ctrlWizard);
            this.Controls.Add(this.panOne);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMailMerge";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Mail Merge Wizard";
            this.panOne.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdTemplate)).EndInit();
            this.panFour.ResumeLayout(false);
            this.panFive.ResumeLayout(false);
            this.panSix.ResumeLayout(false);
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox2.ResumeLayout(false);
            this.GroupBox2.PerformLayout();
            this.pnlZero.ResumeLayout(false);
            this.pnlThree.ResumeLayout(false);
            this.pnlThree.PerformLayout();
            this.pnlTwo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdEmailTemplate)).EndInit();
            this.GroupBoxEmail.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
