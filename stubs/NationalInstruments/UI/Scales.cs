// Stand-in for NI Measurement Studio UI (NationalInstruments.UI): scales and axes (Scale, Axis,
// XAxis, YAxis, IntensityXAxis, IntensityYAxis, ColorScale) and their divisions, written from how
// ValteVio uses them. An axis keeps its range and mode; the graph rescales autoscaling axes when
// plot data changes.
using System;
using System.Drawing;

namespace NationalInstruments.UI
{
    /// <summary>Ticks and grid lines of a scale.</summary>
    public class ScaleDivisions
    {
        private readonly Scale scale;
        private bool gridVisible;
        private double interval;

        internal ScaleDivisions(Scale scale)
        {
            this.scale = scale;
        }

        public Color GridColor { get; set; } = Color.Gray;

        public LineStyle GridLineStyle { get; set; } = LineStyle.Dot;

        public bool GridVisible
        {
            get { return gridVisible; }
            set { gridVisible = value; scale.OnChanged(); }
        }

        /// <summary>Spacing of the divisions in axis units; 0 lets the graph choose.</summary>
        public double Interval
        {
            get { return interval; }
            set
            {
                if (value < 0) throw new ArgumentOutOfRangeException(nameof(value));
                interval = value;
                scale.OnChanged();
            }
        }

        public Color TickColor { get; set; } = Color.Black;

        public float TickLength { get; set; } = 5F;

        public bool TickVisible { get; set; } = true;
    }

    /// <summary>Major divisions, which also carry the value labels.</summary>
    public class ScaleLabeledDivisions : ScaleDivisions
    {
        private FormatString labelFormat = new FormatString(FormatStringMode.Numeric, "G5");

        internal ScaleLabeledDivisions(Scale scale) : base(scale)
        {
        }

        public FormatString LabelFormat
        {
            get { return labelFormat; }
            set { labelFormat = value ?? new FormatString(FormatStringMode.Numeric, "G5"); }
        }

        public bool LabelVisible { get; set; } = true;

        public Color LabelBackColor { get; set; } = Color.Transparent;

        public Color LabelForeColor { get; set; } = Color.Black;
    }

    public abstract class Scale : ControlEntity
    {
        private Range range = new Range(0, 10);
        private bool inverted;

        protected Scale()
        {
            MajorDivisions = new ScaleLabeledDivisions(this);
            MinorDivisions = new ScaleDivisions(this);
        }

        /// <summary>The visible range. Setting it fixes an autoscaling axis at that range (the
        /// program sets its scales this way and turns autoscale back on through Mode); strip and
        /// scope charts keep their mode and take the range's width.</summary>
        public Range Range
        {
            get { return range; }
            set
            {
                SetRange(value, GraphAction.None);
                OnRangeSet();
            }
        }

        internal virtual void OnRangeSet()
        {
        }

        public bool Inverted
        {
            get { return inverted; }
            set { inverted = value; OnChanged(); }
        }

        public ScaleLabeledDivisions MajorDivisions { get; }

        public ScaleDivisions MinorDivisions { get; }

        internal virtual bool IsLogarithmic
        {
            get { return false; }
        }

        internal virtual double LogBaseValue
        {
            get { return 10; }
        }

        internal void SetRange(Range value, GraphAction action)
        {
            if (value == null) throw new ArgumentNullException(nameof(value));
            if (value.Equals(range)) return;
            range = value;
            OnChanged();
            OnRangeChanged(action);
        }

        internal virtual void OnRangeChanged(GraphAction action)
        {
        }

        /// <summary>Where a value lies along the scale: 0 at the minimum end, 1 at the maximum end
        /// (reversed when Inverted).</summary>
        internal double ToFraction(double value)
        {
            double min = range.Minimum, max = range.Maximum, v = value;
            if (IsLogarithmic)
            {
                double b = Math.Log(LogBaseValue);
                min = min > 0 ? Math.Log(min) / b : 0;
                max = max > 0 ? Math.Log(max) / b : 1;
                v = v > 0 ? Math.Log(v) / b : double.NegativeInfinity;
            }
            double f = max == min ? 0.5 : (v - min) / (max - min);
            return inverted ? 1 - f : f;
        }

