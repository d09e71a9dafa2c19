using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using MYOB.Central.WS;
using Renladex.VPM.Client.UIHelperClasses;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;
using System.ComponentModel;
using System.Drawing;
using System.Data;

namespace Renladex.VPM.Client.ClientFrameWork
{
	public class frmRunScript : Renladex.VPM.Client.UIHelperClasses.frmBase
	{
		private System.Windows.Forms.DialogResult m_rc;
		private System.ComponentModel.IContainer components;
		private MYOB.AF.Core.CommonControls.MYOBButton _cmdBrowse;
		private System.Windows.Forms.OpenFileDialog _OpenFileDialog;
		private MYOB.AF.Core.CommonControls.MYOBButton _cmdRunScript;
		private System.Windows.Forms.TextBox _txtFileName;
		private Janus.Windows.GridEX.GridEX _grdHistory;
		private System.Windows.Forms.Label _lblFileName;
		private System.Windows.Forms.TextBox _txtScriptOutput;
		private System.Windows.Forms.Label _lblScriptOutput;
		private System.Windows.Forms.Label _lblHistory;
		private System.Windows.Forms.Label _Label1;
		private System.Windows.Forms.TextBox _txtAdminPassword;
		
		internal virtual MYOB.AF.Core.CommonControls.MYOBButton cmdBrowse
		{
			get
			{
				return _cmdBrowse;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				MYOB.AF.Core.CommonControls.MYOBButton.ClickEventHandler obj = cmdBrowse_Click;
				if (_cmdBrowse != null)
				{
					_cmdBrowse.Click -= obj;
				}
				_cmdBrowse = value;
				if (_cmdBrowse != null)
				{
					_cmdBrowse.Click += obj;
				}
			}
		}
		
		internal virtual System.Windows.Forms.OpenFileDialog OpenFileDialog
		{
			get
			{
				return _OpenFileDialog;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_OpenFileDialog = value;
			}
		}
		
		internal virtual MYOB.AF.Core.CommonControls.MYOBButton cmdRunScript
		{
			get
			{
				return _cmdRunScript;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				MYOB.AF.Core.CommonControls.MYOBButton.ClickEventHandler obj = cmdRunScript_Click;
				if (_cmdRunScript != null)
				{
					_cmdRunScript.Click -= obj;
				}
				_cmdRunScript = value;
				if (_cmdRunScript != null)
				{
					_cmdRunScript.Click += obj;
				}
			}
		}
		
		internal virtual System.Windows.Forms.TextBox txtFileName
		{
			get
			{
				return _txtFileName;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_txtFileName = value;
			}
		}
		
		internal virtual Janus.Windows.GridEX.GridEX grdHistory
		{
			get
			{
				return _grdHistory;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				Janus.Windows.GridEX.RowLoadEventHandler obj = grdHistory_LoadingRow;
				EventHandler obj2 = grdHistory_SelectionChanged;
				if (_grdHistory != null)
				{
					_grdHistory.LoadingRow -= obj;
					_grdHistory.SelectionChanged -= obj2;
				}
				_grdHistory = value;
				if (_grdHistory != null)
				{
					_grdHistory.LoadingRow += obj;
					_grdHistory.SelectionChanged += obj2;
				}
			}
		}
		
		internal virtual System.Windows.Forms.Label lblFileName
		{
			get
			{
				return _lblFileName;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblFileName = value;
			}
		}
		
		internal virtual System.Windows.Forms.TextBox txtScriptOutput
		{
			get
			{
				return _txtScriptOutput;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_txtScriptOutput = value;
			}
		}
		
		internal virtual System.Windows.Forms.Label lblScriptOutput
		{
			get
			{
				return _lblScriptOutput;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblScriptOutput = value;
			}
		}
		
		internal virtual System.Windows.Forms.Label lblHistory
		{
			get
			{
				return _lblHistory;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblHistory = value;
			}
		}
		
		internal virtual System.Windows.Forms.Label Label1
		{
			get
			{
				return _Label1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Label1 = value;
			}
		}
		
