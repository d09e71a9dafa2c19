using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Janus.Windows.EditControls;
using Janus.Windows.GridEX;
using MYOB.CSSInterface;
using Microsoft.VisualBasic;

namespace Renladex.VPM.Client.ClientFrameWork
{
	public class frmHelp_SysInfo : Renladex.VPM.Client.UIHelperClasses.frmBase, MYOB.CSSInterface.ICSSDisplayMainArea
	{
		private int _CollectionID;
		private System.Data.DataSet dsSysInfo;
		private System.ComponentModel.IContainer components;
		public int CollectionID
		{
			get
			{
				int Value = _CollectionID;
				return Value;
			}
			set
			{
				_CollectionID = value;
			}
		}

		public MYOB.CSSInterface.SideBarGroups Register()
		{
			this.Show();
			return null;
		}

		public void CloseForm(object sender, MYOB.CSSInterface.CSSCancelEventArgs e)
		{
			this.Close();
		}

		public frmHelp_SysInfo(MYOB.CSSInterface.FrameworkForm frameworkform) : this()
		{
		}

		public frmHelp_SysInfo()
		{
			this.Load += this.frmHelp_SysInfo_Load;
			this.Leave += this.frmHelp_SysInfo_Leave;
			InitializeComponent();
			FormatScreen();
			getData();
			LoadData();
			this.cmdClose.Focus();
		}

