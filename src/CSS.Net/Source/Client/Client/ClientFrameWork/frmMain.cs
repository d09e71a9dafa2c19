#pragma warning disable 108

namespace Renladex.VPM.Client.ClientFrameWork
{
	#region  Using Directives 
		
	using System;
	using System.IO;
	using System.Collections;
	using System.Windows.Forms;
	using System.ComponentModel;
	using System.Reflection;
	using System.Runtime.CompilerServices;

	using MYOB.AF.BusinessLogic;
	using MYOB.AF.Core.DataObjects;
	using MYOB.AF.Core.BusinessLogic;

	using MYOB.AF.Core.UI;
	using MYOB.AF.UI.CommonControls.FolderView;
	using MYOB.AF.UI.CommonControls;
	using LogicNP.FileView;

	using Janus.Windows.CalendarCombo;
	using Janus.Windows.ButtonBar;
	using Janus.Windows.UI.CommandBars;
	using Janus.Windows.UI.Dock;
	using Janus.Windows.GridEX.EditControls;
	using Janus.Windows.UI;
	using Janus.Windows.GridEX;
	using Janus.Windows.ExplorerBar;
	using Janus.Windows.UI.Tab;

	using System.Collections.Generic;
	using Renladex.VPM.Client.UIHelperClasses;
	using Renladex.VPM.Client.UIHelperClasses.Plugins;
	using MYOB.AF.UI.Library.Debug;
	using Reports;
	using ComponentFactory.Krypton;
	using ComponentFactory.Krypton.Toolkit;
	using Maintenance;
	using MYOB.AF.Core.LayerSupport;
	using System.Threading;
    using MYOB.Central.Common;
    using MYOB.AF.UI;
    using MYOB.Central.Common.Enums;
    using MYOB.AF.Presenters;
    using MYOB.CSS;
    using MYOB.AF.Licensing;
    using MYOB.CSSInterface;

	using Microsoft.VisualBasic;
#endregion 
	
	public partial class frmMain : System.Windows.Forms.Form
	{
        #region "ContactFieldChanged Event"
        /// <summary>
        /// Occurs when [contact field changed].
        /// </summary>
        public event ContactFieldChangedEventHandler ContactFieldChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		    add 
            {
                ContactFieldChangedEvent = (ContactFieldChangedEventHandler)System.Delegate.Combine(ContactFieldChangedEvent, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		    remove 
            {
                ContactFieldChangedEvent = (ContactFieldChangedEventHandler)System.Delegate.Remove(ContactFieldChangedEvent, value);
            }
        }
        #endregion
		private const string HOMEPAGE_FORM_NAME = "Renladex.VPM.Client.HomePage.frmHome";
		private const string LOGINPAGE_FORM_NAME = "Renladex.VPM.Client.ClientFrameWork.frmLogin";

		private ContactFieldChangedEventHandler ContactFieldChangedEvent;
		private SideBarCollection _ColSideBarGroups;
		private int _CollectionIDCount;
		private System.Collections.Generic.Dictionary<int, string> m_FormInfos;
		private int[] _CurrentlyClosing;
		private int _FormCount;
		private bool _ManagerVisible;
		private int _CollectionID;
		private object _MainForm;
		private short _CheckedRow;
		private bool _logout;
		private bool _CloseTabClicked;
		private bool _InitialiseGroups;
		private System.Collections.Hashtable mMenus;
		private Microsoft.VisualBasic.Collection mMenuPlugins;
		private bool mApplicationStartup;
		private Janus.Windows.UI.Tab.UITabPage mPreviousPage;
		private bool mTabClosing;
		private eHomeType _homeDefaultType;
		private System.Windows.Forms.ImageList _ImageList1;
		private Janus.Windows.UI.Dock.UIPanel _pnlExplorerBar;
		private Janus.Windows.UI.Dock.UIPanelInnerContainer _pnlExplorerBarContainer;
		private MYOB.CSS.MainToolBar _toolBar;
		private MYOB.CSS.SideBar _mainSideBar;
		private MYOB.CSS.DropdownButton _homeButton;
		private System.Windows.Forms.ImageList _IconList;
		private Janus.Windows.UI.CommandBars.UICommandManager _cmgMain;
		private Janus.Windows.UI.CommandBars.UICommandBar _mnuMain;
		private Janus.Windows.UI.CommandBars.UIRebar _TopRebar1;
		private Janus.Windows.UI.CommandBars.UIRebar _BottomRebar1;
		private Janus.Windows.UI.CommandBars.UIRebar _LeftRebar1;
		private Janus.Windows.UI.CommandBars.UIRebar _RightRebar1;
		private Janus.Windows.UI.Dock.UIPanelManager _pmgMain;
		private Janus.Windows.UI.Dock.UIPanel _pnlToolBar;
		private Janus.Windows.UI.Dock.UIPanelInnerContainer _pnlToolBarContainer;
		private Janus.Windows.UI.Dock.UIPanel _pnlMain;
		private Janus.Windows.UI.Dock.UIPanelInnerContainer _pnlMainContainer;
		private Janus.Windows.UI.Tab.UITab _tabMain;

		#region " Windows Form Designer generated code "

		//default constructor
		public frmMain()
		{
			Closing += new System.ComponentModel.CancelEventHandler(this.frmMain_Closing);
			Activated += new System.EventHandler(this.frmMain_Activated);
			KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMain_KeyDown);
			Resize += new System.EventHandler(this.frmMain_Resize);
			Shown += new System.EventHandler(this.frmMain_Shown);


			//Create the collection
			_ColSideBarGroups = new SideBarCollection();
			_CollectionIDCount = 1;
			m_FormInfos = new System.Collections.Generic.Dictionary<int, string>();
			
			_logout = false;
			mMenus = new Hashtable();
			mApplicationStartup = false;
			mTabClosing = false;

			InitializeComponent();

			LocalSettings.Host.MainForm = this;

			//By Default Concurrent connection limit was 2
			//This is changed to 10
			System.Net.ServicePointManager.DefaultConnectionLimit = 10;

            // Format the screen here so that the image positions are sorted out and not in response
            // to events like size change which causes flicker.
			FormatScreen();

			//  Lock Screen until the file has been opened note it is reset if need be in the login
			//  process
			LockScreen();

			if (_logout )
			{
				LogOut();
			}

            // Set the Client Document Locations Path
            SetClientDefaultDocumentFolderPathsForAo();

            OpenLoginDefaultView();
            UpdateTopTaskBarsVisibility();
            this.mainSideBar.TopButtonBar.KeepSelection = false;
		}
		
