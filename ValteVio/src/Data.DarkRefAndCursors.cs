/*
 * Handles dark and reference acquisition, the cursors and zoom on the spectrum plots, and the Find
 * Peak window for one channel form. With a device attached, the scan buttons either start a worker
 * thread (DarkScan/RefScan) or hand the scan to the parent group. The worker waits for reading to
 * suspend, sets DarkRead/RefRead and starts GetDarkRefData. In simulation mode the buttons instead
 * open a modal dialog that picks a stored dark or reference from the loaded simulation data.
 * DarkCtrDis and RefCtrDis publish a finished spectrum to the viewers and re-enable controls. The
 * cursor handlers share m_xyCursorPos/m_xyRmCursorPos, and the zoom handlers share isZoom,
 * mouse_move, start_p and bSpectraGraphClick.
 */
namespace ValteVio
{
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using NationalInstruments.UI;
    using NationalInstruments.UI.WindowsForms;
    using ValteVio.popup;
    using ValteVio.Properties;
    using System;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;
    using static ValteVio.DataSROES;

    public partial class Data : XtraForm
    {
        /// <summary>
        /// With state true, dark correction is marked active (stDark) without a measured dark, the
        /// status shows "AUTO Dark", and a USB device gets auto dark switched on for this channel.
        /// With state false, USB auto dark is switched off and the status falls back on btdark. If
        /// a measured dark exists, correction stays on as "DARK READY"; otherwise stDark is
        /// cleared, "DARK OFF" is shown and TS_Color is disabled.
        /// </summary>
        public void AutoDarkCor(bool state)
        {
            if (state)
            {
                this.pDataProcessing.stDark = true;
                // Clearing btdark means a later AutoDarkCor(false) reports "DARK OFF" until
                // DarkCtrDis records a new measured dark.
                this.btdark = false;
                this.bardarkstatus.ItemAppearance.Normal.BackColor = Color.DimGray;
                this.bardarkstatus.ItemAppearance.Normal.ForeColor = Color.WhiteSmoke;
                this.bardarkstatus.Caption = "AUTO Dark";
                this.TS_Color.Enabled = true;
                if (this.pDataProcessing.m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_USB)
                {
                    // The first argument is 1 here and 0 in the disabling branch; the channel is
                    // narrowed to short for the device call.
                    this.pDataProcessing.USBDev.SetAutoDark(1, (short) this.USBDevCh);
                }
            }
            else
            {
                if (this.pDataProcessing.m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_USB)
                {
                    this.pDataProcessing.USBDev.SetAutoDark(0, (short) this.USBDevCh);
                }
                // btdark is set only by DarkCtrDis, so it tells whether a measured dark spectrum
                // can keep correction active once auto dark ends.
                if (this.btdark)
                {
                    this.pDataProcessing.stDark = true;
                    this.bardarkstatus.ItemAppearance.Normal.BackColor = Color.DimGray;
                    this.bardarkstatus.ItemAppearance.Normal.ForeColor = Color.WhiteSmoke;
                    this.bardarkstatus.Caption = "DARK READY";
                    this.TS_Color.Enabled = true;
                }
                else
                {
                    this.pDataProcessing.stDark = false;
                    this.bardarkstatus.ItemAppearance.Normal.BackColor = Color.Transparent;
                    this.bardarkstatus.ItemAppearance.Normal.ForeColor = Color.Black;
                    this.bardarkstatus.Caption = "DARK OFF";
                    this.TS_Color.Enabled = false;
                }
            }
        }

