using Renladex.VPM.Client.UIHelperClasses;
using MYOB.AF.Core.CommonControls;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

namespace Renladex.VPM.Client.ClientFrameWork
{
  public class frmPINnag : frmBase
  {
    private IContainer components;
    private Label _lblPinWarning;
    private MYOBButton _btnOK;
    public System.Threading.Timer NagTimer;

    internal virtual Label lblPinWarning
    {
      get
      {
        return this._lblPinWarning;
      }
      [MethodImpl(MethodImplOptions.Synchronized)] set
      {
        this._lblPinWarning = value;
      }
    }

    internal virtual MYOBButton btnOK
    {
      get
      {
        return this._btnOK;
      }
      [MethodImpl(MethodImplOptions.Synchronized)] set
      {
        MYOBButton.ClickEventHandler handler = new MYOBButton.ClickEventHandler(this.cmdOK_Click);
        if (this._btnOK != null)
          this._btnOK.Click -= handler;
        this._btnOK = value;
        if (this._btnOK == null)
          return;
        this._btnOK.Click += handler;
      }
    }

    public frmPINnag()
    {
      this.Load += new EventHandler(this.frmPINnag_Load);
      this.InitializeComponent();
      this.lblPinWarning.Text = LocalSettings.VPMRSForms.GetString("frmPinNag.PinWarning");
      this.btnOK.Text = LocalSettings.VPMRSForms.GetString("btnOK.Text");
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
      this.lblPinWarning = new Label();
      this.btnOK = new MYOBButton();
      this.SuspendLayout();
      this.lblPinWarning.Font = new Font("Microsoft Sans Serif", 16f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.lblPinWarning.ForeColor = Color.Maroon;
      this.lblPinWarning.Location = new Point(9, 8);
      this.lblPinWarning.Name = "lblPinWarning";
      this.lblPinWarning.Size = new Size(256, 144);
      this.lblPinWarning.TabIndex = 0;
      this.lblPinWarning.Text = "Pin Warning";
      this.lblPinWarning.TextAlign = ContentAlignment.MiddleCenter;
      this.btnOK.BackColor = Color.Red;
      this.btnOK.ForeColor = SystemColors.ControlText;
      this.btnOK.Location = new Point(97, 152);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new Size(80, 24);
      this.btnOK.TabIndex = 7;
      this.btnOK.Text = "OK";
      this.AutoScaleBaseSize = new Size(5, 13);
      this.BackColor = SystemColors.Window;
      this.ClientSize = new Size(274, 184);
      this.ControlBox = false;
      this.Controls.Add((Control) this.btnOK);
      this.Controls.Add((Control) this.lblPinWarning);
      this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmPINnag";
      this.ShowInTaskbar = false;
      this.StartPosition = FormStartPosition.CenterScreen;
      this.Text = "PIN Warning";
      this.TopMost = true;
      this.ResumeLayout(false);
    }

    private void cmdOK_Click(object sender, EventArgs e)
    {
      this.Hide();
    }

    private void frmPINnag_Load(object sender, EventArgs e)
    {
      TimerCallback timerCallback = new TimerCallback(this.TimerCallback);
      this.NagTimer = new System.Threading.Timer(timerCallback, (object) null, 600000, 600000);
    }

    private void TimerCallback(object State)
    {
      frmPINnag.DisplayOnMainThread method = new frmPINnag.DisplayOnMainThread(this.ReShow);
      this.Invoke((Delegate) method);
    }

    private void ReShow()
    {
      this.Show();
    }

    private delegate void DisplayOnMainThread();
  }
}
