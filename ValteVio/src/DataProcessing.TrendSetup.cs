/*
 * Rebuilds the analysis state for channel CurrentCh from that channel's analysis list views. It
 * reads the trend, region, equation, advanced and sequence rows and turns them into plots,
 * cursors, region interpolation data, TG model data and a sequence table in pAnalParam, plus
 * name-keyed entries in _Parameters and lpTGCalParam. The row kinds are handled in a fixed order:
 * trends, regions, equations, advanced items, then sequences. Equation and advanced plots are
 * placed in TimeTrendPlot after the trend slots, and region equations look up region rows by name.
 * The method relies on DeviceInit.m_CurrentData[CurrentCh].WLTable and RpixelNum describing the
 * current pixel-to-wavelength table, and it ends by refreshing the graph and the parameter
 * display.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using System.Windows.Forms;
namespace ValteVio
{
    public partial class DataProcessing
    {
        /// <summary>
        /// Empties _Parameters and lpTGCalParam and assigns new arrays to most pAnalParam members,
        /// so plot and cursor objects from an earlier call are no longer the ones held in
        /// pAnalParam afterwards.
        /// </summary>
        public void SetTrendProperty()
        {
            // _Parameters is emptied first so that, once this method finishes, it holds only names
            // from the current rows plus the two fixed entries added near the end.
            _Parameters.Clear();
            MDIMainFrm.m_AnalExplorer.AnalDeviceMatch(CurrentCh);
            MDIMainFrm.m_AnalList.refreshList(MDIMainFrm.m_deviceAnalList[CurrentCh]);

            // The five counts are read after the two calls above, and they size every array that
            // follows; a zero count gives an empty array and skips the matching loop.
            pAnalParam.TrendCnt = MDIMainFrm.m_deviceAnalList[CurrentCh].WLData.Items.Count;
            pAnalParam.RegionsCnt = MDIMainFrm.m_deviceAnalList[CurrentCh].RegionsData.Items.Count;
            pAnalParam.EquationCnt = MDIMainFrm.m_deviceAnalList[CurrentCh].EquationData.Items.Count;
            pAnalParam.SequenceCnt = MDIMainFrm.m_deviceAnalList[CurrentCh].SequenceData.Items.Count;
            pAnalParam.AdvancedCnt = MDIMainFrm.m_deviceAnalList[CurrentCh].ADVData.Items.Count;

            // TrAbsCursor (and TrAbsRegionPlot later) are only allocated and filled outside
            // SP_SPEA mode; in SP_SPEA mode they keep whatever pAnalParam held before, and this
            // method itself only touches them after the same application-type check.
            pAnalParam.TrendsCursor = new NationalInstruments.UI.XYCursor[pAnalParam.TrendCnt];
            if (MDIMainFrm.m_properties[CurrentCh].eAPPType != MDIMainFrm.APPType.SP_SPEA)
                pAnalParam.TrAbsCursor = new NationalInstruments.UI.XYCursor[pAnalParam.TrendCnt];
            // TimeTrendPlot holds three blocks back to back: trends at [0, TrendCnt), equations at
            // [TrendCnt, TrendCnt+EquationCnt), then advanced items. With 3 trends, 2 equations
            // and 1 advanced item it has 6 slots, equation 1 sits at index 4 and the advanced item
            // at index 5.
            pAnalParam.TimeTrendPlot = new NationalInstruments.UI.ScatterPlot[pAnalParam.TrendCnt + pAnalParam.EquationCnt + pAnalParam.AdvancedCnt];
            pAnalParam.m_TrendCursorPos = new CursorIntpData[pAnalParam.TrendCnt];
            // m_RegionArrayData is indexed by equation row, not by region row, and only equation
            // rows whose column 3 is "0" get their slot filled below.
            pAnalParam.m_RegionArrayData = new RegionArrayData[pAnalParam.EquationCnt];

            // DistanceTrendPlot is sized here but not filled in this method; ParamTagForDistance
            // gets the trend and equation names, the columns of the distance-scan parameters.
            pAnalParam.DistanceTrendPlot = new NationalInstruments.UI.ScatterPlot[pAnalParam.TrendCnt + pAnalParam.EquationCnt];
            pAnalParam.ParamTagForDistance = new string[pAnalParam.TrendCnt + pAnalParam.EquationCnt];

            double[] yTmp = { 0.0, 0.0 };
            // Trend row n gives cursor n, plot n and cursor-position slot n, so these arrays stay
            // index-aligned with the WLData rows.
            for (int n = 0; n < pAnalParam.TrendCnt; n++)
            {
                pAnalParam.TrendsCursor[n] = new NationalInstruments.UI.XYCursor();
                pAnalParam.TimeTrendPlot[n] = new NationalInstruments.UI.ScatterPlot();
                pAnalParam.m_TrendCursorPos[n] = new CursorIntpData();

                if (MDIMainFrm.m_properties[CurrentCh].eAPPType != MDIMainFrm.APPType.SP_SPEA)
                    pAnalParam.TrAbsCursor[n] = new NationalInstruments.UI.XYCursor();

                // A PlotHistoryCapacity of 0 is treated as unset here and replaced by 50000 points
                // for trend plots.
                pAnalParam.TimeTrendPlot[n].HistoryCapacity = MDIMainFrm.m_properties[CurrentCh].PlotHistoryCapacity == 0 ? 50000 : MDIMainFrm.m_properties[CurrentCh].PlotHistoryCapacity;
                pAnalParam.TrendsCursor[n].HorizontalCrosshairMode = NationalInstruments.UI.CursorCrosshairMode.None;
                pAnalParam.TrendsCursor[n].PointStyle = NationalInstruments.UI.PointStyle.None;
                pAnalParam.TrendsCursor[n].PointSize = new System.Drawing.Size(0, 0);
                pAnalParam.TrendsCursor[n].SnapMode = NationalInstruments.UI.CursorSnapMode.Floating;
                // Column 1 holds the colour as an integer ARGB value; FromArgb(200, ...) keeps its
                // RGB and sets alpha to 200. A non-numeric entry makes Int32.Parse throw
                // FormatException, which leaves the remaining rows unprocessed.
                pAnalParam.TrendsCursor[n].Color = System.Drawing.Color.FromArgb(200, System.Drawing.Color.FromArgb(System.Int32.Parse(MDIMainFrm.m_deviceAnalList[CurrentCh].WLData.Items[n].SubItems[1].Text.ToString())));
                // The trend cursor, the trend plot and, outside SP_SPEA, the TrAbs cursor all
                // follow the row's check box, so unchecking a trend hides all of them.
                pAnalParam.TrendsCursor[n].Visible = MDIMainFrm.m_deviceAnalList[CurrentCh].WLData.Items[n].Checked;
                if (MDIMainFrm.m_properties[CurrentCh].eAPPType != MDIMainFrm.APPType.SP_SPEA)
                {
                    pAnalParam.TrAbsCursor[n].HorizontalCrosshairMode = NationalInstruments.UI.CursorCrosshairMode.None;
                    pAnalParam.TrAbsCursor[n].PointStyle = NationalInstruments.UI.PointStyle.None;
                    pAnalParam.TrAbsCursor[n].PointSize = new System.Drawing.Size(0, 0);
                    pAnalParam.TrAbsCursor[n].SnapMode = NationalInstruments.UI.CursorSnapMode.Floating;
                    pAnalParam.TrAbsCursor[n].Color = System.Drawing.Color.FromArgb(200, System.Drawing.Color.FromArgb(System.Int32.Parse(MDIMainFrm.m_deviceAnalList[CurrentCh].WLData.Items[n].SubItems[1].Text.ToString())));
                    pAnalParam.TrAbsCursor[n].Visible = MDIMainFrm.m_deviceAnalList[CurrentCh].WLData.Items[n].Checked;
                }

                // Trend names enter _Parameters with a first value of 0.0; the other kinds added
                // below start with 1.0, 2.0 or a per-operation bias.
                _Parameters.Add(MDIMainFrm.m_deviceAnalList[CurrentCh].WLData.Items[n].SubItems[0].Text, new double[] { 0.0, 0.0, 0.0 }.ToList());
                // The tag joins column 0 with column 3 in parentheses, so a row "A" whose column 3
                // is "x" gives "A(x)".
                pAnalParam.TimeTrendPlot[n].Tag = MDIMainFrm.m_deviceAnalList[CurrentCh].WLData.Items[n].SubItems[0].Text
                    + "(" + MDIMainFrm.m_deviceAnalList[CurrentCh].WLData.Items[n].SubItems[3].Text + ")";
                pAnalParam.TimeTrendPlot[n].ToolTipsEnabled = true;
                pAnalParam.TimeTrendPlot[n].LineColor = System.Drawing.Color.FromArgb(200, System.Drawing.Color.FromArgb(System.Int32.Parse(MDIMainFrm.m_deviceAnalList[CurrentCh].WLData.Items[n].SubItems[1].Text.ToString())));
                pAnalParam.TimeTrendPlot[n].Visible = MDIMainFrm.m_deviceAnalList[CurrentCh].WLData.Items[n].Checked;
                pAnalParam.ParamTagForDistance[n] = MDIMainFrm.m_deviceAnalList[CurrentCh].WLData.Items[n].SubItems[0].Text;
            }
            pAnalParam.RegionsPlot = new NationalInstruments.UI.ScatterPlot[pAnalParam.RegionsCnt];
            if (MDIMainFrm.m_properties[CurrentCh].eAPPType != MDIMainFrm.APPType.SP_SPEA)
                pAnalParam.TrAbsRegionPlot = new NationalInstruments.UI.ScatterPlot[pAnalParam.RegionsCnt];
            for (int n = 0; n < pAnalParam.RegionsCnt; n++)
            {
                pAnalParam.RegionsPlot[n] = new NationalInstruments.UI.ScatterPlot();
                // Region plots keep one history point and draw only a filled area: lines and
                // line-to-base strokes are hidden or transparent, and the base of -1e18 makes the
                // fill run down below any axis minimum in use.
                pAnalParam.RegionsPlot[n].HistoryCapacity = 1;
                pAnalParam.RegionsPlot[n].FillMode = NationalInstruments.UI.PlotFillMode.FillToBase;
                // Region fills use alpha 100 instead of the 200 used for trend lines, which makes
                // the filled areas more transparent than the curves.
                pAnalParam.RegionsPlot[n].FillToBaseColor = System.Drawing.Color.FromArgb(100, System.Drawing.Color.FromArgb(System.Int32.Parse(MDIMainFrm.m_deviceAnalList[CurrentCh].RegionsData.Items[n].SubItems[1].Text.ToString())));
                pAnalParam.RegionsPlot[n].LineColor = System.Drawing.Color.Transparent;
                pAnalParam.RegionsPlot[n].LineToBaseStyle = NationalInstruments.UI.LineStyle.None;
                pAnalParam.RegionsPlot[n].LineStyle = NationalInstruments.UI.LineStyle.None;
                pAnalParam.RegionsPlot[n].LineToBaseWidth = 1.0F;
                pAnalParam.RegionsPlot[n].LineToBaseColor = System.Drawing.Color.Transparent;
                pAnalParam.RegionsPlot[n].BaseYValue = -1e18;
                pAnalParam.RegionsPlot[n].Visible = MDIMainFrm.m_deviceAnalList[CurrentCh].RegionsData.Items[n].Checked;
                // The TrAbs region plot repeats the region plot's fill colour, base, capacity and
                // visibility for the non-SP_SPEA view.
                if (MDIMainFrm.m_properties[CurrentCh].eAPPType != MDIMainFrm.APPType.SP_SPEA)
                {
                    pAnalParam.TrAbsRegionPlot[n] = new NationalInstruments.UI.ScatterPlot();
                    pAnalParam.TrAbsRegionPlot[n].HistoryCapacity = 1;
                    pAnalParam.TrAbsRegionPlot[n].FillMode = NationalInstruments.UI.PlotFillMode.FillToBase;
                    pAnalParam.TrAbsRegionPlot[n].FillToBaseColor = System.Drawing.Color.FromArgb(100, System.Drawing.Color.FromArgb(System.Int32.Parse(MDIMainFrm.m_deviceAnalList[CurrentCh].RegionsData.Items[n].SubItems[1].Text.ToString())));
                    pAnalParam.TrAbsRegionPlot[n].LineColor = System.Drawing.Color.Transparent;
                    pAnalParam.TrAbsRegionPlot[n].LineToBaseStyle = NationalInstruments.UI.LineStyle.None;
                    pAnalParam.TrAbsRegionPlot[n].LineStyle = NationalInstruments.UI.LineStyle.None;
                    pAnalParam.TrAbsRegionPlot[n].LineToBaseWidth = 1.0F;
                    pAnalParam.TrAbsRegionPlot[n].BaseYValue = -1e18;
                    pAnalParam.TrAbsRegionPlot[n].Visible = MDIMainFrm.m_deviceAnalList[CurrentCh].RegionsData.Items[n].Checked;
                }
            }

            // These counters restart at zero on every setup; GenEqCnt is rebuilt by the equation
            // loop below, and the two sequence repeat counters start fresh with the new sequence
            // table.
            pAnalParam.GenEqCnt = 0;
            pAnalParam.SeqCurRepeatCnt = 0;
            pAnalParam.SeqGoToRepeatCnt = 0;

            // GenEqArrayPos is sized for all equations, but only its first GenEqCnt slots are
            // filled. For equation types "0", "1", "1" it starts [1, 2] and GenEqCnt ends at 2.
            pAnalParam.GenEqArrayPos = new int[pAnalParam.EquationCnt];
            for (int n = 0; n < pAnalParam.EquationCnt; n++)
            {
                ListViewItem item = MDIMainFrm.m_deviceAnalList[CurrentCh].EquationData.Items[n];
                // Equation plots take the slots after the trend block. Unlike trend plots, their
                // HistoryCapacity is copied straight from PlotHistoryCapacity, with no replacement
                // for zero.
                pAnalParam.TimeTrendPlot[pAnalParam.TrendCnt + n] = new NationalInstruments.UI.ScatterPlot();
                pAnalParam.TimeTrendPlot[pAnalParam.TrendCnt + n].HistoryCapacity = MDIMainFrm.m_properties[CurrentCh].PlotHistoryCapacity;
                pAnalParam.TimeTrendPlot[pAnalParam.TrendCnt + n].Tag = MDIMainFrm.m_deviceAnalList[CurrentCh].EquationData.Items[n].SubItems[0].Text;
                pAnalParam.ParamTagForDistance[pAnalParam.TrendCnt + n] = MDIMainFrm.m_deviceAnalList[CurrentCh].EquationData.Items[n].SubItems[0].Text;
                pAnalParam.TimeTrendPlot[pAnalParam.TrendCnt + n].ToolTipsEnabled = true;
                pAnalParam.TimeTrendPlot[pAnalParam.TrendCnt + n].LineColor = System.Drawing.Color.FromArgb(200, System.Drawing.Color.FromArgb(System.Int32.Parse(MDIMainFrm.m_deviceAnalList[CurrentCh].EquationData.Items[n].SubItems[1].Text.ToString())));

                pAnalParam.TimeTrendPlot[pAnalParam.TrendCnt + n].Visible = MDIMainFrm.m_deviceAnalList[CurrentCh].EquationData.Items[n].Checked;

                // Column 3 selects the equation kind. "0" builds region statistics from a named
                // region and "1" registers a general equation. Any other text still gets a plot,
                // but no _Parameters entry and no region data.
                int regionIndex = 0;
                if (item.SubItems[3].Text == "0")
                {
                    pAnalParam.m_RegionArrayData[n] = new RegionArrayData();

                    // Column 4 names the region. The loop stops at the first RegionsData row with
                    // that name in column 0, and that row's columns 3 and 4 give the start and end
                    // wavelengths.
                    string strCheckRegionName = item.SubItems[4].Text;
                    regionIndex = 0;
                    for (; regionIndex < pAnalParam.RegionsCnt; regionIndex++)
                    {
                        if (strCheckRegionName == MDIMainFrm.m_deviceAnalList[CurrentCh].RegionsData.Items[regionIndex].SubItems[0].Text)
                            break;
                    }

                    double RegionStartWL, RegionEndWL;
                    pAnalParam.m_RegionArrayData[n].StartWL = RegionStartWL = double.Parse(MDIMainFrm.m_deviceAnalList[CurrentCh].RegionsData.Items[regionIndex].SubItems[3].Text);
                    pAnalParam.m_RegionArrayData[n].EndWL = RegionEndWL = double.Parse(MDIMainFrm.m_deviceAnalList[CurrentCh].RegionsData.Items[regionIndex].SubItems[4].Text);
                    // For the start point, the first pixel i whose wavelength reaches
                    // RegionStartWL marks the interval [i-1, i]. IntpXindex is i-1 and CoeffY is
                    // the fractional position of the start inside it. With WLTable[4]=500,
                    // WLTable[5]=502 and a start of 501, the loop stops at i=5, giving index 4 and
                    // CoeffY 0.5.
                    for (int i = 1; i < RpixelNum; i++)
                    {
                        double right = DeviceInit.m_CurrentData[CurrentCh].WLTable[i];
                        double left = DeviceInit.m_CurrentData[CurrentCh].WLTable[i - 1];
                        if (RegionStartWL <= right)
                        {
                            pAnalParam.m_RegionArrayData[n].startIntp.IntpXindex = i - 1;
                            pAnalParam.m_RegionArrayData[n].startIntp.CoeffY = (RegionStartWL - left) / (right - left);
                            break;
                        }
                    }

                    // For the end point, the first pixel i (1 to RpixelNum-2) whose wavelength
                    // reaches RegionEndWL sets IntpXindex to i+1 and CoeffY to
                    // (WLTable[i+1]-RegionEndWL)/(WLTable[i-1]-WLTable[i]). With neighbours 500,
                    // 502, 504 around i and an end of 501, that gives (504-501)/(500-502) = -1.5.
                    for (int i = 1; i < RpixelNum - 1; i++)
                    {
                        double center = DeviceInit.m_CurrentData[CurrentCh].WLTable[i];
                        double left = DeviceInit.m_CurrentData[CurrentCh].WLTable[i - 1];
                        double right = DeviceInit.m_CurrentData[CurrentCh].WLTable[i + 1];
                        if (RegionEndWL <= center)
                        {
                            pAnalParam.m_RegionArrayData[n].endIntp.IntpXindex = i + 1;
                            pAnalParam.m_RegionArrayData[n].endIntp.CoeffY = (right - RegionEndWL) / (left - center);
                            break;
                        }
                        else if (i == RpixelNum - 3)
                        {
                            // When i reaches RpixelNum-3 without a match, index RpixelNum-2 is
                            // stored without a break. The final pass at i = RpixelNum-2 can still
                            // match and overwrite it, so this value remains only when the end lies
                            // beyond WLTable[RpixelNum-2].
                            pAnalParam.m_RegionArrayData[n].endIntp.IntpXindex = i + 1;
                            pAnalParam.m_RegionArrayData[n].endIntp.CoeffY = (right - center) / (left - center);
                        }
                    }
                    // ArrayCnt is the end index minus the start index. With start index 4 and end
                    // index 9, ArrayCnt is 5 and RegionXArray becomes [start, WLTable[5],
                    // WLTable[6], WLTable[7], end]. The copy loop briefly writes WLTable[8] into
                    // the last slot before the end wavelength replaces it. RegionYArray is only
                    // allocated here.
                    pAnalParam.m_RegionArrayData[n].ArrayCnt = pAnalParam.m_RegionArrayData[n].endIntp.IntpXindex - pAnalParam.m_RegionArrayData[n].startIntp.IntpXindex;
					// When ArrayCnt is zero or negative, neither array is created by this method.
					if (pAnalParam.m_RegionArrayData[n].ArrayCnt > 0)
					{
						pAnalParam.m_RegionArrayData[n].RegionYArray = new double[pAnalParam.m_RegionArrayData[n].ArrayCnt];
						pAnalParam.m_RegionArrayData[n].RegionXArray = new double[pAnalParam.m_RegionArrayData[n].ArrayCnt];
						pAnalParam.m_RegionArrayData[n].RegionXArray[0] = RegionStartWL;
						for (int i = 0; i < pAnalParam.m_RegionArrayData[n].ArrayCnt - 1; i++)
							pAnalParam.m_RegionArrayData[n].RegionXArray[i + 1] = DeviceInit.m_CurrentData[CurrentCh].WLTable[pAnalParam.m_RegionArrayData[n].startIntp.IntpXindex + i + 1];
						pAnalParam.m_RegionArrayData[n].RegionXArray[pAnalParam.m_RegionArrayData[n].ArrayCnt - 1] = RegionEndWL;
					}
					// biasPoint becomes the first value stored for this equation in _Parameters.
					// It is 1 for Sum, Integral and STD, and 0 for Average, Minimum, Maximum or
					// unrecognised text; unrecognised text also leaves m_Operation at its default.
					int biasPoint = 0;
					if (item.SubItems[5].Text == "Sum")
					{
						pAnalParam.m_RegionArrayData[n].m_Operation = MDIMainFrm.Operration.Sum;
						biasPoint = 1;
					}
					else if (item.SubItems[5].Text == "Average")
						pAnalParam.m_RegionArrayData[n].m_Operation = MDIMainFrm.Operration.Average;
					else if (item.SubItems[5].Text == "Minimum")
						pAnalParam.m_RegionArrayData[n].m_Operation = MDIMainFrm.Operration.Minimum;
					else if (item.SubItems[5].Text == "Maximum")
						pAnalParam.m_RegionArrayData[n].m_Operation = MDIMainFrm.Operration.Maximum;
					else if (item.SubItems[5].Text == "Integral")
					{
						pAnalParam.m_RegionArrayData[n].m_Operation = MDIMainFrm.Operration.Integral;
						biasPoint = 1;
					}
					else if (item.SubItems[5].Text == "STD")
					{
						pAnalParam.m_RegionArrayData[n].m_Operation = MDIMainFrm.Operration.STD;
						biasPoint = 1;
					}
					_Parameters.Add(item.SubItems[0].Text, new double[] { biasPoint, 0.0, 0.0 }.ToList());
				}
                else if (item.SubItems[3].Text == "1")
                {
                    // Each general equation stores its row index in the next free GenEqArrayPos
                    // slot before GenEqCnt grows, so the filled part stays packed in row order.
                    pAnalParam.GenEqArrayPos[pAnalParam.GenEqCnt] = n;
                    _Parameters.Add(MDIMainFrm.m_deviceAnalList[CurrentCh].EquationData.Items[n].SubItems[0].Text, new double[] { 1.0, 0.0, 0.0 }.ToList());
                    pAnalParam.GenEqCnt++;
                }
            }

            // lpTGCalParam is cleared and refilled only from advanced rows marked "TG". Its index
            // counts TG rows and does not match the ADVData row index when other advanced kinds
            // are present.
            lpTGCalParam.Clear();

            for (int n = 0; n < pAnalParam.AdvancedCnt; n++)
            {
                // Advanced plots fill the third block of TimeTrendPlot. Every advanced row gets a
                // plot and a _Parameters entry starting at 1.0, but only TG rows get a Tag and
                // model data.
                pAnalParam.TimeTrendPlot[pAnalParam.TrendCnt + pAnalParam.EquationCnt + n] = new NationalInstruments.UI.ScatterPlot();
                pAnalParam.TimeTrendPlot[pAnalParam.TrendCnt + pAnalParam.EquationCnt + n].HistoryCapacity = MDIMainFrm.m_properties[CurrentCh].PlotHistoryCapacity;
                _Parameters.Add(MDIMainFrm.m_deviceAnalList[CurrentCh].ADVData.Items[n].SubItems[0].Text, new double[] { 1.0, 0.0, 0.0 }.ToList());
                pAnalParam.TimeTrendPlot[pAnalParam.TrendCnt + pAnalParam.EquationCnt + n].ToolTipsEnabled = true;
                pAnalParam.TimeTrendPlot[pAnalParam.TrendCnt + pAnalParam.EquationCnt + n].LineColor = System.Drawing.Color.FromArgb(200, System.Drawing.Color.FromArgb(System.Int32.Parse(MDIMainFrm.m_deviceAnalList[CurrentCh].ADVData.Items[n].SubItems[1].Text.ToString())));
                pAnalParam.TimeTrendPlot[pAnalParam.TrendCnt + pAnalParam.EquationCnt + n].Visible = MDIMainFrm.m_deviceAnalList[CurrentCh].ADVData.Items[n].Checked;

                if (MDIMainFrm.m_deviceAnalList[CurrentCh].ADVData.Items[n].SubItems[7].Text.ToString() == "TG")
                {
                    TGCalParam TGCalParamPos = new TGCalParam();
                    // The tag is the name followed by "(TG <band>-0 Band)", so band 1 gives
                    // "Name(TG 1-0 Band)".
                    pAnalParam.TimeTrendPlot[pAnalParam.TrendCnt + pAnalParam.EquationCnt + n].Tag = MDIMainFrm.m_deviceAnalList[CurrentCh].ADVData.Items[n].SubItems[0].Text
                    + "(TG " + MDIMainFrm.m_deviceAnalList[CurrentCh].ADVData.Items[n].SubItems[3].Text + "-0 Band)";
                    TGCalParamPos.lsSimTGFittingData = new List<double[]>();
                    TGCalParamPos.lsBackGr = new List<double>();
                    TGCalParamPos.lsStrength = new List<double>();
                    TGCalParamPos.lsWavelengthShift = new List<double>();
                    TGCalParamPos.lsCalTempurature = new List<double>();
                    TGCalParamPos.lsElaspedTime = new List<double>();

                    // 밴드, 온도, Background, 파장 시프트는 Load시 Parameter의 값을 가져온다.
                    TGCalParamPos.iBandSelect = int.Parse(MDIMainFrm.m_deviceAnalList[CurrentCh].ADVData.Items[n].SubItems[3].Text.ToString());
                    // Columns 3 to 6 are parsed with int.Parse, so a decimal, empty or non-numeric
                    // entry throws FormatException and stops the setup at this row.
                    TGCalParamPos.iInitGasTemp = int.Parse(MDIMainFrm.m_deviceAnalList[CurrentCh].ADVData.Items[n].SubItems[4].Text.ToString());
                    TGCalParamPos.iBackgrundInput = int.Parse(MDIMainFrm.m_deviceAnalList[CurrentCh].ADVData.Items[n].SubItems[5].Text.ToString());
                    TGCalParamPos.iWavelengthShiftInput = int.Parse(MDIMainFrm.m_deviceAnalList[CurrentCh].ADVData.Items[n].SubItems[6].Text.ToString());

                    // Slitfunction Parameter( 시뮬레이션 (Fitting) 한 Data로 적용됨 
                    TGCalParamPos.dWidthInput = 0.13901;
                    // The width, a and strength inputs are the same fixed values for every TG row
                    // and are not read from the row.
                    TGCalParamPos.daInput = 0.24904;
                    TGCalParamPos.iStrengthInput = 1000;


                    // Band values 0, 1 and 2 each set their own wavelength window, spin constant
                    // and the dBH_Wvlngth value later passed to TGCalnormalize. Any other band
                    // value leaves these fields as the new TGCalParam had them.
                    if (TGCalParamPos.iBandSelect == 0)
                    {
                        TGCalParamPos.dBandRangeMin = 1025.01;
                        TGCalParamPos.dBandRangeMax = 1055;
                        TGCalParamPos.dSpinConsInput = 42.23111;
                        TGCalParamPos.dBH_Wvlngth = 1051;
                    }
                    else if (TGCalParamPos.iBandSelect == 1)
                    {
                        TGCalParamPos.dBandRangeMin = 875.03;
                        TGCalParamPos.dBandRangeMax = 895.25;
                        TGCalParamPos.dSpinConsInput = 42.18482;
                        TGCalParamPos.dBH_Wvlngth = 891.24;
                    }
                    else if (TGCalParamPos.iBandSelect == 2)
                    {
                        TGCalParamPos.dBandRangeMin = 765.16;
                        TGCalParamPos.dBandRangeMax = 779.875;
                        TGCalParamPos.dSpinConsInput = 42.13472;
                        TGCalParamPos.dBH_Wvlngth = 775.32;
                    }
                    // These defaults cover the whole detector, from pixel 0 to the last pixel,
                    // when a window edge is not found in the table.
                    TGCalParamPos.iMinPixelIndex = 0;
                    TGCalParamPos.iMaxPixelIndex = RpixelNum - 1;

                    // Both scans start at pixel 0. iMinPixelIndex becomes the first pixel at or
                    // above the window minimum, and iMaxPixelIndex the pixel just before the first
                    // one above the maximum. With wavelengths 1020, 1030, 1040, 1050, 1060 and
                    // band 0 (1025.01 to 1055), min is 1, max is 3 and iCalCount is 3.
                    for (int i = 0; i < RpixelNum; i++)
                    {
                        if (DeviceInit.m_CurrentData[CurrentCh].WLTable[i] >= TGCalParamPos.dBandRangeMin)
                        {
                            TGCalParamPos.iMinPixelIndex = i;
                            break;
                        }
                    }

                    for (int i = 0; i < RpixelNum; i++)
                    {
                        if (DeviceInit.m_CurrentData[CurrentCh].WLTable[i] > TGCalParamPos.dBandRangeMax)
                        {
                            TGCalParamPos.iMaxPixelIndex = i - 1;
                            break;
                        }
                    }

                    TGCalParamPos.iCalCount = TGCalParamPos.iMaxPixelIndex - TGCalParamPos.iMinPixelIndex + 1;

                    TGCalParamPos.coef = new double[4];

                    // The per-band arrays share the length iCalCount, so index k in each of them
                    // refers to pixel iMinPixelIndex + k.
                    TGCalParamPos.CalWLTable = new double[TGCalParamPos.iCalCount];
                    TGCalParamPos.dTGCalRawData = new double[TGCalParamPos.iCalCount];
                    TGCalParamPos.dModelingData = new double[TGCalParamPos.iCalCount];
                    TGCalParamPos.dFittingData = new double[TGCalParamPos.iCalCount];

                    // ModelFunctionRawData holds the raw model only until normalisation. The
                    // wavelengths copied into CalWLTable next cover exactly the pixel range
                    // counted above.
                    double[] ModelFunctionRawData = new double[TGCalParamPos.iCalCount];

                    // 4GC의 Wavelength 정보를 Copy
                    Array.Copy(DeviceInit.m_CurrentData[CurrentCh].WLTable, TGCalParamPos.iMinPixelIndex, TGCalParamPos.CalWLTable, 0, TGCalParamPos.iCalCount);


                    // coef holds gas temperature, background, wavelength shift and strength in
                    // that order, which is the order ModelFunc receives them in below.
                    TGCalParamPos.coef[0] = TGCalParamPos.iInitGasTemp;
                    TGCalParamPos.coef[1] = TGCalParamPos.iBackgrundInput;
                    TGCalParamPos.coef[2] = TGCalParamPos.iWavelengthShiftInput;
                    TGCalParamPos.coef[3] = TGCalParamPos.iStrengthInput;


                    // The model is evaluated once per window wavelength with these starting
                    // coefficients. TGCalnormalize then receives the raw values, the wavelengths,
                    // the count, dBH_Wvlngth and dModelingData. dTGCalRawData and dFittingData are
                    // only allocated in this method.
                    for (int i = 0; i < TGCalParamPos.iCalCount; i++)
                        ModelFunctionRawData[i] = m_TGCalFunc.ModelFunc(TGCalParamPos.CalWLTable[i], TGCalParamPos.coef, TGCalParamPos.daInput, TGCalParamPos.dWidthInput, TGCalParamPos.dSpinConsInput, TGCalParamPos.iBandSelect);
                    TGCalnormalize(ModelFunctionRawData, TGCalParamPos.CalWLTable, TGCalParamPos.iCalCount, TGCalParamPos.dBH_Wvlngth, TGCalParamPos.dModelingData);

                    // Only TG rows reach this Add, and only after their wavelength window and
                    // model data are built.
                    lpTGCalParam.Add(TGCalParamPos);
                }
            }

            // Two fixed names are added after all row-derived names, with first values 1.0 for
            // _PseudoA_CF and 2.0 for EPD.
            _Parameters.Add("_PseudoA_CF", new double[] { 1.0, 0.0, 0.0 }.ToList());
            _Parameters.Add("EPD", new double[] { 2.0, 0.0, 0.0 }.ToList());

            // The sequence table has one struct per SequenceData row. Column 0 text picks the
            // SeqID and which later columns are read into the nested fields. A row whose text
            // matches no branch keeps a default struct.
            pAnalParam.m_structSequence = new MDIMainFrm.structSequence[pAnalParam.SequenceCnt];
            // FiberSwitchSeqCount restarts at 0 so that FiberSwitch steps are numbered from 0 in
            // table order.
            FiberSwitchSeqCount = 0;
            for (int n = 0; n < pAnalParam.SequenceCnt; n++)
            {
                ListViewItem item1 = MDIMainFrm.m_deviceAnalList[CurrentCh].SequenceData.Items[n];

                if (item1.SubItems[0].Text == "Delay")
                {
                    pAnalParam.m_structSequence[n].SeqID = 1;
                    // Column 2 is converted to an integer and cast to eDelayType; a C# enum cast
                    // accepts any integer, including values with no named member.
                    pAnalParam.m_structSequence[n].seq_Delay.DelayType = (MDIMainFrm.eDelayType)System.Convert.ToInt32(item1.SubItems[2].Text);
                    pAnalParam.m_structSequence[n].seq_Delay.ivalue = System.Convert.ToInt32(item1.SubItems[3].Text);
                }
                else if (item1.SubItems[0].Text == "Threshold")
                {
                    pAnalParam.m_structSequence[n].SeqID = 2;
                    pAnalParam.m_structSequence[n].seq_Threshold.Param = item1.SubItems[2].Text;
                    // Convert.ToBoolean accepts only "True" or "False" in any letter case, so a
                    // flag column written any other way throws FormatException.
                    pAnalParam.m_structSequence[n].seq_Threshold.ThresholdType = System.Convert.ToBoolean(item1.SubItems[3].Text);
                    pAnalParam.m_structSequence[n].seq_Threshold.satisfaction_GL = System.Convert.ToBoolean(item1.SubItems[4].Text);
                    pAnalParam.m_structSequence[n].seq_Threshold.isatisfactionU = System.Convert.ToDouble(item1.SubItems[5].Text);
                    pAnalParam.m_structSequence[n].seq_Threshold.isatisfactionS = System.Convert.ToInt32(item1.SubItems[6].Text);
                }
                else if (item1.SubItems[0].Text == "Save")
                {
                    pAnalParam.m_structSequence[n].SeqID = 3;
                    pAnalParam.m_structSequence[n].seq_Save.DirPath = item1.SubItems[2].Text;
                    pAnalParam.m_structSequence[n].seq_Save.Filename = item1.SubItems[3].Text;
                }
                else if (item1.SubItems[0].Text == "Record")
                {
                    pAnalParam.m_structSequence[n].SeqID = 4;
                    pAnalParam.m_structSequence[n].seq_Record.RecordType = System.Convert.ToBoolean(item1.SubItems[2].Text);
                    pAnalParam.m_structSequence[n].seq_Record.DirPath = item1.SubItems[3].Text;
                    pAnalParam.m_structSequence[n].seq_Record.Filename = item1.SubItems[4].Text;
                    pAnalParam.m_structSequence[n].seq_Record.iNSample = System.Convert.ToInt32(item1.SubItems[5].Text);
                }
                else if (item1.SubItems[0].Text == "Stop")
                {
                    pAnalParam.m_structSequence[n].SeqID = 5;
                    // Stop, Balance, Dark, Ref, Shutter Open and Shutter Close carry no settings,
                    // only a SeqID. The continue ends the pass early, but nothing follows the
                    // branch chain in the loop anyway.
                    continue;
                }
                else if (item1.SubItems[0].Text == "Balance")
                {
                    pAnalParam.m_structSequence[n].SeqID = 8;
                    continue;
                }
                else if (item1.SubItems[0].Text == "Dark")
                {
                    pAnalParam.m_structSequence[n].SeqID = 9;
                    continue;
                }
                else if (item1.SubItems[0].Text == "Ref")
                {
                    pAnalParam.m_structSequence[n].SeqID = 16;
                    continue;
                }
                else if (item1.SubItems[0].Text == "Move Position")
                {
                    pAnalParam.m_structSequence[n].SeqID = 10;
                    // Column 2 holds comma-separated positions, optionally followed by ':' and
                    // comma-separated angles. "1,2:30" gives position [1, 2] and angle [30], while
                    // "1,2" gives position [1, 2] and leaves seq_MoveAngle unset. Text after a
                    // second ':' is ignored, and double.Parse throws FormatException on a
                    // non-numeric piece.
                    string[] split = item1.SubItems[2].Text.Split(':');
                    string[] split1 = null;
                    string[] split2 = null;
                    if (split.Length != 1)
                    {
                        split1 = split[0].Split(',');
                        split2 = split[1].Split(',');
                    }
                    else
                    {
                        split1 = item1.SubItems[2].Text.Split(',');
                    }

                    pAnalParam.m_structSequence[n].seq_MovePosition = Array.ConvertAll<string, double>(split1, double.Parse);
                    if (split2 != null)
                        pAnalParam.m_structSequence[n].seq_MoveAngle = Array.ConvertAll<string, double>(split2, double.Parse);
                }
                else if (item1.SubItems[0].Text == "Position Sequence")
                {
                    // Position Sequence rows are filled only in SP_SPEA mode; in other modes the
                    // row keeps a default struct with no SeqID assigned.
                    if (MDIMainFrm.m_properties[CurrentCh].eAPPType == MDIMainFrm.APPType.SP_SPEA)
                    {
                        string szDistanceName = item1.SubItems[2].Text.ToString();
                        string szPseudoName = item1.SubItems[6].Text.ToString();
                        pAnalParam.m_structSequence[n].SeqID = 11;
                        pAnalParam.m_structSequence[n].seq_SeqPosSequence.SeqDistance = new MDIMainFrm.DistanceItemList();
                        pAnalParam.m_structSequence[n].seq_SeqPosSequence.SeqPseudoA = new MDIMainFrm.DistanceItemList();
                        // The distance entry is matched on Name in m_DistanceItemList, and the
                        // pseudo entry on m_PseudoAData.Name in m_PseudoActItemList; the first
                        // match wins. When no match is found, the newly created DistanceItemList
                        // stays in place and its name is set to the empty string.
                        bool DistancSetFlag = false;
                        bool PseudoSetFlag = false;
                        foreach (MDIMainFrm.DistanceItemList item in MDIMainFrm.m_DistanceItemList)
                        {
                            if (item.Name == szDistanceName)
                            {
                                pAnalParam.m_structSequence[n].seq_SeqPosSequence.SeqDistance = item;
                                DistancSetFlag = true;
                                break;
                            }

                        }

                        foreach (MDIMainFrm.DistanceItemList item in MDIMainFrm.m_PseudoActItemList)
                        {
                            MDIMainFrm.DistanceItemList item2 = (MDIMainFrm.DistanceItemList)item;
                            if (item2.m_PseudoAData.Name == szPseudoName)
                            {
                                pAnalParam.m_structSequence[n].seq_SeqPosSequence.SeqPseudoA = item2;
                                PseudoSetFlag = true;
                                break;
                            }

                        }

                        if (!DistancSetFlag)
                            pAnalParam.m_structSequence[n].seq_SeqPosSequence.SeqDistance.Name = "";
                        if (!PseudoSetFlag)
                            pAnalParam.m_structSequence[n].seq_SeqPosSequence.SeqPseudoA.m_PseudoAData.Name = "";

                        pAnalParam.m_structSequence[n].seq_SeqPosSequence.save = System.Convert.ToBoolean(item1.SubItems[3].Text);
                        pAnalParam.m_structSequence[n].seq_SeqPosSequence.DirPath = item1.SubItems[4].Text;
                        pAnalParam.m_structSequence[n].seq_SeqPosSequence.Filename = item1.SubItems[5].Text;

                    }
                    continue;
                }
                else if (item1.SubItems[0].Text == "DeltaYDectection")
                {
                    pAnalParam.m_structSequence[n].SeqID = 12;
                    pAnalParam.m_structSequence[n].seq_DeltaYDet.Param = item1.SubItems[2].Text;
                    pAnalParam.m_structSequence[n].seq_DeltaYDet.DspCheck = System.Convert.ToBoolean(item1.SubItems[3].Text);
                    pAnalParam.m_structSequence[n].seq_DeltaYDet.DetaYValue = System.Convert.ToDouble(item1.SubItems[4].Text);
                    pAnalParam.m_structSequence[n].seq_DeltaYDet.RdRefYUnit = System.Convert.ToBoolean(item1.SubItems[5].Text);
                    pAnalParam.m_structSequence[n].seq_DeltaYDet.RdBeyondTh = System.Convert.ToBoolean(item1.SubItems[6].Text);
                    pAnalParam.m_structSequence[n].seq_DeltaYDet.SatisfactionCnt = System.Convert.ToInt32(item1.SubItems[7].Text);
                    pAnalParam.m_structSequence[n].seq_DeltaYDet.TestCnt = System.Convert.ToInt32(item1.SubItems[8].Text);
                    pAnalParam.m_structSequence[n].seq_DeltaYDet.RdSecond = System.Convert.ToBoolean(item1.SubItems[9].Text);
                    pAnalParam.m_structSequence[n].seq_DeltaYDet.RdContinue = System.Convert.ToBoolean(item1.SubItems[10].Text);
                }
                else if (item1.SubItems[0].Text == "Shutter Open")
                {
                    pAnalParam.m_structSequence[n].SeqID = 13;
                    continue;
                }
                else if (item1.SubItems[0].Text == "Shutter Close")
                {
                    pAnalParam.m_structSequence[n].SeqID = 14;
                    continue;
                }
                else if (item1.SubItems[0].Text == "GOTO")
                {
                    pAnalParam.m_structSequence[n].SeqID = 15;
                    // Column 2 is read as the target step index and column 3 as the repeat count,
                    // both with Convert.ToInt32.
                    pAnalParam.m_structSequence[n].seq_GoTo.seq_index = System.Convert.ToInt32(item1.SubItems[2].Text);
                    pAnalParam.m_structSequence[n].seq_GoTo.seq_GoToRepeat = System.Convert.ToInt32(item1.SubItems[3].Text);
                }
                else if (item1.SubItems[0].Text == "FilterWheel")
                {
                    pAnalParam.m_structSequence[n].SeqID = 17;
                    pAnalParam.m_structSequence[n].seq_FilterNumber = System.Convert.ToInt32(item1.SubItems[2].Text);
                }
                else if (item1.SubItems[0].Text == "FiberSwitch")
                {
                    pAnalParam.m_structSequence[n].SeqID = 18;
                    pAnalParam.m_structSequence[n].seq_FiberSwitch.seq_FiberNumber = System.Convert.ToInt32(item1.SubItems[2].Text);
                    pAnalParam.m_structSequence[n].seq_FiberSwitch.useSave = System.Convert.ToBoolean(item1.SubItems[3].Text);
                    pAnalParam.m_structSequence[n].seq_FiberSwitch.DirPath = item1.SubItems[4].Text;
                    pAnalParam.m_structSequence[n].seq_FiberSwitch.Filename = item1.SubItems[5].Text;
                    // dataIndex is the step's position among FiberSwitch steps only. Rows Delay,
                    // FiberSwitch, Save, FiberSwitch give dataIndex 0 and 1, and
                    // FiberSwitchSeqCount ends at 2.
                    pAnalParam.m_structSequence[n].seq_FiberSwitch.dataIndex = FiberSwitchSeqCount;
                    FiberSwitchSeqCount++;
                }
                else if (item1.SubItems[0].Text == "IntTime")
                {
                    pAnalParam.m_structSequence[n].SeqID = 19;
                    pAnalParam.m_structSequence[n].seq_IntTime.chkAutoIntTime = System.Convert.ToBoolean(item1.SubItems[2].Text);
                    pAnalParam.m_structSequence[n].seq_IntTime.IntTimeValue = System.Convert.ToInt32(item1.SubItems[3].Text);
                    pAnalParam.m_structSequence[n].seq_IntTime.Param = item1.SubItems[4].Text;
                    pAnalParam.m_structSequence[n].seq_IntTime.SetIntensityValue = System.Convert.ToInt32(item1.SubItems[5].Text);
                    pAnalParam.m_structSequence[n].seq_IntTime.SetLimitIntTime = System.Convert.ToInt32(item1.SubItems[6].Text);
                }
                else if (item1.SubItems[0].Text == "TimeAverage")
                {
                    pAnalParam.m_structSequence[n].SeqID = 20;
                    pAnalParam.m_structSequence[n].seq_TimeAvg.chkAutoTimeAvg = System.Convert.ToBoolean(item1.SubItems[2].Text);
                    pAnalParam.m_structSequence[n].seq_TimeAvg.SampleCount = System.Convert.ToInt32(item1.SubItems[3].Text);
                    pAnalParam.m_structSequence[n].seq_TimeAvg.Unit = item1.SubItems[4].Text;
                    pAnalParam.m_structSequence[n].seq_TimeAvg.SetTimeValue = System.Convert.ToInt32(item1.SubItems[5].Text);
                    pAnalParam.m_structSequence[n].seq_TimeAvg.SetLimitCount = System.Convert.ToInt32(item1.SubItems[6].Text);
                }
                else if (item1.SubItems[0].Text == "Event")
                {
                    pAnalParam.m_structSequence[n].SeqID = 21;
                    pAnalParam.m_structSequence[n].EventID = item1.SubItems[2].Text;
                }
            }

            // The graph update and the parameter display run last, after every array and
            // _Parameters entry for the new setup exists.
            FormUIupdate(EnumUIname.SetGraph, false);
            GenParamDisplay();
        }
    }

}
