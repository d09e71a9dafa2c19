// Stand-in for the Crownwood DotNetMagic WizardControl: a header, a TabControl of pages with hidden tabs, and Back/Next/Finish/Cancel buttons.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Crownwood.DotNetMagic.Controls
{
    /// <summary>
    /// A wizard: the header shows Title and the page's SubTitle; Next raises NextClick (cancel keeps the page) and then
    /// moves on; Back moves back; Finish and Cancel only raise their events. SelectionChanged follows every page change.
    /// </summary>
    public class WizardControl : UserControl
    {
        private readonly PageTabControl tabControl = new PageTabControl();
        private readonly Label titleLabel = new Label();
        private readonly Label subTitleLabel = new Label();
        private readonly PictureBox pictureBox = new PictureBox();
        private readonly Button backButton = new Button();
        private int pendingIndex = -1;

        public WizardControl()
        {
            HeaderPanel = new Panel { Dock = DockStyle.Top, Height = 50, BackColor = SystemColors.Window };
            TrailerPanel = new Panel { Dock = DockStyle.Bottom, Height = 43 };
            NextButton = new Button();
            FinishButton = new Button();
            var cancelButton = new Button();
            WizardPages = new WizardPageCollection(this);

            titleLabel.Font = new Font(Font, FontStyle.Bold);
            titleLabel.BackColor = Color.Transparent;
            titleLabel.SetBounds(8, 6, 380, 18);
            titleLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            subTitleLabel.BackColor = Color.Transparent;
            subTitleLabel.SetBounds(20, 26, 368, 20);
            subTitleLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            pictureBox.Dock = DockStyle.Right;
            pictureBox.Width = 50;
            pictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
            pictureBox.BackColor = Color.Transparent;
            HeaderPanel.Controls.AddRange(new Control[] { titleLabel, subTitleLabel, pictureBox });

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Right, FlowDirection = FlowDirection.RightToLeft, AutoSize = true, WrapContents = false, Padding = new Padding(0, 8, 4, 0), BackColor = Color.Transparent };
            cancelButton.Text = "Cancel";
            FinishButton.Text = "Finish";
            NextButton.Text = "Next >";
            backButton.Text = "< Back";
            buttons.Controls.AddRange(new Control[] { cancelButton, FinishButton, NextButton, backButton });
            TrailerPanel.Controls.Add(buttons);

            backButton.Click += (s, e) => Move(-1);
            NextButton.Click += (s, e) => OnNext();
            FinishButton.Click += (s, e) => FinishClick?.Invoke(this, EventArgs.Empty);
            cancelButton.Click += (s, e) => CancelClick?.Invoke(this, EventArgs.Empty);

            tabControl.Dock = DockStyle.Fill;
            tabControl.SelectedIndexChanged += (s, e) => OnPageChanged();
            Controls.Add(tabControl);
            Controls.Add(TrailerPanel);
            Controls.Add(HeaderPanel);
            tabControl.BringToFront();
            Size = new Size(448, 274);
            UpdateButtons();
        }

        /// <summary>Next was pressed; set Cancel to stay on the page.</summary>
        public event CancelEventHandler NextClick;
        public event EventHandler SelectionChanged;
        public event EventHandler FinishClick;
        public event EventHandler CancelClick;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Panel HeaderPanel { get; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Panel TrailerPanel { get; }

        public Button NextButton { get; }

        public Button FinishButton { get; }

        /// <summary>The pages' TabControl; its tabs are hidden, the buttons move between pages.</summary>
        public TabControl TabControl => tabControl;

        public WizardPageCollection WizardPages { get; }

        public string Title
        {
            get => titleLabel.Text;
            set => titleLabel.Text = value;
        }

        /// <summary>The image at the right of the header.</summary>
        public Image Picture
        {
            get => pictureBox.Image;
            set => pictureBox.Image = value;
        }

        /// <summary>The page shown; may be set before the pages are added.</summary>
        public int SelectedIndex
        {
            get => tabControl.TabPages.Count == 0 ? pendingIndex : tabControl.SelectedIndex;
            set
            {
                if (value >= 0 && value < tabControl.TabPages.Count)
                {
                    pendingIndex = -1;
                    tabControl.SelectedIndex = value;
                }
                else
                {
                    pendingIndex = value;
                }
            }
        }

        internal void PagesChanged()
        {
            if (pendingIndex >= 0 && pendingIndex < tabControl.TabPages.Count)
                SelectedIndex = pendingIndex;
            UpdateHeader();
            UpdateButtons();
        }

        private void OnNext()
        {
            var args = new CancelEventArgs();
            NextClick?.Invoke(this, args);
            if (!args.Cancel)
                Move(1);
        }

        private void Move(int step)
        {
            int index = tabControl.SelectedIndex + step;
            if (index >= 0 && index < tabControl.TabPages.Count)
                tabControl.SelectedIndex = index;
        }

        private void OnPageChanged()
        {
            UpdateHeader();
            UpdateButtons();
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        private void UpdateHeader()
        {
            var page = tabControl.SelectedTab as WizardPage;
            subTitleLabel.Text = page?.SubTitle ?? "";
            bool full = page != null && page.FullPage;
            HeaderPanel.Visible = !full;
            TrailerPanel.Visible = !full;
        }

        private void UpdateButtons()
        {
            int index = tabControl.SelectedIndex;
            backButton.Enabled = index > 0;
            NextButton.Enabled = index >= 0 && index < tabControl.TabPages.Count - 1;
        }

        internal void RefreshPage(WizardPage page)
        {
            if (tabControl.SelectedTab == page)
                UpdateHeader();
        }

        /// <summary>A TabControl whose pages cover the tab strip, so only the buttons change pages.</summary>
        private sealed class PageTabControl : TabControl
        {
            public override Rectangle DisplayRectangle => ClientRectangle;
        }
    }

    /// <summary>The wizard's pages, in order; kept in the TabControl's TabPages.</summary>
    public class WizardPageCollection
    {
        private readonly WizardControl owner;

        internal WizardPageCollection(WizardControl owner)
        {
            this.owner = owner;
        }

        public int Count => owner.TabControl.TabPages.Count;

        public WizardPage this[int index] => (WizardPage)owner.TabControl.TabPages[index];

        public void Add(WizardPage page)
        {
            owner.TabControl.TabPages.Add(page);
            owner.PagesChanged();
        }

        public void AddRange(WizardPage[] pages)
        {
            owner.TabControl.TabPages.AddRange(pages);
            owner.PagesChanged();
        }

        public void Remove(WizardPage page)
        {
            owner.TabControl.TabPages.Remove(page);
            owner.PagesChanged();
        }

        public bool Contains(WizardPage page) => owner.TabControl.TabPages.Contains(page);
    }

    /// <summary>A page of a WizardControl; the control given to Control fills it.</summary>
    public class WizardPage : TabPage
    {
        private Control control;
        private string subTitle = "";

        public string CaptionTitle
        {
            get => Text;
            set => Text = value;
        }

        public string SubTitle
        {
            get => subTitle;
            set
            {
                subTitle = value ?? "";
                ((Parent as TabControl)?.Parent as WizardControl)?.RefreshPage(this);
            }
        }

        /// <summary>Shown without the header and the buttons.</summary>
        public bool FullPage { get; set; }

        public string ToolTip
        {
            get => ToolTipText;
            set => ToolTipText = value;
        }

        /// <summary>Whether the page is the one shown; setting true shows it.</summary>
        public bool Selected
        {
            get => Parent is TabControl tabs && tabs.SelectedTab == this;
            set
            {
                if (value && Parent is TabControl tabs)
                    tabs.SelectedTab = this;
            }
        }

        // Colours of the page's tab; the wizard hides its tabs, so they are kept for the designer only.
        public Color InactiveBackColor { get; set; }
        public Color InactiveTextBackColor { get; set; }
        public Color InactiveTextColor { get; set; }
        public Color SelectBackColor { get; set; }
        public Color SelectTextBackColor { get; set; }
        public Color SelectTextColor { get; set; }

        /// <summary>The content of the page, docked to fill it (it replaces the previous one).</summary>
        public Control Control
        {
            get => control;
            set
            {
                if (control != null && control.Parent == this)
                    Controls.Remove(control);
                control = value;
                if (control != null)
                {
                    control.Dock = DockStyle.Fill;
                    control.Visible = true;
                    Controls.Add(control);
                }
            }
        }
    }
}
