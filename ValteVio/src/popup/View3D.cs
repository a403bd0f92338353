using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ValteVio.popup
{
    /// <summary>
    /// 3-D view of the spectra over time: x wavelength, y elapsed time of the trend, z intensity.
    /// The data window hands every new spectrum to Gen3dGraph while this window is visible; the
    /// last HistoryCount spectra make the surface.
    /// </summary>
    public partial class View3D : DevExpress.XtraEditors.XtraForm
    {
        private const int HistoryCount = 50;
        private int PixelNum;
        private List<double[]> m_Spectra = new List<double[]>();
        private List<double> m_Times = new List<double>();

        public View3D(int pixelNum)
        {
            InitializeComponent();
            PixelNum = pixelNum;
        }

        public void Gen3dGraph(double[] plotXArray, double currtime, double[] plotYArray)
        {
            int len = Math.Min(PixelNum, Math.Min(plotXArray.Length, plotYArray.Length));
            if (len < 2) return;
            double[] x = new double[len];
            double[] y = new double[len];
            Array.Copy(plotXArray, x, len);
            Array.Copy(plotYArray, y, len);

            m_Spectra.Add(y);
            m_Times.Add(currtime);
            if (m_Spectra.Count > HistoryCount)
            {
                m_Spectra.RemoveAt(0);
                m_Times.RemoveAt(0);
            }
            // A surface needs at least two spectra.
            if (m_Spectra.Count < 2) return;

            double[,] z = new double[len, m_Spectra.Count];
            for (int j = 0; j < m_Spectra.Count; j++)
                for (int i = 0; i < len; i++) z[i, j] = m_Spectra[j][i];

            try
            {
                if (axCWGraph3D1.Plots.Count == 0) axCWGraph3D1.Plots.Add();
                axCWGraph3D1.Axes.Item(1).Caption = "Wavelength(nm)";
                axCWGraph3D1.Axes.Item(2).Caption = "Time(s)";
                axCWGraph3D1.Axes.Item(3).Caption = "Intensity";
                axCWGraph3D1.Plots.Item(1).Style = CW3DGraphLib.CWPlot3DStyles.cwPlot3DStyleColorMapSurface;
                axCWGraph3D1.Plots.Item(1).ColorMapStyle = CW3DGraphLib.CWColorMapStyles.cwMapHotToCold256;
                axCWGraph3D1.Plots.Item(1).Plot3DSurface(x, m_Times.ToArray(), z);
            }
            catch (AxHost.InvalidActiveXStateException)
            {
                // The 3-D graph ActiveX is not available on this machine; nothing can be drawn.
            }
        }
    }
}
