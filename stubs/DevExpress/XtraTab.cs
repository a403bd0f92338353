// Stand-in for DevExpress WinForms (DevExpress.XtraTab): written from how ValteVio uses it.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    /// <summary>
    /// Carries no data; the real event arguments give the previous and the new page.
    /// </summary>
    public class TabPageChangedEventArgs : EventArgs
    {
    }

    public class PageAppearance
    {
        private readonly AppearanceObject header = new AppearanceObject();
        private readonly AppearanceObject pageClient = new AppearanceObject();

        public AppearanceObject Header { get { return header; } }
        public AppearanceObject PageClient { get { return pageClient; } }
    }

    public class XtraTabPage : TabPage
    {
        private readonly PageAppearance appearance = new PageAppearance();

        public XtraTabPage()
        {
            UseVisualStyleBackColor = true;
        }

        public PageAppearance Appearance { get { return appearance; } }
    }

    /// <summary>Tab control whose headers can be hidden; raises SelectedPageChanged on every page switch.</summary>
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        private readonly AppearanceObject appearance = new AppearanceObject();
        private readonly PageAppearance appearancePage = new PageAppearance();
        private DefaultBoolean showTabHeader = DefaultBoolean.Default;
        private XtraTabPage pendingPage;
        private TabPage lastPage;
        private object images;
        private Size defaultItemSize;

        public XtraTabControl()
        {
            defaultItemSize = ItemSize;
        }

        public event TabPageChangedEventHandler SelectedPageChanged;

        /// <summary>
        /// The appearance objects here are only stored and never affect drawing, unlike the real
        /// control.
        /// </summary>
        public new AppearanceObject Appearance { get { return appearance; } }
        public PageAppearance AppearancePage { get { return appearancePage; } }

        public object Images
        {
            get { return images; }
            set { images = value; ImageList = value as ImageList; }
        }

        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set
            {
                if (value != null && !TabPages.Contains(value))
                {
                    // The designer selects a page before adding the pages.
                    pendingPage = value;
                    return;
                }
                pendingPage = null;
                SelectedTab = value;
            }
        }

        public int SelectedTabPageIndex
        {
            get { return SelectedIndex; }
            set { SelectedIndex = value; }
        }

        public DefaultBoolean ShowTabHeader
        {
            get { return showTabHeader; }
            set
            {
                showTabHeader = value;
                // Hiding headers is imitated with flat buttons one pixel high, so a thin strip can
                // remain; the real control removes the header area.
                if (value == DefaultBoolean.False)
                {
                    base.Appearance = TabAppearance.FlatButtons;
                    SizeMode = TabSizeMode.Fixed;
                    ItemSize = new Size(0, 1);
                }
                else
                {
                    base.Appearance = TabAppearance.Normal;
                    SizeMode = TabSizeMode.Normal;
                    ItemSize = defaultItemSize;
                }
            }
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
            if (pendingPage != null && TabPages.Contains(pendingPage))
            {
                SelectedTabPage = pendingPage;
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (pendingPage != null && e.Control == pendingPage)
            {
                SelectedTabPage = pendingPage;
            }
            if (lastPage == null)
            {
                lastPage = SelectedTab;
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (SelectedTab != lastPage)
            {
                lastPage = SelectedTab;
                SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs());
            }
        }
    }
}
