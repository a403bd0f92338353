// Stand-in for NI Measurement Studio UI (NationalInstruments.UI.WindowsForms.IntensityGraph),
// written from how ValteVio uses it: the program shows only its color scale (plot and axes are
// hidden), so it draws the color scales' gradients.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NationalInstruments.UI.WindowsForms
{
    public class IntensityGraph : Graph
    {
        public IntensityGraph()
        {
            Plots = new IntensityPlotCollection(this);
            XAxes = new IntensityXAxisCollection(this);
            YAxes = new IntensityYAxisCollection(this);
            ColorScales = new ColorScaleCollection(this);
        }

        public IntensityPlotCollection Plots { get; }

        public IntensityXAxisCollection XAxes { get; }

        public IntensityYAxisCollection YAxes { get; }

        public ColorScaleCollection ColorScales { get; }

        public override void ClearData()
        {
            foreach (IntensityPlot p in Plots) p.ClearData();
        }

        /// <summary>
        /// Draws only the caption, a plot-area background when a plot is visible, the visible color
        /// scales and the border; unlike Measurement Studio's IntensityGraph, this stub draws no
        /// intensity plot data and no axes.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            DrawCaption(g);
            Rectangle a = PlotAreaBounds;
            bool plotShown = false;
            foreach (IntensityPlot p in Plots) plotShown |= p.Visible;
            if (plotShown) PaintPlotAreaBackground(g);
            foreach (ColorScale s in ColorScales)
            {
                if (s.Visible) DrawColorScale(g, a, s);
            }
            DrawBorder(g, ClientRectangle, Border);
        }

        private void DrawColorScale(Graphics g, Rectangle a, ColorScale s)
        {
            bool horizontal = s.Position == ColorScalePosition.Top;
            Rectangle bar = horizontal ? new Rectangle(a.Left, a.Top, a.Width, Math.Min(16, a.Height)) : new Rectangle(a.Left, a.Top, Math.Min(16, a.Width), a.Height);
            int steps = horizontal ? bar.Width : bar.Height;
            for (int i = 0; i < steps; i++)
            {
                double f = steps > 1 ? (double)i / (steps - 1) : 0;
                using (Pen pen = new Pen(s.ColorOf(s.FromFraction(f))))
                {
                    if (horizontal) g.DrawLine(pen, bar.Left + i, bar.Top, bar.Left + i, bar.Bottom);
                    else g.DrawLine(pen, bar.Left, bar.Bottom - 1 - i, bar.Right, bar.Bottom - 1 - i);
                }
            }
            // This stub labels only the range's minimum and maximum, whereas Measurement Studio
            // labels each major division of the scale.
            if (!s.MajorDivisions.LabelVisible) return;
            using (SolidBrush b = new SolidBrush(s.MajorDivisions.LabelForeColor))
            {
                string lo = s.MajorDivisions.LabelFormat.FormatValue(s.Range.Minimum);
                string hi = s.MajorDivisions.LabelFormat.FormatValue(s.Range.Maximum);
                if (horizontal)
                {
                    g.DrawString(lo, Font, b, bar.Left, bar.Bottom + 2);
                    g.DrawString(hi, Font, b, bar.Right - g.MeasureString(hi, Font).Width, bar.Bottom + 2);
                }
                else
                {
                    g.DrawString(hi, Font, b, bar.Right + 2, bar.Top);
                    g.DrawString(lo, Font, b, bar.Right + 2, bar.Bottom - Font.Height);
                }
            }
        }
    }
}
