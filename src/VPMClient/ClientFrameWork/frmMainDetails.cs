using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Renladex.VPM.Client.ClientFrameWork
{
	public partial class frmMainDetails : UIHelperClasses.frmBase, MYOB.CSSInterface.ICSSAlternativeHelpName
	{
		#region   Windows Form Designer generated code 

		private IContainer components = null;

		[AccessedThroughProperty("txtUserName")] private UIHelperClasses.s6MediumTextBox _txtUserName;
		[AccessedThroughProperty("lblUserName")] private Label _lblUserName;
		[AccessedThroughProperty("txtCode")] private UIHelperClasses.s6MediumTextBox _txtCode;
		[AccessedThroughProperty("txtSuffix")] private UIHelperClasses.s6MediumTextBox _txtSuffix;
		[AccessedThroughProperty("txtLastName")] private UIHelperClasses.s6MediumTextBox _txtLastName;
		[AccessedThroughProperty("txtMiddleName")] private UIHelperClasses.s6MediumTextBox _txtMiddleName;
		[AccessedThroughProperty("txtFirstName")] private UIHelperClasses.s6MediumTextBox _txtFirstName;
		[AccessedThroughProperty("txtTitle")] private UIHelperClasses.s6MediumTextBox _txtTitle;
		[AccessedThroughProperty("lblCode")] private Label _lblCode;
		[AccessedThroughProperty("lblSuffix")] private Label _lblSuffix;
		[AccessedThroughProperty("lblLastName")] private Label _lblLastName;
		[AccessedThroughProperty("lblMiddleName")] private Label _lblMiddleName;
		[AccessedThroughProperty("lblFirstName")] private Label _lblFirstName;
		[AccessedThroughProperty("lblTitle")] private Label _lblTitle;
		[AccessedThroughProperty("rdoOrganisation")] private Janus.Windows.EditControls.UIRadioButton _rdoOrganisation;
		[AccessedThroughProperty("rdoPerson")] private Janus.Windows.EditControls.UIRadioButton _rdoPerson;
		[AccessedThroughProperty("Panel1")] private Panel _Panel1;
		[AccessedThroughProperty("rdoWoman")] private Janus.Windows.EditControls.UIRadioButton _rdoWoman;
		[AccessedThroughProperty("rdoMan")] private Janus.Windows.EditControls.UIRadioButton _rdoMan;
		[AccessedThroughProperty("lblGender")] private Label _lblGender;
		[AccessedThroughProperty("cboTaxType")] private UIHelperClasses.s6MediumFlatCombo _cboTaxType;
		[AccessedThroughProperty("lblTaxType")] private Label _lblTaxType;
		[AccessedThroughProperty("dtDateOfBirth")] private Janus.Windows.CalendarCombo.CalendarCombo _dtDateOfBirth;
		[AccessedThroughProperty("lblDOB")] private Label _lblDOB;
		[AccessedThroughProperty("cboCategory")] private UIHelperClasses.s6MediumFlatCombo _cboCategory;
		[AccessedThroughProperty("lblCategory")] private Label _lblCategory;
		[AccessedThroughProperty("cboCentre")] private UIHelperClasses.s6MediumFlatCombo _cboCentre;
		[AccessedThroughProperty("lblCentre")] private Label _lblCentre;
		[AccessedThroughProperty("cboCompany")] private UIHelperClasses.s6MediumFlatCombo _cboCompany;
		[AccessedThroughProperty("lblCompany")] private Label _lblCompany;
		[AccessedThroughProperty("cboOffice")] private UIHelperClasses.s6MediumFlatCombo _cboOffice;
		[AccessedThroughProperty("lblOffice")] private Label _lblOffice;
		[AccessedThroughProperty("cboDept")] private UIHelperClasses.s6MediumFlatCombo _cboDept;
		[AccessedThroughProperty("lblDept")] private Label _lblDept;
		[AccessedThroughProperty("cboPartner")] private UIHelperClasses.s6MediumFlatCombo _cboPartner;
		[AccessedThroughProperty("lblPartner")] private Label _lblPartner;
		[AccessedThroughProperty("txtInitials")] private UIHelperClasses.s6MediumTextBox _txtInitials;
		[AccessedThroughProperty("lblInitials")] private Label _lblInitials;
		[AccessedThroughProperty("txtMailingName")] private UIHelperClasses.s6MediumTextBox _txtMailingName;
		[AccessedThroughProperty("lblMailingName")] private Label _lblMailingName;
		[AccessedThroughProperty("txtSalutation")] private UIHelperClasses.s6MediumTextBox _txtSalutation;
		[AccessedThroughProperty("lblSalutation")] private Label _lblSalutation;
		[AccessedThroughProperty("ErrorProvider")] private ErrorProvider _ErrorProvider;
		[AccessedThroughProperty("txtPlaceOfBirth")] private UIHelperClasses.s6MediumTextBox _txtPlaceOfBirth;
		[AccessedThroughProperty("txtAge")] private UIHelperClasses.s6SmallTextBox _txtAge;
		[AccessedThroughProperty("lblPlaceOfBirth")] private Label _lblPlaceOfBirth;
		[AccessedThroughProperty("lblType")] private Label _lblType;
		[AccessedThroughProperty("lblStartDate")] private Label _lblStartDate;
		[AccessedThroughProperty("lblAge")] private Label _lblAge;
		[AccessedThroughProperty("cboContactType")] private UIHelperClasses.s6MediumFlatCombo _cboContactType;
		[AccessedThroughProperty("lblContactType")] private Label _lblContactType;
		[AccessedThroughProperty("txtUTR")] private Janus.Windows.GridEX.EditControls.MaskedEditBox _txtUTR;
		[AccessedThroughProperty("txtNINumber")] private UIHelperClasses.s6SmallTextBox _txtNINumber;
		[AccessedThroughProperty("lblUTR")] private Label _lblUTR;
		[AccessedThroughProperty("lblNINumber")] private Label _lblNINumber;
		[AccessedThroughProperty("txtAddressee")] private UIHelperClasses.s6MediumTextBox _txtAddressee;
		[AccessedThroughProperty("lblAddressee")] private Label _lblAddressee;
		[AccessedThroughProperty("txtACN")] private UIHelperClasses.s6MediumTextBox _txtACN;
		[AccessedThroughProperty("lblACN")] private Label _lblACN;
		[AccessedThroughProperty("txtABN")] private UIHelperClasses.s6MediumTextBox _txtABN;
		[AccessedThroughProperty("lblABN")] private Label _lblABN;
		[AccessedThroughProperty("txtTFN")] private UIHelperClasses.s6MediumTextBox _txtTFN;
		[AccessedThroughProperty("lblTFN")] private Label _lblTFN;
		[AccessedThroughProperty("lblFamilyGroup")] private Label _lblFamilyGroup;
		[AccessedThroughProperty("cboFamilyGroup")] private UIHelperClasses.s6SmallFlatCombo _cboFamilyGroup;
		[AccessedThroughProperty("chkContact")] private CheckBox _chkContact;
		[AccessedThroughProperty("chkInternal")] private CheckBox _chkInternal;
		[AccessedThroughProperty("cboGender")] private UIHelperClasses.s6SmallFlatCombo _cboGender;
		[AccessedThroughProperty("lblPersonalDetail")] private Label _lblPersonalDetail;
		[AccessedThroughProperty("lblManager")] private Label _lblManager;
		[AccessedThroughProperty("cboManager")] private UIHelperClasses.s6MediumFlatCombo _cboManager;
		[AccessedThroughProperty("lblCostHour")] private Label _lblCostHour;
		[AccessedThroughProperty("txtCostHour")] private UIHelperClasses.s6SmallCurrTextBox _txtCostHour;
		[AccessedThroughProperty("chkTaxClient")] private CheckBox _chkTaxClient;
		[AccessedThroughProperty("cmbBalanceMonth")] private UIHelperClasses.s6MediumFlatCombo _cmbBalanceMonth;
		[AccessedThroughProperty("dtStartDate")] private Janus.Windows.CalendarCombo.CalendarCombo _dtStartDate;

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				//remove the message handler  
				MYOB.CSSInterface.CSSFormEventHandler.Instance.RemoveHandle("Renladex.VPM.Client.UIHelperClasses.frmExtraFields", "ToUpdateContactKeyAttributes", new EventHandler(UpdateContactKeyAttributes));

				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		internal virtual UIHelperClasses.s6MediumTextBox txtUserName
		{
			get { return _txtUserName; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]  set
			{
				EventHandler eventHandler = txtUserName_Leave;
				if (_txtUserName != null)
				{
					_txtUserName.Leave -= eventHandler;
				}
				_txtUserName = value;
				if (_txtUserName != null)
				{
					_txtUserName.Leave += eventHandler;
				}
			}
		}

		internal virtual Label lblUserName
		{
			get { return _lblUserName; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]  set { _lblUserName = value; }
		}

		internal virtual UIHelperClasses.s6MediumTextBox txtCode
		{
			get { return _txtCode; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]  set
			{
				CancelEventHandler cancelEventHandler = txtCode_Validating;
				EventHandler eventHandler = txtCode_Leave;
				KeyPressEventHandler keyPressEventHandler = txtCode_KeyPress;
				if (_txtCode != null)
				{
					_txtCode.Validating -= cancelEventHandler;
					_txtCode.Leave -= eventHandler;
					_txtCode.KeyPress -= keyPressEventHandler;
				}
				_txtCode = value;
				if (_txtCode != null)
				{
					_txtCode.Validating += cancelEventHandler;
					_txtCode.Leave += eventHandler;
					_txtCode.KeyPress += keyPressEventHandler;
				}
			}
		}

		internal virtual UIHelperClasses.s6MediumTextBox txtSuffix
		{
			get { return _txtSuffix; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]  set
			{
				EventHandler eventHandler = txtSuffix_Leave;
				if (_txtSuffix != null)
				{
					_txtSuffix.Leave -= eventHandler;
				}
				_txtSuffix = value;
				if (_txtSuffix != null)
				{
					_txtSuffix.Leave += eventHandler;
				}
			}
		}

		internal virtual UIHelperClasses.s6MediumTextBox txtLastName
		{
			get { return _txtLastName; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]  set
			{
				EventHandler eventHandler = txtLastName_TextChanged;
				if (_txtLastName != null)
				{
					_txtLastName.TextChanged -= eventHandler;
				}
				_txtLastName = value;
				if (_txtLastName != null)
				{
					_txtLastName.TextChanged += eventHandler;
				}
			}
		}

		internal virtual UIHelperClasses.s6MediumTextBox txtMiddleName
		{
			get { return _txtMiddleName; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]  set { _txtMiddleName = value; }
		}

		internal virtual UIHelperClasses.s6MediumTextBox txtFirstName
		{
			get { return _txtFirstName; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]  set { _txtFirstName = value; }
		}

		internal virtual UIHelperClasses.s6MediumTextBox txtTitle
		{
			get { return _txtTitle; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]  set { _txtTitle = value; }
		}

		internal virtual Label lblCode
		{
			get { return _lblCode; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]  set { _lblCode = value; }
		}

		internal virtual Label lblSuffix
		{
			get { return _lblSuffix; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]  set { _lblSuffix = value; }
		}

		internal virtual Label lblLastName
		{
			get { return _lblLastName; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]  set { _lblLastName = value; }
		}

		internal virtual Label lblMiddleName
		{
			get { return _lblMiddleName; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]  set { _lblMiddleName = value; }
		}

		internal virtual Label lblFirstName
		{
			get { return _lblFirstName; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]  set { _lblFirstName = value; }
		}

		internal virtual Label lblTitle
		{
			get { return _lblTitle; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]  set { _lblTitle = value; }
		}

		internal virtual Janus.Windows.EditControls.UIRadioButton rdoOrganisation
		{
			get { return _rdoOrganisation; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]  set
			{
				EventHandler eventHandler = rdoOrganisation_CheckedChanged;
				if (_rdoOrganisation != null)
				{
					_rdoOrganisation.CheckedChanged -= eventHandler;
				}
				_rdoOrganisation = value;
				if (_rdoOrganisation != null)
				{
					_rdoOrganisation.CheckedChanged += eventHandler;
				}
			}
		}

		internal virtual Janus.Windows.EditControls.UIRadioButton rdoPerson
		{
			get { return _rdoPerson; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]  set { _rdoPerson = value; }
		}

		internal virtual Panel Panel1
		{
			get { return _Panel1; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]  set { _Panel1 = value; }
		}

		internal virtual Janus.Windows.EditControls.UIRadioButton rdoWoman
		{
			get { return _rdoWoman; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]  set { _rdoWoman = value; }
		}

		internal virtual Janus.Windows.EditControls.UIRadioButton rdoMan
		{
			get { return _rdoMan; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]  set
			{
				EventHandler eventHandler = rdoMan_CheckedChanged;
				if (_rdoMan != null)
				{
					_rdoMan.CheckedChanged -= eventHandler;
				}
				_rdoMan = value;
				if (_rdoMan != null)
				{
					_rdoMan.CheckedChanged += eventHandler;
				}
			}
		}

		internal virtual Label lblGender
		{
			get { return _lblGender; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]  set { _lblGender = value; }
		}

		internal virtual UIHelperClasses.s6MediumFlatCombo cboTaxType
		{
			get { return _cboTaxType; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]  set { _cboTaxType = value; }
		}

		internal virtual Label lblTaxType
		{
			get { return _lblTaxType; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]  set { _lblTaxType = value; }
		}

		internal virtual Janus.Windows.CalendarCombo.CalendarCombo dtDateOfBirth
		{
			get { return _dtDateOfBirth; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]  set
			{
				EventHandler eventNoneButtonClick = dtDateOfBirth_NoneButtonClick;
				EventHandler eventValueChanged = dtDateOfBirth_ValueChanged;
				CancelEventHandler eventhandler = dtDateOfBirth_Validating;
				if (_dtDateOfBirth != null)
				{
					_dtDateOfBirth.NoneButtonClick -= eventNoneButtonClick;
					_dtDateOfBirth.ValueChanged -= eventValueChanged;
					_dtDateOfBirth.Validating -= eventhandler;
				}
				_dtDateOfBirth = value;
				if (_dtDateOfBirth != null)
				{
					_dtDateOfBirth.NoneButtonClick += eventNoneButtonClick;
					_dtDateOfBirth.ValueChanged += eventValueChanged;
					_dtDateOfBirth.Validating += eventhandler;
				}
			}
		}

		internal virtual Label lblDOB
		{
			get { return _lblDOB; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]  set { _lblDOB = value; }
		}

		internal virtual UIHelperClasses.s6MediumFlatCombo cboCategory
		{
			get { return _cboCategory; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]  set { _cboCategory = value; }
		}

		internal virtual Label lblCategory
		{
			get { return _lblCategory; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]  set { _lblCategory = value; }
		}

		internal virtual UIHelperClasses.s6MediumFlatCombo cboCentre
		{
			get { return _cboCentre; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]  set { _cboCentre = value; }
		}

		internal virtual Label lblCentre
		{
			get { return _lblCentre; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]  set { _lblCentre = value; }
		}

		internal virtual UIHelperClasses.s6MediumFlatCombo cboCompany
		{
			get { return _cboCompany; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]  set { _cboCompany = value; }
		}

		internal virtual Label lblCompany
		{
			get { return _lblCompany; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]  set { _lblCompany = value; }
		}

		internal virtual UIHelperClasses.s6MediumFlatCombo cboOffice
		{
			get { return _cboOffice; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]  set { _cboOffice = value; }
		}

		internal virtual Label lblOffice
		{
			get { return _lblOffice; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]  set { _lblOffice = value; }
		}

		internal virtual UIHelperClasses.s6MediumFlatCombo cboDept
		{
			get { return _cboDept; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]  set { _cboDept = value; }
		}

		internal virtual Label lblDept
		{
			get { return _lblDept; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]  set { _lblDept = value; }
		}

		internal virtual UIHelperClasses.s6MediumFlatCombo cboPartner
		{
			get { return _cboPartner; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]  set { _cboPartner = value; }
		}

		internal virtual Label lblPartner
		{
			get { return _lblPartner; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]  set { _lblPartner = value; }
		}

		internal virtual UIHelperClasses.s6MediumTextBox txtInitials
		{
			get { return _txtInitials; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]  set { _txtInitials = value; }
		}

		internal virtual Label lblInitials
		{
			get { return _lblInitials; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]  set { _lblInitials = value; }
		}

		internal virtual UIHelperClasses.s6MediumTextBox txtMailingName
		{
			get { return _txtMailingName; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]  set { _txtMailingName = value; }
		}

		internal virtual Label lblMailingName
		{
			get { return _lblMailingName; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]  set { _lblMailingName = value; }
		}

		internal virtual UIHelperClasses.s6MediumTextBox txtSalutation
		{
			get { return _txtSalutation; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]  set
			{
				EventHandler eventHandler = txtSalutation_Leave;
				if (_txtSalutation != null)
				{
					_txtSalutation.Leave -= eventHandler;
				}
				_txtSalutation = value;
				if (_txtSalutation != null)
				{
					_txtSalutation.Leave += eventHandler;
				}
			}
		}

		internal virtual Label lblSalutation
		{
			get { return _lblSalutation; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]  set { _lblSalutation = value; }
		}

		internal virtual ErrorProvider ErrorProvider
		{
			get { return _ErrorProvider; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]  set { _ErrorProvider = value; }
		}

		internal virtual UIHelperClasses.s6MediumTextBox txtPlaceOfBirth
		{
			get { return _txtPlaceOfBirth; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]  set { _txtPlaceOfBirth = value; }
		}

		internal virtual UIHelperClasses.s6SmallTextBox txtAge
		{
			get { return _txtAge; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]  set { _txtAge = value; }
		}

		internal virtual Label lblPlaceOfBirth
		{
			get { return _lblPlaceOfBirth; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]  set { _lblPlaceOfBirth = value; }
		}

		internal virtual Label lblType
		{
			get { return _lblType; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]  set { _lblType = value; }
		}

		internal virtual Label lblStartDate
		{
			get { return _lblStartDate; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]  set { _lblStartDate = value; }
		}
		#endregion
		#region Declaration

		private const string EntityTagLabel = "EntityTag";
		private const int NoContactId = 0;
		private UIHelperClasses.modEnums.eDetailsFormType _wizType;
		private DataSet _mainData;
		private string _mainEntityTag;
		private DateTime _currentBirthDate;
		private DateTime _currentStartDate;
		private UIHelperClasses.ValidationFormat _dobValidationFormat;

		private frmWizard _parentForm;
		private bool _isEnableFinishCommand;

		#endregion

		#region event


		private MandatoryFieldChangedEventHandler MandatoryFieldChangedEvent;

		#endregion

	}
}
