using Renladex.VPM.Client.UIHelperClasses;
using MYOB.AF.Core.CommonControls;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Renladex.VPM.Client.ClientFrameWork
{
  public class frmPins : frmBase
  {
    private bool mCancelPressed;
    private IContainer components;
    private Label _lblSRProfessional;
    private Label _lblAssignment;
    private Label _lblBilling;
    private MYOBButton _cmdOK;
    private MYOBButton _cmdCancel;
    private s6PinEntry _pinSmartReports;
    private s6PinEntry _pinAdvancedAssignments;
    private s6PinEntry _pinAdvancedBilling;
    private Label _lblSystemPIN;
    private TextBox _txtSystemPIN;
    private TextBox _txtRegName;
    private Label _lblRegName;

    internal virtual Label lblSRProfessional
    {
      get
      {
        return this._lblSRProfessional;
      }
      [MethodImpl(MethodImplOptions.Synchronized)] set
      {
        this._lblSRProfessional = value;
      }
    }

    internal virtual Label lblAssignment
    {
      get
      {
        return this._lblAssignment;
      }
      [MethodImpl(MethodImplOptions.Synchronized)] set
      {
        this._lblAssignment = value;
      }
    }

    internal virtual Label lblBilling
    {
      get
      {
        return this._lblBilling;
      }
      [MethodImpl(MethodImplOptions.Synchronized)] set
      {
        this._lblBilling = value;
      }
    }

    internal virtual MYOBButton cmdOK
    {
      get
      {
        return this._cmdOK;
      }
      [MethodImpl(MethodImplOptions.Synchronized)] set
      {
        MYOBButton.ClickEventHandler handler = new MYOBButton.ClickEventHandler(this.cmdOK_Click);
        if (this._cmdOK != null)
          this._cmdOK.Click -= handler;
        this._cmdOK = value;
        if (this._cmdOK == null)
          return;
        this._cmdOK.Click += handler;
      }
    }

    internal virtual MYOBButton cmdCancel
    {
      get
      {
        return this._cmdCancel;
      }
      [MethodImpl(MethodImplOptions.Synchronized)] set
      {
        MYOBButton.ClickEventHandler handler = new MYOBButton.ClickEventHandler(this.cmdCancel_Click);
        if (this._cmdCancel != null)
          this._cmdCancel.Click -= handler;
        this._cmdCancel = value;
        if (this._cmdCancel == null)
          return;
        this._cmdCancel.Click += handler;
      }
    }

    internal virtual s6PinEntry pinSmartReports
    {
      get
      {
        return this._pinSmartReports;
      }
      [MethodImpl(MethodImplOptions.Synchronized)] set
      {
        this._pinSmartReports = value;
      }
    }

    internal virtual s6PinEntry pinAdvancedAssignments
    {
      get
      {
        return this._pinAdvancedAssignments;
      }
      [MethodImpl(MethodImplOptions.Synchronized)] set
      {
        this._pinAdvancedAssignments = value;
      }
    }

    internal virtual s6PinEntry pinAdvancedBilling
    {
      get
      {
        return this._pinAdvancedBilling;
      }
      [MethodImpl(MethodImplOptions.Synchronized)] set
      {
        this._pinAdvancedBilling = value;
      }
    }

    internal virtual Label lblSystemPIN
    {
      get
      {
        return this._lblSystemPIN;
      }
      [MethodImpl(MethodImplOptions.Synchronized)] set
      {
        this._lblSystemPIN = value;
      }
    }

    internal virtual TextBox txtSystemPIN
    {
      get
      {
        return this._txtSystemPIN;
      }
      [MethodImpl(MethodImplOptions.Synchronized)] set
      {
        this._txtSystemPIN = value;
      }
    }

    internal virtual TextBox txtRegName
    {
      get
      {
        return this._txtRegName;
      }
      [MethodImpl(MethodImplOptions.Synchronized)] set
      {
        this._txtRegName = value;
      }
    }

    internal virtual Label lblRegName
    {
      get
      {
        return this._lblRegName;
      }
      [MethodImpl(MethodImplOptions.Synchronized)] set
      {
        this._lblRegName = value;
      }
    }

    public frmPins()
    {
      this.Closing += new CancelEventHandler(this.frmPins_Closing);
      this.InitializeComponent();
      this.pinSmartReports.PinType = MYOB.Central.Common.Enums.PinTypeEnum.VPMRSPro;
      this.pinAdvancedAssignments.PinType = MYOB.Central.Common.Enums.PinTypeEnum.LabourBooking;
      this.pinAdvancedBilling.PinType = MYOB.Central.Common.Enums.PinTypeEnum.AdvBilling;
      this.pinSmartReports.RetrievePin();
      this.pinAdvancedAssignments.RetrievePin();
      this.pinAdvancedBilling.RetrievePin();
      this.lblSystemPIN.Text = LocalSettings.VPMRSForms.GetString("frmPins.lblSytemPIN.Text");
      this.txtSystemPIN.Text = LocalSettings.RegNumber;
      this.lblRegName.Text = LocalSettings.VPMRSForms.GetString("frmPins.lblRegName.Text");
      this.txtRegName.Text = LocalSettings.RegName;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    [DebuggerStepThrough]
    private void InitializeComponent()
    {
      this.lblSRProfessional = new Label();
      this.lblAssignment = new Label();
      this.lblBilling = new Label();
      this.cmdOK = new MYOBButton();
      this.cmdCancel = new MYOBButton();
      this.pinSmartReports = new s6PinEntry();
      this.pinAdvancedAssignments = new s6PinEntry();
      this.pinAdvancedBilling = new s6PinEntry();
      this.lblSystemPIN = new Label();
      this.txtSystemPIN = new TextBox();
      this.txtRegName = new TextBox();
      this.lblRegName = new Label();
      this.SuspendLayout();
      this.lblSRProfessional.Location = new Point(16, 62);
      this.lblSRProfessional.Name = "lblSRProfessional";
      this.lblSRProfessional.Size = new Size(144, 23);
      this.lblSRProfessional.TabIndex = 1;
      this.lblSRProfessional.Text = "Simplified Job Management";
      this.lblAssignment.Location = new Point(16, 92);
      this.lblAssignment.Name = "lblAssignment";
      this.lblAssignment.Size = new Size(144, 23);
      this.lblAssignment.TabIndex = 3;
      this.lblAssignment.Text = "Advanced Assignments";
      this.lblBilling.Location = new Point(16, 122);
      this.lblBilling.Name = "lblBilling";
      this.lblBilling.Size = new Size(144, 23);
      this.lblBilling.TabIndex = 5;
      this.lblBilling.Text = "Advanced Billing";
      this.cmdOK.BackColor = Color.Red;
      this.cmdOK.DialogResult = DialogResult.None;
      this.cmdOK.ForeColor = SystemColors.ControlText;
      this.cmdOK.Image = (Image) null;
      this.cmdOK.Location = new Point(440, 8);
      this.cmdOK.Name = "cmdOK";
      this.cmdOK.Size = new Size(80, 24);
      this.cmdOK.TabIndex = 21;
      this.cmdOK.Text = "OK";
      this.cmdOK.ToolTip = "";
      this.cmdCancel.BackColor = Color.Red;
      this.cmdCancel.DialogResult = DialogResult.Cancel;
      this.cmdCancel.ForeColor = SystemColors.ControlText;
      this.cmdCancel.Image = (Image) null;
      this.cmdCancel.Location = new Point(440, 35);
      this.cmdCancel.Name = "cmdCancel";
      this.cmdCancel.Size = new Size(80, 24);
      this.cmdCancel.TabIndex = 22;
      this.cmdCancel.Text = "Cancel";
      this.cmdCancel.ToolTip = "";
      this.pinSmartReports.BackColor = SystemColors.Window;
      this.pinSmartReports.Location = new Point(160, 62);
      this.pinSmartReports.Name = "pinSmartReports";
      this.pinSmartReports.PIN = "---";
      this.pinSmartReports.PinType = MYOB.Central.Common.Enums.PinTypeEnum.VPMRSPro;
      this.pinSmartReports.Size = new Size(248, 24);
      this.pinSmartReports.TabIndex = 8;
      this.pinAdvancedAssignments.BackColor = SystemColors.Window;
      this.pinAdvancedAssignments.Location = new Point(160, 92);
      this.pinAdvancedAssignments.Name = "pinAdvancedAssignments";
      this.pinAdvancedAssignments.PIN = "---";
      this.pinAdvancedAssignments.PinType = MYOB.Central.Common.Enums.PinTypeEnum.LabourBooking;
      this.pinAdvancedAssignments.Size = new Size(240, 24);
      this.pinAdvancedAssignments.TabIndex = 9;
      this.pinAdvancedBilling.BackColor = SystemColors.Window;
      this.pinAdvancedBilling.Location = new Point(160, 122);
      this.pinAdvancedBilling.Name = "pinAdvancedBilling";
      this.pinAdvancedBilling.PIN = "---";
      this.pinAdvancedBilling.PinType = MYOB.Central.Common.Enums.PinTypeEnum.AdvBilling;
      this.pinAdvancedBilling.Size = new Size(240, 24);
      this.pinAdvancedBilling.TabIndex = 10;
      this.lblSystemPIN.Location = new Point(16, 35);
      this.lblSystemPIN.Name = "lblSystemPIN";
      this.lblSystemPIN.Size = new Size(136, 23);
      this.lblSystemPIN.TabIndex = 11;
      this.lblSystemPIN.Text = "System PIN";
      this.txtSystemPIN.Location = new Point(160, 36);
      this.txtSystemPIN.Name = "txtSystemPIN";
      this.txtSystemPIN.Size = new Size(216, 20);
      this.txtSystemPIN.TabIndex = 7;
      this.txtSystemPIN.Text = "txtSystemPIN";
      this.txtRegName.Location = new Point(160, 8);
      this.txtRegName.Name = "txtRegName";
      this.txtRegName.Size = new Size(216, 20);
      this.txtRegName.TabIndex = 6;
      this.txtRegName.Text = "TextBox1";
      this.lblRegName.Location = new Point(16, 8);
      this.lblRegName.Name = "lblRegName";
      this.lblRegName.Size = new Size(136, 23);
      this.lblRegName.TabIndex = 13;
      this.lblRegName.Text = "Registered Name";
      this.AcceptButton = (IButtonControl) this.cmdOK;
      this.AutoScaleBaseSize = new Size(5, 13);
      this.BackColor = SystemColors.Window;
      this.CancelButton = (IButtonControl) this.cmdCancel;
      this.ClientSize = new Size(530, 155);
      this.Controls.Add((Control) this.txtRegName);
      this.Controls.Add((Control) this.lblRegName);
      this.Controls.Add((Control) this.txtSystemPIN);
      this.Controls.Add((Control) this.lblSystemPIN);
      this.Controls.Add((Control) this.pinAdvancedBilling);
      this.Controls.Add((Control) this.pinAdvancedAssignments);
      this.Controls.Add((Control) this.cmdCancel);
      this.Controls.Add((Control) this.cmdOK);
      this.Controls.Add((Control) this.lblBilling);
      this.Controls.Add((Control) this.lblAssignment);
      this.Controls.Add((Control) this.pinSmartReports);
      this.Controls.Add((Control) this.lblSRProfessional);
      this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
      this.Name = "frmPins";
      this.StartPosition = FormStartPosition.CenterScreen;
      this.Text = "System PIN's";
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private void cmdOK_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    private void cmdCancel_Click(object sender, EventArgs e)
    {
      this.mCancelPressed = true;
      this.Close();
    }

    private void frmPins_Closing(object sender, CancelEventArgs e)
    {
    }
  }
}
