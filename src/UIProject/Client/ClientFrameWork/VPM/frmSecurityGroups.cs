using System;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Data;

using MYOB.Central.WS;
using Renladex.VPM.Client.UIHelperClasses;
using Renladex.VPM.Client.Employee;
using System.Diagnostics;

namespace Renladex.VPM.Client.ClientFrameWork
{
    public class frmSecurityGroups : frmEmployeeSecurityGroups
    {
        #region Security Groups
        private System.ComponentModel.IContainer components = null;
        private DataTable dtEmployeeGroups;

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public frmSecurityGroups() : base()
        {
            // Set local data
            dtEmployeeGroups = new DataTable();

            // Required for Windows Form Designer support
            InitializeComponent();
        }

        protected override void Dispose( bool disposing )
        {
            if (disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            this.Text = "frmSecurityGroups";
        }

        #endregion

        #region Properties

        /// <summary>
        /// The groups added to the Grid (but not required to be saved)
        /// </summary>
        private DataTable EmployeeGroups
        {
            get { return dtEmployeeGroups; }
            set { dtEmployeeGroups = value; }
        }

        #endregion

        #region Methods

        private void DefineDataTables()
        {
            EmployeeGroups.Columns.Add("ID", typeof(int));
            EmployeeGroups.Columns.Add("Description", typeof(string));
            grdGroups.SetDataBinding(EmployeeGroups, "");
        }

        /// <summary>
        /// Get the default security group
        /// </summary>
        private void LoadDefaultGroups()
        {
            DataSet ds = WebServices.Core.WzdDefaultGroup(LocalSettings.ConnectionStringKey, (int)LocalSettings.Modules.CLM);

            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                DataRow drGroup = EmployeeGroups.NewRow();

                drGroup["ID"] = ds.Tables[0].Rows[0]["ID"];
                drGroup["Description"] = ds.Tables[0].Rows[0]["Description"];

                EmployeeGroups.Rows.Add(drGroup);
                EmployeeGroups.AcceptChanges();
            }
        }

        #endregion

        #region XML Methods

        public void GetSecurityGroupsXML(XmlTextWriter xw)
        {
            try
            {
                xw.WriteStartElement("EmployeeGroups");
                foreach (DataRow drGroup in EmployeeGroups.Rows)
                {
                    if (drGroup.RowState != DataRowState.Deleted)
                    {
                        xw.WriteStartElement("Table");
                        xw.WriteAttributeString("ID", UIHelperClass.NZ(drGroup["ID"], "").ToString());
                        xw.WriteEndElement();
                    }
                }
                xw.WriteEndElement();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #endregion 

        #region Overrides

        /// <summary>
        /// Check valid information before moving to the next screen
        /// </summary>
        /// <returns>True if valid</returns>
        public bool IsValid()
        {
            if (grdGroups.RowCount > 0)
            {
                return true;
            }
            else
            {
                // No Groups added - user wont be able to do anything
                MessageBox.Show(LocalSettings.VPMRSErrors.GetString("frmAuthorisation.grdGroup.MustHaveGroup.Message"), LocalSettings.VPMRSErrors.GetString("frmAuthorisation.grdGroup.MustHaveGroup.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// PPR 9345 - override Onload event to load the Default Groups AFTER the DataBinding has been defined
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            if (!this.DesignMode)
            {
                // Initial formatting of controls
                this.FormatScreen();

                // Wire up any generic events for buttons, etc.
                this.AddEventHandlers();

                // Initialise the Grid
                this.InitGrid();

                #region PPR8870 Default Groups
                DefineDataTables();
                LoadDefaultGroups();
                #endregion
            }
        }

        /// <summary>
        /// Trap Function Key events
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // PPR 15/07/03 - NI SG24 - Help - if Form is open (inbox, salesorder, etc) stop Topic from opening
            if (e.KeyCode == Keys.F1)
            {
                e.Handled = HelpFunctions.ShowHelp(this, true);
            }
        }
        #endregion

        #endregion
    }
}
