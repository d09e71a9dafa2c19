using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using List = Renladex.VPM.Client.ClientFrameWork.List;
using MYOB.Central.Common;
using MYOB.Central.WS.WebServices;
using Crownwood.DotNetMagic.Menus;
using Crownwood.DotNetMagic.Common;
using Janus.Windows.GridEX;
using Renladex.VPM.Client.UIHelperClasses;

namespace Renladex.VPM.Client.ClientFrameWork {
public class frmSelectReportList : System.Windows.Forms.Form {

#region Windows Form Designer generated code
	public frmSelectReportList() : base() {
		//This call is required by the Windows Form Designer.
		InitializeComponent();
		FormatScreen();
	}
    public frmSelectReportList(Renladex.VPM.Client.UIHelperClasses.modEnums.SmartReportOptions.ListTypes ListType)
        : base() {
		
		//This call is required by the Windows Form Designer.
		InitializeComponent();
        RptListType = ListType;
		FormatScreen();
	}
	
	//Form overrides dispose to clean up the component list.
	protected override void Dispose(bool disposing) {
		if (disposing) {
			if ((components != null)) {
				components.Dispose();
			}
		}
		base.Dispose(disposing);
	}
	//Required by the Windows Form Designer
	private System.ComponentModel.IContainer components;
	
