// Stand-in for NI Measurement Studio UI (NationalInstruments.UI.WindowsForms.Graph/XYGraph): the
// graph controls' common part, written from how ValteVio uses them. A graph keeps its axes,
// cursors and annotations, rescales autoscaling axes when plot data changes, maps points between
// pixels and axis values, and draws plots as plain lines. With the mouse it drags cursors (when
// InteractionMode allows DragCursor), zooms a dragged rectangle, zooms around a clicked point and
// pans with Ctrl held; each of these raises the graph's events as the program expects.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace NationalInstruments.UI.WindowsForms
{
    /// <summary>Mouse pointers shown during graph interactions.</summary>
    public class GraphInteractionMouseCursors
    {
        public System.Windows.Forms.Cursor Pan { get; set; } = Cursors.Hand;

        public System.Windows.Forms.Cursor Panning { get; set; } = Cursors.Hand;

        public System.Windows.Forms.Cursor ZoomXY { get; set; } = Cursors.Cross;
    }

    public abstract class Graph : ControlBase
    {
        private Rectangle lastPlotArea = Rectangle.Empty;
        private Color plotAreaColor = Color.Black;
        private Image plotAreaImage;

        protected Graph()
        {
            BackColor = SystemColors.Control;
        }

        public event ActionEventHandler Zoom;

        public event MouseEventHandler PlotAreaMouseDown;

        public event MouseEventHandler PlotAreaMouseMove;

        public event EventHandler PlotAreaBoundsChanged;

        public GraphInteractionModes InteractionMode { get; set; } = GraphInteractionModes.AllInteractions;

        public GraphDefaultInteractionMode InteractionModeDefault { get; set; } = GraphDefaultInteractionMode.ZoomXY;

        public GraphInteractionMouseCursors InteractionMouseCursors { get; } = new GraphInteractionMouseCursors();

        public Border PlotAreaBorder { get; set; } = Border.None;

        public Color PlotAreaColor
        {
            get { return plotAreaColor; }
            set { plotAreaColor = value; RequestRepaint(); }
        }

        public Image PlotAreaImage
        {
            get { return plotAreaImage; }
            set { plotAreaImage = value; RequestRepaint(); }
        }

        public Color SelectionColor { get; set; } = Color.FromArgb(80, Color.Gray);

        public bool ZoomAnimation { get; set; } = true;

        /// <summary>Factor of one ZoomAroundPoint click.</summary>
        public float ZoomFactor { get; set; } = 2F;

        /// <summary>The plot area in client coordinates.</summary>
        public Rectangle PlotAreaBounds
        {
            get
            {
                Size s = ClientSize;
                int left = 8 + LeftMargin;
                int right = 8 + RightMargin;
                int top = 8 + CaptionHeight;
                int bottom = 8 + BottomMargin;
                return new Rectangle(left, top, Math.Max(1, s.Width - left - right), Math.Max(1, s.Height - top - bottom));
            }
        }

        /// <summary>Removes the data of every plot.</summary>
        public abstract void ClearData();

        /// <summary>Converts a client point to plot-area fractions: X from 0 at the left edge to 1
        /// at the right, Y from 0 at the bottom to 1 at the top.</summary>
        public PointF PointToVirtual(Point point)
        {
            Rectangle a = PlotAreaBounds;
            return new PointF((float)(point.X - a.Left) / a.Width, (float)(a.Bottom - point.Y) / a.Height);
        }

        internal virtual int LeftMargin
        {
            get { return 0; }
        }

        internal virtual int RightMargin
        {
            get { return 0; }
        }

        internal virtual int BottomMargin
        {
            get { return 0; }
        }

        internal override void CaptionLayoutChanged()
        {
            base.CaptionLayoutChanged();
            CheckPlotAreaBounds();
        }

        internal void CheckPlotAreaBounds()
        {
            Rectangle a = PlotAreaBounds;
            if (a == lastPlotArea) return;
            lastPlotArea = a;
            PlotAreaBoundsChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            CheckPlotAreaBounds();
        }

        protected virtual void OnZoom(ActionEventArgs e)
        {
            Zoom?.Invoke(this, e);
        }

        protected virtual void OnPlotAreaMouseDown(MouseEventArgs e)
        {
            PlotAreaMouseDown?.Invoke(this, e);
        }

        protected virtual void OnPlotAreaMouseMove(MouseEventArgs e)
        {
            PlotAreaMouseMove?.Invoke(this, e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (PlotAreaBounds.Contains(e.Location)) OnPlotAreaMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (PlotAreaBounds.Contains(e.Location)) OnPlotAreaMouseMove(e);
        }

        protected void PaintPlotAreaBackground(Graphics g)
        {
            Rectangle a = PlotAreaBounds;
            using (SolidBrush b = new SolidBrush(plotAreaColor)) g.FillRectangle(b, a);
            if (plotAreaImage != null) g.DrawImage(plotAreaImage, a);
        }
    }

    public abstract class XYGraph : Graph
    {
        private readonly Stack<List<Tuple<Axis, Range, AxisMode>>> zoomHistory = new Stack<List<Tuple<Axis, Range, AxisMode>>>();
        private XYCursor dragCursor;
        private MouseButtons dragButton;
        private Point dragStart;
        private Point dragNow;
        private bool selecting;
        private bool panning;

        protected XYGraph()
        {
            XAxes = new XAxisCollection(this);
            YAxes = new YAxisCollection(this);
            Cursors = new XYCursorCollection(this);
            Annotations = new XYAnnotationCollection(this);
        }

        public event AfterMoveXYCursorEventHandler AfterMoveCursor;

        public event BeforeDrawXYCursorEventHandler BeforeDrawCursor;

        public event XAxisEventHandler XAxisRangeChanged;

        public XAxisCollection XAxes { get; }

        public YAxisCollection YAxes { get; }

        public XYCursorCollection Cursors { get; }

        public XYAnnotationCollection Annotations { get; }

        /// <summary>Restores the axis ranges and modes as they were before the last mouse zoom or pan.</summary>
        public void UndoZoomPan()
        {
            if (zoomHistory.Count == 0) return;
            foreach (Tuple<Axis, Range, AxisMode> saved in zoomHistory.Pop())
            {
                saved.Item1.SetRange(saved.Item2, GraphAction.None);
                saved.Item1.Mode = saved.Item3;
            }
        }

        internal abstract IEnumerable<XYPlot> XYPlots { get; }

        internal XAxis DefaultXAxis
        {
            get { return XAxes != null && XAxes.Count > 0 ? XAxes[0] : null; }
        }

        internal YAxis DefaultYAxis
        {
            get { return YAxes != null && YAxes.Count > 0 ? YAxes[0] : null; }
        }

        internal override int LeftMargin
        {
            get { return HasYAxisAt(YAxisPosition.Left) ? 64 : 0; }
        }

        internal override int RightMargin
        {
            get { return HasYAxisAt(YAxisPosition.Right) ? 64 : 8; }
        }

        internal override int BottomMargin
        {
            get
            {
                XAxis x = DefaultXAxis;
                if (x == null || !x.Visible) return 0;
                return Math.Max(x.MinimumHeight, x.Caption.Length > 0 ? 40 : 24);
            }
        }

        internal override void EntitiesChanged()
        {
            foreach (Axis a in XAxes) RescaleAxis(a);
            foreach (Axis a in YAxes) RescaleAxis(a);
            CheckPlotAreaBounds();
            base.EntitiesChanged();
        }

        internal void PlotDataChanged(XYPlot plot)
        {
            RescaleAxis(plot.XAxis ?? DefaultXAxis);
            RescaleAxis(plot.YAxis ?? DefaultYAxis);
            RequestRepaint();
        }

        internal void RaiseXAxisRangeChanged(XAxis axis, GraphAction action)
        {
            XAxisRangeChanged?.Invoke(this, new XAxisEventArgs(axis, action));
        }

        internal void RaiseAfterMoveCursor(AfterMoveXYCursorEventArgs e)
        {
            AfterMoveCursor?.Invoke(this, e);
        }

        internal PointF MapCursor(XYCursor cursor)
        {
            Scale xs = (Scale)cursor.Plot?.XAxis ?? DefaultXAxis;
            Scale ys = (Scale)cursor.Plot?.YAxis ?? DefaultYAxis;
            return Map(xs, ys, PlotAreaBounds, cursor.XPosition, cursor.YPosition);
        }

        /// <summary>Gives an autoscaling axis the range of the data of the plots drawn against it.
        /// Strip and scope charts keep their width and follow the newest X value.</summary>
        internal void RescaleAxis(Axis axis)
        {
            if (axis == null || axis.Mode == AxisMode.Fixed || axis.Owner != this) return;
            bool isX = axis is XAxis;
            bool visibleOnly = axis.Mode == AxisMode.AutoScaleVisibleExact || axis.Mode == AxisMode.AutoScaleVisibleLoose;
            double min = double.PositiveInfinity, max = double.NegativeInfinity;
            foreach (XYPlot p in XYPlots)
            {
                if (visibleOnly && !p.Visible) continue;
                if (isX ? (p.XAxis ?? DefaultXAxis) != axis : !(p.CanScaleYAxis && (p.YAxis ?? DefaultYAxis) == axis)) continue;
                foreach (double v in isX ? p.GetXData() : p.GetYData())
                {
                    if (double.IsNaN(v) || double.IsInfinity(v) || (axis.IsLogarithmic && v <= 0)) continue;
                    if (v < min) min = v;
                    if (v > max) max = v;
                }
            }
            if (min > max) return;
            Range r = axis.Range;
            double width = r.Maximum - r.Minimum;
            Range next;
            switch (axis.Mode)
            {
                case AxisMode.StripChart:
                    if (!isX) return;
                    if (max > r.Maximum) next = new Range(max - width, max);
                    else if (max < r.Minimum) next = new Range(min, min + width);
                    else return;
                    break;
                case AxisMode.ScopeChart:
                    if (!isX) return;
                    if (max > r.Maximum && width > 0) next = new Range(r.Minimum + Math.Ceiling((max - r.Maximum) / width) * width, r.Maximum + Math.Ceiling((max - r.Maximum) / width) * width);
                    else if (max < r.Minimum) next = new Range(min, min + width);
                    else return;
                    break;
                case AxisMode.AutoScaleExact:
                case AxisMode.AutoScaleVisibleExact:
                    next = Widen(min, max, axis.IsLogarithmic);
                    break;
                default:
                    next = Loose(min, max, axis.IsLogarithmic, axis.LogBaseValue);
                    break;
            }
            axis.SetRange(next, GraphAction.None);
            axis.ScaledOnce();
        }

        private static Range Widen(double min, double max, bool log)
        {
            if (min < max) return new Range(min, max);
            if (log) return new Range(min / 2, max * 2);
            double d = min == 0 ? 1 : Math.Abs(min) * 0.1;
            return new Range(min - d, max + d);
        }

        private static Range Loose(double min, double max, bool log, double logBase)
        {
            if (log)
            {
                double lb = Math.Log(logBase);
                return new Range(Math.Pow(logBase, Math.Floor(Math.Log(min) / lb)), Math.Pow(logBase, Math.Max(Math.Ceiling(Math.Log(max) / lb), Math.Floor(Math.Log(min) / lb) + 1)));
            }
            Range w = Widen(min, max, false);
            double step = NiceStep((w.Maximum - w.Minimum) / 5);
            return new Range(Math.Floor(w.Minimum / step) * step, Math.Ceiling(w.Maximum / step) * step);
        }

        internal static double NiceStep(double raw)
        {
            if (!(raw > 0) || double.IsInfinity(raw)) return 1;
            double e = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            double f = raw / e;
            return (f <= 1 ? 1 : f <= 2 ? 2 : f <= 5 ? 5 : 10) * e;
        }

        private bool HasYAxisAt(YAxisPosition position)
        {
            // Also asked while the base control is being constructed, before the axes exist.
            if (YAxes == null) return false;
            foreach (YAxis y in YAxes)
            {
                if (y.Visible && y.Position == position) return true;
            }
            return false;
        }

        private static PointF Map(Scale xs, Scale ys, Rectangle a, double x, double y)
        {
            float px = xs != null ? a.Left + (float)(xs.ToFraction(x) * a.Width) : a.Left;
            float py = ys != null ? a.Bottom - (float)(ys.ToFraction(y) * a.Height) : a.Bottom;
            return new PointF(Clamp(px), Clamp(py));
        }

        private static float Clamp(float v)
        {
            // GDI+ fails on coordinates far outside the drawing surface.
            if (float.IsNaN(v)) return -100000F;
            return Math.Max(-100000F, Math.Min(100000F, v));
        }

        // ---- painting ----

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Rectangle a = PlotAreaBounds;
            DrawCaption(g);
            PaintPlotAreaBackground(g);
            foreach (XAxis x in XAxes) DrawXAxis(g, a, x, x == DefaultXAxis);
            int leftIndex = 0, rightIndex = 0;
            foreach (YAxis y in YAxes)
            {
                bool right = y.Position == YAxisPosition.Right;
                DrawYAxis(g, a, y, right ? rightIndex++ : leftIndex++);
            }
            Region clip = g.Clip;
            g.SetClip(a);
            foreach (XYPlot p in XYPlots)
            {
                if (p.Visible) DrawPlot(g, a, p);
            }
            foreach (XYAnnotation an in Annotations)
            {
                // Only point annotations are drawn in this stub, because the cast turns any other
                // annotation into null and DrawAnnotation returns at once; Measurement Studio also
                // draws its range annotations.
                if (an.Visible) DrawAnnotation(g, a, an as XYPointAnnotation);
            }
            foreach (XYCursor c in Cursors)
            {
                if (c.Visible) DrawCursor(g, a, c);
            }
            if (selecting)
            {
                using (SolidBrush b = new SolidBrush(Color.FromArgb(80, SelectionColor))) g.FillRectangle(b, SelectionRectangle());
            }
            g.Clip = clip;
            DrawBorder(g, a, PlotAreaBorder);
            DrawBorder(g, ClientRectangle, Border);
        }

        private void DrawXAxis(Graphics g, Rectangle a, XAxis x, bool labelled)
        {
            if (!x.Visible) return;
            Font font = Font;
            foreach (double v in Ticks(x))
            {
                float px = a.Left + (float)(x.ToFraction(v) * a.Width);
                if (px < a.Left - 0.5F || px > a.Right + 0.5F) continue;
                if (x.MajorDivisions.GridVisible)
                {
                    using (Pen pen = GridPen(x.MajorDivisions)) g.DrawLine(pen, px, a.Top, px, a.Bottom);
                }
                if (!labelled) continue;
                using (Pen pen = new Pen(x.MajorDivisions.TickColor)) g.DrawLine(pen, px, a.Bottom, px, a.Bottom + 4);
                if (x.MajorDivisions.LabelVisible)
                {
                    string s = x.MajorDivisions.LabelFormat.FormatValue(v);
                    SizeF size = g.MeasureString(s, font);
                    using (SolidBrush b = new SolidBrush(x.MajorDivisions.LabelForeColor)) g.DrawString(s, font, b, px - size.Width / 2, a.Bottom + 5);
                }
            }
            if (labelled && x.Caption.Length > 0)
            {
                Font cf = x.CaptionFont ?? font;
                SizeF size = g.MeasureString(x.Caption, cf);
                using (SolidBrush b = new SolidBrush(x.CaptionForeColor)) g.DrawString(x.Caption, cf, b, a.Left + (a.Width - size.Width) / 2, a.Bottom + 5 + font.Height);
            }
        }

        private void DrawYAxis(Graphics g, Rectangle a, YAxis y, int index)
        {
            if (!y.Visible) return;
            Font font = Font;
            bool right = y.Position == YAxisPosition.Right;
            foreach (double v in Ticks(y))
            {
                float py = a.Bottom - (float)(y.ToFraction(v) * a.Height);
                if (py < a.Top - 0.5F || py > a.Bottom + 0.5F) continue;
                if (y.MajorDivisions.GridVisible)
                {
                    using (Pen pen = GridPen(y.MajorDivisions)) g.DrawLine(pen, a.Left, py, a.Right, py);
                }
                if (index > 0) continue;
                float tx = right ? a.Right : a.Left;
                using (Pen pen = new Pen(y.MajorDivisions.TickColor)) g.DrawLine(pen, tx, py, right ? tx + 4 : tx - 4, py);
                if (y.MajorDivisions.LabelVisible)
                {
                    string s = y.MajorDivisions.LabelFormat.FormatValue(v);
                    SizeF size = g.MeasureString(s, font);
                    using (SolidBrush b = new SolidBrush(y.MajorDivisions.LabelForeColor)) g.DrawString(s, font, b, right ? tx + 5 : tx - 5 - size.Width, py - size.Height / 2);
                }
            }
            if (index == 0 && y.Caption.Length > 0)
            {
                Font cf = y.CaptionFont ?? font;
                SizeF size = g.MeasureString(y.Caption, cf);
                GraphicsState state = g.Save();
                float cx = right ? ClientSize.Width - 4 - size.Height : 4;
                g.TranslateTransform(cx, a.Top + (a.Height + size.Width) / 2);
                g.RotateTransform(-90);
                using (SolidBrush b = new SolidBrush(y.CaptionForeColor)) g.DrawString(y.Caption, cf, b, 0, 0);
                g.Restore(state);
            }
        }

        private static Pen GridPen(ScaleDivisions d)
        {
            Pen pen = new Pen(d.GridColor);
            if (d.GridLineStyle == LineStyle.Dot) pen.DashStyle = DashStyle.Dot;
            return pen;
        }

        private static IEnumerable<double> Ticks(Axis axis)
        {
            double min = Math.Min(axis.Range.Minimum, axis.Range.Maximum), max = Math.Max(axis.Range.Minimum, axis.Range.Maximum);
            if (!(max > min) || double.IsInfinity(max - min)) yield break;
            if (axis.IsLogarithmic)
            {
                if (min <= 0) yield break;
                double b = axis.LogBaseValue;
                double start = Math.Pow(b, Math.Ceiling(Math.Log(min) / Math.Log(b)));
                for (double v = start; v <= max * (1 + 1e-9) && v > 0; v *= b) yield return v;
                yield break;
            }
            double step = axis.MajorDivisions.Interval;
            if (!(step > 0) || (max - min) / step > 50) step = NiceStep((max - min) / 5);
            for (double v = Math.Ceiling(min / step) * step; v <= max + step * 1e-9; v += step) yield return Math.Abs(v) < step * 1e-9 ? 0 : v;
        }

        private void DrawPlot(Graphics g, Rectangle a, XYPlot p)
        {
            double[] xs = p.GetXData();
            double[] ys = p.GetYData();
            int n = Math.Min(xs.Length, ys.Length);
            Scale xScale = (Scale)p.XAxis ?? DefaultXAxis;
            Scale yScale = (Scale)p.YAxis ?? DefaultYAxis;
            PointF[] pts = new PointF[n];
            for (int i = 0; i < n; i++) pts[i] = Map(xScale, yScale, a, xs[i], ys[i]);
            if (p.LineStyle != LineStyle.None && n > 1)
            {
                using (Pen pen = new Pen(p.LineColor, Math.Max(1F, p.LineWidth)))
                {
                    // Only the dot style changes the pen in this stub, so every other line style
                    // except None is drawn solid; Measurement Studio also draws its dash and
                    // dash-dot styles as such.
                    if (p.LineStyle == LineStyle.Dot) pen.DashStyle = DashStyle.Dot;
                    g.DrawLines(pen, pts);
                }
            }
            // In this stub, every point style is drawn as the same filled rectangle, and no points
            // are drawn at all for plots with more than 5000 samples; Measurement Studio draws the
            // shape that each point style names.
            if (p.PointStyle != PointStyle.None && n <= 5000)
            {
                using (SolidBrush b = new SolidBrush(p.PointColor))
                {
                    Size s = p.PointSize;
                    foreach (PointF pt in pts) g.FillRectangle(b, pt.X - s.Width / 2F, pt.Y - s.Height / 2F, Math.Max(1, s.Width), Math.Max(1, s.Height));
                }
            }
            p.RaiseAfterDraw(g);
        }

        private void DrawAnnotation(Graphics g, Rectangle a, XYPointAnnotation an)
        {
            if (an == null) return;
            PointF pt = Map((Scale)an.XAxis ?? DefaultXAxis, (Scale)an.YAxis ?? DefaultYAxis, a, an.XPosition, an.YPosition);
            Size s = an.ShapeSize;
            RectangleF shape = new RectangleF(pt.X - s.Width / 2F, pt.Y - s.Height / 2F, s.Width, s.Height);
            if (an.ShapeVisible)
            {
                using (SolidBrush b = new SolidBrush(an.ShapeFillColor))
                using (Pen pen = new Pen(an.ShapeLineColor))
                {
                    if (an.ShapeStyle == ShapeStyle.Rectangle)
                    {
                        g.FillRectangle(b, shape);
                        g.DrawRectangle(pen, shape.X, shape.Y, shape.Width, shape.Height);
                    }
                    else
                    {
                        g.FillEllipse(b, shape);
                        g.DrawEllipse(pen, shape);
                    }
                }
            }
            if (an.Caption.Length == 0) return;
            PointF cp = new PointF(pt.X + an.CaptionAlignment.XOffset, pt.Y + an.CaptionAlignment.YOffset);
            if (an.ArrowVisible)
            {
                using (Pen pen = new Pen(an.ArrowColor)) g.DrawLine(pen, cp, pt);
            }
            GraphicsState state = g.Save();
            g.TranslateTransform(cp.X, cp.Y);
            if (an.CaptionAngle != 0) g.RotateTransform(-an.CaptionAngle);
            using (SolidBrush b = new SolidBrush(an.CaptionForeColor)) g.DrawString(an.Caption, an.CaptionFont ?? Font, b, 0, 0);
            g.Restore(state);
        }

        private void DrawCursor(Graphics g, Rectangle a, XYCursor c)
        {
            BeforeDrawCursor?.Invoke(this, new BeforeDrawXYCursorEventArgs(c, g));
            PointF pt = MapCursor(c);
            using (Pen pen = new Pen(c.Color, Math.Max(1F, c.LineWidth)))
            {
                if (c.VerticalCrosshairMode != CursorCrosshairMode.None) g.DrawLine(pen, pt.X, a.Top, pt.X, a.Bottom);
                if (c.HorizontalCrosshairMode != CursorCrosshairMode.None) g.DrawLine(pen, a.Left, pt.Y, a.Right, pt.Y);
                if (c.PointStyle != PointStyle.None)
                {
                    Size s = c.PointSize;
                    g.DrawRectangle(pen, pt.X - s.Width / 2F, pt.Y - s.Height / 2F, Math.Max(1, s.Width), Math.Max(1, s.Height));
                }
            }
            if (c.LabelVisible)
            {
                string label = c.LabelXFormat.FormatValue(c.XPosition);
                if (c.LabelDisplay == XYCursorLabelDisplay.ShowXAndY) label += ", " + c.LabelYFormat.FormatValue(c.YPosition);
                Font font = c.LabelFont ?? Font;
                SizeF size = g.MeasureString(label, font);
                float lx = c.LabelAlignment == PointAlignment.TopCenter ? pt.X - size.Width / 2 : pt.X + 3;
                RectangleF r = new RectangleF(lx, pt.Y - size.Height - 3, size.Width, size.Height);
                using (SolidBrush back = new SolidBrush(c.LabelBackColor)) g.FillRectangle(back, r);
                using (SolidBrush fore = new SolidBrush(c.LabelForeColor)) g.DrawString(label, font, fore, r.Location);
            }
            c.RaiseAfterDraw(g);
        }

        // ---- mouse interaction ----

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Rectangle a = PlotAreaBounds;
            if (e.Button != MouseButtons.Left || !a.Contains(e.Location)) return;
            dragStart = dragNow = e.Location;
            dragButton = e.Button;
            if ((InteractionMode & GraphInteractionModes.DragCursor) != 0)
            {
                dragCursor = CursorAt(e.Location);
                if (dragCursor != null) return;
            }
            if ((ModifierKeys & Keys.Control) != 0 && (InteractionMode & (GraphInteractionModes.PanX | GraphInteractionModes.PanY)) != 0)
            {
                SaveRanges();
                panning = true;
                base.Cursor = InteractionMouseCursors.Panning;
                return;
            }
            switch (InteractionModeDefault)
            {
                case GraphDefaultInteractionMode.ZoomXY:
                case GraphDefaultInteractionMode.ZoomX:
                case GraphDefaultInteractionMode.ZoomY:
                    selecting = true;
                    break;
                case GraphDefaultInteractionMode.ZoomAroundPoint:
                    if ((InteractionMode & GraphInteractionModes.ZoomAroundPoint) != 0) ZoomAround(e.Location, (ModifierKeys & Keys.Shift) != 0 ? 1 / ZoomFactor : ZoomFactor);
                    break;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragCursor != null)
            {
                PointF v = PointToVirtual(e.Location);
                Scale xs = (Scale)dragCursor.Plot?.XAxis ?? DefaultXAxis;
                Scale ys = (Scale)dragCursor.Plot?.YAxis ?? DefaultYAxis;
                dragCursor.Place(xs != null ? xs.FromFraction(v.X) : dragCursor.XPosition, ys != null ? ys.FromFraction(v.Y) : dragCursor.YPosition);
                dragCursor.RaiseAfterMove(Action.Move, e.Button);
            }
            else if (panning)
            {
                Rectangle a = PlotAreaBounds;
                double fx = (double)(e.X - dragNow.X) / a.Width, fy = (double)(e.Y - dragNow.Y) / a.Height;
                if ((InteractionMode & GraphInteractionModes.PanX) != 0) foreach (XAxis x in XAxes) Shift(x, -fx);
                if ((InteractionMode & GraphInteractionModes.PanY) != 0) foreach (YAxis y in YAxes) Shift(y, fy);
            }
            if (selecting) RequestRepaint();
            dragNow = e.Location;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragNow = e.Location;
            if (dragCursor != null)
            {
                XYCursor c = dragCursor;
                dragCursor = null;
                c.RaiseAfterMove(Action.DragComplete, MouseButtons.None);
            }
            else if (panning)
            {
                panning = false;
                base.Cursor = System.Windows.Forms.Cursors.Default;
            }
            else if (selecting)
            {
                selecting = false;
                Rectangle r = SelectionRectangle();
                if (r.Width > 3 || r.Height > 3) ZoomTo(r);
                RequestRepaint();
            }
        }

        private XYCursor CursorAt(Point p)
        {
            foreach (XYCursor c in Cursors)
            {
                if (!c.Visible || c.SnapMode == CursorSnapMode.Fixed) continue;
                PointF pt = MapCursor(c);
                if (Math.Abs(pt.X - p.X) <= 5 || (c.HorizontalCrosshairMode != CursorCrosshairMode.None && Math.Abs(pt.Y - p.Y) <= 5)) return c;
            }
            return null;
        }

        private Rectangle SelectionRectangle()
        {
            Rectangle a = PlotAreaBounds;
            int x1 = Math.Min(dragStart.X, dragNow.X), x2 = Math.Max(dragStart.X, dragNow.X);
            int y1 = Math.Min(dragStart.Y, dragNow.Y), y2 = Math.Max(dragStart.Y, dragNow.Y);
            if (InteractionModeDefault == GraphDefaultInteractionMode.ZoomX) { y1 = a.Top; y2 = a.Bottom; }
            if (InteractionModeDefault == GraphDefaultInteractionMode.ZoomY) { x1 = a.Left; x2 = a.Right; }
            return Rectangle.Intersect(a, Rectangle.FromLTRB(x1, y1, x2, y2));
        }

        private void ZoomTo(Rectangle r)
        {
            bool zx = InteractionModeDefault != GraphDefaultInteractionMode.ZoomY && (InteractionMode & GraphInteractionModes.ZoomX) != 0;
            bool zy = InteractionModeDefault != GraphDefaultInteractionMode.ZoomX && (InteractionMode & GraphInteractionModes.ZoomY) != 0;
            if (!zx && !zy) return;
            SaveRanges();
            PointF lo = PointToVirtual(new Point(r.Left, r.Bottom));
            PointF hi = PointToVirtual(new Point(r.Right, r.Top));
            if (zx) foreach (XAxis x in XAxes) SetInteractive(x, x.FromFraction(lo.X), x.FromFraction(hi.X), GraphAction.Zoom);
            if (zy) foreach (YAxis y in YAxes) SetInteractive(y, y.FromFraction(lo.Y), y.FromFraction(hi.Y), GraphAction.Zoom);
            OnZoom(new ActionEventArgs(GraphAction.Zoom));
        }

        private void ZoomAround(Point p, double factor)
        {
            SaveRanges();
            PointF v = PointToVirtual(p);
            foreach (XAxis x in XAxes) ZoomAxisAround(x, v.X, factor);
            foreach (YAxis y in YAxes) ZoomAxisAround(y, v.Y, factor);
            OnZoom(new ActionEventArgs(GraphAction.Zoom));
        }

        private void ZoomAxisAround(Axis axis, double fraction, double factor)
        {
            double f0 = fraction - fraction / factor, f1 = fraction + (1 - fraction) / factor;
            SetInteractive(axis, axis.FromFraction(f0), axis.FromFraction(f1), GraphAction.Zoom);
        }

        private void Shift(Axis axis, double fraction)
        {
            SetInteractive(axis, axis.FromFraction(fraction), axis.FromFraction(1 + fraction), GraphAction.Pan);
        }

        /// <summary>A mouse zoom or pan fixes the axis at the chosen range.</summary>
        private static void SetInteractive(Axis axis, double a, double b, GraphAction action)
        {
            if (double.IsNaN(a) || double.IsNaN(b) || a == b) return;
            axis.Mode = AxisMode.Fixed;
            axis.SetRange(new Range(Math.Min(a, b), Math.Max(a, b)), action);
        }

        private void SaveRanges()
        {
            List<Tuple<Axis, Range, AxisMode>> saved = new List<Tuple<Axis, Range, AxisMode>>();
            foreach (XAxis x in XAxes) saved.Add(Tuple.Create((Axis)x, x.Range, x.Mode));
            foreach (YAxis y in YAxes) saved.Add(Tuple.Create((Axis)y, y.Range, y.Mode));
            zoomHistory.Push(saved);
        }
    }
}
