namespace Renladex.VPM.Client.ClientFrameWork
{
	partial class frmOrganiseFavourites
	{
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmOrganiseFavourites));
			this.grdFavourites = new Janus.Windows.GridEX.GridEX();
			this.ToolBar = new System.Windows.Forms.ToolBar();
			this.btnOK = new MYOB.AF.Core.CommonControls.MYOBButton();
			this.btnCancel = new MYOB.AF.Core.CommonControls.MYOBButton();
			((System.ComponentModel.ISupportInitialize)(this.grdFavourites)).BeginInit();
			this.SuspendLayout();
			// 
			// grdFavourites
			// 
			this.grdFavourites.AllowColumnDrag = false;
			this.grdFavourites.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			this.grdFavourites.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grdFavourites.AutomaticSort = false;
			this.grdFavourites.BorderStyle = Janus.Windows.GridEX.BorderStyle.FixedSingle;
			this.grdFavourites.ColumnAutoResize = true;
			this.grdFavourites.ColumnHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
			this.grdFavourites.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.ControlEnter;
			this.grdFavourites.GroupByBoxVisible = false;
			this.grdFavourites.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
			this.grdFavourites.Location = new System.Drawing.Point(0, 32);
			this.grdFavourites.Name = "grdFavourites";
			this.grdFavourites.Size = new System.Drawing.Size(600, 288);
			this.grdFavourites.TabIndex = 0;
			// 
			// ToolBar
			// 
			this.ToolBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ToolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.ToolBar.Divider = false;
			this.ToolBar.Dock = System.Windows.Forms.DockStyle.None;
			this.ToolBar.DropDownArrows = true;
			this.ToolBar.Location = new System.Drawing.Point(0, 0);
			this.ToolBar.Name = "ToolBar";
			this.ToolBar.ShowToolTips = true;
			this.ToolBar.Size = new System.Drawing.Size(601, 26);
			this.ToolBar.TabIndex = 1;
			this.ToolBar.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.BackColor = System.Drawing.SystemColors.Control;
			this.btnOK.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnOK.Location = new System.Drawing.Point(429, 326);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 24);
			this.btnOK.TabIndex = 22;
			this.btnOK.Text = "&OK";
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnCancel.Location = new System.Drawing.Point(512, 326);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 24);
			this.btnCancel.TabIndex = 23;
			this.btnCancel.Text = "&Cancel";
			// 
			// frmOrganiseFavourites
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.Window;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(600, 357);
			this.ControlBox = false;
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.ToolBar);
			this.Controls.Add(this.grdFavourites);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimizeBox = false;
			this.Name = "frmOrganiseFavourites";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Organise Favourites";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmOrganiseFavourites_Closing);
			this.Load += new System.EventHandler(this.frmOrganiseFavourites_Load);
			((System.ComponentModel.ISupportInitialize)(this.grdFavourites)).EndInit();
			this.ResumeLayout(false);
		}
		private Janus.Windows.GridEX.GridEX _grdFavourites;
		
		internal Janus.Windows.GridEX.GridEX grdFavourites
		{
			get
			{
				return this._grdFavourites;
			}
			set
			{
				System.Windows.Forms.KeyEventHandler value_KeyDown = new System.Windows.Forms.KeyEventHandler(this.grdFavourites_KeyDown);
				System.EventHandler value_DoubleClick = new System.EventHandler(this.grdFavourites_DoubleClick);
				if ((this._grdFavourites != null))
				{
					this._grdFavourites.KeyDown -= value_KeyDown;
					this._grdFavourites.DoubleClick -= value_DoubleClick;
				}
				this._grdFavourites = value;
				if ((this._grdFavourites != null))
				{
					this._grdFavourites.KeyDown += value_KeyDown;
					this._grdFavourites.DoubleClick += value_DoubleClick;
				}
			}
		}
		private System.Windows.Forms.ToolBar _ToolBar;
		
		internal System.Windows.Forms.ToolBar ToolBar
		{
			get
			{
				return this._ToolBar;
			}
			set
			{
				System.Windows.Forms.ToolBarButtonClickEventHandler value_ButtonClick = new System.Windows.Forms.ToolBarButtonClickEventHandler(this.ToolBar_ButtonClick);
				if ((this._ToolBar != null))
				{
					this._ToolBar.ButtonClick -= value_ButtonClick;
				}
				this._ToolBar = value;
				if ((this._ToolBar != null))
				{
					this._ToolBar.ButtonClick += value_ButtonClick;
				}
			}
		}
		private MYOB.AF.Core.CommonControls.MYOBButton _btnOK;
		
		internal MYOB.AF.Core.CommonControls.MYOBButton btnOK
		{
			get
			{
				return this._btnOK;
			}
			set
			{
				MYOB.AF.Core.CommonControls.MYOBButton.ClickEventHandler value_Click = new MYOB.AF.Core.CommonControls.MYOBButton.ClickEventHandler(this.btnOK_Click);
				if ((this._btnOK != null))
				{
					this._btnOK.Click -= value_Click;
				}
				this._btnOK = value;
				if ((this._btnOK != null))
				{
					this._btnOK.Click += value_Click;
				}
			}
		}
		private MYOB.AF.Core.CommonControls.MYOBButton _btnCancel;
		
		internal MYOB.AF.Core.CommonControls.MYOBButton btnCancel
		{
			get
			{
				return this._btnCancel;
			}
			set
			{
				MYOB.AF.Core.CommonControls.MYOBButton.ClickEventHandler value_Click = new MYOB.AF.Core.CommonControls.MYOBButton.ClickEventHandler(this.btnCancel_Click);
				if ((this._btnCancel != null))
				{
					this._btnCancel.Click -= value_Click;
				}
				this._btnCancel = value;
				if ((this._btnCancel != null))
				{
					this._btnCancel.Click += value_Click;
				}
			}
		}
		#endregion
	}
}
