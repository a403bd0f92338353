// Stand-in for DevComponents DotNetBar SuperTabControl (namespace DevComponents.DotNetBar), written
// from how ValteVio uses it: a tab strip of SuperTabItems, each with a SuperTabControlPanel
// (AttachedControl) that fills the rest of the control. Only the selected tab's panel is shown;
// changing the selection raises SelectedTabChanged.

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class SuperTabStripSelectedTabChangedEventArgs : EventArgs
    {
        public SuperTabStripSelectedTabChangedEventArgs(BaseItem oldValue, BaseItem newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public BaseItem OldValue { get; }
        public BaseItem NewValue { get; }
    }

    public class SuperTabItem : BaseItem
    {
        private Control attachedControl;

        /// <summary>The panel shown while this tab is selected.</summary>
        public Control AttachedControl
        {
            get { return attachedControl; }
            set
            {
                attachedControl = value;
                SuperTabControlPanel panel = value as SuperTabControlPanel;
                if (panel != null && panel.TabItem != this) panel.TabItem = this;
                Changed();
            }
        }
    }

    public class SuperTabControlPanel : Panel
    {
        private SuperTabItem tabItem;

        public SuperTabItem TabItem
        {
            get { return tabItem; }
            set
            {
                tabItem = value;
                if (value != null && value.AttachedControl != this) value.AttachedControl = this;
            }
        }

        // Appearance; kept, not used for drawing.
        public Color CanvasColor { get; set; } = Color.Empty;
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
    }

    /// <summary>The close and menu buttons of the strip; kept, not drawn.</summary>
    public class SuperTabControlBox : BaseItem
    {
        public BaseItem CloseBox { get; } = new BaseItem();
        public BaseItem MenuBox { get; } = new BaseItem();
    }

    /// <summary>
    /// Tabs cannot be dragged to a new place in this stub even when ReorderTabsEnabled is set;
    /// DotNetBar lets the user reorder tabs by dragging when it is true.
    /// </summary>
    public class SuperTabControl : Control, ISupportInitialize
    {
        private readonly TabStrip strip;
        private SuperTabItem selected;
        private int pendingIndex = -1;
        private eTabStripAlignment tabAlignment;

        public SuperTabControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            strip = new TabStrip(this);
            Controls.Add(strip);
            Tabs.CollectionChanged += (s, e) => TabsChanged();
            ApplyAlignment();
        }

        public event EventHandler<SuperTabStripSelectedTabChangedEventArgs> SelectedTabChanged;

        public SubItemsCollection Tabs { get; } = new SubItemsCollection();

        public SuperTabControlBox ControlBox { get; } = new SuperTabControlBox();

        public SuperTabItem SelectedTab
        {
            get { return selected; }
            set { Select(value); }
        }

        public int SelectedTabIndex
        {
            get { return selected == null ? pendingIndex : Tabs.IndexOf(selected); }
            set
            {
                if (value >= 0 && value < Tabs.Count) Select(Tabs[value] as SuperTabItem);
                else pendingIndex = value;
            }
        }

        public eTabStripAlignment TabAlignment
        {
            get { return tabAlignment; }
            set
            {
                tabAlignment = value;
                ApplyAlignment();
            }
        }

        public Font TabFont { get; set; }
        public Font SelectedTabFont { get; set; }

        // Appearance; kept, not used for drawing.
        public bool ReorderTabsEnabled { get; set; }
        public eSuperTabStyle TabStyle { get; set; }
        /// <summary>
        /// Kept only: the strip always draws its text horizontally here, whatever this holds, while
        /// in DotNetBar false turns the text of tabs on a Left or Right strip vertical.
        /// </summary>
        public bool HorizontalText { get; set; } = true;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            ShowSelectedPanel();
        }

        private void Select(SuperTabItem item)
        {
            if (item == selected) return;
            SuperTabItem old = selected;
            selected = item;
            pendingIndex = -1;
            ShowSelectedPanel();
            strip.Invalidate();
            SelectedTabChanged?.Invoke(this, new SuperTabStripSelectedTabChangedEventArgs(old, item));
        }

        private void TabsChanged()
        {
            foreach (BaseItem item in Tabs) item.ContainerControl = this;
            if (selected != null && !Tabs.Contains(selected)) selected = null;
            if (selected == null && Tabs.Count > 0)
            {
                int index = pendingIndex >= 0 && pendingIndex < Tabs.Count ? pendingIndex : 0;
                if (pendingIndex < 0 || pendingIndex < Tabs.Count) Select(Tabs[index] as SuperTabItem);
            }
            ShowSelectedPanel();
            strip.UpdateSize();
        }

        internal void ItemChanged(BaseItem item)
        {
            strip.UpdateSize();
            strip.Invalidate();
        }

        private void ShowSelectedPanel()
        {
            foreach (BaseItem item in Tabs)
            {
                SuperTabItem tab = item as SuperTabItem;
                if (tab?.AttachedControl != null) tab.AttachedControl.Visible = tab == selected;
            }
        }

        private void ApplyAlignment()
        {
            switch (tabAlignment)
            {
                case eTabStripAlignment.Left: strip.Dock = DockStyle.Left; break;
                case eTabStripAlignment.Right: strip.Dock = DockStyle.Right; break;
                // Every alignment other than Left or Right, Bottom included, docks the strip at
                // the top in this stub; DotNetBar puts a Bottom strip below the panels.
                default: strip.Dock = DockStyle.Top; break;
            }
            strip.UpdateSize();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // Docking lays out the last control first, so the strip stays last and the panels
            // fill what it leaves.
            if (e.Control != strip) strip.SendToBack();
            ShowSelectedPanel();
        }

        /// <summary>Draws the visible tabs and selects the one clicked.</summary>
        private class TabStrip : Control
        {
            private readonly SuperTabControl owner;
            private readonly List<KeyValuePair<Rectangle, SuperTabItem>> tabRects = new List<KeyValuePair<Rectangle, SuperTabItem>>();

            public TabStrip(SuperTabControl owner)
            {
                this.owner = owner;
                SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            }

            private bool Vertical => Dock == DockStyle.Left || Dock == DockStyle.Right;

            private Font TabFont => owner.TabFont ?? owner.Font;

            private Font SelectedFont => owner.SelectedTabFont ?? TabFont;

            public void UpdateSize()
            {
                if (Vertical)
                {
                    int w = 40;
                    foreach (SuperTabItem tab in VisibleTabs()) w = Math.Max(w, TextRenderer.MeasureText(tab.Text, SelectedFont).Width + 16);
                    Width = w;
                }
                else Height = SelectedFont.Height + 10;
                Invalidate();
            }

            private IEnumerable<SuperTabItem> VisibleTabs()
            {
                foreach (BaseItem item in owner.Tabs)
                {
                    SuperTabItem tab = item as SuperTabItem;
                    if (tab != null && tab.Visible) yield return tab;
                }
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                tabRects.Clear();
                int pos = 0;
                int rowHeight = SelectedFont.Height + 10;
                foreach (SuperTabItem tab in VisibleTabs())
                {
                    Font font = tab == owner.selected ? SelectedFont : TabFont;
                    Rectangle r;
                    if (Vertical) r = new Rectangle(0, pos, Width - 1, rowHeight);
                    else r = new Rectangle(pos, 0, TextRenderer.MeasureText(tab.Text, font).Width + 16, Height - 1);
                    pos += Vertical ? r.Height : r.Width;
                    tabRects.Add(new KeyValuePair<Rectangle, SuperTabItem>(r, tab));
                    if (tab == owner.selected) e.Graphics.FillRectangle(SystemBrushes.Window, r);
                    e.Graphics.DrawRectangle(SystemPens.ControlDark, r);
                    TextRenderer.DrawText(e.Graphics, TextMarkup.ToPlain(tab.Text), font, r, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
                }
            }

            protected override void OnMouseDown(MouseEventArgs e)
            {
                base.OnMouseDown(e);
                if (e.Button != MouseButtons.Left) return;
                foreach (KeyValuePair<Rectangle, SuperTabItem> tab in tabRects)
                {
                    if (tab.Key.Contains(e.Location)) owner.Select(tab.Value);
                }
            }
        }
    }
}