		internal virtual System.Windows.Forms.TextBox txtAdminPassword
		{
			get
			{
				return _txtAdminPassword;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_txtAdminPassword = value;
			}
		}
		
		public frmRunScript()
		{
			this.Closed += frmRunScript_Closed;
			this.InitializeComponent();
			InitGrid();
			FetchData();
			this.m_rc = DialogResult.Cancel;
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		[System.Diagnostics.DebuggerStepThrough]
		private void InitializeComponent()
		{
			this.txtFileName = new System.Windows.Forms.TextBox();
			this.lblFileName = new System.Windows.Forms.Label();
			this.cmdBrowse = new MYOB.AF.Core.CommonControls.MYOBButton();
			this.OpenFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.cmdRunScript = new MYOB.AF.Core.CommonControls.MYOBButton();
			this.grdHistory = new Janus.Windows.GridEX.GridEX();
			this.txtScriptOutput = new System.Windows.Forms.TextBox();
			this.lblScriptOutput = new System.Windows.Forms.Label();
			this.lblHistory = new System.Windows.Forms.Label();
			this.txtAdminPassword = new System.Windows.Forms.TextBox();
			this.Label1 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)this.grdHistory).BeginInit();
			this.SuspendLayout();
			
			this.txtFileName.Location = new System.Drawing.Point(128, 14);
			this.txtFileName.Name = "txtFileName";
			this.txtFileName.Size = new System.Drawing.Size(376, 20);
			this.txtFileName.TabIndex = 0;
			this.txtFileName.Text = "";

			this.lblFileName.Location = new System.Drawing.Point(8, 14);
			this.lblFileName.Name = "lblFileName";
			this.lblFileName.TabIndex = 1;
			this.lblFileName.Text = "Script file name";
			
			this.cmdBrowse.BackColor = System.Drawing.Color.FromArgb(7, 75, 133);
			this.cmdBrowse.ForeColor = System.Drawing.Color.White;
			this.cmdBrowse.Location = new System.Drawing.Point(504, 12);
			this.cmdBrowse.Name = "cmdBrowse";
			this.cmdBrowse.Size = new System.Drawing.Size(30, 24);
			this.cmdBrowse.TabIndex = 2;
			this.cmdBrowse.Text = "...";

			this.OpenFileDialog.DefaultExt = "*.sql";
			this.OpenFileDialog.Filter = "Script files (*.sql) |*.sql|All files (*.*)| *.*";

			this.cmdRunScript.BackColor = System.Drawing.Color.FromArgb(7, 75, 133);
			this.cmdRunScript.ForeColor = System.Drawing.Color.White;
			this.cmdRunScript.Location = new System.Drawing.Point(552, 12);
			this.cmdRunScript.Name = "cmdRunScript";
			this.cmdRunScript.Size = new System.Drawing.Size(80, 24);
			this.cmdRunScript.TabIndex = 3;
			this.cmdRunScript.Text = "Run Script";

			this.grdHistory.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			this.grdHistory.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.grdHistory.ColumnAutoResize = true;
			this.grdHistory.GroupByBoxVisible = false;
			this.grdHistory.Location = new System.Drawing.Point(8, 80);
			this.grdHistory.Name = "grdHistory";
			this.grdHistory.Size = new System.Drawing.Size(664, 120);
			this.grdHistory.TabIndex = 4;
			
			this.txtScriptOutput.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.txtScriptOutput.Location = new System.Drawing.Point(8, 224);
			this.txtScriptOutput.Multiline = true;
			this.txtScriptOutput.Name = "txtScriptOutput";
			this.txtScriptOutput.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtScriptOutput.Size = new System.Drawing.Size(666, 128);
			this.txtScriptOutput.TabIndex = 5;
			this.txtScriptOutput.Text = "";
			
			this.lblScriptOutput.Location = new System.Drawing.Point(8, 208);
			this.lblScriptOutput.Name = "lblScriptOutput";
			this.lblScriptOutput.Size = new System.Drawing.Size(100, 16);
			this.lblScriptOutput.TabIndex = 6;
			this.lblScriptOutput.Text = "Script output";

