// Stand-in for DevExpress WinForms (DevExpress.XtraPrinting and DevExpress.XtraReports.UI): written
// from how ValteVio uses it. A printing system holds the pages a report creates; the document
// viewer is a plain stand-in that lays the pages out as numbered sheets.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraPrinting.Control;

namespace DevExpress.XtraPrinting
{
    public class Page
    {
    }

    public class PageList : Collection<Page>
    {
        internal event EventHandler Changed;

        public void AddRange(IEnumerable<Page> pages)
        {
            foreach (Page p in pages.ToList())
            {
                base.InsertItem(Count, p);
            }
            Changed?.Invoke(this, EventArgs.Empty);
        }

        protected override void InsertItem(int index, Page item)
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

    public class PrintingSystemBase
    {
        private readonly PageList pages = new PageList();

        public PrintingSystemBase()
        {
            pages.Changed += (s, e) => PagesChanged?.Invoke(this, EventArgs.Empty);
        }

        internal event EventHandler PagesChanged;

        internal PageList Pages { get { return pages; } }
        public bool ContinuousPageNumbering { get; set; }
    }

    public class PrintingSystem : PrintingSystemBase
    {
    }
}

namespace DevExpress.XtraPrinting.Control
{
    /// <summary>Shows the pages of its printing system, Columns x Rows sheets at a time.</summary>
    public class PrintControl : UserControl
    {
        private PrintingSystemBase printingSystem;
        private int columns = 1;
        private int rows = 1;

        public PrintControl()
        {
            BackColor = SystemColors.AppWorkspace;
            AutoScroll = true;
            DoubleBuffered = true;
        }

        public bool IsMetric { get; set; }

        public PrintingSystemBase PrintingSystem
        {
            get { return printingSystem; }
            set
            {
                if (printingSystem != null)
                {
                    printingSystem.PagesChanged -= PrintingSystem_PagesChanged;
                }
                printingSystem = value;
                if (printingSystem != null)
                {
                    printingSystem.PagesChanged += PrintingSystem_PagesChanged;
                }
                Invalidate();
            }
        }

        public void SetPageView(int columns, int rows)
        {
            this.columns = Math.Max(1, columns);
            this.rows = Math.Max(1, rows);
            Invalidate();
        }

        /// <summary>
        /// Does nothing here; the real control shows or hides its document map panel.
        /// </summary>
        public void SetDocumentMapVisibility(bool visible)
        {
        }

        private void PrintingSystem_PagesChanged(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(Invalidate));
            }
            else
            {
                Invalidate();
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Invalidate();
        }

        /// <summary>
        /// Draws each page only as a blank white A4 outline with its number, and only the first
        /// columns × rows pages with no paging; the real control renders the pages' content.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int count = printingSystem != null ? printingSystem.Pages.Count : 0;
            if (count == 0)
            {
                return;
            }
            const int gap = 12;
            float cellWidth = (ClientSize.Width - gap) / (float)columns - gap;
            float cellHeight = (ClientSize.Height - gap) / (float)rows - gap;
            // A4 proportions, fitted into each cell.
            float height = Math.Min(cellHeight, cellWidth * 297f / 210f);
            float width = height * 210f / 297f;
            for (int i = 0; i < Math.Min(count, columns * rows); i++)
            {
                float x = gap + (i % columns) * (cellWidth + gap) + (cellWidth - width) / 2;
                float y = gap + (i / columns) * (cellHeight + gap) + (cellHeight - height) / 2;
                RectangleF sheet = new RectangleF(x, y, width, height);
                e.Graphics.FillRectangle(Brushes.White, sheet);
                e.Graphics.DrawRectangle(Pens.Gray, sheet.X, sheet.Y, sheet.Width, sheet.Height);
                TextRenderer.DrawText(e.Graphics, (i + 1).ToString(), Font, Rectangle.Round(sheet), Color.Gray,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.Bottom);
            }
        }
    }
}

namespace DevExpress.XtraPrinting.Preview
{
    public class DocumentViewer : PrintControl
    {
    }

    /// <summary>Bar manager of a preview window; Initialize adds its main menu bar.</summary>
    public class PrintBarManager : BarManager
    {
        /// <summary>
        /// Adds one empty main menu bar and does not use printControl; the real Initialize builds
        /// the preview's standard bars and commands for that control.
        /// </summary>
        public void Initialize(PrintControl printControl)
        {
            Bar menu = new Bar();
            menu.BarName = "Main Menu";
            menu.Text = "Main Menu";
            menu.DockStyle = BarDockStyle.Top;
            Bars.Add(menu);
            MainMenu = menu;
        }
    }
}

namespace DevExpress.XtraReports.UI
{
    /// <summary>Base of the program's reports: CreateDocument fills PrintingSystem.Pages.</summary>
    public class XtraReport : System.ComponentModel.Component
    {
        private readonly DevExpress.XtraPrinting.PrintingSystem printingSystem = new DevExpress.XtraPrinting.PrintingSystem();

        public string Name { get; set; }
        public DevExpress.XtraPrinting.PrintingSystemBase PrintingSystem { get { return printingSystem; } }
        public DevExpress.XtraPrinting.PageList Pages { get { return printingSystem.Pages; } }

        public void CreateDocument()
        {
            CreateDocument(false);
        }

        /// <summary>
        /// Ignores buildPagesInBackground and always leaves exactly one blank page, where the real
        /// report lays its bands out into as many pages as they need.
        /// </summary>
        public virtual void CreateDocument(bool buildPagesInBackground)
        {
            printingSystem.Pages.Clear();
            printingSystem.Pages.Add(new DevExpress.XtraPrinting.Page());
        }
    }
}
