using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using DataSet = System.Data.DataSet;
using System.Runtime.CompilerServices;
using System;
using System.Collections;
using System.Data;

namespace Renladex.VPM.Client.ClientFrameWork
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		[System.Diagnostics.DebuggerStepThrough]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
			this.IconList = new System.Windows.Forms.ImageList(this.components);
			this.cmgMain = new Janus.Windows.UI.CommandBars.UICommandManager(this.components);
			this.BottomRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
			this.mnuMain = new Janus.Windows.UI.CommandBars.UICommandBar();
			this.LeftRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
			this.RightRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
			this.TopRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
			this.pmgMain = new Janus.Windows.UI.Dock.UIPanelManager(this.components);
			this.pnlToolBar = new Janus.Windows.UI.Dock.UIPanel();
			this.pnlToolBarContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
			this.toolBar = new MYOB.CSS.MainToolBar();
			this.pnlExplorerBar = new Janus.Windows.UI.Dock.UIPanel();
			this.pnlExplorerBarContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
			this.mainSideBar = new MYOB.CSS.SideBar();
			this.pnlMain = new Janus.Windows.UI.Dock.UIPanel();
			this.pnlMainContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
			this.tabMain = new Janus.Windows.UI.Tab.UITab();
			this.ImageList1 = new System.Windows.Forms.ImageList(this.components);
			((System.ComponentModel.ISupportInitialize)(this.cmgMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mnuMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).BeginInit();
			this.TopRebar1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pmgMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlToolBar)).BeginInit();
			this.pnlToolBar.SuspendLayout();
			this.pnlToolBarContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pnlExplorerBar)).BeginInit();
			this.pnlExplorerBar.SuspendLayout();
			this.pnlExplorerBarContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pnlMain)).BeginInit();
			this.pnlMain.SuspendLayout();
			this.pnlMainContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tabMain)).BeginInit();
			this.SuspendLayout();
			//
			//IconList
			//
			this.IconList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("IconList.ImageStream")));
			this.IconList.TransparentColor = System.Drawing.Color.Transparent;
			this.IconList.Images.SetKeyName(0, "");
			this.IconList.Images.SetKeyName(1, "");
			this.IconList.Images.SetKeyName(2, "");
			this.IconList.Images.SetKeyName(3, "");
			this.IconList.Images.SetKeyName(4, "");
			this.IconList.Images.SetKeyName(5, "");
			this.IconList.Images.SetKeyName(6, "");
			this.IconList.Images.SetKeyName(7, "");
			//
			//cmgMain
			//
			this.cmgMain.BottomRebar = this.BottomRebar1;
			this.cmgMain.CommandBars.AddRange(new Janus.Windows.UI.CommandBars.UICommandBar[] {
				this.mnuMain
			});
			this.cmgMain.ContainerControl = this;
			this.cmgMain.Id = new System.Guid("9d7e69dc-5a8c-4e1a-95b9-e31d744a9957");
			this.cmgMain.LeftRebar = this.LeftRebar1;
			this.cmgMain.RightRebar = this.RightRebar1;
			this.cmgMain.TopRebar = this.TopRebar1;
			this.cmgMain.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			//
			//BottomRebar1
			//
			this.BottomRebar1.CommandManager = this.cmgMain;
			resources.ApplyResources(this.BottomRebar1, "BottomRebar1");
			this.BottomRebar1.Name = "BottomRebar1";
			//
			//mnuMain
			//
			this.mnuMain.AllowClose = Janus.Windows.UI.InheritableBoolean.False;
			this.mnuMain.AllowCustomize = Janus.Windows.UI.InheritableBoolean.False;
			this.mnuMain.AllowMerge = Janus.Windows.UI.InheritableBoolean.False;
			this.mnuMain.CommandBarType = Janus.Windows.UI.CommandBars.CommandBarType.Menu;
			this.mnuMain.CommandManager = this.cmgMain;
			resources.ApplyResources(this.mnuMain, "mnuMain");
			this.mnuMain.ForeColor = System.Drawing.Color.FromArgb(82, 58, 87);
			this.mnuMain.FormatStyle.BackColor = System.Drawing.Color.White;
			this.mnuMain.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(210, 210, 210);
			this.mnuMain.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
			this.mnuMain.FormatStyle.FontBold = Janus.Windows.UI.TriState.True;
			this.mnuMain.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(82, 58, 87);
			this.mnuMain.Key = "CommandBar1";
			this.mnuMain.LockCommandBar = Janus.Windows.UI.InheritableBoolean.True;
			this.mnuMain.Name = "mnuMain";
			this.mnuMain.ShowAddRemoveButton = Janus.Windows.UI.InheritableBoolean.False;
			this.mnuMain.ShowCustomizeButton = Janus.Windows.UI.InheritableBoolean.False;
			this.mnuMain.UseThemes = Janus.Windows.UI.InheritableBoolean.False;
			//
			//LeftRebar1
			//
			this.LeftRebar1.CommandManager = this.cmgMain;
			resources.ApplyResources(this.LeftRebar1, "LeftRebar1");
			this.LeftRebar1.Name = "LeftRebar1";
			//
			//RightRebar1
			//
			this.RightRebar1.CommandManager = this.cmgMain;
			resources.ApplyResources(this.RightRebar1, "RightRebar1");
			this.RightRebar1.Name = "RightRebar1";
			//
			//TopRebar1
			//
			this.TopRebar1.CommandBars.AddRange(new Janus.Windows.UI.CommandBars.UICommandBar[] {
				this.mnuMain
			});
			this.TopRebar1.CommandManager = this.cmgMain;
			this.TopRebar1.Controls.Add(this.mnuMain);
			resources.ApplyResources(this.TopRebar1, "TopRebar1");
			this.TopRebar1.Name = "TopRebar1";
			//
			//pmgMain
			//
			this.pmgMain.BackColorAutoHideStrip = System.Drawing.Color.White;
			this.pmgMain.BackColorGradientAutoHideStrip = System.Drawing.Color.White;
			this.pmgMain.BackColorSplitter = System.Drawing.Color.White;
			this.pmgMain.ContainerControl = this;
			this.pmgMain.DefaultPanelSettings.ActiveCaptionFormatStyle.BackColor = System.Drawing.Color.FromArgb(45, 82, 181);
			this.pmgMain.DefaultPanelSettings.ActiveCaptionFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(45, 82, 181);
			this.pmgMain.DefaultPanelSettings.ActiveCaptionFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Horizontal;
			this.pmgMain.DefaultPanelSettings.BorderCaptionColor = System.Drawing.Color.White;
			this.pmgMain.DefaultPanelSettings.BorderPanel = false;
			this.pmgMain.DefaultPanelSettings.BorderPanelColor = System.Drawing.Color.FromArgb(45, 82, 181);
			this.pmgMain.DefaultPanelSettings.CaptionFormatStyle.BackColor = System.Drawing.Color.FromArgb(45, 82, 181);
			this.pmgMain.DefaultPanelSettings.CaptionFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(45, 82, 181);
			this.pmgMain.DefaultPanelSettings.CaptionFormatStyle.ForeColor = System.Drawing.Color.FromArgb(45, 82, 181);
			this.pmgMain.PanelPadding.Bottom = Conversions.ToInteger(resources.GetObject("pmgMain.PanelPadding.Bottom"));
			this.pmgMain.PanelPadding.Left = Conversions.ToInteger(resources.GetObject("pmgMain.PanelPadding.Left"));
			this.pmgMain.PanelPadding.Right = Conversions.ToInteger(resources.GetObject("pmgMain.PanelPadding.Right"));
			this.pmgMain.PanelPadding.Top = Conversions.ToInteger(resources.GetObject("pmgMain.PanelPadding.Top"));
			this.pmgMain.SplitterSize = 2;
			this.pmgMain.TabbedMdiSettings.TabCaptionTrimming = (System.Drawing.StringTrimming)Conversions.ToInteger(resources.GetObject("pmgMain.TabbedMdiSettings.TabCaptionTrimming"));
			resources.ApplyResources(this.pmgMain, "pmgMain");
			this.pnlToolBar.Id = new System.Guid("6f04faf9-5dd5-458e-84c7-be5b3ebbce41");
			this.pmgMain.Panels.Add(this.pnlToolBar);
			this.pnlExplorerBar.Id = new System.Guid("2d30f635-4273-4b76-b6ac-28affaa466a8");
			this.pmgMain.Panels.Add(this.pnlExplorerBar);
			this.pnlMain.Id = new System.Guid("fd2362cd-f0b7-494d-9412-807689f04822");
			this.pmgMain.Panels.Add(this.pnlMain);
			this.pmgMain.BeginPanelInfo();
			this.pmgMain.AddDockPanelInfo(new System.Guid("6f04faf9-5dd5-458e-84c7-be5b3ebbce41"), Janus.Windows.UI.Dock.PanelDockStyle.Top, new System.Drawing.Size(708, 75), true);
			this.pmgMain.AddDockPanelInfo(new System.Guid("fd2362cd-f0b7-494d-9412-807689f04822"), Janus.Windows.UI.Dock.PanelDockStyle.Fill, new System.Drawing.Size(508, 351), true);
			this.pmgMain.AddDockPanelInfo(new System.Guid("2d30f635-4273-4b76-b6ac-28affaa466a8"), Janus.Windows.UI.Dock.PanelDockStyle.Left, new System.Drawing.Size(200, 351), true);
			this.pmgMain.AddFloatingPanelInfo(new System.Guid("6f04faf9-5dd5-458e-84c7-be5b3ebbce41"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
			this.pmgMain.AddFloatingPanelInfo(new System.Guid("458c122d-dab3-451c-a2cf-ba7cdbf1c17b"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
			this.pmgMain.AddFloatingPanelInfo(new System.Guid("4a618cde-89c4-4568-8533-3d4ae5adf06c"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
			this.pmgMain.AddFloatingPanelInfo(new System.Guid("f259c22e-651f-4eac-9681-0282a3c72ff7"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
			this.pmgMain.AddFloatingPanelInfo(new System.Guid("fd2362cd-f0b7-494d-9412-807689f04822"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
			this.pmgMain.AddFloatingPanelInfo(new System.Guid("2d30f635-4273-4b76-b6ac-28affaa466a8"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
			this.pmgMain.EndPanelInfo();
			//
			//pnlToolBar
			//
			this.pnlToolBar.AllowResize = Janus.Windows.UI.InheritableBoolean.False;
			this.pnlToolBar.BorderPanel = Janus.Windows.UI.InheritableBoolean.False;
			this.pnlToolBar.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
			this.pnlToolBar.InnerContainer = this.pnlToolBarContainer;
			resources.ApplyResources(this.pnlToolBar, "pnlToolBar");
			this.pnlToolBar.Name = "pnlToolBar";
			//
			//pnlToolBarContainer
			//
			this.pnlToolBarContainer.Controls.Add(this.toolBar);
			resources.ApplyResources(this.pnlToolBarContainer, "pnlToolBarContainer");
			this.pnlToolBarContainer.Name = "pnlToolBarContainer";
			//
			//toolBar
			//
			this.toolBar.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
			resources.ApplyResources(this.toolBar, "toolBar");
			this.toolBar.Name = "toolBar";
			//
			//pnlExplorerBar
			//
			this.pnlExplorerBar.ActiveCaptionFormatStyle.BackColor = System.Drawing.Color.FromArgb(51, 153, 255);
			this.pnlExplorerBar.ActiveCaptionFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(51, 153, 255);
			this.pnlExplorerBar.ActiveCaptionFormatStyle.FontBold = Janus.Windows.UI.TriState.True;
			this.pnlExplorerBar.ActiveCaptionFormatStyle.ForeColor = System.Drawing.Color.FromArgb(242, 242, 242);
			this.pnlExplorerBar.AllowResize = Janus.Windows.UI.InheritableBoolean.True;
			this.pnlExplorerBar.AutoHideButtonVisible = Janus.Windows.UI.InheritableBoolean.True;
			this.pnlExplorerBar.AutoHideTabDisplay = Janus.Windows.UI.Dock.TabDisplayMode.IconWithNameTooltip;
			this.pnlExplorerBar.BackColor = System.Drawing.Color.FromArgb(51, 153, 255);
			this.pnlExplorerBar.CaptionFormatStyle.BackColor = System.Drawing.Color.FromArgb(51, 153, 255);
			this.pnlExplorerBar.CaptionFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(51, 153, 255);
			this.pnlExplorerBar.CaptionFormatStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold);
			this.pnlExplorerBar.CaptionFormatStyle.FontBold = Janus.Windows.UI.TriState.True;
			this.pnlExplorerBar.CaptionFormatStyle.FontSize = 9;
			this.pnlExplorerBar.CaptionFormatStyle.ForeColor = System.Drawing.Color.FromArgb(242, 242, 242);
			resources.ApplyResources(this.pnlExplorerBar, "pnlExplorerBar");
			this.pnlExplorerBar.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
			this.pnlExplorerBar.InnerContainer = this.pnlExplorerBarContainer;
			this.pnlExplorerBar.Name = "pnlExplorerBar";
			//
			//pnlExplorerBarContainer
			//
			this.pnlExplorerBarContainer.BackColor = System.Drawing.Color.FromArgb(51, 153, 255);
			this.pnlExplorerBarContainer.Controls.Add(this.mainSideBar);
			resources.ApplyResources(this.pnlExplorerBarContainer, "pnlExplorerBarContainer");
			this.pnlExplorerBarContainer.Name = "pnlExplorerBarContainer";
			//
			//mainSideBar
			//
			this.mainSideBar.BackColor = System.Drawing.Color.FromArgb(227, 225, 230);
			resources.ApplyResources(this.mainSideBar, "mainSideBar");
			this.mainSideBar.Name = "mainSideBar";
			//
			//pnlMain
			//
			this.pnlMain.AllowResize = Janus.Windows.UI.InheritableBoolean.True;
			this.pnlMain.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
			this.pnlMain.InnerContainer = this.pnlMainContainer;
			resources.ApplyResources(this.pnlMain, "pnlMain");
			this.pnlMain.Name = "pnlMain";
			//
			//pnlMainContainer
			//
			this.pnlMainContainer.Controls.Add(this.tabMain);
			resources.ApplyResources(this.pnlMainContainer, "pnlMainContainer");
			this.pnlMainContainer.Name = "pnlMainContainer";
			//
			//tabMain
			//
			resources.ApplyResources(this.tabMain, "tabMain");
			this.tabMain.Name = "tabMain";
			this.tabMain.ShowCloseButton = true;
			this.tabMain.ShowFocusRectangle = false;
			this.tabMain.TabsStateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(255, 210, 149);
			this.tabMain.TabsStateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(255, 232, 185);
			this.tabMain.TabsStateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
			this.tabMain.TabStripFormatStyle.BackColor = System.Drawing.Color.Transparent;
			this.tabMain.VisualStyle = Janus.Windows.UI.Tab.TabVisualStyle.Office2003;
			//
			//ImageList1
			//
			this.ImageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageList1.ImageStream")));
			this.ImageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.ImageList1.Images.SetKeyName(0, "RightArrow.png");
			this.ImageList1.Images.SetKeyName(1, "DownArrow.png");
			//
			//frmMain
			//
			resources.ApplyResources(this, "$this");
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.pnlMain);
			this.Controls.Add(this.pnlExplorerBar);
			this.Controls.Add(this.pnlToolBar);
			this.Controls.Add(this.TopRebar1);
			this.KeyPreview = true;
			this.Name = "frmMain";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			((System.ComponentModel.ISupportInitialize)(this.cmgMain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mnuMain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).EndInit();
			this.TopRebar1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pmgMain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlToolBar)).EndInit();
			this.pnlToolBar.ResumeLayout(false);
			this.pnlToolBarContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pnlExplorerBar)).EndInit();
			this.pnlExplorerBar.ResumeLayout(false);
			this.pnlExplorerBarContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pnlMain)).EndInit();
			this.pnlMain.ResumeLayout(false);
			this.pnlMainContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tabMain)).EndInit();
			this.ResumeLayout(false);
		}
		
		internal void UpdateTabTitle()
		{
			int iKey;
			if (tabMain.SelectedTab != null) {
				iKey = Conversions.ToInteger(tabMain.SelectedTab.Tag);
				foreach (MYOB.CSSInterface.SideBarGroups o in _ColSideBarGroups) {
					if (o.CollectionID == iKey) {
						tabMain.SelectedTab.Text = o.Form.Text;
						break;
					}
				}

			}

		}
		
		
		/// <summary>
		/// Recreates the dropdown menu every time it's needed as the logic to hide greyed items
		/// will remove items from the list
		/// </summary>
		/// <param name="menuName">What dropdown of the button to update</param>
		internal void RefreshDropdownMenus(string menuName)
		{
            if (menuName == "itmHome" && _homeButton != null)
			{
				_homeButton.DropdownMenu = CreateDropdownMenuForHomeButton();
			}

		}
		
		/// <summary> Launches the report via a pop up form. </summary>
		/// <param name="iReportTemplateID">ID of the report to launch</param>
		private void LaunchReport(int iReportTemplateID)
		{
			if (iReportTemplateID > 0) {
				DataSet ds = MYOB.Central.WS.WebServices.Report.GetReportDetails(Renladex.VPM.Client.UIHelperClasses.LocalSettings.ConnectionStringKey, iReportTemplateID);
				if (ds.Tables[0].Rows.Count > 0) {
					DataRow dr = ds.Tables[0].Rows[0];
					var obj = new Renladex.VPM.Client.UIHelperClasses.FormFactory.Reports.VizReportsRefine(Conversions.ToInteger(dr["ReportID"]), dr["Title"].ToString(), dr["spName"].ToString(), iReportTemplateID, Conversions.ToInteger(dr["BasedOnTemplateId"]), true, Conversions.ToShort(dr["ReportDateTypeID"]), null, false, "");
					var frm = new Renladex.VPM.Client.Reports.frmVizReportsRefine(obj);
					dr = null;
				}
				else {
					Interaction.MsgBox("Unable to load the report. The Report template cannot be found.", Constants.vbExclamation, "Favourites - Reports");
				}

			}

		}
		
		public void PopulateFavouriteMenus(object Sender, System.EventArgs e)
		{
            DataSet ds = null;
            string sMenuTitle = "";
            string sIDField = "";
            int I = 0;
            string sLastType = "";
            int j = 0;
            switch (I)
            {
                case 0:
                    {
                        sLastType = "mnuFavouritesReports";
                        break;
                    }
            }
            Janus.Windows.UI.CommandBars.UICommand cmdFavourites = mnuMain.Commands["mnuFavourites"].Commands[sLastType];
            if (cmdFavourites != null)
            {
                ArrayList colCommands = new ArrayList();
                foreach (Janus.Windows.UI.CommandBars.UICommand currCmd in cmdFavourites.Commands)
                {
                    colCommands.Add(currCmd);
                    currCmd.Click -= OnMnuFavouriteReportClicked;
                }
                foreach (Janus.Windows.UI.CommandBars.UICommand currCmd in colCommands)
                {
                    cmdFavourites.Commands.Remove(currCmd);
                }
                switch (I)
                {
                    case 0:
                        {
                            ds = MYOB.Central.WS.WebServices.Core.GetReportFavourites(Renladex.VPM.Client.UIHelperClasses.LocalSettings.ConnectionStringKey, Renladex.VPM.Client.UIHelperClasses.LocalSettings.EmployeeID);
                            sMenuTitle = "Title";
                            sIDField = "ReportTemplateID";
                            break;
                        }
                }
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    string sCurrName = dr[sMenuTitle].ToString();
                    Janus.Windows.UI.CommandBars.UICommand currCmdFavourite = new Janus.Windows.UI.CommandBars.UICommand("mnuReport" + Conversions.ToString(j));
                    currCmdFavourite.Tag = RuntimeHelpers.GetObjectValue(dr[sIDField]);
                    currCmdFavourite.Text = sCurrName;
                    cmdFavourites.Commands.Add(currCmdFavourite);
                    if (I == 0)
                    {
                        currCmdFavourite.Click -= OnMnuFavouriteReportClicked;
                        currCmdFavourite.Click += OnMnuFavouriteReportClicked;
                    }
                    j += 1;
                }
            }
        }
	}
	

}
