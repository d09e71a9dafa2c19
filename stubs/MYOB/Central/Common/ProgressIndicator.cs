// Stand-in for MYOB.Central.Common.AppServices.ProgressIndicator: a small progress window over the owner form,
// callable from a worker thread (calls are marshalled to the owner's UI thread).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MYOB.Central.Common.AppServices
{
    public sealed class ProgressIndicator
    {
        private static readonly ProgressIndicator instance = new ProgressIndicator();
        public static ProgressIndicator Instance { get { return instance; } }

        private Form owner;
        private Form window;
        private Label tips;
        private ProgressBar bar;
        private bool topMost;
        private int maximum = 100;
        private string titleText = "";
        private bool determinate = true;

        private ProgressIndicator() { }

        public void Init(string tipsText, Form ownerForm, bool topMostWindow, int max)
        {
            owner = ownerForm;
            topMost = topMostWindow;
            maximum = max;
            OnUi(() =>
            {
                Build();
                tips.Text = tipsText ?? "";
                bar.Maximum = Math.Max(1, max);
                bar.Value = 0;
            });
        }

        public string TitleText
        {
            get { return titleText; }
            set { titleText = value ?? ""; OnUi(() => { Build(); window.Text = titleText; }); }
        }

        public bool DeterminateProgressBar
        {
            get { return determinate; }
            set { determinate = value; OnUi(() => { Build(); bar.Style = determinate ? ProgressBarStyle.Continuous : ProgressBarStyle.Marquee; }); }
        }

        public void Show()
        {
            OnUi(() =>
            {
                Build();
                if (window.Visible) return;
                if (owner != null && !owner.IsDisposed)
                {
                    window.StartPosition = FormStartPosition.Manual;
                    window.Location = new Point(owner.Left + (owner.Width - window.Width) / 2, owner.Top + (owner.Height - window.Height) / 2);
                    window.Show(owner);
                }
                else
                {
                    window.StartPosition = FormStartPosition.CenterScreen;
                    window.Show();
                }
            });
        }

        public void Hide()
        {
            OnUi(() => { if (window != null && !window.IsDisposed) window.Hide(); });
        }

        private void Build()
        {
            if (window != null && !window.IsDisposed) { window.TopMost = topMost; return; }
            window = new Form
            {
                FormBorderStyle = FormBorderStyle.FixedDialog, ControlBox = false, ShowInTaskbar = false,
                MinimizeBox = false, MaximizeBox = false, ClientSize = new Size(360, 80), Text = titleText, TopMost = topMost
            };
            tips = new Label { Location = new Point(12, 10), Size = new Size(336, 30) };
            bar = new ProgressBar
            {
                Location = new Point(12, 46), Size = new Size(336, 20), Maximum = Math.Max(1, maximum),
                Style = determinate ? ProgressBarStyle.Continuous : ProgressBarStyle.Marquee
            };
            window.Controls.Add(tips);
            window.Controls.Add(bar);
        }

        private void OnUi(Action action)
        {
            Control target = owner != null && !owner.IsDisposed && owner.IsHandleCreated ? owner : null;
            if (target != null && target.InvokeRequired) target.Invoke(action);
            else action();
        }
    }
}
