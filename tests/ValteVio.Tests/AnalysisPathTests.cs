using System;
using System.Linq;
using DevComponents.DotNetBar.Controls;
using Xunit;

namespace ValteVio.Tests
{
    [Collection("Program")]
    public class AnalysisPathTests
    {
        private readonly ProgramFixture app;
        public AnalysisPathTests(ProgramFixture app) { this.app = app; }

        /// <summary>
        /// The peak view of the find-peak list places a peak by its three highest samples or its
        /// centroid and reads the wavelength of that fractional pixel off the wavelength table by
        /// polynomial interpolation; by centre it goes the other way, from the middle of the
        /// half-maximum band to a pixel. Made spectrum and table: wl(p) = 350 + 0.3 p - 2e-5 p^2.
        /// </summary>
        [Fact]
        public void PeakViewInterpolatesPeakWavelengthAndPixel()
        {
            Func<double, double> wl = p => 350 + 0.3 * p - 2e-5 * p * p;
            double[] table = Enumerable.Range(1, 2048).Select(p => wl(p)).ToArray();
            double[] spectrum = new double[2048];
            // samples 998..1002 (pixels 999..1003)
            new double[] { 1, 2, 4, 3, 1 }.CopyTo(spectrum, 998);
            var peak = new FindPeakList.PEAKDATA { pPeakMethod = MDIMainFrm.PeakMethod.Maximum, start = 990, end = 1010, x = 1001, peakWL = wl(1001), y = 4, FWHM = 0.6, fFWHML = wl(1000.2) };
            double[] deviceTable = app.Ui(() => DeviceInit.m_CurrentData[0].WLTable);
            PeakView view = null;
            try
            {
                app.Ui(() =>
                {
                    DeviceInit.m_CurrentData[0].WLTable = table;
                    view = new PeakView();
                    view.ViewCurrentPeak(spectrum, peak, 0, false);
                    view.Show();
                });
                Func<int, FindPeakList.PEAKDATA> find = method => app.Ui(() =>
                {
                    Gui.Get<ComboBoxEx>(view, "CbPeakMethod").SelectedIndex = method;
                    Gui.Press(view, "btFindPeak");
                    return Gui.Get<FindPeakList.PEAKDATA>(view, "CurrentPeakInfo");
                });

                // Maximum: samples 1000, 1001, 999 weigh (4 * 1000 + 3 * 1001 + 2 * 999) / 9.
                FindPeakList.PEAKDATA found = find(0);
                Assert.Equal(MDIMainFrm.PeakMethod.Maximum, found.pPeakMethod);
                Assert.Equal(1 + 9001 / 9.0, found.x, 9);
                Assert.Equal(wl(1 + 9001 / 9.0), found.peakWL, 6);

                // Centroid over the cursors' samples 989..1011: sum(i * y) / sum(y) = 11001 / 11.
                found = find(1);
                Assert.Equal(1 + 11001 / 11.0, found.x, 9);
                Assert.Equal(wl(1 + 11001 / 11.0), found.peakWL, 6);

                // Centre: the band starts at pixel 1000.2 and is 0.6 nm wide; the pixel solves wl(p) = centre.
                found = find(2);
                double centre = wl(1000.2) + 0.3;
                Assert.Equal(centre, found.peakWL, 9);
                Assert.Equal((0.3 - Math.Sqrt(0.09 - 4 * 2e-5 * (centre - 350))) / (2 * 2e-5), found.x, 5);
            }
            finally
            {
                app.Ui(() =>
                {
                    view?.Dispose();
                    DeviceInit.m_CurrentData[0].WLTable = deviceTable;
                });
            }
        }
    }
}
