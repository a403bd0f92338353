using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValteVio.color
{
    /// <summary>
    /// Colour spectrum of a device: sets the colour parameters of the device in the colour
    /// library, computes the colour of each spectrum through it and shows the interpolated
    /// spectrum. The results go to the device's pColorResult and pCEILab.
    /// </summary>
    public partial class ColorCtl : UserControl
    {
        /// <summary>
        /// Length of the interpolated grid g_IntpWL that the colour library calculates on.
        /// </summary>
        public int len = 0;
        public double[] g_IntpWL = new double[0];
        public double[] g_IntpData = new double[0];
        /// <summary>
        /// g_IntpData scaled to a maximum of 1.
        /// </summary>
        public double[] NorArrayData = new double[0];

        public KSPLIB_COLOR m_lib_color = new KSPLIB_COLOR();

        /// <summary>
        /// DataArray is the spectrum per pixel (reflectance in % for an object, the corrected
        /// intensity for a light source), RawArray the intensity it came from, ColorTarget 0 for
        /// illumination and 1 for reflectance.
        /// </summary>
        public delegate void DelegateGetColor(double[] DataArray, double[] RawArray, int ColorTarget);
        public DelegateGetColor DelegateGetColorInstance;

        private int CurrentCh;

        /// <summary>
        /// The colour library holds the settings of one grid for the whole process: the control
        /// that set it last and the wavelength table it set.
        /// </summary>
        private static ColorCtl LastSetColor;
        private double[] SetWLTable;

        public ColorCtl(double[] WLTable, int RpixelNum, int ChannelNum)
        {
            InitializeComponent();

            CurrentCh = ChannelNum;
            DelegateGetColorInstance = new DelegateGetColor(GetColor);
            reSetColor(WLTable, RpixelNum);
        }

        /// <summary>
        /// Passes the wavelength table and the colour settings (illuminant, observer, sampling,
        /// reference) to the colour library and takes back the grid it interpolates to. Called
        /// again whenever a colour setting changes.
        /// </summary>
        public void reSetColor(double[] WLTable, int RpixelNum)
        {
            MDIMainFrm.m_properties[CurrentCh].ColorSet.length = RpixelNum;

            // The library writes at most one grid point per pixel, or per nm of the visible range.
            int size = Math.Max(RpixelNum, 1024);
            double[] outWL = new double[size];
            double[] outCMFX = new double[size];
            double[] outCMFY = new double[size];
            double[] outCMFZ = new double[size];
            int[] outLen = new int[1];

            len = 0;
            try
            {
                if (WLTable != null && RpixelNum > 0)
                {
                    m_lib_color.SetColor(WLTable, MDIMainFrm.m_properties[CurrentCh].ColorSet, outWL, outCMFX, outCMFY, outCMFZ, outLen);
                    len = Math.Max(0, Math.Min(outLen[0], size));
                    LastSetColor = this;
                    SetWLTable = WLTable;
                }
            }
            catch (TypeLoadException ex)
            {
                // SPdbColor.dll is missing: no colour grid, so no colour values.
                MDIMainFrm.TRACELOG("Colour library : " + ex.Message, "", CurrentCh);
            }
            catch (BadImageFormatException ex)
            {
                MDIMainFrm.TRACELOG("Colour library : " + ex.Message, "", CurrentCh);
            }

            Array.Resize(ref outWL, len);
            g_IntpWL = outWL;
            g_IntpData = new double[len];
            NorArrayData = new double[len];

            ColorPlot.ClearData();
            if (len > 0) xAxis1.Range = new NationalInstruments.UI.Range(g_IntpWL[0], g_IntpWL[len - 1]);
        }

        /// <summary>
        /// Computes the colour of one spectrum (see DelegateGetColor) and its peak data, stores
        /// them in the device's colour result and draws the interpolated spectrum.
        /// </summary>
        public void GetColor(double[] DataArray, double[] RawArray, int ColorTarget)
        {
            // Another window set the library since, or this window's table changed (a simulation
            // file with other wavelengths): set it again for this spectrum.
            double[] WLTable = DeviceInit.m_CurrentData[CurrentCh].WLTable;
            if (LastSetColor != this || SetWLTable != WLTable)
                reSetColor(WLTable, DataArray.Length);
            if (len == 0) return;

            SPCOLORDATA ColorData;
            CIELAB CIELab;
            double[] PeakWL = new double[10];
            double[] SubPeakWL = new double[10];
            double[] CenterWL = new double[10];
            double[] CentroidWL = new double[10];
            double[] FWHM = new double[10];
            try
            {
                if (ColorTarget == 0)
                    m_lib_color.CalColor(MDIMainFrm.m_properties[CurrentCh].IntegrationTime, DataArray, g_IntpData, out ColorData, out CIELab);
                else
                    m_lib_color.CalColor_Object(DataArray, g_IntpData, out ColorData, out CIELab);

                m_lib_color.FindPeak(g_IntpData, len, MDIMainFrm.m_properties[CurrentCh].senThreshold, MDIMainFrm.m_properties[CurrentCh].wdWidth, 1, PeakWL, SubPeakWL, CenterWL, CentroidWL, FWHM);
            }
            catch (TypeLoadException)
            {
                return;
            }

            double max = 0;
            for (int i = 0; i < len; i++) max = Math.Max(max, g_IntpData[i]);
            for (int i = 0; i < len; i++) NorArrayData[i] = (max > 0) ? g_IntpData[i] / max : 0;

            MDIMainFrm.ColorResult colorResult = MDIMainFrm.m_properties[CurrentCh].pColorResult;
            colorResult.ColorData = ColorData;
            colorResult.PeakWL = PeakWL;
            colorResult.SubPeakWL = SubPeakWL;
            colorResult.CenterWL = CenterWL;
            colorResult.CentroidWL = CentroidWL;
            colorResult.FWHM = FWHM;
            colorResult.resultRGB = Color.FromArgb(ToByte(ColorData.sXYZ2RGB.R), ToByte(ColorData.sXYZ2RGB.G), ToByte(ColorData.sXYZ2RGB.B));
            MDIMainFrm.m_properties[CurrentCh].pColorResult = colorResult;
            MDIMainFrm.m_properties[CurrentCh].pCEILab = CIELab;

            ColorPlot.ClearData();
            ColorPlot.PlotXY(g_IntpWL, (ColorTarget == 0) ? NorArrayData : g_IntpData, 0, len);
        }

        private static int ToByte(int value)
        {
            return Math.Max(0, Math.Min(255, value));
        }
    }
}
