// Stand-in for the 3-D graph ActiveX control (CW3DGraphLib.CWGraph3D) where there is no COM to
// create it (Mono): written from how ValteVio uses it through the AxCWGraph3D wrapper (DataSROES,
// wizardPseudoA, SPEA2DView, View3D). A renderer, so a plain stand-in: the plots keep the data and
// settings they are given, the axes their ranges and captions, and the control on screen and
// ControlImageEx draw the visible plots seen from above, each point coloured by its value through
// its plot's colour map. The host (an AxHost) gets no window under Mono, so a plain control in its
// place on the form shows the picture and is repainted when the plots change.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CW3DGraphLib;

namespace CW3DGraph
{
    public class Graph3D : _DCWGraph3D
    {
        private readonly Control host;
        private readonly Axes3D axes = new Axes3D();
        private readonly Plots3D plots;
        private readonly Canvas canvas;

        /// <summary>
        /// host is the control on the form; its size is the size of ControlImage's picture.
        /// </summary>
        public Graph3D(Control host)
        {
            this.host = host;
            canvas = new Canvas(this);
            plots = new Plots3D(axes, canvas.Invalidate);
            host.ParentChanged += (s, e) =>
            {
                canvas.Parent = host.Parent;
                if (host.Parent != null) host.Parent.Controls.SetChildIndex(canvas, host.Parent.Controls.GetChildIndex(host));
            };
            host.LocationChanged += (s, e) => canvas.Bounds = host.Bounds;
            host.SizeChanged += (s, e) => canvas.Bounds = host.Bounds;
            host.Disposed += (s, e) => canvas.Dispose();
        }

        private class Canvas : Control
        {
            private readonly Graph3D graph;

            public Canvas(Graph3D graph)
            {
                this.graph = graph;
                ResizeRedraw = true;
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                graph.Draw(e.Graphics, Width, Height);
            }
        }

        public CWPlots3D Plots { get { return plots; } }

        public CWAxes3D Axes { get { return axes; } }

        public void ClearData()
        {
            foreach (Plot3D plot in plots.All) plot.Plot3DMesh(new double[0], new double[0], new double[0], null);
        }

        public stdole.StdPicture ControlImage()
        {
            return ControlImageEx(host.Width, host.Height);
        }

        /// <summary>
        /// The graph's picture, width × height pixels at 96 dpi (DataSROES saves its map at 1024 × 768).
        /// </summary>
        public stdole.StdPicture ControlImageEx(int width, int height)
        {
            Bitmap picture = new Bitmap(Math.Max(1, width), Math.Max(1, height));
            using (Graphics g = Graphics.FromImage(picture)) Draw(g, picture.Width, picture.Height);
            return new Picture(picture, 96, 96);
        }

        private void Draw(Graphics g, int width, int height)
        {
            g.Clear(Color.White);
            int margin = 40;
            Rectangle area = new Rectangle(margin, margin, Math.Max(1, width - 2 * margin), Math.Max(1, height - 2 * margin));
            g.DrawRectangle(Pens.Gray, area);
            using (Font font = new Font(FontFamily.GenericSansSerif, 9))
            {
                g.DrawString(axes.Axis(1).Caption, font, Brushes.Black, area.Left, area.Bottom + 4);
                g.DrawString(axes.Axis(2).Caption, font, Brushes.Black, 4, 4);
                g.DrawString(axes.Axis(3).Caption, font, Brushes.Black, area.Left + area.Width / 2, 4);
            }

            Plot3D[] shown = plots.All.Where(p => p.Visible && p.ZData.Length > 0).ToArray();
            if (shown.Length == 0) return;
            double x0 = shown.Min(p => p.XData.Min()), x1 = shown.Max(p => p.XData.Max());
            double y0 = shown.Min(p => p.YData.Min()), y1 = shown.Max(p => p.YData.Max());
            foreach (Plot3D plot in shown)
            {
                float dot = Math.Max(4, (float)plot.PointSize * 2);
                Func<double, Color> colorOf = plot.ColorMap();
                for (int i = 0; i < plot.ZData.Length; i++)
                {
                    double fx = x1 > x0 ? (plot.XData[i] - x0) / (x1 - x0) : 0.5;
                    double fy = y1 > y0 ? (plot.YData[i] - y0) / (y1 - y0) : 0.5;
                    if (plot.XAxis.Inverted) fx = 1 - fx;
                    if (plot.YAxis.Inverted) fy = 1 - fy;
                    using (Brush brush = new SolidBrush(colorOf(plot.ZData[i])))
                        g.FillEllipse(brush, (float)(area.Left + fx * area.Width) - dot / 2, (float)(area.Bottom - fy * area.Height) - dot / 2, dot, dot);
                }
            }
        }

        public void Plot3DSurface(object xVector, object yVector, object zMatrix, object wMatrix)
        {
            if (plots.Count == 0) plots.Add();
            plots.Item(1).Plot3DSurface(xVector, yVector, zMatrix, wMatrix);
        }

        public void Plot3DMesh(object xVector, object yVector, object zVector, object wVector)
        {
            if (plots.Count == 0) plots.Add();
            plots.Item(1).Plot3DMesh(xVector, yVector, zVector, wVector);
        }

        public void SetDefaultView()
        {
        }

        public void ImportStyle(string FileName)
        {
            throw new NotSupportedException("The 3-D graph stand-in has no styles.");
        }

        public void ExportStyle(string FileName)
        {
            throw new NotSupportedException("The 3-D graph stand-in has no styles.");
        }

        public void Plot3DSimpleSurface(object zMatrix, object wMatrix)
        {
            throw new NotSupportedException("The 3-D graph stand-in has no Plot3DSimpleSurface.");
        }

        public void Plot3DParametricSurface(object xMatrix, object yMatrix, object zMatrix, object wMatrix)
        {
            throw new NotSupportedException("The 3-D graph stand-in has no Plot3DParametricSurface.");
        }

        public void Plot3DCurve(object xVector, object yVector, object zVector, object wVector)
        {
            throw new NotSupportedException("The 3-D graph stand-in has no Plot3DCurve.");
        }

        public void AboutBox()
        {
            throw new NotSupportedException("The 3-D graph stand-in has no about box.");
        }
    }
}
