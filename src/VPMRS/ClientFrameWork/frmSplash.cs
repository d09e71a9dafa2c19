using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Crownwood.DotNetMagic.Common;
using MYOB.Central.Common;
using Microsoft.VisualBasic;
using Janus.Windows.GridEX;

namespace Renladex.VPM.Client.ClientFrameWork {
public class frmSplash : System.Windows.Forms.Form {

#region Windows Form Designer generated code
	public frmSplash() : base() {
		this.Paint += new System.Windows.Forms.PaintEventHandler(frmSplash_Paint);
		
		//This call is required by the Windows Form Designer.
		InitializeComponent();
	}
	
	//Form overrides dispose to clean up the component list.
	protected override void Dispose(bool disposing) {
		if (disposing) {
			if ((components != null)) {
				components.Dispose();
			}
		}
		base.Dispose(disposing);
	}
	//Required by the Windows Form Designer
	private System.ComponentModel.IContainer components;

	//NOTE: The following procedure is required by the Windows Form Designer
	//It can be modified using the Windows Form Designer.
	//Do not modify it using the code editor.
	[System.Diagnostics.DebuggerStepThrough()]
	private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSplash));
            this.SuspendLayout();
            // 
            // frmSplash
            // 
            resources.ApplyResources(this, "$this");
            this.Cursor = System.Windows.Forms.Cursors.AppStarting;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmSplash";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);

	}
#endregion
	private void frmSplash_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {
		System.Drawing.Color clr;
		System.Drawing.Bitmap img;
		img = MYOB.Central.Common.AppServices.ResourceService.GetCustomBitmap("MYOB.Branding", "SplashImage");
		clr = img.GetPixel(1, 1);
		img.MakeTransparent(clr);
		e.Graphics.DrawImage(img, 0, 0, img.Width, img.Height);
	}
}
}