		//overrides dispose so it can clean up the component list
		protected override void Dispose(bool disposing)
		{
			MainApplication.ShutDown();
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;
		internal  virtual System.Windows.Forms.ImageList ImageList1 {
			get {
				return _ImageList1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)] set {
				_ImageList1 = value;
			}
		}
		internal virtual Janus.Windows.UI.Dock.UIPanel pnlExplorerBar {
			get {
				return _pnlExplorerBar;
			}
			[MethodImpl(MethodImplOptions.Synchronized)] set {
				_pnlExplorerBar = value;
			}
		}
		internal virtual Janus.Windows.UI.Dock.UIPanelInnerContainer pnlExplorerBarContainer {
			get {
				return _pnlExplorerBarContainer;
			}
			[MethodImpl(MethodImplOptions.Synchronized)] set {
				_pnlExplorerBarContainer = value;
			}
		}
		internal virtual MYOB.CSS.MainToolBar toolBar {
			get {
				return _toolBar;
			}
			[MethodImpl(MethodImplOptions.Synchronized)] set {
				_toolBar = value;
			}
		}
		internal virtual MYOB.CSS.SideBar mainSideBar {
			get { return _mainSideBar; }
			[MethodImpl(MethodImplOptions.Synchronized)] set
			{

                MYOB.CSS.SideBar.OnButtonBarItemClickedEventHandler eventHandler = new MYOB.CSS.SideBar.OnButtonBarItemClickedEventHandler(this.TopTaskBar_ItemClick);
                MYOB.CSS.SideBar.OnTaskBarGroupCollapsedEventHandler eventHandler1 = new MYOB.CSS.SideBar.OnTaskBarGroupCollapsedEventHandler(this.expMain_GroupCollapsed);
                MYOB.CSS.SideBar.OnTaskBarGroupExpandedEventHandler eventHandler2 = new MYOB.CSS.SideBar.OnTaskBarGroupExpandedEventHandler(this.expMain_GroupExpanded);
                MYOB.CSS.SideBar.OnTaskBarItemClickedEventHandler eventHandler3 = new MYOB.CSS.SideBar.OnTaskBarItemClickedEventHandler(this.expMain_ItemClick);
                if ((_mainSideBar != null))
                {
                    _mainSideBar.OnButtonBarItemClicked -= eventHandler;
                    _mainSideBar.OnTaskBarGroupCollapsed -= eventHandler1;
                    _mainSideBar.OnTaskBarGroupExpanded -= eventHandler2;
                    _mainSideBar.OnTaskBarItemClicked -= eventHandler3;
                }
				
                this._mainSideBar = value;
				if ((_mainSideBar != null))
				{
					_mainSideBar.OnButtonBarItemClicked += eventHandler;
					_mainSideBar.OnTaskBarGroupCollapsed += eventHandler1;
					_mainSideBar.OnTaskBarGroupExpanded += eventHandler2;
					_mainSideBar.OnTaskBarItemClicked += eventHandler3;
				}
			}
		}
		
		public Janus.Windows.ExplorerBar.ExplorerBar TaskBar
		{ 
			get { return mainSideBar.TaskBar; }
		}
		
		// Public Property SideBar
		public MYOB.CSS.SideBar SideBar
		{ 
			get { return mainSideBar; }
		}

        private int _homeDefaultView;
		public System.Collections.Hashtable PluginMenus
		{
			get { return mMenus; }
		}

