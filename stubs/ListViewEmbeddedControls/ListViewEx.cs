// Stand-in for ListViewEmbeddedControls (ListViewEx): written from how ValteVio uses it. A
// ListView in Details view that shows a control at a cell (ValteVio puts one legend panel per
// column in row 0 and then makes the column as wide as the panel, so the control keeps its own
// size). The control is kept at the cell's top-left corner when columns, size or scrolling change.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ListViewEmbeddedControls
{
    public class ListViewEx : ListView
    {
        private const int WM_PAINT = 0x000F;

        private class EmbeddedControl
        {
            public Control Control;
            public int Column;
            public int Row;
        }

        private readonly List<EmbeddedControl> embeddedControls = new List<EmbeddedControl>();

        /// <summary>
        /// Shows the control at cell (column, row). A control already in that cell is taken out.
        /// </summary>
        public void AddEmbeddedControl(Control c, int col, int row)
        {
            if (c == null)
                throw new ArgumentNullException(nameof(c));
            if (col < 0 || row < 0)
                throw new ArgumentOutOfRangeException(col < 0 ? nameof(col) : nameof(row));

            RemoveEmbeddedControl(c);
            EmbeddedControl inCell = embeddedControls.Find(e => e.Column == col && e.Row == row);
            if (inCell != null)
                RemoveEmbeddedControl(inCell.Control);

            embeddedControls.Add(new EmbeddedControl { Control = c, Column = col, Row = row });
            Controls.Add(c);
            PlaceEmbeddedControls();
        }

        public void RemoveEmbeddedControl(Control c)
        {
            int index = embeddedControls.FindIndex(e => e.Control == c);
            if (index < 0)
                return;
            embeddedControls.RemoveAt(index);
            Controls.Remove(c);
        }

        /// <summary>
        /// Cell bounds in client coordinates; empty when the cell does not exist (yet).
        /// </summary>
        private Rectangle GetCellBounds(int col, int row)
        {
            if (View != View.Details || row >= Items.Count || col >= Columns.Count)
                return Rectangle.Empty;
            Rectangle rowBounds = Items[row].Bounds;
            if (rowBounds.IsEmpty)
                return Rectangle.Empty;

            int x = rowBounds.Left;
            int displayIndex = Columns[col].DisplayIndex;
            foreach (ColumnHeader column in Columns)
            {
                if (column.DisplayIndex < displayIndex)
                    x += column.Width;
            }
            return new Rectangle(x, rowBounds.Top, Columns[col].Width, rowBounds.Height);
        }

        private void PlaceEmbeddedControls()
        {
            foreach (EmbeddedControl embedded in embeddedControls)
            {
                Rectangle cell = GetCellBounds(embedded.Column, embedded.Row);
                if (cell.IsEmpty)
                {
                    embedded.Control.Visible = false;
                }
                else
                {
                    if (embedded.Control.Location != cell.Location)
                        embedded.Control.Location = cell.Location;
                    embedded.Control.Visible = true;
                }
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            PlaceEmbeddedControls();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            PlaceEmbeddedControls();
        }

        protected override void OnColumnWidthChanged(ColumnWidthChangedEventArgs e)
        {
            base.OnColumnWidthChanged(e);
            PlaceEmbeddedControls();
        }

        protected override void WndProc(ref Message m)
        {
            // Columns reordered or the view scrolled: the next paint puts the controls back on
            // their cells.
            if (m.Msg == WM_PAINT)
                PlaceEmbeddedControls();
            base.WndProc(ref m);
        }
    }
}
