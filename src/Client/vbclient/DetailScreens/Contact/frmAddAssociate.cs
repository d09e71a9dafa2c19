using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
namespace Renladex.VPM.Client.ClientFrameWork
{
    public class frmAddAssociate : Renladex.VPM.Client.UIHelperClasses.frmBase, MYOB.CSSInterface.ICSSAlternativeHelpName
    {
        private IContainer components;
		[AccessedThroughProperty("lblRelationship")]
        private Label _lblRelationship;
		
		[AccessedThroughProperty("cmbRelationship")]
        private Renladex.VPM.Client.UIHelperClasses.s6LargeFlatCombo _cmbRelationship;
		
		[AccessedThroughProperty("grdAssociated")]
        private Janus.Windows.GridEX.GridEX _grdAssociated;
		
		[AccessedThroughProperty("cmdAddNew")]
        private MYOB.AF.Core.CommonControls.MYOBButton _cmdAddNew;
		
		[AccessedThroughProperty("cmdDeleteAsscoiation")]
        private MYOB.AF.Core.CommonControls.MYOBButton _cmdDeleteAsscoiation;
		
		[AccessedThroughProperty("cmdAddAssociation")]
        private MYOB.AF.Core.CommonControls.MYOBButton _cmdAddAssociation;
		
		private const int SYSTEM_RELATIONSHIPS = 0;
		
		private const int CONTACT_DETAILS = 1;
		
		private const int CONTACT_ADDRESS = 2;
		
		private const int ASSOCIATIONS = 3;
		
		private const int NOTES = 4;
		
		private DataSet dsAssociated;
		
		private int mRelationshipId;
		
		private DataTable dtSystemRelationships;
		
		[AccessedThroughProperty("dtContactDetails")]
        private DataTable _dtContactDetails;
		
		private DataTable dtContactAddress;
		
		[AccessedThroughProperty("dtAssociations")]
        private DataTable _dtAssociations;
		
		private DataTable dtAssociatedNotes;
		
		private bool mblnLoading;
		
