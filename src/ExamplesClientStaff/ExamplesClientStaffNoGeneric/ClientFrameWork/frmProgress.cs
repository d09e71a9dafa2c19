using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;


namespace Renladex.VPM.Client.ClientFrameWork
{
    public class frmProgress : System.Windows.Forms.Form
    {
        private bool mCancelled;
        private int ProgressValue;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ProgressBar _proWait;

        internal virtual System.Windows.Forms.ProgressBar proWait
        {
            get
            {
                return this._proWait;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._proWait = value;
            }
        }

        public frmProgress()
        {
            this.ProgressValue = 1;
            this.InitializeComponent();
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
            this.proWait = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            this.proWait.Location = new Point(8, 8);
            this.proWait.Name = "proWait";
            this.proWait.Size = new System.Drawing.Size(416, 24);
            this.proWait.TabIndex = 0;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(432, 48);
            this.ControlBox = false;
            this.Controls.Add((Control)this.proWait);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "frmProgress";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Running Script";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
