// Stand-in for NI Measurement Studio UI (NationalInstruments.UI): the graph parts (ControlEntity)
// and the plots (Plot, CartesianPlot, XYPlot, ScatterPlot, IntensityPlot), written from how
// ValteVio uses them. An XY plot keeps the data it is given so it can be read back; styling
// properties only keep their values (the graph draws plain lines).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace NationalInstruments.UI
{
    /// <summary>Base of every part a graph or legend holds.</summary>
    public abstract class ControlEntity : Component
    {
        private bool visible = true;
        private WindowsForms.ControlBase owner;

        public bool Visible
        {
            get { return visible; }
            set
            {
                if (visible == value) return;
                visible = value;
                OnVisibleChanged();
            }
        }

        public object Tag { get; set; }

        internal WindowsForms.ControlBase Owner
        {
            get { return owner; }
            set { owner = value; }
        }

        /// <summary>The collection of the control that holds this part.</summary>
        internal System.Collections.IList Collection { get; set; }

        /// <summary>A disposed part leaves the control that holds it.</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && Collection != null && Collection.Contains(this)) Collection.Remove(this);
            base.Dispose(disposing);
        }

        internal virtual void OnVisibleChanged()
        {
            OnChanged();
        }

        /// <summary>Something that shows has changed: the owner repaints.</summary>
        internal void OnChanged()
        {
            if (owner != null) owner.RequestRepaint();
        }
    }

    public abstract class Plot : ControlEntity
    {
        private Color lineColor = Color.Red;
        private Color pointColor = Color.Red;
        private float lineWidth = 1F;
        private LineStyle lineStyle = LineStyle.Solid;
        private PointStyle pointStyle = PointStyle.None;

        public Color LineColor
        {
            get { return lineColor; }
            set { lineColor = value; OnChanged(); }
        }

        public ColorPrecedence LineColorPrecedence { get; set; }

        public float LineWidth
        {
            get { return lineWidth; }
            set { lineWidth = value; OnChanged(); }
        }

        public LineStyle LineStyle
        {
            get { return lineStyle; }
            set { lineStyle = value; OnChanged(); }
        }

        public Color PointColor
        {
            get { return pointColor; }
            set { pointColor = value; OnChanged(); }
        }

        public PointStyle PointStyle
        {
            get { return pointStyle; }
            set { pointStyle = value; OnChanged(); }
        }

        public Size PointSize { get; set; } = new Size(5, 5);

        public bool ToolTipsEnabled { get; set; }

        /// <summary>Removes every data point of the plot.</summary>
        public abstract void ClearData();
    }

    public abstract class CartesianPlot : Plot
    {
        public bool CanScaleYAxis { get; set; } = true;

        public PlotFillMode FillMode { get; set; }

        public Color FillToBaseColor { get; set; } = Color.Red;

        public Color LineToBaseColor { get; set; } = Color.Red;

        public LineStyle LineToBaseStyle { get; set; } = LineStyle.Solid;

        public float LineToBaseWidth { get; set; } = 1F;

        public double BaseYValue { get; set; }

        public bool ProcessSpecialValues { get; set; }

        public bool SmoothUpdates { get; set; }

        public FormatString ToolTipXFormat { get; set; } = new FormatString(FormatStringMode.Numeric, "G5");

        public FormatString ToolTipYFormat { get; set; } = new FormatString(FormatStringMode.Numeric, "G5");
    }

    /// <summary>A plot of X/Y pairs. PlotXY replaces the data; PlotXYAppend adds points and keeps
    /// at most HistoryCapacity of them, dropping the oldest.</summary>
    public abstract class XYPlot : CartesianPlot
    {
        private readonly object sync = new object();
        private readonly List<double> xData = new List<double>();
        private readonly List<double> yData = new List<double>();
        private int historyCapacity = 1000;
        private XAxis xAxis;
        private YAxis yAxis;

        public event AfterDrawXYPlotEventHandler AfterDraw;

        public XAxis XAxis
        {
            get { return xAxis; }
            set { xAxis = value; DataChanged(); }
        }

        public YAxis YAxis
        {
            get { return yAxis; }
            set { yAxis = value; DataChanged(); }
        }

        public int HistoryCapacity
        {
            get { return historyCapacity; }
            set
            {
                if (value < 0) throw new ArgumentOutOfRangeException(nameof(value));
                historyCapacity = value;
                lock (sync) TrimToCapacity();
                DataChanged();
            }
        }

        /// <summary>Number of points the plot holds.</summary>
        public int HistoryCount
        {
            get { lock (sync) return xData.Count; }
        }

        public void PlotXY(double[] xData, double[] yData)
        {
            if (xData == null) throw new ArgumentNullException(nameof(xData));
            if (yData == null) throw new ArgumentNullException(nameof(yData));
            PlotXY(xData, yData, 0, Math.Min(xData.Length, yData.Length));
        }

        /// <summary>Plots length points from start; a length past the end of either array is cut
        /// to what the arrays hold.</summary>
        public void PlotXY(double[] xData, double[] yData, int start, int length)
        {
            if (xData == null) throw new ArgumentNullException(nameof(xData));
            if (yData == null) throw new ArgumentNullException(nameof(yData));
            if (start < 0) throw new ArgumentOutOfRangeException(nameof(start));
            if (length < 0) throw new ArgumentOutOfRangeException(nameof(length));
            int n = Math.Max(0, Math.Min(length, Math.Min(xData.Length, yData.Length) - start));
            lock (sync)
            {
                this.xData.Clear();
                this.yData.Clear();
                for (int i = 0; i < n; i++)
                {
                    this.xData.Add(xData[start + i]);
                    this.yData.Add(yData[start + i]);
                }
            }
            DataChanged();
        }

        public void PlotXYAppend(double xData, double yData)
        {
            lock (sync)
            {
                this.xData.Add(xData);
                this.yData.Add(yData);
                TrimToCapacity();
            }
            DataChanged();
        }

        public override void ClearData()
        {
            lock (sync)
            {
                xData.Clear();
                yData.Clear();
            }
            DataChanged();
        }

        /// <summary>Same as ClearData.</summary>
        public void ClearPlotData()
        {
            ClearData();
        }

        /// <summary>A snapshot of the data points, X as key and Y as value.</summary>
        public IReadOnlyList<KeyValuePair<double, double>> GraphData
        {
            get
            {
                lock (sync)
                {
                    KeyValuePair<double, double>[] points = new KeyValuePair<double, double>[xData.Count];
                    for (int i = 0; i < points.Length; i++) points[i] = new KeyValuePair<double, double>(xData[i], yData[i]);
                    return points;
                }
            }
        }

        public double[] GetXData()
        {
            lock (sync) return xData.ToArray();
        }

        public double[] GetYData()
        {
            lock (sync) return yData.ToArray();
        }

        public void GetDataPoint(int index, out double xValue, out double yValue)
        {
            lock (sync)
            {
                if (index < 0 || index >= xData.Count) throw new ArgumentOutOfRangeException(nameof(index));
                xValue = xData[index];
                yValue = yData[index];
            }
        }

        /// <summary>The plot area of the graph the plot is in, in graph client coordinates.</summary>
        public Rectangle GetBounds()
        {
            WindowsForms.XYGraph graph = Owner as WindowsForms.XYGraph;
            return graph != null ? graph.PlotAreaBounds : Rectangle.Empty;
        }

        /// <summary>Maps a data point into bounds using the plot's axes.</summary>
        public PointF MapDataPoint(Rectangle bounds, double xValue, double yValue)
        {
            Scale xs = XAxis ?? (Owner as WindowsForms.XYGraph)?.DefaultXAxis;
            Scale ys = YAxis ?? (Owner as WindowsForms.XYGraph)?.DefaultYAxis;
            float x = xs != null ? bounds.Left + (float)(xs.ToFraction(xValue) * bounds.Width) : bounds.Left;
            float y = ys != null ? bounds.Bottom - (float)(ys.ToFraction(yValue) * bounds.Height) : bounds.Bottom;
            return new PointF(x, y);
        }

        internal override void OnVisibleChanged()
        {
            DataChanged();
        }

        internal void RaiseAfterDraw(Graphics g)
        {
            AfterDraw?.Invoke(this, new AfterDrawXYPlotEventArgs(this, g));
        }

        /// <summary>Index of the point whose X is nearest to x (ties go to the first), or -1.</summary>
        internal int NearestIndex(double x)
        {
            lock (sync)
            {
                int best = -1;
                double bestDistance = double.PositiveInfinity;
                for (int i = 0; i < xData.Count; i++)
                {
                    double d = Math.Abs(xData[i] - x);
                    if (d < bestDistance)
                    {
                        bestDistance = d;
                        best = i;
                    }
                }
                return best;
            }
        }

        private void TrimToCapacity()
        {
            int excess = xData.Count - historyCapacity;
            if (excess > 0)
            {
                xData.RemoveRange(0, excess);
                yData.RemoveRange(0, excess);
            }
        }

        private void DataChanged()
        {
            WindowsForms.XYGraph graph = Owner as WindowsForms.XYGraph;
            if (graph != null) graph.PlotDataChanged(this);
        }
    }

    public class ScatterPlot : XYPlot
    {
        public ScatterPlot()
        {
        }

        public ScatterPlot(XAxis xAxis, YAxis yAxis)
        {
            XAxis = xAxis;
            YAxis = yAxis;
        }

        public XYPlotFillBase FillBase { get; set; }
    }

    /// <summary>The plot of an intensity graph. ValteVio only uses it to show a color scale, so it
    /// holds no data.</summary>
    public class IntensityPlot : Plot
    {
        public ColorScale ColorScale { get; set; }

        public IntensityXAxis XAxis { get; set; }

        public IntensityYAxis YAxis { get; set; }

        public override void ClearData()
        {
            OnChanged();
        }
    }
}