		private Renladex.VPM.Client.UIHelperClasses.modEnums.eDetailsFormType DetType;
        protected override void Dispose(bool disposing)
        {
            if ((disposing & (this.components != null)))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
		
		internal virtual Label lblRelationship
		{
			get
			{
				return this._lblRelationship;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._lblRelationship = value;
			}
		}
		
		internal virtual Renladex.VPM.Client.UIHelperClasses.s6LargeFlatCombo cmbRelationship
		{
			get
			{
				return this._cmbRelationship;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = new EventHandler(this.cmbRelationship_SelectedIndexChanged);
				if ((this._cmbRelationship != null))
				{
					this._cmbRelationship.SelectedIndexChanged -= value2;
				}
				this._cmbRelationship = value;
				if ((this._cmbRelationship != null))
				{
					this._cmbRelationship.SelectedIndexChanged += value2;
				}
			}
		}
		
		internal virtual Janus.Windows.GridEX.GridEX grdAssociated
		{
			get
			{
				return this._grdAssociated;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = new EventHandler(this.grdAssociated_Leave);
				Janus.Windows.GridEX.RowLoadEventHandler value3 = new Janus.Windows.GridEX.RowLoadEventHandler(this.grdAssociated_FormattingRow);
				Janus.Windows.GridEX.EditingCellEventHandler value4 = new Janus.Windows.GridEX.EditingCellEventHandler(this.grdAssociated_EditingCell);
				Janus.Windows.GridEX.UpdatingCellEventHandler value5 = new Janus.Windows.GridEX.UpdatingCellEventHandler(this.grdAssociated_UpdatingCell);
				if ((this._grdAssociated != null))
				{
					this._grdAssociated.Leave -= value2;
					this._grdAssociated.FormattingRow -= value3;
					this._grdAssociated.EditingCell -= value4;
					this._grdAssociated.UpdatingCell -= value5;
				}
				this._grdAssociated = value;
				if ((this._grdAssociated != null))
				{
					this._grdAssociated.Leave += value2;
					this._grdAssociated.FormattingRow += value3;
					this._grdAssociated.EditingCell += value4;
					this._grdAssociated.UpdatingCell += value5;
				}
			}
		}
		
		internal virtual MYOB.AF.Core.CommonControls.MYOBButton cmdAddNew
		{
			get
			{
				return this._cmdAddNew;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				MYOB.AF.Core.CommonControls.MYOBButton.ClickEventHandler value2 = new MYOB.AF.Core.CommonControls.MYOBButton.ClickEventHandler(this.cmdAddNew_Click);
				if ((this._cmdAddNew != null))
				{
					this._cmdAddNew.Click -= value2;
				}
				this._cmdAddNew = value;
				if ((this._cmdAddNew != null))
				{
					this._cmdAddNew.Click += value2;
				}
			}
		}
		
		internal virtual MYOB.AF.Core.CommonControls.MYOBButton cmdDeleteAsscoiation
		{
			get
			{
				return this._cmdDeleteAsscoiation;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				MYOB.AF.Core.CommonControls.MYOBButton.ClickEventHandler value2 = new MYOB.AF.Core.CommonControls.MYOBButton.ClickEventHandler(this.cmdDeleteAsscoiation_Click);
				if ((this._cmdDeleteAsscoiation != null))
				{
					this._cmdDeleteAsscoiation.Click -= value2;
				}
				this._cmdDeleteAsscoiation = value;
				if ((this._cmdDeleteAsscoiation != null))
				{
					this._cmdDeleteAsscoiation.Click += value2;
				}
			}
		}
		
		internal virtual MYOB.AF.Core.CommonControls.MYOBButton cmdAddAssociation
		{
			get
			{
				return this._cmdAddAssociation;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				MYOB.AF.Core.CommonControls.MYOBButton.ClickEventHandler value2 = new MYOB.AF.Core.CommonControls.MYOBButton.ClickEventHandler(this.cmdAddAssociation_Click);
				if ((this._cmdAddAssociation != null))
				{
					this._cmdAddAssociation.Click -= value2;
				}
				this._cmdAddAssociation = value;
				if ((this._cmdAddAssociation != null))
				{
					this._cmdAddAssociation.Click += value2;
				}
			}
		}
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
			this.lblRelationship = new Label();
			this.cmbRelationship = new Renladex.VPM.Client.UIHelperClasses.s6LargeFlatCombo();
			this.grdAssociated = new Janus.Windows.GridEX.GridEX();
			this.cmdAddNew = new MYOB.AF.Core.CommonControls.MYOBButton();
			this.cmdDeleteAsscoiation = new MYOB.AF.Core.CommonControls.MYOBButton();
			this.cmdAddAssociation = new MYOB.AF.Core.CommonControls.MYOBButton();
			((System.ComponentModel.ISupportInitialize)(this.grdAssociated)).BeginInit();
			this.SuspendLayout();
			//
			//lblRelationship
			//
			this.lblRelationship.ForeColor = System.Drawing.Color.Black;
			this.lblRelationship.Location = new System.Drawing.Point(0, 8);
			this.lblRelationship.Name = "lblRelationship";
			this.lblRelationship.Size = new System.Drawing.Size(150, 20);
			this.lblRelationship.TabIndex = 0;
			this.lblRelationship.Text = "lblRelationship";
			this.lblRelationship.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//cmbRelationship
			//
			this.cmbRelationship.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
			this.cmbRelationship.DropBorderColor = System.Drawing.Color.Empty;
			this.cmbRelationship.DropButtonColor = System.Drawing.Color.Empty;
			this.cmbRelationship.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmbRelationship.ItemHeight = 0;
			this.cmbRelationship.Location = new System.Drawing.Point(160, 8);
			this.cmbRelationship.Name = "cmbRelationship";
			this.cmbRelationship.Size = new System.Drawing.Size(300, 20);
			this.cmbRelationship.TabIndex = 1;
			//
			//grdAssociated
			//
			this.grdAssociated.AllowCardSizing = false;
			this.grdAssociated.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.True;
			this.grdAssociated.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.grdAssociated.BackColor = System.Drawing.Color.White;
			this.grdAssociated.BorderStyle = Janus.Windows.GridEX.BorderStyle.Flat;
			this.grdAssociated.GroupByBoxVisible = false;
			this.grdAssociated.Hierarchical = true;
			this.grdAssociated.Location = new System.Drawing.Point(8, 40);
			this.grdAssociated.Name = "grdAssociated";
			this.grdAssociated.Size = new System.Drawing.Size(616, 312);
			this.grdAssociated.TabIndex = 2;
			this.grdAssociated.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
			this.grdAssociated.UpdateMode = Janus.Windows.GridEX.UpdateMode.CellUpdate;
			//
			//cmdAddNew
			//
			this.cmdAddNew.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.cmdAddNew.BackColor = System.Drawing.Color.Red;
			this.cmdAddNew.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdAddNew.Location = new System.Drawing.Point(384, 360);
			this.cmdAddNew.Name = "cmdAddNew";
			this.cmdAddNew.Size = new System.Drawing.Size(80, 24);
			this.cmdAddNew.TabIndex = 3;
			this.cmdAddNew.Text = "cmdAddNew";
			//
			//cmdDeleteAsscoiation
			//
			this.cmdDeleteAsscoiation.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.cmdDeleteAsscoiation.BackColor = System.Drawing.Color.Red;
			this.cmdDeleteAsscoiation.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdDeleteAsscoiation.Location = new System.Drawing.Point(544, 360);
			this.cmdDeleteAsscoiation.Name = "cmdDeleteAsscoiation";
			this.cmdDeleteAsscoiation.Size = new System.Drawing.Size(80, 24);
			this.cmdDeleteAsscoiation.TabIndex = 5;
			this.cmdDeleteAsscoiation.Text = "cmdDelete";
			//
			//cmdAddAssociation
			//
			this.cmdAddAssociation.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.cmdAddAssociation.BackColor = System.Drawing.Color.Red;
			this.cmdAddAssociation.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdAddAssociation.Location = new System.Drawing.Point(464, 360);
			this.cmdAddAssociation.Name = "cmdAddAssociation";
			this.cmdAddAssociation.Size = new System.Drawing.Size(80, 24);
			this.cmdAddAssociation.TabIndex = 4;
			this.cmdAddAssociation.Text = "cmdAdd";
			//
			//frmAddAssociate
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(632, 398);
			this.Controls.Add(this.cmdAddNew);
			this.Controls.Add(this.cmdDeleteAsscoiation);
			this.Controls.Add(this.cmdAddAssociation);
			this.Controls.Add(this.grdAssociated);
			this.Controls.Add(this.lblRelationship);
			this.Controls.Add(this.cmbRelationship);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmAddAssociate";
			((System.ComponentModel.ISupportInitialize)(this.grdAssociated)).EndInit();
			this.ResumeLayout(false);
			
        }
		
		public frmAddAssociate(Renladex.VPM.Client.UIHelperClasses.modEnums.eDetailsFormType eType)
        {
            this.dtSystemRelationships = new DataTable();
            this.dtContactDetails = new DataTable();
            this.dtContactAddress = new DataTable();
            this.dtAssociations = new DataTable();
            this.dtAssociatedNotes = new DataTable();
            this.InitializeComponent();
            this.DetType = eType;
        }
		
		private DataTable dtContactDetails
		{
			get
			{
				return this._dtContactDetails;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._dtContactDetails = value;
			}
		}
		
		private DataTable dtAssociations
		{
			get
			{
				return this._dtAssociations;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._dtAssociations = value;
			}
		}
		
		protected internal DataSet Associated
		{
			get
			{
				return this.dsAssociated;
			}
			set
			{
				this.dsAssociated = value;
			}
		}
		
