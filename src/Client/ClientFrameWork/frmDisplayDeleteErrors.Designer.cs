using System;
using System.ComponentModel;
using System.Windows.Forms;
using Renladex.VPM.Client.UIHelperClasses;

namespace Renladex.VPM.Client.ClientFrameWork
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
public partial class frmDisplayDeleteErrors : System.Windows.Forms.Form
{

	//Form overrides dispose to clean up the component list.
	[System.Diagnostics.DebuggerNonUserCode()]
	protected override void Dispose(bool disposing) {
		try {
			if (disposing && components != null) {
				components.Dispose();
			}
		} finally {
			base.Dispose(disposing);
		}
	}

	//Required by the Windows Form Designer
	private System.ComponentModel.IContainer components;

	//NOTE: The following procedure is required by the Windows Form Designer
	//It can be modified using the Windows Form Designer.  
	//Do not modify it using the code editor.
	[System.Diagnostics.DebuggerStepThrough()]
	private void InitializeComponent()
	{
		this.grdErrors = new Janus.Windows.GridEX.GridEX();
		this.cmdExportToExcel = new System.Windows.Forms.Button();
		this.grdMin = new Janus.Windows.GridEX.GridEX();
		this.cmdClose = new MYOB.AF.Core.CommonControls.MYOBButton();
		this.S6LargeLabel1 = new System.Windows.Forms.Label();
		((System.ComponentModel.ISupportInitialize)grdErrors).BeginInit();
		((System.ComponentModel.ISupportInitialize)grdMin).BeginInit();
		this.SuspendLayout();
		//
		//grdErrors
		//
		this.grdErrors.Anchor = ((System.Windows.Forms.AnchorStyles)(AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Bottom));
		this.grdErrors.Location = new System.Drawing.Point(10, 7);
		this.grdErrors.Name = "grdErrors";
		this.grdErrors.Size = new System.Drawing.Size(534, 262);
		this.grdErrors.TabIndex = 0;
		this.grdErrors.VisualStyle = Janus.Windows.GridEX.VisualStyle.VS2005;
		//
		//cmdExportToExcel
		//
		this.cmdExportToExcel.Anchor = ((System.Windows.Forms.AnchorStyles)(AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom));
		this.cmdExportToExcel.Location = new System.Drawing.Point(10, 275);
		this.cmdExportToExcel.Name = "cmdExportToExcel";
		this.cmdExportToExcel.Size = new System.Drawing.Size(20, 20);
		this.cmdExportToExcel.TabIndex = 9;
		//
		//grdMin
		//
		this.grdMin.Location = new System.Drawing.Point(1, 1);
		this.grdMin.Name = "grdMin";
		this.grdMin.Size = new System.Drawing.Size(541, 221);
		this.grdMin.TabIndex = 0;
		//
		//cmdClose
		//
		this.cmdClose.Anchor = ((System.Windows.Forms.AnchorStyles)(AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top));
		this.cmdClose.BackColor = System.Drawing.Color.Red;
		this.cmdClose.ForeColor = System.Drawing.SystemColors.ControlText;
		this.cmdClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		this.cmdClose.Location = new System.Drawing.Point(548, 7);
		this.cmdClose.Name = "cmdClose";
		this.cmdClose.Size = new System.Drawing.Size(80, 24);
		this.cmdClose.TabIndex = 4;
		this.cmdClose.Text = "Close";
		//
		//S6LargeLabel1
		//
		this.S6LargeLabel1.AutoSize = true;
		this.S6LargeLabel1.Location = new System.Drawing.Point(12, 18);
		this.S6LargeLabel1.Name = "S6LargeLabel1";
		this.S6LargeLabel1.Size = new System.Drawing.Size(79, 13);
		this.S6LargeLabel1.TabIndex = 10;
		this.S6LargeLabel1.Text = "S6LargeLabel1";
		//
		//frmDisplayDeleteErrors
		//
		this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.BackColor = System.Drawing.Color.White;
		this.ClientSize = new System.Drawing.Size(634, 307);
		this.ControlBox = false;
		this.Controls.Add(this.cmdExportToExcel);
		this.Controls.Add(this.cmdClose);
		this.Controls.Add(this.grdErrors);
		this.Name = "frmDisplayDeleteErrors";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "Contact Delete Errors";
		((System.ComponentModel.ISupportInitialize)grdErrors).EndInit();
		((System.ComponentModel.ISupportInitialize)grdMin).EndInit();
		this.ResumeLayout(false);

	}
	internal virtual Janus.Windows.GridEX.GridEX grdErrors
	{
		get { return this._grdErrors; }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		set { this._grdErrors = value; }
	}
	private Janus.Windows.GridEX.GridEX _grdErrors;
	internal virtual MYOB.AF.Core.CommonControls.MYOBButton cmdClose
	{
		get { return this._cmdClose; }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		set {
			MYOB.AF.Core.CommonControls.MYOBButton.ClickEventHandler closeClickHandler = new MYOB.AF.Core.CommonControls.MYOBButton.ClickEventHandler(this.cmdClose_Click);
			if (this._cmdClose != null) {
				this._cmdClose.Click -= closeClickHandler;
			}
			this._cmdClose = value;
			if (this._cmdClose != null) {
				this._cmdClose.Click += closeClickHandler;
			}
		}
	}
	private MYOB.AF.Core.CommonControls.MYOBButton _cmdClose;
	internal virtual System.Windows.Forms.Button cmdExportToExcel
	{
		get { return this._cmdExportToExcel; }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		set {
			EventHandler exportClickHandler = new EventHandler(this.cmdExportToExcel_Click);
			if (this._cmdExportToExcel != null) {
				this._cmdExportToExcel.Click -= exportClickHandler;
			}
			this._cmdExportToExcel = value;
			if (this._cmdExportToExcel != null) {
				this._cmdExportToExcel.Click += exportClickHandler;
			}
		}
	}
	private System.Windows.Forms.Button _cmdExportToExcel;
	internal virtual Janus.Windows.GridEX.GridEX grdMin
	{
		get { return this._grdMin; }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		set { this._grdMin = value; }
	}
	private Janus.Windows.GridEX.GridEX _grdMin;
	internal virtual System.Windows.Forms.Label S6LargeLabel1
	{
		get { return this._S6LargeLabel1; }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		set { this._S6LargeLabel1 = value; }
	}
	private System.Windows.Forms.Label _S6LargeLabel1;
}
}