		public Microsoft.VisualBasic.Collection MenuPlugins
		{
			get
			{
                DictionaryEntry de;
                PlugIn plugin;
                CSSMenus csssettings;
                
                if (mMenuPlugins == null) 
				{
					mMenuPlugins = new Microsoft.VisualBasic.Collection();
					if (LocalSettings.HomePageApplets["MYOB.CSSInterface.CSSMenus"] != null) 
					{
                        foreach (DictionaryEntry item in (DictionaryBase)LocalSettings.HomePageApplets["MYOB.CSSInterface.CSSMenus"])
                        {
				    		de = item ;
                            plugin = (PlugIn)de.Value;
				    		try
                            {                                
                                csssettings = (CSSMenus)plugin.CreateInstance();
                                if (csssettings != null) 
                                {
                                    mMenuPlugins.Add(csssettings);
                                }
				    		}
                            catch(TargetInvocationException tie)
                            {
				    			MYOB.Central.Common.AppServices.MessageService.ShowError(tie);
				    			break;
				    		}
                            catch(Exception ex) 
                            {
                                MYOB.Central.Common.AppServices.MessageService.ShowError(ex);
                                break;
				    		}
				    	}
				    }
				}
				return mMenuPlugins; 
			}
		}
		
		internal virtual System.Windows.Forms.ImageList IconList
		{
			get { return _IconList; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _IconList = value; }
		}
		internal virtual Janus.Windows.UI.CommandBars.UICommandManager cmgMain
		{
			get { return _cmgMain; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _cmgMain = value; }
		}
		internal virtual Janus.Windows.UI.CommandBars.UICommandBar mnuMain
		{
			get { return _mnuMain; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { 
                CommandEventHandler eventHandler = new CommandEventHandler(this.mnuMain_CommandPopup);
                if ((_mnuMain != null))
				{
					_mnuMain.CommandPopup -= eventHandler;
				}
				_mnuMain = value;
				if ((_mnuMain != null))
				{
					_mnuMain.CommandPopup += eventHandler;
				}
			}
		}
		internal virtual Janus.Windows.UI.CommandBars.UIRebar TopRebar1
		{
			get { return _TopRebar1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _TopRebar1 = value; }
		}
		internal virtual Janus.Windows.UI.CommandBars.UIRebar BottomRebar1
		{
			get { return _BottomRebar1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _BottomRebar1 = value; }
		}
		internal virtual Janus.Windows.UI.CommandBars.UIRebar LeftRebar1
		{
			get { return _LeftRebar1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _LeftRebar1 = value; }
		}
		internal virtual Janus.Windows.UI.CommandBars.UIRebar RightRebar1
		{
			get { return _RightRebar1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _RightRebar1 = value; }
		}
		internal virtual Janus.Windows.UI.Dock.UIPanelManager pmgMain
		{
			get { return _pmgMain; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _pmgMain = value; }
		}
		internal virtual Janus.Windows.UI.Dock.UIPanel pnlToolBar
		{
			get { return _pnlToolBar; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _pnlToolBar = value; }
		}
		internal virtual Janus.Windows.UI.Dock.UIPanelInnerContainer pnlToolBarContainer
		{
			get { return _pnlToolBarContainer; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _pnlToolBarContainer = value; }
		}
		internal virtual Janus.Windows.UI.Dock.UIPanel pnlMain
		{
			get { return _pnlMain; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _pnlMain = value; }
		}
		internal virtual Janus.Windows.UI.Dock.UIPanelInnerContainer pnlMainContainer
		{
			get { return _pnlMainContainer; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _pnlMainContainer = value; }
		}
		internal virtual Janus.Windows.UI.Tab.UITab tabMain
		{
			get { return _tabMain; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
                TabCancelEventHandler eventHandler = new TabCancelEventHandler(this.tabMain_ClosingTab);
                TabEventHandler eventHandler1 = new TabEventHandler(this.tabMain_SelectedTabChanged);
                TabEventHandler eventHandler2 = new TabEventHandler(this.tabMain_TabClosed);
                TabCancelEventHandler eventHandler3 = new TabCancelEventHandler(this.tabMain_ChangingSelectedTab);
                System.Windows.Forms.MouseEventHandler eventHandler4 = new System.Windows.Forms.MouseEventHandler(this.tabMain_MouseUp);
                if ((_tabMain != null))
				{
					_tabMain.ClosingTab -= eventHandler;
					_tabMain.SelectedTabChanged -= eventHandler1;
					_tabMain.TabClosed -= eventHandler2;
					_tabMain.ChangingSelectedTab -= eventHandler3;
					_tabMain.MouseUp -= eventHandler4;
				}
				_tabMain = value;
				if ((_tabMain != null))
				{
					_tabMain.ClosingTab += eventHandler;
					_tabMain.SelectedTabChanged += eventHandler1;
					_tabMain.TabClosed += eventHandler2;
					_tabMain.ChangingSelectedTab += eventHandler3;
					_tabMain.MouseUp += eventHandler4;
				}
			}
		}
		#endregion
	}
}