		private DataTable SystemRelationships
		{
			get
			{
				return this.dtSystemRelationships;
			}
			set
			{
				this.dtSystemRelationships = value;
			}
		}
		
		private DataTable ContactDetails
		{
			get
			{
				return this.dtContactDetails;
			}
			set
			{
				this.dtContactDetails = value;
			}
		}
		
		private DataTable ContactAddress
		{
			get
			{
				return this.dtContactAddress;
			}
			set
			{
				this.dtContactAddress = value;
			}
		}
		
		private DataTable Associate
		{
			get
			{
				return this.dtAssociations;
			}
			set
			{
				this.dtAssociations = value;
			}
		}
		
		private DataTable AssociatedNotes
		{
			get
			{
				return this.dtAssociatedNotes;
			}
			set
			{
				this.dtAssociatedNotes = value;
			}
		}
		
		protected override void OnLoad(System.EventArgs e)
		{
			if (!(this.DesignMode))
			{
				this.FormatScreen();
				this.InitGrids();
				this.DefineRelatedTables();
			}
		}
		
		private void FormatScreen()
		{
			frmAddAssociate form = this;
			form.cmdAddAssociation.Text = Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSForms.GetString("btnAdd.Text");
			form.cmdDeleteAsscoiation.Text = Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSForms.GetString("Global.Delete");
			form.lblRelationship.Text = Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSForms.GetString("Client.frmAssociated.lblRelationship.Text");
			form.cmdAddNew.Text = Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSForms.GetString("btnAddNew.Text");
		}
		
