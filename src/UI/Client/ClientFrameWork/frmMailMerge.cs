using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Docking;
using MYOB.CSSInterface;
using Janus.Windows.GridEX;
using MYOB.AF.BusinessLogic.Employee;
using MYOB.AF.BusinessLogic.HomePage;
using MYOB.AF.Core.BusinessLogic.BulkEmail;
using MYOB.AF.Core.BusinessLogic.Documents;
using MYOB.AF.Core.BusinessLogic.Export;
using MYOB.AF.Core.CommonControls;
using MYOB.AF.Core.DataObjects.BulkEmail;
using MYOB.AF.Core.DataObjects.Documents;
using MYOB.AF.Core.DataObjects.OutlookEmailSystem;
using MYOB.AF.Core.DMAPI;
using MYOB.AF.Core.UI.UserControls;
using MYOB.AF.DataObjects.Client;
using MYOB.AF.DataObjects.MailMerge;
using MYOB.AF.DataObjects.Reports;
using MYOB.AF.DataObjects.Settings;
using MYOB.AF.UI.Reports.Controls;
using MYOB.AF.UI.Settings.Export;
using DTS = MYOB.Central.Common;
using MYOBDataObjects = MYOB.AF.DataObjects;
using StringConstants = MYOB.AF.DataObjects.StringConstants;
using StringTagInfo = MYOB.AF.DataObjects.StringTagInfo;
using Renladex.VPM.BusinessLogic;
using Renladex.VPM.Client.UIHelperClasses.FormFactory.ClientFrameWork;

namespace Renladex.VPM.Client.ClientFrameWork
{
	public partial class frmMailMerge : Form, ICSSDisplayModalForm
    {
        #region globals

        private bool _useDocumentDirectoryMode = false;

        private Label _lblEmailSubject;
        internal virtual Label lblEmailSubject
        {
            get { return _lblEmailSubject; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _lblEmailSubject = value; }
        }

        private CheckBox _chkAttachFile;
        internal virtual CheckBox chkAttachFile
        {
            get { return _chkAttachFile; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler onCheckedChanged = chkAttachFile_CheckedChanged;
                if ((_chkAttachFile != null))
                {
                    _chkAttachFile.CheckedChanged -= onCheckedChanged;
                }
                _chkAttachFile = value;
                if ((_chkAttachFile != null))
                {
                    _chkAttachFile.CheckedChanged += onCheckedChanged;
                }
            }
        }

        private CheckBox _chkAttachWordDocument;
        internal virtual CheckBox chkAttachWordDocument
        {
            get { return _chkAttachWordDocument; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _chkAttachWordDocument = value; }
        }

        private MYOBEditBox _txtFilePath;
        internal virtual MYOBEditBox txtFilePath
        {
            get { return _txtFilePath; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                MYOBEditBox.MYOBEditBoxButtonClickEventHandler onButtonClick = txtFilePath_OnButtonClick;
                if ((_txtFilePath != null))
                {
                    _txtFilePath.OnButtonClick -= onButtonClick;
                }
                _txtFilePath = value;
                if ((_txtFilePath != null))
                {
                    _txtFilePath.OnButtonClick += onButtonClick;
                }
            }
        }

        private OpenFileDialog _openFileDialog;
        internal virtual OpenFileDialog openFileDialog
        {
            get { return _openFileDialog; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _openFileDialog = value; }
        }

        private TextBox _txtEmailSubject;
        internal virtual TextBox txtEmailSubject
        {
            get { return _txtEmailSubject; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _txtEmailSubject = value; }
        }

        private DocumentsBusinessLogic _documentsBL;

        private Label _lblSendEmailsTo;
        internal virtual Label lblSendEmailsTo
        {
            get
            {
                return _lblSendEmailsTo;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblSendEmailsTo = value;
            }
        }

        private MYOBComboBox _uxSendEmailsToCombo;
        private MYOBComboBox uxSendEmailsToCombo
        {
            get
            {
                return _uxSendEmailsToCombo;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _uxSendEmailsToCombo = value;
            }
        }

        private SelectEmailAccountControl _selectEmailAccountControl;
        private SelectEmailAccountControl selectEmailAccountControl
        {
            get
            {
                return _selectEmailAccountControl;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _selectEmailAccountControl = value;
            }
        }

        private GroupBox _GroupBoxEmail;
        internal virtual GroupBox GroupBoxEmail
        {
            get
            {
                return _GroupBoxEmail;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _GroupBoxEmail = value;
            }
        }

