// Stand-in for the plots and axes of the 3-D graph ActiveX control (CW3DGraphLib.CWPlots3D,
// CWPlot3D, CWAxes3D, CWAxis3D): written from how ValteVio uses them through the AxCWGraph3D
// wrapper. Collections count from 1, as the control's do. A plot keeps its points (a mesh's x, y, z
// vectors, or every node of a surface's x × y grid) and colours a value through its colour map: the
// one set, or else one made from ColorMapStyle over the z axis range. changed repaints the graph
// when points are plotted, a plot is shown or hidden, or the plots are removed.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using CW3DGraphLib;

namespace CW3DGraph
{
    public class Plots3D : CWPlots3D
    {
        private readonly Axes3D axes;
        private readonly Action changed;
        private readonly List<Plot3D> plots = new List<Plot3D>();

        public Plots3D(Axes3D axes, Action changed)
        {
            this.axes = axes;
            this.changed = changed;
        }

        internal IEnumerable<Plot3D> All { get { return plots; } }

        public CWPlot3D Item(object Item)
        {
            return plots[Convert.ToInt32(Item) - 1];
        }

        [IndexerName("_Item")]
        public CWPlot3D this[object Item] { get { return this.Item(Item); } }

        public short Count { get { return (short)plots.Count; } }

        public CWPlot3D Add()
        {
            Plot3D plot = new Plot3D(axes, changed);
            plots.Add(plot);
            return plot;
        }

        public void RemoveAll()
        {
            plots.Clear();
            changed();
        }
    }

    public class Plot3D : CWPlot3D
    {
        private readonly Axes3D axes;
        private readonly Action changed;
        private object colorMapColors;
        private object colorMapValues;
        private bool visible = true;

        public Plot3D(Axes3D axes, Action changed)
        {
            this.axes = axes;
            this.changed = changed;
            XData = YData = ZData = new double[0];
            PointSize = 1;
            LineWidth = 1;
        }

        /// <summary>
        /// The plotted points, one entry each.
        /// </summary>
        public double[] XData { get; private set; }

        public double[] YData { get; private set; }