		private void DefineRelatedTables()
		{
			this.SystemRelationships = MYOB.Central.WS.WebServices.Core.WzdRetrieveRelationships(Renladex.VPM.Client.UIHelperClasses.LocalSettings.ConnectionStringKey).Tables[0];
			DataColumn dataColumn = this.ContactDetails.Columns.Add("ContactId");
			dataColumn.ColumnName = "ContactId";
			dataColumn.DataType = System.Type.GetType("System.Int32");
			dataColumn = null;
			dataColumn = this.ContactDetails.Columns.Add("ClientId");
			dataColumn.ColumnName = "ClientId";
			dataColumn.DataType = System.Type.GetType("System.Int32");
			dataColumn = null;
			dataColumn = this.ContactDetails.Columns.Add("ClientType");
			dataColumn.ColumnName = "ClientType";
			dataColumn.DataType = System.Type.GetType("System.Byte");
			dataColumn = null;
			dataColumn = this.ContactDetails.Columns.Add("ContactName");
			dataColumn.ColumnName = "ContactName";
			dataColumn.DataType = System.Type.GetType("System.String");
			dataColumn = null;
			DataColumn[] array = new DataColumn[1];
			array[0] = this.ContactDetails.Columns["ContactId"];
			this.ContactDetails.PrimaryKey = array;
			dataColumn = this.ContactAddress.Columns.Add("ContactId");
			dataColumn.ColumnName = "ContactId";
			dataColumn.DataType = System.Type.GetType("System.Int32");
			dataColumn = null;
			dataColumn = this.ContactAddress.Columns.Add("AddressTypeId");
			dataColumn.ColumnName = "AddressTypeId";
			dataColumn.DataType = System.Type.GetType("System.Int16");
			dataColumn = null;
			dataColumn = this.ContactAddress.Columns.Add("AddressDescription");
			dataColumn.ColumnName = "AddressDescription";
			dataColumn.DataType = System.Type.GetType("System.String");
			dataColumn = null;
			dataColumn = this.ContactAddress.Columns.Add("Line1");
			dataColumn.ColumnName = "Line1";
			dataColumn.DataType = System.Type.GetType("System.String");
			dataColumn = null;
			dataColumn = this.ContactAddress.Columns.Add("Line2");
			dataColumn.ColumnName = "Line2";
			dataColumn.DataType = System.Type.GetType("System.String");
			dataColumn = null;
			dataColumn = this.ContactAddress.Columns.Add("Line3");
			dataColumn.ColumnName = "Line3";
			dataColumn.DataType = System.Type.GetType("System.String");
			dataColumn = null;
			dataColumn = this.ContactAddress.Columns.Add("County");
			dataColumn.ColumnName = "County";
			dataColumn.DataType = System.Type.GetType("System.String");
			dataColumn = null;
			dataColumn = this.ContactAddress.Columns.Add("Town");
			dataColumn.ColumnName = "Town";
			dataColumn.DataType = System.Type.GetType("System.String");
			dataColumn = null;
			dataColumn = this.ContactAddress.Columns.Add("PostCode");
			dataColumn.ColumnName = "PostCode";
			dataColumn.DataType = System.Type.GetType("System.String");
			dataColumn = null;
			dataColumn = this.ContactAddress.Columns.Add("Country");
			dataColumn.ColumnName = "Country";
			dataColumn.DataType = System.Type.GetType("System.String");
			dataColumn = null;
			dataColumn = this.ContactAddress.Columns.Add("Phone");
			dataColumn.ColumnName = "Phone";
			dataColumn.DataType = System.Type.GetType("System.String");
			dataColumn = null;
			dataColumn = this.ContactAddress.Columns.Add("Fax");
			dataColumn.ColumnName = "Fax";
			dataColumn.DataType = System.Type.GetType("System.String");
			dataColumn = null;
			dataColumn = this.ContactAddress.Columns.Add("Mobile");
			dataColumn.ColumnName = "Mobile";
			dataColumn.DataType = System.Type.GetType("System.String");
			dataColumn = null;
			dataColumn = this.ContactAddress.Columns.Add("EMail");
			dataColumn.ColumnName = "EMail";
			dataColumn.DataType = System.Type.GetType("System.String");
			dataColumn = null;
			dataColumn = this.ContactAddress.Columns.Add("PrimaryAddressType");
			dataColumn.ColumnName = "PrimaryAddressType";
			dataColumn.DataType = System.Type.GetType("System.Boolean");
			dataColumn = null;
			array = new DataColumn[2];
			array[0] = this.ContactAddress.Columns["ContactId"];
			array[1] = this.ContactAddress.Columns["AddressTypeId"];
			this.ContactAddress.PrimaryKey = array;
			dataColumn = this.Associate.Columns.Add("ContactContactId");
			dataColumn.ColumnName = "ContactContactId";
			dataColumn.DataType = System.Type.GetType("System.Int32");
			dataColumn.AutoIncrement = true;
			dataColumn.AutoIncrementSeed = -1L;
			dataColumn.AutoIncrementStep = -1L;
			dataColumn = null;
			dataColumn = this.Associate.Columns.Add("RelationshipId");
			dataColumn.ColumnName = "RelationshipId";
			dataColumn.DataType = System.Type.GetType("System.Int32");
			dataColumn = null;
			dataColumn = this.Associate.Columns.Add("Relationship");
			dataColumn.ColumnName = "Relationship";
			dataColumn.DataType = System.Type.GetType("System.String");
			dataColumn = null;
			dataColumn = this.Associate.Columns.Add("RelatedContact");
			dataColumn.ColumnName = "RelatedContact";
			dataColumn.DataType = System.Type.GetType("System.Int32");
			dataColumn = null;
			dataColumn = this.Associate.Columns.Add("RelatedClient");
			dataColumn.ColumnName = "RelatedClient";
			dataColumn.DataType = System.Type.GetType("System.Int32");
			dataColumn = null;
			dataColumn = this.Associate.Columns.Add("ClientType");
			dataColumn.ColumnName = "ClientType";
			dataColumn.DataType = System.Type.GetType("System.Byte");
			dataColumn = null;
			dataColumn = this.Associate.Columns.Add("RelType");
			dataColumn.ColumnName = "RelType";
			dataColumn.DataType = System.Type.GetType("System.Byte");
			dataColumn = null;
			dataColumn = this.Associate.Columns.Add("StartDate");
			dataColumn.ColumnName = "StartDate";
			dataColumn.DataType = System.Type.GetType("System.DateTime");
			dataColumn = null;
			dataColumn = this.Associate.Columns.Add("EndDate");
			dataColumn.ColumnName = "EndDate";
			dataColumn.DataType = System.Type.GetType("System.DateTime");
			dataColumn = null;
			dataColumn = this.Associate.Columns.Add("RelationshipTypeDesc");
			dataColumn.ColumnName = "RelationshipTypeDesc";
			dataColumn.DataType = System.Type.GetType("System.String");
			dataColumn = null;
			dataColumn = this.AssociatedNotes.Columns.Add("ContactId");
			dataColumn.ColumnName = "ContactId";
			dataColumn.DataType = System.Type.GetType("System.Int32");
			dataColumn = null;
			dataColumn = this.AssociatedNotes.Columns.Add("NoteId");
			dataColumn.ColumnName = "NoteId";
			dataColumn.DataType = System.Type.GetType("System.Int32");
			dataColumn = null;
			dataColumn = this.AssociatedNotes.Columns.Add("ContactName");
			dataColumn.ColumnName = "ContactName";
			dataColumn.DataType = System.Type.GetType("System.String");
			dataColumn = null;
			dataColumn = this.AssociatedNotes.Columns.Add("NoteDate");
			dataColumn.ColumnName = "NoteDate";
			dataColumn.DataType = System.Type.GetType("System.DateTime");
			dataColumn = null;
			dataColumn = this.AssociatedNotes.Columns.Add("NoteTitle");
			dataColumn.ColumnName = "NoteTitle";
			dataColumn.DataType = System.Type.GetType("System.String");
			dataColumn = null;
			array = new DataColumn[1];
			array[0] = this.AssociatedNotes.Columns["NoteId"];
			this.AssociatedNotes.PrimaryKey = array;
			this.Associated = new DataSet();
			this.Associated.Tables.Add(this.SystemRelationships.Copy());
			this.Associated.Tables.Add(this.ContactDetails);
			this.Associated.Tables.Add(this.ContactAddress);
			this.Associated.Tables.Add(this.Associate);
			this.Associated.Tables.Add(this.AssociatedNotes);
			this.Associated.Tables[0].TableName = "SystemRelationships";
			this.Associated.Tables[1].TableName = "ContactDetails";
			this.Associated.Tables[2].TableName = "ContactAddress";
			this.Associated.Tables[3].TableName = "Associations";
			this.Associated.Tables[4].TableName = "AssociatedNotes";
			this.grdAssociated.DataSource = null;
			this.mblnLoading = true;
			this.cmbRelationship.DataSource = this.Associated.Tables[0];
			this.cmbRelationship.DisplayMember = "Relationship";
			this.cmbRelationship.ValueMember = "RelationshipId";
			this.cmbRelationship.SelectedIndex = 0;
			this.mblnLoading = false;
			this.DefineRelations();
			dataColumn = this.Associate.Columns.Add("ContactName");
			dataColumn.ColumnName = "ContactName";
			dataColumn.DataType = System.Type.GetType("System.String");
			dataColumn.Expression = "Parent.ContactName";
			dataColumn = null;
			dataColumn = this.Associate.Columns.Add("AddressTypeId");
			dataColumn.ColumnName = "AddressTypeId";
			dataColumn.DataType = System.Type.GetType("System.Int16");
			dataColumn = null;
			this.Associated.AcceptChanges();
			this.grdAssociated.SetDataBinding(this.Associated, this.Associated.Tables["Associations"].TableName);
		}
		