        /// <summary>The value at a fraction of the scale (the inverse of ToFraction).</summary>
        internal double FromFraction(double fraction)
        {
            double f = inverted ? 1 - fraction : fraction;
            double min = range.Minimum, max = range.Maximum;
            if (IsLogarithmic && min > 0 && max > 0)
            {
                double b = Math.Log(LogBaseValue);
                return Math.Pow(LogBaseValue, Math.Log(min) / b + f * (Math.Log(max) / b - Math.Log(min) / b));
            }
            return min + f * (max - min);
        }
    }

    public abstract class Axis : Scale
    {
        private AxisMode mode = AxisMode.AutoScaleLoose;
        private ScaleType scaleType = ScaleType.Linear;
        private double logBase = 10;
        private string caption = "";

        public string Caption
        {
            get { return caption; }
            set { caption = value ?? ""; OnChanged(); }
        }

        public Font CaptionFont { get; set; }

        public Color CaptionForeColor { get; set; } = Color.Black;

        public AxisMode Mode
        {
            get { return mode; }
            set
            {
                mode = value;
                WindowsForms.XYGraph graph = Owner as WindowsForms.XYGraph;
                if (graph != null) graph.RescaleAxis(this);
            }
        }

        internal override void OnRangeSet()
        {
            if (mode != AxisMode.StripChart && mode != AxisMode.ScopeChart) mode = AxisMode.Fixed;
        }

        /// <summary>AutoScaleOnUpdate scales to the data once, when there is data, and then holds.</summary>
        internal void ScaledOnce()
        {
            if (mode == AxisMode.AutoScaleOnUpdate) mode = AxisMode.Fixed;
        }

        public NumericFormatMode EditRangeNumericFormatMode { get; set; } = NumericFormatMode.CreateGenericMode("G5");

        public ScaleType ScaleType
        {
            get { return scaleType; }
            set { scaleType = value; OnChanged(); }
        }

        public double LogBase
        {
            get { return logBase; }
            set
            {
                if (value <= 0 || value == 1) throw new ArgumentOutOfRangeException(nameof(value));
                logBase = value;
                OnChanged();
            }
        }

        internal override bool IsLogarithmic
        {
            get { return scaleType == ScaleType.Logarithmic; }
        }

        internal override double LogBaseValue
        {
            get { return logBase; }
        }
    }

    public class XAxis : Axis
    {
        public Color BaseLineColor { get; set; } = Color.Black;

        public int MinimumHeight { get; set; }

        internal override void OnRangeChanged(GraphAction action)
        {
            WindowsForms.XYGraph graph = Owner as WindowsForms.XYGraph;
            if (graph != null) graph.RaiseXAxisRangeChanged(this, action);
        }
    }

    public class YAxis : Axis
    {
        private YAxisPosition position = YAxisPosition.Left;

        public YAxisPosition Position
        {
            get { return position; }
            set { position = value; OnChanged(); }
        }

        public YAxisPosition CaptionPosition { get; set; } = YAxisPosition.Left;
    }

    public class IntensityXAxis : Axis
    {
    }

    public class IntensityYAxis : Axis
    {
    }

    /// <summary>The color legend of an intensity graph: a range and a value-to-color map.</summary>
    public class ColorScale : Scale
    {
        public ColorScale()
        {
            ColorMap = new ColorMapEntryCollection(this);
            Range = new Range(0, 100);
        }

        public ColorMapEntryCollection ColorMap { get; }

        public ColorScalePosition Position { get; set; } = ColorScalePosition.Right;

        /// <summary>Color of a value: interpolated between the two map entries around it.</summary>
        internal Color ColorOf(double value)
        {
            int n = ColorMap.Count;
            if (n == 0) return Color.Black;
            if (value <= ColorMap[0].Value) return ColorMap[0].Color;
            if (value >= ColorMap[n - 1].Value) return ColorMap[n - 1].Color;
            for (int i = 1; i < n; i++)
            {
                ColorMapEntry a = ColorMap[i - 1], b = ColorMap[i];
                if (value <= b.Value)
                {
                    double t = b.Value == a.Value ? 0 : (value - a.Value) / (b.Value - a.Value);
                    return Color.FromArgb(
                        (int)Math.Round(a.Color.A + t * (b.Color.A - a.Color.A)),
                        (int)Math.Round(a.Color.R + t * (b.Color.R - a.Color.R)),
                        (int)Math.Round(a.Color.G + t * (b.Color.G - a.Color.G)),
                        (int)Math.Round(a.Color.B + t * (b.Color.B - a.Color.B)));
                }
            }
            return ColorMap[n - 1].Color;
        }
    }
}
