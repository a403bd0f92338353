/*
 * Places the current channel's trend cursors and region markers on its analysis graphs, using the
 * values entered in the trend and region lists. GenParamDisplay reads each trend row's X value and
 * axis type. It turns a Raman shift into a wavelength using the channel's laser wavelength. It
 * then sets the cursor X in the units of the current view mode: nanometres, wavenumbers, or a
 * fractional pixel index. For each trend it also stores the WLTable index and fraction used to
 * interpolate at that wavelength. Region edges are converted the same way and drawn as two-point
 * plots that are visible only when their row is checked.
 */
using NationalInstruments.UI;
using System.Data.OleDb;
using System.Xml.Serialization;

namespace ValteVio
{
    public partial class DataProcessing
    {
        #region ########## Display
        public void GenParamDisplay()
        {
            // Shared by every region; both entries are overwritten before each PlotXY call.
            double[] RegionAxisX = new double[2];

            for (int i = 0; i < pAnalParam.TrendCnt; i++)
            {
                // Column 4 holds the axis type and column 3 the X value. double.Parse throws on
                // text that is not a number in the current culture.
                double d_axis = double.Parse(MDIMainFrm.m_deviceAnalList[CurrentCh].WLData.Items[i].SubItems[4].Text.ToString());
                double d_fAxisTempX = double.Parse(MDIMainFrm.m_deviceAnalList[CurrentCh].WLData.Items[i].SubItems[3].Text.ToString());

                // Axis type 3 means the value is a Raman shift in cm^-1. For example, with a 785
                // nm laser and a 1000 cm^-1 shift: 1e7/785 = 12738.85, minus 1000 gives 11738.85,
                // and 1e7 divided by that is about 851.9 nm.
                if (d_axis == 3)
                {
                    // The Raman cursor gets the shift as entered, before the value is turned into
                    // a wavelength.
                    XYCursor cur = pAnalParam.RamanCursor.Find(d => (int)d.Tag == i);
                    cur.XPosition = d_fAxisTempX;
                    d_fAxisTempX = (10000000 / (10000000.0 / MDIMainFrm.m_properties[CurrentCh].RamanSetValue.LaserWL - d_fAxisTempX));
                }

                // Wavelength mode uses nm as they are. Wavenumber mode converts with 1e7 / nm, so
                // 500 nm puts the cursor at 20000 cm^-1. Under SP_SPEA only the Trends cursor
                // moves.
                if (MDIMainFrm.m_properties[CurrentCh].pViewMode == MDIMainFrm.CViewMode.Wavelength)
                {
                    // Trends Graph Cursor
                    pAnalParam.TrendsCursor[i].XPosition = d_fAxisTempX;

                    if (MDIMainFrm.m_properties[CurrentCh].eAPPType != MDIMainFrm.APPType.SP_SPEA)
                        pAnalParam.TrAbsCursor[i].XPosition = d_fAxisTempX;
                }
                else if (MDIMainFrm.m_properties[CurrentCh].pViewMode == MDIMainFrm.CViewMode.Wavenumber)
                {
                    // Trends Graph Cursor
                    pAnalParam.TrendsCursor[i].XPosition = 10000000 / d_fAxisTempX;

                    if (MDIMainFrm.m_properties[CurrentCh].eAPPType != MDIMainFrm.APPType.SP_SPEA)
                        pAnalParam.TrAbsCursor[i].XPosition = 10000000 / d_fAxisTempX;
                }
                else
                {
                    // Pixel mode searches WLTable as an ascending list for the first entry at or
                    // above the wavelength, skipping index 0. If no entry qualifies, the cursor
                    // keeps its old position, and TrAbsCursor is not moved in this mode.
                    for (int j = 0; j < RpixelNum; j++)
                    {
                        double d_wl = DeviceInit.m_CurrentData[CurrentCh].WLTable[j];

                        if (d_wl >= d_fAxisTempX && j > 0)
                        {
                            double d_wl_tmp = DeviceInit.m_CurrentData[CurrentCh].WLTable[j - 1];
                            // Adds the fraction (x - x0) / (x1 - x0) to j. For example,
                            // WLTable[9]=500, WLTable[10]=502 and 501 nm give j=10 and an X of
                            // 10.5.
                            pAnalParam.TrendsCursor[i].XPosition = j + (1 / ((d_wl - d_wl_tmp) / (d_fAxisTempX - d_wl_tmp)));
                            break;
                        }
                    }
                }

                // Recovers the wavelength in nm behind the cursor. Pixel mode uses the value from
                // the list directly instead.
                double find_wl = MDIMainFrm.m_properties[CurrentCh].pViewMode == MDIMainFrm.CViewMode.Wavenumber ?
                        10000000 / pAnalParam.TrendsCursor[i].XPosition :
                        MDIMainFrm.m_properties[CurrentCh].pViewMode == MDIMainFrm.CViewMode.Wavelength ?
                        pAnalParam.TrendsCursor[i].XPosition : d_fAxisTempX;// wavelength

                // Finds the pair of neighbouring WLTable entries that bracket find_wl. A
                // wavelength above the last entry leaves the stored index and coefficient
                // unchanged.
                for (int j = 1; j < RpixelNum; j++)
                {
                    double x1 = DeviceInit.m_CurrentData[CurrentCh].WLTable[j];
                    double x0 = DeviceInit.m_CurrentData[CurrentCh].WLTable[j - 1];
                    if (find_wl <= x1)
                    {
                        pAnalParam.m_TrendCursorPos[i].IntpXindex = j - 1;
                        // For example, WLTable[9]=500, WLTable[10]=502 and 501 nm store index 9
                        // and coefficient 0.5. A wavelength below WLTable[0] matches at j=1 and
                        // gives a negative coefficient.
                        pAnalParam.m_TrendCursorPos[i].CoeffY = (find_wl - x0) / (x1 - x0);
                        break;
                    }
                }
            }

            // Columns 3 and 4 of each region row hold its start and end wavelengths in nm.
            for (int i = 0; i < pAnalParam.RegionsCnt; i++)
            {
                if (MDIMainFrm.m_properties[CurrentCh].pViewMode == MDIMainFrm.CViewMode.Wavelength)
                {
                    RegionAxisX[0] = double.Parse(MDIMainFrm.m_deviceAnalList[CurrentCh].RegionsData.Items[i].SubItems[3].Text);
                    RegionAxisX[1] = double.Parse(MDIMainFrm.m_deviceAnalList[CurrentCh].RegionsData.Items[i].SubItems[4].Text);

                    // Both points share the Y value 1e+18, so only the X span differs between
                    // regions.
                    pAnalParam.RegionsPlot[i].PlotXY(RegionAxisX,
                        new double[] { 1e+18, 1e+18 });
                    pAnalParam.RegionsPlot[i].Visible = MDIMainFrm.m_deviceAnalList[CurrentCh].RegionsData.Items[i].Checked;

                    if (MDIMainFrm.m_properties[CurrentCh].eAPPType != MDIMainFrm.APPType.SP_SPEA)
                    {
                        pAnalParam.TrAbsRegionPlot[i].PlotXY(RegionAxisX,
                            new double[] { 1e+18, 1e+18 });
                        pAnalParam.TrAbsRegionPlot[i].Visible = MDIMainFrm.m_deviceAnalList[CurrentCh].RegionsData.Items[i].Checked;
                    }
                }
                else if (MDIMainFrm.m_properties[CurrentCh].pViewMode == MDIMainFrm.CViewMode.Wavenumber)
                {
                    // Converting with 1e7 / nm reverses the order, so the start edge becomes the
                    // larger wavenumber.
                    RegionAxisX[0] = 10000000 / double.Parse(MDIMainFrm.m_deviceAnalList[CurrentCh].RegionsData.Items[i].SubItems[3].Text);
                    RegionAxisX[1] = 10000000 / double.Parse(MDIMainFrm.m_deviceAnalList[CurrentCh].RegionsData.Items[i].SubItems[4].Text);

                    pAnalParam.RegionsPlot[i].PlotXY(RegionAxisX,
                        new double[] { 1e+18, 1e+18 });
                    pAnalParam.RegionsPlot[i].Visible = MDIMainFrm.m_deviceAnalList[CurrentCh].RegionsData.Items[i].Checked;

                    if (MDIMainFrm.m_properties[CurrentCh].eAPPType != MDIMainFrm.APPType.SP_SPEA)
                    {
                        pAnalParam.TrAbsRegionPlot[i].PlotXY(RegionAxisX,
                            new double[] { 1e+18, 1e+18 });
                        pAnalParam.TrAbsRegionPlot[i].Visible = MDIMainFrm.m_deviceAnalList[CurrentCh].RegionsData.Items[i].Checked;
                    }
                }
                else
                {
                    RegionAxisX[0] = double.Parse(MDIMainFrm.m_deviceAnalList[CurrentCh].RegionsData.Items[i].SubItems[3].Text);
                    RegionAxisX[1] = double.Parse(MDIMainFrm.m_deviceAnalList[CurrentCh].RegionsData.Items[i].SubItems[4].Text);

                    // Each edge becomes a fractional pixel index in the same way as the trend
                    // cursors. An edge above every WLTable entry keeps its nm value.
                    for (int j = 0; j < RpixelNum; j++)
                    {
                        double X1 = DeviceInit.m_CurrentData[CurrentCh].WLTable[j];
                        if (X1 >= RegionAxisX[0])
                        {
                            double X0;
                            // When the first entry already reaches the edge, entry 0 also serves
                            // as the lower neighbour.
                            if (j > 0) X0 = DeviceInit.m_CurrentData[CurrentCh].WLTable[j - 1];
                            else X0 = DeviceInit.m_CurrentData[CurrentCh].WLTable[0];

                            RegionAxisX[0] = j + (1 / ((X1 - X0) / (RegionAxisX[0] - X0)));
                            break;
                        }
                    }

                    for (int j = 0; j < RpixelNum; j++)
                    {
                        double X1 = DeviceInit.m_CurrentData[CurrentCh].WLTable[j];
                        if (X1 >= RegionAxisX[1])
                        {
                            double X0;
                            if (j > 0) X0 = DeviceInit.m_CurrentData[CurrentCh].WLTable[j - 1];
                            else X0 = DeviceInit.m_CurrentData[CurrentCh].WLTable[0];

                            RegionAxisX[1] = j + (1 / ((X1 - X0) / (RegionAxisX[1] - X0)));
                            break;
                        }
                    }

                    pAnalParam.RegionsPlot[i].PlotXY(RegionAxisX,
                        new double[] { 1e+18, 1e+18 });
                    pAnalParam.RegionsPlot[i].Visible = MDIMainFrm.m_deviceAnalList[CurrentCh].RegionsData.Items[i].Checked;

                    // SP_SPEA updates only RegionsPlot.
                    if (MDIMainFrm.m_properties[CurrentCh].eAPPType != MDIMainFrm.APPType.SP_SPEA)
                    {
                        pAnalParam.TrAbsRegionPlot[i].PlotXY(RegionAxisX,
                            new double[] { 1e+18, 1e+18 });
                        pAnalParam.TrAbsRegionPlot[i].Visible = MDIMainFrm.m_deviceAnalList[CurrentCh].RegionsData.Items[i].Checked;
                    }
                }
            }
        }
        #endregion
    }
}