		private void InitGrids()
		{
			Janus.Windows.GridEX.GridEXTable gridEXTable = new Janus.Windows.GridEX.GridEXTable();
			this.grdAssociated.View = Janus.Windows.GridEX.View.CardView;
			gridEXTable.Key = "Associations";
			Janus.Windows.GridEX.GridEXColumn gridEXColumn = gridEXTable.Columns.Add("RelationshipId");
			gridEXColumn.Visible = false;
			gridEXColumn.DataMember = "RelationshipId";
			gridEXColumn = null;
			gridEXColumn = gridEXTable.Columns.Add("Relationship");
			gridEXColumn.Visible = false;
			gridEXColumn.Selectable = false;
			gridEXColumn.Width = 300;
			gridEXColumn.Caption = Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSForms.GetString("lblRelationship.Text");
			gridEXColumn.DataMember = "Relationship";
			gridEXColumn.CardCaption = true;
			gridEXColumn = null;
			gridEXColumn = gridEXTable.Columns.Add("ContactName");
			gridEXColumn.Visible = true;
			gridEXColumn.DataMember = "ContactName";
			gridEXColumn.ColumnType = Janus.Windows.GridEX.ColumnType.Text;
			gridEXColumn.EditType = Janus.Windows.GridEX.EditType.NoEdit;
			gridEXColumn.CardViewCaptionVisible = false;
			gridEXColumn = null;
			gridEXColumn = gridEXTable.Columns.Add("AddressTypeId");
			gridEXColumn.Caption = Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSForms.GetString("lblAddress.Text");
			gridEXColumn.DataMember = "AddressTypeId";
			gridEXColumn.EditType = Janus.Windows.GridEX.EditType.Combo;
			gridEXColumn.HasValueList = true;
			gridEXColumn = null;
			gridEXColumn = gridEXTable.Columns.Add("Address");
			gridEXColumn.Bound = false;
			gridEXColumn.WordWrap = true;
			gridEXColumn.MaxLines = 0;
			gridEXColumn.Caption = "";
			gridEXColumn.EditType = Janus.Windows.GridEX.EditType.NoEdit;
			gridEXColumn = null;
			gridEXColumn = gridEXTable.Columns.Add("RelatedContact");
			gridEXColumn.Visible = false;
			gridEXColumn.DataMember = "RelatedContact";
			gridEXColumn = null;
			gridEXColumn = gridEXTable.Columns.Add("RelatedClient");
			gridEXColumn.Visible = false;
			gridEXColumn.DataMember = "RelatedClient";
			gridEXColumn = null;
			gridEXColumn = gridEXTable.Columns.Add("ClientType");
			gridEXColumn.Visible = false;
			gridEXColumn.DataMember = "ClientType";
			gridEXColumn = null;
			gridEXColumn = gridEXTable.Columns.Add("RelType");
			gridEXColumn.Visible = false;
			gridEXColumn.DataMember = "RelType";
			gridEXColumn = null;
			gridEXColumn = gridEXTable.Columns.Add("StartDate");
			gridEXColumn.DataMember = "StartDate";
			gridEXColumn.Visible = true;
			gridEXColumn.Selectable = true;
			gridEXColumn.EditType = Janus.Windows.GridEX.EditType.CalendarDropDown;
			gridEXColumn.FormatString = "d";
			gridEXColumn.Width = 100;
			gridEXColumn.Caption = Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSForms.GetString("lblStartDate.Text");
			gridEXColumn.CardViewCaptionVisible = true;
			gridEXColumn = null;
			gridEXColumn = gridEXTable.Columns.Add("EndDate");
			gridEXColumn.DataMember = "EndDate";
			gridEXColumn.Visible = true;
			gridEXColumn.Selectable = true;
			gridEXColumn.EditType = Janus.Windows.GridEX.EditType.CalendarDropDown;
			gridEXColumn.FormatString = "d";
			gridEXColumn.Width = 100;
			gridEXColumn.Caption = Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSForms.GetString("lblEndDate.Text");
			gridEXColumn.CardViewCaptionVisible = true;
			gridEXColumn = null;
			gridEXColumn = gridEXTable.Columns.Add("RelationshipTypeDesc");
			gridEXColumn.DataMember = "RelationshipTypeDesc";
			gridEXColumn.Visible = false;
			gridEXColumn.Selectable = false;
			gridEXColumn.Width = 300;
			gridEXColumn = null;
			this.grdAssociated.RootTable = gridEXTable;
			Renladex.VPM.Client.UIHelperClasses.UIHelperClass.RestoreGridLayout("MyContactAssociatedContactGrid", this.grdAssociated, false);
		}
		
		private void DefineRelations()
		{
			this.Associated.Relations.Clear();
			this.Associated.Relations.Add("ContactRelationships", this.Associated.Tables["ContactDetails"].Columns["ContactId"], this.Associated.Tables["Associations"].Columns["RelatedContact"], true);
			this.Associated.Relations.Add("ContactAddresses", this.Associated.Tables["ContactDetails"].Columns["ContactId"], this.Associated.Tables["ContactAddress"].Columns["ContactId"]);
			this.Associated.Relations.Add("ContactNotes", this.Associated.Tables["ContactDetails"].Columns["ContactId"], this.Associated.Tables["AssociatedNotes"].Columns["ContactId"]);
		}
		