        /// <summary>
        /// On hardware both scan buttons are disabled first, so no second dark or reference scan
        /// can start. DarkCtrDis and RefCtrDis turn them back on. In simulation mode the same
        /// button opens a modal picker, and nothing is acquired.
        /// </summary>
        private void btDarkScan_Click(object sender, ItemClickEventArgs e)
        {
            int num;
            MDIMainFrm.SimDarkRefDataInfo info;
            if (this.pDataProcessing.m_InterfaceType != MDIMainFrm.EInterfaceType.Interface_Simulation)
            {
                this.btDarkScan.Enabled = false;
                this.btREFScan.Enabled = false;
                this.pDataProcessing.DarkOn = true;
                // m_viewDark is read before any null check, so it must already hold a form
                // instance. A hidden one is replaced by a new modeless viewer, and a visible one
                // is only reset to the current channel.
                if (!this.m_viewDark.Visible)
                {
                    this.m_viewDark = new ViewDarkRef(this.CurrentCh, "Dark Scan", false);
                    this.m_viewDark.Show(this);
                }
                else
                {
                    this.m_viewDark.ReSetViewDarkRef(this.CurrentCh);
                }
                if (this.pDataProcessing.m_InterfaceType != MDIMainFrm.EInterfaceType.Interface_GroupDev)
                {
                    // DarkScan loops until ReadSuspend turns true, so it runs on its own thread to
                    // keep this click handler from blocking.
                    new Thread(new ThreadStart(this.DarkScan)).Start();
                }
                else
                {
                    // For a grouped device the parent group performs the dark. DarkRead is set
                    // here directly because DarkScan, which normally sets it, is not used on this
                    // path.
                    this.pDataProcessing.DarkRead = true;
                    this.pParentGroup.Dark();
                }
            }
            else
            {
                this.m_viewDark = new ViewDarkRef(this.CurrentCh, "Dark Scan", false);
                this.m_viewDark.getDarklist(MDIMainFrm.m_SimulData);
                if (MDIMainFrm.m_SimulData.Count == 0)
                {
                    MessageBox.Show("Not load simulation data", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    if (this.pDataProcessing.m_SimDarkState == DataProcessing.SimDarkRefState.TimeDependent)
                    {
                        this.m_viewDark.rbTimedepend.Checked = true;
                        // CurSimReadDataCnt counts frames already read, so minus one is the
                        // current frame; for example, a count of 3 selects RawDataInfo[2]. Its
                        // DarkIndex picks the dark stored with it in the same file's DarkDataInfo.
                        num = MDIMainFrm.m_SimulData[this.pDataProcessing.CurSimReadFileCnt].RawDataInfo[this.pDataProcessing.CurSimReadDataCnt - 1].DarkIndex;
                        info = MDIMainFrm.m_SimulData[this.pDataProcessing.CurSimReadFileCnt].DarkDataInfo[num];
                    }
                    else
                    {
                        // The saved selection and its list index are put back, so the dialog opens
                        // with the earlier choice already highlighted.
                        num = this.pDataProcessing.iSimSelDarkIndex;
                        this.m_viewDark.rbSelectData.Checked = true;
                        this.m_viewDark.ListSimul.SelectedIndex = num;
                        info = this.pDataProcessing.m_SimSelectDark;
                    }
                    // Invoke moves the plot call onto the UI thread when this code runs on another
                    // thread; otherwise the plot is drawn directly.
                    if (base.InvokeRequired)
                    {
                        base.Invoke(new GenDarkPlotDelegate(this.m_viewDark.DarkRefDataPlot), new object[] { info.Wavelength, info.DataArray });
                    }
                    else
                    {
                        this.m_viewDark.DarkRefDataPlot(info.Wavelength, info.DataArray);
                    }
                    // ShowDialog blocks until the picker closes. Only OK applies the choice and
                    // disposes the picker, so Cancel leaves the previous simulation dark settings
                    // untouched.
                    if (this.m_viewDark.ShowDialog(this) == DialogResult.OK)
                    {
                        if (this.m_viewDark.rbTimedepend.Checked)
                        {
                            this.pDataProcessing.m_SimDarkState = DataProcessing.SimDarkRefState.TimeDependent;
                        }
                        else
                        {
                            this.pDataProcessing.m_SimDarkState = DataProcessing.SimDarkRefState.SelectData;
                            this.pDataProcessing.m_SimSelectDark = this.m_viewDark.SelDarkData;
                            this.pDataProcessing.iSimSelDarkIndex = this.m_viewDark.SelIndex;
                            // bDarkChange is raised only when a fixed dark is applied, not when
                            // switching to time-dependent mode.
                            this.pDataProcessing.bDarkChange = true;
                        }
                        this.m_viewDark.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors btDarkScan_Click for the reference. It uses RefOn, m_viewRef, RefScan and
        /// pParentGroup.REF on hardware, and RefIndex/RefDataInfo with m_SimRefState in simulation.
        /// </summary>
        private void btREFScan_Click(object sender, ItemClickEventArgs e)
        {
            int num;
            MDIMainFrm.SimDarkRefDataInfo info;
            if (this.pDataProcessing.m_InterfaceType != MDIMainFrm.EInterfaceType.Interface_Simulation)
            {
                this.btREFScan.Enabled = false;
                this.btDarkScan.Enabled = false;
                this.pDataProcessing.RefOn = true;
                if (!this.m_viewRef.Visible)
                {
                    this.m_viewRef = new ViewDarkRef(this.CurrentCh, "Reference Scan", false);
                    this.m_viewRef.Show(this);
                }
                else
                {
                    this.m_viewRef.ReSetViewDarkRef(this.CurrentCh);
                }
                if (this.pDataProcessing.m_InterfaceType != MDIMainFrm.EInterfaceType.Interface_GroupDev)
                {
                    new Thread(new ThreadStart(this.RefScan)).Start();
                }
                else
                {
                    this.pDataProcessing.RefRead = true;
                    this.pParentGroup.REF();
                }
            }
            else
            {
                this.m_viewRef = new ViewDarkRef(this.CurrentCh, "Reference Scan", false);
                this.m_viewRef.getReflist(MDIMainFrm.m_SimulData);
                if (this.pDataProcessing.m_SimRefState == DataProcessing.SimDarkRefState.TimeDependent)
                {
                    this.m_viewRef.rbTimedepend.Checked = true;
                    // Same frame lookup as the dark path: the current frame's RefIndex selects the
                    // entry in RefDataInfo of the file being read.
                    num = MDIMainFrm.m_SimulData[this.pDataProcessing.CurSimReadFileCnt].RawDataInfo[this.pDataProcessing.CurSimReadDataCnt - 1].RefIndex;
                    info = MDIMainFrm.m_SimulData[this.pDataProcessing.CurSimReadFileCnt].RefDataInfo[num];
                }
                else
                {
                    num = this.pDataProcessing.iSimSelRefIndex;
                    this.m_viewRef.rbSelectData.Checked = true;
                    this.m_viewRef.ListSimul.SelectedIndex = num;
                    info = this.pDataProcessing.m_SimSelectRef;
                }
                if (base.InvokeRequired)
                {
                    base.Invoke(new GenDarkPlotDelegate(this.m_viewRef.DarkRefDataPlot), new object[] { info.Wavelength, info.DataArray });
                }
                else
                {
                    this.m_viewRef.DarkRefDataPlot(info.Wavelength, info.DataArray);
                }
                if (this.m_viewRef.ShowDialog(this) == DialogResult.OK)
                {
                    if (this.m_viewRef.rbTimedepend.Checked)
                    {
                        this.pDataProcessing.m_SimRefState = DataProcessing.SimDarkRefState.TimeDependent;
                    }
                    else
                    {
                        this.pDataProcessing.m_SimRefState = DataProcessing.SimDarkRefState.SelectData;
                        this.pDataProcessing.m_SimSelectRef = this.m_viewRef.SelRefData;
                        this.pDataProcessing.iSimSelRefIndex = this.m_viewRef.SelIndex;
                        this.pDataProcessing.bRefChange = true;
                    }
                    this.m_viewRef.Dispose();
                }
            }
        }

        /// <summary>
        /// Runs on a worker thread and polls every millisecond until ReadSuspend shows that
        /// continuous reading has paused. DarkRead is set before GetDarkRefData starts on a further
        /// thread, so the flag is already in place when that thread begins.
        /// </summary>
        public void DarkScan()
        {
            while (!this.pDataProcessing.ReadSuspend)
            {
                Application.DoEvents();
                Thread.Sleep(1);
            }
            this.pDataProcessing.DarkRead = true;
            this.InvokeProgressState(MDIMainFrm.EnumProgressState.Dark);
            new Thread(new ThreadStart(this.GetDarkRefData)).Start();
        }

        /// <summary>
        /// Same sequence as DarkScan, using RefRead. The progress update sits in a try with an
        /// empty catch, so a failure there never stops the reference thread from being started.
        /// </summary>
        public void RefScan()
        {
            while (!this.pDataProcessing.ReadSuspend)
            {
                Application.DoEvents();
                Thread.Sleep(1);
            }
            this.pDataProcessing.RefRead = true;
            try
            {
                this.InvokeProgressState(MDIMainFrm.EnumProgressState.Ref);
            }
            catch
            {
            }
            new Thread(new ThreadStart(this.GetDarkRefData)).Start();
        }

        /// <summary>
        /// Shows a newly acquired dark spectrum, records it as available, and re-enables controls.
        /// The status caption changes only when OffsetACorr is off for the channel.
        /// </summary>
        public void DarkCtrDis()
        {
            if (!MDIMainFrm.m_properties[this.CurrentCh].OffsetACorr)
            {
                this.bardarkstatus.ItemAppearance.Normal.BackColor = Color.DimGray;
                this.bardarkstatus.ItemAppearance.Normal.ForeColor = Color.WhiteSmoke;
                this.bardarkstatus.Caption = "DARK READY";
            }
            // darkArray begins with dummyPixel extra entries, and BlockCopy counts bytes, 8 per
            // element. With dummyPixel 4 and RpixelNum 1024, bytes 32 to 8223 are copied, so
            // elements 4 to 1027 land in viewDarkArray[0..1023].
            Buffer.BlockCopy(this.pDataProcessing.darkArray, 8 * this.pDataProcessing.dummyPixel, this.pDataProcessing.viewDarkArray, 0, 8 * this.pDataProcessing.RpixelNum);
            if ((this.pDataProcessing.m_InterfaceType != MDIMainFrm.EInterfaceType.Interface_Simulation) && this.m_viewDark.Visible)
            {
                // Invoke is called without an InvokeRequired check and waits until the viewer has
                // drawn the plot.
                base.Invoke(new GenDarkPlotDelegate(this.m_viewDark.DarkRefDataPlot), new object[] { this.pDataProcessing.plotXArray, this.pDataProcessing.viewDarkArray });
            }
            // btdark records that a measured dark exists, which lets AutoDarkCor(false) keep "DARK
            // READY".
            this.btdark = true;
            this.pDataProcessing.stDark = true;
            // Transmission and absorbance need both a dark and a reference. While recording
            // (StRecord), these buttons and TS_Color are left as they are.
            if ((this.pDataProcessing.stDark && this.pDataProcessing.stRef) && !this.pDataProcessing.StRecord)
            {
                this.TS_TR.Enabled = true;
                this.TS_Abs.Enabled = true;
            }
            if (!this.pDataProcessing.StRecord)
            {
                this.TS_Color.Enabled = true;
            }
            // With stdarkline on, the dark is also drawn as a line on the main darkPlot, over the
            // RpixelNum real pixels only.
            if (this.pDataProcessing.stdarkline)
            {
                Buffer.BlockCopy(this.pDataProcessing.darkArray, 8 * this.pDataProcessing.dummyPixel, this.pDataProcessing.viewDarkArray, 0, 8 * this.pDataProcessing.RpixelNum);
                this.darkPlot.PlotXY(this.pDataProcessing.plotXArray, this.pDataProcessing.viewDarkArray, 0, this.pDataProcessing.RpixelNum);
            }
            // At shutter index 3 the dark scan button stays disabled, as btDarkScan_Click left it.
            if (this.rdShutterGroup.SelectedIndex != 3)
            {
                this.btDarkScan.Enabled = true;
            }
        }

        /// <summary>
        /// Reference counterpart of DarkCtrDis. It always shows "REF READY", copies refArray past
        /// the dummy pixels into viewRefArray the same way, and sets stRef. It then enables TR/Abs
        /// when a dark is also present, and re-enables the reference button unless RefGroup is at
        /// index 1.
        /// </summary>
        public void RefCtrDis()
        {
            this.barrefstatus.ItemAppearance.Normal.BackColor = Color.YellowGreen;
            this.barrefstatus.Caption = "REF READY";
            Buffer.BlockCopy(this.pDataProcessing.refArray, 8 * this.pDataProcessing.dummyPixel, this.pDataProcessing.viewRefArray, 0, 8 * this.pDataProcessing.RpixelNum);
            if ((this.pDataProcessing.m_InterfaceType != MDIMainFrm.EInterfaceType.Interface_Simulation) && this.m_viewRef.Visible)
            {
                base.Invoke(new GenDarkPlotDelegate(this.m_viewRef.DarkRefDataPlot), new object[] { this.pDataProcessing.plotXArray, this.pDataProcessing.viewRefArray });
            }
            this.pDataProcessing.stRef = true;
            if ((this.pDataProcessing.stDark && this.pDataProcessing.stRef) && !this.pDataProcessing.StRecord)
            {
                this.TS_TR.Enabled = true;
                this.TS_Abs.Enabled = true;
            }
            if (this.RefGroup.SelectedIndex != 1)
            {
                this.btREFScan.Enabled = true;
            }
        }

        private void scatterGraph1_PlotAreaMouseDown(object sender, MouseEventArgs e)
        {
            // PointToVirtual gives the click as a fraction of the plot area, and x = minimum +
            // fraction × range. For example, an axis of 400 to 1000 with pt.X 0.25 gives 550.
            PointF pt = this.SpectraGraph.PointToVirtual(e.Location);
            double range = this.xAxis1.Range.Maximum - this.xAxis1.Range.Minimum;
            double x = (pt.X * range) + this.xAxis1.Range.Minimum;
            // 1e7/x converts between wavenumber and wavelength and is its own inverse; for
            // example, 20000 gives 500. This way x can be compared with WLTable whatever view mode
            // is shown.
            x = (MDIMainFrm.m_properties[this.CurrentCh].pViewMode == MDIMainFrm.CViewMode.Wavenumber) ? (1e+07 / x) : x;
            // Storing the pressed button stops TM_PlotAreaMouMoveCalc_Tick from changing the
            // interaction mode mid-drag. The timer clears it once no button is held.
            this.bSpectraGraphClick = e.Button;
            if (e.Button == MouseButtons.Right)
            {
                // A linear search finds the first table entry at or above x, and the fraction
                // between neighbours is stored. For example, WLTable[10]=500, WLTable[11]=502 and
                // x=501 give IntpXindex 10 and CoeffY 0.5. The table must be ascending. If x lies
                // beyond the last entry, no match is found and the previous values stay.
                for (int i = 1; i < this.pDataProcessing.RpixelNum; i++)
                {
                    double upper = DeviceInit.m_CurrentData[this.CurrentCh].WLTable[i];
                    double lower = DeviceInit.m_CurrentData[this.CurrentCh].WLTable[i - 1];
                    if (x <= upper)
                    {
                        this.m_xyCursorPos.IntpXindex = i - 1;
                        this.m_xyCursorPos.CoeffY = (x - lower) / (upper - lower);
                        break;
                    }
                }
                // A right click toggles the cursor and moves it to the clicked point. In
                // wavenumber mode x is converted back, because MoveCursor takes axis units.
                this.xyCursor1.Visible = !this.xyCursor1.Visible;
                if (MDIMainFrm.m_properties[this.CurrentCh].pViewMode == MDIMainFrm.CViewMode.Wavenumber)
                {
                    this.xyCursor1.MoveCursor((double)(1e+07 / x), 0.0);
                }
                else
                {
                    this.xyCursor1.MoveCursor(x, 0.0);
                }
            }
            else if (e.Button == MouseButtons.Left)
            {
                if (!this.bAutoscale_flag || (this.pDataProcessing.ThreadData == null))
                {
                    if (this.SpectraGraph.InteractionModeDefault == GraphDefaultInteractionMode.ZoomAroundPoint)
                    {
                        if ((x < (this.xyCursor1.XPosition - (range * 0.01))) || (x > (this.xyCursor1.XPosition + (range * 0.01))))
                        {
                            this.SpectraGraph.InteractionModeDefault = GraphDefaultInteractionMode.ZoomAroundPoint;
                        }
                        else if (!this.xyCursor1.Visible)
                        {
                            this.SpectraGraph.InteractionModeDefault = GraphDefaultInteractionMode.ZoomAroundPoint;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Raman version of the right-click cursor placement. It searches RamanWLArray directly
        /// with no wavenumber conversion and sets XPosition instead of calling MoveCursor.
        /// </summary>
        private void RamanGraph_PlotAreaMouseDown(object sender, MouseEventArgs e)
        {
            PointF pt = this.RamanGraph.PointToVirtual(e.Location);
            double range = this.RmxAxis.Range.Maximum - this.RmxAxis.Range.Minimum;
            double x = (pt.X * range) + this.RmxAxis.Range.Minimum;
            if (e.Button == MouseButtons.Right)
            {
                for (int i = 1; i < this.pDataProcessing.RpixelNum; i++)
                {
                    double upper = this.pDataProcessing.RamanWLArray[i];
                    double lower = this.pDataProcessing.RamanWLArray[i - 1];
                    if (x <= upper)
                    {
                        this.m_xyRmCursorPos.IntpXindex = i - 1;
                        this.m_xyRmCursorPos.CoeffY = (x - lower) / (upper - lower);
                        break;
                    }
                }
                this.xyCursor2.Visible = !this.xyCursor2.Visible;
                this.xyCursor2.XPosition = x;
            }
        }

        /// <summary>
        /// A left double-click switches between zooming and caption dragging. The timer never
        /// overrides DragAnnotationCaption, so that mode lasts until the next double-click.
        /// </summary>
        private void SpectraGraph_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if ((sender as ScatterGraph).InteractionModeDefault == GraphDefaultInteractionMode.ZoomAroundPoint)
                {
                    (sender as ScatterGraph).InteractionModeDefault = GraphDefaultInteractionMode.DragAnnotationCaption;
                }
                else
                {
                    (sender as ScatterGraph).InteractionModeDefault = GraphDefaultInteractionMode.ZoomAroundPoint;
                }
            }
        }

        /// <summary>
        /// Polls the pointer to keep the active graph's interaction mode and coordinate readout
        /// current. The Raman or spectrum graph is chosen by the channel's UI mode.
        /// </summary>
        private void TM_PlotAreaMouMoveCalc_Tick(object sender, EventArgs e)
        {
            if (Control.MouseButtons == MouseButtons.None)
            {
                this.bSpectraGraphClick = MouseButtons.None;
            }
            ScatterGraph sg;
            XYCursor xyCursor;
            if (MDIMainFrm.m_properties[this.CurrentCh].eUIMode == MDIMainFrm.UIMode.Raman)
            {
                sg = this.RamanGraph;
                xyCursor = this.xyCursor2;
            }
            else
            {
                sg = this.SpectraGraph;
                xyCursor = this.xyCursor1;
            }
            if (!sg.IsDisposed)
            {
                Point p = sg.PointToClient(new Point(Control.MousePosition.X, Control.MousePosition.Y));
                // Pointer coordinates are made relative to the plot area, and the strict
                // comparisons below exclude its edges.
                int x = p.X - sg.PlotAreaBounds.X;
                int y = p.Y - sg.PlotAreaBounds.Y;
                if ((((x > 0) && (y > 0)) && (x < sg.PlotAreaBounds.Width)) && (y < sg.PlotAreaBounds.Height))
                {
                    if (sg.InteractionModeDefault != GraphDefaultInteractionMode.DragAnnotationCaption)
                    {
                        // Within 5 client pixels either side of the cursor the mode becomes ZoomX;
                        // elsewhere it is ZoomAroundPoint. Neither is changed while a button is
                        // held.
                        if ((p.X < (xyCursor.GetBounds().Location.X + 5)) && (p.X > (xyCursor.GetBounds().Location.X - 5)))
                        {
                            if (this.bSpectraGraphClick == MouseButtons.None)
                            {
                                sg.InteractionModeDefault = GraphDefaultInteractionMode.ZoomX;
                            }
                        }
                        else if (this.bSpectraGraphClick == MouseButtons.None)
                        {
                            sg.InteractionModeDefault = GraphDefaultInteractionMode.ZoomAroundPoint;
                        }
                    }
                    // Same fraction-to-axis mapping as the mouse-down handler, applied to both
                    // axes. No wavenumber conversion is done, so the readout is in the axis's own
                    // units with one decimal.
                    PointF pt = sg.PointToVirtual(p);
                    Axis xAxis = (MDIMainFrm.m_properties[this.CurrentCh].eUIMode == MDIMainFrm.UIMode.Raman) ? this.RmxAxis : this.xAxis1;
                    Axis yAxis = (MDIMainFrm.m_properties[this.CurrentCh].eUIMode == MDIMainFrm.UIMode.Raman) ? this.RmyAxis : this.yAxis1;
                    double xRange = xAxis.Range.Maximum - xAxis.Range.Minimum;
                    double xValue = (pt.X * xRange) + xAxis.Range.Minimum;
                    double yRange = yAxis.Range.Maximum - yAxis.Range.Minimum;
                    double yValue = (pt.Y * yRange) + yAxis.Range.Minimum;
                    if (MDIMainFrm.m_properties[this.CurrentCh].eUIMode == MDIMainFrm.UIMode.Raman)
                    {
                        this.DispRamanX.Text = "X : " + xValue.ToString("F1");
                        this.DispRamanY.Text = "Y : " + yValue.ToString("F1");
                    }
                    else
                    {
                        this.DispX.Text = "X : " + xValue.ToString("F1");
                        this.DispY.Text = "Y : " + yValue.ToString("F1");
                    }
                }
            }
        }

        /// <summary>
        /// Shows the pointer position on the time-resolved absorbance graph, mapped to axis units
        /// as for the other graphs, with Y given to four decimals.
        /// </summary>
        private void TRAbsGraph_PlotAreaMouseMove(object sender, MouseEventArgs e)
        {
            PointF pt = this.TRAbsGraph.PointToVirtual(e.Location);
            double xRange = this.xAxis3.Range.Maximum - this.xAxis3.Range.Minimum;
            double x = (pt.X * xRange) + this.xAxis3.Range.Minimum;
            double yRange = this.yAxis3.Range.Maximum - this.yAxis3.Range.Minimum;
            double y = (pt.Y * yRange) + this.yAxis3.Range.Minimum;
            this.DispTAbsX.Text = "X : " + x.ToString("F1");
            this.DispTAbsY.Text = "Y : " + y.ToString("F4");
        }

        /// <summary>
        /// isZoom is false after a right-to-left drag (see SpectraGraph_MouseMove), and in that
        /// case the zoom is undone. A left-to-right drag keeps it. SpectraGraph is restored by
        /// ScaleReset, and RamanGraph axes by crop limits or defaults.
        /// </summary>
        private void scatterGraph1_Zoom_1(object sender, ActionEventArgs e)
        {
            if (!this.isZoom)
            {
                if ((sender as ScatterGraph).Name == "SpectraGraph")
                {
                    this.ScaleReset();
                }
                else if ((sender as ScatterGraph).Name == "RamanGraph")
                {
                    if (MDIMainFrm.m_properties[this.CurrentCh].RamanSetValue.bxCrop)
                    {
                        this.RmxAxis.Mode = AxisMode.Fixed;
                        this.RmxAxis.Range = new Range((double) MDIMainFrm.m_properties[this.CurrentCh].RamanSetValue.xStartRS, (double) MDIMainFrm.m_properties[this.CurrentCh].RamanSetValue.xEndRS);
                    }
                    else
                    {
                        this.RmxAxis.Mode = AxisMode.Fixed;
                        // Without an X crop the axis spans 0 to the last Raman axis value, which
                        // is the largest when RamanWLArray is ascending, as the cursor search
                        // requires.
                        this.RmxAxis.Range = new Range(0.0, this.pDataProcessing.RamanWLArray[this.pDataProcessing.RpixelNum - 1]);
                    }
                    if (MDIMainFrm.m_properties[this.CurrentCh].RamanSetValue.byCrop)
                    {
                        this.RmyAxis.Mode = AxisMode.Fixed;
                        this.RmyAxis.Range = new Range((double) MDIMainFrm.m_properties[this.CurrentCh].RamanSetValue.yStartRS, (double) MDIMainFrm.m_properties[this.CurrentCh].RamanSetValue.yEndRS);
                    }
                    else
                    {
                        // The Y axis gets a 0 to 65535 range and then switches to auto-scaling on
                        // the visible data.
                        this.RmyAxis.Range = new Range(0.0, 65535.0);
                        this.RmyAxis.Mode = AxisMode.AutoScaleVisibleLoose;
                    }
                }
            }
        }

        /// <summary>
        /// While a button is held, isZoom tracks drag direction in screen coordinates. For example,
        /// a start X of 300 and a current X of 250 give false, while 300 and 350 give true.
        /// </summary>
        private void SpectraGraph_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.mouse_move)
            {
                this.end_p = (sender as Control).PointToScreen(new Point(e.X, e.Y));
                if ((this.start_p.X - this.end_p.X) > 0)
                {
                    this.isZoom = false;
                }
                else
                {
                    this.isZoom = true;
                }
            }
        }

        /// <summary>
        /// Records where the drag starts and turns on direction tracking for
        /// SpectraGraph_MouseMove.
        /// </summary>
        private void SpectraGraph_MouseDown(object sender, MouseEventArgs e)
        {
            this.mouse_move = true;
            this.start_p = (sender as Control).PointToScreen(new Point(e.X, e.Y));
        }

        /// <summary>
        /// Ends tracking, so later pointer moves no longer change isZoom.
        /// </summary>
        private void SpectraGraph_MouseUp(object sender, MouseEventArgs e)
        {
            this.mouse_move = false;
        }

        /// <summary>
        /// After the cursor is dragged, the interpolation position is found again and the cursor is
        /// put onto the plotted curve. Its Y is Y[i] + (Y[i+1] − Y[i]) × CoeffY; for example,
        /// Y[10]=100, Y[11]=140 and CoeffY 0.5 give 120.
        /// </summary>
        private void scatterGraph1_AfterMoveCursor(object sender, AfterMoveXYCursorEventArgs e)
        {
            if ((this.pDataProcessing != null) && this.xyCursor1.Visible)
            {
                double wl = (MDIMainFrm.m_properties[this.CurrentCh].pViewMode == MDIMainFrm.CViewMode.Wavenumber) ? (1e+07 / e.XPosition) : e.XPosition;
                for (int i = 1; i < this.pDataProcessing.RpixelNum; i++)
                {
                    double upper = DeviceInit.m_CurrentData[this.CurrentCh].WLTable[i];
                    double lower = DeviceInit.m_CurrentData[this.CurrentCh].WLTable[i - 1];
                    if (wl <= upper)
                    {
                        this.m_xyCursorPos.IntpXindex = i - 1;
                        this.m_xyCursorPos.CoeffY = (wl - lower) / (upper - lower);
                        break;
                    }
                }
                if (MDIMainFrm.m_properties[this.CurrentCh].pViewMode != MDIMainFrm.CViewMode.Pixel)
                {
                    this.xyCursor1.YPosition = this.pDataProcessing.plotYArray[this.m_xyCursorPos.IntpXindex] + ((this.pDataProcessing.plotYArray[this.m_xyCursorPos.IntpXindex + 1] - this.pDataProcessing.plotYArray[this.m_xyCursorPos.IntpXindex]) * this.m_xyCursorPos.CoeffY);
                }
                else
                {
                    // In pixel view the cursor X is a pixel number counted from 1. The cast
                    // truncates it, so no interpolation is done.
                    this.xyCursor1.YPosition = this.pDataProcessing.plotYArray[Math.Max((int) this.xyCursor1.XPosition - 1, 0)];
                }
            }
        }

        /// <summary>
        /// Raman version of the cursor snap, searching RamanWLArray. It always interpolates
        /// plotYArray, as there is no pixel view here.
        /// </summary>
        private void RamanGraph_AfterMoveCursor(object sender, AfterMoveXYCursorEventArgs e)
        {
            if ((this.pDataProcessing != null) && this.xyCursor2.Visible)
            {
                double xPosition = e.XPosition;
                for (int i = 1; i < this.pDataProcessing.RpixelNum; i++)
                {
                    double upper = this.pDataProcessing.RamanWLArray[i];
                    double lower = this.pDataProcessing.RamanWLArray[i - 1];
                    if (xPosition <= upper)
                    {
                        this.m_xyRmCursorPos.IntpXindex = i - 1;
                        this.m_xyRmCursorPos.CoeffY = (xPosition - lower) / (upper - lower);
                        break;
                    }
                }
                this.xyCursor2.YPosition = this.pDataProcessing.plotYArray[this.m_xyRmCursorPos.IntpXindex] + ((this.pDataProcessing.plotYArray[this.m_xyRmCursorPos.IntpXindex + 1] - this.pDataProcessing.plotYArray[this.m_xyRmCursorPos.IntpXindex]) * this.m_xyRmCursorPos.CoeffY);
            }
        }

        /// <summary>
        /// If a peak list window is open and the interface is not simulation, the window is closed
        /// and pthstart is called. Otherwise any old list is closed and a new one is made for this
        /// channel. Acquisition is paused through bPause before FindPeak runs, and the list is
        /// shown.
        /// </summary>
        private void btFindPeak_Click(object sender, ItemClickEventArgs e)
        {
            if (((this.m_FindPeakList != null) && this.m_FindPeakList.Visible) && (this.pDataProcessing.m_InterfaceType != MDIMainFrm.EInterfaceType.Interface_Simulation))
            {
                if (this.m_FindPeakList != null)
                {
                    this.m_FindPeakList.Close();
                }
                this.pthstart();
            }
            else
            {
                if (this.m_FindPeakList != null)
                {
                    this.m_FindPeakList.Close();
                }
                this.m_FindPeakList = new FindPeakList(this.CurrentCh);
                this.bPause.PerformClick();
                this.FindPeak();
                // For a grouped device the list is owned by the containing parent form rather than
                // this channel form.
                if (this.pDataProcessing.m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_GroupDev)
                {
                    this.m_FindPeakList.Show(base.ParentForm);
                }
                else
                {
                    this.m_FindPeakList.Show(this);
                }
                // The window title carries this form's caption, which tells apart the lists of
                // several channel forms.
                this.m_FindPeakList.Text = "Find Peak List(" + this.Text + ")";
            }
        }
    }
}