		//Form overrides dispose to clean up the component list.
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		internal virtual System.Windows.Forms.Label lblServerVersion
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _lblServerVersion; }
			[System.Diagnostics.DebuggerNonUserCode(), MethodImpl(MethodImplOptions.Synchronized)]
			set { _lblServerVersion = value; }
		}
		private System.Windows.Forms.Label _lblServerVersion;
		internal virtual System.Windows.Forms.Label lblClientVersion
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _lblClientVersion; }
			[System.Diagnostics.DebuggerNonUserCode(), MethodImpl(MethodImplOptions.Synchronized)]
			set { _lblClientVersion = value; }
		}
		private System.Windows.Forms.Label _lblClientVersion;
		internal virtual System.Windows.Forms.Label lblServername
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _lblServername; }
			[System.Diagnostics.DebuggerNonUserCode(), MethodImpl(MethodImplOptions.Synchronized)]
			set { _lblServername = value; }
		}
		private System.Windows.Forms.Label _lblServername;
		internal virtual System.Windows.Forms.Label lblDataBaseName
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _lblDataBaseName; }
			[System.Diagnostics.DebuggerNonUserCode(), MethodImpl(MethodImplOptions.Synchronized)]
			set { _lblDataBaseName = value; }
		}
		private System.Windows.Forms.Label _lblDataBaseName;
		internal virtual System.Windows.Forms.Label lblTotalEmp
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _lblTotalEmp; }
			[System.Diagnostics.DebuggerNonUserCode(), MethodImpl(MethodImplOptions.Synchronized)]
			set { _lblTotalEmp = value; }
		}
		private System.Windows.Forms.Label _lblTotalEmp;
		internal virtual System.Windows.Forms.Label lblTotalActEmp
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _lblTotalActEmp; }
			[System.Diagnostics.DebuggerNonUserCode(), MethodImpl(MethodImplOptions.Synchronized)]
			set { _lblTotalActEmp = value; }
		}
		private System.Windows.Forms.Label _lblTotalActEmp;
		internal virtual MYOB.AF.Core.CommonControls.MYOBButton cmdClose
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _cmdClose; }
			[System.Diagnostics.DebuggerNonUserCode(), MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				MYOB.AF.Core.CommonControls.MYOBButton.ClickEventHandler value_Click = cmdClose_Click;
				if (_cmdClose != null)
				{
					_cmdClose.Click -= value_Click;
				}
				_cmdClose = value;
				if (_cmdClose != null)
				{
					_cmdClose.Click += value_Click;
				}
			}
		}
		private MYOB.AF.Core.CommonControls.MYOBButton _cmdClose;
		internal virtual Janus.Windows.GridEX.GridEX grdDLL
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _grdDLL; }
			[System.Diagnostics.DebuggerNonUserCode(), MethodImpl(MethodImplOptions.Synchronized)]
			set { _grdDLL = value; }
		}
		private Janus.Windows.GridEX.GridEX _grdDLL;
		internal virtual Janus.Windows.EditControls.UICheckBox chkMYOB
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _chkMYOB; }
			[System.Diagnostics.DebuggerNonUserCode(), MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value_CheckedChanged = chkMYOB_CheckedChanged;
				if (_chkMYOB != null)
				{
					_chkMYOB.CheckedChanged -= value_CheckedChanged;
				}
				_chkMYOB = value;
				if (_chkMYOB != null)
				{
					_chkMYOB.CheckedChanged += value_CheckedChanged;
				}
			}
		}
		private Janus.Windows.EditControls.UICheckBox _chkMYOB;
		internal virtual System.Windows.Forms.ContextMenu mnuExport
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _mnuExport; }
			[System.Diagnostics.DebuggerNonUserCode(), MethodImpl(MethodImplOptions.Synchronized)]
			set { _mnuExport = value; }
		}
		private System.Windows.Forms.ContextMenu _mnuExport;
		internal virtual System.Windows.Forms.MenuItem MenuItem1
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _MenuItem1; }
			[System.Diagnostics.DebuggerNonUserCode(), MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value_Click = MenuItem1_Click;
				if (_MenuItem1 != null)
				{
					_MenuItem1.Click -= value_Click;
				}
				_MenuItem1 = value;
				if (_MenuItem1 != null)
				{
					_MenuItem1.Click += value_Click;
				}
			}
		}
		private System.Windows.Forms.MenuItem _MenuItem1;
		internal virtual System.Windows.Forms.TextBox txtClientVersion
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _txtClientVersion; }
			[System.Diagnostics.DebuggerNonUserCode(), MethodImpl(MethodImplOptions.Synchronized)]
			set { _txtClientVersion = value; }
		}
		private System.Windows.Forms.TextBox _txtClientVersion;
		internal virtual System.Windows.Forms.TextBox txtServerVersion
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _txtServerVersion; }
			[System.Diagnostics.DebuggerNonUserCode(), MethodImpl(MethodImplOptions.Synchronized)]
			set { _txtServerVersion = value; }
		}
		private System.Windows.Forms.TextBox _txtServerVersion;
		internal virtual System.Windows.Forms.TextBox txtServerName
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _txtServerName; }
			[System.Diagnostics.DebuggerNonUserCode(), MethodImpl(MethodImplOptions.Synchronized)]
			set { _txtServerName = value; }
		}
		private System.Windows.Forms.TextBox _txtServerName;
		internal virtual System.Windows.Forms.TextBox txtDatabaseName
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _txtDatabaseName; }
			[System.Diagnostics.DebuggerNonUserCode(), MethodImpl(MethodImplOptions.Synchronized)]
			set { _txtDatabaseName = value; }
		}
		private System.Windows.Forms.TextBox _txtDatabaseName;
		internal virtual System.Windows.Forms.TextBox txtTotalEmp
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _txtTotalEmp; }
			[System.Diagnostics.DebuggerNonUserCode(), MethodImpl(MethodImplOptions.Synchronized)]
			set { _txtTotalEmp = value; }
		}
		private System.Windows.Forms.TextBox _txtTotalEmp;
		internal virtual System.Windows.Forms.TextBox txtTotalActEmp
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _txtTotalActEmp; }
			[System.Diagnostics.DebuggerNonUserCode(), MethodImpl(MethodImplOptions.Synchronized)]
			set { _txtTotalActEmp = value; }
		}
		private System.Windows.Forms.TextBox _txtTotalActEmp;



		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.lblServerVersion = new System.Windows.Forms.Label();
			this.lblClientVersion = new System.Windows.Forms.Label();
			this.lblServername = new System.Windows.Forms.Label();
			this.lblDataBaseName = new System.Windows.Forms.Label();
			this.lblTotalEmp = new System.Windows.Forms.Label();
			this.lblTotalActEmp = new System.Windows.Forms.Label();
			this.cmdClose = new MYOB.AF.Core.CommonControls.MYOBButton();
			this.grdDLL = new Janus.Windows.GridEX.GridEX();
			this.mnuExport = new System.Windows.Forms.ContextMenu();
			this.MenuItem1 = new System.Windows.Forms.MenuItem();
			this.chkMYOB = new Janus.Windows.EditControls.UICheckBox();
			this.txtClientVersion = new System.Windows.Forms.TextBox();
			this.txtServerVersion = new System.Windows.Forms.TextBox();
			this.txtServerName = new System.Windows.Forms.TextBox();
			this.txtDatabaseName = new System.Windows.Forms.TextBox();
			this.txtTotalEmp = new System.Windows.Forms.TextBox();
			this.txtTotalActEmp = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)this.grdDLL).BeginInit();
			this.SuspendLayout();
			//
			//lblServerVersion
			//
			this.lblServerVersion.Location = new System.Drawing.Point(24, 48);
			this.lblServerVersion.Name = "lblServerVersion";
			this.lblServerVersion.Size = new System.Drawing.Size(150, 20);
			this.lblServerVersion.TabIndex = 4;
			this.lblServerVersion.Text = "lblServerVersion";
			//
			//lblClientVersion
			//
			this.lblClientVersion.Location = new System.Drawing.Point(24, 22);
			this.lblClientVersion.Name = "lblClientVersion";
			this.lblClientVersion.Size = new System.Drawing.Size(150, 20);
			this.lblClientVersion.TabIndex = 2;
			this.lblClientVersion.Text = "lblClientVersion";
			//
			//lblServername
			//
			this.lblServername.Location = new System.Drawing.Point(23, 74);
			this.lblServername.Name = "lblServername";
			this.lblServername.Size = new System.Drawing.Size(150, 20);
			this.lblServername.TabIndex = 6;
			this.lblServername.Text = "lblServername";
			//
			//lblDataBaseName
			//
			this.lblDataBaseName.Location = new System.Drawing.Point(24, 100);
			this.lblDataBaseName.Name = "lblDataBaseName";
			this.lblDataBaseName.Size = new System.Drawing.Size(150, 20);
			this.lblDataBaseName.TabIndex = 8;
			this.lblDataBaseName.Text = "lblDataBaseName";
			//
			//lblTotalEmp
			//
			this.lblTotalEmp.Location = new System.Drawing.Point(24, 126);
			this.lblTotalEmp.Name = "lblTotalEmp";
			this.lblTotalEmp.Size = new System.Drawing.Size(150, 20);
			this.lblTotalEmp.TabIndex = 10;
			this.lblTotalEmp.Text = "lblTotalEmp";
			//
			//lblTotalActEmp
			//
			this.lblTotalActEmp.Location = new System.Drawing.Point(24, 152);
			this.lblTotalActEmp.Name = "lblTotalActEmp";
			this.lblTotalActEmp.Size = new System.Drawing.Size(150, 20);
			this.lblTotalActEmp.TabIndex = 12;
			this.lblTotalActEmp.Text = "lblTotalActEmp";
			//
			//cmdClose
			//
			this.cmdClose.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.cmdClose.BackColor = System.Drawing.Color.Red;
			this.cmdClose.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdClose.Location = new System.Drawing.Point(345, 8);
			this.cmdClose.Name = "cmdClose";
			this.cmdClose.Size = new System.Drawing.Size(80, 24);
			this.cmdClose.TabIndex = 0;
			this.cmdClose.Text = "cmdClose";
			//
			//grdDLL
			//
			this.grdDLL.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			this.grdDLL.ColumnAutoResize = true;
			this.grdDLL.ContextMenu = this.mnuExport;
			this.grdDLL.GroupByBoxVisible = false;
			this.grdDLL.Location = new System.Drawing.Point(24, 175);
			this.grdDLL.Name = "grdDLL";
			this.grdDLL.Size = new System.Drawing.Size(408, 309);
			this.grdDLL.TabIndex = 19;
			//
			//mnuExport
			//
			this.mnuExport.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.MenuItem1
			});
			//
			//MenuItem1
			//
			this.MenuItem1.Index = 0;
			this.MenuItem1.Text = "Export to Excel";
			//
			//chkMYOB
			//
			this.chkMYOB.Location = new System.Drawing.Point(24, 484);
			this.chkMYOB.Name = "chkMYOB";
			this.chkMYOB.Size = new System.Drawing.Size(104, 23);
			this.chkMYOB.TabIndex = 20;
			this.chkMYOB.Text = "Show all DLL's";
			//
			//txtClientVersion
			//
			this.txtClientVersion.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtClientVersion.Location = new System.Drawing.Point(182, 24);
			this.txtClientVersion.Name = "txtClientVersion";
			this.txtClientVersion.Size = new System.Drawing.Size(200, 13);
			this.txtClientVersion.TabIndex = 21;
			this.txtClientVersion.Text = "TextBox1";
			//
			//txtServerVersion
			//
			this.txtServerVersion.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtServerVersion.Location = new System.Drawing.Point(182, 50);
			this.txtServerVersion.Name = "txtServerVersion";
			this.txtServerVersion.Size = new System.Drawing.Size(200, 13);
			this.txtServerVersion.TabIndex = 22;
			this.txtServerVersion.Text = "TextBox2";
			//
			//txtServerName
			//
			this.txtServerName.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtServerName.Location = new System.Drawing.Point(182, 76);
			this.txtServerName.Name = "txtServerName";
			this.txtServerName.Size = new System.Drawing.Size(200, 13);
			this.txtServerName.TabIndex = 23;
			this.txtServerName.Text = "TextBox3";
			//
			//txtDatabaseName
			//
			this.txtDatabaseName.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtDatabaseName.Location = new System.Drawing.Point(182, 102);
			this.txtDatabaseName.Name = "txtDatabaseName";
			this.txtDatabaseName.Size = new System.Drawing.Size(200, 13);
			this.txtDatabaseName.TabIndex = 24;
			this.txtDatabaseName.Text = "TextBox4";
			//
			//txtTotalEmp
			//
			this.txtTotalEmp.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtTotalEmp.Location = new System.Drawing.Point(182, 128);
			this.txtTotalEmp.Name = "txtTotalEmp";
			this.txtTotalEmp.Size = new System.Drawing.Size(100, 13);
			this.txtTotalEmp.TabIndex = 25;
			this.txtTotalEmp.Text = "TextBox4";
			//
			//txtTotalActEmp
			//
			this.txtTotalActEmp.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtTotalActEmp.Location = new System.Drawing.Point(182, 154);
			this.txtTotalActEmp.Name = "txtTotalActEmp";
			this.txtTotalActEmp.Size = new System.Drawing.Size(100, 13);
			this.txtTotalActEmp.TabIndex = 26;
			this.txtTotalActEmp.Text = "TextBox4";
			//
			//frmHelp_SysInfo
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(442, 512);
			this.Controls.Add(this.txtTotalActEmp);
			this.Controls.Add(this.txtTotalEmp);
			this.Controls.Add(this.txtDatabaseName);
			this.Controls.Add(this.txtServerName);
			this.Controls.Add(this.txtServerVersion);
			this.Controls.Add(this.chkMYOB);
			this.Controls.Add(this.grdDLL);
			this.Controls.Add(this.cmdClose);
			this.Controls.Add(this.lblTotalActEmp);
			this.Controls.Add(this.lblTotalEmp);
			this.Controls.Add(this.lblDataBaseName);
			this.Controls.Add(this.lblClientVersion);
			this.Controls.Add(this.lblServerVersion);
			this.Controls.Add(this.lblServername);
			this.Controls.Add(this.txtClientVersion);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "frmHelp_SysInfo";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "frmHelp_SysInfo";
			this.TopMost = true;
			((System.ComponentModel.ISupportInitialize)this.grdDLL).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private void getData()
		{
			try
			{
				dsSysInfo = MYOB.Central.WS.WebServices.Core.GetSys_Info(UIHelperClasses.LocalSettings.ConnectionStringKey);
			}
			catch (Exception ex)
			{
				Interaction.MsgBox(UIHelperClasses.LocalSettings.VPMRSErrors.GetString("frmHelp_SysInfo.getData"), MsgBoxStyle.Exclamation, UIHelperClasses.LocalSettings.VPMRSErrors.GetString("ExclamationTitle"));
			}
		}

		private void FormatScreen()
		{
			this.Text = UIHelperClasses.LocalSettings.VPMRSForms.GetString("frmHelp_SysInfo.Text");
			this.lblClientVersion.Text = UIHelperClasses.LocalSettings.VPMRSForms.GetString("frmHelp_SysInfo.lblClientVersion.Text");
			this.lblServerVersion.Text = UIHelperClasses.LocalSettings.VPMRSForms.GetString("frmHelp_SysInfo.lblServerVersion.Text");
			this.lblServername.Text = UIHelperClasses.LocalSettings.VPMRSForms.GetString("frmHelp_SysInfo.lblServerName.Text");
			this.lblDataBaseName.Text = UIHelperClasses.LocalSettings.VPMRSForms.GetString("frmHelp_SysInfo.lblDatabaseName.Text");
			this.lblTotalEmp.Text = UIHelperClasses.LocalSettings.VPMRSForms.GetString("frmHelp_SysInfo.lblTotalEmp.Text");
			this.lblTotalActEmp.Text = UIHelperClasses.LocalSettings.VPMRSForms.GetString("frmHelp_SysInfo.lblTotalActEmp.Text");
			this.cmdClose.Text = UIHelperClasses.LocalSettings.VPMRSForms.GetString("Global.Close");
		}

		private void LoadData()
		{
			this.txtClientVersion.Text = this.GetType().Assembly.GetName().Version.ToString();
			if (dsSysInfo != null && dsSysInfo.Tables.Count > 0 && dsSysInfo.Tables[0].Rows.Count > 0)
			{
				DataRow dr = dsSysInfo.Tables[0].Rows[0];
				this.txtServerVersion.Text = dr["ServerVersion"].ToString();
				this.txtServerName.Text = dr["ServerName"].ToString();
				this.txtDatabaseName.Text = dr["DatabaseName"].ToString();
				this.txtTotalEmp.Text = dr["NumEmployees"].ToString();
				this.txtTotalActEmp.Text = dr["ActiveEmployees"].ToString();
				dr = null;
			}
			LoadDLL();
		}

		private void LoadDLL()
		{
			System.Data.DataTable oTable;
			FileVersionInfo vi;
			Janus.Windows.GridEX.GridEXColumn gc;
			Janus.Windows.GridEX.GridEXTable t;

			if (grdDLL.RootTable == null)
			{
				t = new Janus.Windows.GridEX.GridEXTable();
				gc = t.Columns.Add("FileName");
				gc.DataMember = "FileName";
				gc.Width = 2000;
				gc = t.Columns.Add("ModifiedDate");
				gc.DataMember = "ModifiedDate";
				gc.Caption = "Modified Date";
				gc.Width = 1500;
				gc.FormatString = "g";
				gc = t.Columns.Add("Version");
				gc.DataMember = "Version";
				gc.Width = 1250;
				grdDLL.RootTable = t;
			}

			oTable = new System.Data.DataTable();
			oTable.Columns.Add("FileName", typeof(string));
			oTable.Columns.Add("ModifiedDate", typeof(DateTime));
			oTable.Columns.Add("Version", typeof(string));
			foreach (AssemblyName an in Assembly.GetExecutingAssembly().GetReferencedAssemblies())
			{
				try
				{
					Assembly oD = Assembly.Load(an.FullName);
					if (!oD.GlobalAssemblyCache)
					{
						FileInfo fi = new FileInfo(oD.Location);
						vi = FileVersionInfo.GetVersionInfo(oD.Location);
						if (chkMYOB.Checked == false)
						{
							if (Strings.StrComp(vi.CompanyName, "MYOB", CompareMethod.Binary) == 0)
							{
								oTable.Rows.Add(new object[] {
									fi.Name,
									fi.LastWriteTime,
									vi.FileVersion
								});
							}
						}
						else
						{
							oTable.Rows.Add(new object[] {
								fi.Name,
								fi.LastWriteTime,
								vi.FileVersion
							});
						}
					}
				}
				catch (Exception ex)
				{
				}
			}
			grdDLL.SetDataBinding(oTable, "");
			UIHelperClasses.UIHelperClass.RestoreGridLayout("HelpSysInfo", grdDLL, true);
		}



		private void cmdClose_Click(object sender, System.EventArgs e)
		{
			CloseForm(null, null);
		}

		private void frmHelp_SysInfo_Load(object sender, System.EventArgs e)
		{
		}

		private void chkMYOB_CheckedChanged(object sender, System.EventArgs e)
		{
			LoadDLL();
		}

		private void MenuItem1_Click(object sender, System.EventArgs e)
		{
			UIHelperClasses.DocumentCreation.ExportToExcel(this.grdDLL, "", new string[] { "" });
		}

		private void frmHelp_SysInfo_Leave(object sender, System.EventArgs e)
		{
			UIHelperClasses.UIHelperClass.SaveGridLayout("HelpSysInfo", grdDLL);
		}
	}
}
