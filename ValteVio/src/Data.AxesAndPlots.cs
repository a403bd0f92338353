/*
 * Drives the spectrum chart of one device channel: it builds the TR result table, sets axis
 * captions and ranges for pixel, wavelength or wavenumber views, draws each new frame together
 * with overlay, Raman, raw and TR/Abs traces, shows a mean/RMS readout, applies integration-time
 * changes on a worker thread, and handles closing of the form. changeXrange is the hub: it
 * rebuilds pDataProcessing.plotXArray for the channel's view mode, moves the cursor into the new
 * units using PreviousViewMode, and redraws live and imported plots. GenerateData and the other
 * plot methods then draw Y arrays against that X array, so it must be built first. Shared state
 * lives in pDataProcessing, MDIMainFrm.m_properties and DeviceInit.m_CurrentData, indexed by
 * channel.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Threading;
using System.Linq;

namespace ValteVio
{
    public partial class Data
    {
        #region Function

        /// <summary>
        /// 각 모드별 set
        /// </summary>
        #region mode set

        public void InitTRTable()
        {

            // Replaces any previous table, so rows added earlier are dropped each time this runs.
            this.TRResTable = new System.Data.DataTable();

            System.Data.DataColumn keyColumn = new System.Data.DataColumn("Count", typeof(System.String));
            keyColumn.AllowDBNull = false;
            keyColumn.Unique = false;
            keyColumn.ReadOnly = true;
            this.TRResTable.Columns.Add(keyColumn);
            // Making Count the primary key means ADO.NET rejects a second row with the same Count
            // value, whatever Unique says above; ReadOnly columns can be filled when a row is
            // added but not edited afterwards.
            this.TRResTable.PrimaryKey = new System.Data.DataColumn[] { keyColumn };

            keyColumn = new System.Data.DataColumn("Color", typeof(System.Windows.Forms.Design.FolderNameEditor));
            keyColumn.AllowDBNull = true;
            keyColumn.Unique = false;
            keyColumn.ReadOnly = true;
            this.TRResTable.Columns.Add(keyColumn);

            keyColumn = new System.Data.DataColumn("WL", typeof(System.String));
            keyColumn.AllowDBNull = false;
            keyColumn.Unique = false;
            keyColumn.ReadOnly = true;
            this.TRResTable.Columns.Add(keyColumn);


            keyColumn = new System.Data.DataColumn("Value", typeof(System.String));
            keyColumn.AllowDBNull = false;
            keyColumn.Unique = false;
            keyColumn.ReadOnly = true;
            this.TRResTable.Columns.Add(keyColumn);
        }

        public void ToolstripBEnable(ToolStripButton pControl, bool state)
        {
            pControl.Enabled = state;
        }

        public void ProgressValue(int value)
        {
            barprogressRun.EditValue = value;

        }

        public void changePrjName(int ChannelNum)
        {
            // The assignment inside the test copies the channel's project name into the caption
            // first; only a null or empty name is then replaced by the fixed placeholder.
            if (string.IsNullOrEmpty(PJTName.Caption = MDIMainFrm.m_properties[ChannelNum].prjName))
                PJTName.Caption = "PROJECT NAME";
        }

        private void Reset_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Leaving manual scale mode lets changeXrange and ScaleReset overwrite XRangeMin/Max
            // and YRangeMin/Max with their defaults.
            bmanalScaleMode = false;
            ScaleReset();
        }

        public void ScaleReset()
        {
           
            // The X axis is rebuilt first, because it also rebuilds plotXArray and redraws the
            // plots for the current view mode.
            changeXrange(CurrentCh);

            // In manual scale mode YRangeMin/YRangeMax keep the user's values; only scope mode has
            // a default here (0 up to the channel's YAxisMaxValue), so other graph modes keep
            // their previous Y range.
            if (!bmanalScaleMode)
            {
                if (pDataProcessing.m_GraphMode == MDIMainFrm.GraphMode.ScopeMode )
                {
                    YRangeMin = 0;
                    YRangeMax = MDIMainFrm.m_properties[CurrentCh].YAxisMaxValue;
                }
            }
            try
            {
                // Any failure while setting the axes is swallowed, leaving the earlier ranges in
                // place.
                yAxis1.Range = new NationalInstruments.UI.Range(YRangeMin, YRangeMax);
                if (pDataProcessing.m_GraphMode == MDIMainFrm.GraphMode.TRMode ||
                    pDataProcessing.m_SplitViewMode == DataProcessing.SplitViewMode.SplitTRMode)
                {
                    yAxis3.Caption = "Transmittance(%)";
                    // Transmittance is shown from -10 to 110 percent, giving a margin below 0 and
                    // above 100.
                    yAxis3.Range = new NationalInstruments.UI.Range(-10, 110);
                    yAxis3.MajorDivisions.LabelFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.General, "G5");
                }
                else if (pDataProcessing.m_GraphMode == MDIMainFrm.GraphMode.AbsMode ||
                    pDataProcessing.m_SplitViewMode == DataProcessing.SplitViewMode.SplitAbsMode)
                {
                    yAxis3.Caption = "Absorbance(a.u.)";
                    // Absorbance is shown over a fixed -1 to 5 window.
                    yAxis3.Range = new NationalInstruments.UI.Range(-1, 5);
                    yAxis3.MajorDivisions.LabelFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.General, "G5");
                }
            }
            catch { }
           
        }

        public void changeXrange(int ChannelNum)
        {
            try
            {
                // Each branch sets captions and plotXArray for its unit, then converts the cursor
                // X position from PreviousViewMode into the new unit and records the new mode as
                // PreviousViewMode, so the cursor keeps pointing at roughly the same spectral
                // point across switches.
                if (MDIMainFrm.m_properties[ChannelNum].pViewMode == MDIMainFrm.CViewMode.Pixel)
                {
                    #region pixel mode
                    if (PreviousViewMode == MDIMainFrm.CViewMode.Wavelength || PreviousViewMode == MDIMainFrm.CViewMode.Wavenumber)
                    {
                        
                        // A wavenumber cursor is first turned back into nanometres with 1e7 / x;
                        // for example 20000 cm-1 becomes 500 nm.
                        double xpos = PreviousViewMode == MDIMainFrm.CViewMode.Wavenumber ? 1e7 / this.xyCursor1.XPosition : this.xyCursor1.XPosition;
                        for (int iPixel = 0; iPixel < pDataProcessing.RpixelNum; iPixel++)
                        {
                            double wl = DeviceInit.m_CurrentData[CurrentCh].WLTable[iPixel];
                            // Finds the first pixel after pixel 0 whose wavelength reaches the
                            // cursor wavelength and places the cursor from that pixel and its left
                            // neighbour; if no pixel qualifies, the cursor is left unchanged.
                            if (wl >= xpos && iPixel > 0)
                            {

                                double x0 = DeviceInit.m_CurrentData[CurrentCh].WLTable[iPixel - 1];
                                this.xyCursor1.XPosition = iPixel + 1 / ((wl - x0) / (xpos - x0));
                                break;
                            }

                        }
                    }
                    if (!bmanalScaleMode)
                    {
                        XRangeMin = 1;
                        // Pixels are numbered from 1, so the default range runs 1..RpixelNum,
                        // matching the X values written below.
                        XRangeMax = pDataProcessing.RpixelNum;
                    }

                    this.xAxis1.Caption = "Pixel";
                    this.xyCursor1.LabelXFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.General, "Pixel 0");
                    for (int i = 0; i < pDataProcessing.RpixelNum; i++) pDataProcessing.plotXArray[i] = i + 1;

                    if (pDataProcessing.eStartMode == DataProcessing.StartMode.SingleFrame)
                    {
                        this.RealPlot.ClearData();
                        this.RealPlot.PlotXY(pDataProcessing.plotXArray, pDataProcessing.plotYArray, 0, pDataProcessing.RpixelNum);
                    }
                    // Imported spectra are drawn against their own index 1..Count, since their
                    // wavelength table need not match the device's pixels.
                    if (bDisplayImport)
                    {
                       
                        foreach (MDIMainFrm.LoadDataPlot PlotData in pDataProcessing.LoadDataPlot)
                        {
                            double[] PlotX = new double[PlotData.Wavelenth.Count];
                            for (int i = 0; i < PlotData.Wavelenth.Count; i++) PlotX[i] = i + 1;
                            PlotData.LoadPlot.ClearData();
                            PlotData.LoadPlot.PlotXY(PlotX, PlotData.DataArray.ToArray(), 0, PlotData.Len);
                            // The TR/Abs trace only exists for imports that carry one, hence the
                            // null check.
                            if (PlotData.LoadAbsPlot != null)
                            {
                                PlotData.LoadAbsPlot.ClearData();
                                PlotData.LoadAbsPlot.PlotXY(PlotX, PlotData.TRAbsDataArray.ToArray(), 0, PlotData.Len);
                            }
                        }
                    }
                    PreviousViewMode = MDIMainFrm.CViewMode.Pixel;
                    #endregion
                }
                else if (MDIMainFrm.m_properties[ChannelNum].pViewMode == MDIMainFrm.CViewMode.Wavelength)
                {
                    #region wavelength mode
                    this.xAxis1.Caption = "Wavelength(nm)";
                    this.xyCursor1.LabelXFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.General, "Wavelength 0.#");
                    if (!bmanalScaleMode)
                    {
                        // The range starts at the first wavelength of the channel's calibration
                        // table.
                        XRangeMin = DeviceInit.m_CurrentData[ChannelNum].WLTable[0];
                        // Double.Equals treats NaN as equal to NaN, so an uncalibrated table
                        // switches the channel to pixel view and rebuilds the axis that way.
                        if (XRangeMin.Equals(Double.NaN))
                        {
                            MDIMainFrm.m_properties[ChannelNum].pViewMode = MDIMainFrm.CViewMode.Pixel;
                            changeXrange(CurrentCh);
                            return;
                        }
                        // Walks the table while entries are not below the first one; the last such
                        // entry becomes the maximum. For [400, 410, 420, 0, 0] the range is
                        // 400..420, and the zero tail is ignored.
                        foreach (double wl in DeviceInit.m_CurrentData[ChannelNum].WLTable)
                        {
                            if (wl >= XRangeMin) XRangeMax = wl;
                            else
                            {
                                break;
                            }
                        }
                        // If no later entry exceeded the first, a 200 nm span is used so the axis
                        // never has zero or negative width.
                        if (XRangeMin >= XRangeMax) XRangeMax = XRangeMin + 200;
                    }
                    for (int iPixel = 0; iPixel < pDataProcessing.RpixelNum; iPixel++) pDataProcessing.plotXArray[iPixel] = DeviceInit.m_CurrentData[ChannelNum].WLTable[iPixel];

                    if (pDataProcessing.eStartMode == DataProcessing.StartMode.SingleFrame)
                    {
                        this.RealPlot.ClearData();
                        this.RealPlot.PlotXY(pDataProcessing.plotXArray, pDataProcessing.plotYArray, 0, pDataProcessing.RpixelNum);
                    }
                    if (bDisplayImport)
                    {
                        foreach (MDIMainFrm.LoadDataPlot PlotData in pDataProcessing.LoadDataPlot)
                        {
                            PlotData.LoadPlot.ClearData();
                            PlotData.LoadPlot.PlotXY(PlotData.Wavelenth.ToArray(), PlotData.DataArray.ToArray(), 0, PlotData.Len);
                            // Imported spectra widen the range to include their first and last
                            // wavelength, even in manual scale mode.
                            if (XRangeMin > PlotData.Wavelenth[0])
                                XRangeMin = PlotData.Wavelenth[0];
                            if (XRangeMax < PlotData.Wavelenth[PlotData.Len - 1])
                                XRangeMax = PlotData.Wavelenth[PlotData.Len - 1];
                            if (PlotData.LoadAbsPlot != null)
                            {
                                PlotData.LoadAbsPlot.ClearData();
                                PlotData.LoadAbsPlot.PlotXY(PlotData.Wavelenth.ToArray(), PlotData.TRAbsDataArray.ToArray(), 0, PlotData.Len);
                            }
                        }
                    }

                    if (PreviousViewMode == MDIMainFrm.CViewMode.Pixel)
                    {
                        // The pixel cursor is split into an integer pixel and a fraction, and the
                        // wavelength is interpolated between the 0-based entries x0-1 and x0; for
                        // cursor 10.25 that is WL[9] + (WL[10] - WL[9]) * 0.25.
                        int x0 = (int)this.xyCursor1.XPosition;
                        double x = this.xyCursor1.XPosition - x0;
                        // Near the last pixel the interpolation needs WL[x0], so the cursor is
                        // left where it is.
                        if (x0 < pDataProcessing.RpixelNum - 1)
                        {
                            double pos = DeviceInit.m_CurrentData[CurrentCh].WLTable[x0 - 1] +
                                (DeviceInit.m_CurrentData[CurrentCh].WLTable[x0] - DeviceInit.m_CurrentData[CurrentCh].WLTable[x0 - 1]) * x;
                            this.xyCursor1.XPosition = pos;

                        }
                    }
                    else if (PreviousViewMode == MDIMainFrm.CViewMode.Wavenumber)
                        this.xyCursor1.XPosition = 1e7 / this.xyCursor1.XPosition;
                    // Recorded so the next call knows which unit the cursor is currently in.
                    PreviousViewMode = MDIMainFrm.CViewMode.Wavelength;
                    #endregion
                }
                else if (MDIMainFrm.m_properties[ChannelNum].pViewMode == MDIMainFrm.CViewMode.Wavenumber)
                {
                    #region Wavenumber mode
                    this.xAxis1.Caption = "Wavenumber(cm-1)";
                    this.xyCursor1.LabelXFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.General, "Wavenumber 0");
                    // Converts nanometres to wavenumbers in cm-1 with 1e7 / wl; 500 nm gives 20000
                    // cm-1, so X values fall as wavelength rises.
                    for (int iPixel = 0; iPixel < pDataProcessing.RpixelNum; iPixel++) pDataProcessing.plotXArray[iPixel] = 1e7 / DeviceInit.m_CurrentData[ChannelNum].WLTable[iPixel];
                    if (!bmanalScaleMode)
                    {
                        // The first wavenumber is the maximum; the walk keeps lowering the minimum
                        // while values stay at or below it and stops at the first larger value.
                        XRangeMax = pDataProcessing.plotXArray[0];
                        foreach (double wl in pDataProcessing.plotXArray)
                        {
                            if (wl <= XRangeMax) XRangeMin = wl;
                            else
                            {
                                break;
                            }
                        }
                        // Same 200-unit fallback as in wavelength mode when the walk found no
                        // smaller value.
                        if (XRangeMin >= XRangeMax) XRangeMax = XRangeMin + 200;
                    }

                    if (pDataProcessing.eStartMode == DataProcessing.StartMode.SingleFrame)
                    {
                        this.RealPlot.ClearData();
                        this.RealPlot.PlotXY(pDataProcessing.plotXArray, pDataProcessing.plotYArray, 0, pDataProcessing.RpixelNum);
                    }
                    if (bDisplayImport)
                    {

                        foreach (MDIMainFrm.LoadDataPlot PlotData in pDataProcessing.LoadDataPlot)
                        {
                            PlotData.LoadPlot.ClearData();
                            double[] PlotX = new double[PlotData.Wavelenth.Count];
                            // Imported wavelengths get the same 1e7 / wl conversion so they line
                            // up with the live trace.
                            for (int i = 0; i < PlotData.Wavelenth.Count; i++) PlotX[i] = 1e7 / PlotData.Wavelenth[i];
                            PlotData.LoadPlot.PlotXY(PlotX, PlotData.DataArray.ToArray(), 0, PlotData.Len);
                            if (XRangeMin > PlotX[0])
                                XRangeMin = PlotX[0];
                            if (XRangeMax < PlotX[PlotData.Len - 1])
                                XRangeMax = PlotX[PlotData.Len - 1];
                            if (PlotData.LoadAbsPlot != null)
                            {
                                PlotData.LoadAbsPlot.ClearData();
                                PlotData.LoadAbsPlot.PlotXY(PlotX, PlotData.TRAbsDataArray.ToArray(), 0, PlotData.Len);
                            }
                        }
                    }
                    if (PreviousViewMode == MDIMainFrm.CViewMode.Pixel)
                    {
                        int x0 = (int)this.xyCursor1.XPosition;
                        double x = this.xyCursor1.XPosition - x0;
                        if (x0 < pDataProcessing.RpixelNum - 1)
                        {
                            double pos = DeviceInit.m_CurrentData[CurrentCh].WLTable[x0 - 1] +
                                (DeviceInit.m_CurrentData[CurrentCh].WLTable[x0] - DeviceInit.m_CurrentData[CurrentCh].WLTable[x0 - 1]) * x;
                            // Same pixel interpolation as in wavelength mode, converted to
                            // wavenumber at the end.
                            this.xyCursor1.XPosition = 1e7 / pos;

                        }
                    }
                    else if (PreviousViewMode == MDIMainFrm.CViewMode.Wavelength)
                        this.xyCursor1.XPosition = 1e7 / this.xyCursor1.XPosition;
                    PreviousViewMode = MDIMainFrm.CViewMode.Wavenumber;
                    #endregion
                }
                // For this CCD type the X range is fixed to 0..11 whatever the view mode or scale
                // setting.
                if (pDataProcessing.tCCDType == MDIMainFrm.CCDType.SP_CCD_MPS)
                {
                    XRangeMin = 0;
                    XRangeMax = 11;
                }
                this.xAxis1.Range = new NationalInstruments.UI.Range(XRangeMin, XRangeMax);
                // xAxis3 is kept in step with the main X axis.
                this.xAxis3.Range = new NationalInstruments.UI.Range(XRangeMin, XRangeMax);
                NationalInstruments.UI.WindowsForms.ScatterGraph tGraph = null;
                if (MDIMainFrm.m_properties[CurrentCh].eUIMode == MDIMainFrm.UIMode.Spectra)
                    tGraph = this.SpectraGraph;
                else if (MDIMainFrm.m_properties[CurrentCh].eUIMode == MDIMainFrm.UIMode.Raman)
                    tGraph = this.RamanGraph;
                // Annotations on the active graph are removed whenever the X axis is rebuilt, and
                // the peak list window is closed with them.
                if (tGraph != null && tGraph.Annotations.Count > 0)
                {
                    tGraph.Annotations.Clear();
                    if (m_FindPeakList != null) m_FindPeakList.Close();
                }

                pDataProcessing.GenParamDisplay();
            }
            catch (Exception e)
            {
                // Any failure in the rebuild is logged for the channel rather than raised.
                MDIMainFrm.TRACELOG(e.Message, e.StackTrace, CurrentCh, true);
            }

        }

        private void AutoScale_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The flag toggles: when set, GenerateData fits the Y axis to each frame's data; when
            // cleared, both axes go back to the graph's own auto-scaling on update.
            if (!bAutoscale_flag)
            {
                this.btAutoScale.Caption = "Fixed";
                this.xAxis1.Range = new NationalInstruments.UI.Range(XRangeMin, XRangeMax);
                bAutoscale_flag = true;
            }
            else
            {
                this.btAutoScale.Caption = "AutoScale";
                this.xAxis1.Mode = NationalInstruments.UI.AxisMode.AutoScaleOnUpdate;
                this.yAxis1.Mode = NationalInstruments.UI.AxisMode.AutoScaleOnUpdate;
                bAutoscale_flag = false;
            }
        }

        #endregion

        #region 데이터 측정 불러오기
        public void GetDarkRefData()
        {
            // Acqsw times the single dark or reference acquisition performed by GetData.
            pDataProcessing.Acqsw.Reset();
            pDataProcessing.Acqsw.Restart();
            pDataProcessing.GetData();
            // If an acquisition thread is running, the progress state reflects recording or
            // running; otherwise the state shows Stop and both scan buttons are disabled.
            if (pDataProcessing.stTh || pDataProcessing.stThGroup)
            {
                if (pDataProcessing.StRecord)
                    InvokeProgressState(MDIMainFrm.EnumProgressState.Record);
                else
                    InvokeProgressState(MDIMainFrm.EnumProgressState.Run);
            }
            else
            {
                InvokeProgressState(MDIMainFrm.EnumProgressState.Stop);
                btDarkScan.Enabled = false;
                btREFScan.Enabled = false;
              
            }
            pDataProcessing.Acqsw.Stop();
            // Both request flags are cleared whichever scan was done, so the next GetData call
            // does not repeat it.
            pDataProcessing.DarkOn = false;
            pDataProcessing.RefOn = false;
            // The dark button is re-enabled unless the shutter group has index 3 selected, and the
            // reference button unless the reference group has index 1 selected.
            if (rdShutterGroup.SelectedIndex != 3)
                btDarkScan.Enabled = true;
            if (RefGroup.SelectedIndex != 1)
                btREFScan.Enabled = true;
        }

        public void GenerateData(double[] PlotDataArray)
        {
            // The Y range is only changed when the frame is not flat, so a frame of all-equal
            // values keeps the previous range instead of getting zero height.
            if (bAutoscale_flag)
            {
                double min = pDataProcessing.plotYArray.Min();
                double max = pDataProcessing.plotYArray.Max();
                if (min != max)
                    this.yAxis1.Range = new NationalInstruments.UI.Range((min == max && min == 0) ? 0 : min, max);
            }
            // With simulated data loaded, the live, overlay and Raman plots are not redrawn, but
            // the cursor label and linked views still update.
            if (!pDataProcessing.bSimLoad)
            {
                if (pDataProcessing.eStartMode == DataProcessing.StartMode.SingleFrame)
                {
                    this.RealPlot.ClearData();
                    this.RealPlot.PlotXY(pDataProcessing.plotXArray, pDataProcessing.plotYArray, 0, pDataProcessing.RpixelNum);
                }
                else if (pDataProcessing.eStartMode == DataProcessing.StartMode.Overlay_Continuous)
                {
                    // Overlay_Continuous writes frames into iOverlayCnt plots in turn, wrapping to
                    // slot 0; with 3 slots, frame 4 goes into slot 0 and the other slots keep
                    // their traces.
                    if (iOverlayViewCnt >= pDataProcessing.iOverlayCnt)
                        iOverlayViewCnt = 0;
                    SpectralOverlayPlot[iOverlayViewCnt].PlotXY(pDataProcessing.plotXArray, pDataProcessing.plotYArray, 0, pDataProcessing.RpixelNum);
                    iOverlayViewCnt++;
                }
                else if (pDataProcessing.eStartMode == DataProcessing.StartMode.Overlay_Bundle)
                {
                    // Overlay_Bundle also wraps, but clears every slot first, so each bundle of
                    // iOverlayCnt frames starts on an empty graph.
                    if (iOverlayViewCnt >= pDataProcessing.iOverlayCnt)
                    {
                        iOverlayViewCnt = 0;
                        for (int i = 0; i < pDataProcessing.iOverlayCnt; i++)
                            SpectralOverlayPlot[i].ClearData();
                    }
                    SpectralOverlayPlot[iOverlayViewCnt].PlotXY(pDataProcessing.plotXArray, pDataProcessing.plotYArray, 0, pDataProcessing.RpixelNum);
                    iOverlayViewCnt++;
                }


                if (this.xyCursor1.Visible && MDIMainFrm.m_properties[CurrentCh].eUIMode == MDIMainFrm.UIMode.Spectra)
                {
                    // Outside pixel view the cursor Y is linearly interpolated between the points
                    // at IntpXindex and IntpXindex + 1, weighted by CoeffY.
                    if (MDIMainFrm.m_properties[CurrentCh].pViewMode != MDIMainFrm.CViewMode.Pixel)
                        xyCursor1.YPosition = pDataProcessing.plotYArray[m_xyCursorPos.IntpXindex] + (pDataProcessing.plotYArray[m_xyCursorPos.IntpXindex + 1] - pDataProcessing.plotYArray[m_xyCursorPos.IntpXindex]) * m_xyCursorPos.CoeffY;
                    else
                    {
                        // The 1-based pixel cursor becomes a 0-based index; a cursor outside
                        // 1..RpixelNum reads the middle pixel instead, for example index 512 with
                        // 1024 pixels.
                        int xindex = ((int)xyCursor1.XPosition <= pDataProcessing.RpixelNum && (int)xyCursor1.XPosition > 0) ? (int)xyCursor1.XPosition - 1 : pDataProcessing.RpixelNum / 2;
                        xyCursor1.YPosition = pDataProcessing.plotYArray[xindex];
                    }
                }

                if (this.xyCursor2.Visible && MDIMainFrm.m_properties[CurrentCh].eUIMode == MDIMainFrm.UIMode.Raman)
                {
                    xyCursor2.YPosition = pDataProcessing.plotYArray[m_xyRmCursorPos.IntpXindex] + (pDataProcessing.plotYArray[m_xyRmCursorPos.IntpXindex + 1] - pDataProcessing.plotYArray[m_xyRmCursorPos.IntpXindex]) * m_xyRmCursorPos.CoeffY;
                }
                if (MDIMainFrm.m_properties[CurrentCh].eUIMode == MDIMainFrm.UIMode.Raman)
                {

                    // In Raman mode the raw data is drawn against wavenumber, the optional
                    // baseline-corrected curve likewise, and the processed frame against
                    // RamanWLArray.
                    this.WNPlot.PlotXY(pDataProcessing.WaveNumberArray, pDataProcessing.RamanRawDataArray, 0, pDataProcessing.RpixelNum);
                    if (bBaseLinCorrection)
                    {
                        this.blCorPlot.PlotXY(pDataProcessing.WaveNumberArray, pDataProcessing.baselineCorArray, 0, pDataProcessing.RpixelNum);
                    }
                    this.RamanPlot.PlotXY(pDataProcessing.RamanWLArray, pDataProcessing.plotYArray, 0, pDataProcessing.RpixelNum);
                }
            }

            #region Cursor Data
            if (this.xyCursor1.Visible)
            {
                // Label precision follows the magnitude: two decimals at 1 or above, four fixed
                // decimals down to 0.0001, otherwise eight fixed decimals.
                double yPos = Math.Abs(xyCursor1.YPosition);
              
                if (yPos >= 1)
                    xyCursor1.LabelYFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.General, "Intensity 0.##");
                else if(yPos<1 && yPos>0.0001)
                    xyCursor1.LabelYFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.Fixed, "Intensity 0.####");
                else xyCursor1.LabelYFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.Fixed, "Intensity 0.########");
            }
            #endregion
            // BeginInvoke queues the 3D and multi-PD updates on the form's thread without waiting
            // for them.
            if (m_view3D.Visible)
                BeginInvoke((MethodInvoker)(() => m_view3D.Gen3dGraph(pDataProcessing.plotXArray, pDataProcessing.TrendElapsTime, pDataProcessing.plotYArray)));
            if (m_viewPDST != null && m_viewPDST.Visible)
                BeginInvoke((MethodInvoker)(() => m_viewPDST.MultiPDIntensityDisplay(pDataProcessing.plotYArray)));


        }
        /// <summary>
        /// Dark / Reference / 시뮬레이션 그래프 그리기
        /// </summary>
        /// <param name="XArray"></param>
        /// <param name="YArray"></param>
        public void PlotDataArray(double[] XArray, double[] YArray)
        {
            // Draws the given arrays directly; plotXArray and plotYArray are left untouched.
            this.RealPlot.ClearData();
            this.RealPlot.PlotXY(XArray, YArray, 0, pDataProcessing.RpixelNum);
        }
        /// <summary>
        /// Intensity Mode Graph 그리기
        /// </summary>
        /// <param name="yArray"></param>
        public void GenerateGraph(double[] yArray)
        {
            // The frame is copied into plotYArray, so later cursor, RMS and autoscale reads see
            // it; yArray must not be longer than plotYArray or CopyTo throws.
            yArray.CopyTo(pDataProcessing.plotYArray, 0);
            this.RealPlot.ClearData();
            this.RealPlot.PlotXY(pDataProcessing.plotXArray, pDataProcessing.plotYArray, 0, pDataProcessing.RpixelNum);
        }
        /// <summary>
        /// TRAbs Mode Graph 그리기
        /// </summary>
        /// <param name="yArray"></param>
        public void GenerateTRAbsGraph(double[] yArray)
        {
            // Only this trace is redrawn, against the current plotXArray.
            this.TRAbsPlot.ClearData();
            this.TRAbsPlot.PlotXY(pDataProcessing.plotXArray, yArray, 0, pDataProcessing.RpixelNum);
        }
        /// <summary>
        /// Raw Data Graph 그리기
        /// </summary>
        /// <param name="RawData"></param>
        public void GenerateRawData(double[] RawData)
        {
            try
            {
                // The channel's viewRawPlot setting decides whether the raw trace is shown and
                // redrawn or just hidden; errors here are ignored.
                if (MDIMainFrm.m_properties[CurrentCh].viewRawPlot)
                {
                    this.RawPlot.Visible = true;
                    this.RawPlot.ClearData();
                    this.RawPlot.PlotXY(pDataProcessing.plotXArray, RawData, 0, pDataProcessing.RpixelNum);
                }
                else
                    this.RawPlot.Visible = false;
            }
            catch { }
        }
        #endregion

        #region Device Distribution Function
        private void RMSCalc_Tick(object sender, EventArgs e)
        {
            // The timer only computes while the RMS readout is switched on.
            if (this.RMSviewstate)
                RMSCalc1();
        }

        private void RMSCalc1()
        {
            double meanLevel = 0;
            double result = 0;
            foreach (double i1 in pDataProcessing.plotYArray)
            {
                // Each value is truncated toward zero to a whole number before being summed.
                long Tun = (long)i1;
                meanLevel += Tun;
            }
            // Mean and RMS are divided by RpixelNum, giving the population deviation; values 1.9
            // and 3.2 become 1 and 3, mean 2, RMS 1.
            meanLevel /= pDataProcessing.RpixelNum;
            foreach (double i1 in pDataProcessing.plotYArray)
            {
                long Tun = (long)i1;
                result += Math.Pow(Tun - meanLevel, 2);
            }
            result = Math.Sqrt(result / pDataProcessing.RpixelNum);
            barRMSStatus.Caption = barRMSStatus.Caption = "Mean=" + meanLevel.ToString("F2") + "  RMS=" + result.ToString("F2");
        }
        #endregion

        #region Form 관련

        /// <summary>
        /// 데이터 차트 창 닫을 때
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Data_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The memo text is stored on the channel before any close decision, so it is kept even
            // when the close is cancelled.
            MDIMainFrm.m_properties[CurrentCh].strMemo = (string)EdMemo.EditValue;
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // A user close only hides the form; the close is always cancelled so the window
                // object survives for the channel.
                e.Cancel = true;
                if (pDataProcessing.ThreadData != null)
                {
                    DialogResult dr = DialogResult.OK;
                    // While an acquisition thread exists, the user must confirm with OK unless the
                    // whole program is closing; Cancel leaves the form open and running.
                    if (!MDIMainFrm.bProgramClose)
                        dr = MessageBox.Show(global::ValteVio.Properties.Resources.forceClose, "Message", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (DialogResult.OK == dr)
                    {
                        MDIMainFrm.m_properties[CurrentCh].eViewParent = MDIMainFrm.ViewParent.None;
                        pthstop();
                        Hide();
                    }
                }
                else
                {
                    MDIMainFrm.m_properties[CurrentCh].eViewParent = MDIMainFrm.ViewParent.None;
                    Hide();
                }
            }
            else
            {
                // Other close reasons let the form close, stopping any running acquisition first.
                MDIMainFrm.m_properties[CurrentCh].eViewParent = MDIMainFrm.ViewParent.None;
                if (pDataProcessing.ThreadData != null)
                    pthstop();
            }
            
            // Every path ends by refreshing the device check list and group list in the explorer.
            MDIMainFrm.m_SpectrometerExplorer.SPDeviceCheckList();
            MDIMainFrm.m_SpectrometerExplorer.GroupListCreate(true);
        }

        /// <summary>
        /// Runs on the worker thread started by ChangeIntegrationTime; viewMsg arrives as a boxed
        /// bool and controls whether the warning is shown.
        /// </summary>
        public void ThreadIntTime(object viewMsg)
        {
             
            // The new integration time is sent through whichever interface the channel uses; the
            // TCP path re-sends the full setup with the pixel count.
            if (pDataProcessing.m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_USB)
                pDataProcessing.USBDev.SetIntTime((short)USBDevCh);
            else if (pDataProcessing.m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_sCCD)
                DeviceInit.m_KSPLibsCCD.SetInitTime(MDIMainFrm.m_properties[CurrentCh].IntegrationTime);
            else if(pDataProcessing.m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_DAQPCI)
                pDataProcessing.DAQPCIDev.SetIntTime(MDIMainFrm.m_properties[CurrentCh].strPCICardName,(int)MDIMainFrm.m_properties[CurrentCh].IntegrationTime);
            else if(pDataProcessing.m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_NIPCI)
                pDataProcessing.NIPCIDev.SetIntTime(MDIMainFrm.m_properties[CurrentCh].strPCICardName, (int)MDIMainFrm.m_properties[CurrentCh].IntegrationTime); 
            else if (pDataProcessing.m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_TCP)
                pDataProcessing.TCPDev.TCPSetup((Int16)CurrentCh, 0, (UInt16)pDataProcessing.pixelNum, 0, 0);
            else if (pDataProcessing.m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_TCPTOOLBOX)
            {
                pDataProcessing.updateSetupPayload();
                pDataProcessing.TCPToolBoxDev.SetupOES((Int16)CurrentCh); 
            }
            else if (pDataProcessing.m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_SM301)
            {
                // For SM301, while an acquisition thread exists, only SetIntTimeOK is raised; the
                // device is called directly only when idle.
                if (pDataProcessing.ThreadData != null)
                    pDataProcessing.SetIntTimeOK = true;
                else
                {
                    DeviceInit.m_KSPLIB301USB.SetIntTime(0, (int)MDIMainFrm.m_properties[CurrentCh].IntegrationTime);
                }
            }
            InvokeProgressState(MDIMainFrm.EnumProgressState.setConfig);
            // With dark correction on, stored dark and reference spectra no longer match the new
            // integration time, so they are discarded.
            if (MDIMainFrm.m_properties[CurrentCh].stdarkCorrection)
            {

                if (pDataProcessing.stDark || pDataProcessing.stRef)
                {
                    // Control access is marshalled with Invoke because this method runs off the
                    // form's thread.
                    Invoke((MethodInvoker)(() =>
                    {
                        this.warningBox.Text = "<b>Changed Integration Time</b><br/>Please Measured again dark and reference.";
                        this.warningBox.Visible = (bool)viewMsg;
                    }));
                }
                // Dark is only cleared when shutter group index 3 is not selected, and reference
                // only when reference group index 1 is not, matching the button rules in
                // GetDarkRefData.
                if (rdShutterGroup.SelectedIndex != 3)
                {
                    if (this.InvokeRequired)
                        this.Invoke(new MethodInvoker(DarkOff));
                    else
                        this.DarkOff();
                }
                if (RefGroup.SelectedIndex != 1)
                {
                    if (this.InvokeRequired)
                        this.Invoke(new MethodInvoker(RefOff));
                    else
                        this.RefOff();
                }

            }
        }
        public void ChangeIntegrationTime(bool viewMsg = true)
        {
            // A new thread is started for each change, so several rapid changes can overlap.
            System.Threading.Thread m_Thread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(ThreadIntTime));
            m_Thread.Start(viewMsg);
        }

        public void DarkOff()
        {
            this.darkPlot.ClearData();
            btdark = false;
            pDataProcessing.DarkRead = false;
            pDataProcessing.stdarkline = false;
            // Only the first pixelNum entries of the dark array are zeroed.
            Array.Clear(pDataProcessing.darkArray,0, pDataProcessing.pixelNum);
            bardarkstatus.ItemAppearance.Normal.BackColor = Color.Transparent;
            bardarkstatus.ItemAppearance.Normal.ForeColor = Color.Black;
            bardarkstatus.Caption = "DARK OFF";
            pDataProcessing.stDark = false;
            TS_Color.Enabled = false;
            // stDark was cleared just above, so this condition always holds and the view always
            // returns to the scope tab.
            if (!pDataProcessing.stDark || !pDataProcessing.stRef)
                SelectModeTab.SelectedTab = TabScope;
        }
        public void RefOff()
        {
            this.refPlot.ClearData();
            // As in DarkOff, the first pixelNum reference values are zeroed and the status bar
            // item reset.
            Array.Clear(pDataProcessing.refArray, 0, pDataProcessing.pixelNum);
            barrefstatus.ItemAppearance.Normal.BackColor = Color.Transparent;
            barrefstatus.ItemAppearance.Normal.ForeColor = Color.Black;
            barrefstatus.Caption = "REF OFF";
            pDataProcessing.stRef = false;
            pDataProcessing.RefRead = false;
            // stRef was cleared just above, so the scope tab is always selected.
            if (!pDataProcessing.stDark || !pDataProcessing.stRef)
                SelectModeTab.SelectedTab = TabScope;
        }
        private void Data_Enter(object sender, EventArgs e)
        {
            // Entering the window makes its channel the selected device and refreshes the
            // properties window for it.
            MDIMainFrm.SelDevIndex = CurrentCh;
            MDIMainFrm.m_PropertiesWindow.ChangeDevPropertiesNAnalList(MDIMainFrm.SelDevIndex);
        }
        #endregion
        #endregion
    }

}