	//NOTE: The following procedure is required by the Windows Form Designer
	//It can be modified using the Windows Form Designer.
	//Do not modify it using the code editor.
    internal virtual Janus.Windows.GridEX.GridEX GridEX1 {
        get {
            return _GridEX1;
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        set {
            System.Windows.Forms.MouseEventHandler MouseUp = new System.Windows.Forms.MouseEventHandler(GridEX1_MouseUp);
            Janus.Windows.GridEX.RowLoadEventHandler FormattingRow = new Janus.Windows.GridEX.RowLoadEventHandler(GridEX1_FormattingRow);
            System.EventHandler DoubleClick = new System.EventHandler(GridEX1_DoubleClick);
            System.Windows.Forms.KeyEventHandler KeyDown = new System.Windows.Forms.KeyEventHandler(GridEX1_KeyDown);
            if (_GridEX1 != null)
            {
                _GridEX1.MouseUp -= MouseUp;
                _GridEX1.FormattingRow -= FormattingRow;
                _GridEX1.DoubleClick -= DoubleClick;
                _GridEX1.KeyDown -= KeyDown;
            }

            _GridEX1 = value;
            if (_GridEX1 != null)
            {
                _GridEX1.MouseUp += MouseUp;
                _GridEX1.FormattingRow += FormattingRow;
                _GridEX1.DoubleClick += DoubleClick;
                _GridEX1.KeyDown += KeyDown;
            }
        }
    }

	private Janus.Windows.GridEX.GridEX _GridEX1;
    internal virtual System.Windows.Forms.ComboBox cmbSearchType {
        get {
            return _cmbSearchType;
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        set {
            EventHandler SelectedIndexChanged = new EventHandler(cmbSearchType_SelectedIndexChanged);
            if (_cmbSearchType != null) {
                _cmbSearchType.SelectedIndexChanged -= SelectedIndexChanged;
            }

            _cmbSearchType = value;
            if (_cmbSearchType != null) {
                _cmbSearchType.SelectedIndexChanged += SelectedIndexChanged;
            }
        }
    }
    private System.Windows.Forms.ComboBox _cmbSearchType;
    internal virtual MYOB.AF.Core.CommonControls.MYOBButton btnOK {
        get {
            return _btnOK;
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        set {
            MYOB.AF.Core.CommonControls.MYOBButton.ClickEventHandler clickEvent = new MYOB.AF.Core.CommonControls.MYOBButton.ClickEventHandler(btnOK_Click);
            if (_btnOK != null) {
                _btnOK.Click -= clickEvent;
            }

            _btnOK = value;
            if (_btnOK != null) {
                _btnOK.Click += clickEvent;
            }
        }
    }
    private MYOB.AF.Core.CommonControls.MYOBButton _btnOK;
    internal virtual MYOB.AF.Core.CommonControls.MYOBButton btnCancel {
        get {
            return _btnCancel;
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        set {
            MYOB.AF.Core.CommonControls.MYOBButton.ClickEventHandler clickEvent = new MYOB.AF.Core.CommonControls.MYOBButton.ClickEventHandler(btnCancel_Click);
            if (_btnCancel != null) {
                _btnCancel.Click -= clickEvent;
            }

            _btnCancel = value;
            if (_btnCancel != null) {
                _btnCancel.Click += clickEvent;
            }
        }
    }
    private MYOB.AF.Core.CommonControls.MYOBButton _btnCancel;
	
	[System.Diagnostics.DebuggerStepThrough()]
	private void InitializeComponent() {
            this.GridEX1 = new Janus.Windows.GridEX.GridEX();
            this.cmbSearchType = new System.Windows.Forms.ComboBox();
            this.btnOK = new MYOB.AF.Core.CommonControls.MYOBButton();
            this.btnCancel = new MYOB.AF.Core.CommonControls.MYOBButton();
            ((System.ComponentModel.ISupportInitialize)(this.GridEX1)).BeginInit();
            this.SuspendLayout();
            // 
            // GridEX1
            // 
            this.GridEX1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.GridEX1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.GridEX1.BorderStyle = Janus.Windows.GridEX.BorderStyle.Flat;
            this.GridEX1.Cursor = System.Windows.Forms.Cursors.Default;
            this.GridEX1.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.GridEX1.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.MoveToNextCell;
            this.GridEX1.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
            this.GridEX1.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.GridEX1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GridEX1.GroupRowFormatStyle.FontBold = Janus.Windows.GridEX.TriState.True;
            this.GridEX1.IncrementalSearchMode = Janus.Windows.GridEX.IncrementalSearchMode.AllCharacters;
            this.GridEX1.Location = new System.Drawing.Point(8, 64);
            this.GridEX1.Name = "GridEX1";
            this.GridEX1.Size = new System.Drawing.Size(512, 264);
            this.GridEX1.TabIndex = 6;
            this.GridEX1.VisualStyle = Janus.Windows.GridEX.VisualStyle.VS2005;
            // 
            // cmbSearchType
            // 
            this.cmbSearchType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSearchType.Location = new System.Drawing.Point(8, 8);
            this.cmbSearchType.Name = "cmbSearchType";
            this.cmbSearchType.Size = new System.Drawing.Size(112, 21);
            this.cmbSearchType.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.BackColor = System.Drawing.Color.Red;
            this.btnOK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnOK.Location = new System.Drawing.Point(433, 8);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.TabIndex = 18;
            this.btnOK.Text = "btnOK";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.Color.Red;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancel.Location = new System.Drawing.Point(433, 35);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 19;
            this.btnCancel.Text = "btnCancel";
            // 
            // frmSelectReportList
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.SystemColors.Window;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(528, 336);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.cmbSearchType);
            this.Controls.Add(this.GridEX1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MinimumSize = new System.Drawing.Size(504, 312);
            this.Name = "frmSelectReportList";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select";
            ((System.ComponentModel.ISupportInitialize)(this.GridEX1)).EndInit();
            this.ResumeLayout(false);

	}
	#endregion

#region Properties

protected List.EnumSearchMode mSearchMode;
	public List.EnumSearchMode SearchMode {
		get {
			return mSearchMode;
		}
		set {
			mSearchMode = value;
			if (value == List.EnumSearchMode.Reports) {
				Text = "Select Report";
				cmbSearchType.SelectedIndex = 0;
			} else {
				if (value == List.EnumSearchMode.Lists) {
					Text = "Select List";
					cmbSearchType.SelectedIndex = 1;
				}
			}
		}
	}
	
	protected int mReportID = -1;
	public int ReportID {
		get { return mReportID; }
	}
	
	protected int mListID = -1;
	public int ListID {
		get { return mListID; }
	}
	
	protected int mCurrentReportId = -1;
	public int CurrentReportID {
		get { return mCurrentReportId; }
	}
    private Renladex.VPM.Client.UIHelperClasses.modEnums.SmartReportOptions.ListTypes RptListType;

    #endregion
	
#region Button Events
	
	private void btnOK_Click(System.Object sender, System.EventArgs e) {
		if (GridEX1.Row > -1) {
			if (mSearchMode == List.EnumSearchMode.Reports) {
				mReportID = System.Convert.ToInt32(GridEX1.GetValue("ReportTemplateID"));
				mCurrentReportId = System.Convert.ToInt32(GridEX1.GetValue("ReportID"));
			} else {
				mListID = System.Convert.ToInt32(GridEX1.GetValue("ListID"));
				if (System.Convert.ToInt32(GridEX1.GetValue("ListType")) == 1) {
					mReportID = System.Convert.ToInt32(GridEX1.GetValue("ReportID"));
				
				}
			}
		}
		this.DialogResult = System.Windows.Forms.DialogResult.OK;
	}
	
	private void btnCancel_Click(System.Object sender, System.EventArgs e) {
		this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
	}

#endregion
	
#region Other Events
	private void txtSearchFor_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e) {
			if (e.KeyCode == System.Windows.Forms.Keys.Return) {
			DoSearch();
		}
	}
	
	private void cmbSearchType_SelectedIndexChanged(System.Object sender, System.EventArgs e) {
		SearchMode = (List.EnumSearchMode)((List.MyListItem)cmbSearchType.SelectedItem).Value;
		DoSearch();
	}
	
	
#endregion
	
#region Screen Events
	private void FormatScreen() {
		cmbSearchType.Items.Add(new List.MyListItem("From Reports", (int)List.EnumSearchMode.Reports));
		cmbSearchType.Items.Add(new List.MyListItem("From Lists", (int)List.EnumSearchMode.Lists));
		cmbSearchType.Visible = !LocalSettings.IsAOMode;
		
		btnOK.Text = LocalSettings.VPMRSForms.GetString("btnOK.Text");
		btnCancel.Text = LocalSettings.VPMRSForms.GetString("btnCancel.Text");
		
		GridEX1.BuiltInTexts[GridEXBuiltInText.GroupByBoxInfoText] = LocalSettings.VPMRSForms.GetString("frmSelectReportList.GridEx1.GroupByBoxInfoText");
	}

#endregion
	
#region Search Logic
	
	private void DoSearch() {
		GridEX1.ClearStructure();
		GridEX1.GroupByBoxVisible = false;
		GridEX1.RepeatHeaders = InheritableBoolean.False;
		GridEX1.SelectionMode = Janus.Windows.GridEX.SelectionMode.SingleSelection;
		GridEX1.GridLineStyle = GridLineStyle.Solid;
		
		DataSet ds;
		if (mSearchMode == List.EnumSearchMode.Reports) {
			ds = List.ReturnAllReports(RptListType);
            DataView dv = new DataView(ds.Tables[0]);
            if (!LocalSettings.IsVPMPresent)
            {
                dv.RowFilter = "ProductId <> 2";
            }
            GridEX1.SetDataBinding(dv, "");
            GridEX1.RetrieveStructure(true);
            GridEXGroup groupCategory = new GridEXGroup(GridEX1.RootTable.Columns["Category"]);
			GridEXGroup groupSubCategory = new GridEXGroup(GridEX1.RootTable.Columns["SubCategory"]);
			GridEX1.RootTable.Groups.Add(groupCategory);
			GridEX1.RootTable.Groups.Add(groupSubCategory);
			GridEX1.ColumnHeaders = InheritableBoolean.False;
			
			GridEX1.RootTable.Columns["ReportTemplateID"].Visible = false;
			GridEX1.RootTable.Columns["Category"].Visible = false;
			GridEX1.RootTable.Columns["SubCategory"].Visible = false;
			GridEX1.RootTable.Columns["ReportID"].Visible = false;
			GridEX1.RootTable.Columns["spName"].Visible = false;
			GridEX1.RootTable.Columns["BasedOnTemplateID"].Visible = false;
			GridEX1.RootTable.Columns["ReportDateTypeID"].Visible = false;
			GridEX1.RootTable.Columns["ExtraGroupId"].Visible = false;
			
			GridEX1.ExpandRecords();
			GridEX1.AutoSizeColumns();
			GridEX1.ColumnAutoResize = true;
		} else {
			ds = List.ReturnLists(RptListType);
			
			GridEX1.SetDataBinding(ds, ds.Tables[0].TableName);
			GridEX1.RetrieveStructure(true);
			
			GridEXColumn col = new GridEXColumn();
			col.DataMember = "IsPublic";
			col.Selectable = false;
			col.EditType = EditType.NoEdit;
			col.ColumnType = ColumnType.Image;
			col.Key = "icon";
			GridEX1.RootTable.Columns.Insert(0, col);
			GridEX1.ColumnHeaders = InheritableBoolean.True;
			
			GridEX1.RootTable.Columns["ListID"].Visible = false;
			GridEX1.RootTable.Columns["Owner"].Visible = false;
			GridEX1.RootTable.Columns["Favourite"].Visible = false;
			GridEX1.RootTable.Columns["ReportID"].Visible = false;
			GridEX1.RootTable.Columns["ListType"].Visible = false;
			GridEX1.RootTable.Columns["IsPublic"].Visible = false;
			
			var _with3 = GridEX1.Tables[0];
			var iconSortKey = new GridEXSortKey(GridEX1.Tables[0].Columns["icon"], Janus.Windows.GridEX.SortOrder.Ascending);
			var titleSortKey = new GridEXSortKey(GridEX1.Tables[0].Columns["Title"], Janus.Windows.GridEX.SortOrder.Ascending);
			
			_with3.SortKeys.Add(iconSortKey);
			_with3.SortKeys.Add(titleSortKey);
			
			GridEX1.AutoSizeColumns();
			GridEX1.ColumnAutoResize = true;
			
			col.Width = 16;
		}
		
		GridEX1.Focus();
	}
#endregion
	
#region Grid events
	
	private void GridEX1_DoubleClick(System.Object sender, System.EventArgs e) {
		System.Drawing.Point pt = GridEX1.PointToClient(System.Windows.Forms.Control.MousePosition);
		
		if (GridEX1.RowPositionFromPoint(pt.X, pt.Y) > -1) {
			if (mSearchMode == List.EnumSearchMode.Reports) {
				if (GridEX1.GetValue("ReportTemplateID") == null) {
					this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
					return;
				}
				mReportID = System.Convert.ToInt32(GridEX1.GetValue("ReportTemplateID"));
				mCurrentReportId = System.Convert.ToInt32(GridEX1.GetValue("ReportID"));
				this.DialogResult = System.Windows.Forms.DialogResult.OK;
			} else {
				if (GridEX1.GetValue("ListID") == null) {
					this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
					return;
				}
				mListID = System.Convert.ToInt32(GridEX1.GetValue("ListID"));
				if (System.Convert.ToInt32(GridEX1.GetValue("ListType")) == 1) {
					mReportID = System.Convert.ToInt32(GridEX1.GetValue("ReportID"));
				}
				this.DialogResult = System.Windows.Forms.DialogResult.OK;
			}
		}
	}
	
#endregion
	
#region Grid functions
	
	private void GridEX1_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
    {
		try {
            if (mSearchMode == List.EnumSearchMode.Lists && e.Row.RowType == RowType.Record)
            {
                System.Drawing.Icon i;
				if (System.Convert.ToBoolean(e.Row.Cells["IsPublic"].Value)) {
					i = ResourceHelper.LoadIcon(this.GetType(), "Renladex.VPM.Client.ClientFrameWork.public.ico");
					e.Row.Cells["icon"].Image = i.ToBitmap();
					e.Row.Cells["icon"].ToolTipText = "Public List";
				} else {
					i = ResourceHelper.LoadIcon(this.GetType(), "Renladex.VPM.Client.ClientFrameWork.private.ico");
					e.Row.Cells["icon"].Image = i.ToBitmap();
					e.Row.Cells["icon"].ToolTipText = "Private List";
				}
			}
		} catch (System.Exception) {
		}
	}
	
#endregion
	
	private void DeleteSelectedList() {
		if (MessageBox.Show("Delete the selected list?", "Delete", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK) {
			switch (RptListType) {
                    case Renladex.VPM.Client.UIHelperClasses.modEnums.SmartReportOptions.ListTypes.Client:
                        if (Renladex.VPM.Client.UIHelperClasses.Security.SecForm("[Client] [Delete List]")) {
                        int listID = System.Convert.ToInt32(GridEX1.GetValue("ListID"));
                        MYOB.Central.WS.WebServices.List.DeleteList(LocalSettings.ConnectionStringKey, listID);
                        DoSearch();
                    } else {
                        MessageBox.Show(LocalSettings.VPMRSForms.GetString("frmFind.DeleteList.Message"), LocalSettings.VPMRSForms.GetString("frmFind.DeleteList.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    break;
                case Renladex.VPM.Client.UIHelperClasses.modEnums.SmartReportOptions.ListTypes.Payee:
                        if (Renladex.VPM.Client.UIHelperClasses.Security.SecForm("[Assignment] [Delete List]")) {
                        int listID = System.Convert.ToInt32(GridEX1.GetValue("ListID"));
                        MYOB.Central.WS.WebServices.List.DeleteList(LocalSettings.ConnectionStringKey, listID);
                        DoSearch();
                    } else {
                        MessageBox.Show(LocalSettings.VPMRSForms.GetString("frmFind.DeleteList.Message"), LocalSettings.VPMRSForms.GetString("frmFind.DeleteList.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    break;

			}
		}
	}

	private void GridEX1_KeyDown(object sender, KeyEventArgs e)
    {
		if (mSearchMode == List.EnumSearchMode.Lists) {
			if (e.KeyData == Keys.Delete) {
				DeleteSelectedList();
			}
		}
	}
	
	private void GridEX1_MouseUp(object sender, MouseEventArgs e)
    {
		if (e.Button == MouseButtons.Right) {
            System.Drawing.Point pt = GridEX1.PointToClient(System.Windows.Forms.Control.MousePosition);
			if (GridEX1.RowPositionFromPoint(pt.X, pt.Y) >= 0) {
				if (GridEX1.ColumnFromPoint(pt.X, pt.Y) == null) {
					return ;
				}
				PopupMenu contextMenu = new PopupMenu();
				MenuCommand menuCommand0 = new MenuCommand("Delete List");
				contextMenu.MenuCommands.AddRange(new MenuCommand[] {menuCommand0});
				Crownwood.DotNetMagic.Menus.MenuCommand responseCommand = contextMenu.TrackPopup(GridEX1.PointToScreen(new System.Drawing.Point(e.X, e.Y)));
				if (responseCommand == menuCommand0) {
					DeleteSelectedList();
				}
			}
		}
	}
}
}