        private ReportVirtualMergeFieldHelper _reportVirtualMergeFieldHelper;

        #endregion

        private IContainer components;

        private Panel _panOne;
        internal virtual Panel panOne
        {
            get { return _panOne; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _panOne = value; }
        }

        private Panel _panFour;
        internal virtual Panel panFour
        {
            get { return _panFour; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _panFour = value; }
        }

        private Panel _panFive;
        internal virtual Panel panFive
        {
            get { return _panFive; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _panFive = value; }
        }

        private Panel _panSix;
        internal virtual Panel panSix
        {
            get { return _panSix; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _panSix = value; }
        }

        private WizardControl _ctrlWizard;
        internal virtual WizardControl ctrlWizard
        {
            get { return _ctrlWizard; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                CancelEventHandler onNextClick = ctrlWizard_NextClick;
                EventHandler onSelectionChanged = ctrlWizard_SelectionChanged;
                EventHandler onFinishClick = ctrlWizard_FinishClick;
                EventHandler onCancelClick = ctrlWizard_CancelClick;
                EventHandler onLoad = ctrlWizard_Load;
                if ((_ctrlWizard != null))
                {
                    _ctrlWizard.NextClick -= onNextClick;
                    _ctrlWizard.SelectionChanged -= onSelectionChanged;
                    _ctrlWizard.FinishClick -= onFinishClick;
                    _ctrlWizard.CancelClick -= onCancelClick;
                    ((UserControl)_ctrlWizard).Load -= onLoad;
                }
                _ctrlWizard = value;
                if ((_ctrlWizard != null))
                {
                    _ctrlWizard.NextClick += onNextClick;
                    _ctrlWizard.SelectionChanged += onSelectionChanged;
                    _ctrlWizard.FinishClick += onFinishClick;
                    _ctrlWizard.CancelClick += onCancelClick;
                    ((UserControl)_ctrlWizard).Load += onLoad;
                }
            }
        }

        private WizardPage _WizardPage1;
        internal virtual WizardPage WizardPage1
        {
            get { return _WizardPage1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _WizardPage1 = value; }
        }

        private WizardPage _WizardPage2;
        internal virtual WizardPage WizardPage2
        {
            get { return _WizardPage2; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _WizardPage2 = value; }
        }

        private WizardPage _WizardPage3;
        internal virtual WizardPage WizardPage3
        {
            get { return _WizardPage3; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _WizardPage3 = value; }
        }

        private WizardPage _WizardPage4;
        internal virtual WizardPage WizardPage4
        {
            get { return _WizardPage4; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _WizardPage4 = value; }
        }

        private List.ListBoxDragNDrop _lstAddress;
        internal virtual List.ListBoxDragNDrop lstAddress
        {
            get { return _lstAddress; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _lstAddress = value; }
        }

        private List.ListBoxDragNDrop _lstAddress2;
        internal virtual List.ListBoxDragNDrop lstAddress2
        {
            get { return _lstAddress2; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _lstAddress2 = value; }
        }

        private GridEX _grdTemplate;
        internal virtual GridEX grdTemplate
        {
            get { return _grdTemplate; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                RowLoadEventHandler onFormattingRow = grdTemplate_FormattingRow;
                MouseEventHandler onMouseUp = grdTemplate_MouseUp;
                EventHandler onDoubleClick = grdTemplate_DoubleClick;
                if ((_grdTemplate != null))
                {
                    _grdTemplate.FormattingRow -= onFormattingRow;
                    ((Control)_grdTemplate).MouseUp -= onMouseUp;
                    ((Control)_grdTemplate).DoubleClick -= onDoubleClick;
                }
                _grdTemplate = value;
                if ((_grdTemplate != null))
                {
                    _grdTemplate.FormattingRow += onFormattingRow;
                    ((Control)_grdTemplate).MouseUp += onMouseUp;
                    ((Control)_grdTemplate).DoubleClick += onDoubleClick;
                }
            }
        }

        private Button _btnAddressRight;
        internal virtual Button btnAddressRight
        {
            get { return _btnAddressRight; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler onClick = btnAddressRight_Click;
                if ((_btnAddressRight != null))
                {
                    _btnAddressRight.Click -= onClick;
                }
                _btnAddressRight = value;
                if ((_btnAddressRight != null))
                {
                    _btnAddressRight.Click += onClick;
                }
            }
        }

