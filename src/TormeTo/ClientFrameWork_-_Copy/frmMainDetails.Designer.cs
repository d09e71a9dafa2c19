using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Janus.Windows.GridEX.EditControls;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Renladex.VPM.Client.UIHelperClasses;
using Janus.Windows.CalendarCombo;
namespace Renladex.VPM.Client.ClientFrameWork
{
	public partial class frmMainDetails : Renladex.VPM.Client.UIHelperClasses.frmBase, MYOB.CSSInterface.ICSSAlternativeHelpName
	{
		internal virtual System.Windows.Forms.Label lblAge
		{
			get
			{
				return _lblAge;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblAge = value;
			}
		}
		internal virtual Renladex.VPM.Client.UIHelperClasses.s6MediumFlatCombo cboContactType
		{
			get
			{
				return _cboContactType;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_cboContactType = value;
			}
		}
		internal virtual System.Windows.Forms.Label lblContactType
		{
			get
			{
				return _lblContactType;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblContactType = value;
			}
		}
		protected internal virtual Janus.Windows.GridEX.EditControls.MaskedEditBox txtUTR
		{
			get
			{
				return _txtUTR;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				CancelEventHandler txtUTR_ValidatingEventHandler = txtUTR_Validating;
				if (_txtUTR != null)
				{
					_txtUTR.Validating -= txtUTR_ValidatingEventHandler;
				}
				_txtUTR = value;
				if (_txtUTR != null)
				{
					_txtUTR.Validating += txtUTR_ValidatingEventHandler;
				}
			}
		}
		protected internal virtual Renladex.VPM.Client.UIHelperClasses.s6SmallTextBox txtNINumber
		{
			get
			{
				return _txtNINumber;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				CancelEventHandler txtNINumber_ValidatingEventHandler = txtNINumber_Validating;
				if (_txtNINumber != null)
				{
					_txtNINumber.Validating -= txtNINumber_ValidatingEventHandler;
				}
				_txtNINumber = value;
				if (_txtNINumber != null)
				{
					_txtNINumber.Validating += txtNINumber_ValidatingEventHandler;
				}
			}
		}
		protected internal virtual System.Windows.Forms.Label lblUTR
		{
			get
			{
				return _lblUTR;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblUTR = value;
			}
		}
		protected internal virtual System.Windows.Forms.Label lblNINumber
		{
			get
			{
				return _lblNINumber;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblNINumber = value;
			}
		}
		internal virtual Renladex.VPM.Client.UIHelperClasses.s6MediumTextBox txtAddressee
		{
			get
			{
				return _txtAddressee;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_txtAddressee = value;
			}
		}
		internal virtual System.Windows.Forms.Label lblAddressee
		{
			get
			{
				return _lblAddressee;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblAddressee = value;
			}
		}
		internal virtual Renladex.VPM.Client.UIHelperClasses.s6MediumTextBox txtACN
		{
			get
			{
				return _txtACN;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				CancelEventHandler txtACN_ValidatingEventHandler = txtACN_Validating;
				if (_txtACN != null)
				{
					_txtACN.Validating -= txtACN_ValidatingEventHandler;
				}
				_txtACN = value;
				if (_txtACN != null)
				{
					_txtACN.Validating += txtACN_ValidatingEventHandler;
				}
			}
		}
		internal virtual System.Windows.Forms.Label lblACN
		{
			get
			{
				return _lblACN;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblACN = value;
			}
		}
		internal virtual Renladex.VPM.Client.UIHelperClasses.s6MediumTextBox txtABN
		{
			get
			{
				return _txtABN;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				CancelEventHandler txtABN_ValidatingEventHandler = txtABN_Validating;
				if (_txtABN != null)
				{
					_txtABN.Validating -= txtABN_ValidatingEventHandler;
				}
				_txtABN = value;
				if (_txtABN != null)
				{
					_txtABN.Validating += txtABN_ValidatingEventHandler;
				}
			}
		}
		internal virtual System.Windows.Forms.Label lblABN
		{
			get
			{
				return _lblABN;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblABN = value;
			}
		}
		internal virtual Renladex.VPM.Client.UIHelperClasses.s6MediumTextBox txtTFN
		{
			get
			{
				return _txtTFN;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				CancelEventHandler txtTFN_ValidatingEventHandler = txtTFN_Validating;
				if (_txtTFN != null)
				{
					_txtTFN.Validating -= txtTFN_ValidatingEventHandler;
				}
				_txtTFN = value;
				if (_txtTFN != null)
				{
					_txtTFN.Validating += txtTFN_ValidatingEventHandler;
				}
			}
		}
		internal virtual System.Windows.Forms.Label lblTFN
		{
			get
			{
				return _lblTFN;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblTFN = value;
			}
		}
		internal virtual System.Windows.Forms.Label lblFamilyGroup
		{
			get
			{
				return _lblFamilyGroup;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblFamilyGroup = value;
			}
		}
		internal virtual Renladex.VPM.Client.UIHelperClasses.s6SmallFlatCombo cboFamilyGroup
		{
			get
			{
				return _cboFamilyGroup;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_cboFamilyGroup = value;
			}
		}
		internal virtual System.Windows.Forms.CheckBox chkContact
		{
			get
			{
				return _chkContact;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler chkContact_CheckedChangedEventHandler = chkContact_CheckedChanged;
				if (_chkContact != null)
				{
					_chkContact.CheckedChanged -= chkContact_CheckedChangedEventHandler;
				}
				_chkContact = value;
				if (_chkContact != null)
				{
					_chkContact.CheckedChanged += chkContact_CheckedChangedEventHandler;
				}
			}
		}
		internal virtual System.Windows.Forms.CheckBox chkInternal
		{
			get
			{
				return _chkInternal;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler chkInternal_CheckedChangedEventHandler = chkInternal_CheckedChanged;
				if (_chkInternal != null)
				{
					_chkInternal.CheckedChanged -= chkInternal_CheckedChangedEventHandler;
				}
				_chkInternal = value;
				if (_chkInternal != null)
				{
					_chkInternal.CheckedChanged += chkInternal_CheckedChangedEventHandler;
				}
			}
		}
		internal virtual Renladex.VPM.Client.UIHelperClasses.s6SmallFlatCombo cboGender
		{
			get
			{
				return _cboGender;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_cboGender = value;
			}
		}
		protected internal virtual System.Windows.Forms.Label lblPersonalDetail
		{
			get
			{
				return _lblPersonalDetail;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblPersonalDetail = value;
			}
		}
		internal virtual System.Windows.Forms.Label lblManager
		{
			get
			{
				return _lblManager;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblManager = value;
			}
		}
		internal virtual Renladex.VPM.Client.UIHelperClasses.s6MediumFlatCombo cboManager
		{
			get
			{
				return _cboManager;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_cboManager = value;
			}
		}
		internal virtual System.Windows.Forms.Label lblCostHour
		{
			get
			{
				return _lblCostHour;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblCostHour = value;
			}
		}
		internal virtual Renladex.VPM.Client.UIHelperClasses.s6SmallCurrTextBox txtCostHour
		{
			get
			{
				return _txtCostHour;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				KeyPressEventHandler keyPressEventHandler = txtCostHour_KeyPress;
				EventHandler eventHandler = txtCostHour_GotFocus;
				if (_txtCostHour != null)
				{
					_txtCostHour.KeyPress -= keyPressEventHandler;
					_txtCostHour.GotFocus -= eventHandler;
				}
				_txtCostHour = value;
				if (_txtCostHour != null)
				{
					_txtCostHour.KeyPress += keyPressEventHandler;
					_txtCostHour.GotFocus += eventHandler;
				}
			}
		}
		internal virtual System.Windows.Forms.CheckBox chkTaxClient
		{
			get
			{
				return _chkTaxClient;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_chkTaxClient = value;
			}
		}
		internal virtual Renladex.VPM.Client.UIHelperClasses.s6MediumFlatCombo cmbBalanceMonth
		{
			get
			{
				return _cmbBalanceMonth;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_cmbBalanceMonth = value;
			}
		}
		internal virtual CalendarCombo dtStartDate
		{
			get
			{
				return _dtStartDate;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler dtStartDate_NoneButtonClickEventHandler = dtStartDate_NoneButtonClick;
				EventHandler dtStartDate_ValueChangedEventHandler = dtStartDate_ValueChanged;
				if ((_dtStartDate != null))
				{
					_dtStartDate.NoneButtonClick -= dtStartDate_NoneButtonClickEventHandler;
					_dtStartDate.ValueChanged -= dtStartDate_ValueChangedEventHandler;
				}
				_dtStartDate = value;
				if ((_dtStartDate != null))
				{
					_dtStartDate.NoneButtonClick += dtStartDate_NoneButtonClickEventHandler;
					_dtStartDate.ValueChanged += dtStartDate_ValueChangedEventHandler;
				}
			}
		}
	}
}
