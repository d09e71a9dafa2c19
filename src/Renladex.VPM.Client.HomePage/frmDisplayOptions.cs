using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Renladex.VPM.Client.UIHelperClasses;

namespace Renladex.VPM.Client.HomePage
{
    /// <summary>View ▸ Display Options: which screen opens after log-in, and which My Home view the home page shows.</summary>
    public class frmDisplayOptions : frmBase
    {
        private readonly HomepagesDisplayOptions _options = new HomepagesDisplayOptions();
        private readonly ComboBox cboDefaultView = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 260 };
        private readonly ComboBox cboMyHomeView = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 260 };

        private class Choice
        {
            public object Value;
            public string Text;
            public override string ToString() => Text;
        }

        public frmDisplayOptions()
        {
            Text = LocalSettings.VPMRSForms.GetString("frmDisplayOptions.Text");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            ClientSize = new Size(430, 130);
            _options.LoadData();

            Controls.Add(new Label { Text = LocalSettings.VPMRSForms.GetString("frmDisplayOptions.lblDefaultView.Text"), Location = new Point(12, 15), AutoSize = true });
            cboDefaultView.Location = new Point(158, 12);
            foreach (MYOB.Central.Common.Enums.eDefaultView view in Enum.GetValues(typeof(MYOB.Central.Common.Enums.eDefaultView)).Cast<MYOB.Central.Common.Enums.eDefaultView>().Distinct())
            {
                string text = view == MYOB.Central.Common.Enums.eDefaultView.NoDefaultV3_ClassicView
                    ? LocalSettings.VPMRSForms.GetString("DefaultView.HomepageView") : HomepagesDisplayOptions.GetDefaultViewDisplayName(view);
                cboDefaultView.Items.Add(new Choice { Value = view, Text = text });
            }
            cboDefaultView.SelectedItem = cboDefaultView.Items.Cast<Choice>().FirstOrDefault(c => c.Value.Equals(_options.DefaultView));

            Controls.Add(new Label { Text = LocalSettings.VPMRSForms.GetString("frmDisplayOptions.lblMyHomeView.Text"), Location = new Point(12, 47), AutoSize = true });
            cboMyHomeView.Location = new Point(158, 44);
            foreach (MyHomepageViewInfo view in _options.OrderedMyHomepageViews)
                cboMyHomeView.Items.Add(new Choice { Value = view.ViewId, Text = view.DisplayName });
            cboMyHomeView.SelectedItem = cboMyHomeView.Items.Cast<Choice>().FirstOrDefault(c => (int)c.Value == _options.DefaultMyHomepageViewId)
                                         ?? cboMyHomeView.Items.Cast<Choice>().FirstOrDefault();

            var btnOK = new Button { Text = LocalSettings.VPMRSForms.GetString("btnOK.Text"), DialogResult = DialogResult.OK, Size = new Size(88, 26), Location = new Point(236, 92) };
            var btnCancel = new Button { Text = LocalSettings.VPMRSForms.GetString("btnCancel.Text"), DialogResult = DialogResult.Cancel, Size = new Size(88, 26), Location = new Point(330, 92) };
            btnOK.Click += (s, e) => SaveOptions();
            Controls.AddRange(new Control[] { cboDefaultView, cboMyHomeView, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        private void SaveOptions()
        {
            if (cboDefaultView.SelectedItem is Choice view) _options.DefaultView = (MYOB.Central.Common.Enums.eDefaultView)view.Value;
            if (cboMyHomeView.SelectedItem is Choice home)
            {
                _options.DefaultMyHomepageViewId = (int)home.Value;
                _options.DefaultHomepageViewType = MYOB.Central.Common.Enums.eHomeType.MyHomes;
            }
            _options.Save();
        }
    }
}
