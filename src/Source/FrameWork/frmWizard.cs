using System;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using MYOB.AF.BusinessLogic;
using MYOB.AF.BusinessLogic.Employee;
using MYOB.AF.Core.DataObjects.Util;
using MYOB.AF.Core.Telemetry;
using MYOB.AF.DataObjects;
using MYOB.AF.DataObjects.Client;
using MYOB.AF.DataObjects.Employee;
using MYOB.AF.UI.Employee;
using MYOB.Central.Common.AppServices;
using MYOB.Central.WS;
using MYOB.CSSInterface;
using Renladex.VPM.Client.UIHelperClasses;
using Renladex.VPM.Client.UIHelperClasses.FormFactory.Client;
using Renladex.VPM.Client.UIHelperClasses.FormFactory.ClientFrameWork;
using Renladex.VPM.Client.UIHelperClasses.FormFactory.Employee;
using Renladex.VPM.Client.UIHelperClasses.Plugins;
using MYOB.CSS;
using MYOB.AF.Core.CommonControls;

namespace  Renladex.VPM.Client.ClientFrameWork
{
	public class frmWizard : frmBase, IVpmAlternativeHelpName, MYOB.CSSInterface.ICSSDisplayModalForm
	{
		#region  Windows Form Designer generated code
		
		//NOTE: This call is required by the Windows Form Designer.
		private System.ComponentModel.IContainer components;
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
        protected internal virtual MYOB.AF.Core.CommonControls.MYOBButton cmdBack
        {
            get
            {
                return _cmdBack;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
				MYOB.AF.Core.CommonControls.MYOBButton.ClickEventHandler value1 = new MYOB.AF.Core.CommonControls.MYOBButton.ClickEventHandler(cmdBack_Click);
				if (_cmdBack != null)
                {
					_cmdBack.Click -= value1;
                }
				_cmdBack = value;
                if (_cmdBack != null)
                {
					_cmdBack.Click += value1;
                }
            }
        }
		
        protected virtual MYOB.AF.Core.CommonControls.MYOBButton cmdFinish
        {
            get
            {
                return _cmdFinish;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
				MYOB.AF.Core.CommonControls.MYOBButton.ClickEventHandler value1 = new MYOB.AF.Core.CommonControls.MYOBButton.ClickEventHandler(cmdFinish_Click);
				if (_cmdFinish != null)
                {
					_cmdFinish.Click -= value1;
                }
				_cmdFinish = value;
                if (_cmdFinish != null)
                {
					_cmdFinish.Click += value1;
                }
            }
        }

        protected virtual MYOB.AF.Core.CommonControls.MYOBButton cmdCancel
        {
            get
            {
                return _cmdCancel;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
				MYOB.AF.Core.CommonControls.MYOBButton.ClickEventHandler value1 = new MYOB.AF.Core.CommonControls.MYOBButton.ClickEventHandler(cmdCancel_Click);
				if (_cmdCancel != null)
                {
					_cmdCancel.Click -= value1;
                }
				_cmdCancel = value;
                if (_cmdCancel != null)
                {
					_cmdCancel.Click += value1;
                }
            }
        }
		
        protected internal virtual MYOB.AF.Core.CommonControls.MYOBButton cmdNext
        {
            get
            {
                return _cmdNext;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
				MYOB.AF.Core.CommonControls.MYOBButton.ClickEventHandler value1 = new MYOB.AF.Core.CommonControls.MYOBButton.ClickEventHandler(cmdNext_Click);
				if (_cmdNext != null)
                {
					_cmdNext.Click -= value1;
                }
				_cmdNext = value;
                if (_cmdNext != null)
                {
					_cmdNext.Click += value1;
                }
            }
        }
		
        protected internal virtual System.Windows.Forms.Panel Panel1 {
            get {
				return _Panel1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
				_Panel1 = value;
            }
        }
		
        protected internal virtual System.Windows.Forms.Label lblSubtitle {
            get {
				return _lblSubtitle;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
				_lblSubtitle = value;
            }
        }
		
        protected internal virtual System.Windows.Forms.Label lblTitle {
            get {
				return _lblTitle;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
				_lblTitle = value;
            }
        }
		
