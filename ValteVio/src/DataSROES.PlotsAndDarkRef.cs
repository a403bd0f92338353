/*
 * Shows one channel's (CurrentCh) spectrum and manages its dark and reference state. Acquisition
 * code passes arrays to GenerateData, GenerateGraph and GenerateRawData, which copy them into
 * pDataProcessing's plot buffers and redraw. The mouse handlers run an interpolating XY cursor,
 * the graph interaction modes, the status-bar toggles and the peak annotations. Dark and reference
 * capture share flags: btdark marks a captured dark spectrum, stDark marks that captured or auto
 * dark is active, and stRef marks a stored reference; the transmission and absorbance buttons are
 * enabled only when stDark and stRef are set and no recording runs. Per-channel settings live in
 * MDIMainFrm.m_properties[CurrentCh].
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevComponents.DotNetBar;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

namespace ValteVio
{
    public partial class DataSROES : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The plot-area handlers switch SpectraGraph between these modes. CursorDragInteraction is
        /// used while the mouse hovers near the cursor with no button held, and DefaultInteraction
        /// otherwise. AlternateInteraction is set by a double-click and stops the hover switching
        /// until the next double-click.
        /// </summary>
        private const GraphDefaultInteractionMode CursorDragInteraction = (GraphDefaultInteractionMode)0;
        private const GraphDefaultInteractionMode DefaultInteraction = (GraphDefaultInteractionMode)3;
        private const GraphDefaultInteractionMode AlternateInteraction = (GraphDefaultInteractionMode)8;
        /// <summary>
        /// Tooltip mode given to every peak annotation that FindPeak creates.
        /// </summary>
        private const AnnotationToolTipMode PeakToolTipMode = (AnnotationToolTipMode)3;

        /// <summary>
        /// Main per-frame display path: copies the visible pixels, rescales, redraws, optionally
        /// stores the frame for the measurement series, then moves the cursor and the 3D view to
        /// the new data.
        /// </summary>
        public void GenerateData(double[] PlotDataArray)
        {
            // Buffer.BlockCopy counts bytes, so each double costs 8 and the first dummyPixel
            // samples are skipped. Example: dummyPixel 10 and RpixelNum 2048 start at byte 80 and
            // copy 16384 bytes into plotYArray[0..2047].
            Buffer.BlockCopy(PlotDataArray, 8 * (pDataProcessing.dummyPixel), pDataProcessing.plotYArray, 0, 8 * pDataProcessing.RpixelNum);
            if (bAutoscale_flag)yAxis1.Range = new Range(pDataProcessing.plotYArray.Min(), pDataProcessing.plotYArray.Max());

            RealPlot.ClearData();
            RealPlot.PlotXY(pDataProcessing.plotXArray, pDataProcessing.plotYArray, 0, pDataProcessing.RpixelNum);
            // When bDisMeasurement is set, the displayed frame is also saved as row PosCnt - 1 of
            // DisRawData, so PosCnt must already be at least 1 and count the current position.
            if (this.pDataProcessing.bDisMeasurement)
            {
                Buffer.BlockCopy(pDataProcessing.plotYArray, 0, pDataProcessing.DisRawData[pDataProcessing.PosCnt - 1], 0, 8 * pDataProcessing.RpixelNum);
            }

            if (xyCursor1.Visible == true)
            {
                // In pixel view the cursor X is a pixel number, and the sample at X - 1 (clamped
                // at 0) is used. Other views apply the index and coefficient stored by the last
                // cursor move. Example: IntpXindex 100, CoeffY 0.25, y[100] 1000 and y[101] 1400
                // give 1000 + 400 × 0.25 = 1100.
                if (MDIMainFrm.m_properties[CurrentCh].pViewMode != MDIMainFrm.CViewMode.Pixel)
                {
                    xyCursor1.YPosition = pDataProcessing.plotYArray[m_xyCursorPos.IntpXindex] + ((pDataProcessing.plotYArray[m_xyCursorPos.IntpXindex + 1] - pDataProcessing.plotYArray[m_xyCursorPos.IntpXindex]) * m_xyCursorPos.CoeffY);
                }
                else xyCursor1.YPosition = pDataProcessing.plotYArray[Math.Max((int)xyCursor1.XPosition - 1, 0)];
            }

            // BeginInvoke posts the 3D update and returns without waiting, so the 3D view may draw
            // after later frames have already rewritten the same plotYArray instance.
            if (m_view3D.Visible == true) this.BeginInvoke(new Gen3DGraphDelegate(m_view3D.Gen3dGraph), new object[] { pDataProcessing.plotXArray, pDataProcessing.TrendElapsTime, pDataProcessing.plotYArray });
        }

        /// <summary>
        /// Unlike GenerateData, copies yArray from its first element with no dummy-pixel skip, and
        /// does not autoscale or update the cursor or 3D view. CopyTo throws if yArray is longer
        /// than plotYArray; only the first RpixelNum points are drawn.
        /// </summary>
        public void GenerateGraph(double[] yArray)
        {
            yArray.CopyTo(pDataProcessing.plotYArray, 0);

            RealPlot.ClearData();
            RealPlot.PlotXY(pDataProcessing.plotXArray, pDataProcessing.plotYArray, 0, pDataProcessing.RpixelNum);
        }
        /// <summary>
        /// The raw overlay is drawn only while viewRawPlot is set, from RawData index 0 with no
        /// dummy offset; otherwise the plot is just hidden and keeps its old data.
        /// </summary>
        public void GenerateRawData(double[] RawData)
        {
            if (MDIMainFrm.m_properties[CurrentCh].viewRawPlot == true)
            {
                RawPlot.Visible = true;
                RawPlot.ClearData();
                RawPlot.PlotXY(pDataProcessing.plotXArray, RawData, 0, pDataProcessing.RpixelNum);
            }
            else RawPlot.Visible = false;
        }

        /// <summary>
        /// Timer tick: shows mean and RMS while RMSviewstate is on; otherwise, only on SM301, shows
        /// the temperature balance.
        /// </summary>
        private void RMSCalc_Tick(object sender, EventArgs e)
        {

            if (RMSviewstate == true) RMSCalc1();
            else
            {
                if (pDataProcessing.m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_SM301)
                {
                    int tempBalance;
                    StringBuilder sb = new StringBuilder();
                    // Example: lTemp 1024 gives (2048 - 1024) / 2048 × 100 = 50, and lTemp 2048
                    // gives 0. The int cast truncates toward zero, so 33.3 shows as 33.
                    tempBalance = (int)((2048 - pDataProcessing.lTemp) / 2048.0 * 100.0);
                    sb.Append("Temp. Balance :");
                    sb.Append(tempBalance.ToString());
                    RMSStatus.Text = sb.ToString();
                }
            }

        }

        /// <summary>
        /// Two passes over plotYArray: the first finds the mean, the second takes the square root
        /// of the mean squared deviation from it. Each sample is truncated toward zero by the long
        /// cast first, so 12.9 counts as 12. Example: 10, 12, 14 give mean 12 and sqrt(8 / 3) =
        /// 1.63. The sums cover the whole array but divide by RpixelNum, so the array length must
        /// equal RpixelNum.
        /// </summary>
        private void RMSCalc1()
        {
            double sum = 0, output=0;
            foreach (double i in pDataProcessing.plotYArray)
            {
                long li = (long)i;
                sum += li;
            }
            sum /= pDataProcessing.RpixelNum;
            foreach (double i in pDataProcessing.plotYArray)
            {
                long li = (long)i;
                output += Math.Pow((li - sum), 2);
            }
            output = Math.Sqrt(output / pDataProcessing.RpixelNum);
            RMSStatus.Text = "Mean=" + sum.ToString("F2") + "  RMS=" + output.ToString("F2");
        }

        /// <summary>
        /// A user close is always cancelled, and the form is hidden rather than disposed so it can
        /// be shown again. While ThreadData exists, the user must press OK before acquisition is
        /// stopped; Cancel leaves the form open and running. Other close reasons let the close
        /// proceed after stopping the thread. The spectrometer explorer lists are rebuilt in every
        /// case.
        /// </summary>
        private void Data_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                if (this.pDataProcessing.ThreadData != null)
                {
                    if (DialogResult.OK == MessageBox.Show(Properties.Resources.forceClose, "Message", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                    {
                        MDIMainFrm.m_properties[CurrentCh].eViewParent = MDIMainFrm.ViewParent.None;
                        this.pthstop();
                        this.Hide();
                    }
                }
                else
                {
                    MDIMainFrm.m_properties[CurrentCh].eViewParent = MDIMainFrm.ViewParent.None;
                    this.Hide();
                }
            }
            else
            {
                MDIMainFrm.m_properties[CurrentCh].eViewParent = MDIMainFrm.ViewParent.None;
                if (this.pDataProcessing.ThreadData != null) pthstop();
            }
            MDIMainFrm.m_SpectrometerExplorer.SPDeviceCheckList();
            MDIMainFrm.m_SpectrometerExplorer.GroupListCreate(true);
        }

        /// <summary>
        /// Left click adds 1 ms and right click subtracts 1 ms. Any other button leaves the value
        /// unchanged but still reapplies it to the device and refreshes the label.
        /// </summary>
        private void IntTimeStatus_MouseDown(object sender, MouseEventArgs e)
        {      
            if (e.Button == MouseButtons.Left)
            {
                MDIMainFrm.m_properties[CurrentCh].IntegrationTime++;
            }
            else if (e.Button == MouseButtons.Right)
            {
                MDIMainFrm.m_properties[CurrentCh].IntegrationTime--;
            }
            ChangeIntegrationTime();
            IntTimeStatus.Text = MDIMainFrm.m_properties[CurrentCh].IntegrationTime.ToString("F1") + "ms";
            MDIMainFrm.m_PropertiesWindow.DevProperties_bb.SelectedObject = MDIMainFrm.m_PropertiesWindow.m_SPEAPropertiesItem;
        }

        /// <summary>
        /// Sends the channel's current IntegrationTime to the active interface. Unless OffsetACorr
        /// is set, it then drops all dark state, because a dark spectrum taken at the old time no
        /// longer applies.
        /// </summary>
        public void ChangeIntegrationTime(bool viewMsg = true)
        {
            // USB receives only the channel index and TCP a setup built from pixelNum, not the
            // time itself. DAQPCI and NIPCI receive the time truncated to int.
            if (pDataProcessing.m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_USB)pDataProcessing.USBDev.SetIntTime((short)CurrentCh);
            else if (pDataProcessing.m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_DAQPCI) pDataProcessing.DAQPCIDev.SetIntTime(MDIMainFrm.m_properties[CurrentCh].strPCICardName, (int)MDIMainFrm.m_properties[CurrentCh].IntegrationTime);
            else if (pDataProcessing.m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_NIPCI) pDataProcessing.NIPCIDev.SetIntTime(MDIMainFrm.m_properties[CurrentCh].strPCICardName, (int)MDIMainFrm.m_properties[CurrentCh].IntegrationTime);
            else if (pDataProcessing.m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_TCP) pDataProcessing.TCPDev.TCPSetup(CurrentCh, 0, (ushort)pDataProcessing.pixelNum, 0, 0);
            else if (pDataProcessing.m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_TCPTOOLBOX)
            {
                pDataProcessing.updateSROESSetupPayload();
                pDataProcessing.TCPToolBoxDev.SetupOES((short)CurrentCh);
            }
            else if (pDataProcessing.m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_SM301)
            {
                // While ThreadData exists, only the SetIntTimeOK flag is raised and the library is
                // not called here. With no acquisition thread, the time is set directly on device
                // 0.
                if (pDataProcessing.ThreadData != null) pDataProcessing.SetIntTimeOK = true;
                else DeviceInit.m_KSPLIB301USB.SetIntTime(0, (int)MDIMainFrm.m_properties[CurrentCh].IntegrationTime);
            }
            // Clears the overlay and the flags, shows DARK OFF and disables the color button, so a
            // new dark scan is needed before dark-based views work again.
            if (!MDIMainFrm.m_properties[CurrentCh].OffsetACorr)
            {
                darkPlot.ClearData();
                btdark = false;
                pDataProcessing.stdarkline = false;
                MDIMainFrm.m_properties[CurrentCh].stdarkCorrection = false;
                darkstatus.BackColor = Color.Transparent;
                darkstatus.ForeColor = Color.Black;
                darkstatus.Text = "DARK OFF";
                this.TS_Color.Enabled = false;
                // The warning appears only if dark was active. With viewMsg false, the warning box
                // is hidden, but stDark is still cleared.
                if (stDark == true)
                {
                    warningBox.Text = "<b>Changed Integration Time</b><br/> Please starts a dark current measurement again.";
                    warningBox.Visible = viewMsg;
                    this.stDark = false;
                }
                MDIMainFrm.m_PropertiesWindow.DevProperties_bb.SelectedObject = MDIMainFrm.m_PropertiesWindow.m_SPEAPropertiesItem;
            }
        }

        /// <summary>
        /// Makes this channel the selected device, which darkstatus_MouseDown relies on when it
        /// reads OffsetACorr through SelDevIndex.
        /// </summary>
        private void DataSROES_Enter(object sender, EventArgs e)
        {
            MDIMainFrm.SelDevIndex = CurrentCh;
            MDIMainFrm.m_PropertiesWindow.ChangeDevPropertiesNAnalList(MDIMainFrm.SelDevIndex);
        }

        /// <summary>
        /// Enabling auto dark sets stDark but clears btdark and manual correction, so a captured
        /// dark counts as gone. Disabling returns to DARK READY only if a dark scan has finished
        /// since then (btdark); otherwise it turns everything off. Only the USB interface gets a
        /// SetAutoDark command.
        /// </summary>
        public void AutoDarkCor(bool state)
        {
            if (state)
            {
                this.stDark = true;
                this.btdark = false;
                MDIMainFrm.m_properties[CurrentCh].stdarkCorrection = false;
                darkstatus.BackColor = Color.DimGray;
                darkstatus.ForeColor = Color.WhiteSmoke;
                darkstatus.Text = "AUTO Dark";
                this.TS_Color.Enabled = true;
                if (pDataProcessing.m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_USB) pDataProcessing.USBDev.SetAutoDark(1, (short)CurrentCh);
            }
            else
            {
                if (pDataProcessing.m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_USB)pDataProcessing.USBDev.SetAutoDark(0, (short)CurrentCh);
                if (btdark == true)
                {
                    this.stDark = true;
                    darkstatus.BackColor = Color.DimGray;
                    darkstatus.ForeColor = Color.WhiteSmoke;
                    darkstatus.Text = "DARK READY";
                    this.TS_Color.Enabled = true;
                }
                else
                {
                    this.stDark = false;
                    MDIMainFrm.m_properties[CurrentCh].stdarkCorrection = false;
                    darkstatus.BackColor = Color.Transparent;
                    darkstatus.ForeColor = Color.Black;
                    darkstatus.Text = "DARK OFF";
                    this.TS_Color.Enabled = false;
                }
            }
        }

        /// <summary>
        /// The button is disabled first, so the DoEvents loop below cannot re-enter this handler;
        /// DarkCtrDis re-enables it. The dark viewer is opened, or reset if already visible, before
        /// waiting.
        /// </summary>
        private void btDarkScan_Click(object sender, EventArgs e)
        {
            btDarkScan.Enabled = false;
            pDataProcessing.DarkOn = true;
            if (m_viewDark.Visible == false)
            {
                m_viewDark = new popup.ViewDarkRef(CurrentCh, "Dark Scan", false);
                m_viewDark.Show(this);
            }
            else
            {
                m_viewDark.ReSetViewDarkRef(CurrentCh);
            }
            // Pumps messages every 1 ms until pDataProcessing reports ReadSuspend. The handler
            // does not return until then, and loops indefinitely if that flag never becomes true.
            while (!pDataProcessing.ReadSuspend)
            {
                Application.DoEvents();
                Thread.Sleep(1);
            }
            pDataProcessing.DarkRead = true;
            InvokeProgressState(EnumProgressState.Dark);
            // GetDarkData runs on its own thread so the capture does not block the UI. A new
            // Thread is a foreground thread by default and keeps the process alive until it ends.
            Thread processsThread = new Thread(new ThreadStart(GetDarkData));
            processsThread.Start();
        }

        /// <summary>
        /// Finishes a dark scan. It copies the visible part of darkArray and plots it in the viewer
        /// through Invoke, which runs on the form's thread and blocks until done. It then marks
        /// dark as captured and active, updates the dependent buttons and re-enables the scan
        /// button.
        /// </summary>
        public void DarkCtrDis()
        {
            if (!MDIMainFrm.m_properties[CurrentCh].OffsetACorr)
            {
                darkstatus.BackColor = Color.DimGray;
                darkstatus.ForeColor = Color.WhiteSmoke;
                darkstatus.Text = "DARK READY";
            }
            Buffer.BlockCopy(pDataProcessing.darkArray, 8 * pDataProcessing.dummyPixel, pDataProcessing.viewDarkArray, 0, 8 * pDataProcessing.RpixelNum);
            this.Invoke(new GenDarkPlotDelegate(m_viewDark.DarkRefDataPlot), new object[] { pDataProcessing.plotXArray, pDataProcessing.viewDarkArray });
            btdark = true;
            stDark = true;

            // stDark has just been set, so this effectively checks for a stored reference and no
            // recording in progress.
            if (stDark && stRef && !pDataProcessing.StRecord)
            {
                this.TS_TR.Enabled = true;
                this.TS_Abs.Enabled = true;
            }
            if (!pDataProcessing.StRecord)
            {
                this.TS_Color.Enabled = true;
            }
            // If the dark overlay is shown, it is redrawn with the newly captured data.
            if (pDataProcessing.stdarkline)
            {
                Buffer.BlockCopy(pDataProcessing.darkArray, 8 * pDataProcessing.dummyPixel, pDataProcessing.viewDarkArray, 0, 8 * pDataProcessing.RpixelNum);
                darkPlot.PlotXY(pDataProcessing.plotXArray, pDataProcessing.viewDarkArray, 0, pDataProcessing.RpixelNum);
            }
            btDarkScan.Enabled = true;
        }

        /// <summary>
        /// Snapshots the current frame as the reference, with all pixelNum samples including the
        /// dummy pixels; refstatus_MouseDown skips dummyPixel when displaying it. Transmission and
        /// absorbance still need stDark as well.
        /// </summary>
        private void btREFScan_Click(object sender, EventArgs e)
        {
            Buffer.BlockCopy(pDataProcessing.dDataArray, 0, pDataProcessing.refArray, 0, 8 * pDataProcessing.pixelNum);
            refstatus.BackColor = Color.YellowGreen;
            refstatus.Text = "REF READY";
            stRef = true;
            if (stDark && stRef && !pDataProcessing.StRecord)
            {
                this.TS_TR.Enabled = true;
                this.TS_Abs.Enabled = true;
            }
        }

        /// <summary>
        /// Ignored until a dark spectrum has been captured (btdark). Left click toggles the
        /// overlay, recopying darkArray each time it is shown. Right click toggles dark correction,
        /// but forces it off when OffsetACorr is set for SelDevIndex, which DataSROES_Enter sets to
        /// CurrentCh.
        /// </summary>
        private void darkstatus_MouseDown(object sender, MouseEventArgs e)
        {
            if (btdark)
            {
                if (e.Button == MouseButtons.Left)
                {
                    if (!pDataProcessing.stdarkline)
                    {
                        Buffer.BlockCopy(pDataProcessing.darkArray, 8 * pDataProcessing.dummyPixel, pDataProcessing.viewDarkArray, 0, 8 * pDataProcessing.RpixelNum);
                        darkPlot.PlotXY(pDataProcessing.plotXArray, pDataProcessing.viewDarkArray, 0, pDataProcessing.RpixelNum);
                        pDataProcessing.stdarkline = true;
                    }
                    else
                    {
                        darkPlot.ClearData();
                        pDataProcessing.stdarkline = false;
                    }
                }
                else if (e.Button == MouseButtons.Right)
                {
                    if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].OffsetACorr)  MDIMainFrm.m_properties[CurrentCh].stdarkCorrection = false;
                    else MDIMainFrm.m_properties[CurrentCh].stdarkCorrection = !MDIMainFrm.m_properties[CurrentCh].stdarkCorrection;
                    MDIMainFrm.m_PropertiesWindow.DevProperties_bb.SelectedObject = MDIMainFrm.m_PropertiesWindow.m_SPEAPropertiesItem;
                }

            }
        }

        /// <summary>
        /// Left click toggles the reference overlay, and only after a reference has been stored;
        /// the overlay is recopied from refArray past the dummy pixels each time it is shown.
        /// </summary>
        private void refstatus_MouseDown(object sender, MouseEventArgs e)
        {
            if (stRef)
            {
                if (e.Button == MouseButtons.Left)
                {
                    if (!strefline)
                    {
                        Buffer.BlockCopy(pDataProcessing.refArray, 8 * pDataProcessing.dummyPixel, pDataProcessing.viewRefArray, 0, 8 * pDataProcessing.RpixelNum);
                        refPlot.PlotXY(pDataProcessing.plotXArray, pDataProcessing.viewRefArray, 0, pDataProcessing.RpixelNum);
                        strefline = true;
                    }
                    else
                    {
                        refPlot.ClearData();
                        strefline = false;
                    }
                }
            }
        }

        /// <summary>
        /// Right click toggles the mean/RMS display, with the timer at 100 ms. When it is turned
        /// off, SM301 keeps the timer at 500 ms for the temperature balance, and other interfaces
        /// stop the timer and show the placeholder text.
        /// </summary>
        private void RMSStatus_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                RMSviewstate = !RMSviewstate;
                if (RMSviewstate)
                {
                    RMSCalc.Interval = 100;
                    RMSCalc.Enabled = true;
                    RMSStatus.ForeColor = Color.Crimson;
                }
                else
                {
                    if (pDataProcessing.m_InterfaceType != MDIMainFrm.EInterfaceType.Interface_SM301)
                    {
                        RMSCalc.Enabled = false;
                        RMSStatus.Text = "RMS view";
                    }
                    else
                    {
                        RMSCalc.Interval = 500;
                        RMSCalc.Enabled = true;
                        RMSStatus.Text = "Temp. Balance :";
                    }

                    RMSStatus.ForeColor = Color.Black;
                }
            }
        }

        /// <summary>
        /// Right click switches TimeDspType between AcqType and ProcType; nothing is redrawn here.
        /// </summary>
        private void strTime_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (pDataProcessing.TimeDspType == DataProcessing.TimeDsp.AcqType)
                {
                    pDataProcessing.TimeDspType = DataProcessing.TimeDsp.ProcType;
                }
                else
                {
                    pDataProcessing.TimeDspType = DataProcessing.TimeDsp.AcqType;
                }
            }
        }

        private void scatterGraph1_PlotAreaMouseDown(object sender, MouseEventArgs e)
        {
            PointF pt = SpectraGraph.PointToVirtual(e.Location);
            double range = xAxis1.Range.Maximum - xAxis1.Range.Minimum;
            // The code treats pt.X as a fraction of the plot width. Example: an axis of 400 to 800
            // with pt.X 0.25 gives 400 + 0.25 × 400 = 500.
            double x = (pt.X) * range + xAxis1.Range.Minimum;

            if (e.Button == MouseButtons.Right)
            {
                // Finds the first i ≥ 1 with x ≤ plotXArray[i], which assumes plotXArray is
                // ascending. Example: neighbours 499 and 501 with x 500 give IntpXindex i - 1 and
                // CoeffY 0.5. If x lies past the last point, nothing matches and the previous
                // values stay; if x lies before plotXArray[0], i = 1 matches with a negative
                // coefficient.
                for (int i = 1; i < pDataProcessing.RpixelNum; i++)
                {
                    if (x <= pDataProcessing.plotXArray[i])
                    {
                        m_xyCursorPos.IntpXindex = i - 1;
                        m_xyCursorPos.CoeffY = (x - pDataProcessing.plotXArray[i - 1]) / (pDataProcessing.plotXArray[i] - pDataProcessing.plotXArray[i - 1]);
                        break;
                    }
                }

                // Right click toggles cursor visibility, and the cursor is moved to the click's X
                // in either case.
                if (xyCursor1.Visible) xyCursor1.Visible = false;
                else xyCursor1.Visible = true;
                xyCursor1.MoveCursor(x, 0);
            }
            else if (e.Button == MouseButtons.Left)
            {
                // Left-click handling runs only when autoscale is off or no acquisition thread
                // exists. It compares the click against a window of 1% of the axis range on each
                // side of the cursor, so a range of 400 gives ±4.
                if (!bAutoscale_flag || pDataProcessing.ThreadData == null)
                {
                    if (SpectraGraph.InteractionModeDefault == DefaultInteraction)
                    {
                        if (x < xyCursor1.XPosition - (range * 0.01) || x > xyCursor1.XPosition + (range * 0.01))
                            SpectraGraph.InteractionModeDefault = DefaultInteraction;
                        else
                        {
                            if (!xyCursor1.Visible) SpectraGraph.InteractionModeDefault = DefaultInteraction;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A left double-click switches between DefaultInteraction and AlternateInteraction.
        /// </summary>
        private void SpectraGraph_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (SpectraGraph.InteractionModeDefault == DefaultInteraction) SpectraGraph.InteractionModeDefault = AlternateInteraction;
                else SpectraGraph.InteractionModeDefault = DefaultInteraction;
            }
        }

        /// <summary>
        /// Outside AlternateInteraction, hovering within 5 px of the cursor's left bound with no
        /// button pressed selects drag mode, so the next press grabs the cursor. Moving away with
        /// no button restores the default. While a button is held the mode is left unchanged, so a
        /// drag already in progress continues.
        /// </summary>
        private void SpectraGraph_PlotAreaMouseMove(object sender, MouseEventArgs e)
        {
            if (SpectraGraph.InteractionModeDefault != AlternateInteraction)
            {
                if (e.Location.X < xyCursor1.GetBounds().Location.X + 5 && e.Location.X > xyCursor1.GetBounds().Location.X - 5 && e.Button == MouseButtons.None)
                    SpectraGraph.InteractionModeDefault = CursorDragInteraction;
                else
                {
                    if (e.Button == MouseButtons.None) SpectraGraph.InteractionModeDefault = DefaultInteraction;
                }
            }
        }

        private void scatterGraph1_Zoom_1(object sender, ActionEventArgs e)
        {

        }

        /// <summary>
        /// Repeats the right-click interpolation search for the new cursor X, then snaps the
        /// cursor's Y onto the curve. The null check covers cursor events that arrive before
        /// pDataProcessing is assigned.
        /// </summary>
        private void scatterGraph1_AfterMoveCursor(object sender, AfterMoveXYCursorEventArgs e)
        {
            if (pDataProcessing != null)
            {
                for (int i = 1; i < pDataProcessing.RpixelNum; i++)
                {
                    if (e.XPosition <= pDataProcessing.plotXArray[i])
                    {
                        m_xyCursorPos.IntpXindex = i - 1;
                        m_xyCursorPos.CoeffY = (e.XPosition - pDataProcessing.plotXArray[i - 1]) / (pDataProcessing.plotXArray[i] - pDataProcessing.plotXArray[i - 1]);
                        break;
                    }
                }
                if (xyCursor1.Visible == true)
                {
                    if (MDIMainFrm.m_properties[CurrentCh].pViewMode != MDIMainFrm.CViewMode.Pixel)
                    {
                        xyCursor1.YPosition = pDataProcessing.plotYArray[m_xyCursorPos.IntpXindex] + ((pDataProcessing.plotYArray[m_xyCursorPos.IntpXindex + 1] - pDataProcessing.plotYArray[m_xyCursorPos.IntpXindex]) * m_xyCursorPos.CoeffY);
                    }
                    else xyCursor1.YPosition = pDataProcessing.plotYArray[Math.Max((int)xyCursor1.XPosition - 1, 0)];
                }
            }
        }

        /// <summary>
        /// The first click creates the list window and fills it through FindPeak, which stops
        /// acquisition; Activate then returns focus to this form. Later clicks, while the list
        /// exists, call pthstart instead.
        /// </summary>
        private void btFindPeak_Click(object sender, EventArgs e)
        {
            if (m_FindPeakList == null)
            {
                m_FindPeakList = new FindPeakList(CurrentCh);
                FindPeak();
                m_FindPeakList.Show(this);
                m_FindPeakList.Text = "Find Peak List(" + this.Text + ")";
                Activate();
            }
            else
            {
                pthstart();
            }
        }

        /// <summary>
        /// Stops acquisition so the plot data stay fixed while peaks are searched. m_PEAKDATA is
        /// sized to RpixelNum as an upper bound, and FindPeakData fills it and reports the count
        /// through PeakNum.
        /// </summary>
        public void FindPeak()
        {
            pDataProcessing.ThreadStop();
            int PeakNum = 0;
            m_PEAKDATA = new FindPeakList.PEAKDATA[pDataProcessing.RpixelNum];
            FindPeakData(ref PeakNum);
            // Removes every annotation on the graph, not only earlier peak markers.
            SpectraGraph.Annotations.Clear();
            PeakAnnotation = new XYPointAnnotation[PeakNum];
            m_ListViewItem = new ListViewItem[PeakNum];
            for (int i = 0; i < PeakNum; i++)
            {
                PeakAnnotation[i] = new XYPointAnnotation();
                this.SpectraGraph.Annotations.Add(PeakAnnotation[i]);
                PeakAnnotation[i].ShapeFillColor = Color.YellowGreen;
                PeakAnnotation[i].ArrowVisible = false;
                PeakAnnotation[i].ArrowColor = Color.YellowGreen;
                PeakAnnotation[i].ShapeSize = new Size(20, 20);
                PeakAnnotation[i].ArrowHeadStyle = ArrowStyle.EmptyTriangle;
                PeakAnnotation[i].Caption = (i + 1).ToString();
                PeakAnnotation[i].CaptionForeColor = Color.YellowGreen;
                PeakAnnotation[i].CaptionAlignment = new AnnotationCaptionAlignment(BoundsAlignment.None, -30, -30);
                PeakAnnotation[i].CaptionFont = new Font("맑은 고딕", 15.75F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
                PeakAnnotation[i].ToolTipMode = PeakToolTipMode;
                PeakAnnotation[i].XAxis = xAxis1;
                PeakAnnotation[i].YAxis = yAxis1;
                // In Wavelength view the marker sits at peakWL; in every other view it sits at the
                // pixel position x.
                if (MDIMainFrm.m_properties[CurrentCh].pViewMode == MDIMainFrm.CViewMode.Wavelength) PeakAnnotation[i].XPosition = m_PEAKDATA[i].peakWL;
                else PeakAnnotation[i].XPosition = m_PEAKDATA[i].x;
                PeakAnnotation[i].YPosition = m_PEAKDATA[i].y;
                PeakAnnotation[i].ToolTip = "Peak No." + (i + 1).ToString()
                    + "\nPixel          : " + (m_PEAKDATA[i].x).ToString()
                    + "\nWavelength : " + (m_PEAKDATA[i].peakWL).ToString("F1")
                    + "\nIntensity     : " + (m_PEAKDATA[i].y).ToString()
                    + "\nFWHM        : " + (m_PEAKDATA[i].FWHM).ToString("F1") + "nm";
                PeakAnnotation[i].ShapeVisible = true;
                PeakAnnotation[i].Visible = true;

                m_ListViewItem[i] = new System.Windows.Forms.ListViewItem();
                m_ListViewItem[i].Text = (i + 1).ToString();
                m_ListViewItem[i].SubItems.Add(Math.Round(m_PEAKDATA[i].x, 1).ToString("F1"));
                m_ListViewItem[i].SubItems.Add(Math.Round(m_PEAKDATA[i].peakWL, 1).ToString("F1"));
                m_ListViewItem[i].SubItems.Add(Math.Round(m_PEAKDATA[i].FWHM, 3).ToString("F3"));
                m_ListViewItem[i].SubItems.Add((m_PEAKDATA[i].y).ToString("F1"));
                // The number column alternates colors between even and odd rows.
                if (i % 2 == 0)
                    m_ListViewItem[i].SubItems[0].ForeColor = Color.Brown;
                else
                    m_ListViewItem[i].SubItems[0].ForeColor = Color.DarkSlateBlue;
                // The list view is cleared only when the first peak is added, so when no peaks are
                // found it keeps its previous entries.
                if (m_FindPeakList != null)
                {
                    if (i == 0) m_FindPeakList.PeakView.Items.Clear();
                    m_FindPeakList.PeakView.Items.Add(m_ListViewItem[i]);
                }
            }
        }
    }
}
