using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using MYOB.CSSInterface;
using MYOB.Central.Common.Enums;
using MYOB.AF.Core.Customisation;
using MYOB.AF.DataObjects;
using Microsoft.VisualBasic;
using Janus.Windows.UI.Dock;
using Renladex.VPM.Client.UIHelperClasses;

namespace Renladex.VPM.Client.ClientFrameWork
{
    public partial class frmFind : frmBase, ICSSDisplayMainArea, ICSSDisplayModalForm, ICSSAlternativeHelpName, ICSSMainTabChange
    {
        //*************************************************************************************************
        //    frmFind
        //    This is a Generic Find for the Enums.eFindType Types
        //*************************************************************************************************

        [DllImport("shell32.dll", EntryPoint = "ExtractAssociatedIconA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern IntPtr ExtractAssociatedIcon(IntPtr hInst, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpIconPath, ref int lpiIcon);

        [DllImport("user32.dll", EntryPoint = "DestroyIcon", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern int DestroyIcon(int hIcon);

        private System.ComponentModel.IContainer components;

        private MYOB.Central.Common.Enums.eFindType _FindType;
        private int _CollectionID;

        private string _SearchString;
        private static bool _PreviewRequired = true;
        //Preview Panel variables
        private bool _PreviewVisible;
        private int _PreviewHeight;
        //Last Opened Variables
        private string _dateOpened = string.Empty;
        //Called From TS
        private bool _isCalledFromTS;
        private bool _isStartupMode;
        //Constants for modal size
        private const int MODAL_WIDTH = 600;
        private const int MODAL_HEIGHT = 330;
        private const int GRIDEX_MODAL_WIDTH = 575;
        private const int GRIDEX_MODAL_HEIGHT = 190;

        //Private Frm Type

        private bool bisModal;
        private bool Cancelled;
        private int mReportID = -1;
        private int mListID = -1;
        private MYOB.Central.Common.Enums.ExtraFieldGroupEnum mExtraGroupId = MYOB.Central.Common.Enums.ExtraFieldGroupEnum.ExtraFieldGroupNone;
        private int mCurrentReportId = -1;
        private System.Data.DataTable mReportData = null;
        private DateTime? _reportSearchStartDate = null;
        private DateTime? _reportSearchEndDate = null;

        //CSS Interface variables
        private MYOB.CSSInterface.PropertyBag _pb;
        private bool mShowCheckedColumn;

        // local property
        private bool _SuppressShowDialog = false;
        private Renladex.VPM.Client.UIHelperClasses.FindPreviewPanels ctlPreview;

        private const int OutStandingWIP = -100;
        private const int OutStandingDebtors = -200;
        private const int UnallocatedCash = -300;
        private const int AssociatedAssignments = -400;

        private bool _ShowClosedOption = true;
        private int _familyGroupId = 0;

        // decide wether to display all the rows in the grid or only some top rows
        private bool _isGetAllRows = false;
        private bool _isTabkeyDown = false;
        private bool _enableClientTeamSecurity = false;
        private bool _isInitialSearchBasedOnMRU = false;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                CSSFormEventHandler.Instance.RemoveHandle("Renladex.VPM.Client.ClientFrameWork.frmFind", "WizardClosed", UpdateData);
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        internal virtual Label lblSearchFor
        {
            get { return _lblSearchFor; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _lblSearchFor = value; }
        }
        private Label _lblSearchFor;

        internal virtual MYOB.AF.Core.UXControls.EditBox txtSearchFor
        {
            get { return _txtSearchFor; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = SearchRequested;
                if (_txtSearchFor != null)
                {
                    _txtSearchFor.ReturnKeyClicked -= handler;
                }

                _txtSearchFor = value;

                if (_txtSearchFor != null)
                {
                    _txtSearchFor.ReturnKeyClicked += handler;
                }
            }
        }
        private MYOB.AF.Core.UXControls.EditBox _txtSearchFor;

        internal virtual Label lblResultCount
        {
            get { return _lblResultCount; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _lblResultCount = value; }
        }
        private Label _lblResultCount;

        internal virtual Janus.Windows.GridEX.GridEX GridEX1
        {
            get { return _GridEX1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.Windows.Forms.KeyEventHandler keyDownHandler = GridEX1_KeyDown;
                Janus.Windows.GridEX.ColumnActionEventHandler columnHeaderClickHandler = GridEX1_ColumnHeaderClick;
                EventHandler rowCountChangedHandler = GridEX1_RowCountChanged;
                System.Windows.Forms.MouseEventHandler mouseUpHandler = GridEX1_MouseUp;
                Janus.Windows.GridEX.ColumnActionEventHandler linkClickedHandler = GridEX1_LinkClicked;
                EventHandler doubleClickHandler = GridEX1_DoubleClick;
                EventHandler lostFocusHandler = GridEX1_LostFocus;
                EventHandler currentCellChangedHandler = GridEX1_CurrentCellChanged;
                EventHandler selectionChangedHandler = GridEX1_SelectionChanged;
                Janus.Windows.GridEX.RowLoadEventHandler loadingRowHandler = GridEX1_LoadingRow;
                Janus.Windows.GridEX.RowLoadEventHandler formattingRowHandler = GridEX1_FormattingRow;
                if (_GridEX1 != null)
                {
                    _GridEX1.KeyDown -= keyDownHandler;
                    _GridEX1.ColumnHeaderClick -= columnHeaderClickHandler;
                    _GridEX1.RowCountChanged -= rowCountChangedHandler;
                    _GridEX1.MouseUp -= mouseUpHandler;
                    _GridEX1.LinkClicked -= linkClickedHandler;
                    _GridEX1.DoubleClick -= doubleClickHandler;
                    _GridEX1.LostFocus -= lostFocusHandler;
                    _GridEX1.CurrentCellChanged -= currentCellChangedHandler;
                    _GridEX1.SelectionChanged -= selectionChangedHandler;
                    _GridEX1.LoadingRow -= loadingRowHandler;
                    _GridEX1.FormattingRow -= formattingRowHandler;
                }

                _GridEX1 = value;

                if (_GridEX1 != null)
                {
                    _GridEX1.KeyDown += keyDownHandler;
                    _GridEX1.ColumnHeaderClick += columnHeaderClickHandler;
                    _GridEX1.RowCountChanged += rowCountChangedHandler;
                    _GridEX1.MouseUp += mouseUpHandler;
                    _GridEX1.LinkClicked += linkClickedHandler;
                    _GridEX1.DoubleClick += doubleClickHandler;
                    _GridEX1.LostFocus += lostFocusHandler;
                    _GridEX1.CurrentCellChanged += currentCellChangedHandler;
                    _GridEX1.SelectionChanged += selectionChangedHandler;
                    _GridEX1.LoadingRow += loadingRowHandler;
                    _GridEX1.FormattingRow += formattingRowHandler;
                }
            }
        }
        private Janus.Windows.GridEX.GridEX _GridEX1;

        internal virtual CheckBox chkSearchAnyPart
        {
            get { return _chkSearchAnyPart; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _chkSearchAnyPart = value; }
        }
        private CheckBox _chkSearchAnyPart;

        internal virtual CheckBox chkIncludeInactive
        {
            get { return _chkIncludeInactive; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _chkIncludeInactive = value; }
        }
        private CheckBox _chkIncludeInactive;

        internal virtual CheckBox chkHide
        {
            get { return _chkHide; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _chkHide = value; }
        }
        private CheckBox _chkHide;

        internal virtual Splitter Splitter1
        {
            get { return _Splitter1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Splitter1 = value; }
        }
        private Splitter _Splitter1;

        internal virtual Panel pnlMain
        {
            get { return _pnlMain; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _pnlMain = value; }
        }
        private Panel _pnlMain;

        internal virtual Panel pnlPreview
        {
            get { return _pnlPreview; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _pnlPreview = value; }
        }
        private Panel _pnlPreview;

        internal virtual ComboBox cmbSearchType
        {
            get { return _cmbSearchType; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.Windows.Forms.KeyEventHandler handler = cmbSearchType_KeyDown;
                if (_cmbSearchType != null)
                {
                    _cmbSearchType.KeyDown -= handler;
                }

                _cmbSearchType = value;
                if (_cmbSearchType != null)
                {
                    _cmbSearchType.KeyDown += handler;
                }
            }
        }
        private ComboBox _cmbSearchType;

        internal virtual Renladex.VPM.Client.UIHelperClasses.s6MediumCmdBtn btnOK
        {
            get { return _btnOK; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = btnOK_Click;
                if (_btnOK != null)
                {
                    _btnOK.Click -= handler;
                }

                _btnOK = value;
                if (_btnOK != null)
                {
                    _btnOK.Click += handler;
                }
            }
        }
        private Renladex.VPM.Client.UIHelperClasses.s6MediumCmdBtn _btnOK;

        internal virtual Renladex.VPM.Client.UIHelperClasses.s6MediumCmdBtn btnCancel
        {
            get { return _btnCancel; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = btnCancel_Click;
                if (_btnCancel != null)
                {
                    _btnCancel.Click -= handler;
                }

                _btnCancel = value;
                if (_btnCancel != null)
                {
                    _btnCancel.Click += handler;
                }
            }
        }
        private Renladex.VPM.Client.UIHelperClasses.s6MediumCmdBtn _btnCancel;

        internal virtual Renladex.VPM.Client.UIHelperClasses.s6MediumCmdBtn btnGo
        {
            get { return _btnGo; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = btnGo_Click;
                if (_btnGo != null)
                {
                    _btnGo.Click -= handler;
                }

                _btnGo = value;
                if (_btnGo != null)
                {
                    _btnGo.Click += handler;
                }
            }
        }
        private Renladex.VPM.Client.UIHelperClasses.s6MediumCmdBtn _btnGo;

        internal virtual CheckBox chkIncludeClosedAssign
        {
            get { return _chkIncludeClosedAssign; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _chkIncludeClosedAssign = value; }
        }
        private CheckBox _chkIncludeClosedAssign;

        internal virtual RadioButton optName
        {
            get { return _optName; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = optName_CheckedChanged;
                if (_optName != null)
                {
                    _optName.CheckedChanged -= handler;
                }

                _optName = value;
                if (_optName != null)
                {
                    _optName.CheckedChanged += handler;
                }
            }
        }
        private RadioButton _optName;

        internal virtual RadioButton optTFN
        {
            get { return _optTFN; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = optTFN_CheckedChanged;
                if (_optTFN != null)
                {
                    _optTFN.CheckedChanged -= handler;
                }

                _optTFN = value;
                if (_optTFN != null)
                {
                    _optTFN.CheckedChanged += handler;
                }
            }
        }
        private RadioButton _optTFN;

        internal virtual RadioButton optABN
        {
            get { return _optABN; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = optABN_CheckedChanged;
                if (_optABN != null)
                {
                    _optABN.CheckedChanged -= handler;
                }

                _optABN = value;
                if (_optABN != null)
                {
                    _optABN.CheckedChanged += handler;
                }
            }
        }
        private RadioButton _optABN;

        internal virtual RadioButton optIRD
        {
            get { return _optIRD; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = optIRD_CheckedChanged;
                if (_optIRD != null)
                {
                    _optIRD.CheckedChanged -= handler;
                }

                _optIRD = value;
                if (_optIRD != null)
                {
                    _optIRD.CheckedChanged += handler;
                }
            }
        }
        private RadioButton _optIRD;

        internal virtual Label lblReport
        {
            get { return _lblReport; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _lblReport = value; }
        }
        private Label _lblReport;

        [DebuggerStepThrough()]

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFind));

            this.lblSearchFor = new System.Windows.Forms.Label();
            this.txtSearchFor = new MYOB.AF.Core.UXControls.EditBox();
            this.lblResultCount = new System.Windows.Forms.Label();
            this.GridEX1 = new Janus.Windows.GridEX.GridEX();
            this.chkSearchAnyPart = new System.Windows.Forms.CheckBox();
            this.chkIncludeInactive = new System.Windows.Forms.CheckBox();
            this.chkHide = new System.Windows.Forms.CheckBox();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.Splitter1 = new System.Windows.Forms.Splitter();
            this.pnlPreview = new System.Windows.Forms.Panel();
            this.cmbSearchType = new System.Windows.Forms.ComboBox();
            this.btnOK = new Renladex.VPM.Client.UIHelperClasses.s6MediumCmdBtn();
            this.btnCancel = new Renladex.VPM.Client.UIHelperClasses.s6MediumCmdBtn();
            this.btnGo = new Renladex.VPM.Client.UIHelperClasses.s6MediumCmdBtn();
            this.chkIncludeClosedAssign = new System.Windows.Forms.CheckBox();
            this.lblReport = new System.Windows.Forms.Label();
            this.optName = new System.Windows.Forms.RadioButton();
            this.optTFN = new System.Windows.Forms.RadioButton();
            this.optABN = new System.Windows.Forms.RadioButton();
            this.optIRD = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.GridEX1)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            //
            //lblSearchFor
            //
            resources.ApplyResources(this.lblSearchFor, "lblSearchFor");
            this.lblSearchFor.Name = "lblSearchFor";
            //
            //txtSearchFor
            //
            this.txtSearchFor.AutoCompleteCustomSource = null;
            this.txtSearchFor.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtSearchFor.AutoValidateMessage = null;
            this.txtSearchFor.AutoValidateName = false;
            this.txtSearchFor.ButtonImage = null;
            this.txtSearchFor.CurrentId = -1;
            resources.ApplyResources(this.txtSearchFor, "txtSearchFor");
            this.txtSearchFor.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtSearchFor.HighlightBehavior = MYOB.AF.Core.UXControls.HighlightBehavior.Disabled;
            this.txtSearchFor.IsDirty = false;
            this.txtSearchFor.Name = "txtSearchFor";
            this.txtSearchFor.Top = 10;
            this.txtSearchFor.Left = 80;
            this.txtSearchFor.Width = 300;
            this.txtSearchFor.SelectedId = -1;
            this.txtSearchFor.TextBoxMode = MYOB.AF.Core.UXControls.TextBoxMode.Normal;
            this.txtSearchFor.UseButtonImageSize = true;
            this.txtSearchFor.TabIndex = 1;
            //
            //lblResultCount
            //
            this.lblResultCount.ForeColor = System.Drawing.Color.MediumBlue;
            resources.ApplyResources(this.lblResultCount, "lblResultCount");
            this.lblResultCount.Name = "lblResultCount";
            //
            //GridEX1
            //
            this.GridEX1.AllowRemoveColumns = Janus.Windows.GridEX.InheritableBoolean.True;
            this.GridEX1.BorderStyle = Janus.Windows.GridEX.BorderStyle.Flat;
            this.GridEX1.ColumnAutoResize = true;
            this.GridEX1.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.GridEX1, "GridEX1");
            this.GridEX1.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.GridEX1.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.ToNextControl;
            this.GridEX1.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
            this.GridEX1.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.GridEX1.IncrementalSearchMode = Janus.Windows.GridEX.IncrementalSearchMode.StartsWithPattern;
            this.GridEX1.Name = "GridEX1";
            this.GridEX1.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.FollowVisualOrder;
            //
            //chkSearchAnyPart
            //
            resources.ApplyResources(this.chkSearchAnyPart, "chkSearchAnyPart");
            this.chkSearchAnyPart.Name = "chkSearchAnyPart";
            //
            //chkIncludeInactive
            //
            resources.ApplyResources(this.chkIncludeInactive, "chkIncludeInactive");
            this.chkIncludeInactive.Name = "chkIncludeInactive";
            //
            //chkHide
            //
            resources.ApplyResources(this.chkHide, "chkHide");
            this.chkHide.BackColor = System.Drawing.Color.White;
            this.chkHide.ForeColor = System.Drawing.Color.Black;
            this.chkHide.Name = "chkHide";
            this.chkHide.UseVisualStyleBackColor = false;
            //
            //pnlMain
            //
            resources.ApplyResources(this.pnlMain, "pnlMain");
            this.pnlMain.Controls.Add(this.GridEX1);
            this.pnlMain.Controls.Add(this.Splitter1);
            this.pnlMain.Controls.Add(this.pnlPreview);
            this.pnlMain.Name = "pnlMain";
            //
            //Splitter1
            //
            resources.ApplyResources(this.Splitter1, "Splitter1");
            this.Splitter1.Name = "Splitter1";
            this.Splitter1.TabStop = false;
            //
            //pnlPreview
            //
            this.pnlPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.pnlPreview, "pnlPreview");
            this.pnlPreview.Name = "pnlPreview";
            //
            //cmbSearchType
            //
            this.cmbSearchType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbSearchType, "cmbSearchType");
            this.cmbSearchType.Name = "cmbSearchType";
            //
            //btnOK
            //
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.BackColor = System.Drawing.Color.Red;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnOK.Name = "btnOK";
            this.btnOK.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            //
            //btnCancel
            //
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackColor = System.Drawing.Color.Red;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            //
            //btnGo
            //
            this.btnGo.BackColor = System.Drawing.Color.Red;
            this.btnGo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGo.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.btnGo, "btnGo");
            this.btnGo.Name = "btnGo";
            this.btnGo.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            //
            //chkIncludeClosedAssign
            //
            resources.ApplyResources(this.chkIncludeClosedAssign, "chkIncludeClosedAssign");
            this.chkIncludeClosedAssign.Name = "chkIncludeClosedAssign";
            //
            //lblReport
            //
            this.lblReport.ForeColor = System.Drawing.Color.MediumBlue;
            resources.ApplyResources(this.lblReport, "lblReport");
            this.lblReport.Name = "lblReport";
            //
            //optName
            //
            resources.ApplyResources(this.optName, "optName");
            this.optName.Checked = true;
            this.optName.Name = "optName";
            this.optName.TabStop = true;
            this.optName.UseVisualStyleBackColor = true;
            //
            //optTFN
            //
            resources.ApplyResources(this.optTFN, "optTFN");
            this.optTFN.Name = "optTFN";
            this.optTFN.TabStop = true;
            this.optTFN.UseVisualStyleBackColor = true;
            //
            //optABN
            //
            resources.ApplyResources(this.optABN, "optABN");
            this.optABN.Name = "optABN";
            this.optABN.TabStop = true;
            this.optABN.UseVisualStyleBackColor = true;
            //
            //optIRD
            //
            resources.ApplyResources(this.optIRD, "optIRD");
            this.optIRD.Name = "optIRD";
            this.optIRD.TabStop = true;
            this.optIRD.UseVisualStyleBackColor = true;
            //
            //frmFind
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.lblResultCount);
            this.Controls.Add(this.optIRD);
            this.Controls.Add(this.optABN);
            this.Controls.Add(this.optTFN);
            this.Controls.Add(this.optName);
            this.Controls.Add(this.chkIncludeClosedAssign);
            this.Controls.Add(this.btnGo);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cmbSearchType);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.chkIncludeInactive);
            this.Controls.Add(this.chkSearchAnyPart);
            this.Controls.Add(this.chkHide);
            this.Controls.Add(this.lblSearchFor);
            this.Controls.Add(this.txtSearchFor);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblReport);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmFind";
            ((System.ComponentModel.ISupportInitialize)(this.GridEX1)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Windows Form Designer generated code

        #region Custom Code

        public frmFind()
            : base()
        {
            this.KeyDown += frmFind_KeyDown;

            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        public frmFind(params object[] Params)
            : base()
        {
            this.KeyDown += frmFind_KeyDown;

            // This call is required by the Windows Form Designer.
            InitializeComponent();

            _FindType = (MYOB.Central.Common.Enums.eFindType)Params[0];
            if (Params.GetLength(0) > 1)
            {
                _SearchString = Params[1].ToString();
            }
            else
            {
                _SearchString = "";
            }

            Janus.Windows.GridEX.GridEXFormatStyle style1;
            style1 = GridEX1.FormatStyles.Add();
            style1.Key = "Hyperlink";
            style1.ForeColor = System.Drawing.Color.MediumBlue;
            style1.FontUnderline = Janus.Windows.GridEX.TriState.True;

            InitGrid();

            UIHelperClass.RestoreGridLayout("MyFindFields" + this._FindType, GridEX1);

            FormatScreen();
            btnOK.Enabled = false;

            if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(_SearchString, "", false) != 0)
            {
                txtSearchFor.Text = _SearchString;
            }

            CSSFormEventHandler.Instance.AddHandle("Renladex.VPM.Client.ClientFrameWork.frmFind", "WizardClosed", UpdateData);
        }

        #endregion Custom Code

    }

}