        private Button _btnAddressLeft;
        internal virtual Button btnAddressLeft
        {
            get { return _btnAddressLeft; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler onClick = btnAddressLeft_Click;
                if ((_btnAddressLeft != null))
                {
                    _btnAddressLeft.Click -= onClick;
                }
                _btnAddressLeft = value;
                if ((_btnAddressLeft != null))
                {
                    _btnAddressLeft.Click += onClick;
                }
            }
        }

        private Button _btnAddressUp;
        internal virtual Button btnAddressUp
        {
            get { return _btnAddressUp; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler onClick = btnAddressUp_Click;
                if ((_btnAddressUp != null))
                {
                    _btnAddressUp.Click -= onClick;
                }
                _btnAddressUp = value;
                if ((_btnAddressUp != null))
                {
                    _btnAddressUp.Click += onClick;
                }
            }
        }

        private Button _btnAddressDown;
        internal virtual Button btnAddressDown
        {
            get { return _btnAddressDown; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler onClick = btnAddressDown_Click;
                if ((_btnAddressDown != null))
                {
                    _btnAddressDown.Click -= onClick;
                }
                _btnAddressDown = value;
                if ((_btnAddressDown != null))
                {
                    _btnAddressDown.Click += onClick;
                }
            }
        }

        private List.ListBoxDragNDrop _lstRel2;
        internal virtual List.ListBoxDragNDrop lstRel2
        {
            get { return _lstRel2; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _lstRel2 = value; }
        }

        private List.ListBoxDragNDrop _lstRel;
        internal virtual List.ListBoxDragNDrop lstRel
        {
            get { return _lstRel; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _lstRel = value; }
        }

        private Button _btnRelDown;
        internal virtual Button btnRelDown
        {
            get { return _btnRelDown; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler onClick = btnRelDown_Click;
                if ((_btnRelDown != null))
                {
                    _btnRelDown.Click -= onClick;
                }
                _btnRelDown = value;
                if ((_btnRelDown != null))
                {
                    _btnRelDown.Click += onClick;
                }
            }
        }

        private Button _btnRelUp;
        internal virtual Button btnRelUp
        {
            get { return _btnRelUp; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler onClick = btnRelUp_Click;
                if ((_btnRelUp != null))
                {
                    _btnRelUp.Click -= onClick;
                }
                _btnRelUp = value;
                if ((_btnRelUp != null))
                {
                    _btnRelUp.Click += onClick;
                }
            }
        }

        private Button _btnRelLeft;
        internal virtual Button btnRelLeft
        {
            get { return _btnRelLeft; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler onClick = btnRelLeft_Click;
                if ((_btnRelLeft != null))
                {
                    _btnRelLeft.Click -= onClick;
                }
                _btnRelLeft = value;
                if ((_btnRelLeft != null))
                {
                    _btnRelLeft.Click += onClick;
                }
            }
        }

        private Button _btnRelRight;
        internal virtual Button btnRelRight
        {
            get { return _btnRelRight; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler onClick = btnRelRight_Click;
                if ((_btnRelRight != null))
                {
                    _btnRelRight.Click -= onClick;
                }
                _btnRelRight = value;
                if ((_btnRelRight != null))
                {
                    _btnRelRight.Click += onClick;
                }
            }
        }

        private ToolTip _ttMerge;
        internal virtual ToolTip ttMerge
        {
            get { return _ttMerge; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _ttMerge = value; }
        }

        private RadioButton _rdoSingleDoc;
        internal virtual RadioButton rdoSingleDoc
        {
            get { return _rdoSingleDoc; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler onCheckedChanged = rdoSingleDoc_CheckedChanged;
                if ((_rdoSingleDoc != null))
                {
                    _rdoSingleDoc.CheckedChanged -= onCheckedChanged;
                }
                _rdoSingleDoc = value;
                if ((_rdoSingleDoc != null))
                {
                    _rdoSingleDoc.CheckedChanged += onCheckedChanged;
                }
            }
        }

        private CheckBox _chkHistory;
        internal virtual CheckBox chkHistory
        {
            get { return _chkHistory; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler onCheckedChanged = chkHistory_CheckedChanged;
                if ((_chkHistory != null))
                {
                    _chkHistory.CheckedChanged -= onCheckedChanged;
                }
                _chkHistory = value;
                if ((_chkHistory != null))
                {
                    _chkHistory.CheckedChanged += onCheckedChanged;
                }
            }
        }

        private Label _Label1;
        internal virtual Label Label1
        {
            get { return _Label1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label1 = value; }
        }

        private Label _Label2;
        internal virtual Label Label2
        {
            get { return _Label2; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label2 = value; }
        }