			this.lblHistory.Location = new System.Drawing.Point(8, 64);
			this.lblHistory.Name = "lblHistory";
			this.lblHistory.Size = new System.Drawing.Size(100, 16);
			this.lblHistory.TabIndex = 7;
			this.lblHistory.Text = "History";

			this.txtAdminPassword.Location = new System.Drawing.Point(128, 40);
			this.txtAdminPassword.MaxLength = 30;
			this.txtAdminPassword.Name = "txtAdminPassword";
			this.txtAdminPassword.PasswordChar = '*';
			this.txtAdminPassword.Size = new System.Drawing.Size(144, 20);
			this.txtAdminPassword.TabIndex = 8;
			this.txtAdminPassword.Text = "";
			
			this.Label1.Location = new System.Drawing.Point(8, 40);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(120, 23);
			this.Label1.TabIndex = 9;
			this.Label1.Text = "SQL Admin Password";

			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.Window;
			this.ClientSize = new System.Drawing.Size(688, 358);
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.txtAdminPassword);
			this.Controls.Add(this.lblHistory);
			this.Controls.Add(this.lblScriptOutput);
			this.Controls.Add(this.txtScriptOutput);
			this.Controls.Add(this.grdHistory);
			this.Controls.Add(this.cmdRunScript);
			this.Controls.Add(this.cmdBrowse);
			this.Controls.Add(this.lblFileName);
			this.Controls.Add(this.txtFileName);
			this.Name = "frmRunScript";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Execute Script";
			((System.ComponentModel.ISupportInitialize)this.grdHistory).EndInit();
			this.ResumeLayout(false);

		}
		
		private void InitGrid()
		{
			Janus.Windows.GridEX.GridEXColumn Column;
			Janus.Windows.GridEX.GridEXTable grdTable = new Janus.Windows.GridEX.GridEXTable();

			Column = grdTable.Columns.Add("HasOutput");
			Column.Bound = false;
			Column.ColumnType = Janus.Windows.GridEX.ColumnType.Image;
			Column.Caption = "";
			Column.Width = 150;

			Column = grdTable.Columns.Add("ScriptId");
			Column.DataMember = "ScriptId";
			Column.Caption = "Script";
			Column.Width = 300;
			grdTable.SortKeys.Add(new Janus.Windows.GridEX.GridEXSortKey(Column, Janus.Windows.GridEX.SortOrder.Descending));

			Column = grdTable.Columns.Add("EmployeeName");
			Column.DataMember = "EmployeeName";
			Column.Caption = "Ran by";
			Column.Width = 650;

			Column = grdTable.Columns.Add("StartDate");
			Column.DataMember = "StartDate";
			Column.Caption = "Started";
			Column.FormatString = "G";
			Column.Width = 850;

			Column = grdTable.Columns.Add("EndDate");
			Column.DataMember = "EndDate";
			Column.Caption = "Ended";
			Column.FormatString = "G";
			Column.Width = 850;

			Column = grdTable.Columns.Add("FileName");
			Column.DataMember = "FileName";
			Column.Caption = "File name";
			Column.Width = 1200;

			Column = grdTable.Columns.Add("Messages");
			Column.DataMember = "Messages";
			Column.Caption = "Messages";
			Column.Visible = false;
			Column.Width = 10;

			this.grdHistory.ImageSource = Janus.Windows.GridEX.ImageSource.ImageList;
			this.grdHistory.ExternalImageList = LocalSettings.ImageList;
			this.grdHistory.RootTable = grdTable;
			this.grdHistory.ColumnAutoResize = true;
			UIHelperClass.RestoreGridLayout("HelpRunScript", this.grdHistory, true);
		}
		
		private void cmdBrowse_Click(object sender, System.EventArgs e)
		{
			if (OpenFileDialog.ShowDialog() == DialogResult.OK)
			{
				txtFileName.Text = OpenFileDialog.FileName;
			}
		}
		
		private void cmdRunScript_Click(object sender, System.EventArgs e)
		{
			System.DateTime StopTime;
			string ScriptName;
			frmProgress frmProgress;
			int i, Script = 0;
			int LineCount = 0;
			System.Windows.Forms.DialogResult rc;
			System.Text.StringBuilder OutPut;
			string input;
			StringWriter oSW = new StringWriter();

			ScriptName = txtFileName.Text;
			if (!System.IO.File.Exists(ScriptName))
			{
				Interaction.MsgBox("Cannot find the script file entered.", Microsoft.VisualBasic.MsgBoxStyle.Exclamation, "File Not Found");
				return;
			}

			rc = (DialogResult)(Interaction.MsgBox("It is recommended that database be backed up before running scripts. Do want to backup to the default backup directory ?", Microsoft.VisualBasic.MsgBoxStyle.OkCancel | Microsoft.VisualBasic.MsgBoxStyle.AbortRetryIgnore | Microsoft.VisualBasic.MsgBoxStyle.Question, "Backup database"));
			System.DateTime T = DateAndTime.Now;
			switch (rc)
			{
				case DialogResult.Cancel:
					return;
				case DialogResult.Yes:
					Cursor.Current = Cursors.WaitCursor;
					System.Text.StringBuilder Script1 = new System.Text.StringBuilder();
					Script1.Append("declare @name sysname \r\n");
					Script1.Append("declare @ScriptName sysname\r\n");
					Script1.Append("set @name=db_name()\r\n");
					Script1.Append("set @ScriptName=@name + '" + T.ToString("yyyyMMddHHmmss") + "'\r\n");
					Script1.Append("backup database @name to disk=@ScriptName\r\n");
					try
					{
						string strMessage = WebServices.Core.UpgradeScript(LocalSettings.ConnectionStringKey, Script1.ToString(), txtAdminPassword.Text, false);
						Cursor.Current = Cursors.Default;
						strMessage = "Backup command completed with the following - \r\n" + strMessage;
						strMessage = strMessage + "Continue to run the script?";

						rc = (DialogResult)(Interaction.MsgBox(strMessage, Microsoft.VisualBasic.MsgBoxStyle.YesNo | Microsoft.VisualBasic.MsgBoxStyle.Question, "Confirm Script Execution"));
						if (rc == DialogResult.No)
						{
							return;
						}
					}
					catch (Exception ex)
					{
						ProjectData.SetProjectError(ex);
						Exception oExc = ex;
						Cursor.Current = Cursors.Default;
						if (oExc.Message.IndexOf("Login failed for user") != -1)
						{
							Interaction.MsgBox("The admin password supplied isn't correct. Please check with your system administrator", Microsoft.VisualBasic.MsgBoxStyle.Critical, "Logon failed");
							ProjectData.ClearProjectError();
							return;
						}
						ProjectData.ClearProjectError();
						rc = (DialogResult)(Interaction.MsgBox("Backup command failed with the following - \r\n" + oExc.Message + "\r\nContinue to run the script?", Microsoft.VisualBasic.MsgBoxStyle.YesNo | Microsoft.VisualBasic.MsgBoxStyle.Question, "Confirm Script Execution"));
						if (rc == DialogResult.No)
						{
							return;
						}
					}
					break;
			}

			System.IO.StreamReader ScriptFile3 = new System.IO.StreamReader(ScriptName);

			//get no of lines in the file
			while (ScriptFile3.Peek() >= 0)
			{
				LineCount = checked(LineCount + 1);
				ScriptFile3.ReadLine();
			}
			ScriptFile3.Close();

			frmProgress = new frmProgress();
			frmProgress.proWait.Maximum = LineCount;
			frmProgress.Owner = this;
			frmProgress.Show();

			System.IO.StreamReader ScriptFile = new System.IO.StreamReader(ScriptName);
			OutPut = new System.Text.StringBuilder();
			while (ScriptFile.Peek() > -1)
			{
				Script = checked(Script + 1);
				input = ScriptFile.ReadLine();
				if (string.Compare(input.Trim(), "GO", true) == 0)
				{
					if (Operators.CompareString(oSW.ToString(), "", false) != 0)
					{
						try
						{
							OutPut.Append(WebServices.Core.UpgradeScript(LocalSettings.ConnectionStringKey, oSW.ToString(), txtAdminPassword.Text, false));
						}
						catch (Exception ex)
						{
							ProjectData.SetProjectError(ex);
							Exception oExc = ex;
							if (oExc.Message.IndexOf("Login failed for user") != -1)
							{
								Interaction.MsgBox("The admin password supplied isn't correct. Please check with your system administrator", Microsoft.VisualBasic.MsgBoxStyle.Critical, "Logon failed");
								frmProgress.Close();
								frmProgress = null;
								ProjectData.ClearProjectError();
								return;
							}
							ProjectData.ClearProjectError();
							OutPut.Append(oExc.Message + "\n");
						}
					}
					oSW = new StringWriter();
					i = Script;
					frmProgress.proWait.Value = Script;
				}
				else
				{
					oSW.WriteLine(input);
				}
			}
			ScriptFile.Close();

			if (Operators.CompareString(oSW.ToString(), "", false) != 0)
			{
				try
				{
					OutPut.Append(WebServices.Core.UpgradeScript(LocalSettings.ConnectionStringKey, oSW.ToString(), txtAdminPassword.Text, false));
				}
				catch (Exception ex)
				{
					ProjectData.SetProjectError(ex);
					Exception oExc = ex;
					if (oExc.Message.IndexOf("Login failed for user") != -1)
					{
						Interaction.MsgBox("The admin password supplied isn't correct. Please check with your system administrator", Microsoft.VisualBasic.MsgBoxStyle.Critical, "Logon failed");
						frmProgress.Close();
						frmProgress = null;
						ProjectData.ClearProjectError();
						return;
					}
					ProjectData.ClearProjectError();
					OutPut.Append(oExc.Message + "\n");
				}
			}

			frmProgress.Close();
			frmProgress = null;
			StopTime = DateAndTime.Now;
			System.Data.DataSet ds = WebServices.Core.WriteScriptHistory(LocalSettings.ConnectionStringKey, LocalSettings.EmployeeID, T, StopTime, ScriptName, OutPut.ToString());
			grdHistory.SetDataBinding(ds.Tables[0], "");
			txtScriptOutput.Text = OutPut.ToString().Replace("\n", "\r\n");
			this.m_rc = DialogResult.Yes;
			string strProductName = LocalSettings.ProductName;

			if (DialogResult.Yes == System.Windows.Forms.MessageBox.Show(LocalSettings.VPMRSForms.GetString("frmRunScript.CloseAfterScriptQuestion.Text1") + "\r\r" + LocalSettings.VPMRSForms.GetString("frmRunScript.CloseAfterScriptQuestion.Text2"), strProductName, MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question))
			{
				this.m_rc = System.Windows.Forms.DialogResult.Cancel;
				FrameWork.ExitApp();
			}
		}
		
		private void FetchData()
		{
			DataSet ds = WebServices.Core.ScriptHistory(LocalSettings.ConnectionStringKey);
			grdHistory.SetDataBinding(ds.Tables[0], "");
		}
		
		private void grdHistory_SelectionChanged(object sender, System.EventArgs e)
		{
			try
			{
				txtScriptOutput.Text = grdHistory.GetValue("Messages").ToString().Replace("\n", "\r\n");
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				txtScriptOutput.Text = "";
				ProjectData.ClearProjectError();
			}
		}
		
		private void grdHistory_LoadingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
		{
			if (Operators.CompareString(e.Row.Cells["Messages"].Text, "", false) != 0)
			{
				e.Row.Cells["HasOutput"].ImageIndex = 36;
			}
		}
		
		protected override void OnLeave(System.EventArgs e)
		{
			UIHelperClass.SaveGridLayout("HelpRunScript", this.grdHistory);
		}
		
		private void frmRunScript_Closed(object sender, System.EventArgs e)
		{
			this.DialogResult = m_rc;
		}
	}
}
