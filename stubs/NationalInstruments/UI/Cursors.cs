// Stand-in for NI Measurement Studio UI (NationalInstruments.UI): graph cursors (Cursor,
// XYCursor), written from how ValteVio uses them. A cursor keeps its position and the plot it is
// bound to; moving it through MoveCursor/MoveNext (or dragging it on the graph) snaps it to the
// plot's data when SnapMode asks for that and raises AfterMove on the cursor and on the graph.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NationalInstruments.UI
{
    public abstract class Cursor : ControlEntity
    {
        private Color color = Color.Red;

        public Color Color
        {
            get { return color; }
            set { color = value; OnChanged(); }
        }

        public float LineWidth { get; set; } = 1F;

        public PointStyle PointStyle { get; set; } = PointStyle.EmptySquare;

        public Size PointSize { get; set; } = new Size(9, 9);

        /// <summary>ToPlot and NearestPoint put the cursor on a data point of its plot when it is
        /// moved; Floating and Fixed leave it where it is put.</summary>
        public CursorSnapMode SnapMode { get; set; } = CursorSnapMode.ToPlot;

        public CursorCrosshairMode HorizontalCrosshairMode { get; set; } = CursorCrosshairMode.Both;

        public bool LabelVisible { get; set; }

        public Font LabelFont { get; set; }

        public Color LabelBackColor { get; set; } = Color.Transparent;

        public Color LabelForeColor { get; set; } = Color.Black;

        public PointAlignment LabelAlignment { get; set; } = PointAlignment.TopLeft;
    }

    public class XYCursor : Cursor, System.ComponentModel.ISupportInitialize
    {
        public void BeginInit() { }

        public void EndInit() { }

        private XYPlot plot;
        private double xPosition;
        private double yPosition;
        private int currentIndex = -1;
        private bool raising;

        /// <summary>Raised after the cursor has been moved (not when XPosition/YPosition are set).</summary>
        public event AfterMoveXYCursorEventHandler AfterMove;

        /// <summary>Raised after the graph has drawn the cursor.</summary>
        public event AfterDrawXYCursorEventHandler AfterDraw;

        public XYPlot Plot
        {
            get { return plot; }
            set { plot = value; OnChanged(); }
        }

        /// <summary>Setting the position puts the cursor there as given, without snapping or events.</summary>
        public double XPosition
        {
            get { return xPosition; }
            set { xPosition = value; OnChanged(); }
        }

        public double YPosition
        {
            get { return yPosition; }
            set { yPosition = value; OnChanged(); }
        }

        public CursorCrosshairMode VerticalCrosshairMode { get; set; } = CursorCrosshairMode.Both;

        public float HorizontalCrosshairLength { get; set; } = 50F;

        public float VerticalCrosshairLength { get; set; } = 50F;

        public FormatString LabelXFormat { get; set; } = new FormatString(FormatStringMode.Numeric, "G5");

        public FormatString LabelYFormat { get; set; } = new FormatString(FormatStringMode.Numeric, "G5");

        public XYCursorLabelDisplay LabelDisplay { get; set; } = XYCursorLabelDisplay.ShowXAndY;

        /// <summary>Moves the cursor (snapping as SnapMode says) and raises AfterMove with Action.Move.</summary>
        public void MoveCursor(double xPosition, double yPosition)
        {
            Place(xPosition, yPosition);
            RaiseAfterMove(Action.Move, MouseButtons.None);
        }

        /// <summary>Moves the cursor to the next data point of its plot and raises AfterMove; at the
        /// last point, or without data, it stays.</summary>
        public void MoveNext()
        {
            if (plot == null) return;
            int next = GetCurrentIndex() + 1;
            if (next <= 0 || next >= plot.HistoryCount) return;
            SetToPoint(next);
            RaiseAfterMove(Action.Move, MouseButtons.None);
        }

        /// <summary>Index of the plot data point the cursor is on (the one nearest in X when it was
        /// placed freely), or -1 without a plot or data.</summary>
        public int GetCurrentIndex()
        {
            if (plot == null) return -1;
            int count = plot.HistoryCount;
            if (count == 0) return -1;
            if (currentIndex >= 0 && currentIndex < count)
            {
                double x, y;
                plot.GetDataPoint(currentIndex, out x, out y);
                if (x.Equals(xPosition) && y.Equals(yPosition)) return currentIndex;
            }
            return plot.NearestIndex(xPosition);
        }

        /// <summary>The cursor's vertical line in graph client coordinates: X is the cursor's pixel
        /// column, the height that of the plot area. Empty while the cursor is in no graph.</summary>
        public Rectangle GetBounds()
        {
            WindowsForms.XYGraph graph = Owner as WindowsForms.XYGraph;
            if (graph == null) return Rectangle.Empty;
            Rectangle area = graph.PlotAreaBounds;
            PointF p = graph.MapCursor(this);
            return new Rectangle((int)Math.Round(p.X), area.Top, 1, area.Height);
        }

        internal void Place(double x, double y)
        {
            if ((SnapMode == CursorSnapMode.NearestPoint || SnapMode == CursorSnapMode.ToPlot) && plot != null)
            {
                int i = plot.NearestIndex(x);
                if (i >= 0)
                {
                    SetToPoint(i);
                    return;
                }
            }
            currentIndex = -1;
            xPosition = x;
            yPosition = y;
            OnChanged();
        }

        internal void RaiseAfterMove(Action action, MouseButtons button)
        {
            if (raising) return;
            raising = true;
            try
            {
                AfterMoveXYCursorEventArgs e = new AfterMoveXYCursorEventArgs(this, xPosition, yPosition, action, button);
                AfterMove?.Invoke(this, e);
                WindowsForms.XYGraph graph = Owner as WindowsForms.XYGraph;
                if (graph != null) graph.RaiseAfterMoveCursor(e);
            }
            finally
            {
                raising = false;
            }
        }

        internal void RaiseAfterDraw(Graphics g)
        {
            AfterDraw?.Invoke(this, new AfterDrawXYCursorEventArgs(this, g));
        }

        private void SetToPoint(int index)
        {
            double x, y;
            plot.GetDataPoint(index, out x, out y);
            currentIndex = index;
            xPosition = x;
            yPosition = y;
            OnChanged();
        }
    }
}