		private void UpdateAssociatedDetails(int ContactId, int RelationshipId, string RelationshipDesc, byte IsRelationshipType, System.DateTime StartDate, System.DateTime EndDate)
		{
			DataSet dataSet = MYOB.Central.WS.WebServices.Client.WzdRetrieveAssocInfo(Renladex.VPM.Client.UIHelperClasses.LocalSettings.ConnectionStringKey, ContactId);
			try
			{
				this.grdAssociated.DataSource = null;
				dataSet.Tables[0].TableName = "ContactDetails";
				dataSet.Tables[1].TableName = "ContactAddress";
				dataSet.Tables[2].TableName = "Associations";
				dataSet.Tables[3].TableName = "AssociatedNotes";
				this.Associated.Merge(dataSet.Tables[0], false, MissingSchemaAction.Add);
				this.Associated.Merge(dataSet.Tables[1], false, MissingSchemaAction.Add);
				this.Associated.Merge(dataSet.Tables[3], false, MissingSchemaAction.Add);
				DataRow dataRow = this.Associated.Tables["Associations"].NewRow();
				dataRow["RelationshipId"] = RelationshipId;
				dataRow["Relationship"] = RelationshipDesc;
				dataRow["RelatedContact"] = ContactId;
				dataRow["RelatedClient"] = dataSet.Tables["Associations"].Rows[0]["RelatedClient"];
				dataRow["ClientType"] = dataSet.Tables["Associations"].Rows[0]["ClientType"];
				dataRow["RelType"] = IsRelationshipType;
				if (DateTime.Compare(StartDate, new System.DateTime(1900, 1, 1)) == 0)
				{
					dataRow["StartDate"] = System.DBNull.Value;
				}
				else
				{
					dataRow["StartDate"] = StartDate;
				}
				if (DateTime.Compare(EndDate, new System.DateTime(1900, 1, 1)) == 0)
				{
					dataRow["EndDate"] = System.DBNull.Value;
				}
				else
				{
					dataRow["EndDate"] = EndDate;
				}
				dataRow["RelationshipTypeDesc"] = MYOB.Central.WS.WebServices.Client.WzdRetrieveRelationshipTypeDesc(Renladex.VPM.Client.UIHelperClasses.LocalSettings.ConnectionStringKey, RelationshipId);
				short AddressTypeId = 0;
				IEnumerator enumerator = dataSet.Tables[1].Rows.GetEnumerator();
				while (enumerator.MoveNext())
				{
					DataRow dataRow2 = (DataRow)enumerator.Current;
					if (Conversions.ToBoolean(dataRow2["PrimaryAddressType"]))
					{
						AddressTypeId = Conversions.ToShort(dataRow2["AddressTypeId"]);
						break;
					}
					AddressTypeId = Conversions.ToShort(dataRow2["AddressTypeId"]);
				}
				if (dataSet.Tables[1].Rows.Count > 0)
				{
					dataRow["AddressTypeId"] = AddressTypeId;
				}
				this.Associated.Tables["Associations"].Rows.Add(dataRow);
				this.Associated.AcceptChanges();
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				MessageBox.Show(Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSErrors.GetString("frmAddAssociate.UpdateAssoc.Failed.Message"), Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSErrors.GetString("frmAddAssociate.UpdateAssoc.Failed.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				this.Associated.RejectChanges();
				ProjectData.ClearProjectError();
			}
			finally
			{
				this.grdAssociated.SetDataBinding(this.Associated, this.Associated.Tables["Associations"].TableName);
			}
		}
		
		public void GetAssociateXml(System.Xml.XmlTextWriter xw)
		{
			try
			{
				xw.WriteStartElement("Associate");
				IEnumerator enumerator = this.Associate.Rows.GetEnumerator();
				while (enumerator.MoveNext())
				{
					DataRow dataRow = (DataRow)enumerator.Current;
					xw.WriteStartElement("Table");
					xw.WriteAttributeString("RelationshipId", Renladex.VPM.Client.UIHelperClasses.UIHelperClass.NZ(dataRow["RelationshipId"], "").ToString());
					xw.WriteAttributeString("RelatedContact", Renladex.VPM.Client.UIHelperClasses.UIHelperClass.NZ(dataRow["RelatedContact"], "").ToString());
					xw.WriteAttributeString("RelType", Renladex.VPM.Client.UIHelperClasses.UIHelperClass.NZ(dataRow["RelType"], "").ToString());
					if (!Information.IsDBNull(dataRow["StartDate"]))
					{
						xw.WriteAttributeString("StartDate", Conversions.ToDate(dataRow["StartDate"]).ToString("s"));
					}
					if (!Information.IsDBNull(dataRow["EndDate"]))
					{
						xw.WriteAttributeString("EndDate", Conversions.ToDate(dataRow["EndDate"]).ToString("s"));
					}
					xw.WriteEndElement();
				}
				xw.WriteEndElement();
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception ex2 = ex;
				Interaction.MsgBox(ex2.Message, MsgBoxStyle.OkOnly, null);
				ProjectData.ClearProjectError();
			}
		}
		
		private void cmdAddNew_Click(object sender, System.EventArgs e)
		{
			Renladex.VPM.Client.Client.frmAddAssociation frmAddAssociation = new Renladex.VPM.Client.Client.frmAddAssociation(new object[]
			{
				0,
				Renladex.VPM.Client.Client.frmAddAssociation.AddType.NewRelationship,
				true
			});
			frmAddAssociation.WzdRelationshipAdded += new Renladex.VPM.Client.Client.frmAddAssociation.WzdRelationshipAddedEventHandler(this.UpdateAssociatedDetails);
			frmAddAssociation.ShowDialog();
			frmAddAssociation.WzdRelationshipAdded -= new Renladex.VPM.Client.Client.frmAddAssociation.WzdRelationshipAddedEventHandler(this.UpdateAssociatedDetails);
		}
		
		private void cmdAddAssociation_Click(object sender, System.EventArgs e)
		{
			Renladex.VPM.Client.Client.frmAddAssociation frmAddAssociation = new Renladex.VPM.Client.Client.frmAddAssociation(new object[]
			{
				0,
				Renladex.VPM.Client.Client.frmAddAssociation.AddType.ExistingRelationship,
				true
			});
			frmAddAssociation.WzdRelationshipAdded += new Renladex.VPM.Client.Client.frmAddAssociation.WzdRelationshipAddedEventHandler(this.UpdateAssociatedDetails);
			frmAddAssociation.ShowDialog();
			frmAddAssociation.WzdRelationshipAdded -= new Renladex.VPM.Client.Client.frmAddAssociation.WzdRelationshipAddedEventHandler(this.UpdateAssociatedDetails);
		}
		
		private void cmbRelationship_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (!(this.mblnLoading))
			{
				int num = Conversions.ToInteger(this.cmbRelationship.SelectedValue);
				if (num == 0)
				{
					this.grdAssociated.RemoveFilters();
				}
				else
				{
					Janus.Windows.GridEX.GridEXTable rootTable = this.grdAssociated.RootTable;
					Janus.Windows.GridEX.GridEXColumn column = rootTable.Columns["RelationshipId"];
					Janus.Windows.GridEX.GridEXFilterCondition filterCondition = new Janus.Windows.GridEX.GridEXFilterCondition(column, Janus.Windows.GridEX.ConditionOperator.Equal, this.cmbRelationship.SelectedValue);
					rootTable.FilterParentRows = true;
					rootTable.FilterCondition = filterCondition;
				}
			}
		}
		
		private void cmdDeleteAsscoiation_Click(object sender, System.EventArgs e)
		{
			try
			{
				DialogResult dialogResult = MessageBox.Show(Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSErrors.GetString("frmContactAssociated.DeleteAssociation.Message"), Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSErrors.GetString("ConfirmDelete.Text"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				DialogResult dialogResult2 = dialogResult;
				if (dialogResult2 == DialogResult.Yes)
				{
					this.grdAssociated.Delete();
					this.Associated.AcceptChanges();
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception ex2 = ex;
				MessageBox.Show(Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSErrors.GetString("frmContactAssociateion.DeleteAssociation.Failed.Message") + "\r\n" + ex2.Message, Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSErrors.GetString("frmContactAssociateion.DeleteAssociation.Failed.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				ProjectData.ClearProjectError();
			}
		}
		
		private void grdAssociated_UpdatingCell(object sender, Janus.Windows.GridEX.UpdatingCellEventArgs e)
		{
			string Key = e.Column.Key;
			if (Operators.CompareString(Key, "StartDate", false) != 0)
			{
				if (Operators.CompareString(Key, "EndDate", false) == 0)
				{
					if (!(e.Value == System.DBNull.Value))
					{
						try
						{
							if (DateTime.Compare(DateTime.Parse(e.Value.ToString()), new System.DateTime(1900, 1, 1)) < 0 | DateTime.Compare(DateTime.Parse(e.Value.ToString()), new System.DateTime(2079, 6, 6)) > 0)
							{
								e.Cancel = true;
								MessageBox.Show(Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSForms.GetString("DateValidation.Message"), Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSForms.GetString("DateValidation.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
							}
							else
							{
								if (!(this.grdAssociated.GetRow().Cells["StartDate"].Value == System.DBNull.Value))
								{
									if (DateTime.Compare(Conversions.ToDate(e.Value), Conversions.ToDate(this.grdAssociated.GetRow().Cells["StartDate"].Value)) < 0)
									{
										e.Cancel = true;
										MessageBox.Show(Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSErrors.GetString("frmEmployeeSalary.EndDateBeforeStartDate"), Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSForms.GetString("DateValidation.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
									}
								}
							}
						}
						catch (Exception ex)
						{
							ProjectData.SetProjectError(ex);
							e.Cancel = true;
							MessageBox.Show(Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSForms.GetString("DateValidation.Message"), Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSForms.GetString("DateValidation.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
							ProjectData.ClearProjectError();
						}
					}
				}
			}
			else
			{
				if (!(e.Value == System.DBNull.Value))
				{
					try
					{
						if (DateTime.Compare(DateTime.Parse(e.Value.ToString()), new System.DateTime(1900, 1, 1)) < 0 | DateTime.Compare(DateTime.Parse(e.Value.ToString()), new System.DateTime(2079, 6, 6)) > 0)
						{
							e.Cancel = true;
							MessageBox.Show(Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSForms.GetString("DateValidation.Message"), Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSForms.GetString("DateValidation.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						else
						{
							if (!(this.grdAssociated.GetRow().Cells["EndDate"].Value == System.DBNull.Value))
							{
								if (DateTime.Compare(Conversions.ToDate(e.Value), Conversions.ToDate(this.grdAssociated.GetRow().Cells["EndDate"].Value)) > 0)
								{
									e.Cancel = true;
									MessageBox.Show(Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSErrors.GetString("frmEmployeeMain.InvalidStationedDate.Error.Message"), Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSForms.GetString("DateValidation.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
								}
							}
						}
					}
					catch (Exception ex)
					{
						ProjectData.SetProjectError(ex);
						e.Cancel = true;
						MessageBox.Show(Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSForms.GetString("DateValidation.Message"), Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSForms.GetString("DateValidation.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
						ProjectData.ClearProjectError();
					}
				}
			}
		}
		
		private void grdAssociated_EditingCell(object sender, Janus.Windows.GridEX.EditingCellEventArgs e)
		{
			System.Data.DataRow row = ((System.Data.DataRowView)this.grdAssociated.GetRow().DataRow).Row;
			System.Data.DataRow parentRow = row.GetParentRow("ContactRelationships");
			System.Data.DataRow[] childRows = parentRow.GetChildRows("ContactAddresses");
			string Key = e.Column.Key;
			if (Operators.CompareString(Key, "AddressTypeId", false) == 0)
			{
				e.Column.ValueList.Clear();
				System.Data.DataRow[] array = childRows;
				for (int i = 0; i < array.Length; i = checked(i + 1))
				{
					System.Data.DataRow dataRow = array[i];
					e.Column.ValueList.Add(new Janus.Windows.GridEX.GridEXValueListItem(dataRow["AddressTypeId"], Conversions.ToString(dataRow["AddressDescription"])));
				}
			}
		}
		
		private void grdAssociated_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
		{
			System.Data.DataRow row = ((System.Data.DataRowView)e.Row.DataRow).Row;
			System.Data.DataRow parentRow = row.GetParentRow("ContactRelationships");
			System.Data.DataRow[] childRows = parentRow.GetChildRows("ContactAddresses");
			System.Data.DataRow[] array = childRows;
			for (int i = 0; i < array.Length; i = checked(i + 1))
			{
				System.Data.DataRow dataRow = array[i];
				if (!(e.Row.Cells["AddressTypeId"].Value == System.DBNull.Value))
				{
					if (Conversions.ToInteger(dataRow["AddressTypeId"]) == Conversions.ToInteger(e.Row.Cells["AddressTypeId"].Value))
					{
						e.Row.Cells["AddressTypeId"].Text = Conversions.ToString(dataRow["AddressDescription"]);
						System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
						string separator = "";
						if (Operators.CompareString(Renladex.VPM.Client.UIHelperClasses.UIHelperClass.NZ(dataRow["Line1"], "").ToString(), "", false) != 0)
						{
							stringBuilder.Append(separator);
							stringBuilder.Append(dataRow["Line1"]);
							separator = "\r\n";
						}
						if (Operators.CompareString(Renladex.VPM.Client.UIHelperClasses.UIHelperClass.NZ(dataRow["Line2"], "").ToString(), "", false) != 0)
						{
							stringBuilder.Append(separator);
							stringBuilder.Append(dataRow["Line2"]);
							separator = "\r\n";
						}
						if (Operators.CompareString(Renladex.VPM.Client.UIHelperClasses.UIHelperClass.NZ(dataRow["Line3"], "").ToString(), "", false) != 0)
						{
							stringBuilder.Append(separator);
							stringBuilder.Append(dataRow["Line3"]);
							separator = "\r\n";
						}
						if (Operators.CompareString(Renladex.VPM.Client.UIHelperClasses.UIHelperClass.NZ(dataRow["Town"], "").ToString(), "", false) != 0)
						{
							stringBuilder.Append(separator);
							stringBuilder.Append(dataRow["Town"]);
							separator = "\r\n";
						}
						if (Operators.CompareString(Renladex.VPM.Client.UIHelperClasses.UIHelperClass.NZ(dataRow["PostCode"], "").ToString(), "", false) != 0)
						{
							stringBuilder.Append(separator);
							stringBuilder.Append(dataRow["PostCode"]);
							separator = "\r\n";
						}
						e.Row.Cells["Address"].Text = stringBuilder.ToString();
						break;
					}
				}
			}
		}
		
		private void grdAssociated_Leave(object sender, System.EventArgs e)
		{
			if (this.grdAssociated.DataChanged)
			{
				if ((this.grdAssociated.GetRow() != null))
				{
					if (!(this.grdAssociated.GetValue("StartDate") == System.DBNull.Value))
					{
						try
						{
							if (DateTime.Compare(DateTime.Parse(Conversions.ToString(this.grdAssociated.GetValue("StartDate"))), new System.DateTime(1900, 1, 1)) < 0 | DateTime.Compare(DateTime.Parse(Conversions.ToString(this.grdAssociated.GetValue("StartDate"))), new System.DateTime(2079, 6, 6)) > 0)
							{
								MessageBox.Show(Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSForms.GetString("DateValidation.Message"), Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSForms.GetString("DateValidation.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
								this.grdAssociated.CancelCurrentEdit();
								return;
							}
							if (!(this.grdAssociated.GetValue("EndDate") == System.DBNull.Value))
							{
								if (DateTime.Compare(Conversions.ToDate(this.grdAssociated.GetValue("StartDate")), Conversions.ToDate(this.grdAssociated.GetValue("EndDate"))) > 0)
								{
									MessageBox.Show(Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSErrors.GetString("frmEmployeeMain.InvalidStationedDate.Error.Message"), Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSForms.GetString("DateValidation.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
									this.grdAssociated.CancelCurrentEdit();
									return;
								}
							}
						}
						catch (Exception ex)
						{
							ProjectData.SetProjectError(ex);
							this.grdAssociated.CancelCurrentEdit();
							MessageBox.Show(Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSForms.GetString("DateValidation.Message"), Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSForms.GetString("DateValidation.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
							ProjectData.ClearProjectError();
						}
					}
					if (!(this.grdAssociated.GetValue("EndDate") == System.DBNull.Value))
					{
						try
						{
							if (DateTime.Compare(DateTime.Parse(Conversions.ToString(this.grdAssociated.GetValue("EndDate"))), new System.DateTime(1900, 1, 1)) < 0 | DateTime.Compare(DateTime.Parse(Conversions.ToString(this.grdAssociated.GetValue("EndDate"))), new System.DateTime(2079, 6, 6)) > 0)
							{
								MessageBox.Show(Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSForms.GetString("DateValidation.Message"), Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSForms.GetString("DateValidation.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
								this.grdAssociated.CancelCurrentEdit();
								return;
							}
							if (!(this.grdAssociated.GetValue("StartDate") == System.DBNull.Value))
							{
								if (DateTime.Compare(Conversions.ToDate(this.grdAssociated.GetValue("EndDate")), Conversions.ToDate(this.grdAssociated.GetValue("StartDate"))) < 0)
								{
									MessageBox.Show(Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSErrors.GetString("frmEmployeeSalary.EndDateBeforeStartDate"), Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSForms.GetString("DateValidation.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
									this.grdAssociated.CancelCurrentEdit();
									return;
								}
							}
						}
						catch (Exception ex3)
						{
							ProjectData.SetProjectError(ex3);
							MessageBox.Show(Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSForms.GetString("DateValidation.Message"), Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSForms.GetString("DateValidation.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
							this.grdAssociated.CancelCurrentEdit();
							ProjectData.ClearProjectError();
							return;
						}
					}
					this.grdAssociated.UpdateData();
				}
			}
		}
		
		public string HelpName()
		{
			string text = "";
			switch (this.DetType)
			{
			case Renladex.VPM.Client.UIHelperClasses.modEnums.eDetailsFormType.Contact:
				text = ".contact.wizassociate";
				break;
			case Renladex.VPM.Client.UIHelperClasses.modEnums.eDetailsFormType.Supplier:
				text = ".supplier.wizassociate";
				break;
			case Renladex.VPM.Client.UIHelperClasses.modEnums.eDetailsFormType.Client:
				text = ".client.wizassociate";
				break;
			}
			text = this.GetType().FullName + text;
			return text;
		}
		
		protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F1)
			{
				e.Handled = Renladex.VPM.Client.UIHelperClasses.HelpFunctions.ShowHelp(this, true);
			}
		}
	}
}
