// Stand-in for DevExpress WinForms (DevExpress.XtraBars.Docking and .Docking2010): written from how
// ValteVio uses it. Dock panels are captioned panels docked to a side of the form; panels put in
// one container panel share it, stacked along its long side.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Docking
{
    public enum DockingStyle
    {
        Float,
        Top,
        Bottom,
        Left,
        Right,
        Fill
    }

    public class DockPanelOptions
    {
        /// <summary>
        /// Kept only: the caption this stub draws has no close button, while DevExpress shows one
        /// on the panel unless this is false.
        /// </summary>
        public bool ShowCloseButton { get; set; } = true;
    }

    public class DockPanelCollection : Collection<DockPanel>
    {
        public void AddRange(DockPanel[] panels)
        {
            foreach (DockPanel p in panels)
            {
                Add(p);
            }
        }
    }

    public class DockManager : Component, ISupportInitialize
    {
        private readonly DockPanelCollection rootPanels = new DockPanelCollection();
        /// <summary>
        /// Names are kept only and no control is reordered here; DevExpress keeps the named
        /// controls in front of its dock panels.
        /// </summary>
        private readonly List<string> topZIndexControls = new List<string>();

        public DockManager()
        {
        }

        public DockManager(IContainer container)
            : this()
        {
            container?.Add(this);
        }

        public ContainerControl Form { get; set; }
        public DockPanelCollection RootPanels { get { return rootPanels; } }
        public List<string> TopZIndexControls { get { return topZIndexControls; } }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
            if (Form == null)
            {
                return;
            }
            foreach (DockPanel p in rootPanels)
            {
                if (p.Parent == null)
                {
                    Form.Controls.Add(p);
                }
            }
        }
    }

    /// <summary>The client area of a dock panel.</summary>
    public class ControlContainer : Panel
    {
    }

    /// <summary>
    /// This stub draws only a caption and has no sizing border, caption buttons or dragging;
    /// DevExpress lets the user resize, move, close and auto-hide dock panels.
    /// </summary>
    public class DockPanel : Panel
    {
        private const int CaptionHeight = 20;
        private readonly DockPanelOptions options = new DockPanelOptions();
        private DockingStyle dock = DockingStyle.Float;

        public DockPanel()
        {
            Padding = new Padding(0, CaptionHeight, 0, 0);
        }

        public DockPanelOptions Options { get { return options; } }
        public Guid ID { get; set; }
        public Size OriginalSize { get; set; }
        public bool FloatVertical { get; set; }

        public new DockingStyle Dock
        {
            get { return dock; }
            set
            {
                dock = value;
                // Float leaves the panel undocked inside its parent with DockStyle.None here,
                // while DevExpress shows a floating panel in a float window of its own.
                base.Dock = value == DockingStyle.Top ? DockStyle.Top
                    : value == DockingStyle.Bottom ? DockStyle.Bottom
                    : value == DockingStyle.Left ? DockStyle.Left
                    : value == DockingStyle.Right ? DockStyle.Right
                    : value == DockingStyle.Fill && !(Parent is DockPanel) ? DockStyle.Fill
                    : DockStyle.None;
            }
        }

        private List<DockPanel> ChildPanels
        {
            get { return Controls.OfType<DockPanel>().ToList(); }
        }

        private bool IsContainer
        {
            get { return ChildPanels.Count > 0; }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            DockPanel child = e.Control as DockPanel;
            if (child != null)
            {
                child.Dock = child.Dock;
                Padding = Padding.Empty;
            }
            Invalidate();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            List<DockPanel> children = ChildPanels;
            if (children.Count == 0)
            {
                base.OnLayout(levent);
                foreach (ControlContainer c in Controls.OfType<ControlContainer>())
                {
                    c.Bounds = DisplayRectangle;
                }
                return;
            }
            // Panels sharing a container split it in proportion to their sizes.
            bool vertical = dock == DockingStyle.Left || dock == DockingStyle.Right || FloatVertical;
            Rectangle area = ClientRectangle;
            int total = children.Sum(c => Math.Max(1, vertical ? c.Height : c.Width));
            int offset = 0;
            for (int i = 0; i < children.Count; i++)
            {
                int full = vertical ? area.Height : area.Width;
                int size = i == children.Count - 1 ? full - offset
                    : full * Math.Max(1, vertical ? children[i].Height : children[i].Width) / total;
                children[i].Bounds = vertical
                    ? new Rectangle(area.X, area.Y + offset, area.Width, size)
                    : new Rectangle(area.X + offset, area.Y, size, area.Height);
                offset += size;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (IsContainer)
            {
                return;
            }
            Rectangle caption = new Rectangle(0, 0, Width, CaptionHeight);
            e.Graphics.FillRectangle(SystemBrushes.ActiveCaption, caption);
            TextRenderer.DrawText(e.Graphics, Text, Font, caption, SystemColors.ActiveCaptionText,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }
}

namespace DevExpress.XtraBars.Docking2010
{
    /// <summary>Manages the MDI children of MdiParent; a tabbed view shows them maximized, one at a time.</summary>
    public class DocumentManager : Component, ISupportInitialize
    {
        private readonly BaseViewCollection viewCollection = new BaseViewCollection();
        private Views.BaseView view;

        public DocumentManager()
        {
        }

        public DocumentManager(IContainer container)
            : this()
        {
            container?.Add(this);
        }

        public Form MdiParent { get; set; }
        public BaseViewCollection ViewCollection { get { return viewCollection; } }

        /// <summary>
        /// A TabbedView only maximizes the MDI children in this stub; DevExpress shows each child
        /// under a tab header of its own.
        /// </summary>
        public Views.BaseView View
        {
            get { return view; }
            set
            {
                view = value;
                if (MdiParent == null)
                {
                    return;
                }
                foreach (Form child in MdiParent.MdiChildren)
                {
                    child.WindowState = State;
                }
                MdiParent.MdiChildActivate -= ChildActivated;
                MdiParent.MdiChildActivate += ChildActivated;
            }
        }

        private FormWindowState State
        {
            get { return view is Views.Tabbed.TabbedView ? FormWindowState.Maximized : FormWindowState.Normal; }
        }

        private void ChildActivated(object sender, EventArgs e)
        {
            Form child = MdiParent.ActiveMdiChild;
            if (child != null && child.WindowState != State)
            {
                // Applied once the child is shown, when the MDI client can size it.
                MdiParent.BeginInvoke((MethodInvoker)delegate { child.WindowState = State; });
            }
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    public class BaseViewCollection : Collection<Views.BaseView>
    {
        public void AddRange(Views.BaseView[] views)
        {
            foreach (Views.BaseView v in views)
            {
                Add(v);
            }
        }
    }
}

namespace DevExpress.XtraBars.Docking2010.Views
{
    public class BaseView : Component, ISupportInitialize
    {
        public BaseView()
        {
        }

        public BaseView(IContainer container)
            : this()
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
}

namespace DevExpress.XtraBars.Docking2010.Views.Tabbed
{
    public class TabbedView : DevExpress.XtraBars.Docking2010.Views.BaseView
    {
        public TabbedView()
        {
        }

        public TabbedView(IContainer container)
            : base(container)
        {
        }
    }
}

namespace DevExpress.XtraBars.Docking2010.Views.NativeMdi
{
    public class NativeMdiView : DevExpress.XtraBars.Docking2010.Views.BaseView
    {
        public NativeMdiView()
        {
        }

        public NativeMdiView(IContainer container)
            : base(container)
        {
        }
    }
}
