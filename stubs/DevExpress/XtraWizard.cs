// Stand-in for DevExpress WinForms (DevExpress.XtraWizard): written from how ValteVio uses it.
// The wizard shows one page at a time above a row of Back / Next / Finish / Cancel buttons.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraWizard
{
    /// <summary>
    /// Both styles look the same in this stub; the real control draws Wizard97 and Aero pages
    /// differently.
    /// </summary>
    public enum WizardStyle
    {
        Wizard97,
        WizardAero
    }

    public delegate void WizardPageChangedEventHandler(object sender, WizardPageChangedEventArgs e);

    /// <summary>
    /// Only the new page is given; the real arguments also carry the previous page and the
    /// direction of the move.
    /// </summary>
    public class WizardPageChangedEventArgs : EventArgs
    {
        internal WizardPageChangedEventArgs(BaseWizardPage page)
        {
            Page = page;
        }

        public BaseWizardPage Page { get; private set; }
    }

    public class BaseWizardPage : Panel
    {
        private bool allowNext = true;
        private bool allowFinish = true;
        private bool inFlow = true;

        public bool AllowNext
        {
            get { return allowNext; }
            set { allowNext = value; OnButtonsChanged(); }
        }

        public bool AllowFinish
        {
            get { return allowFinish; }
            set { allowFinish = value; OnButtonsChanged(); }
        }

        /// <summary>
        /// Stored but never shown; the real wizard displays it under the page title.
        /// </summary>
        public string DescriptionText { get; set; }

        /// <summary>False takes the page out of the wizard: Next and Back pass over it.</summary>
        public new bool Visible
        {
            get { return inFlow; }
            set { inFlow = value; (Parent as WizardControl)?.UpdateButtons(); }
        }

        private void OnButtonsChanged()
        {
            (Parent as WizardControl)?.UpdateButtons();
        }
    }

    public class WizardPage : BaseWizardPage
    {
    }

    /// <summary>
    /// Laid out like an interior page here; the real welcome and completion pages have their own
    /// layout.
    /// </summary>
    public class WelcomeWizardPage : BaseWizardPage
    {
    }

    public class CompletionWizardPage : BaseWizardPage
    {
    }

    public class WizardPageCollection : Collection<BaseWizardPage>
    {
        private readonly WizardControl owner;

        internal WizardPageCollection(WizardControl owner)
        {
            this.owner = owner;
        }

        public void AddRange(BaseWizardPage[] pages)
        {
            foreach (BaseWizardPage p in pages)
            {
                Add(p);
            }
        }

        protected override void InsertItem(int index, BaseWizardPage item)
        {
            base.InsertItem(index, item);
            owner.PageAdded(item);
        }
    }

    /// <summary>
    /// Next moves on while the page allows it; on the last page Finish raises FinishClick (the
    /// handler closes the form). Cancel closes the form with DialogResult.Cancel.
    /// </summary>
    public class WizardControl : Control, ISupportInitialize
    {
        private readonly WizardPageCollection pages;
        private readonly Panel buttonBar = new Panel();
        private readonly Label titleLabel = new Label();
        private readonly Button backButton = new Button();
        private readonly Button nextButton = new Button();
        private readonly Button finishButton = new Button();
        private readonly Button cancelButton = new Button();
        private BaseWizardPage selectedPage;

        public WizardControl()
        {
            pages = new WizardPageCollection(this);
            titleLabel.Dock = DockStyle.Top;
            titleLabel.Height = 32;
            titleLabel.Font = new Font(Font.FontFamily, 11F, FontStyle.Bold);
            titleLabel.TextAlign = ContentAlignment.MiddleLeft;
            titleLabel.Padding = new Padding(8, 0, 0, 0);
            buttonBar.Dock = DockStyle.Bottom;
            buttonBar.Height = 40;
            SetupButton(backButton, "< Back", 3);
            SetupButton(nextButton, "Next >", 2);
            SetupButton(finishButton, "Finish", 1);
            SetupButton(cancelButton, "Cancel", 0);
            backButton.Click += (s, e) => MoveBy(-1);
            nextButton.Click += (s, e) => OnNext();
            finishButton.Click += (s, e) => OnFinish();
            cancelButton.Click += (s, e) => OnCancel();
            Controls.Add(titleLabel);
            Controls.Add(buttonBar);
        }

        public event WizardPageChangedEventHandler SelectedPageChanged;
        public event CancelEventHandler FinishClick;

        public WizardPageCollection Pages { get { return pages; } }
        /// <summary>
        /// Stored only; the real control makes Next or Finish the form's accept button when this is
        /// true.
        /// </summary>
        public bool UseAcceptButton { get; set; } = true;
        public WizardStyle WizardStyle { get; set; }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        private int SelectedPageIndex
        {
            get { return pages.IndexOf(selectedPage); }
        }

        private void SetupButton(Button button, string text, int slot)
        {
            button.Text = text;
            button.Size = new Size(80, 26);
            button.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            button.Tag = slot;
            buttonBar.Controls.Add(button);
        }

        internal void PageAdded(BaseWizardPage page)
        {
            if (page.Parent != this)
            {
                Controls.Add(page);
            }
            ((Control)page).Visible = selectedPage == null;
            if (selectedPage == null)
            {
                SelectPage(page, false);
            }
            PerformLayout();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            BaseWizardPage page = e.Control as BaseWizardPage;
            if (page != null)
            {
                ((Control)page).Visible = page == selectedPage;
            }
        }

        private void SelectPage(BaseWizardPage page, bool raise)
        {
            if (page == selectedPage)
            {
                return;
            }
            selectedPage = page;
            foreach (BaseWizardPage p in Controls.OfType<BaseWizardPage>())
            {
                ((Control)p).Visible = p == page;
            }
            titleLabel.Text = page != null ? page.Text : string.Empty;
            UpdateButtons();
            PerformLayout();
            if (raise)
            {
                SelectedPageChanged?.Invoke(this, new WizardPageChangedEventArgs(page));
            }
        }

        private void MoveBy(int step)
        {
            int index = NextInFlow(step);
            if (index < 0)
            {
                return;
            }
            SelectPage(pages[index], true);
        }

        /// <summary>The index of the next page in the flow in direction step, or -1.</summary>
        private int NextInFlow(int step)
        {
            for (int index = SelectedPageIndex + step; index >= 0 && index < pages.Count; index += step)
            {
                if (pages[index].Visible)
                {
                    return index;
                }
            }
            return -1;
        }

        private void OnNext()
        {
            if (selectedPage != null && selectedPage.AllowNext)
            {
                MoveBy(1);
            }
        }

        private void OnFinish()
        {
            FinishClick?.Invoke(this, new CancelEventArgs());
        }

        private void OnCancel()
        {
            Form form = FindForm();
            if (form != null)
            {
                form.DialogResult = DialogResult.Cancel;
                form.Close();
            }
        }

        internal void UpdateButtons()
        {
            bool last = NextInFlow(1) < 0;
            backButton.Enabled = NextInFlow(-1) >= 0;
            nextButton.Enabled = !last && selectedPage != null && selectedPage.AllowNext;
            finishButton.Enabled = last && selectedPage.AllowFinish;
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            foreach (Button b in buttonBar.Controls.OfType<Button>())
            {
                int slot = (int)b.Tag;
                b.Location = new Point(buttonBar.Width - (slot + 1) * (b.Width + 8), (buttonBar.Height - b.Height) / 2);
            }
            Rectangle area = new Rectangle(0, titleLabel.Bottom, Width, Math.Max(0, buttonBar.Top - titleLabel.Bottom));
            foreach (BaseWizardPage p in Controls.OfType<BaseWizardPage>())
            {
                p.Bounds = area;
            }
        }
    }
}
