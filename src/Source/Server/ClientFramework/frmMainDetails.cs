#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CSSInterface = MYOB.CSSInterface;


using Renladex.VPM.Client.UIHelperClasses;

using Renladex.VPM.BusinessLogic;
using MYOB.AF.BusinessLogic;
using Janus.Windows.GridEX;

#endregion Using Directives

namespace Renladex.VPM.Client.ClientFrameWork
{
	/// <summary>
	/// Summary description for frmMainDetails.
	/// </summary>
	public partial class frmMainDetails : frmBase, CSSInterface.ICSSAlternativeHelpName
	{
		#region InitializeComponent

		[System.Diagnostics.DebuggerStepThrough]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMainDetails));
			this.txtUserName = new s6MediumTextBox();
			this.lblUserName = new System.Windows.Forms.Label();
			this.txtCode = new s6MediumTextBox();
			this.txtSuffix = new s6MediumTextBox();
			this.txtLastName = new s6MediumTextBox();
			this.txtMiddleName = new s6MediumTextBox();
			this.txtFirstName = new s6MediumTextBox();
			this.txtTitle = new s6MediumTextBox();
			this.lblCode = new System.Windows.Forms.Label();
			this.lblSuffix = new System.Windows.Forms.Label();
			this.lblLastName = new System.Windows.Forms.Label();
			this.lblMiddleName = new System.Windows.Forms.Label();
			this.lblFirstName = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.rdoPerson = new Janus.Windows.EditControls.UIRadioButton();
			this.rdoOrganisation = new Janus.Windows.EditControls.UIRadioButton();
			this.Panel1 = new System.Windows.Forms.Panel();
			this.rdoWoman = new Janus.Windows.EditControls.UIRadioButton();
			this.rdoMan = new Janus.Windows.EditControls.UIRadioButton();
			this.lblGender = new System.Windows.Forms.Label();
			this.cboTaxType = new s6MediumFlatCombo();
			this.lblTaxType = new System.Windows.Forms.Label();
			this.dtDateOfBirth = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.lblDOB = new System.Windows.Forms.Label();
			this.cboCategory = new s6MediumFlatCombo();
			this.lblCategory = new System.Windows.Forms.Label();
			this.cboCentre = new s6MediumFlatCombo();
			this.lblCentre = new System.Windows.Forms.Label();
			this.cboCompany = new s6MediumFlatCombo();
			this.lblCompany = new System.Windows.Forms.Label();
			this.cboOffice = new s6MediumFlatCombo();
			this.lblOffice = new System.Windows.Forms.Label();
			this.cboDept = new s6MediumFlatCombo();
			this.lblDept = new System.Windows.Forms.Label();
			this.cboPartner = new s6MediumFlatCombo();
			this.lblPartner = new System.Windows.Forms.Label();
			this.txtInitials = new s6MediumTextBox();
			this.lblInitials = new System.Windows.Forms.Label();
			this.txtMailingName = new s6MediumTextBox();
			this.lblMailingName = new System.Windows.Forms.Label();
			this.txtSalutation = new s6MediumTextBox();
			this.lblSalutation = new System.Windows.Forms.Label();
			this.ErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.txtPlaceOfBirth = new s6MediumTextBox();
			this.txtAge = new s6SmallTextBox();
			this.lblPlaceOfBirth = new System.Windows.Forms.Label();
			this.lblType = new System.Windows.Forms.Label();
			this.lblStartDate = new System.Windows.Forms.Label();
			this.dtStartDate = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.lblAge = new System.Windows.Forms.Label();
			this.lblContactType = new System.Windows.Forms.Label();
			this.cboContactType = new s6MediumFlatCombo();
			this.txtUTR = new Janus.Windows.GridEX.EditControls.MaskedEditBox();
			this.txtNINumber = new s6SmallTextBox();
			this.lblUTR = new System.Windows.Forms.Label();
			this.lblNINumber = new System.Windows.Forms.Label();
			this.txtAddressee = new s6MediumTextBox();
			this.lblAddressee = new System.Windows.Forms.Label();
			this.txtTFN = new s6MediumTextBox();
			this.lblTFN = new System.Windows.Forms.Label();
			this.txtABN = new s6MediumTextBox();
			this.lblABN = new System.Windows.Forms.Label();
			this.txtACN = new s6MediumTextBox();
			this.lblACN = new System.Windows.Forms.Label();
			this.lblFamilyGroup = new System.Windows.Forms.Label();
			this.cboFamilyGroup = new s6SmallFlatCombo();
			this.chkContact = new System.Windows.Forms.CheckBox();
			this.chkInternal = new System.Windows.Forms.CheckBox();
			this.cboGender = new s6SmallFlatCombo();
			this.lblPersonalDetail = new System.Windows.Forms.Label();
			this.cboManager = new s6MediumFlatCombo();
			this.lblManager = new System.Windows.Forms.Label();
			this.lblCostHour = new System.Windows.Forms.Label();
			this.txtCostHour = new s6SmallCurrTextBox();
			this.chkTaxClient = new System.Windows.Forms.CheckBox();
			this.cmbBalanceMonth = new s6MediumFlatCombo();
			this.Panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ErrorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// txtUserName
			// 
			this.txtUserName.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.txtUserName.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.txtUserName.Location = new System.Drawing.Point(104, 208);
			this.txtUserName.Name = "txtUserName";
			this.txtUserName.Required = false;
			this.txtUserName.Size = new System.Drawing.Size(200, 20);
			this.txtUserName.TabIndex = 7;
			this.txtUserName.Tag = "reqd";
			this.txtUserName.Text = "txtUserName";
			this.txtUserName.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			// 
			// lblUserName
			// 
			this.lblUserName.Location = new System.Drawing.Point(8, 208);
			this.lblUserName.Name = "lblUserName";
			this.lblUserName.Size = new System.Drawing.Size(150, 20);
			this.lblUserName.TabIndex = 17;
			this.lblUserName.Text = "lblUserName";
			// 
			// txtCode
			// 
			this.txtCode.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.txtCode.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.txtCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtCode.Image = ((System.Drawing.Image)(resources.GetObject("txtCode.Image")));
			this.txtCode.ImageHorizontalAlignment = Janus.Windows.GridEX.ImageHorizontalAlignment.Right;
			this.txtCode.Location = new System.Drawing.Point(104, 64);
			this.txtCode.Name = "txtCode";
			this.txtCode.Required = false;
			this.txtCode.Size = new System.Drawing.Size(200, 20);
			this.txtCode.TabIndex = 1;
			this.txtCode.Tag = "reqd";
			this.txtCode.Text = "TXTCODE";
			this.txtCode.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			// 
			// txtSuffix
			// 
			this.txtSuffix.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.txtSuffix.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.txtSuffix.Location = new System.Drawing.Point(104, 184);
			this.txtSuffix.Name = "txtSuffix";
			this.txtSuffix.Required = false;
			this.txtSuffix.Size = new System.Drawing.Size(200, 20);
			this.txtSuffix.TabIndex = 6;
			this.txtSuffix.Text = "txtSuffix";
			this.txtSuffix.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			// 
			// txtLastName
			// 
			this.txtLastName.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.txtLastName.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.txtLastName.Image = ((System.Drawing.Image)(resources.GetObject("txtLastName.Image")));
			this.txtLastName.ImageHorizontalAlignment = Janus.Windows.GridEX.ImageHorizontalAlignment.Right;
			this.txtLastName.Location = new System.Drawing.Point(104, 160);
			this.txtLastName.Name = "txtLastName";
			this.txtLastName.Required = false;
			this.txtLastName.Size = new System.Drawing.Size(200, 20);
			this.txtLastName.TabIndex = 5;
			this.txtLastName.Tag = "reqd";
			this.txtLastName.Text = "txtLastName";
			this.txtLastName.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			// 
			// txtMiddleName
			// 
			this.txtMiddleName.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.txtMiddleName.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.txtMiddleName.Location = new System.Drawing.Point(104, 136);
			this.txtMiddleName.Name = "txtMiddleName";
			this.txtMiddleName.Required = false;
			this.txtMiddleName.Size = new System.Drawing.Size(200, 20);
			this.txtMiddleName.TabIndex = 4;
			this.txtMiddleName.Text = "txtMiddleName";
			this.txtMiddleName.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			// 
			// txtFirstName
			// 
			this.txtFirstName.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.txtFirstName.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.txtFirstName.Location = new System.Drawing.Point(104, 112);
			this.txtFirstName.Name = "txtFirstName";
			this.txtFirstName.Required = false;
			this.txtFirstName.Size = new System.Drawing.Size(200, 20);
			this.txtFirstName.TabIndex = 3;
			this.txtFirstName.Text = "txtFirstName";
			this.txtFirstName.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			// 
			// txtTitle
			// 
			this.txtTitle.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.txtTitle.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.txtTitle.Location = new System.Drawing.Point(104, 88);
			this.txtTitle.Name = "txtTitle";
			this.txtTitle.Required = false;
			this.txtTitle.Size = new System.Drawing.Size(200, 20);
			this.txtTitle.TabIndex = 2;
			this.txtTitle.Tag = "reqd";
			this.txtTitle.Text = "txtTitle";
			this.txtTitle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			// 
			// lblCode
			// 
			this.lblCode.Location = new System.Drawing.Point(8, 64);
			this.lblCode.Name = "lblCode";
			this.lblCode.Size = new System.Drawing.Size(150, 20);
			this.lblCode.TabIndex = 5;
			this.lblCode.Text = "lblCode";
			// 
			// lblSuffix
			// 
			this.lblSuffix.Location = new System.Drawing.Point(8, 184);
			this.lblSuffix.Name = "lblSuffix";
			this.lblSuffix.Size = new System.Drawing.Size(150, 20);
			this.lblSuffix.TabIndex = 15;
			this.lblSuffix.Text = "lblSuffix";
			// 
			// lblLastName
			// 
			this.lblLastName.Location = new System.Drawing.Point(8, 160);
			this.lblLastName.Name = "lblLastName";
			this.lblLastName.Size = new System.Drawing.Size(150, 20);
			this.lblLastName.TabIndex = 13;
			this.lblLastName.Text = "lblLastName";
			// 
			// lblMiddleName
			// 
			this.lblMiddleName.Location = new System.Drawing.Point(8, 136);
			this.lblMiddleName.Name = "lblMiddleName";
			this.lblMiddleName.Size = new System.Drawing.Size(150, 20);
			this.lblMiddleName.TabIndex = 11;
			this.lblMiddleName.Text = "lblMiddleName";
			// 
			// lblFirstName
			// 
			this.lblFirstName.Location = new System.Drawing.Point(8, 112);
			this.lblFirstName.Name = "lblFirstName";
			this.lblFirstName.Size = new System.Drawing.Size(150, 20);
			this.lblFirstName.TabIndex = 9;
			this.lblFirstName.Text = "lblFirstName";
			// 
			// lblTitle
			// 
			this.lblTitle.Location = new System.Drawing.Point(8, 88);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(150, 20);
			this.lblTitle.TabIndex = 7;
			this.lblTitle.Text = "lblTitle";
			// 
			// rdoPerson
			// 
			this.rdoPerson.Location = new System.Drawing.Point(104, 8);
			this.rdoPerson.Name = "rdoPerson";
			this.rdoPerson.ShowFocusRectangle = false;
			this.rdoPerson.Size = new System.Drawing.Size(104, 23);
			this.rdoPerson.TabIndex = 240;
			this.rdoPerson.TabStop = false;
			this.rdoPerson.Text = "rdoPerson";
			// 
			// rdoOrganisation
			// 
			this.rdoOrganisation.Location = new System.Drawing.Point(184, 8);
			this.rdoOrganisation.Name = "rdoOrganisation";
			this.rdoOrganisation.ShowFocusRectangle = false;
			this.rdoOrganisation.Size = new System.Drawing.Size(104, 23);
			this.rdoOrganisation.TabIndex = 244;
			this.rdoOrganisation.TabStop = false;
			this.rdoOrganisation.Text = "rdoOrganisation";
			// 
			// Panel1
			// 
			this.Panel1.Controls.Add(this.rdoWoman);
			this.Panel1.Controls.Add(this.rdoMan);
			this.Panel1.Location = new System.Drawing.Point(104, 240);
			this.Panel1.Name = "Panel1";
			this.Panel1.Size = new System.Drawing.Size(184, 20);
			this.Panel1.TabIndex = 16;
			// 
			// rdoWoman
			// 
			this.rdoWoman.Location = new System.Drawing.Point(80, 0);
			this.rdoWoman.Name = "rdoWoman";
			this.rdoWoman.ShowFocusRectangle = false;
			this.rdoWoman.Size = new System.Drawing.Size(104, 23);
			this.rdoWoman.TabIndex = 9;
			this.rdoWoman.TabStop = false;
			this.rdoWoman.Text = "rdoWoman";
			// 
			// rdoMan
			// 
			this.rdoMan.Checked = true;
			this.rdoMan.Location = new System.Drawing.Point(0, 0);
			this.rdoMan.Name = "rdoMan";
			this.rdoMan.ShowFocusRectangle = false;
			this.rdoMan.Size = new System.Drawing.Size(104, 23);
			this.rdoMan.TabIndex = 8;
			this.rdoMan.Text = "rdoMan";
			// 
			// lblGender
			// 
			this.lblGender.Location = new System.Drawing.Point(8, 240);
			this.lblGender.Name = "lblGender";
			this.lblGender.Size = new System.Drawing.Size(150, 20);
			this.lblGender.TabIndex = 19;
			this.lblGender.Text = "lblGender";
			this.lblGender.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cboTaxType
			// 
			this.cboTaxType.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
			this.cboTaxType.DropBorderColor = System.Drawing.Color.Empty;
			this.cboTaxType.DropButtonColor = System.Drawing.Color.Empty;
			this.cboTaxType.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cboTaxType.ItemHeight = 0;
			this.cboTaxType.Location = new System.Drawing.Point(104, 320);
			this.cboTaxType.Name = "cboTaxType";
			this.cboTaxType.Size = new System.Drawing.Size(200, 20);
			this.cboTaxType.TabIndex = 15;
			// 
			// lblTaxType
			// 
			this.lblTaxType.Location = new System.Drawing.Point(8, 320);
			this.lblTaxType.Name = "lblTaxType";
			this.lblTaxType.Size = new System.Drawing.Size(150, 20);
			this.lblTaxType.TabIndex = 26;
			this.lblTaxType.Text = "lblTaxType";
			// 
			// dtDateOfBirth
			// 
			this.dtDateOfBirth.DropDownCalendar.FirstMonth = new System.DateTime(2006, 11, 1, 0, 0, 0, 0);
			this.dtDateOfBirth.DropDownCalendar.HeaderFormatStyle.BackColor = System.Drawing.SystemColors.Control;
			this.dtDateOfBirth.DropDownCalendar.HeaderFormatStyle.BackColorGradient = System.Drawing.SystemColors.Control;
			this.dtDateOfBirth.DropDownCalendar.Location = new System.Drawing.Point(15, 35);
			this.dtDateOfBirth.DropDownCalendar.Name = "";
			this.dtDateOfBirth.DropDownCalendar.Size = new System.Drawing.Size(170, 173);
			this.dtDateOfBirth.DropDownCalendar.TabIndex = 0;
			this.dtDateOfBirth.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
			this.dtDateOfBirth.Location = new System.Drawing.Point(104, 272);
			this.dtDateOfBirth.MaxDate = new System.DateTime(2079, 6, 6, 0, 0, 0, 0);
			this.dtDateOfBirth.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			this.dtDateOfBirth.Name = "dtDateOfBirth";
			this.dtDateOfBirth.ShowNullButton = true;
			this.dtDateOfBirth.Size = new System.Drawing.Size(100, 20);
			this.dtDateOfBirth.TabIndex = 11;
			this.dtDateOfBirth.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			// 
			// lblDOB
			// 
			this.lblDOB.Location = new System.Drawing.Point(8, 272);
			this.lblDOB.Name = "lblDOB";
			this.lblDOB.Size = new System.Drawing.Size(150, 20);
			this.lblDOB.TabIndex = 20;
			this.lblDOB.Text = "lblDOB";
			// 
			// cboCategory
			// 
			this.cboCategory.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
			this.cboCategory.DropBorderColor = System.Drawing.Color.Empty;
			this.cboCategory.DropButtonColor = System.Drawing.Color.Empty;
			this.cboCategory.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
			this.cboCategory.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cboCategory.ItemHeight = 0;
			this.cboCategory.Location = new System.Drawing.Point(416, 136);
			this.cboCategory.Name = "cboCategory";
			this.cboCategory.Size = new System.Drawing.Size(200, 21);
			this.cboCategory.TabIndex = 22;
			// 
			// lblCategory
			// 
			this.lblCategory.Location = new System.Drawing.Point(320, 136);
			this.lblCategory.Name = "lblCategory";
			this.lblCategory.Size = new System.Drawing.Size(150, 20);
			this.lblCategory.TabIndex = 40;
			this.lblCategory.Text = "lblCategory";
			// 
			// cboCentre
			// 
			this.cboCentre.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
			this.cboCentre.DropBorderColor = System.Drawing.Color.Empty;
			this.cboCentre.DropButtonColor = System.Drawing.Color.Empty;
			this.cboCentre.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
			this.cboCentre.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cboCentre.ItemHeight = 0;
			this.cboCentre.Location = new System.Drawing.Point(416, 112);
			this.cboCentre.Name = "cboCentre";
			this.cboCentre.Size = new System.Drawing.Size(200, 21);
			this.cboCentre.TabIndex = 21;
			// 
			// lblCentre
			// 
			this.lblCentre.Location = new System.Drawing.Point(320, 112);
			this.lblCentre.Name = "lblCentre";
			this.lblCentre.Size = new System.Drawing.Size(150, 20);
			this.lblCentre.TabIndex = 38;
			this.lblCentre.Text = "lblCentre";
			// 
			// cboCompany
			// 
			this.cboCompany.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
			this.cboCompany.DropBorderColor = System.Drawing.Color.Empty;
			this.cboCompany.DropButtonColor = System.Drawing.Color.Empty;
			this.cboCompany.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
			this.cboCompany.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cboCompany.ItemHeight = 0;
			this.cboCompany.Location = new System.Drawing.Point(416, 88);
			this.cboCompany.Name = "cboCompany";
			this.cboCompany.Size = new System.Drawing.Size(200, 21);
			this.cboCompany.TabIndex = 20;
			// 
			// lblCompany
			// 
			this.lblCompany.Location = new System.Drawing.Point(320, 88);
			this.lblCompany.Name = "lblCompany";
			this.lblCompany.Size = new System.Drawing.Size(150, 20);
			this.lblCompany.TabIndex = 36;
			this.lblCompany.Text = "lblCompany";
			// 
			// cboOffice
			// 
			this.cboOffice.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
			this.cboOffice.DropBorderColor = System.Drawing.Color.Empty;
			this.cboOffice.DropButtonColor = System.Drawing.Color.Empty;
			this.cboOffice.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
			this.cboOffice.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cboOffice.ItemHeight = 0;
			this.cboOffice.Location = new System.Drawing.Point(416, 64);
			this.cboOffice.Name = "cboOffice";
			this.cboOffice.Size = new System.Drawing.Size(200, 21);
			this.cboOffice.TabIndex = 19;
			// 
			// lblOffice
			// 
			this.lblOffice.Location = new System.Drawing.Point(320, 64);
			this.lblOffice.Name = "lblOffice";
			this.lblOffice.Size = new System.Drawing.Size(150, 20);
			this.lblOffice.TabIndex = 34;
			this.lblOffice.Text = "lblOffice";
			// 
			// cboDept
			// 
			this.cboDept.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
			this.cboDept.DropBorderColor = System.Drawing.Color.Empty;
			this.cboDept.DropButtonColor = System.Drawing.Color.Empty;
			this.cboDept.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
			this.cboDept.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cboDept.ItemHeight = 0;
			this.cboDept.Location = new System.Drawing.Point(416, 40);
			this.cboDept.Name = "cboDept";
			this.cboDept.Size = new System.Drawing.Size(200, 21);
			this.cboDept.TabIndex = 18;
			// 
			// lblDept
			// 
			this.lblDept.Location = new System.Drawing.Point(320, 40);
			this.lblDept.Name = "lblDept";
			this.lblDept.Size = new System.Drawing.Size(150, 20);
			this.lblDept.TabIndex = 32;
			this.lblDept.Text = "lblDept";
			// 
			// cboPartner
			// 
			this.cboPartner.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
			this.cboPartner.DropBorderColor = System.Drawing.Color.Empty;
			this.cboPartner.DropButtonColor = System.Drawing.Color.Empty;
			this.cboPartner.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
			this.cboPartner.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cboPartner.ItemHeight = 0;
			this.cboPartner.Location = new System.Drawing.Point(416, 16);
			this.cboPartner.Name = "cboPartner";
			this.cboPartner.Size = new System.Drawing.Size(200, 21);
			this.cboPartner.TabIndex = 17;
			// 
			// lblPartner
			// 
			this.lblPartner.Location = new System.Drawing.Point(320, 16);
			this.lblPartner.Name = "lblPartner";
			this.lblPartner.Size = new System.Drawing.Size(150, 20);
			this.lblPartner.TabIndex = 30;
			this.lblPartner.Text = "lblPartner";
			// 
			// txtInitials
			// 
			this.txtInitials.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.txtInitials.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.txtInitials.Location = new System.Drawing.Point(416, 208);
			this.txtInitials.Name = "txtInitials";
			this.txtInitials.Required = false;
			this.txtInitials.Size = new System.Drawing.Size(200, 20);
			this.txtInitials.TabIndex = 25;
			this.txtInitials.Text = "txtInitials";
			this.txtInitials.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			// 
			// lblInitials
			// 
			this.lblInitials.Location = new System.Drawing.Point(320, 207);
			this.lblInitials.Name = "lblInitials";
			this.lblInitials.Size = new System.Drawing.Size(150, 20);
			this.lblInitials.TabIndex = 46;
			this.lblInitials.Text = "lblInitials";
			// 
			// txtMailingName
			// 
			this.txtMailingName.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.txtMailingName.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.txtMailingName.Location = new System.Drawing.Point(416, 184);
			this.txtMailingName.Name = "txtMailingName";
			this.txtMailingName.Required = false;
			this.txtMailingName.Size = new System.Drawing.Size(200, 20);
			this.txtMailingName.TabIndex = 24;
			this.txtMailingName.Text = "txtMailingName";
			this.txtMailingName.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			// 
			// lblMailingName
			// 
			this.lblMailingName.Location = new System.Drawing.Point(320, 184);
			this.lblMailingName.Name = "lblMailingName";
			this.lblMailingName.Size = new System.Drawing.Size(150, 20);
			this.lblMailingName.TabIndex = 44;
			this.lblMailingName.Text = "lblMailingName";
			// 
			// txtSalutation
			// 
			this.txtSalutation.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.txtSalutation.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.txtSalutation.Location = new System.Drawing.Point(416, 160);
			this.txtSalutation.Name = "txtSalutation";
			this.txtSalutation.Required = false;
			this.txtSalutation.Size = new System.Drawing.Size(200, 20);
			this.txtSalutation.TabIndex = 23;
			this.txtSalutation.Tag = "";
			this.txtSalutation.Text = "txtSalutation";
			this.txtSalutation.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			// 
			// lblSalutation
			// 
			this.lblSalutation.Location = new System.Drawing.Point(320, 160);
			this.lblSalutation.Name = "lblSalutation";
			this.lblSalutation.Size = new System.Drawing.Size(150, 20);
			this.lblSalutation.TabIndex = 42;
			this.lblSalutation.Text = "lblSalutation";
			// 
			// ErrorProvider
			// 
			this.ErrorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
			this.ErrorProvider.ContainerControl = this;
			// 
			// txtPlaceOfBirth
			// 
			this.txtPlaceOfBirth.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.txtPlaceOfBirth.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.txtPlaceOfBirth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtPlaceOfBirth.Location = new System.Drawing.Point(104, 296);
			this.txtPlaceOfBirth.Name = "txtPlaceOfBirth";
			this.txtPlaceOfBirth.Required = false;
			this.txtPlaceOfBirth.Size = new System.Drawing.Size(200, 20);
			this.txtPlaceOfBirth.TabIndex = 14;
			this.txtPlaceOfBirth.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			// 
			// txtAge
			// 
			this.txtAge.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.txtAge.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.txtAge.Enabled = false;
			this.txtAge.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtAge.Location = new System.Drawing.Point(247, 272);
			this.txtAge.Name = "txtAge";
			this.txtAge.Required = false;
			this.txtAge.Size = new System.Drawing.Size(57, 20);
			this.txtAge.TabIndex = 13;
			this.txtAge.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			// 
			// lblPlaceOfBirth
			// 
			this.lblPlaceOfBirth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblPlaceOfBirth.ForeColor = System.Drawing.Color.Black;
			this.lblPlaceOfBirth.Location = new System.Drawing.Point(8, 296);
			this.lblPlaceOfBirth.Name = "lblPlaceOfBirth";
			this.lblPlaceOfBirth.Size = new System.Drawing.Size(60, 20);
			this.lblPlaceOfBirth.TabIndex = 24;
			this.lblPlaceOfBirth.Text = "lblPlaceOfBirth";
			// 
			// lblType
			// 
			this.lblType.Location = new System.Drawing.Point(8, 8);
			this.lblType.Name = "lblType";
			this.lblType.Size = new System.Drawing.Size(150, 20);
			this.lblType.TabIndex = 0;
			this.lblType.Text = "lblType";
			this.lblType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblStartDate
			// 
			this.lblStartDate.Location = new System.Drawing.Point(8, 344);
			this.lblStartDate.Name = "lblStartDate";
			this.lblStartDate.Size = new System.Drawing.Size(60, 20);
			this.lblStartDate.TabIndex = 28;
			this.lblStartDate.Text = "lblStartDate";
			// 
			// dtStartDate
			// 
			this.dtStartDate.DropDownCalendar.FirstMonth = new System.DateTime(2006, 11, 1, 0, 0, 0, 0);
			this.dtStartDate.DropDownCalendar.HeaderFormatStyle.BackColor = System.Drawing.SystemColors.Control;
			this.dtStartDate.DropDownCalendar.Location = new System.Drawing.Point(15, 35);
			this.dtStartDate.DropDownCalendar.Name = "";
			this.dtStartDate.DropDownCalendar.Size = new System.Drawing.Size(170, 173);
			this.dtStartDate.DropDownCalendar.TabIndex = 3;
			this.dtStartDate.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
			this.dtStartDate.Location = new System.Drawing.Point(104, 344);
			this.dtStartDate.Name = "dtStartDate";
			this.dtStartDate.ShowNullButton = true;
			this.dtStartDate.Size = new System.Drawing.Size(100, 20);
			this.dtStartDate.TabIndex = 16;
			// 
			// lblAge
			// 
			this.lblAge.BackColor = System.Drawing.Color.White;
			this.lblAge.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblAge.ForeColor = System.Drawing.Color.Black;
			this.lblAge.Location = new System.Drawing.Point(210, 272);
			this.lblAge.Name = "lblAge";
			this.lblAge.Size = new System.Drawing.Size(60, 20);
			this.lblAge.TabIndex = 22;
			this.lblAge.Text = "lblAge";
			this.lblAge.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblContactType
			// 
			this.lblContactType.Location = new System.Drawing.Point(8, 40);
			this.lblContactType.Name = "lblContactType";
			this.lblContactType.Size = new System.Drawing.Size(150, 20);
			this.lblContactType.TabIndex = 3;
			this.lblContactType.Text = "lblContactType";
			// 
			// cboContactType
			// 
			this.cboContactType.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
			this.cboContactType.DropBorderColor = System.Drawing.Color.Empty;
			this.cboContactType.DropButtonColor = System.Drawing.Color.Empty;
			this.cboContactType.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cboContactType.ItemHeight = 0;
			this.cboContactType.Location = new System.Drawing.Point(104, 38);
			this.cboContactType.Name = "cboContactType";
			this.cboContactType.Size = new System.Drawing.Size(200, 20);
			this.cboContactType.TabIndex = 0;
			this.cboContactType.TabStop = false;
			// 
			// txtUTR
			// 
			this.txtUTR.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.txtUTR.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.txtUTR.BackColor = System.Drawing.Color.Red;
			this.txtUTR.Location = new System.Drawing.Point(104, 395);
			this.txtUTR.MaxLength = 10;
			this.txtUTR.Name = "txtUTR";
			this.txtUTR.Numeric = true;
			this.txtUTR.Size = new System.Drawing.Size(100, 20);
			this.txtUTR.TabIndex = 120;
			this.txtUTR.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			// 
			// txtNINumber
			// 
			this.txtNINumber.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.txtNINumber.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.txtNINumber.BackColor = System.Drawing.Color.Red;
			this.txtNINumber.BorderStyle = Janus.Windows.GridEX.BorderStyle.FixedSingle;
			this.txtNINumber.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtNINumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtNINumber.Location = new System.Drawing.Point(104, 371);
			this.txtNINumber.MaxLength = 255;
			this.txtNINumber.Name = "txtNINumber";
			this.txtNINumber.Required = false;
			this.txtNINumber.Size = new System.Drawing.Size(200, 20);
			this.txtNINumber.TabIndex = 119;
			this.txtNINumber.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			// 
			// lblUTR
			// 
			this.lblUTR.ForeColor = System.Drawing.Color.Black;
			this.lblUTR.Location = new System.Drawing.Point(8, 395);
			this.lblUTR.Name = "lblUTR";
			this.lblUTR.Size = new System.Drawing.Size(60, 20);
			this.lblUTR.TabIndex = 50;
			this.lblUTR.Text = "UTR";
			// 
			// lblNINumber
			// 
			this.lblNINumber.Location = new System.Drawing.Point(8, 371);
			this.lblNINumber.Name = "lblNINumber";
			this.lblNINumber.Size = new System.Drawing.Size(100, 23);
			this.lblNINumber.TabIndex = 48;
			this.lblNINumber.Text = "NI Number";
			// 
			// txtAddressee
			// 
			this.txtAddressee.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.txtAddressee.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.txtAddressee.Location = new System.Drawing.Point(416, 232);
			this.txtAddressee.Name = "txtAddressee";
			this.txtAddressee.Required = false;
			this.txtAddressee.Size = new System.Drawing.Size(200, 20);
			this.txtAddressee.TabIndex = 26;
			this.txtAddressee.Text = "txtAddressee";
			this.txtAddressee.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			// 
			// lblAddressee
			// 
			this.lblAddressee.Location = new System.Drawing.Point(320, 232);
			this.lblAddressee.Name = "lblAddressee";
			this.lblAddressee.Size = new System.Drawing.Size(150, 20);
			this.lblAddressee.TabIndex = 54;
			this.lblAddressee.Text = "lblAddressee";
			// 
			// txtTFN
			// 
			this.txtTFN.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.txtTFN.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.txtTFN.Location = new System.Drawing.Point(416, 296);
			this.txtTFN.Name = "txtTFN";
			this.txtTFN.Required = false;
			this.txtTFN.Size = new System.Drawing.Size(200, 20);
			this.txtTFN.TabIndex = 28;
			this.txtTFN.Text = "txtTFN";
			this.txtTFN.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			// 
			// lblTFN
			// 
			this.lblTFN.Location = new System.Drawing.Point(320, 296);
			this.lblTFN.Name = "lblTFN";
			this.lblTFN.Size = new System.Drawing.Size(150, 20);
			this.lblTFN.TabIndex = 56;
			this.lblTFN.Text = "lblTFN";
			this.lblTFN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtABN
			// 
			this.txtABN.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.txtABN.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.txtABN.Location = new System.Drawing.Point(416, 320);
			this.txtABN.Name = "txtABN";
			this.txtABN.Required = false;
			this.txtABN.Size = new System.Drawing.Size(200, 20);
			this.txtABN.TabIndex = 29;
			this.txtABN.Text = "txtABN";
			this.txtABN.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			// 
			// lblABN
			// 
			this.lblABN.Location = new System.Drawing.Point(320, 320);
			this.lblABN.Name = "lblABN";
			this.lblABN.Size = new System.Drawing.Size(150, 20);
			this.lblABN.TabIndex = 58;
			this.lblABN.Text = "lblABN";
			this.lblABN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtACN
			// 
			this.txtACN.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.txtACN.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.txtACN.Location = new System.Drawing.Point(416, 344);
			this.txtACN.Name = "txtACN";
			this.txtACN.Required = false;
			this.txtACN.Size = new System.Drawing.Size(200, 20);
			this.txtACN.TabIndex = 30;
			this.txtACN.Text = "txtACN";
			this.txtACN.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			// 
			// lblACN
			// 
			this.lblACN.Location = new System.Drawing.Point(320, 344);
			this.lblACN.Name = "lblACN";
			this.lblACN.Size = new System.Drawing.Size(90, 20);
			this.lblACN.TabIndex = 60;
			this.lblACN.Text = "lblACN";
			// 
			// lblFamilyGroup
			// 
			this.lblFamilyGroup.Location = new System.Drawing.Point(320, 256);
			this.lblFamilyGroup.Name = "lblFamilyGroup";
			this.lblFamilyGroup.Size = new System.Drawing.Size(90, 20);
			this.lblFamilyGroup.TabIndex = 230;
			this.lblFamilyGroup.Text = "lblFamilyGroup";
			this.lblFamilyGroup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cboFamilyGroup
			// 
			this.cboFamilyGroup.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
			this.cboFamilyGroup.DropBorderColor = System.Drawing.Color.Empty;
			this.cboFamilyGroup.DropButtonColor = System.Drawing.Color.Empty;
			this.cboFamilyGroup.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cboFamilyGroup.ItemHeight = 0;
			this.cboFamilyGroup.Location = new System.Drawing.Point(416, 256);
			this.cboFamilyGroup.Name = "cboFamilyGroup";
			this.cboFamilyGroup.Size = new System.Drawing.Size(200, 20);
			this.cboFamilyGroup.TabIndex = 27;
			this.cboFamilyGroup.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			// 
			// chkContact
			// 
			this.chkContact.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.chkContact.AutoSize = true;
			this.chkContact.BackColor = System.Drawing.Color.White;
			this.chkContact.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkContact.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.chkContact.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkContact.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.chkContact.Location = new System.Drawing.Point(323, 394);
			this.chkContact.Name = "chkContact";
			this.chkContact.Size = new System.Drawing.Size(78, 17);
			this.chkContact.TabIndex = 31;
			this.chkContact.Text = "chkContact";
			this.chkContact.UseVisualStyleBackColor = false;
			this.chkContact.Visible = false;
			// 
			// chkInternal
			// 
			this.chkInternal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.chkInternal.AutoSize = true;
			this.chkInternal.BackColor = System.Drawing.Color.White;
			this.chkInternal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkInternal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.chkInternal.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkInternal.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.chkInternal.Location = new System.Drawing.Point(430, 394);
			this.chkInternal.Name = "chkInternal";
			this.chkInternal.Size = new System.Drawing.Size(76, 17);
			this.chkInternal.TabIndex = 32;
			this.chkInternal.Text = "chkInternal";
			this.chkInternal.UseVisualStyleBackColor = false;
			this.chkInternal.Visible = false;
			// 
			// cboGender
			// 
			this.cboGender.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
			this.cboGender.DropBorderColor = System.Drawing.Color.Empty;
			this.cboGender.DropButtonColor = System.Drawing.Color.Empty;
			this.cboGender.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cboGender.ItemHeight = 0;
			this.cboGender.Location = new System.Drawing.Point(528, 392);
			this.cboGender.Name = "cboGender";
			this.cboGender.Size = new System.Drawing.Size(79, 20);
			this.cboGender.TabIndex = 10;
			this.cboGender.Visible = false;
			this.cboGender.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			// 
			// lblPersonalDetail
			// 
			this.lblPersonalDetail.AutoSize = true;
			this.lblPersonalDetail.BackColor = System.Drawing.Color.Transparent;
			this.lblPersonalDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblPersonalDetail.Location = new System.Drawing.Point(489, 392);
			this.lblPersonalDetail.Name = "lblPersonalDetail";
			this.lblPersonalDetail.Size = new System.Drawing.Size(131, 17);
			this.lblPersonalDetail.TabIndex = 232;
			this.lblPersonalDetail.Text = "lblPersonalDetail";
			this.lblPersonalDetail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cboManager
			// 
			this.cboManager.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
			this.cboManager.DropBorderColor = System.Drawing.Color.Empty;
			this.cboManager.DropButtonColor = System.Drawing.Color.Empty;
			this.cboManager.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
			this.cboManager.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cboManager.ItemHeight = 0;
			this.cboManager.Location = new System.Drawing.Point(432, 412);
			this.cboManager.Name = "cboManager";
			this.cboManager.Size = new System.Drawing.Size(200, 21);
			this.cboManager.TabIndex = 245;
			this.cboManager.Visible = false;
			// 
			// lblManager
			// 
			this.lblManager.Location = new System.Drawing.Point(354, 412);
			this.lblManager.Name = "lblManager";
			this.lblManager.Size = new System.Drawing.Size(83, 20);
			this.lblManager.TabIndex = 246;
			this.lblManager.Text = "lblManager";
			this.lblManager.Visible = false;
			// 
			// lblCostHour
			// 
			this.lblCostHour.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblCostHour.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCostHour.ForeColor = System.Drawing.Color.Black;
			this.lblCostHour.Location = new System.Drawing.Point(325, 268);
			this.lblCostHour.Name = "lblCostHour";
			this.lblCostHour.Size = new System.Drawing.Size(62, 20);
			this.lblCostHour.TabIndex = 249;
			this.lblCostHour.Text = "Cost/Hr";
			this.lblCostHour.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblCostHour.Visible = false;
			// 
			// txtCostHour
			// 
			this.txtCostHour.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.txtCostHour.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.txtCostHour.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.txtCostHour.DecimalDigits = 2;
			this.txtCostHour.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtCostHour.Location = new System.Drawing.Point(416, 268);
			this.txtCostHour.Name = "txtCostHour";
			this.txtCostHour.Size = new System.Drawing.Size(202, 20);
			this.txtCostHour.TabIndex = 250;
			this.txtCostHour.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.txtCostHour.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
			this.txtCostHour.Visible = false;
			// 
			// chkTaxClient
			// 
			this.chkTaxClient.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.chkTaxClient.AutoSize = true;
			this.chkTaxClient.BackColor = System.Drawing.Color.White;
			this.chkTaxClient.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkTaxClient.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.chkTaxClient.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkTaxClient.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.chkTaxClient.Location = new System.Drawing.Point(415, 394);
			this.chkTaxClient.Name = "chkTaxClient";
			this.chkTaxClient.Size = new System.Drawing.Size(85, 17);
			this.chkTaxClient.TabIndex = 251;
			this.chkTaxClient.Text = "chkTaxClient";
			this.chkTaxClient.UseVisualStyleBackColor = false;
			this.chkTaxClient.Visible = false;
			// 
			// cmbBalanceMonth
			// 
			this.cmbBalanceMonth.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
			this.cmbBalanceMonth.DropBorderColor = System.Drawing.Color.Empty;
			this.cmbBalanceMonth.DropButtonColor = System.Drawing.Color.Empty;
			this.cmbBalanceMonth.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmbBalanceMonth.ItemHeight = 0;
			this.cmbBalanceMonth.Location = new System.Drawing.Point(416, 320);
			this.cmbBalanceMonth.Name = "cmbBalanceMonth";
			this.cmbBalanceMonth.Size = new System.Drawing.Size(200, 20);
			this.cmbBalanceMonth.TabIndex = 29;
			// 
			// frmMainDetails
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(632, 425);
			this.Controls.Add(this.cmbBalanceMonth);
			this.Controls.Add(this.chkTaxClient);
			this.Controls.Add(this.txtCostHour);
			this.Controls.Add(this.lblCostHour);
			this.Controls.Add(this.lblManager);
			this.Controls.Add(this.cboManager);
			this.Controls.Add(this.lblPersonalDetail);
			this.Controls.Add(this.cboGender);
			this.Controls.Add(this.chkContact);
			this.Controls.Add(this.chkInternal);
			this.Controls.Add(this.lblFamilyGroup);
			this.Controls.Add(this.cboFamilyGroup);
			this.Controls.Add(this.txtACN);
			this.Controls.Add(this.lblACN);
			this.Controls.Add(this.txtABN);
			this.Controls.Add(this.lblABN);
			this.Controls.Add(this.txtTFN);
			this.Controls.Add(this.lblTFN);
			this.Controls.Add(this.txtAddressee);
			this.Controls.Add(this.lblAddressee);
			this.Controls.Add(this.rdoOrganisation);
			this.Controls.Add(this.txtUTR);
			this.Controls.Add(this.txtNINumber);
			this.Controls.Add(this.lblUTR);
			this.Controls.Add(this.lblNINumber);
			this.Controls.Add(this.cboContactType);
			this.Controls.Add(this.lblContactType);
			this.Controls.Add(this.txtAge);
			this.Controls.Add(this.dtStartDate);
			this.Controls.Add(this.lblStartDate);
			this.Controls.Add(this.txtPlaceOfBirth);
			this.Controls.Add(this.txtInitials);
			this.Controls.Add(this.txtMailingName);
			this.Controls.Add(this.txtSalutation);
			this.Controls.Add(this.txtUserName);
			this.Controls.Add(this.txtCode);
			this.Controls.Add(this.txtSuffix);
			this.Controls.Add(this.txtLastName);
			this.Controls.Add(this.txtMiddleName);
			this.Controls.Add(this.txtFirstName);
			this.Controls.Add(this.txtTitle);
			this.Controls.Add(this.lblPlaceOfBirth);
			this.Controls.Add(this.lblAge);
			this.Controls.Add(this.cboCategory);
			this.Controls.Add(this.lblCategory);
			this.Controls.Add(this.cboCentre);
			this.Controls.Add(this.lblCentre);
			this.Controls.Add(this.cboCompany);
			this.Controls.Add(this.lblCompany);
			this.Controls.Add(this.cboOffice);
			this.Controls.Add(this.lblOffice);
			this.Controls.Add(this.cboDept);
			this.Controls.Add(this.lblDept);
			this.Controls.Add(this.cboPartner);
			this.Controls.Add(this.lblPartner);
			this.Controls.Add(this.lblInitials);
			this.Controls.Add(this.lblMailingName);
			this.Controls.Add(this.lblSalutation);
			this.Controls.Add(this.cboTaxType);
			this.Controls.Add(this.lblTaxType);
			this.Controls.Add(this.dtDateOfBirth);
			this.Controls.Add(this.lblDOB);
			this.Controls.Add(this.Panel1);
			this.Controls.Add(this.lblGender);
			this.Controls.Add(this.lblUserName);
			this.Controls.Add(this.lblCode);
			this.Controls.Add(this.lblSuffix);
			this.Controls.Add(this.lblLastName);
			this.Controls.Add(this.lblMiddleName);
			this.Controls.Add(this.lblFirstName);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.rdoPerson);
			this.Controls.Add(this.lblType);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmMainDetails";
			this.Text = "frmMainDetails";
			this.Panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ErrorProvider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
