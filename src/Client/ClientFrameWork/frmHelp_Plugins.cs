using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using MYOB.AF.Core.CommonControls;
using MYOB.CSS;
using MYOB.CSSInterface;
using Renladex.VPM.Client;
using Renladex.VPM.Client.UIHelperClasses;
using Renladex.VPM.Client.UIHelperClasses.FormFactory.ClientFrameWork;
using Renladex.VPM.Client.UIHelperClasses.Plugins;

namespace Renladex.VPM.Client.ClientFrameWork
{
	
	[DesignerGenerated()]
	public class frmHelp_Plugins : frmBase, ICSSDisplayModalForm // frmBase: Mono's size of a form without control box
	{
		
		//Form overrides dispose to clean up the component list.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && components != null)
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}
		
		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

		[AccessedThroughProperty("grdPlugins")]
		private GridEX _grdPlugins;
		[AccessedThroughProperty("btnClose")]
		private MYOBButton _btnClose;
		[AccessedThroughProperty("grdDetail")]
		private GridEX _grdDetail;
		[AccessedThroughProperty("TableLayoutPanel1")]
		private TableLayoutPanel _TableLayoutPanel1;
		[AccessedThroughProperty("grdProducts")]
		private GridEX _grdProducts;
		[AccessedThroughProperty("Label1")]
		private Label _Label1;
		[AccessedThroughProperty("Label2")]
		private Label _Label2;
		
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.grdPlugins = new Janus.Windows.GridEX.GridEX();
			this.btnClose = new MYOBButton();
			this.grdDetail = new Janus.Windows.GridEX.GridEX();
			this.TableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.grdProducts = new Janus.Windows.GridEX.GridEX();
			this.Label1 = new System.Windows.Forms.Label();
			this.Label2 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize) this.grdPlugins).BeginInit();
			((System.ComponentModel.ISupportInitialize) this.grdDetail).BeginInit();
			this.TableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) this.grdProducts).BeginInit();
			this.SuspendLayout();
			//
			//grdPlugins
			//
			this.grdPlugins.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grdPlugins.GridLines = GridLines.Horizontal;
			this.grdPlugins.Location = new System.Drawing.Point(3, 167);
			this.grdPlugins.Name = "grdPlugins";
			this.grdPlugins.Size = new System.Drawing.Size(222, 324);
			this.grdPlugins.TabIndex = 0;
			//
			//btnClose
			//
			this.btnClose.Anchor = (AnchorStyles) (AnchorStyles.Bottom | AnchorStyles.Right);
			this.btnClose.BackColor = System.Drawing.Color.Red;
			this.btnClose.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnClose.Location = new System.Drawing.Point(600, 512);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(80, 24);
			this.btnClose.TabIndex = 3;
			this.btnClose.Text = "Close";
			//
			//grdDetail
			//
			this.grdDetail.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grdDetail.Location = new System.Drawing.Point(231, 167);
			this.grdDetail.Name = "grdDetail";
			this.grdDetail.Size = new System.Drawing.Size(434, 324);
			this.grdDetail.TabIndex = 1;
			//
			//TableLayoutPanel1
			//
			this.TableLayoutPanel1.Anchor = (AnchorStyles) (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.TableLayoutPanel1.ColumnCount = 2;
			this.TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 34.13174f));
			this.TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65.86826f));
			this.TableLayoutPanel1.Controls.Add(this.grdPlugins, 0, 3);
			this.TableLayoutPanel1.Controls.Add(this.grdDetail, 1, 3);
			this.TableLayoutPanel1.Controls.Add(this.grdProducts, 0, 1);
			this.TableLayoutPanel1.Controls.Add(this.Label1, 0, 0);
			this.TableLayoutPanel1.Controls.Add(this.Label2, 0, 2);
			this.TableLayoutPanel1.Location = new System.Drawing.Point(12, 12);
			this.TableLayoutPanel1.Name = "TableLayoutPanel1";
			this.TableLayoutPanel1.RowCount = 4;
			this.TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.05674f));
			this.TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 87.94326f));
			this.TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23f));
			this.TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 329f));
			this.TableLayoutPanel1.Size = new System.Drawing.Size(668, 494);
			this.TableLayoutPanel1.TabIndex = 4;
			//
			//grdProducts
			//
			this.TableLayoutPanel1.SetColumnSpan(this.grdProducts, 2);
			this.grdProducts.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grdProducts.Location = new System.Drawing.Point(3, 20);
			this.grdProducts.Name = "grdProducts";
			this.grdProducts.Size = new System.Drawing.Size(662, 118);
			this.grdProducts.TabIndex = 2;
			//
			//Label1
			//
			this.Label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.Label1.AutoSize = true;
			this.Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Label1.Location = new System.Drawing.Point(3, 2);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(57, 13);
			this.Label1.TabIndex = 3;
			this.Label1.Text = "Products";
			this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//Label2
			//
			this.Label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.Label2.AutoSize = true;
			this.Label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Label2.Location = new System.Drawing.Point(3, 146);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(48, 13);
			this.Label2.TabIndex = 4;
			this.Label2.Text = "Plugins";
			this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//frmHelp_Plugins
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(692, 548);
			this.ControlBox = false;
			this.Controls.Add(this.TableLayoutPanel1);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "frmHelp_Plugins";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Central Plugins";
			((System.ComponentModel.ISupportInitialize) this.grdPlugins).EndInit();
			((System.ComponentModel.ISupportInitialize) this.grdDetail).EndInit();
			this.TableLayoutPanel1.ResumeLayout(false);
			this.TableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize) this.grdProducts).EndInit();
			this.ResumeLayout(false);
		}
		
		internal virtual GridEX grdPlugins
		{
			get
			{
				return _grdPlugins;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler obj = new System.EventHandler(grdPlugins_SelectionChanged);
				if (_grdPlugins != null)
				{
					_grdPlugins.SelectionChanged -= obj;
				}
				_grdPlugins = value;
				if (_grdPlugins != null)
				{
					_grdPlugins.SelectionChanged += obj;
				}
			}
		}

		internal virtual MYOBButton btnClose
		{
			get
			{
				return _btnClose;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				MYOBButton.ClickEventHandler obj = new MYOBButton.ClickEventHandler(btnClose_Click);
				if (_btnClose != null)
				{
					_btnClose.Click -= obj;
				}
				_btnClose = value;
				if (_btnClose != null)
				{
					_btnClose.Click += obj;
				}
			}
		}

		internal virtual GridEX grdDetail
		{
			get
			{
				return _grdDetail;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_grdDetail = value;
			}
		}

		internal virtual TableLayoutPanel TableLayoutPanel1
		{
			get
			{
				return _TableLayoutPanel1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_TableLayoutPanel1 = value;
			}
		}

		internal virtual GridEX grdProducts
		{
			get
			{
				return _grdProducts;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_grdProducts = value;
			}
		}

		internal virtual Label Label1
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

		internal virtual Label Label2
		{
			get
			{
				return _Label2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Label2 = value;
			}
		}

		#region " Windows Form Designer generated code "

		public frmHelp_Plugins(Help_Plugins frameworkform) : base()
		{
			this.Load += new System.EventHandler(this.frmHelp_Plugins_Load);

			//This call is required by the Windows Form Designer.
			InitializeComponent();


		}

		private void frmHelp_Plugins_Load(object sender, System.EventArgs e)
		{
			this.LoadData();
			this.InitGrids();
			this.LoadProductsData();
			this.InitProductsGrid();
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}


		private void grdPlugins_SelectionChanged(object sender, System.EventArgs e)
		{

			DataRowView tmpRowCurrent = this.grdPlugins.GetRow().DataRow as DataRowView;

			if (this.grdPlugins.GetRow().Table.Key == "Interface" & tmpRowCurrent != null)
			{
				DataRow dr = tmpRowCurrent.Row;

				string strInterface, strProduct;
				strProduct = dr["Product"].ToString();
				strInterface = dr["Interface"].ToString();
				this.mData.Tables["Plugin"].DefaultView.RowFilter = ("Product='" + strProduct.Replace("'", "''") + "' and Interface='" + strInterface.Replace("'", "''") + "'");
			}
			else
			{
				this.mData.Tables["Plugin"].DefaultView.RowFilter = "Product='xyxyxyxjsfhasgdf'";
			}
		}

		private void InitGrids()
		{
			//products grid
			GridEXTable t0 = new GridEXTable();
			GridEXColumn c = t0.Columns.Add("Product");
			c.DataMember = "Name";

			//plugin interface grid
			GridEXTable t1 = new GridEXTable();
			t0.ChildTables.Add(t1);
			t1.Key = "Interface";
			c = t1.Columns.Add("Interface");
			c.DataMember = "Interface";
			c.Width = 120;

			t0.RowFormatStyle.BackColor = Color.White;
			t0.RowFormatStyle.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 8.25f, System.Drawing.FontStyle.Bold);

			this.grdPlugins.ColumnAutoResize = true;
			this.grdPlugins.GroupByBoxVisible = false;
			this.grdPlugins.VisualStyle = VisualStyle.Office2003;
			this.grdPlugins.Hierarchical = true;
			this.grdPlugins.ColumnHeaders = InheritableBoolean.False;
			this.grdPlugins.AllowEdit = InheritableBoolean.False;
			this.grdPlugins.RootTable = t0;
			this.grdPlugins.RootTable.ChildTables[0].DataMember = "Product_Interface";
			this.grdPlugins.SetDataBinding(this.mData, "Product");
			foreach (GridEXRow row in this.grdPlugins.GetRows())
			{
				row.Expanded = true;
			}

			//grid for details
			GridEXTable detailsTable = new GridEXTable();
			detailsTable.Key = "Detail";
			c = detailsTable.Columns.Add("ClassName");

			c.DataMember = "ClassName";
			c.Caption = "Class";
			c = detailsTable.Columns.Add("Version");
			c.DataMember = "Version";

			this.grdDetail.GroupByBoxVisible = false;
			this.grdDetail.VisualStyle = VisualStyle.Office2003;
			this.grdDetail.AllowEdit = InheritableBoolean.False;
			this.grdDetail.RootTable = detailsTable;
			this.grdDetail.AlternatingColors = true;
			this.grdDetail.AlternatingRowFormatStyle.BackColor = Color.LightGoldenrodYellow;
			this.grdDetail.SetDataBinding(mData.Tables["Plugin"].DefaultView, "");
			this.grdDetail.ColumnAutoResize = true;

			if (this.grdPlugins.GetRow() != null)
			{
				if (this.grdPlugins.GetRow().Children > 0)
				{
					this.grdPlugins.MoveTo(this.grdPlugins.GetRow().GetChildRows()[0]);
				}
			}
			System.Windows.Forms.SendKeys.Send("{DOWN}");
		}

		private void LoadData()
		{
			this.mData = new System.Data.DataSet();
			DataTable tbl;



			tbl = this.mData.Tables.Add("Product");
			tbl.Columns.Add("Name");
			tbl.PrimaryKey = new DataColumn[] {tbl.Columns["Name"]};

			tbl = this.mData.Tables.Add("Interface");
			tbl.Columns.Add("Product");
			tbl.Columns.Add("Interface");
			tbl.PrimaryKey = new DataColumn[] {tbl.Columns["Product"], tbl.Columns["Interface"]};

			tbl = this.mData.Tables.Add("Plugin");
			tbl.Columns.Add("Product");
			tbl.Columns.Add("Interface");
			tbl.Columns.Add("ClassName");
			tbl.Columns.Add("Version");



			string[] arrInterface = new string[]{"MYOB.CSSInterface.HomePageItem", "MYOB.CSSInterface.ICSSClientFormPlugIn", "MYOB.CSSInterface.ICSSDisplayMainArea", "MYOB.CSSInterface.MainToolBarItems", "MYOB.CSSInterface.CSSTabSideBarItems", "MYOB.CSSInterface.CSSMenus", "MYOB.CSSInterface.ICSSCreationWizardStep", "MYOB.CSSInterface.CSSUpgrade", "MYOB.CSSInterface.CSSDocuments", "MYOB.CSSInterface.DeleteEntity", "MYOB.CSS.CSSApplication"};

			foreach(string sInterface in arrInterface)
			{
				foreach (DictionaryEntry de in LocalSettings.HomePageApplets[sInterface])
				{

					PlugIn p = (PlugIn) de.Value;
					Assembly myAssembly;
					string strProduct,strInterface;

					try
					{
						myAssembly = Assembly.LoadFrom(p.AssemblyPath);
					}
					catch (Exception)
					{
						continue;
					}
					AssemblyProductAttribute productAttribute;
					productAttribute = (AssemblyProductAttribute) Attribute.GetCustomAttribute(myAssembly, typeof(AssemblyProductAttribute), false);
					strProduct = productAttribute == null ? "" : productAttribute.Product;
					if (strProduct == "")
					{
						strProduct = myAssembly.GetName().FullName;
					}
					strInterface = ReturnInterfaceDescription(sInterface);

					DataRow drProd = mData.Tables["Product"].Rows.Find(strProduct);
					if (drProd == null)
					{
						drProd = mData.Tables["Product"].NewRow();
						drProd["Name"] = strProduct;
						mData.Tables["Product"].Rows.Add(drProd);
					}

					DataRow drInt = mData.Tables["Interface"].Rows.Find(new object[] {strProduct, strInterface});
					if (drInt == null)
					{
						drInt = mData.Tables["Interface"].NewRow();
						drInt["Product"] = strProduct;
						drInt["Interface"] = strInterface;
						mData.Tables["Interface"].Rows.Add(drInt);
					}


					DataTable tblTmp = this.mData.Tables["Plugin"];
					DataRow dr = tblTmp.NewRow();
					dr["Product"] = strProduct;
					dr["Interface"] = ReturnInterfaceDescription(sInterface);
					dr["ClassName"] = de.Key.ToString().Substring(de.Key.ToString().LastIndexOf(".") + 1, de.Key.ToString().Length - de.Key.ToString().LastIndexOf(".") - 1);
			
					FileVersionInfo fvi;
					fvi = System.Diagnostics.FileVersionInfo.GetVersionInfo(myAssembly.Location);
					dr["Version"] = fvi.ProductVersion;
					tblTmp.Rows.Add(dr);
				}
			}

			this.mData.Relations.Add("Product_Interface",mData.Tables["Product"].Columns["Name"], mData.Tables["Interface"].Columns["Product"]);
			this.mData.Relations.Add("Interface_Plugin",new DataColumn[] {mData.Tables["Interface"].Columns["Product"], mData.Tables["Interface"].Columns["Interface"]}, new DataColumn[] {mData.Tables["Plugin"].Columns["Product"], mData.Tables["Plugin"].Columns["Interface"]});
		}


		private void InitProductsGrid()
		{
			GridEXColumn c;

			GridEXTable t = new GridEXTable();
			c = t.Columns.Add("Product");
			c.DataMember = "Product";
			c = t.Columns.Add("Version");
			c.DataMember = "Version";

			this.grdProducts.VisualStyle = VisualStyle.Office2003;
			this.grdProducts.GroupByBoxVisible = false;
			this.grdProducts.RootTable = t;
			this.grdProducts.AllowEdit = InheritableBoolean.False;
			this.grdProducts.ColumnAutoResize = true;
			this.grdProducts.AlternatingColors = true;
			this.grdProducts.AlternatingRowFormatStyle.BackColor = Color.LightGoldenrodYellow;
		}

		private void LoadProductsData()
		{
			MYOB.CSS.CSSApplication currApp = null;

			if (LocalSettings.HomePageApplets["MYOB.CSS.CSSApplication"] != null)
			{
				DataTable dt = new DataTable();
				dt.Columns.Add("Product");
				dt.Columns.Add("Version");

				foreach (DictionaryEntry de in LocalSettings.HomePageApplets["MYOB.CSS.CSSApplication"])
				{
					PlugIn p = (PlugIn) de.Value;
					{
						try
						{
							currApp = (CSSApplication) p.CreateInstance();
							if (currApp == null) continue;
							string versionString = currApp.ProductVersion;
							if (versionString != null)
							{
								PlugIn p1 = (PlugIn) de.Value;
								Assembly myAssembly = Assembly.LoadFrom(p1.AssemblyPath);
								AssemblyProductAttribute productAttribute = (AssemblyProductAttribute) Attribute.GetCustomAttribute(myAssembly, typeof(AssemblyProductAttribute), false);
								string strProduct = productAttribute == null ? "" : productAttribute.Product;
								if (strProduct == "")
								{
									strProduct = myAssembly.GetName().FullName;
								}
								DataRow dr = dt.NewRow();
								dr["Product"] = strProduct;
								dr["Version"] = versionString;
								dt.Rows.Add(dr);
							}
						}
						catch (System.Reflection.TargetInvocationException ex)
						{
							MYOB.Central.Common.AppServices.MessageService.ShowError(ex);
							break;
						}
						catch (Exception ex) //some other error
						{
							MYOB.Central.Common.AppServices.MessageService.ShowError(ex);
							break;
						}
					}
				}
				this.grdProducts.SetDataBinding(dt, "");
			}
		}

		private string ReturnInterfaceDescription(string fullName)
		{
			string simpleName = "";
			switch (fullName)
			{
				case "MYOB.CSSInterface.HomePageItem":
					simpleName = "Home page control";
					break;
				case "MYOB.CSSInterface.ICSSClientFormPlugIn":
					simpleName = "Child form";
					break;
				case "MYOB.CSSInterface.ICSSDisplayMainArea":
					simpleName = "Main area form";
					break;
				case "MYOB.CSSInterface.MainToolBarItems":
					simpleName = "Toolbar items";
					break;
				case "MYOB.CSSInterface.CSSTabSideBarItems":
					simpleName = "Side bar items";
					break;
				case "MYOB.CSSInterface.CSSMenus":
					simpleName = "Menu items";
					break;
				case "MYOB.CSSInterface.ICSSCreationWizardStep":
					simpleName = "Wizard steps";
					break;
				case "MYOB.CSSInterface.CSSUpgrade":
					simpleName = "Upgrades";
					break;
				case "MYOB.CSSInterface.CSSDocuments":
					simpleName = "Document Creation";
					break;
				case "MYOB.CSSInterface.DeleteEntity":
					simpleName = "Delete entity";
					break;
				case "MYOB.CSS.CSSApplication":
					simpleName = "Application";
					break;
				default:
					simpleName = fullName;
					break;
			}
			return simpleName;
		}

		#endregion

		#region " Interface Implementation "
		public void CloseForm(object sender, CSSCancelEventArgs e)
		{
			this.Close();
		}

		#region Field declarations
		private DataSet mData;
		#endregion


		private int mCollectionID;
		public int CollectionID
		{
			get
			{
				return this.mCollectionID;
			}
			set
			{
				this.mCollectionID = value;
			}
		}

		public SideBarGroups Register()
		{
			return new SideBarGroups("Test");
		}
		public PropertyBag Display()
		{
			this.ShowDialog();
			return new PropertyBag();
		}


		#endregion
	}
}
