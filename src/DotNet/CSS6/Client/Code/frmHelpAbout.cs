using System;
using Janus.Windows.UI.CommandBars;
using MYOB.CSSInterface;
using System.Diagnostics;
using MYOB.Central.Common.AppServices;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace Renladex.VPM.Client.ClientFrameWork
{
	public partial class frmHelpAbout : Renladex.VPM.Client.UIHelperClasses.frmBase, ICSSDisplayModalForm
	{
		
				#region Dispose
		
						protected override void Dispose(bool disposing)
						{
								if ((disposing) && components != null)
								{
										components.Dispose();
								}
								base.Dispose(disposing);
						}
				
				#endregion
		
				public string OnlineSupportURL
				{
						get
						{
								string onlineSupportUrl = "https://au.support.example";
								//Return the support URL for NZ the CountryCode is NZL
								//Any other country code, will return the URL for the Australia support URL
								string isoCode = RegionInfo.CurrentRegion.ThreeLetterISORegionName.ToUpper();
								if (String.Compare(isoCode, "NZL", false) == 0)
								{
										onlineSupportUrl = "https://nz.support.example";
								}
								return onlineSupportUrl;

						}
				}
		
				public frmHelpAbout(Renladex.VPM.Client.UIHelperClasses.FormFactory.ClientFrameWork.HelpAbout frameworkform)
				{
						// This call is required by the Windows Form Designer.
						this.Click += new EventHandler(this.frmHelpAbout_Click);
						this.Load += new EventHandler(this.frmHelpAbout_Load);
						InitializeComponent();
						string postfixLabelText = "";
			
						if (this.DesignMode)
						{
								return;
						}

						cmdRunScript.BackColor = Color.Transparent;
			
						if (Renladex.VPM.Client.UIHelperClasses.CdsAetaxIntegrationSettings.IsCDSTaxIntegrationAvailable())
						{
								postfixLabelText = Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSForms.GetString("frmHelpAbout.Plus");
						}

						lblVersion.Text = "Version:";
						txtclientversion.Text = "v " + RuntimeWrapper.ProductVersion + " " + postfixLabelText;
						txtclientversion.BackColor = Color.Transparent;
						this.lblWarning.Text = Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSForms.GetString("frmHelpAbout.lblWarning.Text");
						this.llblMYOBWebsite.Text = Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSForms.GetString("frmHelpAbout.llblMYOBWebsite.Text");
						this.lblMYOBWebsite.Text = Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSForms.GetString("frmHelpAbout.lblMYOBWebsite.Text");
						llblSupport.Text = this.OnlineSupportURL;
						this.lblSupport.Text = Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSForms.GetString("frmHelpAbout.lblSupport.Text");
						this.Text = Renladex.VPM.Client.UIHelperClasses.LocalSettings.ProductName;
			
						if (!Renladex.VPM.Client.UIHelperClasses.Security.SecForm("#Help @Can Run Script") && Renladex.VPM.Client.UIHelperClasses.Security.TaskExists("#Help @Can Run Script"))
						{
								cmdRunScript.Enabled = false;
								cmdReorganiseDatabase.Enabled = false;
						}
						//On any new environment in Installer.exe, it will write a new
						//value to the install version. We use this value to determine
						//what version of the software was originally installed. 
						Microsoft.Win32.RegistryKey InstallKey = default(Microsoft.Win32.RegistryKey);
						string strRegSubKey = Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSForms.GetString("frmHelpAbout.Registry.InstallVersion.Key");
						string strWin64RegKey = Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSForms.GetString("frmHelpAbout.Registry.InstallVersion64");
						InstallKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(strWin64RegKey);
						if (InstallKey == null)
						{
								strWin64RegKey = Renladex.VPM.Client.UIHelperClasses.LocalSettings.VPMRSForms.GetString("frmHelpAbout.Registry.InstallVersion32");
								InstallKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(strWin64RegKey);
						}

						if (InstallKey != null)
						{
								txtinstallversion.Text = Conversions.ToString(InstallKey.GetValue(strRegSubKey));
								if (txtinstallversion.Text != null)
								{
										txtinstallversion.Visible = true;
										lblInstallVersion.Visible = true;
								}
						}
			
						System.GC.Collect();
		
			
				}
		
					#region Windows Controls
			
				internal virtual MYOB.AF.Core.CommonControls.MYOBButton cmdRunScript
				{
						get { return _cmdRunScript; }
						[MethodImpl(MethodImplOptions.Synchronized)]
						set
						{
								MYOB.AF.Core.CommonControls.MYOBButton.ClickEventHandler obj2Use1;
								obj2Use1 = new MYOB.AF.Core.CommonControls.MYOBButton.ClickEventHandler(cmdRunScript_Click);
								if (_cmdRunScript != null)
								{
										_cmdRunScript.Click -= obj2Use1;
								}
								_cmdRunScript = value;
								if (_cmdRunScript != null)
								{
										_cmdRunScript.Click += obj2Use1;
								}
						}
				}
				private MYOB.AF.Core.CommonControls.MYOBButton _cmdRunScript;
				internal virtual MYOB.AF.Core.CommonControls.MYOBButton btnCentralPlugins
				{
						get { return _btnCentralPlugins; }
						[MethodImpl(MethodImplOptions.Synchronized)]
						set
						{
								MYOB.AF.Core.CommonControls.MYOBButton.ClickEventHandler obj2Use3;
								obj2Use3 = new MYOB.AF.Core.CommonControls.MYOBButton.ClickEventHandler(btnCentralPlugins_Click);
								if (_btnCentralPlugins != null)
								{
										_btnCentralPlugins.Click -= obj2Use3;
								}
								_btnCentralPlugins = value;
								if (_btnCentralPlugins != null)
								{
										_btnCentralPlugins.Click += obj2Use3;
								}
						}
				}
				private MYOB.AF.Core.CommonControls.MYOBButton _btnCentralPlugins;
				internal virtual MYOB.AF.Core.CommonControls.MYOBButton S6MediumCmdBtn1
				{
						get { return _S6MediumCmdBtn1; }
						[MethodImpl(MethodImplOptions.Synchronized)]
						set { _S6MediumCmdBtn1 = value; }
				}
				private MYOB.AF.Core.CommonControls.MYOBButton _S6MediumCmdBtn1;
				internal virtual MYOB.AF.Core.CommonControls.MYOBButton cmdReorganiseDatabase
				{
						get { return _cmdReorganiseDatabase; }
						[MethodImpl(MethodImplOptions.Synchronized)]
						set
						{
								MYOB.AF.Core.CommonControls.MYOBButton.ClickEventHandler obj2Use5;
								obj2Use5 = new MYOB.AF.Core.CommonControls.MYOBButton.ClickEventHandler(cmdReorganiseDatabase_Click);
								if (_cmdReorganiseDatabase != null)
								{
										_cmdReorganiseDatabase.Click -= obj2Use5;
								}
								_cmdReorganiseDatabase = value;
								if (_cmdReorganiseDatabase != null)
								{
										_cmdReorganiseDatabase.Click += obj2Use5;
								}
						}
				}
				private MYOB.AF.Core.CommonControls.MYOBButton _cmdReorganiseDatabase;
				internal virtual MYOB.AF.Core.CommonControls.MYOBButton S6MediumCmdBtn2
				{
						get { return _S6MediumCmdBtn2; }
						[MethodImpl(MethodImplOptions.Synchronized)]
						set { _S6MediumCmdBtn2 = value; }
				}
				private MYOB.AF.Core.CommonControls.MYOBButton _S6MediumCmdBtn2;
				internal virtual System.Windows.Forms.LinkLabel llblSupport
				{
						get { return _llblSupport; }
						[MethodImpl(MethodImplOptions.Synchronized)]
						set
						{
								System.Windows.Forms.LinkLabelLinkClickedEventHandler obj2Use7;
								obj2Use7 = new System.Windows.Forms.LinkLabelLinkClickedEventHandler(llblSupport_LinkClicked);
								if (_llblSupport != null)
								{
										_llblSupport.LinkClicked -= obj2Use7;
								}
								_llblSupport = value;
								if (_llblSupport != null)
								{
										_llblSupport.LinkClicked += obj2Use7;
								}
						}
				}
				private System.Windows.Forms.LinkLabel _llblSupport;
				internal virtual System.Windows.Forms.Label lblSupport
				{
						get { return _lblSupport; }
						[MethodImpl(MethodImplOptions.Synchronized)]
						set { _lblSupport = value; }
				}
				private System.Windows.Forms.Label _lblSupport;
				internal virtual System.Windows.Forms.LinkLabel llblMYOBWebsite
				{
						get { return _llblMYOBWebsite; }
						[MethodImpl(MethodImplOptions.Synchronized)]
						set
						{
								System.Windows.Forms.LinkLabelLinkClickedEventHandler obj2Use9;
								obj2Use9 = new System.Windows.Forms.LinkLabelLinkClickedEventHandler(llblMYOBWebsite_LinkClicked);
								if (_llblMYOBWebsite != null)
								{
										_llblMYOBWebsite.LinkClicked -= obj2Use9;
								}
								_llblMYOBWebsite = value;
								if (_llblMYOBWebsite != null)
								{
										_llblMYOBWebsite.LinkClicked += obj2Use9;
								}
						}
				}
				private System.Windows.Forms.LinkLabel _llblMYOBWebsite;
				internal virtual System.Windows.Forms.Label lblMYOBWebsite
				{
						get { return _lblMYOBWebsite; }
						[MethodImpl(MethodImplOptions.Synchronized)]
						set { _lblMYOBWebsite = value; }
				}
				private System.Windows.Forms.Label _lblMYOBWebsite;
				internal virtual System.Windows.Forms.Label lblVersion
				{
						get { return _lblVersion; }
						[MethodImpl(MethodImplOptions.Synchronized)]
						set { _lblVersion = value; }
				}
				private System.Windows.Forms.Label _lblVersion;
				internal virtual System.Windows.Forms.Label txtclientversion
				{
						get { return _txtclientversion; }
						[MethodImpl(MethodImplOptions.Synchronized)]
						set { _txtclientversion = value; }
				}
				private System.Windows.Forms.Label _txtclientversion;
				internal virtual System.Windows.Forms.Label lblWarning
				{
						get { return _lblWarning; }
						[MethodImpl(MethodImplOptions.Synchronized)]
						set { _lblWarning = value; }
				}
				private System.Windows.Forms.Label _lblWarning;
				internal virtual System.Windows.Forms.Label lblInstallVersion
				{
						get { return _lblInstallVersion; }
						[MethodImpl(MethodImplOptions.Synchronized)]
						set { _lblInstallVersion = value; }
				}
				private System.Windows.Forms.Label _lblInstallVersion;
				internal virtual System.Windows.Forms.Label txtinstallversion
				{
						get { return _txtinstallversion; }
						[MethodImpl(MethodImplOptions.Synchronized)]
						set { _txtinstallversion = value; }
				}
				private System.Windows.Forms.Label _txtinstallversion;
				internal virtual MYOB.AF.Core.CommonControls.MYOBButton btnClose
				{
						get { return _btnClose; }
						[MethodImpl(MethodImplOptions.Synchronized)]
						set
						{
								MYOB.AF.Core.CommonControls.MYOBButton.ClickEventHandler obj2Use11;
								obj2Use11 = new MYOB.AF.Core.CommonControls.MYOBButton.ClickEventHandler(btnClose_Click);
								if (_btnClose != null)
								{
										_btnClose.Click -= obj2Use11;
								}
								_btnClose = value;
								if (_btnClose != null)
								{
										_btnClose.Click += obj2Use11;
								}
						}
				}
				private MYOB.AF.Core.CommonControls.MYOBButton _btnClose;
			#endregion
		
			#region Windows Designer Generated Code
			//Required by the Windows Form Designer
			private System.ComponentModel.IContainer components;
		
			[System.Diagnostics.DebuggerStepThrough()]private void InitializeComponent()
			{
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmHelpAbout));
                this.cmdRunScript = new MYOB.AF.Core.CommonControls.MYOBButton();
                this.btnCentralPlugins = new MYOB.AF.Core.CommonControls.MYOBButton();
                this.S6MediumCmdBtn1 = new MYOB.AF.Core.CommonControls.MYOBButton();
                this.cmdReorganiseDatabase = new MYOB.AF.Core.CommonControls.MYOBButton();
                this.S6MediumCmdBtn2 = new MYOB.AF.Core.CommonControls.MYOBButton();
                this.btnClose = new MYOB.AF.Core.CommonControls.MYOBButton();
                this.llblSupport = new System.Windows.Forms.LinkLabel();
                this.lblSupport = new System.Windows.Forms.Label();
                this.llblMYOBWebsite = new System.Windows.Forms.LinkLabel();
                this.lblMYOBWebsite = new System.Windows.Forms.Label();
                this.lblVersion = new System.Windows.Forms.Label();
                this.txtclientversion = new System.Windows.Forms.Label();
                this.lblWarning = new System.Windows.Forms.Label();
                this.lblInstallVersion = new System.Windows.Forms.Label();
                this.txtinstallversion = new System.Windows.Forms.Label();
                this.SuspendLayout();
                //
                //cmdRunScript
                //
                this.cmdRunScript.Anchor = (System.Windows.Forms.AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right);
                this.cmdRunScript.Location = new System.Drawing.Point(484, 264);
                this.cmdRunScript.Name = "cmdRunScript";
                this.cmdRunScript.Size = new System.Drawing.Size(139, 24);
                this.cmdRunScript.TabIndex = 5;
                this.cmdRunScript.Text = "Run Script";
                //
                //btnCentralPlugins
                //
                this.btnCentralPlugins.Anchor = (System.Windows.Forms.AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right);
                this.btnCentralPlugins.Location = new System.Drawing.Point(484, 234);
                this.btnCentralPlugins.Name = "btnCentralPlugins";
                this.btnCentralPlugins.Size = new System.Drawing.Size(139, 24);
                this.btnCentralPlugins.TabIndex = 2;
                this.btnCentralPlugins.Text = "Plugins";
                //
                //S6MediumCmdBtn1
                //
                this.S6MediumCmdBtn1.Location = new System.Drawing.Point(193, 376);
                this.S6MediumCmdBtn1.Name = "S6MediumCmdBtn1";
                this.S6MediumCmdBtn1.Size = new System.Drawing.Size(80, 24);
                this.S6MediumCmdBtn1.TabIndex = 21;
                this.S6MediumCmdBtn1.Text = "Central Plugins";
                //
                //cmdReorganiseDatabase
                //
                this.cmdReorganiseDatabase.Anchor = (System.Windows.Forms.AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right);
                this.cmdReorganiseDatabase.Location = new System.Drawing.Point(484, 294);
                this.cmdReorganiseDatabase.Name = "cmdReorganiseDatabase";
                this.cmdReorganiseDatabase.Size = new System.Drawing.Size(139, 24);
                this.cmdReorganiseDatabase.TabIndex = 22;
                this.cmdReorganiseDatabase.Text = "Reorganise Database";
                //
                //S6MediumCmdBtn2
                //
                this.S6MediumCmdBtn2.Anchor = (System.Windows.Forms.AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right);
                this.S6MediumCmdBtn2.Location = new System.Drawing.Point(349, 293);
                this.S6MediumCmdBtn2.Name = "S6MediumCmdBtn2";
                this.S6MediumCmdBtn2.Size = new System.Drawing.Size(80, 24);
                this.S6MediumCmdBtn2.TabIndex = 22;
                this.S6MediumCmdBtn2.Text = "Reorganise Database";
                //
                //btnClose
                //
                this.btnClose.Anchor = (System.Windows.Forms.AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right);
                this.btnClose.Location = new System.Drawing.Point(484, 324);
                this.btnClose.Name = "btnClose";
                this.btnClose.Size = new System.Drawing.Size(139, 24);
                this.btnClose.TabIndex = 1;
                this.btnClose.Text = "Close";
                //
                //llblSupport
                //
                this.llblSupport.BackColor = System.Drawing.Color.Transparent;
                this.llblSupport.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                this.llblSupport.Location = new System.Drawing.Point(142, 214);
                this.llblSupport.Name = "llblSupport";
                this.llblSupport.Size = new System.Drawing.Size(195, 23);
                this.llblSupport.TabIndex = 34;
                this.llblSupport.TabStop = true;
                this.llblSupport.Text = "https://au.support.example";
                this.llblSupport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                //
                //lblSupport
                //
                this.lblSupport.BackColor = System.Drawing.Color.Transparent;
                this.lblSupport.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                this.lblSupport.Location = new System.Drawing.Point(29, 214);
                this.lblSupport.Name = "lblSupport";
                this.lblSupport.Size = new System.Drawing.Size(104, 23);
                this.lblSupport.TabIndex = 42;
                this.lblSupport.Text = "Support Online:";
                this.lblSupport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                //
                //llblMYOBWebsite
                //
                this.llblMYOBWebsite.BackColor = System.Drawing.Color.Transparent;
                this.llblMYOBWebsite.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                this.llblMYOBWebsite.Location = new System.Drawing.Point(142, 187);
                this.llblMYOBWebsite.Name = "llblMYOBWebsite";
                this.llblMYOBWebsite.Size = new System.Drawing.Size(195, 23);
                this.llblMYOBWebsite.TabIndex = 33;
                this.llblMYOBWebsite.TabStop = true;
                this.llblMYOBWebsite.Text = "http://www.vendor.example/au";
                this.llblMYOBWebsite.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                //
                //lblMYOBWebsite
                //
                this.lblMYOBWebsite.BackColor = System.Drawing.Color.Transparent;
                this.lblMYOBWebsite.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                this.lblMYOBWebsite.Location = new System.Drawing.Point(29, 187);
                this.lblMYOBWebsite.Name = "lblMYOBWebsite";
                this.lblMYOBWebsite.Size = new System.Drawing.Size(96, 23);
                this.lblMYOBWebsite.TabIndex = 41;
                this.lblMYOBWebsite.Text = "Vendor Website:";
                this.lblMYOBWebsite.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                //
                //lblVersion
                //
                this.lblVersion.BackColor = System.Drawing.Color.Transparent;
                this.lblVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                this.lblVersion.Location = new System.Drawing.Point(29, 160);
                this.lblVersion.Name = "lblVersion";
                this.lblVersion.Size = new System.Drawing.Size(64, 23);
                this.lblVersion.TabIndex = 38;
                this.lblVersion.Text = "Version:";
                this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                //
                //txtclientversion
                //
                this.txtclientversion.BackColor = System.Drawing.Color.Transparent;
                this.txtclientversion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                this.txtclientversion.ForeColor = System.Drawing.Color.Black;
                this.txtclientversion.Location = new System.Drawing.Point(142, 160);
                this.txtclientversion.Name = "txtclientversion";
                this.txtclientversion.Size = new System.Drawing.Size(195, 23);
                this.txtclientversion.TabIndex = 35;
                this.txtclientversion.Text = "Business";
                this.txtclientversion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                //
                //lblWarning
                //
                this.lblWarning.BackColor = System.Drawing.Color.Transparent;
                this.lblWarning.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                this.lblWarning.Location = new System.Drawing.Point(141, 279);
                this.lblWarning.Name = "lblWarning";
                this.lblWarning.Size = new System.Drawing.Size(304, 79);
                this.lblWarning.TabIndex = 36;
                this.lblWarning.Text = resources.GetString("lblWarning.Text");
                //
                //lblInstallVersion
                //
                this.lblInstallVersion.BackColor = System.Drawing.Color.Transparent;
                this.lblInstallVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                this.lblInstallVersion.Location = new System.Drawing.Point(29, 133);
                this.lblInstallVersion.Name = "lblInstallVersion";
                this.lblInstallVersion.Size = new System.Drawing.Size(96, 23);
                this.lblInstallVersion.TabIndex = 44;
                this.lblInstallVersion.Text = "Install Version:";
                this.lblInstallVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this.lblInstallVersion.Visible = false;
                //
                //txtinstallversion
                //
                this.txtinstallversion.BackColor = System.Drawing.Color.Transparent;
                this.txtinstallversion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                this.txtinstallversion.ForeColor = System.Drawing.Color.Black;
                this.txtinstallversion.Location = new System.Drawing.Point(142, 133);
                this.txtinstallversion.Name = "txtinstallversion";
                this.txtinstallversion.Size = new System.Drawing.Size(195, 23);
                this.txtinstallversion.TabIndex = 43;
                this.txtinstallversion.Text = "Business";
                this.txtinstallversion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this.txtinstallversion.Visible = false;
                //
                //frmHelpAbout
                //
                this.AcceptButton = this.btnClose;
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
                this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
                this.ClientSize = new System.Drawing.Size(645, 425);
                this.Controls.Add(this.lblInstallVersion);
                this.Controls.Add(this.txtinstallversion);
                this.Controls.Add(this.llblSupport);
                this.Controls.Add(this.lblSupport);
                this.Controls.Add(this.llblMYOBWebsite);
                this.Controls.Add(this.lblMYOBWebsite);
                this.Controls.Add(this.lblVersion);
                this.Controls.Add(this.txtclientversion);
                this.Controls.Add(this.lblWarning);
                this.Controls.Add(this.btnClose);
                this.Controls.Add(this.cmdReorganiseDatabase);
                this.Controls.Add(this.btnCentralPlugins);
                this.Controls.Add(this.cmdRunScript);
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.Name = "frmHelpAbout";
                this.ShowInTaskbar = false;
                this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                this.Text = "frmHelpAbout";
                this.TransparencyKey = System.Drawing.Color.HotPink;
                this.ResumeLayout(false);
				}
			#endregion

		
				public void CloseForm(object sender, CSSCancelEventArgs e)
				{
				}

				public int CollectionID
				{
						get
						{
								int _CollectionID = 0;
								return _CollectionID;
						}
						set
						{
						}
				}


				#region "Register"
		
				public SideBarGroups Register()
				{
						return new SideBarGroups("Test");
				}
			#endregion
			#region "Display"
		
				public PropertyBag Display()
				{
						this.ShowDialog();
						return new PropertyBag();
				}

			#endregion

		
				private void frmHelpAbout_Click(object sender, EventArgs e)
				{
						this.Close();
				}
		
				private void cmdRunScript_Click(object sender, System.EventArgs e)
				{
						if (IsServicePack1Installed)
						{
								frmRunScript run = new frmRunScript();
								run.ShowDialog();
						}
						else
						{
								Interaction.MsgBox("The run script feature requires .net framework 1.1 SP1.", MsgBoxStyle.Critical, "Run Script");
						}
				}
		
				private void llblMYOBWebsite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
				{
						Process.Start("iexplore.exe", "http://www.vendor.example/au");
				}
		
				private void llblSupport_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
				{
						Process.Start("iexplore.exe", this.OnlineSupportURL);
				}
		
				public static bool IsServicePack1Installed
				{
						get
						{
								//This function checks the version of the .net framework v1.1 
								//that is running under the current condition
								bool IsSp1 = false;
				
								Version version = Environment.Version;
				
								if (version.Major > 1)
								{
										IsSp1 = true;
								}
								else if (version.Minor > 1)
								{
										IsSp1 = true;
								}
								else if (version.Build > 4322)
								{
										IsSp1 = true;
								}
								else if (version.Revision >= 2032)
								{
										IsSp1 = true;
								}
				
								return IsSp1;
						}
				}
		
				private void btnCentralPlugins_Click(object sender, System.EventArgs e)
				{
						Renladex.VPM.Client.UIHelperClasses.FormFactory.ClientFrameWork.Help_Plugins obj = new Renladex.VPM.Client.UIHelperClasses.FormFactory.ClientFrameWork.Help_Plugins();
						Renladex.VPM.Client.UIHelperClasses.LocalSettings.Host.RegisterModalForm((FrameworkForm) obj);
				}
		
				private void cmdReorganiseDatabase_Click(object sender, System.EventArgs e)
				{
						try
						{
								var strMsg = Renladex.VPM.Client.UIHelperClasses.LocalSettings.ProductName;
								if (Interaction.MsgBox("Are you sure you want to continue?" + "\r\n" + "This may take several minutes", MsgBoxStyle.YesNo | MsgBoxStyle.Question, strMsg) == MsgBoxResult.Yes)
								{
										Cursor = Cursors.WaitCursor;
										DataSet dsSysInfo = MYOB.Central.WS.WebServices.Core.GetSys_Info(Renladex.VPM.Client.UIHelperClasses.LocalSettings.ConnectionStringKey);
										if (dsSysInfo.Tables.Count > 0 && dsSysInfo.Tables[0].Rows.Count > 0)
										{
												var strDatabaseName = dsSysInfo.Tables[0].Rows[0]["DatabaseName"].ToString();
												var strInstanceName = dsSysInfo.Tables[0].Rows[0]["ServerName"].ToString();
												bool dbOwner = MYOB.Central.WS.WebServices.Core.CurrentUserDBO(Renladex.VPM.Client.UIHelperClasses.LocalSettings.ConnectionStringKey);
							
												string strAdminPassword = "";
							
												if (!dbOwner)
												{
														var _with2 = new frmUpgrade(dbOwner, strMsg, "If you wish to reorganise the database please enter the system admin password for SQL and click Yes.");
														_with2.ShowDialog();
														if (!(_with2.RunUpgrade))
														{
																Cursor = Cursors.Default;
																return;
														}
														strAdminPassword = _with2.Password;
												}
							
												var connBuilder = new System.Data.SqlClient.SqlConnectionStringBuilder();
												connBuilder.DataSource = strInstanceName;
												connBuilder.InitialCatalog = strDatabaseName;
												connBuilder.UserID = "sa";
												connBuilder.Password = strAdminPassword;
												connBuilder.IntegratedSecurity = dbOwner;
												var strConnectionString = connBuilder.ConnectionString;
							
												var dbConn = new System.Data.SqlClient.SqlConnection(strConnectionString);
												try
												{
														dbConn.Open();
												}
												catch (Exception)
												{
														Interaction.MsgBox("The admin password supplied isn't correct. Please check with your system administrator", MsgBoxStyle.Critical, "Logon failed");
														Cursor = Cursors.Default;
														return;
												}
							
												var dbCmd = new System.Data.SqlClient.SqlCommand("GN_ReorganiseDatabase", dbConn);
												dbCmd.CommandTimeout = 1200;
												dbCmd.ExecuteNonQuery();
							
												dbCmd = null;
												dbConn.Close();
												dbConn = null;
							
												Interaction.MsgBox("Database successfully reorganised", MsgBoxStyle.Information, strMsg);
										}
										else
										{
												Interaction.MsgBox("Error reorganising database", MsgBoxStyle.Exclamation, strMsg);
										}
								}
						}
						catch (TargetInvocationException ex)
						{
								MessageService.ShowError(ex);
						}
						catch (Exception ex)
						{
								MessageService.ShowError(ex);
						}
						
						Cursor = Cursors.Default;
				}
		
				private void btnClose_Click(object sender, EventArgs e)
				{
						Close();
				}
		
				private void frmHelpAbout_Load(object sender, EventArgs e)
				{
						Bitmap img = ResourceService.GetCustomBitmap("MYOB.Branding", "HelpAboutBackground");
						BackgroundImage = img;
				}
		}
}
