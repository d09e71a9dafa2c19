using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml;

using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

using Renladex.VPM.Client.UIHelperClasses;

namespace Renladex.VPM.Client.ClientFrameWork
{
    public class frmAddAddress : frmBase, MYOB.CSSInterface.ICSSAlternativeHelpName
    {
        private System.Data.DataTable dtAddresses = new System.Data.DataTable();
        private string mstrCurrAddressId;
        private bool blnEmailDirty = false;
        private bool blnPhoneDirty = false;
        private bool blnFaxDirty = false;
        private bool blnMobileDirty = false;
        private bool blnInitialise;
        private modEnums.eDetailsFormType DetType;

        #region "Windows Form Designer generated code "
        private System.ComponentModel.IContainer components;
        internal s6Heading lblAddresses;
        internal s6Heading lblPhone_Other;
        internal System.Windows.Forms.ImageList ImageList2;
        internal s6MediumTextBox txtLine3;
        internal s6MediumTextBox txtLine2;
        internal System.Windows.Forms.Label lblCountry;
        internal System.Windows.Forms.Label lblPostCode;
        internal System.Windows.Forms.Label lblCounty;
        internal System.Windows.Forms.Label lblTown;
        internal System.Windows.Forms.Label lblAddress;
        internal System.Windows.Forms.Label lblAddressTypes;
        internal s6EMailText txtEmail;
        internal s6MediumTextBox txtMobile;
        internal s6MediumTextBox txtFax;
        internal s6MediumTextBox txtPhone;
        internal System.Windows.Forms.Label lblEmail;
        internal System.Windows.Forms.Label lblMobile;
        internal System.Windows.Forms.Label lblFax;
        internal System.Windows.Forms.Label lblPhone;
        internal s6TextBoxwithButton txtLine1;
        internal s6TextBoxwithButton txtTown;
        internal s6TextBoxwithButton txtPostCode;
        internal MYOB.AF.Core.CommonControls.MYOBButton cmdClear;
        internal s6MediumTextBox txtCounty;
        internal s6MediumTextBox txtCountry;
        internal Janus.Windows.GridEX.GridEX grdAddressTypes;

        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAddAddress));
            this.ImageList2 = new System.Windows.Forms.ImageList(this.components);
            this.lblAddresses = new s6Heading();
            this.lblPhone_Other = new s6Heading();
            this.lblAddressTypes = new System.Windows.Forms.Label();
            this.txtLine3 = new s6MediumTextBox();
            this.txtLine2 = new s6MediumTextBox();
            this.lblCountry = new System.Windows.Forms.Label();
            this.lblPostCode = new System.Windows.Forms.Label();
            this.lblCounty = new System.Windows.Forms.Label();
            this.lblTown = new System.Windows.Forms.Label();
            this.lblAddress = new System.Windows.Forms.Label();
            this.txtEmail = new s6EMailText();
            this.txtMobile = new s6MediumTextBox();
            this.txtFax = new s6MediumTextBox();
            this.txtPhone = new s6MediumTextBox();
            this.lblEmail = new System.Windows.Forms.Label();
            this.lblMobile = new System.Windows.Forms.Label();
            this.lblFax = new System.Windows.Forms.Label();
            this.lblPhone = new System.Windows.Forms.Label();
            this.txtLine1 = new s6TextBoxwithButton();
            this.txtTown = new s6TextBoxwithButton();
            this.txtPostCode = new s6TextBoxwithButton();
            this.cmdClear = new MYOB.AF.Core.CommonControls.MYOBButton();
            this.txtCounty = new s6MediumTextBox();
            this.txtCountry = new s6MediumTextBox();
            this.grdAddressTypes = new Janus.Windows.GridEX.GridEX();
            ((System.ComponentModel.ISupportInitialize)(this.grdAddressTypes)).BeginInit();
            this.SuspendLayout();
            //
            //ImageList2
            //
            this.ImageList2.ImageSize = new System.Drawing.Size(16, 16);
            this.ImageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageList2.ImageStream")));
            this.ImageList2.TransparentColor = System.Drawing.Color.Transparent;
            //
            //lblAddresses
            //
            this.lblAddresses.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.lblAddresses.ForeColor = System.Drawing.Color.Black;
            this.lblAddresses.Location = new System.Drawing.Point(8, 8);
            this.lblAddresses.Name = "lblAddresses";
            this.lblAddresses.Size = new System.Drawing.Size(304, 20);
            this.lblAddresses.TabIndex = 0;
            this.lblAddresses.Text = "lblAddresses";
            this.lblAddresses.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            //lblPhone_Other
            //
            this.lblPhone_Other.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.lblPhone_Other.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.lblPhone_Other.ForeColor = System.Drawing.Color.Black;
            this.lblPhone_Other.Location = new System.Drawing.Point(328, 8);
            this.lblPhone_Other.Name = "lblPhone_Other";
            this.lblPhone_Other.Size = new System.Drawing.Size(296, 20);
            this.lblPhone_Other.TabIndex = 16;
            this.lblPhone_Other.Text = "lblPhone_Other";
            this.lblPhone_Other.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            //lblAddressTypes
            //
            this.lblAddressTypes.Location = new System.Drawing.Point(8, 40);
            this.lblAddressTypes.Name = "lblAddressTypes";
            this.lblAddressTypes.Size = new System.Drawing.Size(150, 20);
            this.lblAddressTypes.TabIndex = 1;
            this.lblAddressTypes.Text = "lblAddressTypes";
            //
            //txtLine3
            //
            this.txtLine3.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.txtLine3.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.txtLine3.Location = new System.Drawing.Point(112, 216);
            this.txtLine3.Name = "txtLine3";
            this.txtLine3.Size = new System.Drawing.Size(200, 20);
            this.txtLine3.TabIndex = 6;
            this.txtLine3.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.txtLine3.Validated += new System.EventHandler(this.txtLine3_Validated);
            //
            //txtLine2
            //
            this.txtLine2.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.txtLine2.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.txtLine2.Location = new System.Drawing.Point(112, 192);
            this.txtLine2.Name = "txtLine2";
            this.txtLine2.Size = new System.Drawing.Size(200, 20);
            this.txtLine2.TabIndex = 5;
            this.txtLine2.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.txtLine2.Validated += new System.EventHandler(this.txtLine2_Validated);
            //
            //lblCountry
            //
            this.lblCountry.Location = new System.Drawing.Point(8, 312);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Size = new System.Drawing.Size(150, 20);
            this.lblCountry.TabIndex = 13;
            this.lblCountry.Text = "lblCountry";
            //
            //lblPostCode
            //
            this.lblPostCode.Location = new System.Drawing.Point(8, 288);
            this.lblPostCode.Name = "lblPostCode";
            this.lblPostCode.Size = new System.Drawing.Size(150, 20);
            this.lblPostCode.TabIndex = 11;
            this.lblPostCode.Text = "lblPostCode";
            //
            //lblCounty
            //
            this.lblCounty.Location = new System.Drawing.Point(8, 264);
            this.lblCounty.Name = "lblCounty";
            this.lblCounty.Size = new System.Drawing.Size(150, 20);
            this.lblCounty.TabIndex = 9;
            this.lblCounty.Text = "lblCounty";
            //
            //lblTown
            //
            this.lblTown.Location = new System.Drawing.Point(8, 240);
            this.lblTown.Name = "lblTown";
            this.lblTown.Size = new System.Drawing.Size(150, 20);
            this.lblTown.TabIndex = 7;
            this.lblTown.Text = "lblTown";
            //
            //lblAddress
            //
            this.lblAddress.Location = new System.Drawing.Point(8, 168);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(150, 20);
            this.lblAddress.TabIndex = 3;
            this.lblAddress.Text = "lblAddress";
            //
            //txtEmail
            //
            this.txtEmail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtEmail.Cursor = System.Windows.Forms.Cursors.Hand;
            this.txtEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.txtEmail.ForeColor = System.Drawing.Color.Blue;
            this.txtEmail.Location = new System.Drawing.Point(424, 136);
            this.txtEmail.Multiline = false;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(200, 20);
            this.txtEmail.TabIndex = 24;
            this.txtEmail.Text = "";
            this.txtEmail.TextChanged += new System.EventHandler(this.txtEMail_TextChanged);
            this.txtEmail.Leave += new System.EventHandler(this.txtEmail_Leave);
            //
            //txtMobile
            //
            this.txtMobile.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.txtMobile.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.txtMobile.Location = new System.Drawing.Point(424, 104);
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Size = new System.Drawing.Size(200, 20);
            this.txtMobile.TabIndex = 22;
            this.txtMobile.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.txtMobile.TextChanged += new System.EventHandler(this.txtMobile_TextChanged);
            //
            //txtFax
            //
            this.txtFax.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.txtFax.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.txtFax.Location = new System.Drawing.Point(424, 72);
            this.txtFax.Name = "txtFax";
            this.txtFax.Size = new System.Drawing.Size(200, 20);
            this.txtFax.TabIndex = 20;
            this.txtFax.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.txtFax.TextChanged += new System.EventHandler(this.txtFax_TextChanged);
            //
            //txtPhone
            //
            this.txtPhone.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.txtPhone.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.txtPhone.Location = new System.Drawing.Point(424, 40);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(200, 20);
            this.txtPhone.TabIndex = 18;
            this.txtPhone.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.txtPhone.TextChanged += new System.EventHandler(this.txtPhone_TextChanged);
            //
            //lblEmail
            //
            this.lblEmail.Location = new System.Drawing.Point(328, 136);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(150, 20);
            this.lblEmail.TabIndex = 23;
            this.lblEmail.Text = "lblEmail";
            //
            //lblMobile
            //
            this.lblMobile.Location = new System.Drawing.Point(328, 104);
            this.lblMobile.Name = "lblMobile";
            this.lblMobile.Size = new System.Drawing.Size(150, 20);
            this.lblMobile.TabIndex = 21;
            this.lblMobile.Text = "lblMobile";
            //
            //lblFax
            //
            this.lblFax.Location = new System.Drawing.Point(328, 72);
            this.lblFax.Name = "lblFax";
            this.lblFax.Size = new System.Drawing.Size(150, 20);
            this.lblFax.TabIndex = 19;
            this.lblFax.Text = "lblFax";
            //
            //lblPhone
            //
            this.lblPhone.Location = new System.Drawing.Point(328, 40);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(150, 20);
            this.lblPhone.TabIndex = 17;
            this.lblPhone.Text = "lblPhone";
            //
            //txtLine1
            //
            this.txtLine1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.txtLine1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.txtLine1.BackColor = System.Drawing.Color.White;
            this.txtLine1.ButtonStyle = Janus.Windows.GridEX.EditControls.EditButtonStyle.Ellipsis;
            this.txtLine1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.txtLine1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtLine1.Location = new System.Drawing.Point(112, 168);
            this.txtLine1.Name = "txtLine1";
            this.txtLine1.Size = new System.Drawing.Size(200, 20);
            this.txtLine1.TabIndex = 4;
            this.txtLine1.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.txtLine1.Validated += new System.EventHandler(this.txtLine1_Validated);
            this.txtLine1.ButtonClick += new System.EventHandler(this.txtLine1_ButtonClick);
            //
            //txtTown
            //
            this.txtTown.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.txtTown.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.txtTown.BackColor = System.Drawing.Color.White;
            this.txtTown.ButtonStyle = Janus.Windows.GridEX.EditControls.EditButtonStyle.Ellipsis;
            this.txtTown.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.txtTown.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtTown.Location = new System.Drawing.Point(112, 240);
            this.txtTown.Name = "txtTown";
            this.txtTown.Size = new System.Drawing.Size(200, 20);
            this.txtTown.TabIndex = 8;
            this.txtTown.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.txtTown.Validated += new System.EventHandler(this.txtTown_Validated);
            this.txtTown.ButtonClick += new System.EventHandler(this.txtTown_ButtonClick);
            //
            //txtPostCode
            //
            this.txtPostCode.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.txtPostCode.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.txtPostCode.BackColor = System.Drawing.Color.White;
            this.txtPostCode.ButtonStyle = Janus.Windows.GridEX.EditControls.EditButtonStyle.Ellipsis;
            this.txtPostCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPostCode.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.txtPostCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtPostCode.Location = new System.Drawing.Point(112, 288);
            this.txtPostCode.Name = "txtPostCode";
            this.txtPostCode.Size = new System.Drawing.Size(200, 20);
            this.txtPostCode.TabIndex = 12;
            this.txtPostCode.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.txtPostCode.Validated += new System.EventHandler(this.txtPostCode_Validated);
            this.txtPostCode.ButtonClick += new System.EventHandler(this.txtPostCode_ButtonClick);
            //
            //cmdClear
            //
            this.cmdClear.Location = new System.Drawing.Point(232, 344);
            this.cmdClear.Name = "cmdClear";
            this.cmdClear.Size = new System.Drawing.Size(80, 24);
            this.cmdClear.TabIndex = 15;
            this.cmdClear.Text = "cmdClear";
            this.cmdClear.Click += new MYOB.AF.Core.CommonControls.MYOBButton.ClickEventHandler(this.cmdClear_Click);
            //
            //txtCounty
            //
            this.txtCounty.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.txtCounty.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.txtCounty.Location = new System.Drawing.Point(112, 264);
            this.txtCounty.Name = "txtCounty";
            this.txtCounty.Size = new System.Drawing.Size(200, 20);
            this.txtCounty.TabIndex = 10;
            this.txtCounty.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.txtCounty.Validated += new System.EventHandler(this.txtCounty_Validated);
            //
            //txtCountry
            //
            this.txtCountry.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.txtCountry.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.txtCountry.Location = new System.Drawing.Point(112, 312);
            this.txtCountry.Name = "txtCountry";
            this.txtCountry.Size = new System.Drawing.Size(200, 20);
            this.txtCountry.TabIndex = 14;
            this.txtCountry.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.txtCountry.Validated += new System.EventHandler(this.txtCountry_Validated);
            //
            //grdAddressTypes
            //
            this.grdAddressTypes.AllowColumnDrag = false;
            this.grdAddressTypes.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.grdAddressTypes.ColumnAutoResize = true;
            this.grdAddressTypes.GroupByBoxVisible = false;
            this.grdAddressTypes.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.grdAddressTypes.Location = new System.Drawing.Point(112, 40);
            this.grdAddressTypes.Name = "grdAddressTypes";
            this.grdAddressTypes.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdAddressTypes.Size = new System.Drawing.Size(200, 120);
            this.grdAddressTypes.TabIndex = 2;
            this.grdAddressTypes.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
            this.grdAddressTypes.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.grdAddressTypes.SelectionChanged += new System.EventHandler(this.grdAddressTypes_SelectionChanged);
            //
            //frmAddAddress
            //
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(632, 398);
            this.Controls.Add(this.grdAddressTypes);
            this.Controls.Add(this.txtCountry);
            this.Controls.Add(this.txtCounty);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.txtMobile);
            this.Controls.Add(this.txtFax);
            this.Controls.Add(this.txtPhone);
            this.Controls.Add(this.txtPostCode);
            this.Controls.Add(this.txtTown);
            this.Controls.Add(this.txtLine3);
            this.Controls.Add(this.txtLine2);
            this.Controls.Add(this.txtLine1);
            this.Controls.Add(this.cmdClear);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.lblMobile);
            this.Controls.Add(this.lblFax);
            this.Controls.Add(this.lblCountry);
            this.Controls.Add(this.lblPostCode);
            this.Controls.Add(this.lblCounty);
            this.Controls.Add(this.lblTown);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.lblPhone_Other);
            this.Controls.Add(this.lblAddresses);
            this.Controls.Add(this.lblPhone);
            this.Controls.Add(this.lblAddressTypes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmAddAddress";
            ((System.ComponentModel.ISupportInitialize)(this.grdAddressTypes)).EndInit();
            this.ResumeLayout(false);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing) {
                this.RemoveEventHandlers();
                if ((this.components != null)) {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
		#endregion

        private System.Data.DataTable Addresses
        {
            get { return dtAddresses; }
            set { dtAddresses = value; }
        }

        #region "Constructors..."
        public frmAddAddress(modEnums.eDetailsFormType eType)
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            DetType = eType;
            FormatScreen();
            DefineTable();
            blnInitialise = true;
            LoadForm();

            blnInitialise = false;

            this.AddEventHandlers();
        }
        #endregion

        public void GetAddressXml(XmlTextWriter xw)
        {
            try
            {
                ConstructAddressId(xw);
                ConstructAddresses(xw);

                System.Data.DataSet dsNumTypes = MYOB.Central.WS.WebServices.Core.WzdRetrievePrimaryNumTypes(LocalSettings.ConnectionStringKey);
                if (dsNumTypes.Tables[0].Rows.Count > 0) {
                    xw.WriteStartElement("PhoneDetails");
                    DataRow[] drHits = dsNumTypes.Tables[0].Select("PrimaryTel = 1");
                    if (blnPhoneDirty == true) {
                        xw.WriteStartElement("Table");
                        xw.WriteAttributeString("ModifyType", "N");
                        xw.WriteAttributeString("PhoneNumber", txtPhone.Text);
                        xw.WriteAttributeString("PhoneNumTypeId", UIHelperClass.NZ(drHits[0]["PhoneNumTypeID"], "").ToString());
                        xw.WriteAttributeString("PhoneNumberClean", GlobalFunctions.RemoveNonNumeric(txtPhone.Text));
                        xw.WriteEndElement();
                    }
                    drHits = dsNumTypes.Tables[0].Select("PrimaryFax = 1");
                    if (blnFaxDirty == true) {
                        xw.WriteStartElement("Table");
                        xw.WriteAttributeString("ModifyType", "N");
                        xw.WriteAttributeString("PhoneNumber", txtFax.Text);
                        xw.WriteAttributeString("PhoneNumTypeId", UIHelperClass.NZ(drHits[0]["PhoneNumTypeID"], "").ToString());
                        xw.WriteAttributeString("PhoneNumberClean", GlobalFunctions.RemoveNonNumeric(txtFax.Text));
                        xw.WriteEndElement();
                    }
                    drHits = dsNumTypes.Tables[0].Select("PrimaryMobile = 1");
                    if (blnMobileDirty == true) {
                        xw.WriteStartElement("Table");
                        xw.WriteAttributeString("ModifyType", "N");
                        xw.WriteAttributeString("PhoneNumber", txtMobile.Text);
                        xw.WriteAttributeString("PhoneNumTypeId", UIHelperClass.NZ(drHits[0]["PhoneNumTypeID"], "").ToString());
                        xw.WriteAttributeString("PhoneNumberClean", GlobalFunctions.RemoveNonNumeric(txtMobile.Text));
                        xw.WriteEndElement();
                    }
                    drHits = dsNumTypes.Tables[0].Select("PrimaryEmail = 1");
                    if (blnEmailDirty == true) {
                        if ((string.Compare(txtEmail.Text, LocalSettings.VPMRSForms.GetString("lblBlankEMail.Text")) == 0)) {
                            txtEmail.Text = null;
                        }
                        string strPhoneNumber = txtEmail.Text.Trim();
                        xw.WriteStartElement("Table");
                        xw.WriteAttributeString("ModifyType", "N");
                        xw.WriteAttributeString("PhoneNumber", strPhoneNumber);
                        xw.WriteAttributeString("PhoneNumTypeId", UIHelperClass.NZ(drHits[0]["PhoneNumTypeID"], "").ToString());
                        xw.WriteAttributeString("PhoneNumberClean", GlobalFunctions.RemoveNonNumeric(strPhoneNumber));
                        xw.WriteEndElement();
                    }
                    xw.WriteEndElement();
                }
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                Exception ex = exc;
                Interaction.MsgBox(ex.Message, MsgBoxStyle.OkOnly, null);
                ProjectData.ClearProjectError();
            }
        }

        private void FormatScreen()
        {
            System.Windows.Forms.ToolTip tt = new ToolTip();

            lblAddressTypes.Text = LocalSettings.VPMRSForms.GetString("lblAddressType.Text");
            ComplianceRegions.SetAddressLabels(lblAddress, lblTown, lblCounty, lblPostCode, lblCountry);

            lblPhone.Text = LocalSettings.VPMRSForms.GetString("lblPhone.Text");
            lblFax.Text = LocalSettings.VPMRSForms.GetString("lblFax.Text");
            lblMobile.Text = LocalSettings.VPMRSForms.GetString("lblMobile.Text");
            lblEmail.Text = LocalSettings.VPMRSForms.GetString("lblEMail.Text");

            txtEmail.Text = LocalSettings.VPMRSForms.GetString("lblBlankEMail.Text");
            tt.SetToolTip(txtEmail, LocalSettings.VPMRSForms.GetString("frmClientAddress.txtEMail.Tooltip.Text"));

            lblAddresses.Text = LocalSettings.VPMRSForms.GetString("frmClientAddress.lblAddresses.Text");
            lblPhone_Other.Text = LocalSettings.VPMRSForms.GetString("frmClientAddress.lblPhone_Other.Text");

            cmdClear.Text = LocalSettings.VPMRSForms.GetString("btnClear.Text");

            blnEmailDirty = false;
            blnPhoneDirty = false;
            blnFaxDirty = false;
            blnMobileDirty = false;
        }

        private void DefineTable()
        {
            DataColumn colAddressTypes;
            Janus.Windows.GridEX.GridEXColumn grdCol;

            DataColumn[] PrimaryKeyColumn = new DataColumn[1];

            Janus.Windows.GridEX.GridEXTable tblLayout;
            tblLayout = new Janus.Windows.GridEX.GridEXTable();
            grdAddressTypes.RootTable = tblLayout;

            // Setup fields for the address types grid
            grdCol = tblLayout.Columns.Add("AddressTypeId");
            grdCol.Key = "AddressTypeId";
            grdCol.Width = 0;
            grdCol.Visible = false;
            grdCol.DataMember = "AddressTypeId";
            grdCol.Selectable = false;
            grdCol = null;

            grdCol = tblLayout.Columns.Add("AddressTypeDesc");
            grdCol.Caption = LocalSettings.VPMRSForms.GetString("lblAddressType.Text");
            grdCol.Visible = true;
            grdCol.DataMember = "AddressTypeDesc";
            grdCol.Selectable = false;
            grdCol.AutoSize();
            grdCol = null;

            // Setup the underlying table
            colAddressTypes = Addresses.Columns.Add("AddressTypeId");
            colAddressTypes.DataType = Type.GetType("System.Int16");
            colAddressTypes.ColumnName = "AddressTypeId";
            colAddressTypes = null;

            colAddressTypes = Addresses.Columns.Add("AddressId");
            colAddressTypes.DataType = Type.GetType("System.Int32");
            colAddressTypes.ColumnName = "AddressId";
            colAddressTypes.DefaultValue = 0;
            colAddressTypes = null;

            colAddressTypes = Addresses.Columns.Add("Line1");
            colAddressTypes.DataType = Type.GetType("System.String");
            colAddressTypes.ColumnName = "Line1";
            colAddressTypes = null;

            colAddressTypes = Addresses.Columns.Add("Line2");
            colAddressTypes.DataType = Type.GetType("System.String");
            colAddressTypes.ColumnName = "Line2";
            colAddressTypes = null;

            colAddressTypes = Addresses.Columns.Add("Line3");
            colAddressTypes.DataType = Type.GetType("System.String");
            colAddressTypes.ColumnName = "Line3";
            colAddressTypes = null;

            colAddressTypes = Addresses.Columns.Add("Town");
            colAddressTypes.DataType = Type.GetType("System.String");
            colAddressTypes.ColumnName = "Town";
            colAddressTypes = null;

            colAddressTypes = Addresses.Columns.Add("County");
            colAddressTypes.DataType = Type.GetType("System.String");
            colAddressTypes.ColumnName = "County";
            colAddressTypes = null;

            colAddressTypes = Addresses.Columns.Add("PostCode");
            colAddressTypes.DataType = Type.GetType("System.String");
            colAddressTypes.ColumnName = "PostCode";
            colAddressTypes = null;

            colAddressTypes = Addresses.Columns.Add("Country");
            colAddressTypes.DataType = Type.GetType("System.String");
            colAddressTypes.ColumnName = "Country";
            colAddressTypes = null;

            colAddressTypes = Addresses.Columns.Add("AddressTypeDesc");
            colAddressTypes.DataType = Type.GetType("System.String");
            colAddressTypes.ColumnName = "AddressTypeDesc";
            colAddressTypes = null;

            PrimaryKeyColumn[0] = Addresses.Columns["AddressTypeId"];
            Addresses.PrimaryKey = PrimaryKeyColumn;

            grdAddressTypes.SetDataBinding(Addresses, "");

            UIHelperClass.RestoreGridLayout("MyClientAddressTypeGrid", grdAddressTypes, false);
        }

        private void LoadForm()
        {
            DataRow drNewRow;
            DataSet dsAddressTypes = MYOB.Central.WS.WebServices.Client.WzdRetrieveAddressTypes(LocalSettings.ConnectionStringKey);
            try {
                foreach (DataRow drAddressType in dsAddressTypes.Tables[0].Rows) {
                    drNewRow = Addresses.NewRow();
                    drNewRow["AddressTypeId"] = drAddressType["AddressTypeId"];
                    drNewRow["AddressTypeDesc"] = drAddressType["AddressTypeDesc"];
                    Addresses.Rows.Add(drNewRow);
                }
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                Exception ex = exc;
                ProjectData.ClearProjectError();
            }
        }
        private void PopulateAddress()
        {
            DataView dvAddress = new DataView(Addresses);
            try {
                dvAddress.RowFilter = "AddressTypeId = " + grdAddressTypes.GetValue("AddressTypeId").ToString();
                DataRow drAddress = dvAddress[0].Row;
                this.txtLine1.Text = UIHelperClass.NZ(drAddress["Line1"], "").ToString();
                this.txtLine2.Text = UIHelperClass.NZ(drAddress["Line2"], "").ToString();
                this.txtLine3.Text = UIHelperClass.NZ(drAddress["Line3"], "").ToString();
                this.txtTown.Text = UIHelperClass.NZ(drAddress["Town"], "").ToString();
                this.txtCounty.Text = UIHelperClass.NZ(drAddress["County"], "").ToString();
                this.txtCountry.Text = UIHelperClass.NZ(drAddress["Country"], "").ToString();
                this.txtPostCode.Text = UIHelperClass.NZ(drAddress["PostCode"], "").ToString();
                if (Conversions.ToInteger(drAddress["AddressId"]) > 0) {
                    EnableAddress(false);
                } else {
                    EnableAddress(true);
                }
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                Exception ex = exc;
                ProjectData.ClearProjectError();
            }
        }

        private void EnableAddress(bool Enable)
        {
            this.txtLine1.Enabled = Enable;
            this.txtLine2.Enabled = Enable;
            this.txtLine3.Enabled = Enable;
            this.txtCountry.Enabled = Enable;
            this.txtCounty.Enabled = Enable;
            this.txtPostCode.Enabled = Enable;
            this.txtTown.Enabled = Enable;
        }

        private void UpdateAddress()
        {
            DataView dvAddress = new DataView(Addresses);
            try {
                dvAddress.RowFilter = "AddressTypeId = " + grdAddressTypes.GetValue("AddressTypeId").ToString();
                DataRow drAddress = dvAddress[0].Row;
                drAddress["Line1"] = this.txtLine1.Text;
                drAddress["Line2"] = this.txtLine2.Text;
                drAddress["Line3"] = this.txtLine3.Text;
                drAddress["Town"] = this.txtTown.Text;
                drAddress["County"] = this.txtCounty.Text;
                drAddress["Country"] = this.txtCountry.Text;
                drAddress["PostCode"] = this.txtPostCode.Text;
                drAddress.AcceptChanges();
                Addresses.AcceptChanges();
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                Exception ex = exc;
                ProjectData.ClearProjectError();
            }
        }

        private void ClearAddress()
        {
            DataView dvAddress = new DataView(Addresses);
            try {
                dvAddress.RowFilter = "AddressTypeId = " + grdAddressTypes.GetValue("AddressTypeId").ToString();
                DataRow drAddress = dvAddress[0].Row;
                drAddress["AddressId"] = 0;
                drAddress["Line1"] = "";
                drAddress["Line2"] = "";
                drAddress["Line3"] = "";
                drAddress["Town"] = "";
                drAddress["County"] = "";
                drAddress["Country"] = "";
                drAddress["PostCode"] = "";
                drAddress.AcceptChanges();
                Addresses.AcceptChanges();
                PopulateAddress();
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                Exception ex = exc;
                ProjectData.ClearProjectError();
            }
        }

        private void AddEventHandlers()
        {
            Client.frmAddressMaintenance.WzdAddressLinked += UpdateAddressGrid;
            Client.frmAddressMaintenance.WzdAddressUpdated += UpdateAddress;
            Client.frmAddressMaintenance.WzdDeleteAddress += DeleteAddress;
        }
        private void UpdateAddress(DataRow AddressDetail)
        {
            DataView dvAddress = new DataView(Addresses);
            try {
                dvAddress.RowFilter = "AddressTypeId = " + grdAddressTypes.GetValue("AddressTypeId").ToString();
                DataRow drAddress = dvAddress[0].Row;
                drAddress["AddressId"] = AddressDetail["AddressId"];
                drAddress["Line1"] = AddressDetail["Line1"];
                drAddress["Line2"] = AddressDetail["Line2"];
                drAddress["Line3"] = AddressDetail["Line3"];
                drAddress["Town"] = AddressDetail["Town"];
                drAddress["County"] = AddressDetail["County"];
                drAddress["Country"] = AddressDetail["Country"];
                drAddress["PostCode"] = AddressDetail["PostCode"];
                drAddress.AcceptChanges();
                Addresses.AcceptChanges();
                PopulateAddress();
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                Exception ex = exc;
                ProjectData.ClearProjectError();
            }
        }

        private void DeleteAddress(int AddressId)
        {
            ClearAddress();
        }

        private void UpdateAddressGrid(DataTable AddressDetails)
        {
            DataView dvAddress = new DataView(Addresses);
            try {
                if (AddressDetails.Rows.Count > 0) {
                    dvAddress.RowFilter = "AddressTypeId = " + grdAddressTypes.GetValue("AddressTypeId").ToString();
                    DataRow drAddress = dvAddress[0].Row;
                    drAddress["AddressId"] = AddressDetails.Rows[0]["AddressId"];
                    drAddress["Line1"] = AddressDetails.Rows[0]["Line1"];
                    drAddress["Line2"] = AddressDetails.Rows[0]["Line2"];
                    drAddress["Line3"] = AddressDetails.Rows[0]["Line3"];
                    drAddress["Town"] = AddressDetails.Rows[0]["Town"];
                    drAddress["County"] = AddressDetails.Rows[0]["County"];
                    drAddress["Country"] = AddressDetails.Rows[0]["Country"];
                    drAddress["PostCode"] = AddressDetails.Rows[0]["PostCode"];
                    drAddress.AcceptChanges();
                    Addresses.AcceptChanges();
                    PopulateAddress();
                }
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                Exception ex = exc;
                ProjectData.ClearProjectError();
            }
        }

        private string ConstructAddressId()
        {
            System.IO.StringWriter strWriter = new System.IO.StringWriter();
            System.Xml.XmlTextWriter xw = new System.Xml.XmlTextWriter(strWriter);
            DataView dvAddress;
            dvAddress = new DataView(Addresses);
            dvAddress.RowFilter = "AddressId > 0";
            xw.WriteStartElement("AddressIdCollection");
            int xCounter = 0;
            for (xCounter = 0; xCounter <= dvAddress.Count - 1; xCounter++) {
                DataRow NewRow = dvAddress[xCounter].Row;
                xw.WriteStartElement("Address");
                xw.WriteAttributeString("AddressId", NewRow["AddressId"].ToString());
                xw.WriteEndElement();
            }
            xw.WriteEndElement();
            xw.Flush();

            return strWriter.ToString();
        }

        private void ConstructAddressId(XmlTextWriter xw)
        {
            DataView dvAddress;
            dvAddress = new DataView(Addresses);
            dvAddress.RowFilter = "AddressId > 0";
            xw.WriteStartElement("AddressIds");
            int xCounter = 0;
            for (xCounter = 0; xCounter <= dvAddress.Count - 1; xCounter++) {
                DataRow NewRow = dvAddress[xCounter].Row;
                xw.WriteStartElement("Table");
                xw.WriteAttributeString("AddressId", NewRow["AddressId"].ToString());
                xw.WriteAttributeString("AddressTypeId", NewRow["AddressTypeId"].ToString());
                xw.WriteEndElement();
            }
            xw.WriteEndElement();
        }

        private void ConstructAddresses(XmlTextWriter xw)
        {
            DataView dvAddress;
            dvAddress = new DataView(Addresses);
            dvAddress.RowFilter = "AddressId = 0";
            xw.WriteStartElement("Addresses");
            int xCounter = 0;
            for (xCounter = 0; xCounter <= dvAddress.Count - 1; xCounter++) {
                DataRow NewRow = dvAddress[xCounter].Row;
                if (NewRow["Line1"].ToString().Length > 0 | NewRow["Line2"].ToString().Length > 0 | NewRow["Line3"].ToString().Length > 0 | NewRow["Town"].ToString().Length > 0 | NewRow["County"].ToString().Length > 0 | NewRow["Country"].ToString().Length > 0 | NewRow["PostCode"].ToString().Length > 0) {
                    xw.WriteStartElement("Table");
                    xw.WriteAttributeString("AddressTypeId", NewRow["AddressTypeId"].ToString());
                    xw.WriteAttributeString("Line1", NewRow["Line1"].ToString());
                    xw.WriteAttributeString("Line2", NewRow["Line2"].ToString());
                    xw.WriteAttributeString("Line3", NewRow["Line3"].ToString());
                    xw.WriteAttributeString("Town", NewRow["Town"].ToString());
                    xw.WriteAttributeString("County", NewRow["County"].ToString());
                    xw.WriteAttributeString("Country", NewRow["Country"].ToString());
                    xw.WriteAttributeString("PostCode", NewRow["PostCode"].ToString());
                    xw.WriteEndElement();
                }
            }
            xw.WriteEndElement();
        }

        #region "Invokation routines..."
        private void LoadAddressMaint(string SearchText, modEnums.AddressSearchTypeChoice SearchChoice)
        {
            Client.frmAddressMaintenance lAddressMaint = null;
            mstrCurrAddressId = ConstructAddressId();
            FormFactory.Client.AddressMaintenance AddrMainFactory = new FormFactory.Client.AddressMaintenance(0, "", true, mstrCurrAddressId, true, LocalSettings.VPMRSForms.GetString("frmAddressMaintenance.Text"), SearchText, SearchChoice, Conversions.ToInteger(grdAddressTypes.GetValue("AddressTypeId")));
            if ((lAddressMaint == null)) {
                lAddressMaint = new Client.frmAddressMaintenance(AddrMainFactory);
            }
            lAddressMaint.Width = 700;
            lAddressMaint.Height = 400;
            lAddressMaint.StartPosition = FormStartPosition.CenterScreen;
            lAddressMaint.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            lAddressMaint.ShowDialog();
        }
        #endregion

        #region "Event Handlers..."
        private void txtEmail_Leave(System.Object sender, System.EventArgs e)
        {
            if (Operators.CompareString(txtEmail.Text, "", false) == 0)
            {
                txtEmail.Text = LocalSettings.VPMRSForms.GetString("lblBlankEMail.Text");
            }
            System.Windows.Forms.ToolTip tt = new ToolTip();
            tt.SetToolTip(txtEmail, LocalSettings.VPMRSForms.GetString("frmClientAddress.txtEMail.Tooltip.Text"));
        }

        private void txtEMail_TextChanged(System.Object sender, System.EventArgs e)
        {
            blnEmailDirty = true;
        }
        private void txtPhone_TextChanged(System.Object sender, System.EventArgs e)
        {
            blnPhoneDirty = true;
        }

        private void txtMobile_TextChanged(System.Object sender, System.EventArgs e)
        {
            blnMobileDirty = true;
        }
        private void txtFax_TextChanged(System.Object sender, System.EventArgs e)
        {
            blnFaxDirty = true;
        }
        #endregion

        private void RemoveEventHandlers()
        {
            Client.frmAddressMaintenance.WzdAddressLinked -= this.UpdateAddressGrid;
            Client.frmAddressMaintenance.WzdAddressUpdated -= this.UpdateAddress;
            Client.frmAddressMaintenance.WzdDeleteAddress -= this.DeleteAddress;
        }

        private void txtLine1_Validated(object sender, EventArgs e)
        {
            this.UpdateAddress();
        }

        private void txtLine2_Validated(object sender, EventArgs e)
        {
            this.UpdateAddress();
        }

        private void txtLine3_Validated(object sender, EventArgs e)
        {
            this.UpdateAddress();
        }
        private void txtPostCode_Validated(object sender, EventArgs e)
        {
            this.UpdateAddress();
        }

        private void txtTown_Validated(object sender, EventArgs e)
        {
            this.UpdateAddress();
        }

        private void txtCounty_Validated(object sender, EventArgs e)
        {
            this.UpdateAddress();
        }

        private void txtCountry_Validated(object sender, EventArgs e)
        {
            this.UpdateAddress();
        }

        private void grdAddressTypes_SelectionChanged(object sender, EventArgs e)
        {
            if (! blnInitialise) {
                PopulateAddress();
            }
        }

        private void txtLine1_ButtonClick(object sender, EventArgs e)
        {
            LoadAddressMaint(this.txtLine1.Text, modEnums.AddressSearchTypeChoice.AddressSearch);
        }

        private void txtPostCode_ButtonClick(object sender, EventArgs e)
        {
            LoadAddressMaint(this.txtPostCode.Text, modEnums.AddressSearchTypeChoice.PostCodeSearch);
        }

        private void txtTown_ButtonClick(object sender, EventArgs e)
        {
            LoadAddressMaint(this.txtTown.Text, modEnums.AddressSearchTypeChoice.TownCitySearch);
        }

        private void cmdClear_Click(object sender, System.EventArgs e)
        {
            DialogResult oResponse = MessageBox.Show(LocalSettings.VPMRSForms.GetString("frmAddAddress.ClearAddress.Message"), LocalSettings.VPMRSForms.GetString("frmAddAddress.ClearAddress.Caption"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            switch (oResponse)
            {
                case DialogResult.Yes:
                    this.ClearAddress();
                    break;
                default:
                    break;
            }
        }

        public string HelpName()
        {
            string strHelpName = "";
            switch (DetType)
            {
                case modEnums.eDetailsFormType.ContactWithAddress:
                    strHelpName = ".contact.wizaddress";
                    break;
                case modEnums.eDetailsFormType.SupplierWithAddress:
                    strHelpName = ".supplier.wizaddress";
                    break;
                case modEnums.eDetailsFormType.ClientWithAddress:
                    strHelpName = ".client.wizaddress";
                    break;
            }
            strHelpName = this.GetType().FullName + strHelpName;
            return strHelpName;
        }
        protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.F1)
            {
                e.Handled = HelpFunctions.ShowHelp(this, true);
            }
        }
    }
}
