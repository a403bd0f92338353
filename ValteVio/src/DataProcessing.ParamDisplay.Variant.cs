/*
 * Places the trend cursors and region markers of the current channel's plots from the wavelengths
 * in the analysis lists, using the x unit of the channel's view mode. GenParamDisplay reads trend
 * wavelengths from column 3 of WLData and region bounds from columns 3 and 4 of RegionsData. It
 * converts each one to a wavelength, a reciprocal wavenumber or a fractional pixel position and
 * writes it to the cursors and region plots in pAnalParam. For each trend it also stores an index
 * into the channel's WLTable and an interpolation fraction in m_TrendCursorPos. The table searches
 * assume WLTable ascends over its first RpixelNum entries.
 */
#region


#endregion

namespace ValteVio
{
    public partial class DataProcessing
    {
        #region 

        /// <summary>
        /// CurrentCh and RpixelNum must already be set for the channel. double.Parse throws
        /// FormatException on a cell that is not a number, and any cursors moved before that cell
        /// keep their new positions.
        /// </summary>
        public void GenParamDisplay()
        {
            // Reused for every region as the start/end x pair passed to PlotXY; each region
            // overwrites both entries before plotting.
            var tmpdouble = new double[2];
            double tableWave;
            double leftTableWave;

            // List item i drives cursor i and position entry i, so the list order and the cursor
            // arrays must stay aligned.
            for (var tmpI = 0; tmpI < pAnalParam.TrendCnt; tmpI++)
            {
                var tmpXY = double.Parse( MDIMainFrm.m_deviceAnalList[CurrentCh].WLData.Items[tmpI].SubItems[3].Text.ToString());

                if (MDIMainFrm.m_properties[CurrentCh].pViewMode == MDIMainFrm.CViewMode.Wavelength)
                {
                    pAnalParam.TrendsCursor[tmpI].XPosition = tmpXY;
                    // For SP_SPEA the TrAbs cursor is left where it was.
                    if (MDIMainFrm.m_properties[CurrentCh].eAPPType != MDIMainFrm.APPType.SP_SPEA)
                        pAnalParam.TrAbsCursor[tmpI].XPosition = tmpXY;
                }
                else if (MDIMainFrm.m_properties[CurrentCh].pViewMode == MDIMainFrm.CViewMode.Wavenumber)
                {
                    // Wavenumber is 1e7 divided by the listed value; for example, 500 becomes
                    // 20000.
                    pAnalParam.TrendsCursor[tmpI].XPosition = 10000000.0 / tmpXY;
                    if (MDIMainFrm.m_properties[CurrentCh].eAPPType != MDIMainFrm.APPType.SP_SPEA)
                        pAnalParam.TrAbsCursor[tmpI].XPosition = 10000000.0/tmpXY;
                }
                else
                {
                    // Pixel mode looks for the first table entry after index 0 that is at or above
                    // the wavelength and adds the fraction of the way from the previous entry.
                    // With WLTable[4]=500, WLTable[5]=502 and 501 listed, that gives 5 + 0.5 =
                    // 5.5. If no entry qualifies, the cursor keeps its old position, and the TrAbs
                    // cursor is not moved in this mode.
                    for (var tmpJ = 0; tmpJ < RpixelNum; tmpJ++)
                    {
                        tableWave = DeviceInit.m_CurrentData[CurrentCh].WLTable[tmpJ];
                        if (tableWave >= tmpXY && tmpJ>0)
                        {
                            leftTableWave = DeviceInit.m_CurrentData[CurrentCh].WLTable[tmpJ - 1];
                            // 1/(span/offset) equals offset/span. An offset of zero gives
                            // 1/infinity, so the fraction becomes 0.
                            tmpXY = tmpJ + 1/((tableWave - leftTableWave) / (tmpXY - leftTableWave));
                            pAnalParam.TrendsCursor[tmpI].XPosition = tmpXY;
                            break;
                        }
                    }
                }

                // The index lookup below works in wavelength, so a wavenumber position is
                // converted back first; in pixel mode the wavelength from the trend list is used.
                var testX = MDIMainFrm.m_properties[CurrentCh].pViewMode == MDIMainFrm.CViewMode.Wavenumber ? 10000000.0 / pAnalParam.TrendsCursor[tmpI].XPosition
                    : MDIMainFrm.m_properties[CurrentCh].pViewMode == MDIMainFrm.CViewMode.Wavelength ? pAnalParam.TrendsCursor[tmpI].XPosition
                    : double.Parse(MDIMainFrm.m_deviceAnalList[CurrentCh].WLData.Items[tmpI].SubItems[3].Text.ToString());

                // Starting at 1 keeps j-1 valid. With the table above and testX 501, index 5
                // matches, so IntpXindex is 4 and CoeffY is 0.5. A testX below WLTable[0] stops at
                // j=1 with a negative CoeffY. A testX above every checked entry leaves the stored
                // values unchanged.
                for (var j = 1; j < RpixelNum; j++)
                {
                    var xValueRight = DeviceInit.m_CurrentData[CurrentCh].WLTable[j];
                    var xValueLeft = DeviceInit.m_CurrentData[CurrentCh].WLTable[j - 1];
                    if (testX <= xValueRight)
                    {
                        pAnalParam.m_TrendCursorPos[tmpI].IntpXindex = j - 1;
                        pAnalParam.m_TrendCursorPos[tmpI].CoeffY = (testX - xValueLeft) / (xValueRight - xValueLeft);
                        break;
                    }
                }
            }
            // Each region is a start/end pair, converted the same way as the trends. The plot's
            // visibility follows the item's check box.
            for (var i = 0; i < pAnalParam.RegionsCnt; i++)
            {
                if (MDIMainFrm.m_properties[CurrentCh].pViewMode == MDIMainFrm.CViewMode.Wavelength)
                {
                    tmpdouble[0] = double.Parse(MDIMainFrm.m_deviceAnalList[CurrentCh].RegionsData.Items[i].SubItems[3].Text);
                    tmpdouble[1] = double.Parse(MDIMainFrm.m_deviceAnalList[CurrentCh].RegionsData.Items[i].SubItems[4].Text);

                    pAnalParam.RegionsPlot[i].PlotXY(tmpdouble,new double[]{1e18,1e18});
                    pAnalParam.RegionsPlot[i].Visible = MDIMainFrm.m_deviceAnalList[CurrentCh].RegionsData.Items[i].Checked;
                    if (MDIMainFrm.m_properties[CurrentCh].eAPPType != MDIMainFrm.APPType.SP_SPEA)
                    {
                        pAnalParam.TrAbsRegionPlot[i].PlotXY(tmpdouble,new double[]{1e18,1e18});
                        pAnalParam.TrAbsRegionPlot[i].Visible= MDIMainFrm.m_deviceAnalList[CurrentCh].RegionsData.Items[i].Checked;
                    }

                }
                else if (MDIMainFrm.m_properties[CurrentCh].pViewMode == MDIMainFrm.CViewMode.Wavenumber)
                {
                    // The reciprocal reverses the order, so the larger wavelength becomes the
                    // smaller x.
                    tmpdouble[0] = 10000000.0 /(double.Parse(MDIMainFrm.m_deviceAnalList[CurrentCh].RegionsData.Items[i].SubItems[3].Text));
                    tmpdouble[1] = 10000000.0 /(double.Parse(MDIMainFrm.m_deviceAnalList[CurrentCh].RegionsData.Items[i].SubItems[4].Text));

                    pAnalParam.RegionsPlot[i].PlotXY(tmpdouble,new double[]{1e18,1e18});
                    pAnalParam.RegionsPlot[i].Visible = MDIMainFrm.m_deviceAnalList[CurrentCh].RegionsData.Items[i].Checked;
                    if (MDIMainFrm.m_properties[CurrentCh].eAPPType != MDIMainFrm.APPType.SP_SPEA)
                    {
                        pAnalParam.TrAbsRegionPlot[i].PlotXY(tmpdouble,new double[]{1e18,1e18});
                        pAnalParam.TrAbsRegionPlot[i].Visible = MDIMainFrm.m_deviceAnalList[CurrentCh].RegionsData.Items[i].Checked;
                    }
                }
                else
                {
                    tmpdouble[0] = double.Parse(MDIMainFrm.m_deviceAnalList[CurrentCh].RegionsData.Items[i].SubItems[3].Text);
                    tmpdouble[1] = double.Parse(MDIMainFrm.m_deviceAnalList[CurrentCh].RegionsData.Items[i].SubItems[4].Text);
                    // Unlike the trend search, index 0 can match here, and then the left entry is
                    // WLTable[0] itself.
                    for (var tmpJ = 0; tmpJ < RpixelNum; tmpJ++)
                    {
                        tableWave = DeviceInit.m_CurrentData[CurrentCh].WLTable[tmpJ];
                        if (tableWave >= tmpdouble[0])
                        {
                            if (tmpJ > 0)
                                leftTableWave = DeviceInit.m_CurrentData[CurrentCh].WLTable[tmpJ - 1];
                            else
                                leftTableWave = DeviceInit.m_CurrentData[CurrentCh].WLTable[0];
                            tmpdouble[0] = tmpJ + 1/((tableWave - leftTableWave) / (tmpdouble[0] - leftTableWave));
                            break;
                        }
                    }
                    // The end bound is searched separately, so a bound above every table entry
                    // keeps its raw wavelength value.
                    for (var tmpJ = 0; tmpJ < RpixelNum; tmpJ++)
                    {
                        tableWave = DeviceInit.m_CurrentData[CurrentCh].WLTable[tmpJ];
                        if (tableWave >= tmpdouble[1])
                        {
                            if (tmpJ > 0)
                                leftTableWave = DeviceInit.m_CurrentData[CurrentCh].WLTable[tmpJ - 1];
                            else
                                leftTableWave = DeviceInit.m_CurrentData[CurrentCh].WLTable[0];
                            tmpdouble[1] = tmpJ + 1/((tableWave - leftTableWave) / (tmpdouble[1] - leftTableWave));
                            break;
                        }
                    }

                    // The region bounds use the same fractional pixel scheme as the trend cursors,
                    // so both line up on the pixel axis.
                    pAnalParam.RegionsPlot[i].PlotXY(tmpdouble,new double[]{1e18,1e18});
                    pAnalParam.RegionsPlot[i].Visible = MDIMainFrm.m_deviceAnalList[CurrentCh].RegionsData.Items[i].Checked;
                    if (MDIMainFrm.m_properties[CurrentCh].eAPPType != MDIMainFrm.APPType.SP_SPEA)
                    {
                        pAnalParam.TrAbsRegionPlot[i].PlotXY(tmpdouble,new double[]{1e18,1e18});
                        pAnalParam.TrAbsRegionPlot[i].Visible = MDIMainFrm.m_deviceAnalList[CurrentCh].RegionsData.Items[i].Checked;
                    }
                }
            }
        }

        #endregion
    }
}