        private Label _Label3;
        internal virtual Label Label3
        {
            get { return _Label3; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label3 = value; }
        }

        private Label _Label4;
        private TextBox _txtHistoryDesc;
        private GroupBox _GroupBox1;
        private GroupBox _GroupBox2;
        private Button _Button1;
        private Button _Button2;
        private Label _lblHistoryDesc;
        private RadioButton _rdoMultiDoc;
        private MYOBButton _btnNewTemplate;
        private ImageList _imgArrows;
        private Panel _pnlZero;
        private RadioButton _optEmail;
        private RadioButton _optWord;
        private Label _lblEmailOptionsMessage;
        private Panel _pnlThree;
        private Panel _pnlTwo;

        private FileSystemWatcher _folderWatcher;
        private string _templatePath;
        private string _templateFile;
        private  bool _isPageOneLoaded;
        private  bool _isPageTwoLoaded;
        private  bool _isPageThreeLoaded;
        private  bool _isPageFourLoaded;
        private  bool _isPageFiveLoaded;
        private  bool _isPageSixLoaded;
        private List<ClientEmailInfo> _clientEmailInfoList;
        private List<EmailTemplateInfo> _emailTemplateList;
        private EmailTemplateInfo _selectedEmailTemplateDetails;
        private const long FileSize = 10485760; //--10 MB
        private List<ClientEmailInfo> _validClientEmailInfoList;
        private const string MessageExtension = ".msg";
        private const string MailMergePrefix = "MM";
        private const int MaxNoOfInvoicePerDebtorStatment = 15;
        
        private MYOBButton _btnNewEmailTemplate;
        private GridEX _grdEmailTemplate;
        private WizardPage _WizardPage5;
        private WizardPage _WizardPage6;
        private WizardPage _WizardPage0;

        private MYOBProgressForm _progressForm;
        private readonly SynchronizationContext _uiContext;
        private List<SendFromEmailAccount> _sendFromEmailAccountList;

        private DTS.Enums.ExtraFieldGroupEnum mExtraGroupId;
        private int mReportId;
        private DataTable mReportData;
        private string mReportTitle;
        private DTS.Enums.eFindType mFindType;
        private ArrayList mMergeArray;
        private DateTime? mReportEndDate;
        private DateTime? mReportStartDate;
        private string[] mDebtorTableFields = new string[] { "InvoiceDate", "billno", "Invoices", "Payments", "OutstandingSalesInvoice", "RunningBal" };
        private bool _ignoreFinish = false;
        private int mCollectionId;

        public frmMailMerge()
        {
            KeyDown += frmMailMerge_KeyDown;
            FormClosing += frmMailMerge_FormClosing;
            Load += frmMailMerge_Load;
            _reportVirtualMergeFieldHelper = new ReportVirtualMergeFieldHelper();
            _clientEmailInfoList = new List<ClientEmailInfo>();
            _emailTemplateList = new List<EmailTemplateInfo>();
            _validClientEmailInfoList = new List<ClientEmailInfo>();
            _uiContext = SynchronizationContext.Current;
            InitializeComponent();
        }

        
        public frmMailMerge(MailMerge form)
        {
            KeyDown += frmMailMerge_KeyDown;
            FormClosing += frmMailMerge_FormClosing;
            Load += frmMailMerge_Load;
            _reportVirtualMergeFieldHelper = new ReportVirtualMergeFieldHelper();
            _clientEmailInfoList = new List<ClientEmailInfo>();
            _emailTemplateList = new List<EmailTemplateInfo>();
            _validClientEmailInfoList = new List<ClientEmailInfo>();
            _uiContext = SynchronizationContext.Current;
            InitializeComponent();
            //--do the move
            mMergeArray = form.MergeArray;
            mReportData = form.ReportData;
            mReportId = form.ReportId;
            mReportTitle = form.ReportTitle;
            mFindType = form.FindType;
            mExtraGroupId = (DTS.Enums.ExtraFieldGroupEnum)form.ExtraGroupId;
            mReportStartDate = form.ReportStartDate;
            mReportEndDate = form.ReportEndDate;
        }

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				if (_folderWatcher != null)
				{
					_folderWatcher.Created -= FolderChange;
					_folderWatcher.Changed -= FolderChange;
					_folderWatcher.Deleted -= FolderChange;
					_folderWatcher.Renamed -= FolderRename;
				}
				components.Dispose();
			}
			base.Dispose(disposing);
		}
    }
}
