/*
 * Shows one spectrum zoomed around a detected peak and lets the user re-measure that peak between
 * two draggable cursors with the method picked in the combo box. ViewCurrentPeak must run first,
 * because it stores the peak record and device index that the Find Peak handler reads. The handler
 * turns the cursor wavelengths into pixel indexes, computes a new position and wavelength, copies
 * the width and intensity fields from the stored peak, and passes the result back to
 * ViewCurrentPeak to redraw. The cursor events snapshot the cursor positions before each draw so
 * that a move leaving start at or past end can be undone.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using NationalInstruments.Analysis.Math;

namespace ValteVio
{
    public partial class PeakView : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Peak currently on display; Find Peak copies its FWHM edges, FWHM and intensity into each
        /// recomputed result.
        /// </summary>
        private FindPeakList.PEAKDATA CurrentPeakInfo = new FindPeakList.PEAKDATA();
        private int SelDevIndex;
        /// <summary>
        /// Positions saved by SpectraGraph_BeforeDrawCursor and restored by
        /// SpectraGraph_AfterMoveCursor when a move is rejected.
        /// </summary>
        private double startCurPrev;
        private double endCurPrev;

        public PeakView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Plots DataArray against the device's wavelength table and zooms both axes to the peak's
        /// start..end pixel range. With refresh false the cursors are placed on the range edges;
        /// with true they stay where the user left them. If the peak's method matches none of the
        /// three cases, the combo selection is left as it was.
        /// </summary>
        public void ViewCurrentPeak(double[] DataArray, FindPeakList.PEAKDATA GetPeakInfo, int DevIndex, bool refresh)
        {
            CurrentPeakInfo = GetPeakInfo;
            SelDevIndex = DevIndex;
            if (CurrentPeakInfo.pPeakMethod == MDIMainFrm.PeakMethod.Maximum) CbPeakMethod.SelectedIndex = 0;
            else if (CurrentPeakInfo.pPeakMethod == MDIMainFrm.PeakMethod.Centroid) CbPeakMethod.SelectedIndex = 1;
            else if (CurrentPeakInfo.pPeakMethod == MDIMainFrm.PeakMethod.Center) CbPeakMethod.SelectedIndex = 2;
            DataPlot.ClearData();
            DataPlot.PlotXY(DeviceInit.m_CurrentData[DevIndex].WLTable, DataArray);

            // One sample beyond each edge is shown, kept within the bounds of the wavelength table.
            double start = DeviceInit.m_CurrentData[DevIndex].WLTable[Math.Max(CurrentPeakInfo.start - 1, 0)];
            // A start of 0 stays at index 0 and an end on the last pixel is clamped to it. The 1%
            // padding turns 500 to 600 nm into 495 to 606.
            double end = DeviceInit.m_CurrentData[DevIndex].WLTable[Math.Min(CurrentPeakInfo.end + 1, DeviceInit.m_CurrentData[DevIndex].WLTable.Length - 1)];
            xAxis1.Range = new NationalInstruments.UI.Range(start * 0.99, end * 1.01);

            // find min and max
            double[] yarray = new double[CurrentPeakInfo.end - CurrentPeakInfo.start];
            // Offsets are in bytes, 8 per double, so this copies indexes start through end-1 and
            // excludes end. If end equals start the array is empty, and Min throws
            // InvalidOperationException.
            Buffer.BlockCopy(DataArray, 8 * CurrentPeakInfo.start, yarray, 0, 8 * (CurrentPeakInfo.end - CurrentPeakInfo.start));
            double min = yarray.Min() * 0.8;
            // Data from 1000 to 5000 gives a y range of 800 to 5500.
            double max = yarray.Max() * 1.1;
            yAxis1.Range = new NationalInstruments.UI.Range(min, max);

            // cursors and annotation on peak
            if (!refresh)
            {
                StartCursor.YPosition = 0;
                EndCursor.XPosition = 10000;
                EndCursor.XPosition = end;
                StartCursor.XPosition = start;
            }
            AnnPeak.XPosition = CurrentPeakInfo.peakWL;
            AnnPeak.YPosition = CurrentPeakInfo.y;
            // The same summary text fills the side box and the peak annotation's tooltip.
            strPeakData.Text = AnnPeak.ToolTip = "Pixel          : " + Math.Round(CurrentPeakInfo.x) + Environment.NewLine +
                                           "Wavelength : " + Math.Round(CurrentPeakInfo.peakWL, 2).ToString("F2") + "nm" + Environment.NewLine +
                                           "Intensity     : " + CurrentPeakInfo.y.ToString("F1") + Environment.NewLine +
                                           "FWHM       : " + Math.Round(CurrentPeakInfo.FWHM, 3).ToString("F3") + "nm";
        }

        /// <summary>
        /// Each cursor maps to the first pixel whose wavelength is at or above it. If the end
        /// cursor lies past the whole table, end stays on the last pixel.
        /// </summary>
        private void btFindPeak_Click(object sender, EventArgs e)
        {
            double[] dataArray = DataPlot.GetYData();
            FindPeakList.PEAKDATA getMaxInfo = new FindPeakList.PEAKDATA();

            // convert start and end index
            for (int i = 0; i < DeviceInit.PixelCnt[SelDevIndex]; i++)
            {
                getMaxInfo.x = CurrentPeakInfo.x;
                if (StartCursor.XPosition <= DeviceInit.m_CurrentData[SelDevIndex].WLTable[i])
                {
                    getMaxInfo.start = i;
                    break;
                }
            }

            getMaxInfo.end = DeviceInit.PixelCnt[SelDevIndex] - 1;
            for (int i = 0; i < DeviceInit.PixelCnt[SelDevIndex]; i++)
            {
                if (EndCursor.XPosition <= DeviceInit.m_CurrentData[SelDevIndex].WLTable[i])
                {
                    getMaxInfo.end = i;
                    break;
                }
            }

            // Table pairing 1-based pixel numbers (tempX) with wavelengths (tempY) over the chosen
            // range. Maximum and Centroid interpolate pixel to wavelength; Center swaps the arrays
            // to go from wavelength to pixel.
            double[] tempX = new double[getMaxInfo.end - getMaxInfo.start + 1];
            double[] tempY = new double[getMaxInfo.end - getMaxInfo.start + 1];

            int count = 0;
            for (int i = getMaxInfo.start; i <= getMaxInfo.end; i++)
            {
                tempX[count] = i + 1;
                tempY[count] = DeviceInit.m_CurrentData[SelDevIndex].WLTable[i];
                count++;
            }

            double yInterp;

            // find maximum
            if (CbPeakMethod.SelectedIndex == 0)
            {
                // set method used
                getMaxInfo.pPeakMethod = MDIMainFrm.PeakMethod.Maximum;

                // INIT
                double max3value = -100000;
                double max2value = -100000;
                double max1value = -100000;
                int max3xpos = 0;
                int max2xpos = 0;
                int max1xpos = 0;

                // Keeps the three largest values in descending order: max3, then max2, then max1.
                // For example, 10, 30, 20 at i=5, 6, 7 ends with max3=30@6, max2=20@7 and
                // max1=10@5.
                for (int i = getMaxInfo.start; i <= getMaxInfo.end; i++)
                {
                    if (dataArray[i] > max3value)
                    {
                        max1value = max2value;
                        max1xpos = max2xpos;
                        max2value = max3value;
                        max2xpos = max3xpos;
                        max3value = dataArray[i];
                        max3xpos = i;
                    }
                    else if (dataArray[i] > max2value)
                    {
                        max1value = max2value;
                        max1xpos = max2xpos;
                        max2value = dataArray[i];
                        max2xpos = i;
                    }
                    else if (dataArray[i] > max1value)
                    {
                        max1value = dataArray[i];
                        max1xpos = i;
                    }
                }

                // Intensity-weighted mean of the three positions. In the example, (50+180+140)/60
                // = 6.1667, and adding 1 converts it to pixel 7.1667 in tempX's 1-based numbering.
                double tempPos = (max1xpos * max1value + max2xpos * max2value + max3xpos * max3value) / (max1value + max2value + max3value);
                getMaxInfo.x = tempPos + 1;

                double temp = CurveFit.PolynomialInterpolation(tempX, tempY, getMaxInfo.x, out yInterp);
                getMaxInfo.peakWL = temp;
            }
            // find centroid
            else if (CbPeakMethod.SelectedIndex == 1)
            {
                // set method used
                getMaxInfo.pPeakMethod = MDIMainFrm.PeakMethod.Centroid;

                double centroidSum = 0;
                double intensitySum = 0;

                // Intensity-weighted mean index over the whole range. For example, values 1 and 3
                // at i=10 and 11 give 43/4 = 10.75, which becomes pixel 11.75.
                for (int i = getMaxInfo.start; i <= getMaxInfo.end; i++)
                {
                    centroidSum += i * dataArray[i];
                    intensitySum += dataArray[i];
                }

                double tempPos = centroidSum / intensitySum;
                getMaxInfo.x = tempPos + 1;
                double temp = CurveFit.PolynomialInterpolation(tempX, tempY, getMaxInfo.x, out yInterp);
                getMaxInfo.peakWL = temp;
            }
            // find center
            else if (CbPeakMethod.SelectedIndex == 2)
            {
                // Casting the method back to an index relies on PeakMethod's numeric values
                // following the combo item order.
                if (CurrentPeakInfo.FWHM == 0)
                {
                    CbPeakMethod.SelectedIndex = (int)CurrentPeakInfo.pPeakMethod;
                    MessageBox.Show("The peak value cannot be calculated when FWHM is 0", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // set method used
                getMaxInfo.pPeakMethod = MDIMainFrm.PeakMethod.Center;

                // Centre wavelength is the left half-maximum edge plus half the width, for example
                // 500 + 4/2 = 502 nm.
                getMaxInfo.peakWL = CurrentPeakInfo.fFWHML + CurrentPeakInfo.FWHM / 2;
                double temp = CurveFit.PolynomialInterpolation(tempY, tempX, getMaxInfo.peakWL, out yInterp);
                getMaxInfo.x = temp;
            }

            // These fields are not recomputed from the new range; they carry over from the
            // displayed peak.
            getMaxInfo.fFWHML = CurrentPeakInfo.fFWHML;
            getMaxInfo.fFWHMR = CurrentPeakInfo.fFWHMR;
            getMaxInfo.y = CurrentPeakInfo.y;
            getMaxInfo.FWHM = CurrentPeakInfo.FWHM;

            // refresh=true redraws without moving the cursors.
            ViewCurrentPeak(dataArray, getMaxInfo, SelDevIndex, true);
        }

        /// <summary>
        /// Save the position of cursors before moving to check the valid range
        /// </summary>
        private void SpectraGraph_BeforeDrawCursor(object sender, NationalInstruments.UI.BeforeDrawXYCursorEventArgs e)
        {
            startCurPrev = StartCursor.XPosition;
            endCurPrev = EndCursor.XPosition;
        }

        /// <summary>
        /// Determine whether moving is valid or not after moving cursor
        /// </summary>
        private void SpectraGraph_AfterMoveCursor(object sender, NationalInstruments.UI.AfterMoveXYCursorEventArgs e)
        {
            // Equal positions are also rejected, so a valid range always has start strictly left
            // of end.
            if (StartCursor.XPosition >= EndCursor.XPosition)
            {
                StartCursor.XPosition = startCurPrev;
                EndCursor.XPosition = endCurPrev;
            }
        }

        private void PeakView_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            Dispose();
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            // Disposing the form directly also closes it.
            Dispose();
        }
    }
}
