// Stand-in for DevExpress WinForms (DevExpress.XtraBars): written from how ValteVio uses it.
// A BarManager shows each Bar as a ToolStrip (its BarControl) inside the BarDockControl on the
// bar's side; every item link becomes a ToolStrip item, so the user clicks them as usual.
// Styling settings (paint styles, appearances, bar options) keep their values.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars.Controls;
using DevExpress.XtraBars.ViewInfo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarDockStyle
    {
        None,
        Left,
        Top,
        Right,
        Bottom,
        Standalone
    }

    [Flags]
    public enum BarCanDockStyle
    {
        None = 0,
        Floating = 1,
        Left = 2,
        Top = 4,
        Right = 8,
        Bottom = 16,
        Standalone = 32,
        All = 63
    }

    public enum BarItemVisibility
    {
        Always,
        Never,
        OnlyInCustomizing,
        OnlyInRuntime
    }

    public enum BarItemPaintStyle
    {
        Standard,
        Caption,
        CaptionInMenu,
        CaptionGlyph
    }

    [Flags]
    public enum BarLinkUserDefines
    {
        None = 0,
        PaintStyle = 1,
        Width = 2,
        Caption = 4,
        Glyph = 8,
        KeyTip = 16
    }

    public enum BarButtonStyle
    {
        Default,
        DropDown,
        Check,
        CheckDropDown
    }

    public enum BarItemLinkAlignment
    {
        Default,
        Left,
        Right
    }

    public enum BarStaticItemSize
    {
        None,
        Content,
        Spring
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        internal ItemClickEventArgs(BarItemLink link)
        {
            Link = link;
        }

        public BarItemLink Link { get; private set; }
    }

    public delegate void ListItemClickEventHandler(object sender, ListItemClickEventArgs e);

    public class ListItemClickEventArgs : EventArgs
    {
        internal ListItemClickEventArgs(int index)
        {
            Index = index;
        }

        public int Index { get; private set; }
    }

    /// <summary>Implemented by bars that compute their own docked size.</summary>
    public interface IDockableObject
    {
        Size CalcSize(int width);
    }

    public class BarManagerCategory
    {
        public BarManagerCategory(string name, Guid guid)
            : this(name, guid, true)
        {
        }

        /// <summary>
        /// The name, guid and visible arguments are ignored here; DevExpress keeps them as the
        /// category's Name, Guid and Visible.
        /// </summary>
        public BarManagerCategory(string name, Guid guid, bool visible)
        {
        }
    }

    public class BarAndDockingController : Component, ISupportInitialize
    {
        /// <summary>
        /// Holds no settings in this stub; DevExpress uses this component to share look-and-feel
        /// and paint settings among bar and dock managers.
        /// </summary>
        public BarAndDockingController()
        {
        }

        public BarAndDockingController(IContainer container)
        {
            container?.Add(this);
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    public class BarManagerCategoryCollection : Collection<BarManagerCategory>
    {
        public void AddRange(BarManagerCategory[] categories)
        {
            foreach (BarManagerCategory c in categories)
            {
                Add(c);
            }
        }
    }

    public class RepositoryItemCollection : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items)
        {
            foreach (RepositoryItem i in items)
            {
                Add(i);
            }
        }
    }

    public class BarDockControls : Collection<BarDockControl>
    {
    }

    public class Bars : Collection<Bar>
    {
        private readonly BarManager manager;

        internal Bars(BarManager manager)
        {
            this.manager = manager;
        }

        public void AddRange(Bar[] bars)
        {
            foreach (Bar b in bars)
            {
                Add(b);
            }
        }

        protected override void InsertItem(int index, Bar item)
        {
            base.InsertItem(index, item);
            manager.LayoutChanged();
        }

        protected override void RemoveItem(int index)
        {
            Bar bar = this[index];
            base.RemoveItem(index);
            bar.RemoveControl();
            manager.LayoutChanged();
        }
    }

    public class BarItems : Collection<BarItem>
    {
        public void AddRange(BarItem[] items)
        {
            foreach (BarItem i in items)
            {
                Add(i);
            }
        }
    }

    /// <summary>Holds the bars and items of a form and puts the bars on screen.</summary>
    public class BarManager : Component, ISupportInitialize, IDXMenuManager
    {
        private readonly Bars bars;
        private readonly BarItems items;
        private readonly BarDockControls dockControls;
        private readonly BarManagerCategoryCollection categories = new BarManagerCategoryCollection();
        private readonly RepositoryItemCollection repositoryItems = new RepositoryItemCollection();
        private Control form;
        private int initCount;

        public BarManager()
        {
            bars = new Bars(this);
            items = new BarItems();
            dockControls = new BarDockControls();
        }

        public BarManager(IContainer container)
            : this()
        {
            container?.Add(this);
        }

        public Bars Bars { get { return bars; } }
        public BarItems Items { get { return items; } }
        public BarDockControls DockControls { get { return dockControls; } }
        public BarManagerCategoryCollection Categories { get { return categories; } }
        public RepositoryItemCollection RepositoryItems { get { return repositoryItems; } }
        public BarAndDockingController Controller { get; set; }
        public Docking.DockManager DockManager { get; set; }
        /// <summary>
        /// Kept only: no link takes an image from this collection here, while DevExpress draws the
        /// entry at an item's ImageIndex when the item has no Glyph.
        /// </summary>
        public object Images { get; set; }
        /// <summary>
        /// Kept only: the bar named here is shown like any other, while DevExpress draws it as the
        /// form's main menu.
        /// </summary>
        public Bar MainMenu { get; set; }
        public int MaxItemId { get; set; }
        /// <summary>
        /// This stub has no customization menu or dialog, so this changes nothing; in DevExpress it
        /// lets the user customize the bars at run time.
        /// </summary>
        public bool AllowCustomization { get; set; } = true;
        /// <summary>
        /// Nothing is saved in this stub; DevExpress stores the bar layout in the registry when
        /// this is true.
        /// </summary>
        public bool AutoSaveInRegistry { get; set; }

        public Control Form
        {
            get { return form; }
            set { form = value; LayoutChanged(); }
        }

        void ISupportInitialize.BeginInit()
        {
            initCount++;
        }

        void ISupportInitialize.EndInit()
        {
            if (initCount > 0)
            {
                initCount--;
            }
            LayoutChanged();
        }

        /// <summary>Puts every bar into the dock control for its side (or straight on the form).</summary>
        internal void LayoutChanged()
        {
            if (initCount > 0 || form == null)
            {
                return;
            }
            foreach (Bar bar in bars)
            {
                bar.Show(FindDockControl(bar.DockStyle));
            }
            foreach (BarDockControl dc in dockControls)
            {
                dc.UpdateSize();
            }
        }

        private Control FindDockControl(BarDockStyle style)
        {
            // None and Standalone fall through to Top here, so such a bar goes into the top dock
            // control or straight onto the form; DevExpress floats a None bar in its own window
            // and leaves a Standalone bar to a standalone dock control.
            DockStyle dock = style == BarDockStyle.Bottom ? DockStyle.Bottom
                : style == BarDockStyle.Left ? DockStyle.Left
                : style == BarDockStyle.Right ? DockStyle.Right
                : DockStyle.Top;
            BarDockControl dc = dockControls.FirstOrDefault(d => d.Dock == dock);
            if (dc != null)
            {
                if (dc.Parent == null)
                {
                    form.Controls.Add(dc);
                }
                return dc;
            }
            return form;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (Bar bar in bars)
                {
                    bar.RemoveControl();
                }
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>Panel along one side of the form that holds the docked bars and sizes itself to them.</summary>
    public class BarDockControl : Panel
    {
        internal void UpdateSize()
        {
            bool vertical = Dock == DockStyle.Left || Dock == DockStyle.Right;
            int size = 0;
            foreach (Control c in Controls)
            {
                BarControl bar = c as BarControl;
                // Visible reads false until the form is shown, so the bar's own setting is used.
                if (bar != null ? bar.Bar.Visible : c.Visible)
                {
                    size += vertical ? c.PreferredSize.Width : c.PreferredSize.Height;
                }
            }
            if (vertical)
            {
                Width = size;
            }
            else
            {
                Height = size;
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            e.Control.Resize += (s, a) => UpdateSize();
            UpdateSize();
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            UpdateSize();
        }
    }

    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; } = true;
        public bool DisableClose { get; set; }
        public bool DisableCustomization { get; set; }
        public bool DrawBorder { get; set; } = true;
        public bool MultiLine { get; set; }
        public bool UseWholeRow { get; set; }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item)
            : this(item, false)
        {
        }

        public LinkPersistInfo(BarItem item, bool beginGroup)
        {
            Item = item;
            BeginGroup = beginGroup;
            Visible = true;
        }

        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, BarItemPaintStyle paintStyle)
            : this(item, false)
        {
            UserDefine = userDefine;
            PaintStyle = paintStyle;
        }

        /// <summary>
        /// The keyTip, mostRecentlyUsed and glyph arguments are dropped, so a link glyph never
        /// replaces the item's Glyph here, even with BarLinkUserDefines.Glyph set, as it does in
        /// DevExpress.
        /// </summary>
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string keyTip, bool beginGroup,
            bool visible, bool mostRecentlyUsed, int width, Image glyph, BarItemPaintStyle paintStyle)
            : this(item, beginGroup)
        {
            UserDefine = userDefine;
            Visible = visible;
            Width = width;
            PaintStyle = paintStyle;
        }

        internal BarItem Item { get; private set; }
        internal bool BeginGroup { get; private set; }
        internal bool Visible { get; private set; }
        internal int Width { get; private set; }
        internal BarLinkUserDefines UserDefine { get; private set; }
        internal BarItemPaintStyle PaintStyle { get; private set; }
    }

    public class LinksInfo : Collection<LinkPersistInfo>
    {
        internal event EventHandler Changed;

        public void AddRange(LinkPersistInfo[] links)
        {
            foreach (LinkPersistInfo l in links)
            {
                base.InsertItem(Count, l);
            }
            Changed?.Invoke(this, EventArgs.Empty);
        }

        protected override void InsertItem(int index, LinkPersistInfo item)
        {
            base.InsertItem(index, item);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>One place where an item is shown: a ToolStrip item in a bar or a menu.</summary>
    public class BarItemLink
    {
        internal BarItemLink(BarItem item, LinkPersistInfo info)
        {
            Item = item;
            Info = info;
        }

        public BarItem Item { get; private set; }

        internal LinkPersistInfo Info { get; private set; }
        internal ToolStripItem ToolStripItem { get; set; }
        internal ToolStripSeparator Separator { get; set; }

        public Rectangle ScreenBounds
        {
            get
            {
                ToolStripItem t = ToolStripItem;
                if (t == null || t.Owner == null)
                {
                    return Rectangle.Empty;
                }
                return new Rectangle(t.Owner.PointToScreen(t.Bounds.Location), t.Bounds.Size);
            }
        }

        internal BarItemPaintStyle PaintStyle
        {
            get
            {
                if (Info != null && (Info.UserDefine & BarLinkUserDefines.PaintStyle) != 0)
                {
                    return Info.PaintStyle;
                }
                return Item.PaintStyle;
            }
        }
    }

    /// <summary>A toolbar, status bar or main menu. Its BarControl is the ToolStrip the user sees.</summary>
    public class Bar
    {
        private readonly LinksInfo linksPersistInfo = new LinksInfo();
        private readonly BarOptions optionsBar = new BarOptions();
        private readonly List<BarItemLink> links = new List<BarItemLink>();
        private BarControl barControl;
        private string text;
        private bool visible = true;

        public Bar()
        {
            linksPersistInfo.Changed += (s, e) => RebuildLinks();
        }

        public string BarName { get; set; }
        /// <summary>
        /// DockCol and DockRow are kept only; each bar takes a row of its own in its dock control
        /// in the order the manager shows it, while DevExpress places each bar at this column and
        /// row.
        /// </summary>
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public BarCanDockStyle CanDockStyle { get; set; } = BarCanDockStyle.All;
        public Point FloatLocation { get; set; }
        /// <summary>
        /// No bar merging happens in this stub, so this has no effect; DevExpress reads it when the
        /// bars of an MDI child merge into those of its parent.
        /// </summary>
        public DefaultBoolean HideWhenMerging { get; set; } = DefaultBoolean.Default;
        public BarOptions OptionsBar { get { return optionsBar; } }
        public LinksInfo LinksPersistInfo { get { return linksPersistInfo; } }

        public string Text
        {
            get { return text; }
            set
            {
                text = value;
                if (barControl != null)
                {
                    barControl.Text = value;
                }
            }
        }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (barControl != null)
                {
                    barControl.Visible = value;
                    (barControl.Parent as BarDockControl)?.UpdateSize();
                }
            }
        }

        /// <summary>The control that shows the bar (null until the manager has put it on a form).</summary>
        public Control BarControl { get { return barControl; } }

        internal void Show(Control host)
        {
            if (barControl == null)
            {
                barControl = new BarControl(this);
                barControl.Text = text;
                barControl.Visible = visible;
                RebuildLinks();
            }
            if (barControl.Parent != host)
            {
                barControl.Dock = host is BarDockControl && (host.Dock == System.Windows.Forms.DockStyle.Left || host.Dock == System.Windows.Forms.DockStyle.Right)
                    ? System.Windows.Forms.DockStyle.Left
                    : DockStyle == BarDockStyle.Bottom ? System.Windows.Forms.DockStyle.Bottom : System.Windows.Forms.DockStyle.Top;
                host.Controls.Add(barControl);
                if (host is BarDockControl)
                {
                    // Bars added later dock further from the form edge.
                    host.Controls.SetChildIndex(barControl, 0);
                }
            }
        }

        internal void RemoveControl()
        {
            if (barControl != null)
            {
                foreach (BarItemLink link in links)
                {
                    link.Item.RemoveLink(link);
                }
                links.Clear();
                barControl.Parent?.Controls.Remove(barControl);
                barControl.Dispose();
                barControl = null;
            }
        }

        private void RebuildLinks()
        {
            if (barControl == null)
            {
                return;
            }
            foreach (BarItemLink link in links)
            {
                link.Item.RemoveLink(link);
            }
            links.Clear();
            barControl.SuspendLayout();
            barControl.Items.Clear();
            foreach (LinkPersistInfo info in linksPersistInfo)
            {
                if (info.Item == null)
                {
                    continue;
                }
                BarItemLink link = info.Item.CreateLink(info, false);
                links.Add(link);
                if (link.Separator != null)
                {
                    barControl.Items.Add(link.Separator);
                }
                barControl.Items.Add(link.ToolStripItem);
            }
            barControl.ResumeLayout();
        }
    }

    /// <summary>The ToolStrip that shows a bar.</summary>
    public class BarControl : CustomControl
    {
        private readonly BarControlViewInfo viewInfo;

        internal BarControl(Bar bar)
        {
            Bar = bar;
            // Bars get no grip here, so the user cannot move them; DevExpress bars can be dragged
            // to another side or floated.
            GripStyle = ToolStripGripStyle.Hidden;
            viewInfo = new BarControlViewInfo(this);
        }

        internal Bar Bar { get; private set; }
        public BarControlViewInfo ViewInfo { get { return viewInfo; } }
    }

    public class BarItemAppearances
    {
        private readonly AppearanceObject normal = new AppearanceObject();

        public AppearanceObject Normal { get { return normal; } }
    }

    /// <summary>Base of all bar items. Each link of the item is a ToolStrip item kept in step with it.</summary>
    public class BarItem : Component
    {
        private readonly List<BarItemLink> links = new List<BarItemLink>();
        private readonly BarItemAppearances itemAppearance = new BarItemAppearances();
        private string caption = string.Empty;
        private bool enabled = true;
        private BarItemVisibility visibility = BarItemVisibility.Always;
        private Image glyph;
        private SuperToolTip superTip;
        private readonly System.Threading.Thread ownThread = System.Threading.Thread.CurrentThread;
        private readonly System.Threading.SynchronizationContext ownContext = System.Threading.SynchronizationContext.Current;

        public event ItemClickEventHandler ItemClick;

        public string Name { get; set; }
        public int Id { get; set; }
        public Guid CategoryGuid { get; set; }
        public object Tag { get; set; }
        /// <summary>
        /// Ignored here, where a link shows only Glyph; DevExpress takes the image at this index
        /// from the manager's Images when the item has no Glyph.
        /// </summary>
        public int ImageIndex { get; set; } = -1;
        /// <summary>
        /// LargeGlyph and GlyphDisabled are kept only: links show Glyph, and a disabled ToolStrip
        /// item greys that image itself, whereas DevExpress shows GlyphDisabled for a disabled item
        /// and LargeGlyph where large images are used.
        /// </summary>
        public Image LargeGlyph { get; set; }
        public Image GlyphDisabled { get; set; }
        public BarItemLinkAlignment Alignment { get; set; }
        public BarItemPaintStyle PaintStyle { get; set; }
        /// <summary>
        /// Kept only: captions are shown as typed, tags included, whereas DevExpress renders
        /// HTML-style formatting tags in the caption when this is True.
        /// </summary>
        public DefaultBoolean AllowHtmlText { get; set; } = DefaultBoolean.Default;
        public BarItemAppearances ItemAppearance { get { return itemAppearance; } }

        public string Caption
        {
            get { return caption; }
            set { caption = value ?? string.Empty; UpdateLinks(); }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; UpdateLinks(); }
        }

        public BarItemVisibility Visibility
        {
            get { return visibility; }
            set { visibility = value; UpdateLinks(); }
        }

        public Image Glyph
        {
            get { return glyph; }
            set { glyph = value; UpdateLinks(); }
        }

        public SuperToolTip SuperTip
        {
            get { return superTip; }
            set { superTip = value; UpdateLinks(); }
        }

        internal IEnumerable<BarItemLink> Links { get { return links; } }

        public void PerformClick()
        {
            OnClick(links.FirstOrDefault());
        }

        internal virtual void OnClick(BarItemLink link)
        {
            RaiseItemClick(link);
        }

        internal void RaiseItemClick(BarItemLink link)
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs(link));
        }

        internal BarItemLink CreateLink(LinkPersistInfo info, bool inMenu)
        {
            BarItemLink link = new BarItemLink(this, info);
            link.ToolStripItem = CreateToolStripItem(link, inMenu);
            link.ToolStripItem.Tag = link;
            ToolStripDropDownItem dropDownItem = link.ToolStripItem as ToolStripDropDownItem;
            if (dropDownItem != null)
            {
                // The drop-downs made here are separate windows; they go with their item.
                dropDownItem.Disposed += (s, e) => dropDownItem.DropDown.Dispose();
            }
            if (info != null && info.BeginGroup)
            {
                link.Separator = new ToolStripSeparator();
            }
            links.Add(link);
            UpdateLink(link);
            return link;
        }

        internal void RemoveLink(BarItemLink link)
        {
            links.Remove(link);
        }

        /// <summary>Makes the ToolStrip item that shows one link.</summary>
        internal virtual ToolStripItem CreateToolStripItem(BarItemLink link, bool inMenu)
        {
            ToolStripItem t = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
            t.Click += (s, e) => OnClick(link);
            return t;
        }

        /// <summary>
        /// An item set from another thread (a data window's worker) updates its links on the thread
        /// that made it, whether or not its bar is shown: a ToolStrip item measures its text.
        /// </summary>
        internal void UpdateLinks()
        {
            if (System.Threading.Thread.CurrentThread != ownThread && ownContext != null)
            {
                ownContext.Post(s => UpdateLinks(), null);
                return;
            }
            foreach (BarItemLink link in links)
            {
                UpdateLink(link);
            }
        }

        internal virtual void UpdateLink(BarItemLink link)
        {
            ToolStripItem t = link.ToolStripItem;
            bool visible = visibility != BarItemVisibility.Never && visibility != BarItemVisibility.OnlyInCustomizing
                && (link.Info == null || link.Info.Visible);
            if (!(t is ToolStripControlHost))
            {
                // A host would pass the caption on to the editor it shows.
                t.Text = caption;
                t.Image = glyph;
            }
            t.Enabled = enabled;
            t.Available = visible;
            if (link.Separator != null)
            {
                link.Separator.Available = visible;
            }
            t.Alignment = Alignment == BarItemLinkAlignment.Right ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left;
            t.ToolTipText = superTip != null ? superTip.ToString() : caption;
            if (link.Info != null && link.Info.Width > 0)
            {
                t.AutoSize = false;
                t.Width = link.Info.Width;
            }
            if (!(t is ToolStripMenuItem) && !(t is ToolStripControlHost))
            {
                BarItemPaintStyle style = link.PaintStyle;
                t.DisplayStyle = glyph == null
                    ? ToolStripItemDisplayStyle.Text
                    : style == BarItemPaintStyle.CaptionGlyph || style == BarItemPaintStyle.Caption ? ToolStripItemDisplayStyle.ImageAndText
                    : ToolStripItemDisplayStyle.Image;
            }
        }
    }

    public class BarButtonItem : BarItem
    {
        /// <summary>
        /// ButtonStyle is ignored here: the drop-down is offered whenever DropDownControl is set,
        /// and no pressed state is kept; in DevExpress a DropDown style shows the arrow and a Check
        /// style keeps the button down through its Down property.
        /// </summary>
        public BarButtonStyle ButtonStyle { get; set; }
        public bool ActAsDropDown { get; set; }

        /// <summary>The PopupControlContainer shown under the button.</summary>
        public PopupControlContainer DropDownControl { get; set; }

        internal override ToolStripItem CreateToolStripItem(BarItemLink link, bool inMenu)
        {
            if (DropDownControl == null)
            {
                return base.CreateToolStripItem(link, inMenu);
            }
            ToolStripDropDownItem t;
            if (inMenu)
            {
                // In a menu the control opens as the item's sub-menu.
                t = new ToolStripMenuItem();
                if (!ActAsDropDown) t.Click += (s, e) => OnClick(link);
            }
            else if (ActAsDropDown)
            {
                t = new ToolStripDropDownButton();
            }
            else
            {
                ToolStripSplitButton split = new ToolStripSplitButton();
                split.ButtonClick += (s, e) => OnClick(link);
                t = split;
            }
            ToolStripDropDown dropDown = new ToolStripDropDown();
            // The popup control is moved into the drop-down each time it opens (a control has one parent).
            dropDown.Items.Add(new ToolStripSeparator());
            dropDown.Opening += (s, e) => FillDropDown(dropDown);
            t.DropDown = dropDown;
            return t;
        }

        private void FillDropDown(ToolStripDropDown dropDown)
        {
            DropDownControl?.ShowIn(dropDown);
        }
    }

    public class BarCheckItem : BarItem
    {
        private bool isChecked;

        public event ItemClickEventHandler CheckedChanged;

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value)
                {
                    return;
                }
                isChecked = value;
                UpdateLinks();
                CheckedChanged?.Invoke(this, new ItemClickEventArgs(Links.FirstOrDefault()));
            }
        }

        public bool Down
        {
            get { return Checked; }
            set { Checked = value; }
        }

        internal override void OnClick(BarItemLink link)
        {
            Checked = !Checked;
            base.OnClick(link);
        }

        internal override void UpdateLink(BarItemLink link)
        {
            base.UpdateLink(link);
            ToolStripButton b = link.ToolStripItem as ToolStripButton;
            if (b != null)
            {
                b.Checked = isChecked;
            }
            ToolStripMenuItem m = link.ToolStripItem as ToolStripMenuItem;
            if (m != null)
            {
                m.Checked = isChecked;
            }
        }
    }

    public class BarStaticItem : BarItem
    {
        public StringAlignment TextAlignment { get; set; }
        public BorderStyles Border { get; set; }
        public int Width { get; set; }
        /// <summary>
        /// Spring is treated like Content here, so the label keeps the width of its text, whereas
        /// DevExpress stretches a Spring item over the room left in the bar.
        /// </summary>
        public BarStaticItemSize AutoSize { get; set; } = BarStaticItemSize.Content;

        internal override ToolStripItem CreateToolStripItem(BarItemLink link, bool inMenu)
        {
            ToolStripLabel t = new ToolStripLabel();
            t.Click += (s, e) => OnClick(link);
            return t;
        }

        internal override void UpdateLink(BarItemLink link)
        {
            base.UpdateLink(link);
            ToolStripItem t = link.ToolStripItem;
            if (AutoSize == BarStaticItemSize.None && Width > 0)
            {
                t.AutoSize = false;
                t.Width = Width;
            }
            t.TextAlign = TextAlignment == StringAlignment.Center ? ContentAlignment.MiddleCenter
                : TextAlignment == StringAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
            t.DisplayStyle = Glyph != null ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Text;
        }
    }

    public class BarHeaderItem : BarStaticItem
    {
        internal override ToolStripItem CreateToolStripItem(BarItemLink link, bool inMenu)
        {
            ToolStripItem t = base.CreateToolStripItem(link, inMenu);
            t.Font = new Font(t.Font, FontStyle.Bold);
            return t;
        }
    }

    /// <summary>Opens a menu with the links in its LinksPersistInfo.</summary>
    public class BarSubItem : BarItem
    {
        private readonly LinksInfo linksPersistInfo = new LinksInfo();

        public LinksInfo LinksPersistInfo { get { return linksPersistInfo; } }

        internal override ToolStripItem CreateToolStripItem(BarItemLink link, bool inMenu)
        {
            ToolStripDropDownItem t = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            t.DropDown = new ToolStripDropDownMenu();
            t.DropDown.Items.Add(new ToolStripSeparator());
            t.DropDownOpening += (s, e) => FillMenu(t.DropDown);
            t.Click += (s, e) => OnClick(link);
            return t;
        }

        private void FillMenu(ToolStripDropDown menu)
        {
            BarItemMenu.Fill(menu, linksPersistInfo);
        }
    }

    /// <summary>Shows its Strings as a menu; clicking one raises ListItemClick with its index.</summary>
    public class BarListItem : BarItem
    {
        private readonly List<object> strings = new List<object>();
        private int itemIndex = -1;

        public event ListItemClickEventHandler ListItemClick;

        public List<object> Strings { get { return strings; } }

        internal override ToolStripItem CreateToolStripItem(BarItemLink link, bool inMenu)
        {
            ToolStripDropDownItem t = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            t.DropDown = new ToolStripDropDownMenu();
            t.DropDown.Items.Add(new ToolStripSeparator());
            t.DropDownOpening += (s, e) => FillMenu(t.DropDown, link);
            return t;
        }

        private void FillMenu(ToolStripDropDown menu, BarItemLink link)
        {
            menu.Items.Clear();
            for (int i = 0; i < strings.Count; i++)
            {
                int index = i;
                ToolStripMenuItem m = new ToolStripMenuItem(Convert.ToString(strings[i]));
                m.Checked = i == itemIndex;
                m.Click += (s, e) =>
                {
                    itemIndex = index;
                    ListItemClick?.Invoke(this, new ListItemClickEventArgs(index));
                    RaiseItemClick(link);
                };
                menu.Items.Add(m);
            }
        }
    }

    /// <summary>Shows an editor built from Edit; EditValue is shared by the item and its editors.</summary>
    public class BarEditItem : BarItem
    {
        private RepositoryItem edit;
        private object editValue;

        /// <summary>
        /// Ignored in this stub, where the hosted editor keeps its own height; DevExpress uses a
        /// value above zero as the height of the item's editor.
        /// </summary>
        public int EditHeight { get; set; } = -1;
        public int Width { get; set; }

        public RepositoryItem Edit
        {
            get { return edit; }
            set { edit = value; }
        }

        public object EditValue
        {
            get { return editValue; }
            set
            {
                if (Equals(editValue, value))
                {
                    return;
                }
                editValue = value;
                foreach (BarItemLink link in Links)
                {
                    IEditValueControl editor = (link.ToolStripItem as ToolStripControlHost)?.Control as IEditValueControl;
                    if (editor != null && !Equals(editor.EditValue, value))
                    {
                        editor.EditValue = value;
                    }
                }
            }
        }

        internal override ToolStripItem CreateToolStripItem(BarItemLink link, bool inMenu)
        {
            Control editor = edit != null ? edit.CreateEditor() : new TextEdit();
            IEditValueControl valueControl = editor as IEditValueControl;
            if (valueControl != null)
            {
                if (editValue != null)
                {
                    valueControl.EditValue = editValue;
                }
                valueControl.EditValueChanged += (s, e) => EditValue = valueControl.EditValue;
            }
            ToolStripControlHost host = new ToolStripControlHost(editor);
            if (Width > 0)
            {
                host.AutoSize = false;
                host.Width = Width;
            }
            return host;
        }

        internal override void UpdateLink(BarItemLink link)
        {
            base.UpdateLink(link);
            if (Width > 0)
            {
                link.ToolStripItem.Width = Width;
            }
        }
    }

    internal static class BarItemMenu
    {
        /// <summary>Disposes a menu item and forgets its link and those of its sub-menus.</summary>
        private static void Drop(ToolStripItem old)
        {
            ToolStripDropDownItem dropDownItem = old as ToolStripDropDownItem;
            if (dropDownItem != null && dropDownItem.HasDropDownItems)
            {
                foreach (ToolStripItem child in dropDownItem.DropDownItems.Cast<ToolStripItem>().ToList())
                {
                    Drop(child);
                }
            }
            BarItemLink oldLink = old.Tag as BarItemLink;
            oldLink?.Item.RemoveLink(oldLink);
            old.Dispose();
        }

        /// <summary>Fills a drop-down with menu items for the given links.</summary>
        internal static void Fill(ToolStripDropDown menu, IEnumerable<LinkPersistInfo> links)
        {
            List<ToolStripItem> oldItems = menu.Items.Cast<ToolStripItem>().ToList();
            menu.Items.Clear();
            foreach (ToolStripItem old in oldItems)
            {
                Drop(old);
            }
            foreach (LinkPersistInfo info in links)
            {
                if (info.Item == null)
                {
                    continue;
                }
                BarItemLink link = info.Item.CreateLink(info, true);
                if (link.Separator != null && menu.Items.Count > 0)
                {
                    menu.Items.Add(link.Separator);
                }
                menu.Items.Add(link.ToolStripItem);
            }
        }
    }

    /// <summary>A context menu of the bar manager.</summary>
    public class PopupMenu : Component, ISupportInitialize
    {
        /// <summary>
        /// This stub keeps no links and cannot be shown; a DevExpress PopupMenu holds item links
        /// and shows them as a context menu through ShowPopup.
        /// </summary>
        public PopupMenu()
        {
        }

        public PopupMenu(IContainer container)
            : this()
        {
            container?.Add(this);
        }

        public BarManager Manager { get; set; }
        public string Name { get; set; }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    /// <summary>A panel of controls shown as the drop-down of a bar button.</summary>
    public class PopupControlContainer : Panel, ISupportInitialize
    {
        private ToolStripDropDown owner;

        public PopupControlContainer()
        {
        }

        public PopupControlContainer(IContainer container)
            : this()
        {
            container?.Add(this);
        }

        public event EventHandler Popup;

        public BarManager Manager { get; set; }
        public new BorderStyles BorderStyle { get; set; }

        internal void ShowIn(ToolStripDropDown dropDown)
        {
            if (owner != dropDown)
            {
                dropDown.Items.Clear();
                Size size = Size;
                Parent?.Controls.Remove(this);
                ToolStripControlHost host = new ToolStripControlHost(this);
                host.AutoSize = false;
                host.Size = size;
                host.Margin = Padding.Empty;
                dropDown.Items.Add(host);
                owner = dropDown;
            }
            Visible = true;
            Popup?.Invoke(this, EventArgs.Empty);
        }

        public void HidePopup()
        {
            owner?.Close();
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }
}

namespace DevExpress.XtraBars.Controls
{
    /// <summary>ToolStrip that reports the size it needs for a given width.</summary>
    public class CustomControl : ToolStrip
    {
        public Size CalcSize(int width)
        {
            return GetPreferredSize(new Size(width, 0));
        }
    }
}

namespace DevExpress.XtraBars.ViewInfo
{
    public class BarLinkViewInfo
    {
        internal BarLinkViewInfo(BarItemLink link)
        {
            Link = link;
        }

        public BarItemLink Link { get; private set; }
    }

    public class BarControlViewInfo
    {
        private readonly BarControl control;

        internal BarControlViewInfo(BarControl control)
        {
            this.control = control;
        }

        public BarLinkViewInfo GetLinkViewInfoByPoint(Point point, bool includeSeparator)
        {
            ToolStripItem t = control.GetItemAt(point);
            if (t == null)
            {
                return null;
            }
            BarItemLink link = t.Tag as BarItemLink;
            return link != null ? new BarLinkViewInfo(link) : null;
        }
    }
}