        protected internal virtual System.Windows.Forms.Panel Panel2 {
            get {
				return _Panel2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
				_Panel2 = value;
            }
        }
		
		
		//Required by the Windows Form Designer
		private Janus.Windows.UI.Tab.UITab _utWizard;
		private MYOB.AF.Core.CommonControls.MYOBButton _cmdFinish;
		private MYOB.AF.Core.CommonControls.MYOBButton _cmdBack;
		private MYOB.AF.Core.CommonControls.MYOBButton _cmdCancel;
		private MYOB.AF.Core.CommonControls.MYOBButton _cmdNext;
		private System.Windows.Forms.Panel _Panel1;
		private System.Windows.Forms.Label _lblSubtitle;
		private System.Windows.Forms.Label _lblTitle;
		private System.Windows.Forms.Panel _Panel2;
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the same Windows Form Designer.  
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]private void InitializeComponent()
		{
            this.utWizard = new Janus.Windows.UI.Tab.UITab();
            this.cmdFinish = new MYOB.AF.Core.CommonControls.MYOBButton();
            this.cmdNext = new MYOB.AF.Core.CommonControls.MYOBButton();
            this.cmdBack = new MYOB.AF.Core.CommonControls.MYOBButton();
            this.cmdCancel = new MYOB.AF.Core.CommonControls.MYOBButton();
            Panel1 = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblSubtitle = new System.Windows.Forms.Label();
            this.Panel2 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)this.utWizard).BeginInit();
            this.Panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // utWizard
            // 
            this.utWizard.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.utWizard.BackColor = System.Drawing.Color.White;
            this.utWizard.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.utWizard.Location = new System.Drawing.Point(0, 72);
            this.utWizard.Name = "utWizard";
            this.utWizard.ShowFocusRectangle = false;
            this.utWizard.Size = new System.Drawing.Size(632, 400);
            this.utWizard.TabIndex = 1;
            this.utWizard.TabsStateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(210)), ((byte)(149)));
            this.utWizard.TabsStateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(232)), ((byte)(185)));
            this.utWizard.TabsStateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
            this.utWizard.TabStripFormatStyle.BackColor = System.Drawing.Color.Transparent;
            this.utWizard.VisualStyle = Janus.Windows.UI.Tab.TabVisualStyle.Word2003;
            // 
            // cmdFinish
            // 
            this.cmdFinish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdFinish.Location = new System.Drawing.Point(544, 488);
            this.cmdFinish.Name = "cmdFinish";
            this.cmdFinish.Size = new System.Drawing.Size(80, 24);
            this.cmdFinish.TabIndex = 4;
            this.cmdFinish.Text = "cmdFinish";
            // 
            // cmdNext
            // 
            this.cmdNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdNext.Location = new System.Drawing.Point(464, 488);
            this.cmdNext.Name = "cmdNext";
            this.cmdNext.Size = new System.Drawing.Size(80, 24);
            this.cmdNext.TabIndex = 3;
            this.cmdNext.Text = "cmdNext";
            // 
            // cmdBack
            // 
            this.cmdBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdBack.Location = new System.Drawing.Point(384, 488);
            this.cmdBack.Name = "cmdBack";
            this.cmdBack.Size = new System.Drawing.Size(80, 24);
            this.cmdBack.TabIndex = 5;
            this.cmdBack.Text = "cmdBack";
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCancel.CausesValidation = false;
            this.cmdCancel.Location = new System.Drawing.Point(304, 488);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(80, 24);
            this.cmdCancel.TabIndex = 6;
            this.cmdCancel.Text = "cmdCancel";
            // 
            // Panel1
            // 
            Panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            Panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            Panel1.Controls.Add(this.lblTitle);
            Panel1.Controls.Add(this.lblSubtitle);
            Panel1.Location = new System.Drawing.Point(0, 0);
            Panel1.Name = "Panel1";
            Panel1.Size = new System.Drawing.Size(632, 72);
            Panel1.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(8, 8);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(496, 16);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Title";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSubtitle
            // 
            this.lblSubtitle.BackColor = System.Drawing.Color.Transparent;
            this.lblSubtitle.Location = new System.Drawing.Point(8, 32);
            this.lblSubtitle.Name = "lblSubtitle";
            this.lblSubtitle.Size = new System.Drawing.Size(416, 32);
            this.lblSubtitle.TabIndex = 1;
            this.lblSubtitle.Text = "Subtitle";
            this.lblSubtitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Panel2
            // 
            this.Panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Panel2.Location = new System.Drawing.Point(0, 469);
            this.Panel2.Name = "Panel2";
            this.Panel2.Size = new System.Drawing.Size(632, 56);
            this.Panel2.TabIndex = 2;
            // 
            // frmWizard
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(632, 525);
            this.ControlBox = false;
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdBack);
            this.Controls.Add(this.cmdNext);
            this.Controls.Add(this.cmdFinish);
            this.Controls.Add(this.utWizard);
            this.Controls.Add(Panel1);
            this.Controls.Add(this.Panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmWizard";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmWizard";
            ((System.ComponentModel.ISupportInitialize)this.utWizard).EndInit();
            Panel1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		
        public frmWizard(UIHelperClasses.FormFactory.ClientFrameWork.Wizard Framework)
            : base()
        {
            KeyDown += new System.Windows.Forms.KeyEventHandler(frmWizard_KeyDown);

            pagMain = new Janus.Windows.UI.Tab.UITabPage("Main");
            pagStationed = new Janus.Windows.UI.Tab.UITabPage("Stationed");
            pagAddress = new Janus.Windows.UI.Tab.UITabPage("Address");
            pagAssociate = new Janus.Windows.UI.Tab.UITabPage("Associated");
            pagSalary = new Janus.Windows.UI.Tab.UITabPage("Salary");
            pagExtraFields = new Janus.Windows.UI.Tab.UITabPage("Extrafields");
            pagNotes = new Janus.Windows.UI.Tab.UITabPage("notes");
            pagSecurityGroups = new Janus.Windows.UI.Tab.UITabPage("securitygroups");
            pagEmpAddress = new Janus.Windows.UI.Tab.UITabPage("Empaddress");

            _documentCreation = new DocumentCreation();
            isOpenedFromAssociated = false;

            InitializeComponent();

		    //Store the type of window that was opened.
            wizType = Framework.WizType;
            isOpenedFromAssociated = Framework.IsOpeningFromAssociated;

            mPropertyBag = new PropertyBag();
        }
		
        public frmWizard() : base()
        {
            KeyDown += new System.Windows.Forms.KeyEventHandler(frmWizard_KeyDown);

            pagMain = new Janus.Windows.UI.Tab.UITabPage("Main");
            pagStationed = new Janus.Windows.UI.Tab.UITabPage("Stationed");
            pagAddress = new Janus.Windows.UI.Tab.UITabPage("Address");
            pagAssociate = new Janus.Windows.UI.Tab.UITabPage("Associated");
            pagSalary = new Janus.Windows.UI.Tab.UITabPage("Salary");
            pagExtraFields = new Janus.Windows.UI.Tab.UITabPage("Extrafields");
            pagNotes = new Janus.Windows.UI.Tab.UITabPage("notes");
            pagSecurityGroups = new Janus.Windows.UI.Tab.UITabPage("securitygroups");
            pagEmpAddress = new Janus.Windows.UI.Tab.UITabPage("Empaddress");

            _documentCreation = new DocumentCreation();
            isOpenedFromAssociated = false;

            InitializeComponent();
            
            mPropertyBag = new PropertyBag();
        }
		#endregion
		#region  Overrides
		
        protected override void  OnLoad(System.EventArgs e)
        {
            if (!DesignMode)
            {
                FormatScreen();
                if (LocalSettings.IsAOMode && (wizType == UIHelperClasses.modEnums.eDetailsFormType.CLIENT || wizType == UIHelperClasses.modEnums.eDetailsFormType.CONTACT) || !LocalSettings.IsAOMode && isOpenedFromAssociated)
                {
                    DefineSinglePageWizard();
                }
                else
                {
                    DefineTabs();
                    SetText();
                    DefineButtons();
                }

                SetReturnKey();

                if (wizType == UIHelperClasses.modEnums.eDetailsFormType.EMPLOYEE || wizType == UIHelperClasses.modEnums.eDetailsFormType.CLIENT || wizType == UIHelperClasses.modEnums.eDetailsFormType.CONTACT)
                {
                    this.frmMainDetails.MandatoryFieldChanged += new frmMainDetails.MandatoryFieldChangedEventHandler(OnMandatoryFieldsChanged);
                }
            }
        }
		#endregion
		#region  Methods to Format and Define Form and its Controls
		
		#region FormatScreen
		//This Method will reformat the Screen to display all necessary info on mult
        //Client screens.
        protected void FormatScreen()
        {
          pagNotes.Name = "Notes";
          pagMain.Text = LocalSettings.VPMRSForms.GetString("frmWizard.MainDetails.TabTitle");
          pagStationed.Text = LocalSettings.VPMRSForms.GetString("lblStationed.Text");
          pagAddress.Text = LocalSettings.VPMRSForms.GetString("lblAddress.Text");
          pagAssociate.Text = LocalSettings.VPMRSForms.GetString("frmWizard.Associated.TabTitle");
          pagSalary.Text = LocalSettings.VPMRSForms.GetString("SalaryCost.TabTitle.Text");
          pagExtraFields.Text = LocalSettings.VPMRSForms.GetString("lblExtraFields.Text");
          pagNotes.Text = LocalSettings.VPMRSForms.GetString("lblNotes.Text");
          pagSecurityGroups.Text = LocalSettings.VPMRSForms.GetString("SecurityGroups.Text");
          pagEmpAddress.Text = LocalSettings.VPMRSForms.GetString("lblAddress.Text");

          cmdCancel.Text = LocalSettings.VPMRSForms.GetString("Cancel.Text");
          cmdBack.Text = LocalSettings.VPMRSForms.GetString("frmWizard.Back.Caption");
          cmdNext.Text = LocalSettings.VPMRSForms.GetString("frmWizard.Next.Caption");
          cmdFinish.Text = LocalSettings.VPMRSForms.GetString("frmWizard.Finish.Caption");

          System.Drawing.Bitmap bitmap1 = ResourceService.GetCustomBitmap("MYOB.Branding", "WizardBannerImage");
          System.Drawing.Bitmap bitmap2 = ResourceService.GetCustomBitmap("MYOB.Branding", "WizardBannerLowerBackground");

          Panel1.BackgroundImage = (System.Drawing.Image) bitmap1;
          Panel2.BackgroundImage = (System.Drawing.Image) bitmap2;
        }
		#endregion
		
		#region DefineTabs
        // This Section is Explained below by the Methods:
        //  DefineTabs, SetupTabs , SubtractTabs, ReverseDetailsTabs
        //
        // Created As a part of Release 1.6
		protected virtual void  DefineTabs()
		{
			SetupTabs();
			
			mPropertyBag.Write("WizType", wizType);
			
			PlugIn plugIn;
			System.Collections.ArrayList wizList = new System.Collections.ArrayList();
			
			//for all Wizard Tabs get the Steps and add it to the tab plugin.
			foreach (System.Collections.DictionaryEntry entry in LocalSettings.HomePageApplets["MYOB.CSSInterface.ICSSCreationWizardStep"])
			{
				plugIn = (PlugIn) entry.Value;
				try
				{
					MYOB.CSSInterface.ICSSCreationWizardStep obj = (MYOB.CSSInterface.ICSSCreationWizardStep) plugIn.CreateInstance();
					
					if (obj == null)
						continue;
					
					switch (wizType)
					{
						case UIHelperClasses.modEnums.eDetailsFormType.CLIENT:
							if ((int) (obj.Area & MYOB.CSSInterface.WizardArea.ClientTab) != 0)
							{
								obj.WizardProperties(mPropertyBag);
								wizList.Add(obj);
							}
							break;
						case UIHelperClasses.modEnums.eDetailsFormType.CONTACT:
							if ((int) (obj.Area & MYOB.CSSInterface.WizardArea.ContactTab) != 0)
							{
								obj.WizardProperties(mPropertyBag);
								wizList.Add(obj);
							}
							break;
						case UIHelperClasses.modEnums.eDetailsFormType.SUPPLIER:
							if ((int) (obj.Area & MYOB.CSSInterface.WizardArea.SupplierTab) != 0)
							{
								obj.WizardProperties(mPropertyBag);
								wizList.Add(obj);
							}
							break;
						case UIHelperClasses.modEnums.eDetailsFormType.EMPLOYEE:
							if ((int) (obj.Area & MYOB.CSSInterface.WizardArea.EmployeeTab) != 0)
							{
								obj.WizardProperties(mPropertyBag);
								wizList.Add(obj);
							}
							break;
					}
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					MYOB.Central.Common.AppServices.MessageService.ShowError(ex);
				}
				catch (System.Exception ex)
				{
					MYOB.Central.Common.AppServices.MessageService.ShowError(ex);
				}
			}
			
			
			blnInsertingTab = true;
			//add the initial wizard tabs
			switch (wizType)
			{
				case UIHelperClasses.modEnums.eDetailsFormType.CLIENT:
					utWizard.TabPages.AddRange(new Janus.Windows.UI.Tab.UITabPage[]{pagMain, pagExtraFields, pagAddress, pagNotes, pagAssociate});


					break;
				case UIHelperClasses.modEnums.eDetailsFormType.CONTACT:
					utWizard.TabPages.AddRange(new Janus.Windows.UI.Tab.UITabPage[]{pagMain, pagExtraFields, pagAddress, pagNotes, pagAssociate});

					break;
				case UIHelperClasses.modEnums.eDetailsFormType.EMPLOYEE:
					if (LocalSettings.IsAOMode)
					{
						utWizard.TabPages.AddRange(new Janus.Windows.UI.Tab.UITabPage[]{pagMain, pagExtraFields, pagEmpAddress, pagSecurityGroups});
					}
					else if (LocalSettings.IsVPMPresent)
					{
						utWizard.TabPages.AddRange(new Janus.Windows.UI.Tab.UITabPage[]{pagMain, pagExtraFields, pagEmpAddress, pagSecurityGroups, pagSalary});
					}
					else
					{
						utWizard.TabPages.AddRange(new Janus.Windows.UI.Tab.UITabPage[]{pagMain, pagExtraFields, pagEmpAddress, pagSecurityGroups});
					}
					break;
				case UIHelperClasses.modEnums.eDetailsFormType.SUPPLIER:
					utWizard.TabPages.AddRange(new Janus.Windows.UI.Tab.UITabPage[]{pagMain, pagExtraFields, pagAddress, pagNotes, pagAssociate});

					break;
			}
			
			SortTabs sort = new SortTabs();
			wizList.Sort(sort);


            // change the tabs sequence in Ao Mode

            if (LocalSettings.IsAOMode && wizType == UIHelperClasses.modEnums.eDetailsFormType.EMPLOYEE)
            {
                wizList.Reverse();

            }
			
			//display the initial wizard tabs
            foreach (MYOB.CSSInterface.ICSSCreationWizardStep creationWizard in wizList)
            {
                if (creationWizard.HasSecurityAccess())
                {
                    Janus.Windows.UI.Tab.UITabPage tabPage = new Janus.Windows.UI.Tab.UITabPage(creationWizard.TabTitle);
                    utWizard.TabPages.Add(tabPage);
                    ((System.Windows.Forms.Form)creationWizard).TopLevel = false;
                    ((System.Windows.Forms.Form)creationWizard).Parent = tabPage;
                    ((System.Windows.Forms.Form)creationWizard).Dock = System.Windows.Forms.DockStyle.Fill;
                    ((System.Windows.Forms.Form)creationWizard).Width = tabPage.Width;
                    ((System.Windows.Forms.Form)creationWizard).FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                }
            }
			
			blnInsertingTab = false;
			
			// always default the first show
			if (this.frmMainDetails == null)
				this.frmMainDetails = new frmMainDetails(wizType, this, EntityTag);
			if ((frmExtraFields == null))
			{
				frmExtraFields = new UIHelperClasses.frmExtraFields(GetExtraFieldType(), 0, true, EntityTag, this);
			}            
			
			//Added mandatory fields instruction panel. performing to call event handler after intializing frmExtraFields.
			frmExtraFields.MandatoryFieldChanged += OnMandatoryFieldsChanged;
            			
            {
                var withBlock = this.frmMainDetails;
                withBlock.TopLevel = false;
                withBlock.Parent = utWizard.TabPages[pagMain.Key];
                withBlock.Dock = System.Windows.Forms.DockStyle.Fill;
                withBlock.Width = pagMain.Width;
                withBlock.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                withBlock.Show();
            }			
		}
		
		private void OnMandatoryFieldsChanged(bool isFinishandNextEnable)
		{
            EnableFinishandNextCommand(isFinishandNextEnable);
		}
		#endregion
		
		#region SetText
		protected virtual void  SetText()
		{
			string msg;
			string sep = "    ";
            msg = string.Empty;

            if (LocalSettings.IsAOMode && wizType == UIHelperClasses.modEnums.eDetailsFormType.CLIENT)
            {
                lblTitle.Text = LocalSettings.VPMRSForms.GetString("AddNewWizard.lblTitle.Text");
            }
            else
            {


                //Set up the variables
                switch (wizType)
                {
                    case UIHelperClasses.modEnums.eDetailsFormType.CLIENT:
                        _wizTypeEntity = LocalSettings.VPMRSForms.GetString("Global.Client");
                        //Set the form title bar name here
                        this.Text = LocalSettings.VPMRSForms.GetString("frmWizard.Text.Client.Caption");
                        break;
                    case UIHelperClasses.modEnums.eDetailsFormType.CONTACT:
                        _wizTypeEntity = LocalSettings.VPMRSForms.GetString("Global.Contact");
                        this.Text = LocalSettings.VPMRSForms.GetString("frmWizard.Text.Contact.Caption");
                        break;
                    case UIHelperClasses.modEnums.eDetailsFormType.EMPLOYEE:
                        _wizTypeEntity = LocalSettings.VPMRSForms.GetString("Global.Employee");
                        this.Text = LocalSettings.VPMRSForms.GetString("frmWizard.Text.Employee.Caption");
                        break;
                    case UIHelperClasses.modEnums.eDetailsFormType.SUPPLIER:
                        _wizTypeEntity = LocalSettings.VPMRSForms.GetString("Global.Supplier");
                        this.Text = LocalSettings.VPMRSForms.GetString("frmWizard.Text.Supplier.Caption");
                        break;
                }


                if (LocalSettings.IsAOMode && wizType == UIHelperClasses.modEnums.eDetailsFormType.EMPLOYEE)
                {
                    //Title - Step 1 of {0}
                    msg = LocalSettings.VPMRSForms.GetString("frmWizard.Steps.Title.AOMode");
                    lblTitle.Text = string.Format(msg, utWizard.SelectedIndex + 1, utWizard.TabPages.Count);
                }
                else
                {
                    //Client Title - Step 1 of {0}
                    msg = LocalSettings.VPMRSForms.GetString("frmWizard.Steps.Title");
                    lblTitle.Text = string.Format(msg, utWizard.SelectedIndex + 1, utWizard.TabPages.Count);
                }

                if (utWizard.SelectedTab.Controls[0] is MYOB.CSSInterface.ICSSCreationWizardStep)
                {

                    if (LocalSettings.IsAOMode && ((MYOB.CSSInterface.ICSSCreationWizardStep)utWizard.SelectedTab.Controls[0]).SubTitle == LocalSettings.VPMRSForms.GetString("frmWizard.EmployeeSecurityGroups.Timetable.Text"))
                    {
                        msg = LocalSettings.VPMRSForms.GetString("AddNewWizard.Timetable.AOMode");
                        lblSubtitle.Text = string.Format(msg, _wizTypeEntity.ToLower());
                    }
                    else if (LocalSettings.IsAOMode && ((MYOB.CSSInterface.ICSSCreationWizardStep)utWizard.SelectedTab.Controls[0]).SubTitle == LocalSettings.VPMRSForms.GetString("frmWizard.EmployeeTimetable.SecurityGroups.Text"))
                    {
                        msg = LocalSettings.VPMRSForms.GetString("AddNewWizard.ChargeRates.AO");
                        lblSubtitle.Text = msg.Replace("%ENTITY%", _wizTypeEntity.ToLower());
                    }
                    else
                    {

                        //Sub-title supplied by the wizard step
                        msg = ((MYOB.CSSInterface.ICSSCreationWizardStep)utWizard.SelectedTab.Controls[0]).SubTitle;
                        lblSubtitle.Text = msg.Replace("%ENTITY%", _wizTypeEntity.ToLower());
                    }

                    //Add on the additional Sub-title text
                    lblTitle.Text = lblTitle.Text + sep + ((MYOB.CSSInterface.ICSSCreationWizardStep)utWizard.SelectedTab.Controls[0]).Title;
                }
                else
                {
                    string key = utWizard.SelectedTab.Key;

                    if (string.Compare(key, pagEmpAddress.Key, false) == 0)
                    {
                        lblSubtitle.Text = LocalSettings.VPMRSForms.GetString("AddNewWizard.Address").Replace("%ENTITY%", _wizTypeEntity.ToLower());
                        lblTitle.Text = lblTitle.Text + sep + LocalSettings.VPMRSForms.GetString("frmWizard.EmployeeAddress.Text");

                    }
                    else if (string.Compare(key, pagAddress.Key, false) == 0)
                    {
                        //Sub-title
                        lblSubtitle.Text = LocalSettings.VPMRSForms.GetString("AddNewWizard.Address").Replace("%ENTITY%", _wizTypeEntity.ToLower());

                        switch (wizType)
                        {
                            case UIHelperClasses.modEnums.eDetailsFormType.CLIENT:
                                lblTitle.Text = lblTitle.Text + sep + LocalSettings.VPMRSForms.GetString("frmWizard.ClientAddress.Text");
                                break;
                            case UIHelperClasses.modEnums.eDetailsFormType.CONTACT:
                                lblTitle.Text = lblTitle.Text + sep + LocalSettings.VPMRSForms.GetString("frmWizard.ContactAddress.Text");
                                break;
                            case UIHelperClasses.modEnums.eDetailsFormType.SUPPLIER:
                                lblTitle.Text = lblTitle.Text + sep + LocalSettings.VPMRSForms.GetString("frmWizard.SupplierAddress.Text");
                                break;
                        }
                    }
                    else if (string.Compare(key, pagAssociate.Key, false) == 0)
                    {
                        //Sub-title
                        lblSubtitle.Text = LocalSettings.VPMRSForms.GetString("AddNewWizard.Associate").Replace("%ENTITY%", _wizTypeEntity.ToLower());
                        switch (wizType)
                        {
                            case UIHelperClasses.modEnums.eDetailsFormType.CLIENT:
                                lblTitle.Text = lblTitle.Text + sep + LocalSettings.VPMRSForms.GetString("lblAssociatedContacts.Text");
                                break;
                            case UIHelperClasses.modEnums.eDetailsFormType.CONTACT:
                                lblTitle.Text = lblTitle.Text + sep + LocalSettings.VPMRSForms.GetString("lblAssociatedContacts.Text");
                                break;
                            case UIHelperClasses.modEnums.eDetailsFormType.SUPPLIER:
                                lblTitle.Text = lblTitle.Text + sep + LocalSettings.VPMRSForms.GetString("lblAssociatedContacts.Text");
                                break;
                        }
                    }
                    else if (string.Compare(key, pagExtraFields.Key, false) == 0)
                    {
                        //Sub-title
                        if (LocalSettings.IsAOMode)
                        {
                            //Entry Title Page Subtitle for AO
                            msg = LocalSettings.VPMRSForms.GetString("AddNewWizard.Extrafields.AOMode");
                            lblSubtitle.Text = string.Format(msg, _wizTypeEntity.ToLower());
                        }
                        else
                        {
                            //Entry Title Page SubTitle
                            msg = LocalSettings.VPMRSForms.GetString("AddNewWizard.Extrafields");
                            lblSubtitle.Text = msg.Replace("%ENTITY%", _wizTypeEntity.ToLower());
                        }

                        switch (wizType)
                        {
                            case UIHelperClasses.modEnums.eDetailsFormType.CLIENT:
                                lblTitle.Text = lblTitle.Text + sep + LocalSettings.VPMRSForms.GetString("frmWizard.ClientExtra.Text");
                                break;
                            case UIHelperClasses.modEnums.eDetailsFormType.CONTACT:
                                lblTitle.Text = lblTitle.Text + sep + LocalSettings.VPMRSForms.GetString("frmWizard.ContactExtra.Text");
                                break;
                            case UIHelperClasses.modEnums.eDetailsFormType.EMPLOYEE:
                                lblTitle.Text = lblTitle.Text + sep + LocalSettings.VPMRSForms.GetString("frmWizard.EmployeeExtra.Text");
                                break;
                            case UIHelperClasses.modEnums.eDetailsFormType.SUPPLIER:
                                lblTitle.Text = lblTitle.Text + sep + LocalSettings.VPMRSForms.GetString("frmWizard.SupplierExtra.Text");
                                break;
                        }
                    }
                    else if (string.Compare(key, pagMain.Key, false) == 0)
                    {
                        //Client Sub-title
                        lblSubtitle.Text = LocalSettings.VPMRSForms.GetString("AddNewWizard.NewEntity").Replace("%ENTITY%", _wizTypeEntity);
                        switch (wizType)
                        {
                            case UIHelperClasses.modEnums.eDetailsFormType.CLIENT:
                                lblTitle.Text = lblTitle.Text + sep + LocalSettings.VPMRSForms.GetString("frmWizard.ClientDetails.Text");
                                break;
                            case UIHelperClasses.modEnums.eDetailsFormType.CONTACT:
                                lblTitle.Text = lblTitle.Text + sep + LocalSettings.VPMRSForms.GetString("frmWizard.ContactDetails.Text");
                                break;
                            case UIHelperClasses.modEnums.eDetailsFormType.EMPLOYEE:
                                lblTitle.Text = lblTitle.Text + sep + LocalSettings.VPMRSForms.GetString("frmWizard.EmployeeDetails.Text");
                                break;
                            case UIHelperClasses.modEnums.eDetailsFormType.SUPPLIER:
                                lblTitle.Text = lblTitle.Text + sep + LocalSettings.VPMRSForms.GetString("frmWizard.SupplierDetails.Text");
                                break;
                        }
                    }
                    else if (string.Compare(key, pagNotes.Key, false) == 0)
                    {
                        //Sub-title
                        lblSubtitle.Text = LocalSettings.VPMRSForms.GetString("AddNewWizard.Notes").Replace("%ENTITY%", _wizTypeEntity.ToLower());
                        switch (wizType)
                        {
                            case UIHelperClasses.modEnums.eDetailsFormType.CLIENT:
                                lblTitle.Text = lblTitle.Text + sep + LocalSettings.VPMRSForms.GetString("frmWizard.ClientNotes.Text");
                                break;
                            case UIHelperClasses.modEnums.eDetailsFormType.CONTACT:
                                lblTitle.Text = lblTitle.Text + sep + LocalSettings.VPMRSForms.GetString("frmWizard.ContactNotes.Text");
                                break;
                            case UIHelperClasses.modEnums.eDetailsFormType.SUPPLIER:
                                lblTitle.Text = lblTitle.Text + sep + LocalSettings.VPMRSForms.GetString("frmWizard.SupplierNotes.Text");
                                break;
                        }
                    }
                    else if (string.Compare(key, pagSalary.Key, false) == 0)
                    {
                        //Sub-title
                        lblSubtitle.Text = LocalSettings.VPMRSForms.GetString("AddNewWizard.SalaryCost").Replace("%ENTITY%", _wizTypeEntity.ToLower());
                        switch (wizType)
                        {
                            case UIHelperClasses.modEnums.eDetailsFormType.EMPLOYEE:
                                lblTitle.Text = lblTitle.Text + sep + LocalSettings.VPMRSForms.GetString("frmWizard.EmployeeSalary.Text");
                                break;
                        }
                    }
                    else if (string.Compare(key, pagStationed.Key, false) == 0)
                    {
                        //Sub-title
                        lblSubtitle.Text = LocalSettings.VPMRSForms.GetString("AddNewWizard.Stationed").Replace("%ENTITY%", _wizTypeEntity.ToLower());
                        switch (wizType)
                        {
                            case UIHelperClasses.modEnums.eDetailsFormType.EMPLOYEE:
                                lblTitle.Text = lblTitle.Text + sep + LocalSettings.VPMRSForms.GetString("frmWizard.EmployeeStationed.Text");
                                break;
                        }
                    }
                    else if (string.Compare(key, pagSecurityGroups.Key, false) == 0)
                    {
                        //Sub-title
                        if (LocalSettings.IsAOMode)
                        {
                            lblSubtitle.Text = LocalSettings.VPMRSForms.GetString("AddNewWizard.SecurityGroupsAO").Replace("%ENTITY%", _wizTypeEntity.ToLower());
                        }
                        else
                        {
                            lblSubtitle.Text = LocalSettings.VPMRSForms.GetString("AddNewWizard.SecurityGroups").Replace("%ENTITY%", _wizTypeEntity.ToLower());
                        }
                        switch (wizType)
                        {
                            case UIHelperClasses.modEnums.eDetailsFormType.EMPLOYEE:
                                lblTitle.Text = lblTitle.Text + sep + LocalSettings.VPMRSForms.GetString("frmWizard.EmployeeSecurityGroups.Text");
                                break;
                        }
                    }
                }
            }
        }
		#endregion
		
		#region SetupTabs
		protected virtual void  SetupTabs()
		{
			
			pagAddress.Key = Conversions.ToString(2);
			pagAssociate.Key = Conversions.ToString(4);
			pagExtraFields.Key = Conversions.ToString(3);
			pagMain.Key = Conversions.ToString(0);
			pagNotes.Key = Conversions.ToString(1);
			pagSalary.Key = Conversions.ToString(8);
			pagStationed.Key = Conversions.ToString(6);
			pagSecurityGroups.Key = Conversions.ToString(15);
			pagEmpAddress.Key = Conversions.ToString(16);
		}
		#endregion
		
		#region DisplayPage
		protected virtual void  DisplayPage(UIHelperClasses.modEnums.WizardEnums.ePanels intSelectedTab)
		{
			if (utWizard.SelectedTab.Controls.Count > 0 && utWizard.SelectedTab.Controls[0] is MYOB.CSSInterface.ICSSCreationWizardStep)
			{
				//Apply any initialisation.
				try
				{
					((MYOB.CSSInterface.ICSSCreationWizardStep) utWizard.TabPages[(int) intSelectedTab].Controls[0]).RefreshAppletData();
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
					System.Reflection.TargetInvocationException targetEx = ex;
					MYOB.Central.Common.AppServices.MessageService.ShowError(targetEx);
					Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
				}
				catch (System.Exception ex)
				{
					Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
					System.Exception Ex = ex;
					MYOB.Central.Common.AppServices.MessageService.ShowError(Ex);
					Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
				}
				
				((System.Windows.Forms.Form) utWizard.TabPages[(int) intSelectedTab].Controls[0]).Show();
			}
			else
			{
				switch (intSelectedTab)
				{
					case UIHelperClasses.modEnums.WizardEnums.ePanels.EMP_ADDRESS:
						//------------------
						//Employee Address
						//------------------
						if ((frmEmpAddress == null))
						{
							frmEmpAddress = new frmAddEmpAddress();
						}
						{
							var withBlock = frmEmpAddress;
							withBlock.TopLevel = false;
							withBlock.Parent = utWizard.TabPages[utWizard.SelectedTab.Key];
							withBlock.Dock = System.Windows.Forms.DockStyle.Fill;
							withBlock.Width = utWizard.SelectedTab.Width;
							withBlock.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
							withBlock.Show();
						}
						break;
					case UIHelperClasses.modEnums.WizardEnums.ePanels.ADDRESS:
						//------------------
						//Addresses
						//------------------
						if ((frmAddress == null))
						{
							frmAddress = new frmAddAddress(wizType);
						}
						{
							var withBlock1 = frmAddress;
							withBlock1.TopLevel = false;
							withBlock1.Parent = utWizard.TabPages[utWizard.SelectedTab.Key];
                            withBlock1.Dock = System.Windows.Forms.DockStyle.Fill;
                            withBlock1.Width = utWizard.SelectedTab.Width;
                            withBlock1.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                            withBlock1.Show();
						}
						break;
					case UIHelperClasses.modEnums.WizardEnums.ePanels.ASSOCIATE:
						//------------------
						//Associates
						//------------------
						if ((frmAssociate == null))
						{
							frmAssociate = new frmAddAssociate(this.wizType);
						}
						{
							var withBlock2 = frmAssociate;
							withBlock2.TopLevel = false;
							withBlock2.Parent = utWizard.TabPages[utWizard.SelectedTab.Key];
                            withBlock2.Dock = System.Windows.Forms.DockStyle.Fill;
                            withBlock2.Width = utWizard.SelectedTab.Width;
                            withBlock2.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                            withBlock2.Show();
						}
						break;
					case UIHelperClasses.modEnums.WizardEnums.ePanels.EXTRAFIELDS:
						//------------------
						//Extra Fields
						//------------------
						{
							var withBlock3 = frmExtraFields;
							withBlock3.TopLevel = false;
							withBlock3.Parent = utWizard.TabPages[utWizard.SelectedTab.Key];
                            withBlock3.Dock = System.Windows.Forms.DockStyle.Fill;
                            withBlock3.Width = utWizard.SelectedTab.Width;
                            withBlock3.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                            withBlock3.Show();
						}
						break;
					case UIHelperClasses.modEnums.WizardEnums.ePanels.NOTES:
						//------------------
						//Notes
						//------------------
						if ((frmNotes == null))
						{
							frmNotes = new frmAddNotes(this.wizType);
						}
						{
							var withBlock4 = frmNotes;
							withBlock4.TopLevel = false;
							withBlock4.Parent = utWizard.TabPages[utWizard.SelectedTab.Key];
                            withBlock4.Dock = System.Windows.Forms.DockStyle.Fill;
                            withBlock4.Width = utWizard.SelectedTab.Width;
                            withBlock4.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                            withBlock4.Show();
						}
						break;
					case UIHelperClasses.modEnums.WizardEnums.ePanels.MVC_3:
						//------------------
						//Salary Cost
						//------------------
						if (mPropertyBag.Contains("Stationed.HoursPerWeek"))
						{
							if ((frmSalary == null))
							{
								frmSalary = new frmSalaryCost(((object)mPropertyBag["Stationed.HoursPerWeek"]).ToString());
							}
							else
							{
								frmSalary.RefreshHours(((object)mPropertyBag["Stationed.HoursPerWeek"]).ToString());
							}
						}
						else if ((frmSalary == null))
						{
							frmSalary = new frmSalaryCost("0.00");
						}
						{
							var withBlock5 = frmSalary;
							withBlock5.TopLevel = false;
							withBlock5.Parent = utWizard.TabPages[utWizard.SelectedTab.Key];
                            withBlock5.Dock = System.Windows.Forms.DockStyle.Fill;
                            withBlock5.Width = utWizard.SelectedTab.Width;
                            withBlock5.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                            withBlock5.Show();
						}
						break;
					case UIHelperClasses.modEnums.WizardEnums.ePanels.SECURITY_GROUP:
						//------------------
						//Security Groups
						//------------------
						if ((frmSecurityGroups == null))
						{
							frmSecurityGroups = new frmSecurityGroups();
						}
						{
							var withBlock6 = frmSecurityGroups;
							withBlock6.TopLevel = false;
							withBlock6.Parent = utWizard.TabPages[utWizard.SelectedTab.Key];
                            withBlock6.Dock = System.Windows.Forms.DockStyle.Fill;
                            withBlock6.Width = utWizard.SelectedTab.Width;
                            withBlock6.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                            withBlock6.Show();
						}
						break;
				}
			}
		}
		#endregion
		
		#region ValidateTab
		protected virtual bool ValidateTab()
		{
			if ((utWizard.SelectedTab != null))
			{
				string key = utWizard.SelectedTab.Key;

                if (string.Compare(key, Conversions.ToString(UIHelperClasses.modEnums.WizardEnums.ePanels.MAIN_DETAILS), false) == 0)
				{
					return frmMainDetails.IsValid();
                }
                else if (string.Compare(key, Conversions.ToString(UIHelperClasses.modEnums.WizardEnums.ePanels.EXTRAFIELDS), false) == 0)
				{
					return frmExtraFields.IsValid();
                }
                else if (string.Compare(key, Conversions.ToString(UIHelperClasses.modEnums.WizardEnums.ePanels.SECURITY_GROUP), false) == 0)
				{
					return frmSecurityGroups.IsValid();
				}
				return true;
			}
			return false;
		}
		#endregion
		
		#region UpdatePropertyBag
		protected virtual void  UpdatePropertyBag()
		{
			if ((utWizard.SelectedTab != null))
			{
				string key = utWizard.SelectedTab.Key;

                if (string.Compare(key, Conversions.ToString(UIHelperClasses.modEnums.WizardEnums.ePanels.ASSOCIATE), false) == 0)
				{
					mPropertyBag.Write("Associate.Associated", frmAssociate.Associated);
                }
                else if (string.Compare(key, Conversions.ToString(UIHelperClasses.modEnums.WizardEnums.ePanels.MAIN_DETAILS), false) == 0)
				{
					mPropertyBag.Write("Main.Category", RuntimeHelpers.GetObjectValue(frmMainDetails.cboCategory.SelectedValue));
					mPropertyBag.Write("Main.Company", RuntimeHelpers.GetObjectValue(frmMainDetails.cboCompany.SelectedValue));
					mPropertyBag.Write("Main.ContactType", RuntimeHelpers.GetObjectValue(frmMainDetails.cboContactType.SelectedValue));
				}
			}
		}
		#endregion
		
		#region DefineButtons
		protected virtual void DefineButtons()
		{
			try
			{
				if (utWizard.SelectedTab.Controls[0] is MYOB.CSSInterface.ICSSCreationWizardStep)
				{
					//Back? Next? Cancel? Finish?
					if ((((MYOB.CSSInterface.ICSSCreationWizardStep) utWizard.SelectedTab.Controls[0]).EnabledButtons() & MYOB.CSSInterface.WizardButtons.Back) != 0)
					{
						cmdBack.Enabled = true;
					}
					else
					{
						cmdBack.Enabled = false;
					}
					if ((((MYOB.CSSInterface.ICSSCreationWizardStep) utWizard.SelectedTab.Controls[0]).EnabledButtons() & MYOB.CSSInterface.WizardButtons.Next) != 0)
					{
						cmdNext.Enabled = true;
					}
					else
					{
						cmdNext.Enabled = false;
					}
					if ((((MYOB.CSSInterface.ICSSCreationWizardStep) utWizard.SelectedTab.Controls[0]).EnabledButtons() & MYOB.CSSInterface.WizardButtons.Finish) != 0)
					{
						cmdFinish.Enabled = true;
					}
					else
					{
						cmdFinish.Enabled = false;
					}
					if ((((MYOB.CSSInterface.ICSSCreationWizardStep) utWizard.SelectedTab.Controls[0]).EnabledButtons() & MYOB.CSSInterface.WizardButtons.Cancel) != 0)
					{
						cmdCancel.Enabled = true;
					}
					else
					{
						cmdCancel.Enabled = false;
					}
					
					//Special cases
					if ((utWizard.SelectedIndex - 1) < 0)
					{
						//If first Tab Go lets disable the back button
						cmdBack.Enabled = false;
					}
				}
				else
				{
					//All tabs are vaild
					cmdFinish.Enabled = true;
					cmdNext.Enabled = true;
					cmdCancel.Enabled = true;
					cmdBack.Enabled = true;
					if ((utWizard.SelectedIndex - 1) < 0)
					{
						//If first Tab Go lets disable the back button
						cmdBack.Enabled = false;
					}
				}
				
				switch (wizType)
				{
					//In these cases the items must be valid
					case UIHelperClasses.modEnums.eDetailsFormType.CLIENT:
					case UIHelperClasses.modEnums.eDetailsFormType.CONTACT:
					case UIHelperClasses.modEnums.eDetailsFormType.EMPLOYEE:
                        if ((this.frmMainDetails.IsValid() && frmExtraFields.IsValid()) || this.frmMainDetails.IsValid())
                        {
							cmdFinish.Enabled = true;
							cmdNext.Enabled = true;
							//Now check the extra fields
							if (string.Compare(utWizard.SelectedTab.Key, Conversions.ToString(UIHelperClasses.modEnums.WizardEnums.ePanels.EXTRAFIELDS), false) == 0 && !frmExtraFields.IsValid())
							{
								cmdFinish.Enabled = false;
								cmdNext.Enabled = false;
							}
						}
                        else
                        {
                            cmdFinish.Enabled = false;
                            cmdNext.Enabled = false;
                        }
						
						this.frmMainDetails.ErrorProvider.Dispose();
						break;
				}
				//Now lets determine if we are at the last step in the wizard and disable the NEXT button if so
				if ((utWizard.SelectedIndex + 1) == utWizard.TabPages.Count)
				{
					cmdNext.Enabled = false;
				}
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				MYOB.Central.Common.AppServices.MessageService.ShowError(ex);
			}
			catch (System.Exception ex)
			{
				MYOB.Central.Common.AppServices.MessageService.ShowError(ex);
			}
		}
		#endregion
		
		#region GetExtraFieldType
		private int GetExtraFieldType()
		{
			int defaultType =0;
			switch (wizType)
			{
				case UIHelperClasses.modEnums.eDetailsFormType.CONTACT:
					return (int)UIHelperClasses.modEnums.eDetailsFormType.CONTACT;
				case UIHelperClasses.modEnums.eDetailsFormType.EMPLOYEE:
					return 3;
				case UIHelperClasses.modEnums.eDetailsFormType.CLIENT:
					return 4;
				case UIHelperClasses.modEnums.eDetailsFormType.SUPPLIER:
					return (int)UIHelperClasses.modEnums.eDetailsFormType.SUPPLIER;
			}
			return defaultType;
		}
		#endregion
		#endregion
		
		#region  Create/Cancel Methods
		
		#region CreateEntity
		private bool CreateEntity()
		{
			bool functionReturnValue;
			try
			{
                 // Create the xml and insert in the database
                  System.Data.DataSet ds;
                  switch(wizType)
                  {
                    case UIHelperClasses.modEnums.eDetailsFormType.CLIENT:

                      ds = WebServices.Core.WzdCreateClient(LocalSettings.ConnectionStringKey, ConstructContactXml());
                      _clientId = Conversions.ToInteger(ds.Tables[0].Rows[0]["MyClientID"]);
                      _contactId = Conversions.ToInteger(ds.Tables[0].Rows[0]["MyContactID"]);
                      
					  mPropertyBag.ClientId = _clientId;
					  mPropertyBag.ContactId = _contactId;

                        break;
                    case UIHelperClasses.modEnums.eDetailsFormType.CONTACT:
                       ds = WebServices.Core.WzdCreateContact(LocalSettings.ConnectionStringKey, ConstructContactXml());
                       _contactId = Conversions.ToInteger(ds.Tables[0].Rows[0]["MyContactID"]);
                       
					   mPropertyBag.ContactId = _contactId;

                        break;
                    case UIHelperClasses.modEnums.eDetailsFormType.EMPLOYEE:
                        ds = WebServices.Core.WzdCreateEmployee(LocalSettings.ConnectionStringKey, ConstructEmployeeXml());
                        _employeeId = Conversions.ToInteger(ds.Tables[0].Rows[0]["MyEmployeeID"]);
						mPropertyBag.EmployeeID = _employeeId;
						break;
                    case UIHelperClasses.modEnums.eDetailsFormType.SUPPLIER:
                        ds = WebServices.Core.WzdCreateSupplier(LocalSettings.ConnectionStringKey, ConstructContactXml());
                        _clientId = Conversions.ToInteger(ds.Tables[0].Rows[0]["MyClientID"]);
                        _contactId = Conversions.ToInteger(ds.Tables[0].Rows[0]["MyContactID"]);

                        mPropertyBag.ClientId = _clientId;
                        mPropertyBag.ContactId = _contactId;

                        break;
                  }

                    if ((wizType == UIHelperClasses.modEnums.eDetailsFormType.CONTACT) || (wizType == UIHelperClasses.modEnums.eDetailsFormType.CLIENT) || (wizType == UIHelperClasses.modEnums.eDetailsFormType.SUPPLIER))
                    {
                      CacheManager.Default.Flush();
                    }

                    functionReturnValue = true;
            }
            catch (System.Exception ex)
            {
                Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                string errTitle;
                string errMsg;
                System.Exception Ex = ex;
                errMsg = LocalSettings.VPMRSErrors.GetString("frmWizard.CreateEntity.Error");
                errTitle = LocalSettings.VPMRSErrors.GetString("frmWizard.CreateEntity.Caption");
                MessageService.ShowError((IWin32Window) this, this, (Exception) Ex, errMsg, errTitle);
                functionReturnValue = false;
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            }
			return functionReturnValue;
		}
		#endregion
		
		#region CancelEntity
		private void CancelEntity()
		{
			int i;
			
			try
			{
				int loopTo = (utWizard.TabPages.Count - 1);
				for (i = 0; i <= loopTo; i++)
				{
					if (utWizard.TabPages[i].Controls.Count > 0 && utWizard.TabPages[i].Controls[0] is MYOB.CSSInterface.ICSSCreationWizardStep)
					{
						try
						{
							((MYOB.CSSInterface.ICSSCreationWizardStep) utWizard.TabPages[i].Controls[0]).Cancelled();
						}
						catch (System.Reflection.TargetInvocationException ex)
						{
							Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
							System.Reflection.TargetInvocationException targetEx = ex;
							MYOB.Central.Common.AppServices.MessageService.ShowError(targetEx);
							Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
						}
						catch (System.Exception ex)
						{
							Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
							System.Exception Ex = ex;
							MYOB.Central.Common.AppServices.MessageService.ShowError(Ex);
							Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
				System.Exception Ex = ex;
				string errMsg;
				string errTitle;
				errMsg = LocalSettings.VPMRSErrors.GetString("frmWizard.CancelEntity.Error");
				errTitle = LocalSettings.VPMRSErrors.GetString("frmWizard.CancelEntity.Caption");
				MessageService.ShowError((IWin32Window) this, this, (Exception) Ex, errMsg, errTitle);
				Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
			}
		}
		#endregion
		
		#region ConstructXml
		private string ConstructCancelXml()
		{
			string functionReturnValue;
			System.IO.StringWriter str = new System.IO.StringWriter();
			System.Xml.XmlTextWriter xml = new System.Xml.XmlTextWriter(str);
			
			try
			{
				xml.WriteStartElement("CancelEntity");
				
				//Construct XML
				if ((frmNotes != null))
				{
                    frmNotes.GetNotesXml(xml);
				}
				
				xml.WriteEndElement();
				xml.Flush();
				functionReturnValue = str.ToString();
			}
			catch (System.Exception ex)
			{
				Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
				System.Exception Ex = ex;
				MessageService.ShowError(Ex);
				functionReturnValue = null;
				Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
			}
			
			return functionReturnValue;
		}
		
		private string ConstructContactXml()
		{
			//Constructs the XML to pass to the Create function

			string functionReturnValue;
			System.IO.StringWriter str = new System.IO.StringWriter();
			System.Xml.XmlTextWriter xml = new System.Xml.XmlTextWriter(str);
			
			try
			{
				//Our start Tag
				xml.WriteStartElement("NewEntity");
				
				//Construct XML
				frmMainDetails.GetMainDetailsXml(xml);

                frmMainDetails.GetFurtherMainDetailsXml(xml);

				//Check if this is an extra recordset
                if (wizType == UIHelperClasses.modEnums.eDetailsFormType.CLIENT)
				{
                    frmExtraFields.GetExtraFieldXML(xml, true);
				}
				else
				{
                    frmExtraFields.GetExtraFieldXML(xml, false);
				}


                frmExtraFields.GetMultipleExtraFieldXML(xml);

				if ((frmNotes != null))
				{
					frmNotes.GetNotesXml(xml);
				}
				if ((frmAddress != null))
				{
					frmAddress.GetAddressXml(xml);
				}

				if ((frmAssociate != null))
				{
					frmAssociate.GetAssociateXml(xml);
				}
				
				//Finish Tags
				xml.WriteEndElement();
				xml.Flush();
				functionReturnValue = str.ToString();
			}
			catch (System.Exception ex)
			{
				Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
				System.Exception Ex = ex;
				MessageService.ShowError(Ex);
				functionReturnValue = null;
				Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
			}
			
			return functionReturnValue;
		}
		
		private string ConstructEmployeeXml()
		{
			//Constructs the XML to pass to the Create function
			string functionReturnValue;
			System.IO.StringWriter str = new System.IO.StringWriter();
			System.Xml.XmlTextWriter xml = new System.Xml.XmlTextWriter(str);
			
			try
			{
				//Our start Tag
				xml.WriteStartElement("NewEntity");
				
				//Construct XML
				frmMainDetails.GetMainDetailsXml(xml);

                frmMainDetails.GetFurtherMainDetailsXml(xml);

				frmExtraFields.GetExtraFieldXML(xml, false);

                frmExtraFields.GetMultipleExtraFieldXML(xml);

				if ((frmEmpAddress != null))
				{
					frmEmpAddress.GetAddressXml(xml);
				}

				if ((frmSalary != null))
				{
					frmSalary.GetSalaryCostXml(xml);
				}

				if (frmSecurityGroups == null) utWizard.SelectedTab = utWizard.TabPages[pagSecurityGroups.Key]; // an employee needs its groups even when the page was not visited
				if ((frmSecurityGroups != null))
				{
					frmSecurityGroups.GetSecurityGroupsXML(xml);
				}
				
				//Finish Tags
				xml.WriteEndElement();
				xml.Flush();
				functionReturnValue = str.ToString();
			}
			catch (System.Exception ex)
			{
				Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
				System.Exception Ex = ex;
				MessageService.ShowError(Ex);
				functionReturnValue = null;
				Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
			}
			return functionReturnValue;
		}
		
		private string ConstructAoXml()
		{
			//Constructs the XML for the single page (AO mode) entry
			System.IO.StringWriter str = new System.IO.StringWriter();
			System.Xml.XmlTextWriter xml = new System.Xml.XmlTextWriter(str);
			
			xml.WriteStartElement("NewEntity");
			
			frmMainDetails.GetMainDetailsXml(xml);
			frmMainDetails.GetFurtherMainDetailsXml(xml);
			frmMainDetails.GetExtraFieldXML(xml);
			
			xml.WriteEndElement();
			xml.Flush();
			return str.ToString();
		}
		#endregion
		#endregion
		
		#region  Form Validation
		
		private bool CoreFormsValid()
		{
			
			//Main
			//frmextra (Contact/Employee/Client/Supplier at default settins)
			// There now could be Optional AT Screens
			bool functionReturnValue = true;
			
			functionReturnValue = frmExtraFields.IsValid(); // Check extra fields
			if (!functionReturnValue)
			{
				MessageBox.Show(LocalSettings.VPMRSErrors.GetString("frmWizard.MandatoryFields.Message"), LocalSettings.VPMRSErrors.GetString("frmWizard.MandatoryFields.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                utWizard.SelectedTab = utWizard.TabPages[pagExtraFields.Key];
            }
			return functionReturnValue;
		}
		#endregion

        #region IVpmAlternativeHelpName Members

        public virtual string HelpName()
        {
            string s = "";

            switch (wizType)
            {
                case UIHelperClasses.modEnums.eDetailsFormType.CLIENT:
                    s = ".Client";
                    break;
                case UIHelperClasses.modEnums.eDetailsFormType.SUPPLIER:
                    s = ".Supplier";
                    break;
                case UIHelperClasses.modEnums.eDetailsFormType.CONTACT:
                    s = ".Contact";
                    break;
                case UIHelperClasses.modEnums.eDetailsFormType.EMPLOYEE:
                    s = ".Employee";
                    break;
            }

            s = GetType().FullName + s;

            return s;
        }
        #endregion
		
		#region  Events
		#region Command Button Events
		
		protected virtual void  cmdCancel_Click(System.Object sender, System.EventArgs e)
		{
			
			
			System.Windows.Forms.DialogResult DialogResult;
			
			DialogResult = MessageBox.Show(LocalSettings.VPMRSForms.GetString("frmWizard.CancelButton.ConfirmCancel.Message").Replace("%ENTITY%", _wizTypeEntity), LocalSettings.VPMRSForms.GetString("frmWizard.CancelButton.ConfirmCancel.Caption").Replace("%ENTITY%", _wizTypeEntity), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
			
			if (DialogResult == System.Windows.Forms.DialogResult.OK)
			{
				CancelEntity();
				this.Close();
			}
		}
		
		protected virtual void  cmdFinish_Click(System.Object sender, System.EventArgs e)
		{
			MYOB.CSSInterface.FrameworkEventArgs args;
			
			if ((LocalSettings.IsAOMode && (wizType == UIHelperClasses.modEnums.eDetailsFormType.CLIENT || wizType == UIHelperClasses.modEnums.eDetailsFormType.CONTACT)) || ((!(LocalSettings.IsAOMode)) && isOpenedFromAssociated))	//If AO Mode and Client or Contact or when Add Contact is opened from Associated grid in appointment in Advanced Outlook
			{
				SaveAoModeEntry();
				
				args = new MYOB.CSSInterface.FrameworkEventArgs();
				
				if ((mPropertyBag != null))
				{
					if (mPropertyBag.Contains("ContactId"))
					{
						args.PropertyBag.ContactId = mPropertyBag.ContactId;
					}
				}
			}
			else
			{
				//Check the Valid states of the current tab
				bool blnValidateTab = default(bool);
				if (utWizard.SelectedTab.Controls.Count > 0 && utWizard.SelectedTab.Controls[0] is MYOB.CSSInterface.ICSSCreationWizardStep)
				{
					//Apply any initialisation.
					try
					{
						blnValidateTab = ((MYOB.CSSInterface.ICSSCreationWizardStep) utWizard.SelectedTab.Controls[0]).ValidateStep();
					}
					catch (System.Reflection.TargetInvocationException ex)
					{
						Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
						System.Reflection.TargetInvocationException targetEx = ex;
						MYOB.Central.Common.AppServices.MessageService.ShowError(targetEx);
						Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
					}
					catch (System.Exception ex)
					{
						Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
						System.Exception Ex = ex;
						MYOB.Central.Common.AppServices.MessageService.ShowError(Ex);
						Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
					}
				}
				else
				{
					blnValidateTab = ValidateTab();
				}
				

				//First lets validate the main/extra forms and focus to the control
				if (blnValidateTab && CoreFormsValid())
				{
					//First lets Create the entity if required
					//This now includes Add From The Icon Bar
					try
					{
						if ((_clientId == 0) && (_contactId == 0) && (_employeeId == 0)) //If not created yet
						{
							//If not created yet
							if (!CreateEntity())
							{
								return;
							}
						}

						int i;

						//Now iterate the tabs asking the objects to create/save their entities
						int loopTo = (utWizard.TabPages.Count - 1);
						for (i = 0; i <= loopTo; i++)
						{
							if (utWizard.TabPages[i].Controls.Count > 0 && utWizard.TabPages[i].Controls[0] is MYOB.CSSInterface.ICSSCreationWizardStep)
							{
                                try
                                {
                                    ((MYOB.CSSInterface.ICSSCreationWizardStep) utWizard.TabPages[i].Controls[0]).Save();
                                }
                                catch (System.Reflection.TargetInvocationException ex)
                                {
                                    Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                                    System.Reflection.TargetInvocationException targetEx = ex;
                                    MYOB.Central.Common.AppServices.MessageService.ShowError(targetEx);
                                    Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
                                }
                                catch (System.Exception ex)
                                {
                                    Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                                    System.Exception Ex = ex;
                                    MYOB.Central.Common.AppServices.MessageService.ShowError(Ex);
                                    Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
                                }
							}
						}
						
						switch (wizType)
						{
							case UIHelperClasses.modEnums.eDetailsFormType.CLIENT:

							    // Log telemetry information
							    TelemetryService.Track(TrackableFeatures.AFCreateClient());

                                //register Client
                                CssContext.Instance.Host.OpenClient(_clientId);
							    break;
							case UIHelperClasses.modEnums.eDetailsFormType.CONTACT:
								//register contact
								CssContext.Instance.Host.OpenContact(_contactId);
								break;
							case UIHelperClasses.modEnums.eDetailsFormType.EMPLOYEE:
					            if (LocalSettings.Host.LoginWithMyMyob)
					            {
                                    OpenMyMyobForm(_employeeId);
					            }

								UIHelperClasses.FormFactory.Employee.EmployeeDetails obj = new UIHelperClasses.FormFactory.Employee.EmployeeDetails(_employeeId);
								obj.Register(); //NOTE: This is setting the Register(RefreshSendToThreadedMode):=False
								break;
							case UIHelperClasses.modEnums.eDetailsFormType.SUPPLIER:
                                var obj2 = new SupplierDetails(_clientId, _contactId);
								if(obj2.CanOpen)
                                    obj2.Register();
								else
								Interaction.MsgBox(LocalSettings.VPMRSForms.GetString("InvalidTeamSecuritySupplier.Text"), MsgBoxStyle.Exclamation, LocalSettings.VPMRSForms.GetString("TeamSecurity.Title"));
								break;
						}
						
						
						//Flush the form - removes all the elements from memory
                      this.Close();
						MYOB.CSSInterface.CSSFormEventHandler.Instance.FrameWorkEvent("Renladex.VPM.Client.ClientFrameWork.frmFind", "WizardClosed", null);
						
						//AssignmentJob prompt: prompt to create new assignment or job after client has been created.
						if (wizType == UIHelperClasses.modEnums.eDetailsFormType.CLIENT & LocalSettings.IsJobManagerOn)
						{
							CreateAssignmentOrJobIfDesired();
						}
					}
					catch (System.Exception ex)
					{
						Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
						System.Exception Ex = ex;
						string msg;
						string errTitle;
						
						msg = LocalSettings.VPMRSErrors.GetString("frmWizard.LoadingEntityForm.Error");
						errTitle = LocalSettings.VPMRSErrors.GetString("frmWizard.LoadingEntityForm.Caption");
						MessageService.ShowError((IWin32Window) this, this, (Exception) Ex, msg, errTitle);
						Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
					}
				}
			}
		}

        private void OpenMyMyobForm(int employeeId)
        {
            var settingsService = new SettingsService();

            if (settingsService.HasTaskPermissions())
            {
                // Fetch initial details
                EmployeeDetail employeeDetail = EmployeeService.GetEmployeeDetailsById(LocalSettings.CurrentConnectionString, employeeId);

                using (var mymyobForm = new EmployeeMyMyobDetailsForm(_employeeId, employeeDetail.FirstName, employeeDetail.LastName))
                {
                    mymyobForm.ShowDialog();
                }
            }
        }

        private void cmdBack_Click(System.Object sender, System.EventArgs e)
		{
			blnBackButtonPress = true;
			this.utWizard.SelectedIndex = this.utWizard.SelectedTab.Index - 1;
			blnBackButtonPress = false;
		}
		
		protected virtual void cmdNext_Click(System.Object sender, System.EventArgs e)
		{
			blnNextButtonPress = true;
			mPropertyBag.Write("NextButtonPress", 1);
			utWizard.SelectedIndex = utWizard.SelectedTab.Index + 1;
			blnNextButtonPress = false;
			mPropertyBag.Write("NextButtonPress", 0);
		}
		#endregion
		#region Tab Events
		
		private void utWizard_SelectedTabChanged(System.Object sender, Janus.Windows.UI.Tab.TabEventArgs e)
		{
			if (!blnInsertingTab)
			{
				if (utWizard.SelectedTab.Key.Trim().Length == 0)
				{
					//if it is just client and contact
					DisplayPage((UIHelperClasses.modEnums.WizardEnums.ePanels) utWizard.SelectedIndex);
				}
				else
				{
					//if it system defined tabs
					DisplayPage((UIHelperClasses.modEnums.WizardEnums.ePanels) Conversions.ToInteger(utWizard.SelectedTab.Key));
				}
				SetText();
				DefineButtons();
			}
		}
		
		private void utWizard_ChangingSelectedTab(System.Object sender, Janus.Windows.UI.Tab.TabCancelEventArgs e)
		{
			bool validated = false;
			string key = null;
			
			try
			{
			if ((!blnInsertingTab))
			{

				if (utWizard.SelectedTab.Controls.Count > 0)
				{

					//The control supports the interface lets use our control display management.
					if (utWizard.SelectedTab.Controls[0] is MYOB.CSSInterface.ICSSCreationWizardStep)
					{

						if (!((MYOB.CSSInterface.ICSSCreationWizardStep) utWizard.SelectedTab.Controls[0]).ValidateStep())
						{
							e.Cancel = true;
						}
						else
						{
							if (e.Page.Controls.Count > 0 && e.Page.Controls[0] is MYOB.CSSInterface.ICSSCreationWizardStep)
							{
								if (! (((MYOB.CSSInterface.ICSSCreationWizardStep) e.Page.Controls[0]).CanProceed()))
								{
									e.Cancel = true;
								}
							}
						}
					}
					else
					{
						//Manage the current tab validation ourselves.
						if (!ValidateTab())
						{
							if ((utWizard.SelectedTab != null))
							{
								//Ensure core fields are populated before allow moving onto associates or extra fields
								validated = false;
								key = utWizard.SelectedTab.Key;
								if (string.Compare(key, Conversions.ToString(UIHelperClasses.modEnums.WizardEnums.ePanels.MAIN_DETAILS), false) == 0)
								{
									if (frmMainDetails.IsValid())
									{
										validated = true;
									}
                                }
                                else if (string.Compare(key, Conversions.ToString(UIHelperClasses.modEnums.WizardEnums.ePanels.EXTRAFIELDS), false) == 0)
								{
									if (frmMainDetails.IsValid() && frmExtraFields.IsValid())
									{
										validated = true;
									}
								}
								if (validated)
								{
									e.Cancel = false;
									
								}
								else
								{
									e.Cancel = true;
								}
							}
						}
						else
						{

							UpdatePropertyBag();

							//No further validation is required.
							//Can we be switched
							if (e.Page.Controls.Count > 0 && e.Page.Controls[0] is MYOB.CSSInterface.ICSSCreationWizardStep)
							{
								if (! (((MYOB.CSSInterface.ICSSCreationWizardStep) e.Page.Controls[0]).CanProceed()))
								{
									e.Cancel = true;
								}
							}
						}
					}
				}
			}
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
				System.Reflection.TargetInvocationException targetEx = ex;
				MYOB.Central.Common.AppServices.MessageService.ShowError(targetEx);
				Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
			}
			catch (System.Exception ex)
			{
				Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
				System.Exception Ex = ex;
				MYOB.Central.Common.AppServices.MessageService.ShowError(Ex);
				Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
			}
		}

        #endregion

        #region

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            bool bln = false;
            try
            {
                // TAB or SHIFT + TAB has been hit and we're in a Janus tab
                if ((keyData == System.Windows.Forms.Keys.Tab || keyData == (System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Shift)))
                {
                    if ((this.ActiveControl != null) && this.ActiveControl is System.Windows.Forms.ContainerControl)
                    {
                        if ((this.ActiveControl.Parent != null) && this.ActiveControl.Parent is Janus.Windows.UI.Tab.UITabPage || this.ActiveControl.Parent is Janus.Windows.UI.Tab.UITab)
                        {
                            bool forward;
                            int maxTabIndex;

                            if ((keyData & System.Windows.Forms.Keys.Shift) != 0)
                            {
                                forward = false;
                                maxTabIndex = 999; // reverse tab
                            }
                            else
                            {
                                forward = true;
                                maxTabIndex = 0; // forward tab
                            }

                            // we need to move through the Janus tab's controls
                            foreach (System.Windows.Forms.Control c in this.ActiveControl.Controls)
                            {
                                if (c.TabStop && c.Visible && c.Enabled)
                                {
                                    if (forward)
                                    {
                                        maxTabIndex = Math.Max(c.TabIndex, maxTabIndex);
                                    }
                                    else
                                    {
                                        maxTabIndex = Math.Min(c.TabIndex, maxTabIndex);
                                    }
                                }
                            }
							
							//The conditions are met so we can do a custom TAB
                            //test if we are at the last/first control - if so then move 
                            //focus onto next control on the original form's tabindex
                            if (((System.Windows.Forms.ContainerControl)this.ActiveControl).ActiveControl.TabIndex == maxTabIndex)
                            {
                                this.SelectNextControl(this.ActiveControl, forward, true, true, true);
                                return true;
                            }

                        }
                    }
                }

                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (System.Exception e)
            {
                Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(e);
                System.Exception ex = e;

                MYOB.Central.Common.AppServices.Logger.Instance.Debug("frmWizard.ProcessCmdKey() ", ex);
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            }
            return bln;
        }
        #endregion
		#endregion
		
		#region  Private/Protected Variables
		//Constants
		private const int NoCurrentId = -1;
		
		private frmMainDetails frmMainDetails;
		private frmAddAddress frmAddress;
		private Renladex.VPM.Client.UIHelperClasses.frmExtraFields frmExtraFields;
		private UIHelperClasses.frmAddNotes frmNotes;
		private UIHelperClasses.modEnums.eDetailsFormType wizType;
		private frmAddEmpAddress frmEmpAddress;
		private frmAddAssociate frmAssociate;
		private frmSalaryCost frmSalary;
		private frmSecurityGroups frmSecurityGroups;
		
		private int _clientId;
		private int _contactId;
		private int _employeeId;
		private string _wizTypeEntity;
		private bool blnBackButtonPress;
		private bool blnNextButtonPress;
		private bool _isContactCheckd;
		protected MYOB.CSSInterface.PropertyBag mPropertyBag;
		protected bool blnInsertingTab;
		private DocumentCreation _documentCreation; //Variable to hold DocumentCreation Object 
		
		protected internal bool isOpenedFromAssociated;
		
		private Janus.Windows.UI.Tab.UITabPage pagMain;
		private Janus.Windows.UI.Tab.UITabPage pagStationed;
		private Janus.Windows.UI.Tab.UITabPage pagAddress;
		private Janus.Windows.UI.Tab.UITabPage pagAssociate;
		private Janus.Windows.UI.Tab.UITabPage pagSalary;
		private Janus.Windows.UI.Tab.UITabPage pagExtraFields;
		private Janus.Windows.UI.Tab.UITabPage pagNotes;
		private Janus.Windows.UI.Tab.UITabPage pagSecurityGroups;
		private Janus.Windows.UI.Tab.UITabPage pagEmpAddress;
		
		protected internal virtual Janus.Windows.UI.Tab.UITab utWizard
		{
			get
			{
				return _utWizard;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				Janus.Windows.UI.Tab.TabEventHandler value1 = new Janus.Windows.UI.Tab.TabEventHandler(utWizard_SelectedTabChanged);
				Janus.Windows.UI.Tab.TabCancelEventHandler value2 = new Janus.Windows.UI.Tab.TabCancelEventHandler(utWizard_ChangingSelectedTab);
				if (_utWizard != null)
				{
					_utWizard.SelectedTabChanged -= value1;
					_utWizard.ChangingSelectedTab -= value2;
				}
				_utWizard = value;
				if (_utWizard != null)
				{
					_utWizard.SelectedTabChanged += value1;
					_utWizard.ChangingSelectedTab += value2;
				}
			}
		}
		#endregion
		#region  Helper Classes
		
		protected class SortTabs : System.Collections.IComparer
		{
			
			public int Compare(object x, object y)
			{
				if (((MYOB.CSSInterface.ICSSCreationWizardStep) x).Position < ((MYOB.CSSInterface.ICSSCreationWizardStep) y).Position)
				{
					return -1;
				}
				else
				{
					return 1;
				}
			}
		}
		#endregion
		
		#region  Trap for Return Key
		private void frmWizard_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                if (LocalSettings.IsAOMode || ((!(LocalSettings.IsAOMode)) && isOpenedFromAssociated))
                {
                    System.Windows.Forms.SendKeys.Send("{TAB}");
                }
                else if ((!LocalSettings.IsAOMode) && (! ((System.Windows.Forms.Control)this.utWizard.SelectedTab).Name.Equals("Notes")))
                {
                    System.Windows.Forms.SendKeys.Send("{TAB}");
                }
            }
		}
		
		private void SetReturnKey()
		{
			//To activate the event handler above for the return key
          this.KeyPreview = true;
		}
        #endregion
		
		#region  Add-on Controls
		#region Optimizing Window - Handling Client or Content Screens
		
		public void CloseForm(object sender, MYOB.CSSInterface.CSSCancelEventArgs e)
		{
		}

        public int CollectionID
		{
			get
			{
				int functionReturnValue = default(int);
				return functionReturnValue;
			}
            set
            {
            }

		}
		
		public MYOB.CSSInterface.SideBarGroups Register()
		{
            return null;
		}
        public MYOB.CSSInterface.PropertyBag Display()
        {
            this.ShowDialog(((Host)Renladex.VPM.Client.UIHelperClasses.LocalSettings.Host).MainForm);
            return this.mPropertyBag;
        }
		
		public void SetupButtonsAsOkCancel()
		{
            cmdCancel.Left = cmdFinish.Left;
            cmdFinish.Left = cmdCancel.Left - System.Convert.ToInt32(System.Math.Round(cmdFinish.Width * 1.2));
            cmdFinish.Text = LocalSettings.VPMRSForms.GetString("btnOK.Text");
			cmdNext.Visible = false;
			cmdBack.Visible = false;
		}
		#endregion
		
		private string EntityTag
		{
			get
			{
				return StringHelper.GenerateKeyTag((int) wizType, NoCurrentId);
				
			}
		}
		#endregion

        #region Private routines

        //Methods to Format and Define Form and its Controls

        #region DefineSinglePageWizard

        //When the user is in AO Mode and a Client or Contact is to be created.No Wizard
		//Render the Single Page.
        private void DefineSinglePageWizard()
        {
            if (!LocalSettings.IsAOMode && isOpenedFromAssociated)
            {
                this.Text = LocalSettings.VPMRSForms.GetString("frmWizard.Text.Contact.Caption");
                lblTitle.Text = LocalSettings.VPMRSForms.GetString("frmWizard.CreateContact.Text");

            }
            else
            {
                this.Text = LocalSettings.VPMRSForms.GetString("frmWizard.Text.Client.Caption.AOMode");
                lblTitle.Text = LocalSettings.VPMRSForms.GetString("AddNewWizard.lblTitle.Text.AOMode");
            }

            if (wizType == UIHelperClasses.modEnums.eDetailsFormType.CONTACT)
            {
                _wizTypeEntity = LocalSettings.VPMRSForms.GetString("Global.Contact");
            }
            else
            {
                _wizTypeEntity = LocalSettings.VPMRSForms.GetString("Global.Client");
            }
            lblSubtitle.Text = LocalSettings.VPMRSForms.GetString("AddNewWizard.NewEntity.AOMode").Replace("%ENTITY%", _wizTypeEntity);
            this.Height = 574;
            cmdCancel.Location= cmdNext.Location;
            cmdFinish.Enabled = false;
            cmdBack.Visible = false;
            cmdNext.Visible = false;
            cmdBack.Enabled = false;
            cmdNext.Enabled = false;
            cmdBack.TabStop = false;
            cmdNext.TabStop = false;



            //Step 2 - Main is the only screen. since wizards have no single tab mode it must first run the wizard and remove it's requirements
            if (this.frmMainDetails == null)
                this.frmMainDetails = new frmMainDetails(wizType, this,EntityTag);
            {
                var withBlock = this.frmMainDetails;
                withBlock.TopLevel = false;
                withBlock.Parent = utWizard;
                withBlock.Dock = System.Windows.Forms.DockStyle.Fill;
                withBlock.Width = pagMain.Width;
                withBlock.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                withBlock.Show();
            }
        }
        #endregion

        #region SaveAoModeEntry
        // Method to Save entry when ExternalClient/Contact Entry Button Caption is Finish and AO Mode

        private void SaveAoModeEntry()
        {
            //Set up variable for entry mode of client creation screen.
            //In AO Mode, whichever button cmdFinish is will have this set.
            //Default the entry mode to zero, in VPM mode there will be no radio buttons to set this value.
            short entryModeOption = 0;

            //If the user is adding a client or contact, let's get the entry mode option.
            if (this.frmMainDetails.chkContact.Checked)
            {
                entryModeOption = 1;
            }

            // Check if Main Details Tab is valid. If valid go ahead and create Entity(Client/Contact)
            if (this.frmMainDetails.IsValid())
            {
                if ((_clientId == 0) && (_contactId == 0) && (_employeeId == 0)) //If not created yet
                {
                    if (!CreateAoModeEntity(entryModeOption))
                    {
                        return;
                    }
                }
                //If form is opened from AO appointment in associated grid, no established add-on link exists.
                if (isOpenedFromAssociated == false)
                {
                    switch (this.wizType)
                    {
                        case UIHelperClasses.modEnums.eDetailsFormType.CLIENT:
                        case UIHelperClasses.modEnums.eDetailsFormType.CONTACT:
                            if (entryModeOption == 0)
                            {
                                //Register client
                                CssContext.Instance.Host.OpenClient(_clientId);
                            }
                            else
                            {
                                //register contact
                                CssContext.Instance.Host.OpenContact(_contactId);
                            }
                            break;
                    }
                    //Flush the form - removes all the elements from memory
                    this.Close();
                    MYOB.CSSInterface.CSSFormEventHandler.Instance.FrameWorkEvent("Renladex.VPM.Client.ClientFrameWork.frmFind", "WizardClosed", null);

                    //AssignmentJob prompt: prompt to create new assignment or job after client has been created.
                    if (entryModeOption == 0 & LocalSettings.IsJobManagerOn)
                    {
                        CreateAssignmentOrJobIfDesired();
                    }
                }
                else
                {
                    // Will be in this branch when opening from appointment. Close the form with no prompts.
                    // Leave off the select account update on the appointment, we do not want that.
                    this.Close();
                }
            }
        }

        //Create Assignment or Job if desired:  If both of these features are enabled in VPM preferences, will give the user a prompt
        //asking if they would first like to add an assignment or job and allowing them to do so using a (Assignment)JobWizard().
        private void CreateAssignmentOrJobIfDesired()
        {
            this.Hide();

            //Skip the whole section unless the user may add an assignment (or a job in AO mode)
            if (!((!LocalSettings.IsAOMode) && Security.SecForm("#Client #Add Assignment From Template")) && !(LocalSettings.IsAOMode && Security.SecForm("#Client #Add Job")))
            {
                return;
            }

            DialogResult myResult;

            if (LocalSettings.IsAOMode)
            {
                myResult = MessageBox.Show(LocalSettings.VPMRSForms.GetString("frmWizard.ClientAddJobType.Message"), LocalSettings.VPMRSForms.GetString("frmWizard.ClientAddJobType.Caption"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
            else
            {
                myResult = MessageBox.Show(LocalSettings.VPMRSForms.GetString("frmWizard.ClientAddAssignment.Message"), LocalSettings.VPMRSForms.GetString("frmWizard.ClientAddAssignment.Caption"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }

            if (myResult == System.Windows.Forms.DialogResult.Yes)
            {
                var modalForm = new JobWizard(_clientId);
                CssContext.Instance.Host.RegisterModalForm(modalForm);
            }
        }

        //Create Ao mode entity
        //Tells the stored procedure for client creation which method was selected by user.
        //This is done through the radio buttons on the client creation screens.

        private bool CreateAoModeEntity(short entryMode)
        {
          try
          {
              int newContactId = MYOB.AF.BusinessLogic.Client.ClientBlo.CreateClientInAoMode(ConstructAoXml(), entryMode);

              _contactId = newContactId;
              mPropertyBag.ContactId = _contactId;
              if (entryMode == 0)
              {
                _clientId = WebServices.Client.GetClientId(LocalSettings.ConnectionStringKey, _contactId);

                // Log telemetry information
                TelemetryService.Track(TrackableFeatures.AFCreateClient());

                mPropertyBag.ClientId = _clientId;
              }
              CacheManager.Default.Flush();
              return true;
          }
          catch (SqlException ex)
          {
              Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
              //Specific methods - Client- Client/Contact  Supplier- Supplier Employee- Employee
              string errTitle = LocalSettings.VPMRSErrors.GetString("frmWizard.CreateEntity.Caption");
              MessageService.ShowError((IWin32Window)this, this, (Exception)ex, null, errTitle);
              Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
              return false;
          }

        }
        #endregion
		
		public void EnableFinishandNextCommand(bool isEnableFinishandNextCommand)
		{
			this.cmdFinish.Enabled = isEnableFinishandNextCommand;
            this.cmdNext.Enabled = isEnableFinishandNextCommand;
		}

        #region Document Directory Methods
        //Method to Create the Client and Contact Document Directory

        private void CreateDocumentDirectory()
        {
            if ((LocalSettings.IsAOMode && (wizType == UIHelperClasses.modEnums.eDetailsFormType.CLIENT || wizType == UIHelperClasses.modEnums.eDetailsFormType.CONTACT)) || ((!(LocalSettings.IsAOMode)) && (wizType == UIHelperClasses.modEnums.eDetailsFormType.CLIENT || wizType == UIHelperClasses.modEnums.eDetailsFormType.CONTACT || wizType == UIHelperClasses.modEnums.eDetailsFormType.SUPPLIER || wizType == UIHelperClasses.modEnums.eDetailsFormType.UNIVERSALWIZARD)))
            {
                string documentPath = GetDocumentDirectoryPath();

                System.IO.Directory.CreateDirectory(documentPath);

                //Update the Resource Manager with the new document directory path
                UpdateDocumentDirectory(_contactId, documentPath);
            }

        }

        private string GetDocumentDirectoryPath()
        {
            string documentPath = string.Empty;
            UIHelperClasses.DocumentType type;
            short entryMode = 0;

            // ''Check that a method was selected in AO mode
            if (LocalSettings.IsAOMode && wizType == UIHelperClasses.modEnums.eDetailsFormType.CLIENT)
            {
                //1 corresponds to the contact button being selected.
                if (frmMainDetails.chkContact.Checked == true)
                {
                    entryMode = 1;
                } //End condition, modes must be 0-1
            }

            RefreshDocumentLocation(); //Refresh the fields used to create the path before calling the function (variables set by Document Path calls
            type = GetDocumentType(entryMode); //Get the document path type value based on the wizard window type.
            _documentCreation.IncludeFileName = false; //Do not include file name, only the directory
            documentPath = _documentCreation.GetDocumentPath(type, true); //Call from Document Creation module


            //Check if want a string that ends with the path separator, which is backslash character in DOS OS
            //Added to make string similar to the pre-existing code, but leave the option for other uses.
            if (documentPath.EndsWith("\\"))
            {
                documentPath = documentPath.Remove(documentPath.Length - 1);
            }

            return documentPath;
        }

        private UIHelperClasses.DocumentType GetDocumentType(short entryMode = 0)
        {
            //Local Variables
            object frmParent = this.ParentForm;
            UIHelperClasses.DocumentType type = new UIHelperClasses.DocumentType();
            UIHelperClasses.modEnums.eDetailsFormType detailsWindow = wizType;

            //Get the type of document path
            //The Document Creation Object needs to know if this is a Client or Contact Document Path
            switch (detailsWindow)
            {
                case UIHelperClasses.modEnums.eDetailsFormType.UNIVERSALWIZARD:
                    type = UIHelperClasses.DocumentType.Supplier;
                    break;
                case UIHelperClasses.modEnums.eDetailsFormType.CLIENT:
                case UIHelperClasses.modEnums.eDetailsFormType.SUPPLIER:
                    //There are two modes for client wizard, based on option selected for AO

                    if (entryMode == 1)
                    {
                        type = UIHelperClasses.DocumentType.Contact;
                    }
                    else
                    {
                        type = UIHelperClasses.DocumentType.Client;
                    }
                    break;
                case UIHelperClasses.modEnums.eDetailsFormType.CONTACT:
                    type = UIHelperClasses.DocumentType.Contact;
                    break;
            }

            return type;
        }

        private void RefreshDocumentLocation()
        {
            //Method to get Document Directory Path detail for new Client
            System.Data.DataSet resultDataSet;
            try
            {
                resultDataSet = WebServices.Core.RetrieveActivityDocumentDetails(LocalSettings.ConnectionStringKey, 0, _contactId, 0, 0); // Activity Id, Contact Id, Message Type Id, Reference Id

                //If a row was found in the DB, initialize document path creation object with data to create documents path for assignment
                if (resultDataSet.Tables[0].Rows.Count > 0)
                {
                    System.Data.DataRow row = resultDataSet.Tables[0].Rows[0];
                    _documentCreation.ClientCode = UIHelperClasses.UIHelperClass.DeNull(row["ClientCode"]);
                    _documentCreation.ClientOffice = UIHelperClasses.UIHelperClass.DeNull(row["ClientOffice"]);
                    _documentCreation.ClientDepartment = UIHelperClasses.UIHelperClass.DeNull(row["ClientDepartment"]);
                    _documentCreation.ClientLastName = UIHelperClasses.UIHelperClass.DeNull(row["ClientLastName"]);
                    _documentCreation.ClientFirstName = UIHelperClasses.UIHelperClass.DeNull(row["ClientFirstName"]).ToString();
                    _documentCreation.ContactMiddleName = UIHelperClasses.UIHelperClass.DeNull(row["ClientMiddleName"]).ToString();
                    _documentCreation.ContactName = UIHelperClasses.UIHelperClass.DeNull(row["ContactName"]).ToString();

                    _documentCreation.ContactFullName = UIHelperClasses.UIHelperClass.DeNull(row["ContactFullName"]).ToString();


                    _documentCreation.AssignmentCode = UIHelperClasses.UIHelperClass.DeNull(row["AssignmentCode"]).ToString();
                    _documentCreation.AssignmentName = UIHelperClasses.UIHelperClass.DeNull(row["AssignmentName"]).ToString();
                    _documentCreation.AssignmentDescription = UIHelperClasses.UIHelperClass.DeNull(row["AssignmentDescription"]).ToString();
                    _documentCreation.AssignmentDepartment = UIHelperClasses.UIHelperClass.DeNull(row["AssignmentDepartment"]).ToString();
                    _documentCreation.AssignmentOffice = UIHelperClasses.UIHelperClass.DeNull(row["AssignmentOffice"]);
                    _documentCreation.PartnerUserName = UIHelperClasses.UIHelperClass.DeNull(row["PartnerName"]);
                    _documentCreation.CreatedByUserName = UIHelperClasses.LocalSettings.UserName;
                    row = null;
                }

            }
            catch (SqlException ex)
            {
                    Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                //Specific methods - Client- Client/Contact  Supplier- Supplier Employee- Employee
                MessageService.ShowError((IWin32Window)this, this, (Exception)ex, null, "Directory Directories");
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            }
        }

        //Method to Update Document Path in the DB
        private void UpdateDocumentDirectory(int contactId, string documentPath)
        {
            try
            {
                ClientFindInfo clientInfo = new ClientFindInfo();
                clientInfo.ContactId = contactId;
                clientInfo.DirectoryPath = documentPath; //Directory
                MYOB.AF.BusinessLogic.Client.ClientBlo.UpdateDocumentDirectories(clientInfo);
            }
            catch (SqlException ex)
            {
                Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                //Specific methods - Client- Client/Contact  Supplier- Supplier  Employee- Employee
                MessageService.ShowError((IWin32Window)this, this, (Exception)ex, null, "Update Directory Path");
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            }
        }
        #endregion
        #endregion
    }
}