        public double[] ZData { get; private set; }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; changed(); }
        }

        public CWPlot3DStyles Style { get; set; }

        public CWFillStyles FillStyle { get; set; }

        public CWColorMapStyles ColorMapStyle { get; set; }

        /// <summary>
        /// OLE colours, one for each entry of ColorMapValues.
        /// </summary>
        public object ColorMapColors
        {
            get { return colorMapColors ?? Stops().Select(ColorTranslator.ToOle).ToArray(); }
            set { colorMapColors = value; }
        }

        public object ColorMapValues
        {
            get { return colorMapValues ?? MapValues(Stops().Length); }
            set { colorMapValues = value; }
        }

        public CW3DPointStyles PointStyle { get; set; }

        public double PointSize { get; set; }

        public double LineWidth { get; set; }

        public CWAxis3D XAxis { get { return axes.Axis(1); } }

        public CWAxis3D YAxis { get { return axes.Axis(2); } }

        public CWAxis3D ZAxis { get { return axes.Axis(3); } }

        /// <summary>
        /// zMatrix[i, j] is the value at (xVector[i], yVector[j]); a matrix larger than the vectors
        /// is cut to them.
        /// </summary>
        public void Plot3DSurface(object xVector, object yVector, object zMatrix, object wMatrix)
        {
            double[] x = Vector(xVector), y = Vector(yVector);
            Array z = (Array)zMatrix;
            int rows = Math.Min(x.Length, z.GetLength(0)), columns = Math.Min(y.Length, z.GetLength(1));
            List<double> px = new List<double>(), py = new List<double>(), pz = new List<double>();
            for (int i = 0; i < rows; i++)
            {
                for (int j = 0; j < columns; j++)
                {
                    px.Add(x[i]);
                    py.Add(y[j]);
                    pz.Add(Convert.ToDouble(z.GetValue(i, j)));
                }
            }
            XData = px.ToArray();
            YData = py.ToArray();
            ZData = pz.ToArray();
            changed();
        }

        public void Plot3DMesh(object xVector, object yVector, object zVector, object wVector)
        {
            double[] x = Vector(xVector), y = Vector(yVector), z = Vector(zVector);
            int count = Math.Min(x.Length, Math.Min(y.Length, z.Length));
            XData = x.Take(count).ToArray();
            YData = y.Take(count).ToArray();
            ZData = z.Take(count).ToArray();
            changed();
        }

        private static double[] Vector(object values)
        {
            return ((Array)values).Cast<object>().Select(Convert.ToDouble).ToArray();
        }

        /// <summary>
        /// The colour map as it stands, worked out once for a drawing: the colour of each value.
        /// </summary>
        internal Func<double, Color> ColorMap()
        {
            Color[] colors = ((Array)ColorMapColors).Cast<object>().Select(c => ColorTranslator.FromOle(Convert.ToInt32(c))).ToArray();
            double[] values = Vector(ColorMapValues);
            return z => ColorOf(z, colors, values);
        }

        /// <summary>
        /// The colour of value z: between the two colour-map entries around it, in proportion.
        /// </summary>
        private static Color ColorOf(double z, Color[] colors, double[] values)
        {
            int n = Math.Min(colors.Length, values.Length);
            if (n == 0) return Color.SteelBlue;
            if (z <= values[0]) return colors[0];
            for (int i = 1; i < n; i++)
            {
                if (z <= values[i])
                {
                    double f = (z - values[i - 1]) / (values[i] - values[i - 1]);
                    Color a = colors[i - 1], b = colors[i];
                    return Color.FromArgb((int)(a.R + (b.R - a.R) * f), (int)(a.G + (b.G - a.G) * f), (int)(a.B + (b.B - a.B) * f));
                }
            }
            return colors[n - 1];
        }

        private Color[] Stops()
        {
            switch (ColorMapStyle)
            {
                case CWColorMapStyles.cwCMapNone: return new[] { Color.SteelBlue, Color.SteelBlue };
                case CWColorMapStyles.cwCMGrey: return new[] { Color.Black, Color.White };
                default: return new[] { Color.Blue, Color.Cyan, Color.Lime, Color.Yellow, Color.Red };
            }
        }

        /// <summary>
        /// count values evenly over the z axis range: its Minimum to Maximum, or the range of the
        /// data while it scales itself.
        /// </summary>
        private double[] MapValues(int count)
        {
            double low = Convert.ToDouble(ZAxis.Minimum), high = Convert.ToDouble(ZAxis.Maximum);
            if (ZAxis.AutoScale && ZData.Length > 0)
            {
                low = ZData.Min();
                high = ZData.Max();
            }
            return Enumerable.Range(0, count).Select(i => low + (high - low) * i / (count - 1)).ToArray();
        }
    }

    public class Axes3D : CWAxes3D
    {
        private readonly Axis3D[] axes = { new Axis3D(), new Axis3D(), new Axis3D() };

        internal Axis3D Axis(int number)
        {
            return axes[number - 1];
        }

        public CWAxis3D Item(object Item)
        {
            return Axis(Convert.ToInt32(Item));
        }

        [IndexerName("_Item")]
        public CWAxis3D this[object Item] { get { return Axis(Convert.ToInt32(Item)); } }
    }

    public class Axis3D : CWAxis3D
    {
        public Axis3D()
        {
            AutoScale = true;
            Minimum = 0.0;
            Maximum = 10.0;
            Caption = "";
            CaptionFont = new AxisFont();
        }

        public bool AutoScale { get; set; }

        public object Minimum { get; set; }

        public object Maximum { get; set; }

        public bool Inverted { get; set; }

        public string Caption { get; set; }

        public stdole.StdFont CaptionFont { get; set; }
    }
}
